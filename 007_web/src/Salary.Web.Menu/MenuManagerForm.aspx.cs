/*
 * Lets the user named admin maintain the menu tree. OnInit binds the tree and registers the page
 * for postback data. On a postback, LoadPostData reads the posted command and the node id from the
 * TreeView1 field. It then either opens MenuItemModule1 with a prepared MenuInfoClass or deletes a
 * node. When the module raises Saved, MenuItemModule1_Saved reads the module's Modi flag to decide
 * whether to replace the selected node or to insert a new node before it.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Salary.Purview;
using Salary.Web;

namespace Salary.Web.Menu {
	/// <summary>
	/// 菜单管理
	/// </summary>
	public class MenuManagerForm : System.Web.UI.Page,System.Web.UI.IPostBackDataHandler {
		protected Fetch.WebControls.TreeView TreeView1;
		protected Fetch.WebControls.WebMenu.WebMenu PopMenu;
		protected Fetch.WebControls.WebMenu.WebMenuItem WebMenuItemModi;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem1;
		protected Fetch.WebControls.WebMenu.WebMenu Webmenu1;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem3;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem4;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem5;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem2;
		protected Fetch.WebControls.WebMenu.WebMenu Webmenu2;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem6;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem7;
		protected Fetch.WebControls.WebMenu.WebMenuItem Webmenuitem8;
		protected MenuItemModule MenuItemModule1;
		
		protected void Page_Load(object sender, System.EventArgs e) {
			if (!IsPostBack) {
				// The comparison ignores case. Any other user gets only a message, and the context
				// menu is not attached. This check runs only on the first request; postbacks are
				// checked by IsAdministrator in LoadPostData.
				if (String.Compare(ConstantValue.getUser().Username,"admin",true)!=0) {
					Response.Write("此功能只有系统管理员"+ConstantValue.getUser().Username+"有权维护!");
					return;
				}
				// Right-clicking the tree calls the client function that shows PopMenu.
				PopMenu.AttributesForClient["onContextMenu"]="Fetch_TreeView_ShowMenu(event,this);";
				TreeView1.ContextMenu=this.PopMenu;
				PopMenu.MenuAutoClose=true;
				PopMenu.MenuButton=1;
			}
		}


		#region IPostBackDataHandler 成员

		/// <summary>
		/// Only the removal path returns true; every other path returns false.
		/// </summary>
		public bool  LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			if (!IsAdministrator()) return false;
			if(postDataKey==Fetch.WebControls.Form.FORM_COMMAND){
				string action=postCollection[postDataKey];

				string nodeid=postCollection["TreeView1"];
				// With no selected node id, no command is handled.
				if ((nodeid==null || nodeid==""))return false;

				// AddPre and AddNext give the new item the selected node's parent, so it becomes a
				// sibling. After saving, MenuItemModule1_Saved places it before the selected node.
				if (action.Equals("AddPre")){
					MenuInfoClass myMenuInfo=new MenuInfoClass();
					if(nodeid=="")
						myMenuInfo.ParentId="M0000";
					else
						myMenuInfo.ParentId=MenuHelper.getMenu(nodeid).ParentId;

					this.MenuItemModule1.MenuInfo=myMenuInfo;
					this.MenuItemModule1.Modi=false;
					this.MenuItemModule1.Visible=true;
				}
				if (action.Equals("AddNext")){
					MenuInfoClass myMenuInfo=new MenuInfoClass();
					if(nodeid=="")
						myMenuInfo.ParentId="M0000";
					else
						myMenuInfo.ParentId=MenuHelper.getMenu(nodeid).ParentId;

					this.MenuItemModule1.MenuInfo=myMenuInfo;
					this.MenuItemModule1.Modi=false;
					this.MenuItemModule1.Visible=true;
				}

				// Add uses the selected node itself as the parent, so the new item becomes its
				// child.
				if(action.Equals("Add")){
					MenuInfoClass myMenuInfo=new MenuInfoClass();
					myMenuInfo.ParentId=nodeid;

					this.MenuItemModule1.MenuInfo=myMenuInfo;
					this.MenuItemModule1.Modi=false;
					this.MenuItemModule1.Visible=true;
				}

				// Loads the stored record. Modi=true makes the Saved handler replace the node
				// instead of inserting one.
				if(action.Equals("Modi")){
					this.MenuItemModule1.MenuInfo=MenuInfoClass.getMenu(nodeid);
					this.MenuItemModule1.Modi=true;
					this.MenuItemModule1.Visible=true;
				}

				if(action.Equals("Remove")){
					// Nodes that still have children are never removed.
					if (TreeView1.SelectedNode.ChildNodes.Length>0)return false;
					if (Fetch.Common.FetchUI.ConfirmBox("确认删除?")) {
						MenuHelper.deleteMenu(nodeid);
						// After the delete, ClearMenus is called and the popup items are cleared.
						// The node is then detached, so the tree matches the data without
						// rebinding.
						ConstantValue.ClearMenus();
						PopMenu.MenuItems.ClearAll();
						TreeView1.SelectedNode.Expanded=false;
						TreeView1.SelectedNode.Remove();
						return true;
					}else{
						return false;
					}
				}
			}
			return false;
		}

		public void  RaisePostDataChangedEvent()
		{
		}

		private static bool IsAdministrator()
		{
			return String.Compare(ConstantValue.getUser().Username,"admin",true)==0;
		}

		#endregion

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// The tree is bound on every request, including postbacks. It is bound before
		/// InitializeComponent hooks the Saved event and before base.OnInit runs.
		/// </summary>
		override protected void OnInit(EventArgs e){

			this.RegisterRequiresPostBack(this);
			

			TreeView1.DataSource =new Fetch.Framework.BasicBusiness.MenuBusiness().GetMenusBySystem();
			TreeView1.DataBind();

			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
			this.MenuItemModule1.Saved += new Fetch.Common.PanleDialogBase.SavedEventHandler(this.MenuItemModule1_Saved);
		}
		#endregion

		/// <summary>
		/// Relies on the MenuInfo and Modi values that LoadPostData set on MenuItemModule1.
		/// </summary>
		private void MenuItemModule1_Saved(object Sender,EventArgs e){

			MenuInfoClass myinfo=this.MenuItemModule1.MenuInfo;

			#region 修改菜单
			if (Equals(this.MenuItemModule1.Modi,true)) {
				if (TreeView1.SelectedNode.Parent!=null) {
					Fetch.WebControls.TreeNode tree1=new Fetch.WebControls.TreeNode();
					tree1.UserData=MenuInfoClass.getMenu(myinfo.MenuId);

					// The node is replaced at the same index. For example, if the selected node is
					// child 2, child 2 is removed and the rebuilt node is inserted at index 2.
					int x=TreeView1.SelectedNode.Parent.ChildNodes.IndexOf(TreeView1.SelectedNode);
					TreeView1.SelectedNode.Parent.ChildNodes.RemoveAt(x);
					TreeView1.SelectedNode.Parent.ChildNodes.Insert(x,tree1);
					TreeView1.SelectedNode=tree1;

				}else{
					Fetch.WebControls.TreeNode tree1=new Fetch.WebControls.TreeNode();
					tree1.UserData=MenuInfoClass.getMenu(myinfo.MenuId);

					int x=TreeView1.Nodes.IndexOf(TreeView1.SelectedNode);
					TreeView1.Nodes.RemoveAt(x);
					TreeView1.Nodes.Insert(x,tree1);
					TreeView1.SelectedNode=tree1;
				}
			}
			#endregion

				#region 添加前一个
			if (Equals(this.MenuItemModule1.Modi,false)) {

				// With no selection, the new node is appended after all root nodes.
				if (TreeView1.SelectedNode==null) 
				{
					Fetch.WebControls.TreeNode tree1=new Fetch.WebControls.TreeNode();
					tree1.UserData=MenuInfoClass.getMenu(myinfo.MenuId);

					TreeView1.Nodes.Add(tree1);
					TreeView1.SelectedNode=tree1;
				}else
				{
					if(TreeView1.SelectedNode.Parent!=null){
						Fetch.WebControls.TreeNode tree1=new Fetch.WebControls.TreeNode();
						tree1.UserData=MenuInfoClass.getMenu(myinfo.MenuId);
						
						// Inserting at the selected node's index pushes that node down. If the
						// selected node is at index 1, the new node takes index 1 and the old one
						// moves to 2. The selection is then cleared.
						int x=TreeView1.SelectedNode.Parent.ChildNodes.IndexOf(TreeView1.SelectedNode);
						TreeView1.SelectedNode.Parent.ChildNodes.Insert(x,tree1);
						TreeView1.SelectedNode=null;

					}else{
						Fetch.WebControls.TreeNode tree1=new Fetch.WebControls.TreeNode();
						tree1.UserData=MenuInfoClass.getMenu(myinfo.MenuId);
						
						int x=TreeView1.Nodes.IndexOf(TreeView1.SelectedNode);
						TreeView1.Nodes.Insert(x,tree1);
						TreeView1.SelectedNode=null;
					}
				}
			}
			#endregion
		}
	}
}
