/*
 * Lists the names returned by ExtTable.TableList in a grid. Clicking a row opens
 * ExtTableFieldListForm for that table. The other button opens the same page with an empty name,
 * which that page treats as a new table.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;


using Fetch.Common;
namespace Salary.Web.DataConfig
{
	/// <summary>
	///		ExtTableListForm 中可用的摘要说明。
	/// </summary>
	public class ExtTableListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgTables;
		protected Fetch.WebControls.TextButton TextButton3;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The handler is attached on every load because event wiring does not survive
			// postbacks.
			this.dgTables.ItemCommand+=new DataGridCommandEventHandler(dgTables_ItemCommand);
			if(!this.Page.IsPostBack)
			{
				Salary.Common.Context.WebContext oc=
					new WebContext(this);
				string[] tables=Salary.DataConfig.Field.ExtTable.TableList(oc ,-1);
				// Kept in view state so a row click can map its index back to a name without
				// another query.
				this.ViewState["Tables"]=tables;
				this.dgTables.DataSource=tables;
				dgTables.DataBind();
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
			this.TextButton3.Click += new System.EventHandler(this.TextButton3_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void dgTables_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			string[] tables=(string[])ViewState["Tables"];
			// ItemIndex matches the array position because the grid was bound directly to this
			// array.
			Response.Redirect("ExtTableFieldListForm.aspx?TableName="+tables[e.Item.ItemIndex],true);
		}

		private void TextButton3_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ExtTableFieldListForm.aspx?TableName=",true);
		}
	}
}
