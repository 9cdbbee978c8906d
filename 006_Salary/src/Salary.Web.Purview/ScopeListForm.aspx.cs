/*
 * Shows all scopes in a grid and sends the user to ScopeManagerForm for adding, opening or
 * deleting a scope. Data is read through a WebContext built from the page, and the grid is bound
 * only on the first request. Select passes the row's first cell as scope_id. Delete looks up the
 * scope whose ID text matches that cell, deletes it and rebinds the grid.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.WebControls;
using Salary.Purview;
using Salary.Common.Context;

namespace Salary.Web.Purview
{
	/// <summary>
	///		Summary description for ScopeList.
	/// </summary>
	public class ScopeListForm : System.Web.UI.Page
	{
		protected Fetch.WebControls.TextButton TextButton3;
		protected System.Web.UI.WebControls.DataGrid dgScopes;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Page.IsPostBack==false)
			{
				WebContext context=new WebContext(this.Page);
				Scope[] scopes=ScopeDataAccess.List(context);
				context.Close();
				dgScopes.DataSource  =scopes;
				dgScopes.DataBind();
			}
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.TextButton3.Click += new EventHandler(this.TextButton3_Click);
			this.dgScopes.ItemCommand+=new DataGridCommandEventHandler(dgScopes_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void TextButton3_Click(object sender, EventArgs e)
		{
			// No scope_id is passed, so the editor opens without a selected scope.
			Response.Redirect("ScopeManagerForm.aspx",true);
		}

		private void dgScopes_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "Select":
					// The first cell's text is used as the scope ID, so the grid's first column
					// must show the ID.
					String text = e.Item.Cells[0].Text;
					Response.Redirect("ScopeManagerForm.aspx?scope_id="+text,true);
					break;
				case "Delete":
					String text2 = e.Item.Cells[0].Text;
					WebContext context=new WebContext(this.Page);
					Scope[] scopes=ScopeDataAccess.List(context);
					for(int i=0;i<scopes.Length;i++)
					{
						// IDs are compared as text; if no scope matches, nothing is deleted and
						// the list is reloaded unchanged.
						if(scopes[i].ID.ToString()==text2)
						{
							ScopeDataAccess.Delete(scopes[i],context);
							break;
						}
					}
					context.Close();
					// The list is read again so the rebound grid no longer shows the deleted
					// scope.
					scopes=ScopeDataAccess.List(context);
					dgScopes.DataSource  =scopes;
					dgScopes.DataBind();
					break;
			}
		}
	}
}
