/*
 * Lists every purview in a grid. Select and the toolbar button both redirect to
 * PurviewManagerForm: Select adds the row's ID as Purview_id, and the button opens it with no ID
 * to create a new purview. Delete looks up the purview whose ID text matches the row, deletes it,
 * then reloads and rebinds the grid.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Etype;
using Salary.Purview;


namespace Salary.Web.Purview
{
	/// <summary>
	/// Summary description for PurviewListForm.
	/// </summary>
	public class PurviewListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgPurviews;
		protected Fetch.WebControls.TextButton TextButton3;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if( !this.Page.IsPostBack )
			{
				// 显示所有的权限
				WebSystemContext context = new WebSystemContext(this,true);
				Salary.Purview.Purview[] purviews = Salary.Purview.PurviewDataAccess.List(context);
				// The context is closed once the list has been read, before the grid is bound to
				// the array.
				context.Close();
				dgPurviews.DataSource = purviews;
				dgPurviews.DataBind();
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
			this.dgPurviews.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgPurviews_ItemCommand);
			this.TextButton3.Click += new System.EventHandler(this.TextButton3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void TextButton3_Click(object sender, System.EventArgs e)
		{
			this.Response.Redirect( "PurviewManagerForm.aspx",true );
		}

		private void dgPurviews_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			switch( e.CommandName)
			{
				case "Select":
					// The first cell of the row is expected to hold the purview ID as text.
					string purviewId1 = e.Item.Cells[0].Text;
					// Response.Redirect with a single argument ends the response, so the break
					// after it is not reached.
					Response.Redirect("PurviewManagerForm.aspx?Purview_id=" + purviewId1);
					break;
				case "Delete":
					string purviewId = e.Item.Cells[0].Text;
					WebSystemContext context = new WebSystemContext(this,true);
					// The full list is reloaded to find the matching Purview object by comparing
					// ID strings. If no ID matches, nothing is deleted, but the grid is still
					// rebound.
					Salary.Purview.Purview[] purviews = Salary.Purview.PurviewDataAccess.List(context);
					for(int i=0;i<purviews.Length;i++)
					{
						if( purviews[i].ID.ToString() == purviewId )
						{
							PurviewDataAccess.Delete(purviews[i],context);
							break;
						}
					}
					// The list is read again after the delete so that the grid no longer shows the
					// removed row.
					purviews = Salary.Purview.PurviewDataAccess.List(context);
					context.Close();
					dgPurviews.DataSource = purviews;
					dgPurviews.DataBind();
					
					break;
			}
		}
}
}
