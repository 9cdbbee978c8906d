/*
 * Page for choosing one unit through a modal dialog that loads DeptTreeModule in single-select
 * mode. The button click marks the pending dialog as "Dept" in ViewState and opens it. SelectOK
 * checks that tag and accepts only a positive integer. It then stores that value as DeptID in the
 * page's RuntimeInfo, creating one with all employee types if none exists. Finally it saves state
 * and reports "OK". Bind refreshes the button caption from DeptID, or shows a prompt when DeptID
 * is 0.
 */
using System;
using System.Web.UI.WebControls;
using Fetch.Common;

using Salary.Common;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.UIP;

namespace Salary.Web.Common.Runtime
{
	/// <summary>
	/// SelectSingleDeptForm 的摘要说明。
	/// </summary>
	public class SelectSingleDeptForm : WebViewBase
	{
		protected Fetch.WebControls.TextButton BtnDept2;
		protected Fetch.WebControls.ModalDialog ModalDialog1;

		#region -- Properties --
		/// <summary>
		/// Kept in ViewState and read as 0 when never set.
		/// </summary>
		private int DeptID
		{
			get
			{
				object o=ViewState["DeptID"];
				if(o!=null)
					return(int)o;
				return 0;
			}
			set{ViewState["DeptID"]=value;}
		}
		#endregion

		/// <summary>
		/// The handlers are attached on every request. Load runs before postback events are raised,
		/// so clicks and dialog results still reach them.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			ModalDialog1.SelectOK+=new EventHandler(ModalDialog1_SelectOK);
			this.BtnDept2.Click+=new EventHandler(BtnDept2_Click);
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

		#region 单位
		private void BtnDept2_Click(object sender, System.EventArgs e)
		{
			this.ModalDialog1.DialogFeatures = "status:no;scroll=no;help=no;edge=sunken;";
			this.ModalDialog1.Visible = true;
			// Records which dialog is open, so SelectOK knows how to read the returned value.
			ViewState["Dialog"]="Dept";
			ModalDialog1.Url="/Common/Runtime/DeptTreeModule.aspx?enablemulti=no";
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
				case "Dept":
					// Non-numeric, zero or negative results are ignored, and the caption is simply
					// rebound. For example, "12" sets DeptID 12, while "0" changes nothing.
					if(PowerTools.IsInteger(ret)&&int.Parse(ret)>0)
					{
						DeptID=int.Parse(ret);
						RuntimeInfo Info=GetRuntimeInfo();
						if(Info==null)
						{
							Info=new RuntimeInfo(new WebContext(this.Page));
							// A newly created RuntimeInfo starts with every employee type, taken
							// from the "*0" selection.
							Info.EC=new Salary.Common.Etype.EtypeSelection("*0").AllEtypes;
						}
						Info.DeptID=DeptID;
						SetRuntimeInfo(Info);

						// State is saved before reporting success.
						SaveState();
						Report("OK");
					}
					break;
			}
			Bind((string)ViewState["Dialog"]);
		}
		#endregion // 单位

		private void Bind(string cmd)
		{
			switch(cmd)
			{
				case "Dept":
					// A DeptID of 0 means no unit is chosen, so the prompt text is shown instead
					// of a looked-up name.
					if(this.DeptID!=0)
					{
		        		WebContext context=new WebContext(this.Page);
				        DeptFixDS dept=DeptFixDS.GenerateDeptFixDS(context);
				        this.BtnDept2.Text=dept.GetNameByID(this.DeptID);
					}
					else
						this.BtnDept2.Text="选择单位…";
					break;
			}
		}
	}
}
