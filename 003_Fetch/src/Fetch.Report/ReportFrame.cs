/*
 * Holds an Excel report layout as a typed DataSet of seven tables: sheets, system-info groups and
 * their entries, areas, and the map and group rows inside each area, plus a standalone
 * data-binding table. The constructor creates each table and adds it to the DataSet. Each table's
 * own constructor defines its columns and a hidden auto-increment "<Table>_Id" key. Relate then
 * links parent and child tables through nested relations that join on a shared "<Parent>_Id"
 * column. Typed row classes read their columns with a fallback of "" or 0 for null. They reach
 * related rows through the relation names Relate builds, so table names and the name strings in
 * the row classes must change together.
 */
using System;
using System.Collections;
using System.Data;

namespace Fetch.Report
{
	/// <summary>
	/// 旧版Excel报表框架（强类型数据集）：工作表、区域、映射、分组、系统信息和数据绑定
	/// </summary>
	[Serializable]
	public class ReportFrame : DataSet
	{
		/// <summary>
		/// Each field holds the single table instance the constructor adds to Tables; the public
		/// properties return these same instances, so edits through either route change the
		/// DataSet's contents.
		/// </summary>
		private SheetDataTable _Sheet;
		private SysinfosDataTable _Sysinfos;
		private SysinfoDataTable _Sysinfo;
		private AreaDataTable _Area;
		private MapDataTable _Map;
		private GroupDataTable _Group;
		private DatabindingDataTable _Databinding;

		/// <summary>
		/// Every table must already be in Tables before any Relate call, because a DataRelation can
		/// only join columns of tables in the same DataSet, and each child must already carry the
		/// "&lt;Parent&gt;_Id" column its constructor added via Foreign.
		/// </summary>
		public ReportFrame()
		{
			DataSetName="ReportFrame";
			_Sheet=new SheetDataTable();
			Tables.Add(_Sheet);
			_Sysinfos=new SysinfosDataTable();
			Tables.Add(_Sysinfos);
			_Sysinfo=new SysinfoDataTable();
			Tables.Add(_Sysinfo);
			_Area=new AreaDataTable();
			Tables.Add(_Area);
			_Map=new MapDataTable();
			Tables.Add(_Map);
			_Group=new GroupDataTable();
			Tables.Add(_Group);
			_Databinding=new DatabindingDataTable();
			Tables.Add(_Databinding);
			// These five relations form two branches under Sheet: Sheet to Sysinfos to Sysinfo,
			// and Sheet to Area, which in turn parents both Map and Group; Databinding gets no
			// relation.
			Relate(_Sheet,_Sysinfos);
			Relate(_Sysinfos,_Sysinfo);
			Relate(_Sheet,_Area);
			Relate(_Area,_Map);
			Relate(_Area,_Group);
		}

		/// <summary>
		/// Builds the relation name by joining both table names with an underscore and pairs the
		/// parent's key with the same-named column in the child; Relate(_Sheet,_Area) gives
		/// "Sheet_Area" over Sheet.Sheet_Id and Area.Sheet_Id, the exact name GetAreaRows and
		/// AreaRow.SheetRow later pass in.
		/// </summary>
		private void Relate(DataTable parent,DataTable child)
		{
			// This DataRelation overload also creates constraints, so a child row whose
			// "<Parent>_Id" matches no parent key is rejected while constraints are enforced; a
			// null link is allowed and leaves the row without a parent.
			DataRelation r=new DataRelation(parent.TableName+"_"+child.TableName,parent.Columns[parent.TableName+"_Id"],child.Columns[parent.TableName+"_Id"]);
			// Nested makes the XML form of the DataSet write each child row inside its parent
			// row's element instead of as a separate top-level list.
			r.Nested=true;
			Relations.Add(r);
		}

		/// <summary>
		/// Adds a typed column and sets its default only when one is given; every caller here
		/// passes "" or 0, so new rows start with those values rather than DBNull.
		/// </summary>
		internal static DataColumn Column(DataTable table,string name,Type type,object defaultValue)
		{
			DataColumn c=table.Columns.Add(name,type);
			// A null defaultValue leaves the column's default untouched.
			if(defaultValue!=null) c.DefaultValue=defaultValue;
			return c;
		}

		/// <summary>
		/// Adds the "&lt;Table&gt;_Id" column that Relate and Foreign look up by name and makes it
		/// the table's only primary key column.
		/// </summary>
		internal static void Key(DataTable table)
		{
			DataColumn c=table.Columns.Add(table.TableName+"_Id",typeof(int));
			// With the default seed 0 and step 1, the first row added gets 0, the next 1, and so
			// on, so callers never assign ids themselves.
			c.AutoIncrement=true;
			// Hidden mapping marks the key as internal bookkeeping rather than an ordinary field
			// when the DataSet is mapped to XML.
			c.ColumnMapping=MappingType.Hidden;
			table.PrimaryKey=new DataColumn[]{c};
		}

		/// <summary>
		/// Adds the child's link column, named after the parent table so it matches the key column
		/// Key created there; it has no default, so a new row stays unattached (null) until the id
		/// is set.
		/// </summary>
		internal static void Foreign(DataTable table,string parent)
		{
			table.Columns.Add(parent+"_Id",typeof(int)).ColumnMapping=MappingType.Hidden;
		}

		/// <summary>
		/// Fetches child rows through the named relation and copies them into an array of the
		/// requested row type, which callers then cast to that typed array; with no children the
		/// result is a zero-length array.
		/// </summary>
		internal static Array ChildRows(DataRow row,string relation,Type type)
		{
			DataRow[] rows=row.GetChildRows(relation);
			Array typed=Array.CreateInstance(type,rows.Length);
			// The copy casts each element, so it throws if any row is not of the requested type;
			// rows made by the typed tables' NewRow are already of that type.
			rows.CopyTo(typed,0);
			return typed;
		}

		public SheetDataTable Sheet
		{
			get { return _Sheet; }
		}

		public SysinfosDataTable Sysinfos
		{
			get { return _Sysinfos; }
		}

		public SysinfoDataTable Sysinfo
		{
			get { return _Sysinfo; }
		}

		public AreaDataTable Area
		{
			get { return _Area; }
		}

		public MapDataTable Map
		{
			get { return _Map; }
		}

		public GroupDataTable Group
		{
			get { return _Group; }
		}

		/// <summary>
		/// Databinding has its own key but no link column or relation, so its rows stand alone at
		/// the top level of the DataSet.
		/// </summary>
		public DatabindingDataTable Databinding
		{
			get { return _Databinding; }
		}

		/// <summary>
		/// Every typed table below follows one pattern: its constructor adds data columns first and
		/// the key and link columns last, the indexer casts Rows[index], Count and GetEnumerator
		/// forward to Rows, and three overrides keep created and copied rows typed.
		/// </summary>
		[Serializable]
		public class SheetDataTable : DataTable, IEnumerable
		{
			public SheetDataTable() : base("Sheet")
			{
				Column(this,"sheet_id",typeof(string),"");
				Column(this,"master_area",typeof(string),"");
				Column(this,"page_size",typeof(int),0);
				Column(this,"pagebindgroup",typeof(string),"");
				Key(this);
			}

			/// <summary>
			/// An index outside 0 to Count-1 throws from the Rows collection.
			/// </summary>
			public SheetRow this[int index]
			{
				get { return (SheetRow)Rows[index]; }
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			/// <summary>
			/// GetRowType and NewRowFromBuilder make NewRow return SheetRow objects, which the
			/// indexer cast and ChildRows depend on.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(SheetRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SheetRow(builder);
			}

			/// <summary>
			/// Lets Clone and Copy produce a SheetDataTable rather than a plain DataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new SheetDataTable();
			}
		}

		/// <summary>
		/// Each property reads its column and returns "" or 0 when the stored value is DBNull, so
		/// callers cannot tell a null from an empty string or zero.
		/// </summary>
		public class SheetRow : DataRow
		{
			internal SheetRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string sheet_id
			{
				get { return IsNull("sheet_id")?"":(string)this["sheet_id"]; }
				set { this["sheet_id"]=value; }
			}

			public string master_area
			{
				get { return IsNull("master_area")?"":(string)this["master_area"]; }
				set { this["master_area"]=value; }
			}

			public int page_size
			{
				get { return IsNull("page_size")?0:(int)this["page_size"]; }
				set { this["page_size"]=value; }
			}

			public string pagebindgroup
			{
				get { return IsNull("pagebindgroup")?"":(string)this["pagebindgroup"]; }
				set { this["pagebindgroup"]=value; }
			}

			/// <summary>
			/// Both lookups go through relation names built by Relate from the table names,
			/// "Sheet_Sysinfos" and "Sheet_Area".
			/// </summary>
			public SysinfosRow[] GetSysinfosRows()
			{
				return (SysinfosRow[])ChildRows(this,"Sheet_Sysinfos",typeof(SysinfosRow));
			}

			public AreaRow[] GetAreaRows()
			{
				return (AreaRow[])ChildRows(this,"Sheet_Area",typeof(AreaRow));
			}

		}

		/// <summary>
		/// Sysinfos has no data columns, only its key and Sheet_Id, so its rows serve only to group
		/// Sysinfo rows under one sheet.
		/// </summary>
		[Serializable]
		public class SysinfosDataTable : DataTable, IEnumerable
		{
			public SysinfosDataTable() : base("Sysinfos")
			{
				Key(this);
				Foreign(this,"Sheet");
			}

			public SysinfosRow this[int index]
			{
				get { return (SysinfosRow)Rows[index]; }
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(SysinfosRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SysinfosRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new SysinfosDataTable();
			}
		}

		public class SysinfosRow : DataRow
		{
			internal SysinfosRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// Returns null when Sheet_Id is null or no sheet has that key.
			/// </summary>
			public SheetRow SheetRow
			{
				get { return (SheetRow)GetParentRow("Sheet_Sysinfos"); }
			}

			public SysinfoRow[] GetSysinfoRows()
			{
				return (SysinfoRow[])ChildRows(this,"Sysinfos_Sysinfo",typeof(SysinfoRow));
			}

		}

		[Serializable]
		public class SysinfoDataTable : DataTable, IEnumerable
		{
			public SysinfoDataTable() : base("Sysinfo")
			{
				Column(this,"info",typeof(string),"");
				Column(this,"col_offset",typeof(int),0);
				Column(this,"row_offset",typeof(int),0);
				Key(this);
				Foreign(this,"Sysinfos");
			}

			public SysinfoRow this[int index]
			{
				get { return (SysinfoRow)Rows[index]; }
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(SysinfoRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SysinfoRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new SysinfoDataTable();
			}
		}

		public class SysinfoRow : DataRow
		{
			internal SysinfoRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string info
			{
				get { return IsNull("info")?"":(string)this["info"]; }
				set { this["info"]=value; }
			}

			public int col_offset
			{
				get { return IsNull("col_offset")?0:(int)this["col_offset"]; }
				set { this["col_offset"]=value; }
			}

			public int row_offset
			{
				get { return IsNull("row_offset")?0:(int)this["row_offset"]; }
				set { this["row_offset"]=value; }
			}

			public SysinfosRow SysinfosRow
			{
				get { return (SysinfosRow)GetParentRow("Sysinfos_Sysinfo"); }
			}

		}

		[Serializable]
		public class AreaDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// All Area columns default to "" or 0, and the integers are stored as given with no
			/// range checks, so zero or negative sizes are accepted.
			/// </summary>
			public AreaDataTable() : base("Area")
			{
				Column(this,"area_id",typeof(string),"");
				Column(this,"result_id",typeof(string),"");
				Column(this,"area_mode",typeof(int),0);
				Column(this,"first_row",typeof(int),0);
				Column(this,"first_col",typeof(int),0);
				Column(this,"size_row",typeof(int),0);
				Column(this,"size_col",typeof(int),0);
				Column(this,"line_per_page",typeof(int),0);
				Column(this,"col_per_line",typeof(int),0);
				Column(this,"pagebreak",typeof(int),0);
				Key(this);
				Foreign(this,"Sheet");
			}

			public AreaRow this[int index]
			{
				get { return (AreaRow)Rows[index]; }
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(AreaRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AreaRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new AreaDataTable();
			}
		}

		public class AreaRow : DataRow
		{
			internal AreaRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string area_id
			{
				get { return IsNull("area_id")?"":(string)this["area_id"]; }
				set { this["area_id"]=value; }
			}

			public string result_id
			{
				get { return IsNull("result_id")?"":(string)this["result_id"]; }
				set { this["result_id"]=value; }
			}

			public int area_mode
			{
				get { return IsNull("area_mode")?0:(int)this["area_mode"]; }
				set { this["area_mode"]=value; }
			}

			public int first_row
			{
				get { return IsNull("first_row")?0:(int)this["first_row"]; }
				set { this["first_row"]=value; }
			}

			public int first_col
			{
				get { return IsNull("first_col")?0:(int)this["first_col"]; }
				set { this["first_col"]=value; }
			}

			public int size_row
			{
				get { return IsNull("size_row")?0:(int)this["size_row"]; }
				set { this["size_row"]=value; }
			}

			public int size_col
			{
				get { return IsNull("size_col")?0:(int)this["size_col"]; }
				set { this["size_col"]=value; }
			}

			public int line_per_page
			{
				get { return IsNull("line_per_page")?0:(int)this["line_per_page"]; }
				set { this["line_per_page"]=value; }
			}

			public int col_per_line
			{
				get { return IsNull("col_per_line")?0:(int)this["col_per_line"]; }
				set { this["col_per_line"]=value; }
			}

			public int pagebreak
			{
				get { return IsNull("pagebreak")?0:(int)this["pagebreak"]; }
				set { this["pagebreak"]=value; }
			}

			/// <summary>
			/// Returns null for an area whose Sheet_Id is null or matches no sheet.
			/// </summary>
			public SheetRow SheetRow
			{
				get { return (SheetRow)GetParentRow("Sheet_Area"); }
			}

			/// <summary>
			/// Map and Group children are found through the Area_Id the key column assigned
			/// automatically when this area was added.
			/// </summary>
			public MapRow[] GetMapRows()
			{
				return (MapRow[])ChildRows(this,"Area_Map",typeof(MapRow));
			}

			public GroupRow[] GetGroupRows()
			{
				return (GroupRow[])ChildRows(this,"Area_Group",typeof(GroupRow));
			}

		}

		[Serializable]
		public class MapDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// Map shares col_offset and row_offset with Sysinfo but hangs under Area through
			/// Area_Id.
			/// </summary>
			public MapDataTable() : base("Map")
			{
				Column(this,"col_id",typeof(string),"");
				Column(this,"col_offset",typeof(int),0);
				Column(this,"row_offset",typeof(int),0);
				Key(this);
				Foreign(this,"Area");
			}

			public MapRow this[int index]
			{
				get { return (MapRow)Rows[index]; }
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(MapRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MapRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new MapDataTable();
			}
		}

		public class MapRow : DataRow
		{
			internal MapRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string col_id
			{
				get { return IsNull("col_id")?"":(string)this["col_id"]; }
				set { this["col_id"]=value; }
			}

			public int col_offset
			{
				get { return IsNull("col_offset")?0:(int)this["col_offset"]; }
				set { this["col_offset"]=value; }
			}

			public int row_offset
			{
				get { return IsNull("row_offset")?0:(int)this["row_offset"]; }
				set { this["row_offset"]=value; }
			}

			public AreaRow AreaRow
			{
				get { return (AreaRow)GetParentRow("Area_Map"); }
			}

		}

		[Serializable]
		public class GroupDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// All four Group columns are strings, group_mode included, so any value is stored
			/// unchanged.
			/// </summary>
			public GroupDataTable() : base("Group")
			{
				Column(this,"group_id",typeof(string),"");
				Column(this,"group_col_id",typeof(string),"");
				Column(this,"group_mode",typeof(string),"");
				Column(this,"data_col_id",typeof(string),"");
				Key(this);
				Foreign(this,"Area");
			}

			public GroupRow this[int index]
			{
				get { return (GroupRow)Rows[index]; }
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(GroupRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new GroupRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new GroupDataTable();
			}
		}

		public class GroupRow : DataRow
		{
			internal GroupRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string group_id
			{
				get { return IsNull("group_id")?"":(string)this["group_id"]; }
				set { this["group_id"]=value; }
			}

			public string group_col_id
			{
				get { return IsNull("group_col_id")?"":(string)this["group_col_id"]; }
				set { this["group_col_id"]=value; }
			}

			public string group_mode
			{
				get { return IsNull("group_mode")?"":(string)this["group_mode"]; }
				set { this["group_mode"]=value; }
			}

			public string data_col_id
			{
				get { return IsNull("data_col_id")?"":(string)this["data_col_id"]; }
				set { this["data_col_id"]=value; }
			}

			public AreaRow AreaRow
			{
				get { return (AreaRow)GetParentRow("Area_Group"); }
			}

		}

		[Serializable]
		public class DatabindingDataTable : DataTable, IEnumerable
		{
			public DatabindingDataTable() : base("Databinding")
			{
				Column(this,"Outdata_id",typeof(string),"");
				Column(this,"Result_id",typeof(string),"");
				Key(this);
			}

			public DatabindingRow this[int index]
			{
				get { return (DatabindingRow)Rows[index]; }
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(DatabindingRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DatabindingRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new DatabindingDataTable();
			}
		}

		/// <summary>
		/// Has no parent property because Databinding takes part in no relation.
		/// </summary>
		public class DatabindingRow : DataRow
		{
			internal DatabindingRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Outdata_id
			{
				get { return IsNull("Outdata_id")?"":(string)this["Outdata_id"]; }
				set { this["Outdata_id"]=value; }
			}

			public string Result_id
			{
				get { return IsNull("Result_id")?"":(string)this["Result_id"]; }
				set { this["Result_id"]=value; }
			}

		}
	}
}
