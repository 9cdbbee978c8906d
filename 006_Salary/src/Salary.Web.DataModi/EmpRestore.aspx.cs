/*
 * Lists the employees picked by the caller's runtime info and, on confirmation, restores their
 * data from the previous month. Loading follows the same pattern as the deletion page, with its
 * own LocalKey so the stored values do not mix. The restore runs in one transaction through
 * RestoreLastMonth, then lists any employees it refused before reporting Finish; a failure rolls
 * back and reports Error.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;
using Salary.DataAccess;
using Salary.UIP;
using Salary.Query;
using Salary.Purview;
using Salary.Common;
using Fetch.Common;
using Salary.CodeRule;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// EmpRestore 的摘要说明。
	/// </summary>
	public class EmpRestore : WebViewBase
	{
		protected System.Web.UI.WebControls.Label LblEmpInfo;
		protected System.Web.UI.WebControls.DataGrid DgList;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		protected Fetch.WebControls.TextButton BtnRestore;
		protected Fetch.WebControls.TextButton BtnCancel;

		private RuntimeInfo info;
		
		private WebCommonDialog Dialog;
		/// <summary>
		/// Prefix for this page's keys in the base indexer storage; it differs from the deletion
		/// page's key.
		/// </summary>
		private string LocalKey = "aabe7778-c8e3-44f5-944f-f7e258c8cbbb";
		private System.Data.DataSet ds = null;
		

		#region 由 Web 窗体设计器生成的代码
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
			Dialog = new WebCommonDialog(this.Page);
			this.BtnRestore.Click += new EventHandler(this.BtnResotre_Click);
			this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);

			WebContext cnt = new WebContext(this.Page);
			
			if ( ! this.Page.IsPostBack ) 
			{
				// Runtime info from the base class comes first. Otherwise it is built from the
				// arguments and dropped when its clause is empty.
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

						// The row count goes into the confirmation text; the click goes on only
						// when the dialog returns "yes".
						BtnRestore.ClientScript = "if(window.showModalDialog('../Common/YesNoPage.html','确认恢复下列" + result.DataMatrix.Rows.Count + "人的上月数据吗？','status:no;scroll=no;help=no;')!='yes')return;";

					}
					base[LocalKey + "RuntimeInfo"] = this.info;
				}
				else
				{
					Dialog.ShowMessage("请选择需要恢复上月数据的人员");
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
		}

		#region 恢复按健
		/// <summary>
		/// Only the runtime info is checked; it is passed to RestoreLastMonth together with a fresh
		/// time scope and the context.
		/// </summary>
		private void BtnResotre_Click(object sender,System.EventArgs e)
		{
			WebContext context = new WebContext(this.Page);

			if ( info == null )
			{
				Dialog.ShowMessage("请选择需要恢复数据的人员");
				return;
			}
			context.BeginTrans();
			try
			{
				RestoreLastMonth objResModi = new RestoreLastMonth();
				objResModi.Init(new Salary.Common.Time.TimeScope(context),info,context);
				objResModi.Execute();

				context.Commit();

				// Refused entries are read after the commit, so employees that were restored stay
				// restored; each refused value is shown on its own line.
				if ( objResModi.Refused.Count > 0 )
				{
					string RemindMsg = "";
					foreach ( object key in objResModi.Refused.Keys)
					{
						RemindMsg += "\r\n" + objResModi.Refused[key];
					}
					Dialog.ShowMessage(RemindMsg);
				}
			}
			catch ( Exception ex )
			{
				// On failure the exception is stored for the base class, Error is reported, and
				// the error is also shown.
				context.Rollback();
				base["Exception"] = ex;
				base.Report("Error");
				Dialog.ShowError("",ex);
				return;
			}
			finally
			{
				context.Close();
			}

			base.Report("Finish");
		}
        #endregion

        #region 取消按键

        private void BtnCancel_Click (object sender, System.EventArgs e)
        {
        	base.Report("Cancel");
        }

        #endregion
	}
}
