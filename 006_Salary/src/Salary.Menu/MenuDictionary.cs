/*
 * Holds the process-wide menu tree and replaces it as a whole when Init or Reset reloads it.
 */
using System;

namespace Salary.Menu
{
	/// <summary>
	/// 菜单字典：启动时加载菜单树，菜单管理保存后重新加载。
	/// </summary>
	public class MenuDictionary
	{
		private static MenuTree _Tree = new MenuTree();

		private MenuDictionary(){}

		public static void Init()
		{
			MenuTree tree = new MenuTree();
			tree.GrenerateTree();
			// The new tree is filled before the swap, so readers never see a partly built tree.
			_Tree = tree;
		}

		/// <summary>菜单改动（如接收交换包）后重新加载</summary>
		public static void Reset()
		{
			Init();
		}

		public static MenuTree Tree
		{
			get{ return _Tree; }
		}
	}
}
