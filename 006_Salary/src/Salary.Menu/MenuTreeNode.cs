/*
 * Holds one menu entry's text, link and visibility data on top of a generic tree node. It exposes
 * MenuId and Title through the string indexer and decides visibility by comparing its permission
 * bits with the caller's.
 */
using System;
using System.Collections;

namespace Salary.Menu
{
	/// <summary>
	/// 菜单树的一个菜单项（表 Menu 的一行）。
	/// </summary>
	public class MenuTreeNode : Fetch.Common.TreeNode
	{
		public int MenuId;
		public string Title = "";
		public string Hint = "";
		public string Url = "";
		public string ClientScript = "";
		public string Target = "";
		/// <summary>能看到该菜单的权限，全为 true 时所有人可见</summary>
		public BitArray Purview = new BitArray(248,true);

		public MenuTreeNode(object v) : base(v)
		{
		}

		/// <summary>树控件按 MenuId（键）和 Title（文字）取值</summary>
		public override object this[string index]
		{
			get
			{
				switch(index)
				{
					case "MenuId": return MenuId;
					case "Title": return Title;
					default: return base[index];
				}
			}
			set{ base[index] = value; }
		}

		/// <summary>所有人可见，或 purview 中有该菜单的任一权限</summary>
		public bool VisibleTo(BitArray purview)
		{
			bool all = true, any = false;
			for(int i=0;i<Purview.Length;i++)
			{
				all &= Purview[i];
				// The loop runs over this node's bits, and a shorter caller array counts as false
				// past its end. Example: node bits 0 and 3 set, caller bit 3 set, so any is true.
				any |= Purview[i] && i < purview.Length && purview[i];
			}
			return all || any;
		}
	}
}
