/*
 * Holds wizard configuration as a typed DataSet. A Node table and a NodeItem table are joined
 * through a hidden Node_Id column by a nested relation, so in XML the NodeItem elements sit inside
 * their Node element. The row classes give typed access and turn missing values into null, false
 * or empty strings. GetNodeItemRows returns a node's items through the relation.
 */
using System;
using System.Data;

namespace Salary.Web.WorkFlow
{
	/// <summary>
	/// 向导配置（WizardConfig 下的 XML）：节点 Node 及其选项 NodeItem。
	/// </summary>
	[Serializable]
	public class WizardNode : DataSet
	{
		private NodeDataTable _Node;

		public WizardNode()
		{
			DataSetName = "WizardNode";
			_Node = new NodeDataTable();
			Tables.Add(_Node);
			NodeItemDataTable items = new NodeItemDataTable();
			Tables.Add(items);
			// GetNodeItemRows looks this relation up by the name Node_NodeItem, so the two names
			// must match.
			DataRelation r = new DataRelation("Node_NodeItem", _Node.Columns["Node_Id"], items.Columns["Node_Id"]);
			// Nested makes XML reading and writing treat NodeItem elements as children of their
			// Node. Since Node_Id is hidden and not written, that nesting is what links an item to
			// its node.
			r.Nested = true;
			Relations.Add(r);
		}

		public NodeDataTable Node
		{
			get { return _Node; }
		}

		public class NodeDataTable : DataTable
		{
			public NodeDataTable() : base("Node")
			{
				Columns.Add("ID", typeof(string));
				Columns.Add("Description", typeof(string));
				Columns.Add("NextStepButtonVisible", typeof(bool));
				Columns.Add("CompleteButtonVisible", typeof(bool));
				DataColumn id = Columns.Add("Node_Id", typeof(int));
				// Each new Node row gets the next number. When nested XML is read, the items take
				// their parent's value.
				id.AutoIncrement = true;
				id.ColumnMapping = MappingType.Hidden;
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public NodeRow this[int index]
			{
				get { return (NodeRow)Rows[index]; }
			}

			protected override Type GetRowType()
			{
				return typeof(NodeRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new NodeRow(builder);
			}
		}

		public class NodeRow : DataRow
		{
			internal NodeRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string ID
			{
				// Read with a direct cast, so a Node without an ID throws when DBNull is cast.
				get { return (string)this["ID"]; }
			}

			public string Description
			{
				get { return IsNull("Description") ? null : (string)this["Description"]; }
			}

			public bool NextStepButtonVisible
			{
				// A missing flag counts as false.
				get { return !IsNull("NextStepButtonVisible") && (bool)this["NextStepButtonVisible"]; }
			}

			public bool CompleteButtonVisible
			{
				get { return !IsNull("CompleteButtonVisible") && (bool)this["CompleteButtonVisible"]; }
			}

			public NodeItemRow[] GetNodeItemRows()
			{
				DataRow[] rows = GetChildRows("Node_NodeItem");
				NodeItemRow[] items = new NodeItemRow[rows.Length];
				// The copy into a NodeItemRow array works because the item table's
				// NewRowFromBuilder makes every child a NodeItemRow.
				rows.CopyTo(items, 0);
				return items;
			}
		}

		public class NodeItemDataTable : DataTable
		{
			public NodeItemDataTable() : base("NodeItem")
			{
				Columns.Add("ID", typeof(string));
				Columns.Add("NextStepType", typeof(string));
				Columns.Add("NextStepContent", typeof(string));
				Columns.Add("CompleteType", typeof(string));
				Columns.Add("CompleteContent", typeof(string));
				Columns.Add("Node_Id", typeof(int)).ColumnMapping = MappingType.Hidden;
			}

			protected override Type GetRowType()
			{
				return typeof(NodeItemRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new NodeItemRow(builder);
			}
		}

		public class NodeItemRow : DataRow
		{
			internal NodeItemRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string ID
			{
				get { return (string)this["ID"]; }
			}

			public string NextStepType
			{
				// Missing NextStepType, NextStepContent and CompleteContent read as empty strings.
				get { return IsNull("NextStepType") ? "" : (string)this["NextStepType"]; }
			}

			public string NextStepContent
			{
				get { return IsNull("NextStepContent") ? "" : (string)this["NextStepContent"]; }
			}

			public string CompleteType
			{
				// Has no null default, so check IsCompleteTypeNull first; otherwise casting DBNull
				// throws.
				get { return (string)this["CompleteType"]; }
			}

			public string CompleteContent
			{
				get { return IsNull("CompleteContent") ? "" : (string)this["CompleteContent"]; }
			}

			public bool IsCompleteTypeNull()
			{
				return IsNull("CompleteType");
			}
		}
	}
}
