/*
 * Filters the shared menu tree for one user's permissions, working down the branches with the same
 * rules at each level.
 */
using System;
using System.Collections;
using Salary.Login;

namespace Salary.Menu
{
	/// <summary>
	/// 一个用户能看到的菜单：菜单字典中他有权限的菜单项，以及含有这种菜单项的菜单组。
	/// </summary>
	public class Menu
	{
		private Logon _Logon;

		public Menu(Logon logon)
		{
			_Logon = logon;
		}

		/// <summary>顶层菜单</summary>
		public MenuTreeNode[] RootItems()
		{
			return Items(MenuDictionary.Tree);
		}

		/// <summary>一层中用户能看到的菜单项</summary>
		public MenuTreeNode[] Items(Fetch.Common.Tree layer)
		{
			ArrayList list = new ArrayList();
			if(layer != null)
			{
				foreach(MenuTreeNode node in layer)
				{
					if(!node.VisibleTo(_Logon.Purview)) continue;
					// An entry with no URL, no script and no visible child is hidden, so empty
					// groups disappear. Items(null) returns an empty array, so a bare leaf is
					// dropped too.
					if(node.Url == "" && node.ClientScript == "" && Items(node.Branch).Length == 0) continue;
					list.Add(node);
				}
			}
			return (MenuTreeNode[])list.ToArray(typeof(MenuTreeNode));
		}
	}
}
