/*
 * Specializes TreeNode and Tree for DataRow values: each node wraps one row, reads and writes its
 * columns through the string indexer, and creates DbTreeNodeCollection branches so that children
 * come back typed. When the tree sets KeyField, a node's key is the value of that column.
 */
using System;
using System.Collections;
using System.Data;

namespace Fetch.Common
{
	/// <summary>
	/// 数据库树的一个节点，值为数据表的一行
	/// </summary>
	public class DbTreeNode : TreeNode
	{
		public DbTreeNode(DataRow row) : base(row)
		{
		}

		/// <summary>节点对应的数据行</summary>
		public new DataRow valObject
		{
			get { return (DataRow)base.valObject; }
		}

		/// <summary>下级节点</summary>
		public new DbTreeNodeCollection Branch
		{
			get { return (DbTreeNodeCollection)GetOrCreateBranch(); }
		}

		/// <summary>
		/// Overriding this factory makes GetOrCreateBranch produce the typed collection that Branch
		/// casts to.
		/// </summary>
		protected override Tree CreateBranch()
		{
			return new DbTreeNodeCollection();
		}

		public override object this[string field]
		{
			get { return valObject[field]; }
			set { valObject[field] = value; }
		}

		/// <summary>在下级各层中查找键值为 key 的节点，没有则返回 null</summary>
		public new DbTreeNode HasChild(string key)
		{
			return (DbTreeNode)base.HasChild(key);
		}

		internal string KeyField;

		public override object KEY()
		{
			return KeyField == null || KeyField == "" ? base.KEY() : valObject[KeyField];
		}

		internal string Key
		{
			get { return valObject[KeyField].ToString(); }
		}
	}

	public class DbTreeNodeCollection : Tree
	{
		public new DbTreeNode this[int index]
		{
			get { return (DbTreeNode)base[index]; }
		}

		public int Add(DbTreeNode node)
		{
			AddNode(node);
			// Reports the last position as the new node's index.
			return Count - 1;
		}

		internal DbTreeNode Find(string key)
		{
			return (DbTreeNode)base.HasChild(key);
		}
	}
}
