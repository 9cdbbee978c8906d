using System;
using System.Collections;
using System.Data;

namespace Fetch.Common
{
	/// <summary>
	/// 由一张以父键字段自关联的数据表生成的树
	/// </summary>
	public class DbTree
	{
		public string ParentField = "";
		public string KeyField = "";
		public string SortField = "";
		/// <summary>根节点的父键值</summary>
		public object RootKey;
		public DataTable Table;
		private DbTreeNodeCollection _Roots = new DbTreeNodeCollection();

		/// <summary>根据 Table 生成树</summary>
		public void GrenerateTree()
		{
			_Roots = new DbTreeNodeCollection();
			Hashtable nodes = new Hashtable();
			DataRow[] rows = Table.Select("", SortField);
			foreach (DataRow row in rows)
			{
				DbTreeNode node = new DbTreeNode(row);
				node.KeyField = KeyField;
				nodes[row[KeyField].ToString()] = node;
			}
			foreach (DataRow row in rows)
			{
				DbTreeNode node = (DbTreeNode)nodes[row[KeyField].ToString()];
				DbTreeNode parent = (DbTreeNode)nodes[row[ParentField].ToString()];
				if (parent == null || row[ParentField].ToString() == Convert.ToString(RootKey))
					_Roots.Add(node);
				else
					parent.Branch.Add(node);
			}
		}

		public int Count
		{
			get { return _Roots.Count; }
		}

		public DbTreeNode this[int index]
		{
			get { return _Roots[index]; }
		}

		/// <summary>在整棵树中查找键值为 key 的节点，没有则返回 null</summary>
		public DbTreeNode HasChild(string key)
		{
			return _Roots.Find(key);
		}
	}
}
