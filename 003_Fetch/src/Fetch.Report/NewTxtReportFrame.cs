/*
 * Defines a typed DataSet for text or XML output: a Report row, outside data sources, data
 * bindings, and TxtFile rows that each hold Areas, which in turn hold field Maps. It has its own
 * copies of the Column, Key, Foreign, Relate and ChildRows helpers used by NewReportFrame, and its
 * nested classes are distinct types from the same-named ones there. Every table carries a hidden
 * auto-incrementing <Table>_Id key, and each child table carries a hidden <Parent>_Id column.
 * These are joined by nested relations named Parent_Child, which the row getters look up by name.
 */
using System;
using System.Collections;
using System.Data;

namespace Fetch.Report
{
	/// <summary>
	/// 文本/XML输出框架（强类型数据集）：外部数据、数据绑定、文件、行区域和字段映射
	/// </summary>
	[Serializable]
	public class NewTxtReportFrame : DataSet
	{
		private ReportDataTable _Report;
		private OutsideDatasDataTable _OutsideDatas;
		private OutsideDataDataTable _OutsideData;
		private DataBindingsDataTable _DataBindings;
		private DataBindingDataTable _DataBinding;
		private TxtFileDataTable _TxtFile;
		private AreaDataTable _Area;
		private MapDataTable _Map;

		public NewTxtReportFrame()
		{
			DataSetName="NewTxtReportFrame";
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
			_TxtFile=new TxtFileDataTable();
			Tables.Add(_TxtFile);
			_Area=new AreaDataTable();
			Tables.Add(_Area);
			_Map=new MapDataTable();
			Tables.Add(_Map);
			// Relate needs both id columns to exist, so it runs after every table constructor has
			// called Key and Foreign; the resulting names are OutsideDatas_OutsideData,
			// DataBindings_DataBinding, TxtFile_Area and Area_Map.
			Relate(_OutsideDatas,_OutsideData);
			Relate(_DataBindings,_DataBinding);
			Relate(_TxtFile,_Area);
			Relate(_Area,_Map);
		}

		/// <summary>
		/// Pairs the parent's &lt;Parent&gt;_Id key with the child's column of the same name and
		/// adds a foreign key between them; Nested makes WriteXml put Area elements inside their
		/// TxtFile and Map elements inside their Area.
		/// </summary>
		private void Relate(DataTable parent,DataTable child)
		{
			DataRelation r=new DataRelation(parent.TableName+"_"+child.TableName,parent.Columns[parent.TableName+"_Id"],child.Columns[parent.TableName+"_Id"]);
			r.Nested=true;
			Relations.Add(r);
		}

		/// <summary>
		/// Only a non-null default is applied. This splits the columns into those whose getters
		/// fall back to the default on DBNull and those whose getters throw and have IsXNull
		/// methods.
		/// </summary>
		internal static DataColumn Column(DataTable table,string name,Type type,object defaultValue)
		{
			DataColumn c=table.Columns.Add(name,type);
			if(defaultValue!=null) c.DefaultValue=defaultValue;
			return c;
		}

		internal static void Key(DataTable table)
		{
			// The key starts at 0 and steps by 1, so a second TxtFile row gets TxtFile_Id 1, and
			// its Areas store 1 in their TxtFile_Id.
			DataColumn c=table.Columns.Add(table.TableName+"_Id",typeof(int));
			c.AutoIncrement=true;
			c.ColumnMapping=MappingType.Hidden;
			table.PrimaryKey=new DataColumn[]{c};
		}

		internal static void Foreign(DataTable table,string parent)
		{
			// parent must equal the parent table's TableName, since Relate looks the column up as
			// that name plus _Id.
			table.Columns.Add(parent+"_Id",typeof(int)).ColumnMapping=MappingType.Hidden;
		}

		/// <summary>
		/// Array.CreateInstance gives an array of the requested row class, which the Get...Rows
		/// methods can cast; a row without children yields a zero-length array.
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

		public TxtFileDataTable TxtFile
		{
			get { return _TxtFile; }
		}

		public AreaDataTable Area
		{
			get { return _Area; }
		}

		public MapDataTable Map
		{
			get { return _Map; }
		}

		/// <summary>
		/// Follows the same table pattern as NewReportFrame: the constructor defines columns and
		/// key, and the row-type overrides make every row the typed class the indexer casts to.
		/// </summary>
		[Serializable]
		public class ReportDataTable : DataTable, IEnumerable
		{
			public ReportDataTable() : base("Report")
			{
				Column(this,"BuildMode",typeof(string),null);
				Key(this);
			}

			public ReportRow this[int index]
			{
				get { return (ReportRow)Rows[index]; }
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
				return typeof(ReportRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ReportRow(builder);
			}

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
				// Throws on DBNull because BuildMode has no default; check IsBuildModeNull first.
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
				// These columns start as an empty string, and their getters also return an empty
				// string for DBNull.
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
				// Null when OutsideDatas_Id matches no OutsideDatas row.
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
				// PageData has no default, so it stays DBNull until set and its getter throws
				// before then.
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
		public class TxtFileDataTable : DataTable, IEnumerable
		{
			public TxtFileDataTable() : base("TxtFile")
			{
				// FileID and MasterArea start as an empty string, and their getters also turn
				// DBNull into an empty string.
				Column(this,"FileID",typeof(string),"");
				Column(this,"MasterArea",typeof(string),"");
				Key(this);
			}

			public TxtFileRow this[int index]
			{
				get { return (TxtFileRow)Rows[index]; }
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
				return typeof(TxtFileRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TxtFileRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new TxtFileDataTable();
			}
		}

		public class TxtFileRow : DataRow
		{
			internal TxtFileRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string FileID
			{
				get { return IsNull("FileID")?"":(string)this["FileID"]; }
				set { this["FileID"]=value; }
			}

			public string MasterArea
			{
				get { return IsNull("MasterArea")?"":(string)this["MasterArea"]; }
				set { this["MasterArea"]=value; }
			}

			public AreaRow[] GetAreaRows()
			{
				// Areas of this file through TxtFile_Area, matched on TxtFile_Id.
				return (AreaRow[])ChildRows(this,"TxtFile_Area",typeof(AreaRow));
			}

		}

		[Serializable]
		public class AreaDataTable : DataTable, IEnumerable
		{
			public AreaDataTable() : base("Area")
			{
				Column(this,"RowID",typeof(string),"");
				// MasterArea and DataSource have no default and are read after IsNull checks; the
				// XML node columns and RowHead and RowTail start as an empty string.
				Column(this,"MasterArea",typeof(string),null);
				Column(this,"DataSource",typeof(string),null);
				Column(this,"XMLNodeName",typeof(string),"");
				Column(this,"XMLNodeDESCRIPTION",typeof(string),"");
				Column(this,"RowHead",typeof(string),"");
				Column(this,"RowTail",typeof(string),"");
				Key(this);
				// This Area's parent is TxtFile, whereas the Area in NewReportFrame has Sheet as
				// its parent.
				Foreign(this,"TxtFile");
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

			public string RowID
			{
				get { return IsNull("RowID")?"":(string)this["RowID"]; }
				set { this["RowID"]=value; }
			}

			public string MasterArea
			{
				// Throws on DBNull; test IsMasterAreaNull first, and likewise IsDataSourceNull for
				// DataSource.
				get { return (string)this["MasterArea"]; }
				set { this["MasterArea"]=value; }
			}

			public bool IsMasterAreaNull()
			{
				return IsNull("MasterArea");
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

			public string XMLNodeName
			{
				get { return IsNull("XMLNodeName")?"":(string)this["XMLNodeName"]; }
				set { this["XMLNodeName"]=value; }
			}

			public string XMLNodeDESCRIPTION
			{
				get { return IsNull("XMLNodeDESCRIPTION")?"":(string)this["XMLNodeDESCRIPTION"]; }
				set { this["XMLNodeDESCRIPTION"]=value; }
			}

			public string RowHead
			{
				get { return IsNull("RowHead")?"":(string)this["RowHead"]; }
				set { this["RowHead"]=value; }
			}

			public string RowTail
			{
				get { return IsNull("RowTail")?"":(string)this["RowTail"]; }
				set { this["RowTail"]=value; }
			}

			public TxtFileRow TxtFileRow
			{
				// Null when TxtFile_Id matches no TxtFile row.
				get { return (TxtFileRow)GetParentRow("TxtFile_Area"); }
			}

			public MapRow[] GetMapRows()
			{
				// Map rows whose Area_Id equals this area's key.
				return (MapRow[])ChildRows(this,"Area_Map",typeof(MapRow));
			}

		}

		[Serializable]
		public class MapDataTable : DataTable, IEnumerable
		{
			public MapDataTable() : base("Map")
			{
				// Format, FieldHead and FieldEnd stay DBNull unless set; FieldID and the XML node
				// columns start as an empty string.
				Column(this,"FieldID",typeof(string),"");
				Column(this,"Format",typeof(string),null);
				Column(this,"FieldHead",typeof(string),null);
				Column(this,"FieldEnd",typeof(string),null);
				Column(this,"XMLNodeName",typeof(string),"");
				Column(this,"XMLNodeTYPE",typeof(string),"");
				Column(this,"XMLNodeDESCRIPTION",typeof(string),"");
				Key(this);
				// Adds Area_Id, which Relate(_Area,_Map) joins to the area's key.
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

			public string FieldID
			{
				get { return IsNull("FieldID")?"":(string)this["FieldID"]; }
				set { this["FieldID"]=value; }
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

			public string FieldHead
			{
				// Direct unboxing, so DBNull throws here and in FieldEnd; use IsFieldHeadNull and
				// IsFieldEndNull first.
				get { return (string)this["FieldHead"]; }
				set { this["FieldHead"]=value; }
			}

			public bool IsFieldHeadNull()
			{
				return IsNull("FieldHead");
			}

			public string FieldEnd
			{
				get { return (string)this["FieldEnd"]; }
				set { this["FieldEnd"]=value; }
			}

			public bool IsFieldEndNull()
			{
				return IsNull("FieldEnd");
			}

			public string XMLNodeName
			{
				get { return IsNull("XMLNodeName")?"":(string)this["XMLNodeName"]; }
				set { this["XMLNodeName"]=value; }
			}

			public string XMLNodeTYPE
			{
				get { return IsNull("XMLNodeTYPE")?"":(string)this["XMLNodeTYPE"]; }
				set { this["XMLNodeTYPE"]=value; }
			}

			public string XMLNodeDESCRIPTION
			{
				get { return IsNull("XMLNodeDESCRIPTION")?"":(string)this["XMLNodeDESCRIPTION"]; }
				set { this["XMLNodeDESCRIPTION"]=value; }
			}

			public AreaRow AreaRow
			{
				// Parent through Area_Map; null if Area_Id matches no Area row.
				get { return (AreaRow)GetParentRow("Area_Map"); }
			}

		}
	}
}
