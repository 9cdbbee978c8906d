/*
 * Lists parameter tables by category. The first request fills the category list and binds the
 * grid, and changing the category rebinds it. Grid commands either open the data or definition
 * page for a row or delete that table. Each database use opens and closes its own WebContext.
 */
using System;
using System.Web.UI.WebControls;
using Fetch.WebControls;

namespace Salary.Web.Purview
{
	/// <summary>
	/// 按类型列出参数表：打开数据、定义，删除，新增（ParamListForm.aspx 的代码）
	/// </summary>
	public class ParamListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgParams;
		protected ModalDialog ModalDialog1;
		protected System.Web.UI.WebControls.DropDownList ddlCategory;
		protected System.Web.UI.WebControls.Label Labelxx;
		protected TextButton TextButton3;

		private void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this, true);
				// Categories are added only on the first request. On postback the list is not
				// rebuilt, so the selected category is kept.
				foreach (string category in Salary.Rule.Parameter.ParameterDataAccess.Categorys(context))
					ddlCategory.Items.Add(category);
				context.Close();
				BindParams();
			}
		}

		override protected void OnInit(EventArgs e)
		{
			this.ddlCategory.SelectedIndexChanged += new EventHandler(this.ddlCategory_SelectedIndexChanged);
			this.TextButton3.Click += new EventHandler(this.TextButton3_Click);
			this.dgParams.ItemCommand += new DataGridCommandEventHandler(this.dgParams_ItemCommand);
			this.Load += new EventHandler(this.Page_Load);
			base.OnInit(e);
		}

		private void BindParams()
		{
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this, true);
			dgParams.DataSource = Salary.Rule.Parameter.ParameterDataAccess.ListByCategory(ddlCategory.SelectedItem.Text, context);
			context.Close();
			dgParams.DataBind();
		}

		private void ddlCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			BindParams();
		}

		private void TextButton3_Click(object sender, EventArgs e)
		{
			Response.Redirect("ParamDefine.aspx", true);
		}

		private void dgParams_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// The first grid cell is taken as the parameter ID for every command.
			string id = e.Item.Cells[0].Text;
			switch (e.CommandName)
			{
				case "Select":
					// Redirect with true ends the response here, so the break is not reached.
					Response.Redirect("ParamData.aspx?param_id=" + id, true);
					break;
				case "Define":
					Response.Redirect("ParamDefine.aspx?param_id=" + id, true);
					break;
				case "Delete":
					Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this);
					// The delete runs in a transaction. On failure it is rolled back and the error
					// is shown, and in either case the grid is rebound so it matches what is
					// stored.
					context.BeginTrans();
					try
					{
						// If the cell text is not a number, int.Parse throws inside the try block,
						// and the failure is rolled back and reported like a failed delete.
						Salary.Rule.Parameter.ParameterDataAccess.Delete(new Salary.Rule.Parameter.Parameter(int.Parse(id), ""), context);
						context.Commit();
					}
					catch (Exception ex)
					{
						context.Rollback();
						new Fetch.Common.WebCommonDialog(this).ShowError("删除参数表出错", ex);
					}
					finally
					{
						context.Close();
					}
					BindParams();
					break;
			}
		}
	}
}
