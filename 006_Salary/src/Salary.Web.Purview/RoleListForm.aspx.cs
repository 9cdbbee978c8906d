/*
 * Shows all roles in a grid and sends the user to the role editor for adding, opening or deleting
 * a role. On the first request it reads the role list through a WebSystemContext, closes the
 * context and binds the grid. The grid's Select command redirects to RoleManagerForm with the
 * row's first cell as Role_id. Delete looks up the role whose ID text equals that cell, deletes it
 * and rebinds the grid.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Purview;
using Salary.Common.Context;
using Salary.Login;

namespace Salary.Web.Purview
{
	/// <summary>
	///		Summary description for RoleListForm.
	/// </summary>
	public class RoleListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgRoles;
		protected Fetch.WebControls.TextButton TextButton3;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The grid is bound only on the first request; postbacks rely on the grid's own state
			// for the rows that item commands read.
			if (!Page.IsPostBack)
			{
				WebSystemContext context=new WebSystemContext(this);
				Role[] roles=RoleDataAccess.List(context);
				context.Close();
				dgRoles.DataSource  =roles;
				dgRoles.DataBind();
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
			this.dgRoles.ItemCommand += new DataGridCommandEventHandler(this.dgRoles_ItemCommand);
			this.TextButton3.Click += new EventHandler(this.TextButton3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void TextButton3_Click(object sender, System.EventArgs e)
		{
			// Passing no Role_id makes RoleManagerForm start a new, empty role.
			Response.Redirect("RoleManagerForm.aspx",true);
		}

		private void dgRoles_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "Select":
					// The first cell's text is used as the role ID, so the grid's first column
					// must show the ID.
					String text = e.Item.Cells[0].Text;
					Response.Redirect("RoleManagerForm.aspx?Role_id="+text,true);
					break;
				case "Delete":
					String text2 = e.Item.Cells[0].Text;
					WebSystemContext context=new WebSystemContext(this);
					Role[] roles=RoleDataAccess.List(context);
					for(int i=0;i<roles.Length;i++)
					{
						// IDs are compared as text, so the cell must hold exactly ID.ToString();
						// if no role matches, nothing is deleted.
						if(roles[i].ID.ToString()==text2)
						{
							RoleDataAccess.Delete(roles[i],context);
							break;
						}
					}
					context.Close();
					roles=RoleDataAccess.List(context);
					dgRoles.DataSource  =roles;
					dgRoles.DataBind();
					break;
			}
		}
	}
}
