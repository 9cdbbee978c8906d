/*
 * Builds a dataset of string-column tables whose rows are created as the nested row classes, so
 * callers read cells through named properties instead of column indexes. The constructor calls Add
 * once per table, then retypes the few non-string columns, and links DBElement to DBDetails by
 * Name and BagComment to NeedVersion by BagComment_Id. Each TypedTable is told its row class when
 * it is built and creates that class by reflection through its internal DataRowBuilder
 * constructor. The Add and New helpers on TypedTable suit only the table whose columns they match,
 * and a NeedVersion row needs its BagComment row to be added first.
 */
using System;
using System.Data;

namespace Salary.Feedback
{
	/// <summary>
	/// 交换“袋子”的配置（类型化数据集）：基本配置\ConfigExchange.xml 为空袋子的模板，袋子里的 Tag.xml 为其内容。
	/// ElementClass 类名->类型；ConfigElement 元素名->类名；DBElement/DBDetails、FileElement 元素的细节；
	/// ExchangeEntity 袋子里的物件；BagComment/NeedVersion 袋子的说明。
	/// </summary>
	public class ExchangeConfig : DataSet
	{
		/// <summary>
		/// One field per table, all of the same TypedTable class; which row class a table produces
		/// is fixed by the Add call in the constructor, not by the field's type.
		/// </summary>
		public TypedTable ElementClass, ExchangeEntity, ConfigElement, DBElement, DBDetails, FileElement, BagComment, NeedVersion;

		public ExchangeConfig()
		{
			DataSetName = "ExchangeConfig";
			ElementClass = Add("ElementClass", typeof(ElementClassRow), "ClassName", "Type");
			ExchangeEntity = Add("ExchangeEntity", typeof(ExchangeEntityRow), "Name", "KeyValue", "Display", "index");
			// Column types are changed after Add created them as strings and before any row
			// exists; index then holds a long, which ExchangeEntityRow.index unboxes directly.
			ExchangeEntity.Columns["index"].DataType = typeof(long);
			ConfigElement = Add("ConfigElement", typeof(ConfigElementRow), "Name", "ClassName", "ResetKey");
			DBElement = Add("DBElement", typeof(DBElementRow), "Name", "MasterTableName", "KeyField", "DisplayField");
			DBDetails = Add("DBDetails", typeof(DBDetailsRow), "Name", "DetailTableName", "ForeignKeyField", "RelateTable", "Relation", "KeyField", "Mode");
			FileElement = Add("FileElement", typeof(FileElementRow), "Name", "ResourceName", "ResourceTag");
			BagComment = Add("BagComment", typeof(BagCommentRow), "BagComment_Id", "Version", "Comment", "BuildDate", "WorkingDate", "Builder");
			// BagComment_Id is the auto-incrementing key that NeedVersion rows copy; the next line
			// keeps it an int to match NeedVersion.BagComment_Id, because a relation can only join
			// columns of the same type.
			BagComment.Columns["BagComment_Id"].AutoIncrement = true;
			BagComment.Columns["BagComment_Id"].DataType = typeof(int);
			BagComment.Columns["BuildDate"].DataType = typeof(DateTime);
			BagComment.Columns["WorkingDate"].DataType = typeof(DateTime);
			NeedVersion = Add("NeedVersion", typeof(NeedVersionRow), "Version", "BagComment_Id");
			NeedVersion.Columns["BagComment_Id"].DataType = typeof(int);
			// Adding each relation also creates a unique constraint on the parent column and a
			// foreign key on the child, so two DBElement rows with the same Name, or a DBDetails
			// row whose Name has no DBElement, are rejected while constraints are enforced.
			Relations.Add("DBElement_DBDetails", DBElement.Columns["Name"], DBDetails.Columns["Name"]);
			Relations.Add("BagComment_NeedVersion", BagComment.Columns["BagComment_Id"], NeedVersion.Columns["BagComment_Id"]);
		}

		/// <summary>
		/// Creates the table with its row class, adds every listed column as string in the given
		/// order, and registers it in Tables; that column order is what the positional Rows.Add
		/// calls below rely on.
		/// </summary>
		TypedTable Add(string name, Type rowType, params string[] cols)
		{
			TypedTable t = new TypedTable(name, rowType);
			foreach (string c in cols)
				t.Columns.Add(c, typeof(string));
			Tables.Add(t);
			return t;
		}

		/// <summary>一张配置表，行的类型由构造时给定</summary>
		public class TypedTable : DataTable
		{
			/// <summary>
			/// Row class passed in by ExchangeConfig.Add; both GetRowType and NewRowFromBuilder
			/// answer with it.
			/// </summary>
			readonly Type rowType;
			public TypedTable() { }
			internal TypedTable(string name, Type rowType) : base(name) { this.rowType = rowType; }
			public int Count { get { return Rows.Count; } }
			protected override Type GetRowType() { return rowType; }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// NonPublic plus Instance is needed because each row class offers only an internal
				// constructor taking the DataRowBuilder; a row class without such a constructor
				// makes row creation fail.
				return (DataRow)Activator.CreateInstance(rowType, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { builder }, null);
			}
			/// <summary>
			/// Values are placed by position into Name, KeyValue, Display and index, so this call
			/// fits only the ExchangeEntity table; for example ("A", "1", "x", 5) gives Name A,
			/// KeyValue 1, Display x and index 5.
			/// </summary>
			public void AddExchangeEntityRow(string name, string keyValue, string display, long index)
			{
				Rows.Add(new object[] { name, keyValue, display, index });
			}
			/// <summary>
			/// The cast holds only on the BagComment table, whose row class is BagCommentRow; the
			/// row is not part of the table until it is passed to AddBagCommentRow.
			/// </summary>
			public BagCommentRow NewBagCommentRow() { return (BagCommentRow)NewRow(); }
			public void AddBagCommentRow(BagCommentRow row) { Rows.Add(row); }
			/// <summary>
			/// Copies the parent's BagComment_Id into the new row, which links it through
			/// BagComment_NeedVersion; the parent must already be in BagComment, otherwise the
			/// foreign key rejects the row.
			/// </summary>
			public void AddNeedVersionRow(string version, BagCommentRow parent)
			{
				Rows.Add(new object[] { version, parent["BagComment_Id"] });
			}
		}

		public class ConfigRow : DataRow
		{
			internal ConfigRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// The as operator yields null for DBNull, so the string getters built on this return
			/// null for an empty cell instead of throwing.
			/// </summary>
			protected string Get(string col) { return this[col] as string; }
		}

		public class ElementClassRow : ConfigRow
		{
			internal ElementClassRow(DataRowBuilder rb) : base(rb) { }
			public string ClassName { get { return Get("ClassName"); } }
			public string Type { get { return Get("Type"); } }
		}

		public class ExchangeEntityRow : ConfigRow
		{
			internal ExchangeEntityRow(DataRowBuilder rb) : base(rb) { }
			public string Name { get { return Get("Name"); } }
			public string KeyValue { get { return Get("KeyValue"); } }
			public string Display { get { return Get("Display"); } }
			/// <summary>
			/// Unlike the string getters, this unboxes directly and throws InvalidCastException
			/// when index is DBNull.
			/// </summary>
			public long index { get { return (long)this["index"]; } }
		}

		public class ConfigElementRow : ConfigRow
		{
			internal ConfigElementRow(DataRowBuilder rb) : base(rb) { }
			public string Name { get { return Get("Name"); } }
			public string ClassName { get { return Get("ClassName"); } }
			public string ResetKey { get { return Get("ResetKey"); } }
		}

		public class DBElementRow : ConfigRow
		{
			internal DBElementRow(DataRowBuilder rb) : base(rb) { }
			public string MasterTableName { get { return Get("MasterTableName"); } }
			public string KeyField { get { return Get("KeyField"); } }
			public string DisplayField { get { return Get("DisplayField"); } }
			/// <summary>
			/// Children are the DBDetails rows whose Name equals this row's Name, found through the
			/// relation made in the ExchangeConfig constructor.
			/// </summary>
			public DBDetailsRow[] GetDBDetailsRows() { return (DBDetailsRow[])GetChildRows("DBElement_DBDetails"); }
		}

		public class DBDetailsRow : ConfigRow
		{
			internal DBDetailsRow(DataRowBuilder rb) : base(rb) { }
			public string DetailTableName { get { return Get("DetailTableName"); } }
			public string ForeignKeyField { get { return Get("ForeignKeyField"); } }
			public string RelateTable { get { return Get("RelateTable"); } }
			public string Relation { get { return Get("Relation"); } }
			public string KeyField { get { return Get("KeyField"); } }
			public string Mode { get { return Get("Mode"); } }
			public bool IsRelateTableNull() { return IsNull("RelateTable"); }
			public bool IsRelationNull() { return IsNull("Relation"); }
			public bool IsKeyFieldNull() { return IsNull("KeyField"); }
			public bool IsModeNull() { return IsNull("Mode"); }
		}

		public class FileElementRow : ConfigRow
		{
			internal FileElementRow(DataRowBuilder rb) : base(rb) { }
			public string ResourceName { get { return Get("ResourceName"); } }
			public string ResourceTag { get { return Get("ResourceTag"); } }
		}

		public class BagCommentRow : ConfigRow
		{
			internal BagCommentRow(DataRowBuilder rb) : base(rb) { }
			public string Version { get { return Get("Version"); } set { this["Version"] = value; } }
			public string Comment { get { return Get("Comment"); } set { this["Comment"] = value; } }
			public string Builder { get { return Get("Builder"); } set { this["Builder"] = value; } }
			/// <summary>
			/// The date getters unbox directly and throw on DBNull; check IsBuildDateNull or
			/// IsWorkingDateNull first.
			/// </summary>
			public DateTime BuildDate { get { return (DateTime)this["BuildDate"]; } set { this["BuildDate"] = value; } }
			public DateTime WorkingDate { get { return (DateTime)this["WorkingDate"]; } set { this["WorkingDate"] = value; } }
			public bool IsVersionNull() { return IsNull("Version"); }
			public bool IsCommentNull() { return IsNull("Comment"); }
			public bool IsBuilderNull() { return IsNull("Builder"); }
			public bool IsBuildDateNull() { return IsNull("BuildDate"); }
			public bool IsWorkingDateNull() { return IsNull("WorkingDate"); }
		}

		public class NeedVersionRow : ConfigRow
		{
			internal NeedVersionRow(DataRowBuilder rb) : base(rb) { }
			public string Version { get { return Get("Version"); } }
			public bool IsVersionNull() { return IsNull("Version"); }
		}
	}
}
