/*
 * Shows every login class from LoginManager.logins in a grid and lets the user edit which roles
 * belong to a chosen class. Selecting a row switches to the second tab and stores the row index in
 * ViewState. OnPreRender then emits a startup script that sets loginClassName and calls
 * DrawRoleTable in the browser. The three Ajax methods are called from that browser script, and
 * each builds a SystemContext from the session's "Logon" object. DrawRoleTable returns the role
 * rows as markup, while SetAllowRole and SetBasicRole change the link between the class and one
 * role.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common.Context;
using Salary.Purview;
using Salary.Login;
using Salary.Common.Field;
using Ajax;
using Salary.Common.Etype;

namespace Salary.Web.Purview
{
	/// <summary>
	/// Summary description for LoginClassListForm.
	/// </summary>
	public class LoginClassListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgLoginClasss;
		protected System.Web.UI.WebControls.Panel PnlClassList;
		protected Fetch.WebControls.WebTabItem WebTabItem1;
		protected Fetch.WebControls.WebTabItem WebTabItem2;
		protected System.Web.UI.WebControls.Panel PnlRole;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected Fetch.WebControls.WebTab WebTab1;

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Registers the page type with the Ajax library on every request, so the methods
            // marked AjaxMethod below can be called from the page's script.
            Ajax.Utility.RegisterTypeForAjax(typeof(Salary.Web.Purview.LoginClassListForm));
			// Put user code to initialize the page here
			if( !this.Page.IsPostBack )
			{
				// 显示所有的登录类别
				dgLoginClasss.DataSource = LoginManager.logins;
				// The grid is bound only on the first request and is rebuilt from view state on
				// postbacks. A row's ItemIndex therefore equals that class's position in
				// LoginManager.logins, as long as that list keeps its order between requests.
				dgLoginClasss.DataBind();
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
			this.WebTab1.TabIndexChanged += new System.EventHandler(this.WebTab1_TabIndexChanged);
			this.dgLoginClasss.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgLoginClasss_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void dgLoginClasss_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// 处理选择某一登录类别时的事件
			switch( e.CommandName )
			{
				case "Select":
					this.WebTab1.ActiveTab = 1;
					ILogin login = ( ILogin ) LoginManager.logins[e.Item.ItemIndex];
					// The row index is kept in view state so that OnPreRender, on this postback
					// and on later ones, can find the same login class again.
					this.ViewState["Index"] = e.Item.ItemIndex;
					this.PnlClassList.Visible = false;
					this.PnlRole.Visible = true;
					break;
				default:
					break;
			}

		}

		/// <summary>
		/// Tab 0 shows the class list and tab 1 shows the role panel. Any other tab value leaves
		/// both panels as they are.
		/// </summary>
		private void WebTab1_TabIndexChanged(object sender, System.EventArgs e)
		{
			if( this.WebTab1.ActiveTab == 0 )
			{
				this.PnlClassList.Visible = true;
				this.PnlRole.Visible = false;
			}
			else if( this.WebTab1.ActiveTab == 1 )
			{
				this.PnlClassList.Visible = false;
				this.PnlRole.Visible = true;
			}
		}

		protected override void OnPreRender(System.EventArgs e)
		{
			// This runs after the postback event handlers, so a Select or a tab change made in
			// this request has already set PnlRole.Visible.
			base.OnPreRender (e);
			if( this.PnlRole.Visible )
			{
				object item = this.ViewState["Index"];
				// If the role tab is opened before any row has been selected, Index is null and no
				// script is emitted, so the role table is not drawn.
				if( item != null )
				{
					int index = ( int ) this.ViewState["Index"];
					ILogin login = ( ILogin ) LoginManager.logins[index];
					// The fixed key "drawRoleTable" means the script is registered at most once
					// per page render.
					this.Page.RegisterStartupScript("drawRoleTable","<script>loginClassName='" + login.LoginClassName + "';DrawRoleTable()</script>");
				}
			}
		}


		#region AJAX
		/// <summary>
		/// Session access is set to Read so that the method can read the "Logon" entry. If roleId
		/// matches no role, SearchByID returns null and nothing is changed.
		/// </summary>
		[Ajax.AjaxMethod(HttpSessionStateRequirement.Read)]
		public void SetAllowRole(string loginClassName,int roleId,bool allow)
		{
			SystemContext context = new SystemContext( this.Page.Session["Logon"] as LogonBase );
			ILogin login = LoginManager.GetLoginClassByName(loginClassName);
			Salary.Purview.Role role = RoleDataAccess.SearchByID(roleId,context);
			if( role != null )
			{
				if( allow == true) 
					LoginClassDataAccess.Add(login,role,context);
				else 
					LoginClassDataAccess.Del(login,role,context);
			}
		}

		/// <summary>
		/// Marks the role as basic or not basic for the class, but only when a role with roleId is
		/// found.
		/// </summary>
		[Ajax.AjaxMethod(HttpSessionStateRequirement.Read)]
		public void SetBasicRole(string loginClassName,int roleId,bool isBasic)
		{
			SystemContext context = new SystemContext( this.Page.Session["Logon"] as LogonBase );
			ILogin login = LoginManager.GetLoginClassByName(loginClassName);
			Salary.Purview.Role role = RoleDataAccess.SearchByID(roleId,context);
			if( role != null )
			{
				LoginClassDataAccess.SetBasic(login,role,isBasic,context);
			}
		}

		/// <summary>
		/// Returns an empty string for an unknown class name. Otherwise it formats itemTemplate
		/// once per role, in the order RoleDataAccess.List returns them, with {0}=name, {1}=ID,
		/// {2}=包含 and {3}=基本.
		/// </summary>
		[Ajax.AjaxMethod(HttpSessionStateRequirement.Read)]
		public string DrawRoleTable(string loginClassName,string itemTemplate)
		{
			SystemContext context = new SystemContext( this.Page.Session["Logon"] as LogonBase );
			ILogin login = LoginManager.GetLoginClassByName(loginClassName);
			if( login == null )
				return "";

			Salary.Purview.Role[] roles = RoleDataAccess.List(context);
			Salary.Purview.Role[] haveRoles = RoleDataAccess.SearchByLoginClass(login,false,context);
			Salary.Purview.Role[] basicRoles = RoleDataAccess.SearchByLoginClass(login,true,context);
			StringBuilder sb = new StringBuilder();
			for(int i=0;i<roles.Length;i++)
			{
				string 包含 = "";
				string 基本 = "";
				// 基本 is checked only when the role is also in haveRoles. Example: roles 1,2,3 with
				// haveRoles {1,2} and basicRoles {2,3} give role 1 = ("checked",""), role 2 =
				// ("checked","checked") and role 3 = ("","").
				for(int j=0;j<haveRoles.Length;j++ )
				{
					if( roles[i].ID == haveRoles[j].ID )
					{
						包含 = "checked";
						for(int k=0;k<basicRoles.Length;k++)
						{
							if( roles[i].ID == basicRoles[k].ID )
							{
								基本 = "checked";
								break;
							}
						}
						break;
					}
				}
				sb.AppendFormat( itemTemplate,roles[i].Name,roles[i].ID,包含,基本);
			}
			return sb.ToString();
		}
		#endregion


	}
}
