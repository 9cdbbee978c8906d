/*
 * Rebuilds a page's WebMenu from a Menu. RootMenu clears the control's children and adds one item
 * per root node. ToItem then recurses through each node's Branch, so the control tree mirrors the
 * menu tree.
 */
using System;
using System.Web.UI;
using Fetch.WebControls.WebMenu;

namespace Salary.Menu
{
	/// <summary>
	/// 把用户的菜单放进页面上的 WebMenu：每个菜单项一个 WebMenuItem，下级菜单为其子项。
	/// </summary>
	public class WebMenuAdapter
	{
		private Menu _Menu;
		private WebMenu _WebMenu;

		public WebMenuAdapter(Menu menu,WebMenu webMenu)
		{
			_Menu = menu;
			_WebMenu = webMenu;
		}

		/// <summary>生成顶层菜单及其全部下级</summary>
		public void RootMenu()
		{
			_WebMenu.Controls.Clear();
			foreach(MenuTreeNode node in _Menu.RootItems())
			{
				_WebMenu.Controls.Add(ToItem(node));
			}
		}

		private WebMenuItem ToItem(MenuTreeNode node)
		{
			WebMenuItem item = new WebMenuItem();
			item.Text = node.Title;
			item.ToolTip = node.Hint;
			// ClientScript wins over Url. With only a Url, an empty Target navigates the current
			// window; otherwise window.open gets Target as the window name. A node with neither
			// has no script.
			if(node.ClientScript != "")
				item.ClientScript = node.ClientScript;
			else if(node.Url != "")
				item.ClientScript = node.Target == "" ? "window.location.href='" + Js(node.Url) + "';"
					: "window.open('" + Js(node.Url) + "','" + Js(node.Target) + "');";
			foreach(MenuTreeNode son in _Menu.Items(node.Branch))
			{
				item.Controls.Add(ToItem(son));
			}
			return item;
		}

		/// <summary>
		/// Backslashes are escaped before quotes; in the other order, the backslash added before
		/// each quote would be doubled again.
		/// </summary>
		private static string Js(string s)
		{
			return s.Replace("\\","\\\\").Replace("'","\\'");
		}
	}
}
