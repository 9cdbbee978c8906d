/*
 * Shows the employees picked by the caller's runtime info in a grid and deletes them all on
 * confirmation. The first request builds the runtime info and the employee data set and saves both
 * through the base indexer, under keys prefixed with LocalKey; postbacks read them back from
 * there. Deletion checks permissions, builds report data for some employee types, then deletes
 * every employee in one update and reports Finish, Error or Cancel to the base class.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using Salary.Common.Context;
using Salary.DataAccess;
using Salary.UIP;
using Salary.Query;
using Salary.Purview;
using Salary.Common;
using Fetch.Common;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.Common.Etype;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// EmpDelete 的摘要说明。
	/// </summary>
	public class EmpDelete : WebViewBase, ICommandCaller
	{
		protected System.Web.UI.WebControls.Label LblEmpInfo;
		protected System.Web.UI.WebControls.DataGrid DgList;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		protected Fetch.WebControls.TextButton BtnDelete;
		protected Fetch.WebControls.TextButton BtnCancel;

		private RuntimeInfo info;
		
		private WebCommonDialog Dialog;
		/// <summary>
		/// Prefix for this page's keys in the base indexer storage, so they stay apart from keys
		/// written by other pages.
		/// </summary>
		private string LocalKey = "aabe7778-c8e3-44f5-944f-f7e258c8cbcd";
		private System.Data.DataSet ds = null;
		
		#region 页面初始化
		
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Click handlers are attached on every Load; ASP.NET raises button events after Load,
			// so they still fire on this postback.
			Dialog = new WebCommonDialog(this.Page);
			this.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
			this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);

			WebContext cnt = new WebContext(this.Page);
			
			if ( ! this.Page.IsPostBack ) 
			{
				// Runtime info from the base class comes first. Otherwise it is built from the
				// page arguments and dropped when its clause is empty.
				this.info = this.GetRuntimeInfo();

				// 检查从webcontext获得的运行时信息是否是有效的
				if ( this.info == null )
				{
					this.info = new RuntimeInfo(this.GetArguments(),cnt);
					if ( this.info.Clause(cnt) == "" )
						this.info = null;
				}

				if ( this.info != null )
				{
					QueryResult result = QueryExecutor.BaseInfo(this.info,cnt);
					if ( result != null )
					{
						this.ds = result.DataMatrix.DataSet;
						base[LocalKey + "DS"] = this.ds;
					
						// Grid
						this.DgList.DataSource = this.ds.Tables[0];
						this.DgList.DataBind();

						// The confirmation shows the row count, so 3 rows gives a prompt for 3
						// people; the click goes on only when the dialog returns "yes".
						BtnDelete.ClientScript = "if(window.showModalDialog('../Common/YesNoPage.html','确认要删除下列" + result.DataMatrix.Rows.Count + "人吗？','status:no;scroll=no;help=no;')!='yes')return;";

					}
					base[LocalKey + "RuntimeInfo"] = this.info;
				}
				else
				{
					Dialog.ShowMessage("请选择需要删除的人员");
				}
			}
			else 
			{
				object tempObj = base[LocalKey + "DS"];
				if ( tempObj != null )
					this.ds = (DataSet)tempObj;
					
				tempObj = base[LocalKey + "RuntimeInfo"];
				if ( tempObj != null )
					this.info = (Salary.DataAccess.RuntimeInfo)tempObj;
			}
			cnt.Close();
		}

		#region 删除按键
		/// <summary>
		/// Refuses to run without both runtime info and data. The raw check covers the right
		/// itself; HasPurview then returns the rights missing for the info's scope, and each one is
		/// listed by name and id.
		/// </summary>
		private void BtnDelete_Click(object sender,System.EventArgs e)
		{
			#region 是否具有删除人员权限

			WebContext context = new WebContext(this.Page);

			if ( info != null && this.ds != null )
			{
				if ( ! PurviewManager.HasRawPurview("删除人员",context) )
				{
					Dialog.ShowMessage("没有删除人员权限");
					return;
				}

				IPurviewObject iobj = new CommonPurviewObject("DeleteEmployee","删除人员");

				Salary.Purview.Purview[] obj = PurviewManager.HasPurview(iobj,this.info.Scope,"删除人员",context);
				if ( obj != null && obj.Length > 0 )
				{
					string lackPurview = "缺乏以下权限：";
					for ( int i = 0; i < obj.Length; i ++ )
					{
						lackPurview += "\r\n" + obj[i].Name + "(" + obj[i].ID + ")";
					}
					Dialog.ShowMessage(lackPurview);
					return;
				}
            }
            else
            {
                Dialog.ShowMessage("请选择需要删除的人员");
                return;
            }

			#endregion

			// Employees whose Etype ID is 1 or 2 get report data for the deletion, with the time
			// scope's start date used as both dates; this runs before any deletion begins.
			for(int j = 0; j < this.ds.Tables[0].Rows.Count; j++)
			{
				int emp_id = (int)this.ds.Tables[0].Rows[j][DataField.EmpID.FieldName];
				Employee emp = new Employee(emp_id);
				emp.SetEnv(context,new TimeScope(context));
				if(emp.Etype.ID == 1 || emp.Etype.ID == 2)
				{
					global::Special.Lanlefen.ReportDataProvider.EmpDel EmpDel 
						= new global::Special.Lanlefen.ReportDataProvider.EmpDel(context,emp_id,
						info.Time.FromDate,info.Time.FromDate,"减员");
					EmpDel.BuildData();
				}
			}
			#region 删除员工

			// All employees are deleted inside one update. EndUpdate applies them; on any
			// exception, CancelUpdate discards them, the exception is recorded and Error is
			// reported.
			Update upd = new Update(context,new Salary.Common.Etype.EtypeSelection("*0").AllEtypes);
			upd.BeginUpdate();

			try
			{
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    int emp_id = (int)ds.Tables[0].Rows[i][DataField.EmpID.FieldName];
                    Employee emp = new Employee(emp_id);
                    emp.SetEnv(this, upd, info.Time);
                    emp.Delete();
                }
				upd.EndUpdate();
				
				object tempObj = base[LocalKey + "DS"];
				if ( tempObj != null )
				{
					this.ds = (DataSet)tempObj;
					// Clone copies the columns without the rows, so the grid keeps its headers but
					// shows no employees.
					System.Data.DataTable dt = ds.Tables[0].Clone();
					this.DgList.DataSource = dt;
					this.DgList.DataBind();
				}
			}
			catch ( Exception ex )
			{
				upd.CancelUpdate();
				base["Exception"] = ex;
				base.Report("Error");
				return;
			}
			finally
			{
				context.Close();
			}

			base.Report("Finish");

			#endregion
		}
        #endregion

        #region 取消按键
        private void BtnCancel_Click (object sender, System.EventArgs e)
        {
        	base.Report("Cancel");
        }
        #endregion

        #region ICommandCaller 成员

        public string CallerDescription
        {
            get
            {
                return "通过删除人员界面进行删除";
            }
        }

        public ICommandCallerStyle CallerStyle
        {
            get
            {
                return new ICommandCallerStyle();
            }
        }

        /// <summary>
        /// Returns the root element of the page's execute info document.
        /// </summary>
        public System.Xml.XmlElement ExeInfoContainer
        {
            get
            {
                XmlDocument xdoc = base.GetExecuteInfo();
                return xdoc.DocumentElement;
            }
        }

        #endregion
    }
}
