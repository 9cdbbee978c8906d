/*
 * Builds a typed DataSet by hand with two flat tables: common fields and common groups, both
 * stored per Etype. The constructor creates both tables and adds them to Tables. Each table's
 * constructor declares its string columns with empty-string defaults, then adds a hidden
 * auto-increment key through the shared static helpers. The tables' row-type overrides make every
 * row they create an instance of the typed row class, so the indexers can cast. The typed getters
 * turn DBNull into "".
 */
using System;
using System.Collections;
using System.Data;

namespace Salary.Query
{
	/// <summary>
	/// 快速查询的常用项目（强类型数据集）：各人员类型的常用字段和分组，由 基本配置\常用项目.xml 读入
	/// </summary>
	[Serializable]
	public class CommonUseFields : DataSet
	{
		private CUFieldDataTable _CUField;
		private CUGroupDataTable _CUGroup;

		public CommonUseFields()
		{
			DataSetName="CommonUseFields";
			_CUField=new CUFieldDataTable();
			Tables.Add(_CUField);
			_CUGroup=new CUGroupDataTable();
			Tables.Add(_CUGroup);
		}

		private void Relate(DataTable parent,DataTable child)
		{
			// Creates a nested relation named parent_child that links the parent's <parent>_Id
			// column to the child's column of the same name. The child must already have that
			// column, as Foreign adds it. Nested makes XML output place child rows inside their
			// parent element.
			DataRelation r=new DataRelation(parent.TableName+"_"+child.TableName,parent.Columns[parent.TableName+"_Id"],child.Columns[parent.TableName+"_Id"]);
			r.Nested=true;
			Relations.Add(r);
		}

		/// <summary>
		/// Adds a typed column. A null default leaves DefaultValue at DBNull, so passing "" is what
		/// makes unset string cells empty.
		/// </summary>
		internal static DataColumn Column(DataTable table,string name,Type type,object defaultValue)
		{
			DataColumn c=table.Columns.Add(name,type);
			if(defaultValue!=null) c.DefaultValue=defaultValue;
			return c;
		}

		internal static void Key(DataTable table)
		{
			// Adds an integer <TableName>_Id column, for example CUField_Id. It numbers new rows
			// automatically and becomes the primary key. Hidden mapping marks it as internal
			// rather than a data element.
			DataColumn c=table.Columns.Add(table.TableName+"_Id",typeof(int));
			c.AutoIncrement=true;
			c.ColumnMapping=MappingType.Hidden;
			table.PrimaryKey=new DataColumn[]{c};
		}

		internal static void Foreign(DataTable table,string parent)
		{
			// Adds the hidden integer column a child table needs before Relate can link it. Its
			// name must match the parent's key column, <parent>_Id.
			table.Columns.Add(parent+"_Id",typeof(int)).ColumnMapping=MappingType.Hidden;
		}

		internal static Array ChildRows(DataRow row,string relation,Type type)
		{
			// Copies the child rows of the named relation into a new array of the given element
			// type, so callers can cast the result to, for example, CUFieldRow[]. No child rows
			// gives an empty array, and a row of another type makes the copy throw.
			DataRow[] rows=row.GetChildRows(relation);
			Array typed=Array.CreateInstance(type,rows.Length);
			rows.CopyTo(typed,0);
			return typed;
		}

		public CUFieldDataTable CUField
		{
			get { return _CUField; }
		}

		public CUGroupDataTable CUGroup
		{
			get { return _CUGroup; }
		}

		[Serializable]
		public class CUFieldDataTable : DataTable, IEnumerable
		{
			public CUFieldDataTable() : base("CUField")
			{
				Column(this,"Etype",typeof(string),"");
				Column(this,"FieldName",typeof(string),"");
				Column(this,"FieldDesc",typeof(string),"");
				Column(this,"RefAdvice",typeof(string),"");
				Key(this);
			}

			public CUFieldRow this[int index]
			{
				// The cast holds because NewRowFromBuilder creates every row of this table as a
				// CUFieldRow.
				get { return (CUFieldRow)Rows[index]; }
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
				return typeof(CUFieldRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CUFieldRow(builder);
			}

			/// <summary>
			/// Lets Clone and Copy produce a CUFieldDataTable instead of a plain DataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new CUFieldDataTable();
			}
		}

		public class CUFieldRow : DataRow
		{
			internal CUFieldRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Etype
			{
				// DBNull is read as "", so callers get neither null nor a cast failure for missing
				// values.
				get { return IsNull("Etype")?"":(string)this["Etype"]; }
				set { this["Etype"]=value; }
			}

			public string FieldName
			{
				get { return IsNull("FieldName")?"":(string)this["FieldName"]; }
				set { this["FieldName"]=value; }
			}

			public string FieldDesc
			{
				get { return IsNull("FieldDesc")?"":(string)this["FieldDesc"]; }
				set { this["FieldDesc"]=value; }
			}

			public string RefAdvice
			{
				get { return IsNull("RefAdvice")?"":(string)this["RefAdvice"]; }
				set { this["RefAdvice"]=value; }
			}

		}

		[Serializable]
		public class CUGroupDataTable : DataTable, IEnumerable
		{
			public CUGroupDataTable() : base("CUGroup")
			{
				Column(this,"Etype",typeof(string),"");
				Column(this,"GroupExpression",typeof(string),"");
				Column(this,"GroupDesc",typeof(string),"");
				Key(this);
			}

			public CUGroupRow this[int index]
			{
				// As with CUField, the cast relies on NewRowFromBuilder creating CUGroupRow
				// instances.
				get { return (CUGroupRow)Rows[index]; }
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
				return typeof(CUGroupRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CUGroupRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new CUGroupDataTable();
			}
		}

		public class CUGroupRow : DataRow
		{
			internal CUGroupRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Etype
			{
				get { return IsNull("Etype")?"":(string)this["Etype"]; }
				set { this["Etype"]=value; }
			}

			public string GroupExpression
			{
				get { return IsNull("GroupExpression")?"":(string)this["GroupExpression"]; }
				set { this["GroupExpression"]=value; }
			}

			public string GroupDesc
			{
				get { return IsNull("GroupDesc")?"":(string)this["GroupDesc"]; }
				set { this["GroupDesc"]=value; }
			}

		}
	}
}
