/*
 * A div-based tree control that renders one row per visible node. It talks to the server through
 * three hidden inputs named after its ClientID: _Command, _Select1 and _Target. DataBind rebuilds
 * a child PlaceHolder by walking DataSource and descends only into nodes whose keys are in
 * OpenedNode, which is kept in view state. A click sets _Select1 and _Command, then submits the
 * form, unless ClientOnClick replaces that. The edit methods record a mode and key in view state,
 * so AcceptEdit on a later request can act on them.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fetch.Common;
using TreeNode = Fetch.Common.TreeNode;

namespace Fetch.WebControls
{
	/// <summary>
	/// 画树节点内容的对象（页面自己实现）。
	/// </summary>
	public interface ITreeItemDrawer
	{
		/// <summary>
		/// The Drawer setter assigns the tree here, so a drawer can reach it while drawing.
		/// </summary>
		TreeView Tv { get; set; }
		void Draw(WebControl Container, Fetch.Common.TreeNode node);
	}

	/// <summary>
	/// 树控件。客户端以隐藏域 &lt;ClientID&gt;_Command 与 &lt;ClientID&gt;_Select1 把命令与选中节点的键交回服务器，
	/// 页面在 Load 时读 Command/SelectNode1 处理，再 DataBind。
	/// 子控件中的 WebMenu 是节点的右键菜单。
	/// 不是命名容器：页面画在节点里的控件以自己的 ID 交回（EtypeManagerForm 读 Request.Form["TxtEtypeName"]）。
	/// </summary>
	[ParseChildren(false)]
	public class TreeView : WebControl
	{
		/// <summary>
		/// Not kept in view state: the page must set it on each request before selection, edit or
		/// move calls can find nodes.
		/// </summary>
		private Tree _dataSource;
		private ITreeItemDrawer _drawer;
		private PlaceHolder _nodesHolder;
		private string _editKey;
		private string _selKey;

		public TreeView() : base(HtmlTextWriterTag.Div)
		{
		}

		public Tree DataSource
		{
			get { return _dataSource; }
			set { _dataSource = value; }
		}

		public ITreeItemDrawer Drawer
		{
			get { return _drawer; }
			set { _drawer = value; if (value != null) value.Tv = this; }
		}

		public string TextField
		{
			get { return (string)ViewState["TextField"]; }
			set { ViewState["TextField"] = value; }
		}

		public string KeyField
		{
			get { return (string)ViewState["KeyField"]; }
			set { ViewState["KeyField"] = value; }
		}

		public bool DragAble
		{
			get { object o = ViewState["DragAble"]; return o == null ? false : (bool)o; }
			set { ViewState["DragAble"] = value; }
		}

		public int LeftStep
		{
			// Indent per level: with the defaults, a level-2 row gets padding-left 0 + 2*16 =
			// 32px.
			get { object o = ViewState["LeftStep"]; return o == null ? 16 : (int)o; }
			set { ViewState["LeftStep"] = value; }
		}

		public int BeginLeft
		{
			get { object o = ViewState["BeginLeft"]; return o == null ? 0 : (int)o; }
			set { ViewState["BeginLeft"] = value; }
		}

		/// <summary>点击节点时执行的客户端脚本（替代默认的 Select 命令），其中 Command、Select1 即本树的两个隐藏域。</summary>
		public string ClientOnClick
		{
			get { return (string)ViewState["ClientOnClick"]; }
			set { ViewState["ClientOnClick"] = value; }
		}

		/// <summary>右键菜单的客户端 ID；为空串时不弹菜单，为 null 时用子控件中的 WebMenu。</summary>
		public string PopMenuId
		{
			get { return (string)ViewState["PopMenuId"]; }
			set { ViewState["PopMenuId"] = value; }
		}

		public Fetch.WebControls.WebMenu.WebMenu ContextMenu
		{
			get
			{
				foreach (Control c in Controls)
					if (c is Fetch.WebControls.WebMenu.WebMenu) return (Fetch.WebControls.WebMenu.WebMenu)c;
				return null;
			}
			// The setter only records the ClientID in PopMenuId; the getter still returns the
			// first WebMenu among the child controls.
			set { if (value != null) PopMenuId = value.ClientID; }
		}

		/// <summary>展开的节点键。</summary>
		public ArrayList OpenedNode
		{
			get
			{
				// Created on first read and stored, so adding to or removing from the returned
				// list persists in view state.
				ArrayList a = (ArrayList)ViewState["Opened"];
				if (a == null) { a = new ArrayList(); ViewState["Opened"] = a; }
				return a;
			}
			set { ViewState["Opened"] = value; }
		}

		private string FormValue(string suffix)
		{
			// Returns null on a first load or without a page, so Command then reads as an empty
			// string.
			if (Page == null || !Page.IsPostBack) return null;
			return Page.Request.Form[ClientID + suffix];
		}

		/// <summary>客户端交回的命令（小写）；没有时为空串。</summary>
		public string Command
		{
			get
			{
				string c = FormValue("_Command");
				// Lowercased, so the client's Select and Expand read as select and expand.
				return c == null ? "" : c.ToLower();
			}
		}

		/// <summary>选中节点的键。</summary>
		public string SelectNodeKey1
		{
			get
			{
				// A key set during this request wins over the posted one.
				if (_selKey != null) return _selKey;
				string s = FormValue("_Select1");
				return s == null ? "" : s;
			}
			set { _selKey = value; }
		}

		public TreeNode SelectNode1
		{
			get
			{
				string key = SelectNodeKey1;
				if (key == null || key == "" || _dataSource == null) return null;
				return FindNode(_dataSource, key);
			}
			set { SelectNodeKey1 = value == null ? "" : NodeKey(value); }
		}

		public TreeNode SelectNode
		{
			get { return SelectNode1; }
			set { SelectNode1 = value; }
		}

		public string NodeKey(TreeNode node)
		{
			// Uses node[KeyField] when KeyField is set, otherwise KEY(); a null key becomes the
			// empty string.
			object k = (KeyField != null && KeyField != "") ? node[KeyField] : node.KEY();
			return k == null ? "" : k.ToString();
		}

		private TreeNode FindNode(Tree t, string key)
		{
			// Depth-first search in document order; with duplicate keys, the first node found
			// wins.
			if (t == null) return null;
			foreach (TreeNode n in t)
			{
				if (NodeKey(n) == key) return n;
				TreeNode f = FindNode(n.Branch, key);
				if (f != null) return f;
			}
			return null;
		}

		public void OpenNode(string key)
		{
			if (!OpenedNode.Contains(key)) OpenedNode.Add(key);
		}

		public void CloseNode(string key)
		{
			OpenedNode.Remove(key);
		}

		/// <summary>展开/收起选中的节点。</summary>
		public void ChangeNodeStatus()
		{
			string key = SelectNodeKey1;
			// Toggles the selected key: present means collapse, absent means expand on the next
			// DataBind.
			if (OpenedNode.Contains(key)) OpenedNode.Remove(key); else OpenedNode.Add(key);
		}

		#region 编辑（菜单树管理用）
		/// <summary>编辑中的节点键（Add* 新加的节点或 Edit 的节点）。</summary>
		public string EditKey
		{
			// Prefers the value set in this request and falls back to view state from an earlier
			// one.
			get { return _editKey != null ? _editKey : (string)ViewState["EditKey"]; }
			set { _editKey = value; ViewState["EditKey"] = value; }
		}

		private TreeNode NewSibling()
		{
			TreeNode sel = SelectNode1;
			if (sel == null) return null;
			return (TreeNode)Activator.CreateInstance(sel.GetType(), new object[] { null });
		}

		private bool AddAt(int delta)
		{
			TreeNode sel = SelectNode1;
			if (sel == null || sel.Container == null) return false;
			// delta 0 adds a child, -1 inserts before the selection and 1 inserts after it;
			// nothing is created until AcceptEdit.
			ViewState["EditMode"] = delta == 0 ? "add" : (delta < 0 ? "addpre" : "addnext");
			EditKey = NodeKey(sel);
			return true;
		}

		public bool Add() { return AddAt(0); }
		public bool AddNext() { return AddAt(1); }
		public bool AddPre() { return AddAt(-1); }

		public bool Edit()
		{
			if (SelectNode1 == null) return false;
			ViewState["EditMode"] = "edit";
			EditKey = SelectNodeKey1;
			return true;
		}

		public void CancelEdit()
		{
			ViewState["EditMode"] = null;
			EditKey = null;
		}

		/// <summary>确认编辑：返回要填写的节点（Add* 时为新建并已放进树的节点）。</summary>
		public TreeNode AcceptEdit()
		{
			string mode = (string)ViewState["EditMode"];
			// Needs DataSource, the saved EditKey and the saved mode; without them it returns
			// null.
			TreeNode at = EditKey == null ? null : FindNode(_dataSource, EditKey);
			if (at == null || mode == null) return null;
			if (mode == "edit") return at;
			// The new node has the runtime type of the anchor node, created through a constructor
			// taking one null argument.
			TreeNode n = (TreeNode)Activator.CreateInstance(at.GetType(), new object[] { null });
			if (mode == "add")
			{
				// The parent is opened so the new child shows after the next DataBind.
				at.AddNode(n);
				OpenNode(NodeKey(at));
			}
			else
			{
				Tree c = at.Container;
				// With the anchor at index 2, addpre inserts at 2 (before it) and addnext inserts
				// at 3 (after it).
				int i = c.IndexOf(at);
				c.InsertNode(mode == "addpre" ? i : i + 1, n);
			}
			return n;
		}

		/// <summary>移动：把选中节点移到客户端在 _Target 中给出的节点之下。</summary>
		public bool Move()
		{
			TreeNode sel = SelectNode1;
			string target = FormValue("_Target");
			if (sel == null || target == null || _dataSource == null) return false;
			TreeNode to = FindNode(_dataSource, target);
			if (to == null || to == sel) return false;
			// Walks up from the target: if the selected node is an ancestor of it, the move is
			// refused, because the node would end up under itself.
			for (TreeNode p = to.Parent; p != null; p = p.Parent) if (p == sel) return false;
			sel.Container.RemoveNode(sel, true);
			to.AddNode(sel);
			return true;
		}

		/// <summary>删除没有子节点的选中节点。</summary>
		public bool Remove()
		{
			TreeNode sel = SelectNode1;
			// Only a node without children is removed here.
			if (sel == null || sel.Container == null || (sel.Branch != null && sel.Branch.Count > 0)) return false;
			sel.Container.RemoveNode(sel, true);
			return true;
		}

		public bool RemoveTotal()
		{
			TreeNode sel = SelectNode1;
			if (sel == null || sel.Container == null) return false;
			sel.Container.RemoveNode(sel, true);
			return true;
		}

		public bool RemoveSelf()
		{
			TreeNode sel = SelectNode1;
			if (sel == null || sel.Container == null) return false;
			sel.Container.RemoveNode(sel, false);
			return true;
		}
		#endregion

		public override void DataBind()
		{
			OnDataBinding(EventArgs.Empty);
			// Dropping the old holder keeps repeated DataBind calls from duplicating rows; rows
			// are not kept in view state and are rebuilt on each bind.
			if (_nodesHolder != null) Controls.Remove(_nodesHolder);
			_nodesHolder = new PlaceHolder();
			_nodesHolder.ID = "n";
			_nodesHolder.EnableViewState = false;
			// Inserting at index 0 puts the rows before other children such as the WebMenu.
			Controls.AddAt(0, _nodesHolder);
			// Shared through ref across the recursion, so item spans get unique IDs i0, i1 and
			// onward in render order.
			int counter = 0;
			if (_dataSource != null) BuildLayer(_dataSource, 0, ref counter);
		}

		private string Js(string s)
		{
			// Escapes backslashes before quotes for single-quoted script strings: a'b becomes
			// a\'b. The reverse order would double the added backslash.
			return s == null ? "" : s.Replace("\\", "\\\\").Replace("'", "\\'");
		}

		private void BuildLayer(Tree layer, int level, ref int counter)
		{
			string cid = ClientID;
			string menu = PopMenuId;
			// An empty PopMenuId suppresses the menu; only null falls back to the child WebMenu.
			if (menu == null && ContextMenu != null) menu = ContextMenu.ClientID;
			foreach (TreeNode node in layer)
			{
				string key = NodeKey(node);
				bool hasSons = node.Branch != null && node.Branch.Count > 0;
				bool open = OpenedNode.Contains(key);

				WebControl row = new WebControl(HtmlTextWriterTag.Div);
				row.Style["padding-left"] = (BeginLeft + level * LeftStep) + "px";
				row.Style["white-space"] = "nowrap";
				if (key == SelectNodeKey1) row.CssClass = "TreeViewSelected";
				_nodesHolder.Controls.Add(row);

				string set = "document.getElementById('" + cid + "_Select1').value='" + Js(key) + "';";
				string glyph = hasSons ? (open ? "-" : "+") : "&nbsp;";
				// The selection script is HTML-escaped because it sits inside a double-quoted
				// onclick attribute; only nodes with children get a clickable [+] or [-].
				LiteralControl toggle = new LiteralControl(hasSons
					? "<span style=\"cursor:pointer;font-family:monospace\" onclick=\"" + set.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "document.getElementById('" + cid + "_Command').value='Expand';Fetch_TreeView_Submit('" + cid + "');\">[" + glyph + "]</span> "
					: "<span style=\"font-family:monospace\">&nbsp;&nbsp;&nbsp;</span> ");
				row.Controls.Add(toggle);

				WebControl item = new WebControl(HtmlTextWriterTag.Span);
				item.ID = "i" + (counter++);
				string click = ClientOnClick;
				// 页面的 Drawer 画在节点里的控件（如勾选框）的点击是那个控件自己的，不再是节点的点击
				string own = "var c=event.target.closest('input,select,textarea,button,a');if(c&&this.contains(c))return;";
				// ClientOnClick runs inside a with scope where Command and Select1 read and write
				// the two hidden inputs.
				if (click != null && click != "")
					item.Attributes["onclick"] = own + set + "with(Fetch_TreeView_Scope('" + cid + "')){" + click + "}";
				else
					item.Attributes["onclick"] = own + set + "document.getElementById('" + cid + "_Command').value='Select';Fetch_TreeView_Submit('" + cid + "');";
				// A right-click first records the node as selected, then shows the menu.
				if (menu != null && menu != "")
					item.Attributes["oncontextmenu"] = set + "return Fetch_WebMenu_Show('" + menu + "',event);";
				item.Style["cursor"] = "pointer";
				row.Controls.Add(item);
				if (_drawer != null)
					_drawer.Draw(item, node);
				else
				{
					// Without a drawer, the text is node[TextField] or ToString(), HTML-encoded.
					object text = (TextField != null && TextField != "") ? node[TextField] : node.ToString();
					item.Controls.Add(new LiteralControl(System.Web.HttpUtility.HtmlEncode(text == null ? "" : text.ToString())));
				}

				// Children are built only for open nodes, so a closed branch renders no rows.
				if (hasSons && open) BuildLayer(node.Branch, level + 1, ref counter);
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (Page != null)
			{
				// Registered once per page under this type and key, however many trees the page
				// has.
				Page.ClientScript.RegisterClientScriptBlock(typeof(TreeView), "Fetch_TreeView",
					"<script type=\"text/javascript\">\n" +
					"function Fetch_TreeView_Submit(id){var f=document.getElementById(id+'_Command').form;f.submit();}\n" +
					"function Fetch_TreeView_Scope(id){var o={};['Command','Select1'].forEach(function(n){Object.defineProperty(o,n,{get:function(){return document.getElementById(id+'_'+n).value;},set:function(v){document.getElementById(id+'_'+n).value=v;}});});return o;}\n" +
					"</script>\n");
				WebMenu.WebMenu.RegisterScript(Page);
			}
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			// _Command and _Target are written empty on each render; _Select1 carries the current
			// selection into the next postback.
			writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_Command\" name=\"" + ClientID + "_Command\" value=\"\" />");
			writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_Select1\" name=\"" + ClientID + "_Select1\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(SelectNodeKey1) + "\" />");
			writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_Target\" name=\"" + ClientID + "_Target\" value=\"\" />");
			base.RenderContents(writer);
		}
	}
}
