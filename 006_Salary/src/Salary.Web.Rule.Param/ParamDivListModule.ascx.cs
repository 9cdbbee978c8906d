/*
 * A popup panel that lists every parameter table heading, sorted by name on first load, with row
 * commands to select, edit, delete or add one. Select stores the row's ID in SelectedID and raises
 * ItemSelected for the host page. Edit and Add send the browser to the heading editor page. Delete
 * removes the heading in a transaction and rebinds the list.
 */
namespace Salary.Web.Rule.Param
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	/// <summary>
	///		ParamDivList 的摘要说明。
	/// </summary>
	public class ParamDivListModule : Fetch.Common.PanleDialogBase
	{
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected System.Web.UI.WebControls.TextBox TbScaleValue;
		protected System.Web.UI.WebControls.TextBox TbScaleName;
		protected DataGrid DgDiv;
		protected System.Web.UI.WebControls.Literal TitleBar;
		protected Fetch.WebControls.ImageButton BtnClose;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		private Fetch.Common.WebCommonDialog Dialog;
		/// <summary>
		/// Set from the clicked row before ItemSelected fires, so handlers read the chosen ID here.
		/// </summary>
		public int SelectedID;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(this.Page);
			if(!IsPostBack)
			{
				Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page,true);
				// The list is read only on the first request. Later postbacks rely on the grid's
				// own view state.
				Salary.Rule.Parameter.ParamDivCollection list = Salary.Rule.Parameter.ParamDivCollection.ParamDivs_order_by_name(context);
				context.Close();
				DgDiv.DataSource = list;
				DgDiv.DataBind();
			}
		}
		
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DgDiv.ItemCommand += new DataGridCommandEventHandler(DgDiv_ItemCommand);
			this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		
		#endregion

		/// <summary>
		/// Gives the dialog base class the panel and the frame element that make up this dialog.
		/// </summary>
		protected override System.Web.UI.Control[] MainPanel()
		{
			System.Web.UI.Control[] ctrls = new System.Web.UI.Control[]{this.PnlMain,this.ifr_DivParent};
			return ctrls;
		}

		private void RegistError(string key,string msg)
		{
			this.Page.RegisterStartupScript(key,String.Format("<script language=javascript>alert(\"{0}\")</script>",msg));
		}

		private void RegistKey13Function()
		{
			Fetch.Common.WebPowerTools.RegistScriptFile(Page,"/aspnet_client/Salary.Net/key13.js");
		}

		private void BtnClose_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void DgDiv_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// Add needs no row ID. It sends the browser to the editor page with no div_id.
			if(e.CommandName == "Add")
			{
				Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Rule/Param/ParamDiv.aspx",false);
			}
			// The heading ID comes from the first cell's text. Rows without an integer there cause
			// no action.
			string strDivId = e.Item.Cells[0].Text;
			if(!Fetch.Common.PowerTools.IsInteger(strDivId))
				return;
			this.SelectedID = int.Parse(strDivId);
			switch(e.CommandName)	
			{
				case "Select":
					// Raises ItemSelected with null arguments. The host page's handler then
					// redirects to the chosen heading.
					OnItemSelected(null);
					this.Hide();
					break;
				case "Edit":
					Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Rule/Param/ParamDiv.aspx?div_id="+this.SelectedID.ToString(),false);
					break;
				case "Delete":
					Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
					context.BeginTrans();
					try
					{
						Salary.Rule.Parameter.ParamDiv div = new Salary.Rule.Parameter.ParamDiv(this.SelectedID);
						div.DeleteDiv(context);
						context.Commit();
						// After the commit the grid is rebound from ParamDivs rather than the
						// name-ordered query used on first load.
						Salary.Rule.Parameter.ParamDivCollection list = Salary.Rule.Parameter.ParamDivCollection.ParamDivs(context);
						DgDiv.DataSource = list;
						DgDiv.DataBind();
					}
					catch(Exception ex)
					{
						context.Rollback();
						Dialog.ShowError("删除参数表标题出错",ex);
					}
					finally
					{
						context.Close();
					}
					break;
			}
		}

		public event EventHandler	ItemSelected;

		/// <summary>
		/// Raises ItemSelected only when a handler is attached.
		/// </summary>
		protected virtual void OnItemSelected(EventArgs e)
		{
			if(ItemSelected!= null)
				ItemSelected(this,e);
		}
	}
}
