/*
 * Lists every stored data-comparison definition in a DataGrid and dispatches its row commands.
 * Select opens the definition form with Type=Update, which makes that form run the comparison at
 * once. Update opens the form for editing, and Delete removes the definition in a transaction and
 * rebinds the grid. btnAdd opens a blank form.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Salary.Common ; 
using Salary.Common.Context ; 
using Salary.Query ; 
using Salary.Query.DataAccess ; 
using Salary.Web.Common.Expression ; 

namespace Salary.Web.Query
{
	/// <summary>
	/// DataComparerListForm 的摘要说明。
	/// </summary>
	public class DataComparerListForm : System.Web.UI.Page
	{
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.TextButton btnAdd;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid dgDataCompareDefine;
		DataCompareDefine[] DCDS ; 
		Fetch.Common.WebCommonDialog Dialog ; 

		private void Page_Load(object sender, System.EventArgs e)
		{
			btnAdd.Click+=new EventHandler(btnAdd_Click);
			Dialog = new WebCommonDialog(this);
			if(!IsPostBack)
			{
				DataBing();
			}
		}

		/// <summary>
		/// Binds the grid only on the first request and after a delete; other postbacks rely on the
		/// grid's ViewState.
		/// </summary>
		private void DataBing()
		{
			Context Context = new WebContext(this) ; 
			DCDS = DataCompareDefineDataAccess.DataCompareDefines(Context);
			dgDataCompareDefine.DataSource = DCDS;
			dgDataCompareDefine.DataBind() ;
		}

		private void btnAdd_Click(object sender , EventArgs e)
		{

			Response.Redirect("DataComparerDefineForm.aspx"); 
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
			dgDataCompareDefine.ItemCommand +=new DataGridCommandEventHandler(dgDataCompareDefine_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		
		#endregion

		private void dgDataCompareDefine_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// The ID is read from the row's LblDataCompareDefineID label; a value that is not a
			// GUID makes the Guid constructor throw inside the Delete try, where it is shown as a
			// delete error.
			string DataCompareDefineID = ((System.Web.UI.WebControls.Label) e.Item.FindControl("LblDataCompareDefineID")).Text ; 
			switch(e.CommandName)
			{
				case "Select":
					Response.Redirect("DataComparerDefineForm.aspx?dataCompareID=" + DataCompareDefineID + "&Type=Update");
					break ; 
				case "Delete":
					WebContext Context = new WebContext(this) ; 
					try
					{
						Context.BeginTrans();
						DataCompareDefineDataAccess.Delete(new Guid(DataCompareDefineID),Context);
						Context.Commit() ; 
						// Rebinding follows the commit so the deleted row disappears; on failure
						// the grid keeps its old rows.
						DataBing();
					}
					catch(Exception Ex)
					{
						Context.Rollback() ; 
						Dialog.ShowError("删除错误!!!",Ex);
					}
					finally
					{
						Context.Close();
					}
					break ; 
				case "Update":
					Response.Redirect("DataComparerDefineForm.aspx?dataCompareID=" + DataCompareDefineID);
					break ; 
			}
		}
	}
}
