/*
 * Keeps an ordered tree. Each TreeNode holds its children in its own Tree layer (Branch), that
 * layer points back through Root to the node that owns it, and a node's _container is the layer
 * that holds it. Adding a child through a node creates the child layer on demand with CreateLayer,
 * which instantiates the runtime Tree type, so a subclass carries through every level. A node's
 * key comes from the field that KeyField names on the outermost layer; with no key field the value
 * object is the key. HasChild searches depth first and returns the first node whose key text
 * equals the given string.
 */
using System;
using System.Collections;

namespace Fetch.Common
{
	/// <summary>
	/// 树节点：valObject 为节点所带的值，Branch 为子节点，Container 为所在的一层。
	/// 放在 Fetch.WebControls 程序集里，因为 TreeView 与 ITreeItemDrawer 都要用它。
	/// </summary>
	public class TreeNode
	{
		private object _val;
		private Hashtable _values;
		private Tree _branch;
		internal Tree _container;

		public TreeNode(object v)
		{
			_val = v;
		}

		public object valObject
		{
			get { return _val; }
			set { _val = value; }
		}

		/// <summary>节点字段值，子类按自己的值对象取。</summary>
		public virtual object this[string index]
		{
			// Field values live in a Hashtable that is created on the first write, so any read
			// before a write gives null.
			get { return _values == null ? null : _values[index]; }
			set
			{
				if (_values == null) _values = new Hashtable();
				_values[index] = value;
			}
		}

		/// <summary>节点的键：所在树有 KeyField 时取该字段，否则取 valObject。</summary>
		public virtual object KEY()
		{
			Tree t = RootTree;
			// The key field is read from the outermost tree. A node with no container has no
			// RootTree and falls back to its value object.
			if (t != null && t.KeyField != null && t.KeyField != "")
				return this[t.KeyField];
			return _val;
		}

		/// <summary>子节点；没有子节点时为 null。</summary>
		public Tree Branch
		{
			get { return _branch; }
		}

		/// <summary>包含本节点的一层。</summary>
		public Tree Container
		{
			get { return _container; }
		}

		public TreeNode Parent
		{
			// Nodes in the outermost layer have a container whose Root is null, so their Parent is
			// null and their Level is 0.
			get { return _container == null ? null : _container.Root; }
		}

		/// <summary>最外层的树。</summary>
		public Tree RootTree
		{
			get
			{
				Tree t = _container;
				while (t != null && t.Root != null && t.Root._container != null) t = t.Root._container;
				return t;
			}
		}

		public int Level
		{
			get { return Parent == null ? 0 : Parent.Level + 1; }
		}

		protected virtual Tree CreateBranch()
		{
			// A detached node gets a plain Tree; any other node gets a layer of its container's
			// runtime type.
			Tree t = _container != null ? _container.CreateLayer() : new Tree();
			return t;
		}

		/// <summary>子节点层，没有时建一个空层。</summary>
		protected Tree GetOrCreateBranch()
		{
			if (_branch == null)
			{
				_branch = CreateBranch();
				// Setting Root ties the new layer to this node, and Parent, RootTree and the
				// KeyField fallback all follow that link.
				_branch.Root = this;
			}
			return _branch;
		}

		public virtual TreeNode AddNode(TreeNode node)
		{
			return GetOrCreateBranch().AddNode(node);
		}

		public virtual void RemoveNode(TreeNode node)
		{
			// Removes the child together with its subtree; a node that is not a direct child is
			// left alone.
			if (_branch != null) _branch.RemoveNode(node, true);
		}

		/// <summary>在本节点以下查找键为 key 的节点。</summary>
		public virtual TreeNode HasChild(string key)
		{
			return _branch == null ? null : _branch.HasChild(key);
		}

		public override string ToString()
		{
			object k = KEY();
			return k == null ? "" : k.ToString();
		}
	}

	/// <summary>
	/// 树（或树的一层）：按顺序保存 TreeNode，Root 为这一层的父节点（最外层为 null）。
	/// </summary>
	public class Tree : IEnumerable
	{
		private ArrayList _nodes = new ArrayList();
		private TreeNode _root;
		private string _keyField;

		public Tree()
		{
		}

		public TreeNode Root
		{
			get { return _root; }
			set { _root = value; }
		}

		/// <summary>节点键所在的字段；为空时以 valObject 为键。</summary>
		public virtual string KeyField
		{
			get
			{
				// An unset key field falls back to the layer holding the owning node, climbing
				// until some layer has one or the top is reached.
				if (_keyField == null && _root != null && _root.Container != null) return _root.Container.KeyField;
				return _keyField;
			}
			set { _keyField = value; }
		}

		public int Count
		{
			get { return _nodes.Count; }
		}

		public TreeNode this[int index]
		{
			get { return (TreeNode)_nodes[index]; }
			set
			{
				// The new node is pointed at this layer; the node it replaces keeps its old
				// _container.
				value._container = this;
				_nodes[index] = value;
			}
		}

		/// <summary>子层的实例，子类可返回自己的类型。</summary>
		protected internal virtual Tree CreateLayer()
		{
			// Activator needs a public parameterless constructor on the runtime type and throws
			// without one.
			return (Tree)Activator.CreateInstance(GetType());
		}

		public virtual TreeNode AddNode(TreeNode node)
		{
			node._container = this;
			_nodes.Add(node);
			return node;
		}

		public virtual TreeNode InsertNode(int index, TreeNode node)
		{
			node._container = this;
			_nodes.Insert(index, node);
			return node;
		}

		public int IndexOf(TreeNode node)
		{
			return _nodes.IndexOf(node);
		}

		/// <summary>删除节点；withSons 为 false 时子节点上移到该节点的位置。</summary>
		public virtual void RemoveNode(TreeNode node, bool withSons)
		{
			// When withSons is false, the children are inserted at i from last to first so they
			// keep their order. Example: a removed node at index 2 with children A and B leaves A
			// at 2 and B at 3.
			int i = _nodes.IndexOf(node);
			if (i < 0) return;
			_nodes.RemoveAt(i);
			node._container = null;
			if (!withSons && node.Branch != null)
			{
				for (int j = node.Branch.Count - 1; j >= 0; j--)
					InsertNode(i, node.Branch[j]);
			}
		}

		public void RemoveNode(TreeNode node)
		{
			RemoveNode(node, true);
		}

		public void Clear()
		{
			_nodes.Clear();
		}

		/// <summary>在整棵（子）树中按键查找节点。</summary>
		public virtual TreeNode HasChild(string key)
		{
			// A node's own key is checked before its subtree, and the subtree before the next
			// sibling, so with duplicate keys the first node in that order wins.
			foreach (TreeNode n in _nodes)
			{
				object k = n.KEY();
				if (k != null && k.ToString() == key) return n;
				TreeNode f = n.HasChild(key);
				if (f != null) return f;
			}
			return null;
		}

		/// <summary>保存树；存储在数据库的树（DbTree 等）覆盖它。</summary>
		public virtual void Save()
		{
		}

		public IEnumerator GetEnumerator()
		{
			return _nodes.GetEnumerator();
		}
	}
}
