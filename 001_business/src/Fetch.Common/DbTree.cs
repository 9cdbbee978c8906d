/*
 * Builds a tree of DbTreeNode objects from the rows of Table, linking each row under the row whose
 * KeyField value equals its ParentField value.
 */
using System;
using System.Collections;
using System.Data;

namespace Fetch.Common
{
	/// <summary>
	/// 由一张以父键字段自关联的数据表生成的树
	/// </summary>
	public class DbTree : DbTreeNodeCollection
	{
		public string ParentField = "";
		public new string KeyField = "";
		public string SortField = "";
		/// <summary>根节点的父键值</summary>
		public object RootKey;
		public DataTable Table;

		/// <summary>根据 Table 生成树</summary>
		public void GrenerateTree()
		{
			Clear();
			// Indexing nodes by key text first lets the second pass find a parent whatever order
			// the rows come in; the SortField order decides the order of siblings.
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
				// Keys are compared as text, so a RootKey of 0 matches a parent column holding 0;
				// rows whose parent is not in the table also go to the top level.
				if (parent == null || row[ParentField].ToString() == Convert.ToString(RootKey))
					Add(node);
				else
					parent.Branch.Add(node);
			}
		}

		/// <summary>在整棵树中查找键值为 key 的节点，没有则返回 null</summary>
		public new DbTreeNode HasChild(string key)
		{
			return Find(key);
		}
	}
}
