/*
 * Page for editing a RuntimeInfo: unit, section, employee types and data scope. First load fills
 * the scope list and starts from the stored RuntimeInfo or a new one. It overlays the page
 * arguments and then any TaskArgumentsHolder collection from the controller. The result is
 * serialized into ViewState. Each postback rebuilds Info from that string and applies the
 * dropdown's scope. The pick buttons share one ModalDialog tagged through ViewState["Dialog"];
 * SelectOK applies the returned value, reserializes and refreshes the caption. OK saves Info with
 * SetRuntimeInfo and reports "ok"; Cancel reports "cancel".
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Fetch.WebControls;

using Salary.Common;
using Salary.Common.Context;
using Salary.Purview;
using Salary.DataAccess;
using Salary.UIP;

namespace Salary.Web.Common.Runtime
{
    using Salary.Common.Context;
    using Salary.Common.Etype;

	/// <summary>
	/// SimpleRuntimeInfoForm 的摘要说明。
	/// </summary>
    public class SimpleRuntimeInfoForm : WebViewBase
	{

		/// <summary>
		/// Not persisted by itself; it is rebuilt on every request from the stored RuntimeInfo or
		/// the ViewState string.
		/// </summary>
		RuntimeInfo Info;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected System.Web.UI.WebControls.Label Label2;
		protected Fetch.WebControls.TextButton BtnDept2;
		protected Fetch.WebControls.TextButton BtnSec2;
		protected Fetch.WebControls.TextButton BtnEtype2;
		protected System.Web.UI.WebControls.DropDownList DdlScope;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected Fetch.WebControls.TextButton BtnOk;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			ModalDialog1.SelectOK+=new EventHandler(ModalDialog1_SelectOK);
			this.BtnDept2.Click+=new EventHandler(this.BtnDept2_Click); //单位
			this.BtnSec2.Click+=new EventHandler(this.BtnSec2_Click); //部门
			this.BtnEtype2.Click+=new EventHandler(this.BtnEtype2_Click); //人员类型
			this.BtnOk.Click+=new EventHandler(this.BtnOk_Click);
			this.BtnCancel.Click+=new EventHandler(this.BtnCancel_Click);


			if(!this.Page.IsPostBack)
			{
				//处理数据范围的绑定
				WebContext context=new WebContext(this.Page);
				Scope[] scope_list=ScopeDataAccess.List(context);
				DdlScope.DataSource = scope_list;
				DdlScope.DataBind();


				// When nothing is stored, temp is pointed at the new Info. The temp != null test
				// below therefore passes on every first load, and the captions are always bound.
				RuntimeInfo temp=this.GetRuntimeInfo();
				if(temp==null)
				{
					Info = new RuntimeInfo(context);
					temp=Info;      //用于是否进行数据绑定
				}
				else
					Info=temp;      //从viewstate中读出
				// Page arguments are applied first, and the controller's task arguments after
				// them.
				Info.FromNameValueCollection(this.GetArguments(),context);

                #region 获取参数并填入Collection中
                //增加以发起方的任务参数进行“选人方式”的默认值设定。
                if (this.Controller != null)
                {
                    object o = this.Controller.State["TaskArgumentsHolder"];
                    if (o != null)
                    {
                        // Only a NameValueCollection under "TaskArgumentsHolder" is used; any
                        // other object there is ignored.
                        if (o is System.Collections.Specialized.NameValueCollection)
                        {
                            System.Collections.Specialized.NameValueCollection arg = (System.Collections.Specialized.NameValueCollection)o;
                            if (arg != null)
                            {
                                Info.FromNameValueCollection(arg, context);
                            }
                        }
                    }
                }
                #endregion

                //从数据库中读出来，并绑定
				this.ViewState["RuntimeInfo"] = Info.ToString();
				if(temp!=null)//从数据库中读出来，并绑定
				{
					Bind("Etype");
					Bind("Dept");
					Bind("Sec");
					// Selects the dropdown entry whose value equals the stored scope's ID.
					DdlScope.SelectedValue = Info.Scope.ID.ToString();
				}
			}
			else
			{
				WebContext context=new WebContext(this.Page);
				Info = new RuntimeInfo(context);
				Info.FromString((string)ViewState["RuntimeInfo"]);
				// The scope is reloaded only when it is missing or differs from the dropdown. The
				// lookup uses a SystemContext rather than the page context.
				if(Info.Scope == null || Info.Scope.ID!=int.Parse(DdlScope.SelectedValue))
					Info.Scope = ScopeDataAccess.SearchByID(int.Parse(DdlScope.SelectedValue),new SystemContext(null));
				this.ViewState["RuntimeInfo"] = Info.ToString();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region 人员类型 相关方法
		/// <summary>
		/// Builds a selection from Info.EC with each type added in "+" style. A null EC gives the
		/// "*0" selection instead. The setter stores the expanded AllEtypes list.
		/// </summary>
		private EtypeSelection ES
		{
			get
			{
				EtypeSelection result=new EtypeSelection("");
				if(Info.EC == null)
					result=new EtypeSelection("*0");
				else
				{
					for(int i=0;i<Info.EC.Count;i++)
					{
						EtypeSelectItem es=new EtypeSelectItem();
						es.Etype=Info.EC[i];
						es.Style="+";
						result.AddEtype(es);
					}
				}
				return result;
			}
			set
			{
				Info.EC=value.AllEtypes;
			}
		}
		#endregion // 人员类型 相关方法 ---end
	
		#region 单位
		private void BtnDept1_Click(object sender, System.EventArgs e)
		{
			ModalDialog1.DialogFeatures = "status:no;scroll=yes;help=no;edge=sunken;";
			this.ModalDialog1.Visible = true;
			ViewState["Dialog"]="Dept";
			ModalDialog1.Url="/Common/Runtime/DeptTreeModule.aspx?enablemulti=no";
		}

		private void BtnDept2_Click(object sender, System.EventArgs e)
		{
			BtnDept1_Click(sender,e);
		}

		#endregion // 单位

		#region 人员类型
		private void BtnEtype1_Click(object sender, System.EventArgs e)
		{
			this.ModalDialog1.Visible = true;
			ViewState["Dialog"]="Etype";
			// The current selection is URL-encoded into the dialog address, so the dialog opens
			// with it preselected.
			ModalDialog1.Url="/Common/Etype/EtypeSelectCover.aspx?Value="+HttpUtility.UrlEncode(ES.ToString());
		}

		private void BtnEtype2_Click(object sender, System.EventArgs e)
		{
			BtnEtype1_Click(sender,e);
		}
		#endregion // 人员类型

		#region 部门
		private void BtnSec1_Click(object sender, System.EventArgs e)
		{
			// The section dialog opens only after a unit has been chosen, because sections are
			// listed per unit.
			if(Info.DeptID==0)
				return;
			this.ModalDialog1.Visible = true;
			ViewState["Dialog"]="Sec";
			ModalDialog1.Url="/Common/Runtime/SecTreeModule.aspx?DeptID="+Info.DeptID.ToString();
		}

		private void BtnSec2_Click(object sender, System.EventArgs e)
		{
			BtnSec1_Click(sender,e);
		}
		#endregion // 部门 --end


		private void Bind(string cmd)
		{
			switch(cmd)
			{
				case "Etype":
				{
					System.Text.StringBuilder str=new System.Text.StringBuilder();
		        // Joins the type names with commas; for example, types A and B give "人员类型：A,B". An
		        // empty list shows the prompt text.
		        for(int i=0;i<Info.EC.Count;i++)
				{
					str.Append(Info.EC[i].Name);
					if(i<Info.EC.Count-1)
						str.Append(",");
				}
		        if(str.ToString()=="")
				    this.BtnEtype2.Text="选择人员类型…";
				else
					this.BtnEtype2.Text="人员类型："+ str.ToString();	
		        break;
			}
				case "Dept":
				    if(Info.DeptID!=0)
				    {
		        		WebContext context=new WebContext(this.Page);
				        DeptFixDS dept=DeptFixDS.GenerateDeptFixDS(context);
				        this.BtnDept2.Text=dept.GetNameByID(Info.DeptID);
				    }
				    else
					   this.BtnDept2.Text="选择单位…";
				    break;
				case "Sec":
				    // A section caption is looked up only when a unit is set and SecID is not
				    // negative.
				    if((Info.DeptID!=0)&&(Info.SecID>=0))
				    {
				    	WebContext context=new WebContext(this.Page);
				        SecDS sec=SecDS.GenerateSecDS(Info.DeptID,context);
				        this.BtnSec2.Text=sec.GetNameByID(Info.SecID);
				    }
				    else
					   this.BtnSec2.Text="选择部门…";
				    break;
			}
		}

        /// <summary>
        /// 当弹出对话框【选择输入模式窗口】（当前窗口）点击【确定】按钮时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
		{
			string ret=ModalDialog1.ReturnValue;
			switch((string)ViewState["Dialog"])
			{
				case "Etype":
					// Dept and Sec results go through int.Parse, so the dialog must return an
					// integer for those kinds.
					ES = new EtypeSelection(ret);
					break;
				case "Dept":
					Info.DeptID=int.Parse(ret);
					break;
				case "Sec":
					Info.SecID=int.Parse(ret);
					break;
			}
			// Written back so the next postback, which rebuilds Info from ViewState, sees the
			// change.
			ViewState["RuntimeInfo"] = Info.ToString();
			Bind((string)ViewState["Dialog"]);
		}

		private void BtnOk_Click(object sender, System.EventArgs e)
		{
			// Stores the edited Info for the caller before reporting.
			SetRuntimeInfo(Info);
			Report("ok");
		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			Report("cancel");
		}
	}
}
