using System;
using System.Collections;
using System.Data;

namespace Fetch.Common
{
	/// <summary>
	/// 数据库树的一个节点，值为数据表的一行
	/// </summary>
	public class DbTreeNode
	{
		private DataRow _Row;
		private DbTreeNodeCollection _Branch = new DbTreeNodeCollection();

		public DbTreeNode(DataRow row)
		{
			_Row = row;
		}

		/// <summary>节点对应的数据行</summary>
		public DataRow valObject
		{
			get { return _Row; }
		}

		/// <summary>下级节点</summary>
		public DbTreeNodeCollection Branch
		{
			get { return _Branch; }
		}

		public object this[string field]
		{
			get { return _Row[field]; }
			set { _Row[field] = value; }
		}

		/// <summary>在下级各层中查找键值为 key 的节点，没有则返回 null</summary>
		public DbTreeNode HasChild(string key)
		{
			return _Branch.Find(key);
		}

		internal string KeyField;

		internal string Key
		{
			get { return _Row[KeyField].ToString(); }
		}
	}

	public class DbTreeNodeCollection : CollectionBase
	{
		public DbTreeNode this[int index]
		{
			get { return (DbTreeNode)List[index]; }
		}

		public int Add(DbTreeNode node)
		{
			return List.Add(node);
		}

		internal DbTreeNode Find(string key)
		{
			foreach (DbTreeNode node in List)
			{
				if (node.Key == key)
					return node;
				DbTreeNode found = node.HasChild(key);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
