/*
 * Lists every raw purview in a grid and lets the user change, row by row, which purview each one
 * maps to. The first request loads the raw purviews with their details, plus every purview with an
 * empty Purview added in front as the unmapped choice, and keeps both arrays in ViewState. Edit,
 * EditOK and EditCancel set EditItemIndex and rebind the grid from the array held in memory.
 * Choosing Edit on another row first saves the row that is currently open.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Purview;
using Salary.Common;
using Salary.Common.Context;

namespace Salary.Web.Purview
{
	/// <summary>
	/// Summary description for RawPurviewListForm.
	/// </summary>
	public class RawPurviewListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgRawPurviews;

		protected Salary.Purview.Purview[] _Purviews;
		protected Salary.Purview.RawPurview[] _RawPurviews;
		Fetch.Common.WebCommonDialog Dialog;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			Dialog = new Fetch.Common.WebCommonDialog(this);
			if( !this.Page.IsPostBack )
			{
				// 显示所有的系统权限
				WebSystemContext context = new WebSystemContext(this,true);
				_RawPurviews = RawPurviewDataAccess.RawPurviews(context);
				RawPurviewDataAccess.LoadDetail(_RawPurviews,context);
				Salary.Purview.Purview[] purviews = Salary.Purview.PurviewDataAccess.List(context);
				// 给 所有系统权限组加上 未映射 权限组
				_Purviews = new Salary.Purview.Purview[purviews.Length+1];
				_Purviews[0] = new Salary.Purview.Purview();
				for(int i=0;i<purviews.Length;i++)
				{
					_Purviews[i+1] = purviews[i];
				}
				context.Close();
				this.ViewState["Purviews"] = _Purviews;
				this.ViewState["RawPurviews"] = _RawPurviews;
				dgRawPurviews.DataSource = _RawPurviews;
				dgRawPurviews.DataBind();
			}
			else
			{
				// The grid's row indexes line up with _RawPurviews because the grid is always
				// bound to this array in the same order.
				_Purviews = (Salary.Purview.Purview[])this.ViewState["Purviews"];
				_RawPurviews = (Salary.Purview.RawPurview[])this.ViewState["RawPurviews"];
			}

		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.dgRawPurviews.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgRawPurviews_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void TextButton3_Click(object sender, System.EventArgs e)
		{
			this.Response.Redirect( "RawPurviewManagerForm.aspx",true );
		}

		private void dgRawPurviews_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "Edit":
					// If another row is open, its dropdown choice is saved first. For example,
					// clicking Edit on row 2 while row 0 is open saves row 0's choice, then opens
					// row 2.
					if( this.dgRawPurviews.EditItemIndex >=0 )
						UpdateRawPurviewFromPg();
					this.dgRawPurviews.EditItemIndex = e.Item.ItemIndex;
					dgRawPurviews.DataSource = _RawPurviews;
					dgRawPurviews.DataBind();
					break;
				case "EditOK":
					UpdateRawPurviewFromPg();
					this.dgRawPurviews.EditItemIndex = -1;
					dgRawPurviews.DataSource = _RawPurviews;
					dgRawPurviews.DataBind();
					break;
				case "EditCancel":
					this.dgRawPurviews.EditItemIndex = -1;
					dgRawPurviews.DataSource = _RawPurviews;
					dgRawPurviews.DataBind();
					break;
			}
		}

		private void UpdateRawPurviewFromPg()
		{
			RawPurview rawPurview = _RawPurviews[this.dgRawPurviews.EditItemIndex];
			// Expects the second control in the third cell of the row being edited to be the
			// DropDownList. Its selected value, parsed as an int, becomes the new PurviewID.
			rawPurview.PurviewID = int.Parse(((DropDownList)this.dgRawPurviews.Items[this.dgRawPurviews.EditItemIndex].Cells[2].Controls[1]).SelectedValue );
			WebSystemContext context = new WebSystemContext( this,true );
			try
			{
				RawPurviewDataAccess.Update(rawPurview,context);
			}
			catch(Exception ex )
			{
				// An update error is shown through Dialog, and the method continues.
				Dialog.ShowError( "修改系统权限映射时出错" , ex );
			}
			// Reloads the details for the changed PurviewID, then writes the array back to
			// ViewState so that the next postback sees the new mapping.
			RawPurviewDataAccess.LoadDetail( rawPurview,context );
			this.ViewState["RawPurviews"] = _RawPurviews;
			context.Close();
		}
	}
}
