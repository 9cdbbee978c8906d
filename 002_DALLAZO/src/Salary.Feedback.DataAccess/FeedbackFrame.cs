/*
 * A typed DataSet for a feedback configuration: feedback objects own nodes and nodes own items,
 * linked by two relations, plus four single-column tables of basic information item names. Each
 * table subclass overrides GetRowType and NewRowFromBuilder so its rows are created as the
 * matching typed row class. The row classes can therefore cast GetChildRows and GetParentRow
 * results and expose columns as string properties. Every column is a string.
 */
using System;
using System.Data;

namespace Salary.Feedback.DataAccess
{
	/// <summary>
	/// 反馈框架（类型化数据集）：FeedbackConfig\&lt;框架&gt;.xml 的内容。
	/// 反馈对象(department/section/employee) -> 反馈节点 -> 反馈项目；SysItem/DeptItem/SecItem/EmpItem 为基本信息项目。
	/// </summary>
	[Serializable]
	public class FeedbackFrame : DataSet
	{
		public FeedbackObjectDataTable FeedbackObject;
		public FeedbackNodeDataTable FeedbackNode;
		public FeedbackItemDataTable FeedbackItem;
		public ItemDataTable SysItem, DeptItem, SecItem, EmpItem;

		public FeedbackFrame()
		{
			DataSetName = "FeedbackFrame";
			// Each table is held both in a typed field and in the Tables collection, so code can
			// reach it either way.
			Tables.Add(FeedbackObject = new FeedbackObjectDataTable());
			Tables.Add(FeedbackNode = new FeedbackNodeDataTable());
			Tables.Add(FeedbackItem = new FeedbackItemDataTable());
			Tables.Add(SysItem = new ItemDataTable("SysItem"));
			Tables.Add(DeptItem = new ItemDataTable("DeptItem"));
			Tables.Add(SecItem = new ItemDataTable("SecItem"));
			Tables.Add(EmpItem = new ItemDataTable("EmpItem"));
			// This Add overload also creates constraints: ObjectName must be unique in
			// FeedbackObject and each node's ObjectName must exist there while constraints are
			// enforced; node Name and item NodeName are tied the same way.
			Relations.Add("FeedbackObject_FeedbackNode", FeedbackObject.Columns["ObjectName"], FeedbackNode.Columns["ObjectName"]);
			Relations.Add("FeedbackNode_FeedbackItem", FeedbackNode.Columns["Name"], FeedbackItem.Columns["NodeName"]);
		}

		/// <summary>
		/// Adds string columns in the given order and returns them.
		/// </summary>
		static DataColumn[] Cols(DataTable t, params string[] names)
		{
			DataColumn[] cols = new DataColumn[names.Length];
			for (int i = 0; i < names.Length; i++)
				cols[i] = t.Columns.Add(names[i], typeof(string));
			return cols;
		}

		public class FeedbackObjectDataTable : DataTable
		{
			public FeedbackObjectDataTable() : base("FeedbackObject") { Cols(this, "ObjectName"); }
			protected override Type GetRowType() { return typeof(FeedbackObjectRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FeedbackObjectRow(builder); }
		}

		public class FeedbackNodeDataTable : DataTable, System.Collections.IEnumerable
		{
			public FeedbackNodeDataTable() : base("FeedbackNode")
			{
				Cols(this, "Name", "ObjectName", "Title", "Type", "Etype", "Condition", "Display", "ListColumn", "RefuseMode", "ExtReciMode", "Disp_pur", "Reci_pur", "Slct_pur");
			}
			/// <summary>
			/// Enumerating the table walks its Rows, so foreach over the table yields
			/// FeedbackNodeRow objects.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
			protected override Type GetRowType() { return typeof(FeedbackNodeRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FeedbackNodeRow(builder); }
		}

		public class FeedbackItemDataTable : DataTable
		{
			public FeedbackItemDataTable() : base("FeedbackItem") { Cols(this, "NodeName", "Name", "Desc"); }
			protected override Type GetRowType() { return typeof(FeedbackItemRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FeedbackItemRow(builder); }
		}

		/// <summary>基本信息项目表（SysItem、DeptItem、SecItem、EmpItem）：每行一个字段名</summary>
		public class ItemDataTable : DataTable
		{
			public ItemDataTable(string name) : base(name) { Cols(this, "Name"); }
			/// <summary>
			/// The indexer and Count read through to Rows, casting each row to ItemRow.
			/// </summary>
			public ItemRow this[int index] { get { return (ItemRow)Rows[index]; } }
			public int Count { get { return Rows.Count; } }
			protected override Type GetRowType() { return typeof(ItemRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ItemRow(builder); }
		}

		public class ItemRow : DataRow
		{
			internal ItemRow(DataRowBuilder rb) : base(rb) { }
			public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
		}

		public class FeedbackObjectRow : DataRow
		{
			internal FeedbackObjectRow(DataRowBuilder rb) : base(rb) { }
			public string ObjectName { get { return this["ObjectName"] as string; } }
			public FeedbackNodeRow[] GetFeedbackNodeRows()
			{
				// The cast works because GetChildRows builds its array from the child table's row
				// type, FeedbackNodeRow.
				return (FeedbackNodeRow[])GetChildRows("FeedbackObject_FeedbackNode");
			}
		}

		public class FeedbackNodeRow : DataRow
		{
			internal FeedbackNodeRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// "as string" turns DBNull into null, so an unset column reads as null; the IsXNull
			/// methods tell DBNull apart from set values.
			/// </summary>
			string Get(string col) { return this[col] as string; }
			public string Name { get { return Get("Name"); } set { this["Name"] = value; } }
			public string Title { get { return Get("Title"); } set { this["Title"] = value; } }
			public string Type { get { return Get("Type"); } }
			public string Etype { get { return Get("Etype"); } }
			public string Condition { get { return Get("Condition"); } }
			public string Display { get { return Get("Display"); } }
			public string ListColumn { get { return Get("ListColumn"); } }
			public string RefuseMode { get { return Get("RefuseMode"); } }
			public string ExtReciMode { get { return Get("ExtReciMode"); } }
			public string Disp_pur { get { return Get("Disp_pur"); } }
			public string Reci_pur { get { return Get("Reci_pur"); } }
			public string Slct_pur { get { return Get("Slct_pur"); } }
			public bool IsTitleNull() { return IsNull("Title"); }
			public bool IsEtypeNull() { return IsNull("Etype"); }
			public bool IsConditionNull() { return IsNull("Condition"); }
			public bool IsDisplayNull() { return IsNull("Display"); }
			public bool IsListColumnNull() { return IsNull("ListColumn"); }
			public bool IsRefuseModeNull() { return IsNull("RefuseMode"); }
			/// <summary>
			/// The parent object row whose ObjectName equals this node's ObjectName, or null when
			/// there is none.
			/// </summary>
			public FeedbackObjectRow FeedbackObjectRow
			{
				get { return (FeedbackObjectRow)GetParentRow("FeedbackObject_FeedbackNode"); }
			}
			public FeedbackItemRow[] GetFeedbackItemRows()
			{
				// Items whose NodeName equals this node's Name, typed through
				// FeedbackItemDataTable's row type.
				return (FeedbackItemRow[])GetChildRows("FeedbackNode_FeedbackItem");
			}
		}

		public class FeedbackItemRow : DataRow
		{
			internal FeedbackItemRow(DataRowBuilder rb) : base(rb) { }
			public string Name { get { return this["Name"] as string; } }
			public string Desc { get { return this["Desc"] as string; } }
		}
	}
}
