/*
 * Gives administrators a page for editing the menu tree: add, move, remove and edit nodes. Each
 * request builds a fresh MenuTree from storage and makes it the tree view's data source. Command
 * then acts on whatever command the tree view posted back, and DataBind runs last so the page
 * shows the result. The MenuItemModule control is the node editor: it is filled and shown for add
 * and edit, and hidden again on cancel or save. Changes reach storage only through
 * TreeView1.DataSource.Save().
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using Salary.Menu;
using Salary.Common.Context;
using Fetch.Common;
using Salary.Login;

namespace Salary.Web.Menu
{
	/// <summary>
	/// MenuManagerForm 。
	/// </summary>
	public class MenuManagerForm : System.Web.UI.Page
	{ 
		protected Fetch.WebControls.WebMenu.WebMenu PopMenu;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebMenuItemModi;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem3;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem4;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem5;
		protected Fetch.WebControls.WebMenu.WebMenu Webmenu1; 
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem1;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem6;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem7;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem8;
		protected Fetch.WebControls.WebMenu.WebMenu Webmenu2;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem2;
		protected Fetch.WebControls.TreeView TreeView1;

		/// <summary>
		/// Editor panel for one menu node; BindNode(null) gives a blank form, and FillNode copies
		/// the form back into a node.
		/// </summary>
		protected MenuItemModule MenuItemModule1;

		// DbTree / MenuTree ///////////////////////////////////
		private MenuTree menuTree = null;
		
		// Dialog //////////////////////////////////////////////
		private WebCommonDialog Dialog;

		// Command ==> Action //////////////////////////////////
		private static Hashtable Command2Action;
	
		#region Web Form Designer generated code
		/// <summary>
		/// OnInit。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN : This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();

			base.OnInit(e);
		}
		/// <summary>
		/// !Designer支持所需的方法 - 不要使用代码编辑器修改
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new EventHandler(Page_Load);
		}
		#endregion

		#region Page_Load///////////////////////////////////////
		private void Page_Load(object sender, EventArgs ev)
		{ 
			// Created before anything else so the catch below and the save handling in Command can
			// report errors.
			Dialog = new WebCommonDialog(this);
			RegistPageFunction();
			
			// Fill Datasources
			menuTree = new MenuTree(); 
			// The tree is reloaded on every request, so each command starts from the stored state
			// rather than from a cached copy.
			menuTree.GrenerateTree();
			TreeView1.DataSource = menuTree;

			// Some handling
			Command();

			// Bind
			try
			{
				// Runs after Command, so the rendered tree already shows the effect of the command
				// just handled.
				TreeView1.DataBind();
			}
			catch (Exception e)
			{
				Dialog.ShowError("操作菜单时出错，请将下面的信息提交技术支持人员",e);
			}			
		}
		#endregion
		
		#region Command/////////////////////////////////////////
		/// <summary>
		/// Command ==> Action
		/// </summary>
		private void Command()
		{
			if ( Command2Action == null )
			{
				// Holds 11 entries, so an initial capacity of 22 with load factor 0.5 has room for
				// all of them without growing.
				Hashtable table = new Hashtable(22,0.5f);
				table.Add("expand",0);
				table.Add("move",1);
				table.Add("remove",2);
				table.Add("removetotal",3);
				table.Add("removeself",4);
				table.Add("add",5);
				table.Add("addnext",6);
				table.Add("addpre",7);
				table.Add("edit",8);
				table.Add("canceledit",9);
				table.Add("save",10);
				Command2Action = table;
			}
			
			// The posted command is lowercased before lookup, so "AddNext" and "addnext" pick the
			// same action; a name not in the table gives -1, which matches no case, so the page
			// just rebinds.
			switch ( Command2Action[TreeView1.Command.ToLower()] != null ? (int)Command2Action[TreeView1.Command.ToLower()] : -1)
			{
				case 0:
					TreeView1.ChangeNodeStatus();
					break;
				case 1:
					// Move and the three remove actions save only when the tree view reports that
					// it changed something.
					if ( TreeView1.Move() )
						// Save state.
						TreeView1.DataSource.Save();
					break;
				case 2:
					if ( TreeView1.Remove() )
						// Save state.
						TreeView1.DataSource.Save();
					break;
				case 3:
					if ( TreeView1.RemoveTotal() )
						// Save state.
						TreeView1.DataSource.Save();
					break;
				case 4:
					if ( TreeView1.RemoveSelf() )
						// Save state.
						TreeView1.DataSource.Save();
					break;
				case 5:
				case 6:
				case 7:
					// Looks the action up a second time to choose which kind of insert to make;
					// after any of the three, the editor opens with a blank node.
					switch ( Command2Action[TreeView1.Command.ToLower()]  != null ? (int)Command2Action[TreeView1.Command.ToLower()] : -1)
					{
						case 5:
							TreeView1.Add();
							break;
						case 6:
							TreeView1.AddNext();
							break;
						case 7:
							TreeView1.AddPre();
							break;
					}
					MenuItemModule1.BindNode(null);
					MenuItemModule1.Show();
					break;
				case 8:
					if ( TreeView1.Edit() )
					{
						// The editor opens only if the tree view accepted the edit, and it is
						// loaded with the currently selected node.
						MenuItemModule1.BindNode((MenuTreeNode)TreeView1.SelectNode1);
						MenuItemModule1.Show();
					}
					break;
				case 9: // canceledit
					MenuItemModule1.Hide();
					TreeView1.CancelEdit();
					break;
				case 10: // saveEdit
					// Fill Data
					MenuTreeNode node = (MenuTreeNode)TreeView1.AcceptEdit();
					if (MenuItemModule1.FillNode(node))
					{
						try
						{
							TreeView1.DataSource.Save();
						}
						catch (Exception e)
						{
							Dialog.ShowError("保存菜单时出错，请将下面的信息提交技术支持人员",e);
							// On a save error this break skips the Hide and CancelEdit below, so
							// the editor stays open with the user's input.
							break;
						}
					}
		
					// Runs both after a successful save and when FillNode returns false, so in
					// either case the editor closes and edit mode ends.
					MenuItemModule1.Hide();
					TreeView1.CancelEdit();
					break;
			}
		}
		#endregion

		/// <summary>
		/// 错误信息。
		/// </summary>
		/// <param name="key"></param>
		/// <param name="msg"></param>
		private void RegistError(string key,string msg)
		{  
			// The key names the startup script; the message goes inside a double-quoted JavaScript
			// string exactly as given.
			this.Page.RegisterStartupScript(key, string.Format("<script language=javascript>alert(\"{0}\")</script>",msg));
		}

		/// <summary>
		/// 注册菜单管理用的js文件。
		/// </summary>
		private void RegistPageFunction()
		{   
			WebPowerTools.RegistScriptFile(this,"/Menu/js/MenuManageForm.js");
		}
		
	}
}
