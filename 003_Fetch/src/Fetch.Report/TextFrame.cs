/*
 * Holds a text-file layout as a typed DataSet of six tables: Text rows with file-name and filter
 * settings, their GroupRow and GroupCol rows, and their Row, Col and Crypt rows. Each table adds
 * its data columns, then a hidden auto-increment "<Table>_Id" key; child tables also add a
 * "<Parent>_Id" link. The constructor joins parent and child tables with nested relations named
 * "<Parent>_<Child>". Typed rows read columns with "" or 0 for null and navigate through those
 * relation names, so table names and the strings in the row classes must change together.
 */
using System;
using System.Collections;
using System.Data;

namespace Fetch.Report
{
	/// <summary>
	/// 定长/分隔文本文件框架（强类型数据集）：结果表、文件名、分隔符、汇总行、列和加密列
	/// </summary>
	[Serializable]
	public class TextFrame : DataSet
	{
		/// <summary>
		/// Each field is the single table instance added to Tables and returned unchanged by the
		/// matching property.
		/// </summary>
		private TextDataTable _Text;
		private GroupRowDataTable _GroupRow;
		private GroupColDataTable _GroupCol;
		private RowDataTable _Row;
		private ColDataTable _Col;
		private CryptDataTable _Crypt;

		/// <summary>
		/// All tables are added before any relation is made, since a relation can only join tables
		/// already in the same DataSet, and each child's link column must already exist.
		/// </summary>
		public TextFrame()
		{
			DataSetName="TextFrame";
			_Text=new TextDataTable();
			Tables.Add(_Text);
			_GroupRow=new GroupRowDataTable();
			Tables.Add(_GroupRow);
			_GroupCol=new GroupColDataTable();
			Tables.Add(_GroupCol);
			_Row=new RowDataTable();
			Tables.Add(_Row);
			_Col=new ColDataTable();
			Tables.Add(_Col);
			_Crypt=new CryptDataTable();
			Tables.Add(_Crypt);
			// Two branches hang under Text: Text to GroupRow to GroupCol, and Text to Row, which
			// parents both Col and Crypt.
			Relate(_Text,_GroupRow);
			Relate(_GroupRow,_GroupCol);
			Relate(_Text,_Row);
			Relate(_Row,_Col);
			Relate(_Row,_Crypt);
		}

		private void Relate(DataTable parent,DataTable child)
		{
			// For Relate(_Row,_Crypt) the name is "Row_Crypt", joining Row.Row_Id to Crypt.Row_Id;
			// RowRow.GetCryptRows and CryptRow.RowRow pass that exact string.
			DataRelation r=new DataRelation(parent.TableName+"_"+child.TableName,parent.Columns[parent.TableName+"_Id"],child.Columns[parent.TableName+"_Id"]);
			r.Nested=true;
			Relations.Add(r);
		}

		/// <summary>
		/// Every caller passes "" or 0, so new rows start with those values instead of DBNull.
		/// </summary>
		internal static DataColumn Column(DataTable table,string name,Type type,object defaultValue)
		{
			DataColumn c=table.Columns.Add(name,type);
			if(defaultValue!=null) c.DefaultValue=defaultValue;
			return c;
		}

		/// <summary>
		/// The key is an auto-increment int starting at 0 with step 1, made the only primary key
		/// column and hidden from the ordinary XML fields; Relate and Foreign find it by the
		/// "&lt;Table&gt;_Id" name.
		/// </summary>
		internal static void Key(DataTable table)
		{
			DataColumn c=table.Columns.Add(table.TableName+"_Id",typeof(int));
			c.AutoIncrement=true;
			c.ColumnMapping=MappingType.Hidden;
			table.PrimaryKey=new DataColumn[]{c};
		}

		/// <summary>
		/// The link column has no default, so a new child row stays unattached until its parent id
		/// is set.
		/// </summary>
		internal static void Foreign(DataTable table,string parent)
		{
			table.Columns.Add(parent+"_Id",typeof(int)).ColumnMapping=MappingType.Hidden;
		}

		/// <summary>
		/// Returns a zero-length array when there are no children, and the copy throws if a row is
		/// not of the requested type.
		/// </summary>
		internal static Array ChildRows(DataRow row,string relation,Type type)
		{
			DataRow[] rows=row.GetChildRows(relation);
			Array typed=Array.CreateInstance(type,rows.Length);
			rows.CopyTo(typed,0);
			return typed;
		}

		public TextDataTable Text
		{
			get { return _Text; }
		}

		public GroupRowDataTable GroupRow
		{
			get { return _GroupRow; }
		}

		public GroupColDataTable GroupCol
		{
			get { return _GroupCol; }
		}

		public RowDataTable Row
		{
			get { return _Row; }
		}

		public ColDataTable Col
		{
			get { return _Col; }
		}

		public CryptDataTable Crypt
		{
			get { return _Crypt; }
		}

		/// <summary>
		/// Text rows are the roots of this layout: they get a key but no link column, and all six
		/// data columns, CHNchar2len included, are strings defaulting to "".
		/// </summary>
		[Serializable]
		public class TextDataTable : DataTable, IEnumerable
		{
			public TextDataTable() : base("Text")
			{
				Column(this,"result_id",typeof(string),"");
				Column(this,"filenameformatstr",typeof(string),"");
				Column(this,"CryptMethod",typeof(string),"");
				Column(this,"CHNchar2len",typeof(string),"");
				Column(this,"col_filter",typeof(string),"");
				Column(this,"row_filter",typeof(string),"");
				Key(this);
			}

			public TextRow this[int index]
			{
				get { return (TextRow)Rows[index]; }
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
				return typeof(TextRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TextRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new TextDataTable();
			}
		}

		public class TextRow : DataRow
		{
			internal TextRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string result_id
			{
				get { return IsNull("result_id")?"":(string)this["result_id"]; }
				set { this["result_id"]=value; }
			}

			public string filenameformatstr
			{
				get { return IsNull("filenameformatstr")?"":(string)this["filenameformatstr"]; }
				set { this["filenameformatstr"]=value; }
			}

			public string CryptMethod
			{
				get { return IsNull("CryptMethod")?"":(string)this["CryptMethod"]; }
				set { this["CryptMethod"]=value; }
			}

			public string CHNchar2len
			{
				get { return IsNull("CHNchar2len")?"":(string)this["CHNchar2len"]; }
				set { this["CHNchar2len"]=value; }
			}

			public string col_filter
			{
				get { return IsNull("col_filter")?"":(string)this["col_filter"]; }
				set { this["col_filter"]=value; }
			}

			public string row_filter
			{
				get { return IsNull("row_filter")?"":(string)this["row_filter"]; }
				set { this["row_filter"]=value; }
			}

			/// <summary>
			/// Both lookups use relation names built from the table names, "Text_GroupRow" and
			/// "Text_Row".
			/// </summary>
			public GroupRowRow[] GetGroupRowRows()
			{
				return (GroupRowRow[])ChildRows(this,"Text_GroupRow",typeof(GroupRowRow));
			}

			public RowRow[] GetRowRows()
			{
				return (RowRow[])ChildRows(this,"Text_Row",typeof(RowRow));
			}

		}

		/// <summary>
		/// GroupRow stores position as a string, unlike Crypt, which stores its position as an int.
		/// </summary>
		[Serializable]
		public class GroupRowDataTable : DataTable, IEnumerable
		{
			public GroupRowDataTable() : base("GroupRow")
			{
				Column(this,"position",typeof(string),"");
				Key(this);
				Foreign(this,"Text");
			}

			public GroupRowRow this[int index]
			{
				get { return (GroupRowRow)Rows[index]; }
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
				return typeof(GroupRowRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new GroupRowRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new GroupRowDataTable();
			}
		}

		public class GroupRowRow : DataRow
		{
			internal GroupRowRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string position
			{
				get { return IsNull("position")?"":(string)this["position"]; }
				set { this["position"]=value; }
			}

			public TextRow TextRow
			{
				get { return (TextRow)GetParentRow("Text_GroupRow"); }
			}

			public GroupColRow[] GetGroupColRows()
			{
				return (GroupColRow[])ChildRows(this,"GroupRow_GroupCol",typeof(GroupColRow));
			}

		}

		/// <summary>
		/// GroupCol has the same four columns as Col but links to GroupRow, so the two kinds of row
		/// are reached through different parents.
		/// </summary>
		[Serializable]
		public class GroupColDataTable : DataTable, IEnumerable
		{
			public GroupColDataTable() : base("GroupCol")
			{
				Column(this,"value",typeof(string),"");
				Column(this,"col_id",typeof(string),"");
				Column(this,"rtrim",typeof(string),"");
				Column(this,"length",typeof(int),0);
				Key(this);
				Foreign(this,"GroupRow");
			}

			public GroupColRow this[int index]
			{
				get { return (GroupColRow)Rows[index]; }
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
				return typeof(GroupColRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new GroupColRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new GroupColDataTable();
			}
		}

		public class GroupColRow : DataRow
		{
			internal GroupColRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string value
			{
				get { return IsNull("value")?"":(string)this["value"]; }
				set { this["value"]=value; }
			}

			public string col_id
			{
				get { return IsNull("col_id")?"":(string)this["col_id"]; }
				set { this["col_id"]=value; }
			}

			public string rtrim
			{
				get { return IsNull("rtrim")?"":(string)this["rtrim"]; }
				set { this["rtrim"]=value; }
			}

			/// <summary>
			/// A null length reads as 0, the same as the column default, so an unset length looks
			/// like an explicit zero.
			/// </summary>
			public int length
			{
				get { return IsNull("length")?0:(int)this["length"]; }
				set { this["length"]=value; }
			}

			public GroupRowRow GroupRowRow
			{
				get { return (GroupRowRow)GetParentRow("GroupRow_GroupCol"); }
			}

		}

		/// <summary>
		/// Row has no data columns; its rows only group Col and Crypt children under one Text row.
		/// </summary>
		[Serializable]
		public class RowDataTable : DataTable, IEnumerable
		{
			public RowDataTable() : base("Row")
			{
				Key(this);
				Foreign(this,"Text");
			}

			public RowRow this[int index]
			{
				get { return (RowRow)Rows[index]; }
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
				return typeof(RowRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new RowRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new RowDataTable();
			}
		}

		/// <summary>
		/// RowRow exposes no fields of its own, only its parent TextRow and its two child lists.
		/// </summary>
		public class RowRow : DataRow
		{
			internal RowRow(DataRowBuilder builder) : base(builder)
			{
			}

			public TextRow TextRow
			{
				get { return (TextRow)GetParentRow("Text_Row"); }
			}

			public ColRow[] GetColRows()
			{
				return (ColRow[])ChildRows(this,"Row_Col",typeof(ColRow));
			}

			public CryptRow[] GetCryptRows()
			{
				return (CryptRow[])ChildRows(this,"Row_Crypt",typeof(CryptRow));
			}

		}

		[Serializable]
		public class ColDataTable : DataTable, IEnumerable
		{
			public ColDataTable() : base("Col")
			{
				Column(this,"value",typeof(string),"");
				Column(this,"col_id",typeof(string),"");
				Column(this,"rtrim",typeof(string),"");
				Column(this,"length",typeof(int),0);
				Key(this);
				Foreign(this,"Row");
			}

			public ColRow this[int index]
			{
				get { return (ColRow)Rows[index]; }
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
				return typeof(ColRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ColRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new ColDataTable();
			}
		}

		/// <summary>
		/// Mirrors GroupColRow's properties, but its parent is reached through "Row_Col".
		/// </summary>
		public class ColRow : DataRow
		{
			internal ColRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string value
			{
				get { return IsNull("value")?"":(string)this["value"]; }
				set { this["value"]=value; }
			}

			public string col_id
			{
				get { return IsNull("col_id")?"":(string)this["col_id"]; }
				set { this["col_id"]=value; }
			}

			public string rtrim
			{
				get { return IsNull("rtrim")?"":(string)this["rtrim"]; }
				set { this["rtrim"]=value; }
			}

			public int length
			{
				get { return IsNull("length")?0:(int)this["length"]; }
				set { this["length"]=value; }
			}

			public RowRow RowRow
			{
				get { return (RowRow)GetParentRow("Row_Col"); }
			}

		}

		[Serializable]
		public class CryptDataTable : DataTable, IEnumerable
		{
			public CryptDataTable() : base("Crypt")
			{
				// position is an int here, while method and cols are plain strings that this code
				// stores without parsing.
				Column(this,"position",typeof(int),0);
				Column(this,"method",typeof(string),"");
				Column(this,"cols",typeof(string),"");
				Key(this);
				Foreign(this,"Row");
			}

			public CryptRow this[int index]
			{
				get { return (CryptRow)Rows[index]; }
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
				return typeof(CryptRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CryptRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new CryptDataTable();
			}
		}

		public class CryptRow : DataRow
		{
			internal CryptRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int position
			{
				get { return IsNull("position")?0:(int)this["position"]; }
				set { this["position"]=value; }
			}

			public string method
			{
				get { return IsNull("method")?"":(string)this["method"]; }
				set { this["method"]=value; }
			}

			public string cols
			{
				get { return IsNull("cols")?"":(string)this["cols"]; }
				set { this["cols"]=value; }
			}

			/// <summary>
			/// Returns null when Row_Id is null or matches no Row.
			/// </summary>
			public RowRow RowRow
			{
				get { return (RowRow)GetParentRow("Row_Crypt"); }
			}

		}
	}
}
