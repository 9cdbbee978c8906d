/*
 * Defines a typed DataSet that describes an Excel report layout: a Report row, outside data
 * sources, data bindings, and Sheets containing Areas, where each Area holds item locations with
 * their column maps as well as its own area maps. Every table gets a hidden auto-incrementing
 * <Table>_Id key from Key. Each child table gets a hidden <Parent>_Id column from Foreign, and
 * Relate joins the two by those names into nested relations named Parent_Child. The row classes
 * read cells through properties and reach parents and children by those relation names. Tables
 * must therefore be built with their id columns before the constructor relates them.
 */
using System;
using System.Collections;
using System.Data;

namespace Fetch.Report
{
	/// <summary>
	/// Excel报表框架（强类型数据集）：外部数据、数据绑定、工作表、区域、项定位和映射，由报表配置XML读入
	/// </summary>
	[Serializable]
	public class NewReportFrame : DataSet
	{
		/// <summary>
		/// Each table is created once in the constructor and exposed read-only by the property of
		/// the same name.
		/// </summary>
		private ReportDataTable _Report;
		private OutsideDatasDataTable _OutsideDatas;
		private OutsideDataDataTable _OutsideData;
		private DataBindingsDataTable _DataBindings;
		private DataBindingDataTable _DataBinding;
		private SheetDataTable _Sheet;
		private AreaDataTable _Area;
		private AreaItemLocationDataTable _AreaItemLocation;
		private MapDataTable _Map;
		private AreaMapDataTable _AreaMap;

		public NewReportFrame()
		{
			DataSetName="NewReportFrame";
			_Report=new ReportDataTable();
			Tables.Add(_Report);
			_OutsideDatas=new OutsideDatasDataTable();
			Tables.Add(_OutsideDatas);
			_OutsideData=new OutsideDataDataTable();
			Tables.Add(_OutsideData);
			_DataBindings=new DataBindingsDataTable();
			Tables.Add(_DataBindings);
			_DataBinding=new DataBindingDataTable();
			Tables.Add(_DataBinding);
			_Sheet=new SheetDataTable();
			Tables.Add(_Sheet);
			_Area=new AreaDataTable();
			Tables.Add(_Area);
			_AreaItemLocation=new AreaItemLocationDataTable();
			Tables.Add(_AreaItemLocation);
			_Map=new MapDataTable();
			Tables.Add(_Map);
			_AreaMap=new AreaMapDataTable();
			Tables.Add(_AreaMap);
			// Relations come last because Relate looks up the parent's key and the child's foreign
			// column by name; each pair here matches a Foreign call in the child table's
			// constructor, for example Sheet_Id in Area.
			Relate(_OutsideDatas,_OutsideData);
			Relate(_DataBindings,_DataBinding);
			Relate(_Sheet,_Area);
			Relate(_Area,_AreaItemLocation);
			Relate(_AreaItemLocation,_Map);
			// Area is parent to two tables: AreaItemLocation, which in turn owns Map, and AreaMap
			// directly.
			Relate(_Area,_AreaMap);
		}

		/// <summary>
		/// Names the relation Parent_Child, for example Sheet_Area, which is the literal the row
		/// classes pass to GetChildRows and GetParentRow; renaming a table without changing those
		/// literals breaks the lookups. The DataRelation also brings a foreign key, so a child's
		/// parent id must match an existing parent row.
		/// </summary>
		private void Relate(DataTable parent,DataTable child)
		{
			DataRelation r=new DataRelation(parent.TableName+"_"+child.TableName,parent.Columns[parent.TableName+"_Id"],child.Columns[parent.TableName+"_Id"]);
			// Nested relations make WriteXml write child rows inside their parent's element, and
			// make ReadXml fill the hidden parent id from that nesting.
			r.Nested=true;
			Relations.Add(r);
		}

		/// <summary>
		/// A null defaultValue leaves the default as DBNull. The getters for such columns cast
		/// directly and come with an IsXNull method, while the getters for columns that have a
		/// default turn DBNull into that default.
		/// </summary>
		internal static DataColumn Column(DataTable table,string name,Type type,object defaultValue)
		{
			DataColumn c=table.Columns.Add(name,type);
			if(defaultValue!=null) c.DefaultValue=defaultValue;
			return c;
		}

		/// <summary>
		/// Adds &lt;Table&gt;_Id as an int primary key counting up from the default seed 0, so the
		/// first Sheet row gets Sheet_Id 0 and the second gets 1; Hidden keeps it out of the XML
		/// written for the row.
		/// </summary>
		internal static void Key(DataTable table)
		{
			DataColumn c=table.Columns.Add(table.TableName+"_Id",typeof(int));
			c.AutoIncrement=true;
			c.ColumnMapping=MappingType.Hidden;
			table.PrimaryKey=new DataColumn[]{c};
		}

		/// <summary>
		/// Adds the hidden int &lt;parent&gt;_Id column that Relate later pairs with the parent's
		/// key; parent must be exactly the parent table's name.
		/// </summary>
		internal static void Foreign(DataTable table,string parent)
		{
			table.Columns.Add(parent+"_Id",typeof(int)).ColumnMapping=MappingType.Hidden;
		}

		/// <summary>
		/// Copies the child rows into a new array whose element type is the requested row class, so
		/// callers can cast the result to, for example, AreaRow[]; a row with no children gives a
		/// zero-length array.
		/// </summary>
		internal static Array ChildRows(DataRow row,string relation,Type type)
		{
			DataRow[] rows=row.GetChildRows(relation);
			Array typed=Array.CreateInstance(type,rows.Length);
			rows.CopyTo(typed,0);
			return typed;
		}

		public ReportDataTable Report
		{
			get { return _Report; }
		}

		public OutsideDatasDataTable OutsideDatas
		{
			get { return _OutsideDatas; }
		}

		public OutsideDataDataTable OutsideData
		{
			get { return _OutsideData; }
		}

		public DataBindingsDataTable DataBindings
		{
			get { return _DataBindings; }
		}

		public DataBindingDataTable DataBinding
		{
			get { return _DataBinding; }
		}

		public SheetDataTable Sheet
		{
			get { return _Sheet; }
		}

		public AreaDataTable Area
		{
			get { return _Area; }
		}

		public AreaItemLocationDataTable AreaItemLocation
		{
			get { return _AreaItemLocation; }
		}

		public MapDataTable Map
		{
			get { return _Map; }
		}

		public AreaMapDataTable AreaMap
		{
			get { return _AreaMap; }
		}

		/// <summary>
		/// Each table class repeats one pattern: its constructor defines the columns and key, an
		/// indexer and enumerator wrap Rows, and the row-type overrides make every new row the
		/// matching typed row.
		/// </summary>
		[Serializable]
		public class ReportDataTable : DataTable, IEnumerable
		{
			public ReportDataTable() : base("Report")
			{
				Column(this,"BuildMode",typeof(string),null);
				Key(this);
			}

			/// <summary>
			/// The cast holds because NewRowFromBuilder creates every row as ReportRow; an index
			/// outside 0 to Count-1 throws from Rows.
			/// </summary>
			public ReportRow this[int index]
			{
				get { return (ReportRow)Rows[index]; }
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			/// <summary>
			/// Enumerates the row objects themselves, so a foreach over the table may declare the
			/// typed row class as its loop variable.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(ReportRow);
			}

			/// <summary>
			/// DataTable calls this whenever it creates a row, including NewRow and reading XML,
			/// which is what lets the indexer's cast succeed.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ReportRow(builder);
			}

			/// <summary>
			/// Clone and Copy create the new table through this, so a copy stays a ReportDataTable
			/// with typed rows.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new ReportDataTable();
			}
		}

		public class ReportRow : DataRow
		{
			internal ReportRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string BuildMode
			{
				// BuildMode has no default, so this unboxing throws when the cell is DBNull; test
				// IsBuildModeNull first.
				get { return (string)this["BuildMode"]; }
				set { this["BuildMode"]=value; }
			}

			public bool IsBuildModeNull()
			{
				return IsNull("BuildMode");
			}

		}

		[Serializable]
		public class OutsideDatasDataTable : DataTable, IEnumerable
		{
			public OutsideDatasDataTable() : base("OutsideDatas")
			{
				// OutsideDatas has only its hidden key; its rows exist to group OutsideData
				// children.
				Key(this);
			}

			public OutsideDatasRow this[int index]
			{
				get { return (OutsideDatasRow)Rows[index]; }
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
				return typeof(OutsideDatasRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new OutsideDatasRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new OutsideDatasDataTable();
			}
		}

		public class OutsideDatasRow : DataRow
		{
			internal OutsideDatasRow(DataRowBuilder builder) : base(builder)
			{
			}

			public OutsideDataRow[] GetOutsideDataRows()
			{
				return (OutsideDataRow[])ChildRows(this,"OutsideDatas_OutsideData",typeof(OutsideDataRow));
			}

		}

		[Serializable]
		public class OutsideDataDataTable : DataTable, IEnumerable
		{
			public OutsideDataDataTable() : base("OutsideData")
			{
				// These string columns default to an empty string, and their getters also map
				// DBNull to an empty string, so reading them gives no null.
				Column(this,"DataType",typeof(string),"");
				Column(this,"DataName",typeof(string),"");
				Column(this,"DataDetail",typeof(string),"");
				Key(this);
				Foreign(this,"OutsideDatas");
			}

			public OutsideDataRow this[int index]
			{
				get { return (OutsideDataRow)Rows[index]; }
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
				return typeof(OutsideDataRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new OutsideDataRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new OutsideDataDataTable();
			}
		}

		public class OutsideDataRow : DataRow
		{
			internal OutsideDataRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string DataType
			{
				get { return IsNull("DataType")?"":(string)this["DataType"]; }
				set { this["DataType"]=value; }
			}

			public string DataName
			{
				get { return IsNull("DataName")?"":(string)this["DataName"]; }
				set { this["DataName"]=value; }
			}

			public string DataDetail
			{
				get { return IsNull("DataDetail")?"":(string)this["DataDetail"]; }
				set { this["DataDetail"]=value; }
			}

			public OutsideDatasRow OutsideDatasRow
			{
				// Returns null when OutsideDatas_Id is DBNull or matches no OutsideDatas row.
				get { return (OutsideDatasRow)GetParentRow("OutsideDatas_OutsideData"); }
			}

		}

		[Serializable]
		public class DataBindingsDataTable : DataTable, IEnumerable
		{
			public DataBindingsDataTable() : base("DataBindings")
			{
				Key(this);
			}

			public DataBindingsRow this[int index]
			{
				get { return (DataBindingsRow)Rows[index]; }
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
				return typeof(DataBindingsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DataBindingsRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new DataBindingsDataTable();
			}
		}

		public class DataBindingsRow : DataRow
		{
			internal DataBindingsRow(DataRowBuilder builder) : base(builder)
			{
			}

			public DataBindingRow[] GetDataBindingRows()
			{
				return (DataBindingRow[])ChildRows(this,"DataBindings_DataBinding",typeof(DataBindingRow));
			}

		}

		[Serializable]
		public class DataBindingDataTable : DataTable, IEnumerable
		{
			public DataBindingDataTable() : base("DataBinding")
			{
				Column(this,"InsideData",typeof(string),"");
				Column(this,"BindingMode",typeof(string),"");
				Column(this,"RelateWith",typeof(string),"");
				// PageData has no default, so a new row holds DBNull and the PageData getter
				// throws until the value is set.
				Column(this,"PageData",typeof(bool),null);
				Key(this);
				Foreign(this,"DataBindings");
			}

			public DataBindingRow this[int index]
			{
				get { return (DataBindingRow)Rows[index]; }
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
				return typeof(DataBindingRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DataBindingRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new DataBindingDataTable();
			}
		}

		public class DataBindingRow : DataRow
		{
			internal DataBindingRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string InsideData
			{
				get { return IsNull("InsideData")?"":(string)this["InsideData"]; }
				set { this["InsideData"]=value; }
			}

			public string BindingMode
			{
				get { return IsNull("BindingMode")?"":(string)this["BindingMode"]; }
				set { this["BindingMode"]=value; }
			}

			public string RelateWith
			{
				get { return IsNull("RelateWith")?"":(string)this["RelateWith"]; }
				set { this["RelateWith"]=value; }
			}

			public bool PageData
			{
				get { return (bool)this["PageData"]; }
				set { this["PageData"]=value; }
			}

			public bool IsPageDataNull()
			{
				return IsNull("PageData");
			}

			public DataBindingsRow DataBindingsRow
			{
				get { return (DataBindingsRow)GetParentRow("DataBindings_DataBinding"); }
			}

		}

		[Serializable]
		public class SheetDataTable : DataTable, IEnumerable
		{
			public SheetDataTable() : base("Sheet")
			{
				Column(this,"SheetID",typeof(string),"");
				Column(this,"MasterArea",typeof(string),"");
				// PageHeadArea and PageTailArea have no default and are read through their IsNull
				// checks, unlike SheetID and MasterArea, which start as an empty string.
				Column(this,"PageHeadArea",typeof(string),null);
				Column(this,"PageTailArea",typeof(string),null);
				// PageSize starts at 0, the same value its getter returns for DBNull.
				Column(this,"PageSize",typeof(int),0);
				Key(this);
			}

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

			protected override Type GetRowType()
			{
				return typeof(SheetRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SheetRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new SheetDataTable();
			}
		}

		public class SheetRow : DataRow
		{
			internal SheetRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string SheetID
			{
				get { return IsNull("SheetID")?"":(string)this["SheetID"]; }
				set { this["SheetID"]=value; }
			}

			public string MasterArea
			{
				get { return IsNull("MasterArea")?"":(string)this["MasterArea"]; }
				set { this["MasterArea"]=value; }
			}

			public string PageHeadArea
			{
				get { return (string)this["PageHeadArea"]; }
				set { this["PageHeadArea"]=value; }
			}

			public bool IsPageHeadAreaNull()
			{
				return IsNull("PageHeadArea");
			}

			public string PageTailArea
			{
				get { return (string)this["PageTailArea"]; }
				set { this["PageTailArea"]=value; }
			}

			public bool IsPageTailAreaNull()
			{
				return IsNull("PageTailArea");
			}

			public int PageSize
			{
				get { return IsNull("PageSize")?0:(int)this["PageSize"]; }
				set { this["PageSize"]=value; }
			}

			public AreaRow[] GetAreaRows()
			{
				// Areas whose Sheet_Id equals this sheet's key, through the Sheet_Area relation.
				return (AreaRow[])ChildRows(this,"Sheet_Area",typeof(AreaRow));
			}

		}

		[Serializable]
		public class AreaDataTable : DataTable, IEnumerable
		{
			public AreaDataTable() : base("Area")
			{
				Column(this,"AreaID",typeof(string),"");
				// The columns given null here (DataSource, MasterArea, PageTailArea, LineHeight,
				// DataMode, ItemLocationMode and RuntimeLastRow) stay DBNull in new rows; the rest
				// start as an empty string, 0 or false.
				Column(this,"DataSource",typeof(string),null);
				Column(this,"MasterArea",typeof(string),null);
				Column(this,"PageTailArea",typeof(string),null);
				Column(this,"FillMode",typeof(string),"");
				Column(this,"PositionMode",typeof(string),"");
				Column(this,"HeadSrcRowFrom",typeof(int),0);
				Column(this,"HeadSrcRowTo",typeof(int),0);
				Column(this,"TailSrcRowFrom",typeof(int),0);
				Column(this,"TailSrcRowTo",typeof(int),0);
				Column(this,"FirstRow",typeof(int),0);
				Column(this,"FirstCol",typeof(int),0);
				Column(this,"SizeRow",typeof(int),0);
				Column(this,"LineHeight",typeof(int),null);
				Column(this,"PageBreak",typeof(int),0);
				Column(this,"ClearPage",typeof(bool),false);
				Column(this,"DataMode",typeof(string),null);
				Column(this,"ItemLocationMode",typeof(string),null);
				Column(this,"DrawMasterOnNewPage",typeof(bool),false);
				Column(this,"RuntimeLastRow",typeof(int),null);
				Key(this);
				// Adds Sheet_Id, the column that Relate(_Sheet,_Area) joins to the sheet's key.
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

			public string AreaID
			{
				get { return IsNull("AreaID")?"":(string)this["AreaID"]; }
				set { this["AreaID"]=value; }
			}

			public string DataSource
			{
				get { return (string)this["DataSource"]; }
				set { this["DataSource"]=value; }
			}

			public bool IsDataSourceNull()
			{
				return IsNull("DataSource");
			}

			public string MasterArea
			{
				get { return (string)this["MasterArea"]; }
				set { this["MasterArea"]=value; }
			}

			public bool IsMasterAreaNull()
			{
				return IsNull("MasterArea");
			}

			public string PageTailArea
			{
				get { return (string)this["PageTailArea"]; }
				set { this["PageTailArea"]=value; }
			}

			public bool IsPageTailAreaNull()
			{
				return IsNull("PageTailArea");
			}

			public string FillMode
			{
				get { return IsNull("FillMode")?"":(string)this["FillMode"]; }
				set { this["FillMode"]=value; }
			}

			public string PositionMode
			{
				get { return IsNull("PositionMode")?"":(string)this["PositionMode"]; }
				set { this["PositionMode"]=value; }
			}

			public int HeadSrcRowFrom
			{
				get { return IsNull("HeadSrcRowFrom")?0:(int)this["HeadSrcRowFrom"]; }
				set { this["HeadSrcRowFrom"]=value; }
			}

			public int HeadSrcRowTo
			{
				get { return IsNull("HeadSrcRowTo")?0:(int)this["HeadSrcRowTo"]; }
				set { this["HeadSrcRowTo"]=value; }
			}

			public int TailSrcRowFrom
			{
				get { return IsNull("TailSrcRowFrom")?0:(int)this["TailSrcRowFrom"]; }
				set { this["TailSrcRowFrom"]=value; }
			}

			public int TailSrcRowTo
			{
				get { return IsNull("TailSrcRowTo")?0:(int)this["TailSrcRowTo"]; }
				set { this["TailSrcRowTo"]=value; }
			}

			public int FirstRow
			{
				get { return IsNull("FirstRow")?0:(int)this["FirstRow"]; }
				set { this["FirstRow"]=value; }
			}

			public int FirstCol
			{
				get { return IsNull("FirstCol")?0:(int)this["FirstCol"]; }
				set { this["FirstCol"]=value; }
			}

			public int SizeRow
			{
				get { return IsNull("SizeRow")?0:(int)this["SizeRow"]; }
				set { this["SizeRow"]=value; }
			}

			public int LineHeight
			{
				// LineHeight has no default, so this throws on DBNull; IsLineHeightNull guards it.
				get { return (int)this["LineHeight"]; }
				set { this["LineHeight"]=value; }
			}

			public bool IsLineHeightNull()
			{
				return IsNull("LineHeight");
			}

			public int PageBreak
			{
				get { return IsNull("PageBreak")?0:(int)this["PageBreak"]; }
				set { this["PageBreak"]=value; }
			}

			public bool ClearPage
			{
				get { return IsNull("ClearPage")?false:(bool)this["ClearPage"]; }
				set { this["ClearPage"]=value; }
			}

			public string DataMode
			{
				get { return (string)this["DataMode"]; }
				set { this["DataMode"]=value; }
			}

			public bool IsDataModeNull()
			{
				return IsNull("DataMode");
			}

			public string ItemLocationMode
			{
				get { return (string)this["ItemLocationMode"]; }
				set { this["ItemLocationMode"]=value; }
			}

			public bool IsItemLocationModeNull()
			{
				return IsNull("ItemLocationMode");
			}

			public bool DrawMasterOnNewPage
			{
				get { return IsNull("DrawMasterOnNewPage")?false:(bool)this["DrawMasterOnNewPage"]; }
				set { this["DrawMasterOnNewPage"]=value; }
			}

			public int RuntimeLastRow
			{
				// Same direct unboxing as LineHeight; a newly created row holds DBNull here.
				get { return (int)this["RuntimeLastRow"]; }
				set { this["RuntimeLastRow"]=value; }
			}

			public bool IsRuntimeLastRowNull()
			{
				return IsNull("RuntimeLastRow");
			}

			public SheetRow SheetRow
			{
				// Parent found through Sheet_Id; null if no Sheet row has that key.
				get { return (SheetRow)GetParentRow("Sheet_Area"); }
			}

			public AreaItemLocationRow[] GetAreaItemLocationRows()
			{
				// The area's item locations and its area maps are separate child sets; Map rows
				// belong to an item location, not to the area itself.
				return (AreaItemLocationRow[])ChildRows(this,"Area_AreaItemLocation",typeof(AreaItemLocationRow));
			}

			public AreaMapRow[] GetAreaMapRows()
			{
				return (AreaMapRow[])ChildRows(this,"Area_AreaMap",typeof(AreaMapRow));
			}

		}

		[Serializable]
		public class AreaItemLocationDataTable : DataTable, IEnumerable
		{
			public AreaItemLocationDataTable() : base("AreaItemLocation")
			{
				// All four location columns start at 0, and their getters return 0 for DBNull as
				// well.
				Column(this,"SrcRowFrom",typeof(int),0);
				Column(this,"SrcRowTo",typeof(int),0);
				Column(this,"PaddingTop",typeof(int),0);
				Column(this,"PaddingLeft",typeof(int),0);
				Key(this);
				Foreign(this,"Area");
			}

			public AreaItemLocationRow this[int index]
			{
				get { return (AreaItemLocationRow)Rows[index]; }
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
				return typeof(AreaItemLocationRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AreaItemLocationRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new AreaItemLocationDataTable();
			}
		}

		public class AreaItemLocationRow : DataRow
		{
			internal AreaItemLocationRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int SrcRowFrom
			{
				get { return IsNull("SrcRowFrom")?0:(int)this["SrcRowFrom"]; }
				set { this["SrcRowFrom"]=value; }
			}

			public int SrcRowTo
			{
				get { return IsNull("SrcRowTo")?0:(int)this["SrcRowTo"]; }
				set { this["SrcRowTo"]=value; }
			}

			public int PaddingTop
			{
				get { return IsNull("PaddingTop")?0:(int)this["PaddingTop"]; }
				set { this["PaddingTop"]=value; }
			}

			public int PaddingLeft
			{
				get { return IsNull("PaddingLeft")?0:(int)this["PaddingLeft"]; }
				set { this["PaddingLeft"]=value; }
			}

			public AreaRow AreaRow
			{
				get { return (AreaRow)GetParentRow("Area_AreaItemLocation"); }
			}

			public MapRow[] GetMapRows()
			{
				// Map rows whose AreaItemLocation_Id matches this location's key.
				return (MapRow[])ChildRows(this,"AreaItemLocation_Map",typeof(MapRow));
			}

		}

		[Serializable]
		public class MapDataTable : DataTable, IEnumerable
		{
			public MapDataTable() : base("Map")
			{
				// ColID starts as an empty string; Format, ColOffset and RowOffset have no
				// default, so read them only after the matching IsXNull check.
				Column(this,"ColID",typeof(string),"");
				Column(this,"Format",typeof(string),null);
				Column(this,"ColOffset",typeof(int),null);
				Column(this,"RowOffset",typeof(int),null);
				Key(this);
				// Map belongs to AreaItemLocation, whereas AreaMap, with identical columns,
				// belongs directly to Area.
				Foreign(this,"AreaItemLocation");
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

			public string ColID
			{
				get { return IsNull("ColID")?"":(string)this["ColID"]; }
				set { this["ColID"]=value; }
			}

			public string Format
			{
				get { return (string)this["Format"]; }
				set { this["Format"]=value; }
			}

			public bool IsFormatNull()
			{
				return IsNull("Format");
			}

			public int ColOffset
			{
				// Throws on DBNull because ColOffset has no default; the same holds for RowOffset
				// below.
				get { return (int)this["ColOffset"]; }
				set { this["ColOffset"]=value; }
			}

			public bool IsColOffsetNull()
			{
				return IsNull("ColOffset");
			}

			public int RowOffset
			{
				get { return (int)this["RowOffset"]; }
				set { this["RowOffset"]=value; }
			}

			public bool IsRowOffsetNull()
			{
				return IsNull("RowOffset");
			}

			public AreaItemLocationRow AreaItemLocationRow
			{
				get { return (AreaItemLocationRow)GetParentRow("AreaItemLocation_Map"); }
			}

		}

		[Serializable]
		public class AreaMapDataTable : DataTable, IEnumerable
		{
			public AreaMapDataTable() : base("AreaMap")
			{
				// Same columns and defaults as Map; only the parent, Area instead of
				// AreaItemLocation, differs.
				Column(this,"ColID",typeof(string),"");
				Column(this,"Format",typeof(string),null);
				Column(this,"ColOffset",typeof(int),null);
				Column(this,"RowOffset",typeof(int),null);
				Key(this);
				Foreign(this,"Area");
			}

			public AreaMapRow this[int index]
			{
				get { return (AreaMapRow)Rows[index]; }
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
				return typeof(AreaMapRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AreaMapRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new AreaMapDataTable();
			}
		}

		public class AreaMapRow : DataRow
		{
			internal AreaMapRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string ColID
			{
				get { return IsNull("ColID")?"":(string)this["ColID"]; }
				set { this["ColID"]=value; }
			}

			public string Format
			{
				get { return (string)this["Format"]; }
				set { this["Format"]=value; }
			}

			public bool IsFormatNull()
			{
				return IsNull("Format");
			}

			public int ColOffset
			{
				get { return (int)this["ColOffset"]; }
				set { this["ColOffset"]=value; }
			}

			public bool IsColOffsetNull()
			{
				return IsNull("ColOffset");
			}

			public int RowOffset
			{
				get { return (int)this["RowOffset"]; }
				set { this["RowOffset"]=value; }
			}

			public bool IsRowOffsetNull()
			{
				return IsNull("RowOffset");
			}

			public AreaRow AreaRow
			{
				// Parent through Area_AreaMap; null if Area_Id matches no Area row.
				get { return (AreaRow)GetParentRow("Area_AreaMap"); }
			}

		}
	}
}
