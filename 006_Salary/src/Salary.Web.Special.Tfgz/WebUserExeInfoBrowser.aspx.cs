/*
 * Browses execution-info records, filtered by a date range, a data field, a selected employee,
 * unit or department, and the executor. The filter is kept in a serializable BrowserParameter
 * stored in a page item, and each change writes it back through the BP setter. On first load the
 * executor comes from the logon or the query string, and the runtime info and field manager are
 * built. On postback they are rebuilt from ViewState and the dates are read from the text boxes.
 * BtnSearch runs the query, and a grid command opens a single record's detail page. The selection
 * dialog returns colon-separated strings that set the target and rebuild the field set.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.UIP;
using Salary.DataAccess;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Common.Field;
using Salary.Common.Etype;

using Fetch.Common;
using Fetch.DatabaseAccess;



namespace Salary.Web.Special.Tfgz
{
	public class WebUserExeInfoBrowser : WebViewBase
	{
	
		#region Controls
		
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected Fetch.WebControls.TextButton BtnField;
		protected System.Web.UI.WebControls.TextBox TxtFromDate;
		protected System.Web.UI.WebControls.TextBox TxtToDate;
		protected Salary.Web.Common.Field.FieldSelect2 FieldSelect;
		#endregion

		#region Variables

		/// <summary>
		/// Field manager for the current etype selection, rebuilt on every request and after each
		/// target change.
		/// </summary>
		Salary.Common.Field.DataFieldManager _DFM=null;
		private Salary.Common.Field.DataFieldManager DFM
		{
			get
			{
				return this._DFM;
			}
			set
			{
				this._DFM=value;
			}
		}
		[Serializable]
		protected class BrowserParameter
		{
			public DateTime fromDate;
			public DateTime toDate;
			public int[] id1=new int[0];
			public int[] id2=new int[0];
			public string field=string.Empty;
			public string executorid=string.Empty;
			public string target=string.Empty;
		}

		/// <summary>
		/// Prefix for the page item key, so this page's filter does not clash with other stored
		/// items.
		/// </summary>
		private string LocalKey = "E027711F-A97D-4d71-88B0-D9CE3BA6A741";
		/// <summary>
		/// Lazily loads the filter from the page item store, or creates and stores a new one on
		/// first access; the setter updates both the cached field and the store.
		/// </summary>
		protected BrowserParameter BP
		{
			get
			{
				if (_BP==null)
				{
					object o=this[LocalKey+"BrowserParameter"];
					if (o!=null)
					{
						_BP=(BrowserParameter)o;
					}
					else
					{
						_BP =new BrowserParameter();
						this[LocalKey+"BrowserParameter"]=_BP;
					}
				}
				return _BP;
			}
			set	
			{
				_BP=value;
				this[LocalKey+"BrowserParameter"]=value;
			}
		}
		private BrowserParameter _BP=null;
		#endregion

		#region event
		protected System.Web.UI.WebControls.Button BtnSearch;

		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.DataGrid dgRoles;
		protected System.Web.UI.WebControls.Button Button1;
		protected Fetch.WebControls.TextButton Textbutton3;
		protected System.Web.UI.WebControls.Button Button2;
		/// <summary>
		/// Set only on postback; on first load Page_Load uses a local variable of the same name
		/// instead.
		/// </summary>
		private Salary.DataAccess.RuntimeInfo info;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Fetch.Common.WebPowerTools.RegistRootPath(Page);
			ModalDialog1.SelectOK +=new EventHandler(ModalDialog1_SelectOK);
			BtnField.Click += new EventHandler(BtnField_Click);
			Button2.Click += new EventHandler(Button2_Click);
			Salary.Common.Context.WebContext context =new WebContext(this.Page);
			this.FieldSelect.OK += new EventHandler(FieldSelect_OK);

			Salary.DataAccess.RuntimeInfo info;
			Salary.Common.Etype.EtypeSelection es;


			if(!Page.IsPostBack)
			{

				// With a network logon the executor is fixed to the logged-in employee; otherwise
				// a numeric "id" query value is used, and any other value is ignored.
				if(context.Logon["NetLogin"]!=null)
				{
					ViewState["EmpID"]=context.Logon["EmpID"].ToString();
					BP.executorid=context.Logon["EmpID"].ToString();
				}
				else
				{
					if( Fetch.Common.PowerTools.IsInteger(Request.QueryString["id"]) )
					{
						ViewState["EmpID"]=Request.QueryString["id"];
						BP.executorid=Request.QueryString["id"];
					}
				}
				

				info=GetRuntimeInfo();
				if (info==null)
				{
					info=new Salary.DataAccess.RuntimeInfo(GetArguments(),context);
				}

				if (info.Time==null)
				{
					info.Time=new Salary.Common.Time.TimeScope(context);
				}
				// Kept as a string and parsed back with FromString on every postback.
				ViewState["RuntimeInfo"]=info.ToString();
				es=new Salary.Common.Etype.EtypeSelection(info.EC);
				DFM=new Salary.Common.Field.DataFieldManager(es,info.Time,context);
				this.FieldSelect.DFM=DFM;

				// The default range runs from one month before the current date to one month after
				// it.
				BP.fromDate=Salary.Common.Time.TimeController.CurrentDate(context).AddMonths(-1);
				BP.toDate=Salary.Common.Time.TimeController.CurrentDate(context).AddMonths(1);
			}
			else
			{
				this.info=new RuntimeInfo();
				this.info.FromString((string)this.ViewState["RuntimeInfo"]);
				Salary.Common.Etype.EtypeSelection es1=new Salary.Common.Etype.EtypeSelection(this.info.EC);
				DFM=new Salary.Common.Field.DataFieldManager(es1,this.info.Time,context);
				this.FieldSelect.DFM=DFM;


				// Dates are read back from the text boxes so the user's edits take effect; Bind
				// writes them out again as yyyy-MM-dd before render.
				BP.fromDate=Fetch.Common.DateFormat.Format(this.TxtFromDate.Text);
				BP.toDate=Fetch.Common.DateFormat.Format(this.TxtToDate.Text);
				BP.executorid=(string)this.ViewState["EmpID"];
				
				// Writes the changed filter back into the page item store through the setter.
				this.BP=BP;
			}					
		}

		#region Web 窗体设计器生成的代码
		
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{  
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Textbutton3.Click += new System.EventHandler(this.Textbutton3_Click);
			this.dgRoles.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgRoles_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		protected override void OnPreRender(EventArgs e)
		{
			Bind();
			base.OnPreRender (e);
		}

		private void BtnField_Click(object sender, EventArgs e)
		{
			FieldSelect.Show();
		}

		private void FieldSelect_OK(object sender, EventArgs e)
		{
			this.BtnField.Text=this.FieldSelect.SelectedDesc;
			this.BP.field=this.FieldSelect.Selected;
			this.FieldSelect.Hide();
		}

		private void Bind()
		{
			this.TxtFromDate.Text=Fetch.Common.DateFormat.Format(this.BP.fromDate,"yyyy-MM-dd");
			this.TxtToDate.Text=Fetch.Common.DateFormat.Format(this.BP.toDate,"yyyy-MM-dd");
		}
		

		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
			Salary.Common.Context.WebContext wcontext=new WebContext(this.Page);
			
			string  executorid=(string)ViewState["EmpID"];
			// A network-logon user with no employee id gets no search; otherwise a missing
			// executor becomes an empty string, which is passed on as is.
			if(wcontext.Logon["NetLogin"]!=null)
			{
				if(executorid==null || executorid=="")
				{
					return;
				}
			}
			if(executorid==null)
				executorid="";

					Salary.Common.ExecuteInfo.WebExeInfo webExeInfo=new Salary.Common.ExecuteInfo.WebExeInfo();
					
					Salary.Common.ExecuteInfo.EIData[]  eid =webExeInfo.ExeInfoList(BP.fromDate,BP.toDate,BP.field,BP.id1,BP.id2,BP.target,executorid);

					// Kept in ViewState so dgRoles_ItemCommand can map a clicked row index back to
					// its record.
					this.ViewState["EIData"]=eid;
					this.dgRoles.DataSource=eid;
					this.dgRoles.DataBind();
		}

		private void dgRoles_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			Salary.Common.ExecuteInfo.EIData[] eid =(Salary.Common.ExecuteInfo.EIData[])this.ViewState["EIData"];
			// The index is checked against the stored array, so header and footer rows (index -1)
			// and stale indexes do nothing.
			if( eid!=null && e.Item.ItemIndex>=0 && e.Item.ItemIndex<eid.Length)
			{
				string InfoName=eid[e.Item.ItemIndex].InfoName;
				DateTime ModiDate=eid[e.Item.ItemIndex].ModiDate;
				string  ExecutorID=eid[e.Item.ItemIndex].ExecutorID;
				Response.Redirect("../../Common/ExeinfoDisplay.aspx?display=yes&info_name="+InfoName
					+"&modi_date="+Fetch.Common.DateFormat.Format(ModiDate,"yyyy-MM-dd")+"&uid="+ExecutorID);
			}
			
		}

		protected Fetch.WebControls.ModalDialog ModalDialog1;


		private void Button2_Click(object sender, EventArgs e)
		{
			// Clears the employee or unit id and restores the button caption; the selection
			// handler also calls it to cancel a selection.
			BP.id1=new int[0];
			Textbutton3.Text="选择被修改的人员、单位";
			this.BP=BP;
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			BP.field="";
			this.BtnField.Text="选择修改的项目…";
			this.BP=BP;
		}
		private void Textbutton3_Click(object sender, System.EventArgs e)
		{
			ModalDialog1.Url = "/Common/Runtime/SingleEmpSelectForm.aspx";
			ModalDialog1.Visible = true;
		}

		/// <summary>
		/// Parses the dialog result, split on ':'. "Emp:id:name" and "Dept:id:name" have 3 parts,
		/// and "Sec:unitId:unitName:deptId:deptName" has 5; any other count is ignored. A valid
		/// choice sets id1 (and id2 for Sec), sets the target and resets the etype selection stored
		/// in info and ViewState.
		/// </summary>
		private void ModalDialog1_SelectOK(object sender, EventArgs e)
		{
			Salary.Common.Context.WebContext wcontext=new WebContext(this.Page);

			string obj=this.ModalDialog1.ReturnValue;
			string [] strs=obj.Split(":".ToCharArray());
			if(strs.Length!=3 && strs.Length!=5)
			{
				return;
			}

			if(strs[0]=="Emp"  && strs.Length==3 && Fetch.Common.PowerTools.IsInteger(strs[1]))
			{
				Textbutton3.Text="个人："+strs[2]+"，个人ID："+strs[1];
				
				BP.id1=new int[]{int.Parse(strs[1])} ;
				BP.target="emp";
				//修改字段集和信息集

				#region ResetDFM

				Salary.DataAccess.Employee emp=new Salary.DataAccess.Employee(int.Parse(strs[1]));
				// The employee's own etype decides the field set; for example, etype 7 gives the
				// selection string "+7".
				emp.SetEnv(wcontext,new Salary.Common.Time.TimeScope(wcontext));
				int etypeID=(int)emp[Salary.Common.Field.DataField.EtypeID];
				EtypeSelection es=new EtypeSelection("+"+etypeID);

				this.info.EC=es.AllEtypes;
				this.ViewState["RuntimeInfo"]=info.ToString();
				DFM=new Salary.Common.Field.DataFieldManager(es,info.Time,wcontext);
				this.BP=BP;

				#endregion
			}

			else if(strs[0]=="Dept" && strs.Length==3 && Fetch.Common.PowerTools.IsInteger(strs[1]))
			{
				// For Dept and Sec an id of 0 cancels the selection, and Button2_Click clears it.
				if(int.Parse(strs[1])==0)	//ID为0，表示撤消选择
				{
					Button2_Click(null,null);
					return;
				}
				Textbutton3.Text="单位："+strs[2]+"，单位ID："+strs[1];
				
				BP.id1=new int[]{int.Parse(strs[1])};
				BP.target="dept";

				//修改字段集和信息集
				#region ResetDFM

				int etypeID=0;//部门对应等类别
				// Units and departments use etype 0 instead of an employee's etype.
				EtypeSelection es=new EtypeSelection("+"+etypeID);
				
				this.info.EC=es.AllEtypes;
				this.ViewState["RuntimeInfo"]=info.ToString();
				DFM=new Salary.Common.Field.DataFieldManager(es,info.Time,wcontext);
				this.BP=BP;

				#endregion
			}

			else if( strs[0]=="Sec" && strs.Length==5 && Fetch.Common.PowerTools.IsInteger(strs[1]) && Fetch.Common.PowerTools.IsInteger(strs[3]))
			{
				if(int.Parse(strs[1])==0 || int.Parse(strs[3])==0)	//ID为0，表示撤消选择
				{
					Button2_Click(null,null);
					return;
				}
				Textbutton3.Text="部门："+strs[2]+" "+strs[4]+"，单位ID："+strs[1]+"，部门ID："+strs[3];
					
				BP.id1=new int[]{int.Parse(strs[1])};
				BP.id2=new int[]{int.Parse(strs[3])};
				BP.target="sec";

				//修改字段集和信息集
				#region ResetDFM

				int etypeID=0;
				EtypeSelection es=new EtypeSelection("+"+etypeID);

				this.info.EC=es.AllEtypes;
				this.ViewState["RuntimeInfo"]=info.ToString();
				
				this.BP=BP;

				#endregion
			}

			else
			{
				//清空选择
				Button2_Click(null,null);
			}
	
					
		}
	
		#endregion
	}
}
