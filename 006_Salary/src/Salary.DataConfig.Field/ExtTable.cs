/*
 * Describes one extension property table. Its settings are a row in ExtProperty, and its item
 * definitions are rows in SubFldCfg. Its data sit in the physical table ext_<name>, where emp_id,
 * implement_date and disable_date come ahead of the item columns. The constructor reads the
 * settings and items, and it marks each item Real when a column of the same name, ignoring case,
 * already exists. Save rewrites both definition tables and then creates the physical table or
 * alters it to match the items. LoadSchema reads column metadata from an empty query and is shared
 * by the constructor and AlterTable.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Field;

namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 扩展属性表：定义在 ExtProperty/SubFldCfg 中，数据在表 ext_表名 里（emp_id、implement_date、disable_date 加各项目列）
	/// </summary>
	[Serializable]
	public class ExtTable
	{
		/// <summary>
		/// 记录的关键方式
		/// </summary>
		public enum KeyModeEnum
		{
			随机 = 1,
			每月1条 = 2,
			每年1条 = 3,
			每月若干条 = 4,
			键相等 = 5,
			单条 = 6
		}

		private string _TableName;
		private string _KeyField = "";
		private KeyModeEnum _KeyMode = KeyModeEnum.随机;
		private int _Editable = 1;
		private bool _OrderByKey;
		private bool _TableExist;
		private ExtTableFieldCollection _Fields;

		/// <summary>
		/// 读取表定义及启用的项目
		/// </summary>
		public ExtTable(string tableName, Context context) : this(tableName, context, false)
		{
		}

		/// <summary>
		/// 读取表定义，allFields 为真时含停用的项目
		/// </summary>
		public ExtTable(string tableName, Context context, bool allFields)
		{
			// A null name becomes "", and an empty name skips both the settings query and the
			// existence check.
			_TableName = tableName == null ? "" : tableName.Trim();
			if (_TableName != "")
			{
				context.ExecuteReader("select * from ExtProperty where ext_name=" + context.db.DBString(_TableName));
				try
				{
					// With no ExtProperty row the defaults stay: no key field, KeyMode 随机,
					// Editable 1, OrderByKey false.
					if (context.Reader.Read())
					{
						IDataRecord r = context.Reader;
						_KeyField = r["key_field"] is DBNull ? "" : ((string)r["key_field"]).Trim();
						_KeyMode = (KeyModeEnum)Convert.ToInt32(r["key_mode"]);
						_Editable = Convert.ToInt32(r["editable"]);
						// Only the exact value "y" turns OrderByKey on.
						_OrderByKey = (string)r["order_by_key"] == "y";
					}
				}
				finally
				{
					// The reader is closed before LoadFromDB runs its own query through the same
					// context.
					context.Reader.Close();
				}
			}
			// Unless allFields is true, only items with fld_inuse 'y' are loaded.
			_Fields = ExtTableFieldDataAccess.LoadFromDB(this, allFields ? "" : "fld_inuse='y'", context);
			_TableExist = Exists(context);
			if (_TableExist)
			{
				UnSchemedFieldCollection schema = LoadSchema(context);
				for (int i = 0; i < _Fields.Count; i++)
				{
					for (int j = 0; j < schema.Count; j++)
					{
						// Matching ignores case; items with no matching column keep their Virtual
						// state.
						if (string.Compare(schema[j].Name, _Fields[i].Name, true) == 0)
						{
							_Fields[i].TableState = ExtTableField.State.Real;
						}
					}
				}
			}
		}

		/// <summary>
		/// 扩展属性表名；editable 为 -1 时全部，0 时可读的，1 时可修改的
		/// </summary>
		public static string[] TableList(Context context, int editable)
		{
			ArrayList al = new ArrayList();
			// editable is a lower bound: -1 lists every table, 0 lists those with editable 0 or 1,
			// and 1 lists only those with 1.
			context.ExecuteReader("select ext_name from ExtProperty where editable>=" + editable + " order by ext_name");
			try
			{
				while (context.Reader.Read())
				{
					al.Add(context.Reader.GetString(0).Trim());
				}
			}
			finally
			{
				context.Reader.Close();
			}
			return (string[])al.ToArray(typeof(string));
		}

		public string TableName
		{
			get { return _TableName; }
			set { _TableName = value == null ? "" : value.Trim(); }
		}

		public string KeyField
		{
			get { return _KeyField; }
			set { _KeyField = value; }
		}

		public KeyModeEnum KeyMode
		{
			get { return _KeyMode; }
			set { _KeyMode = value; }
		}

		/// <summary>
		/// 1 可以修改，0 不可修改，-1 不可读
		/// </summary>
		public int Editable
		{
			get { return _Editable; }
			set { _Editable = value; }
		}

		public bool OrderByKey
		{
			get { return _OrderByKey; }
			set { _OrderByKey = value; }
		}

		public bool TableExist
		{
			get { return _TableExist; }
		}

		public ExtTableFieldCollection Fields
		{
			get { return _Fields; }
		}

		public ExtTableField NewField(string name)
		{
			return new ExtTableField(this, name, SupportedType.String, "", "");
		}

		/// <summary>
		/// 保存表定义及项目，并建立或修改数据库表
		/// </summary>
		public void Save(Context context)
		{
			// The settings row is replaced by a delete and an insert rather than updated.
			context.ExecuteNonQuery("delete from ExtProperty where ext_name=" + context.db.DBString(_TableName));
			context.ExecuteNonQuery(string.Format("insert into ExtProperty (ext_name,key_field,key_mode,editable,order_by_key) values({0},{1},{2},{3},'{4}')",
				context.db.DBString(_TableName), context.db.DBString(_KeyField), (int)_KeyMode, _Editable, _OrderByKey ? "y" : "n"));
			ExtTableFieldDataAccess.SaveToDB(this, context);
			// Existence is queried afresh here rather than taken from _TableExist.
			if (Exists(context))
				AlterTable(context);
			else
				BuildTable(context);
		}

		/// <summary>
		/// 数据库表现有的项目列（emp_id、implement_date、disable_date 除外）
		/// </summary>
		public UnSchemedFieldCollection LoadSchema(Context context)
		{
			UnSchemedFieldCollection ufc = new UnSchemedFieldCollection();
			// The condition 1=0 returns no rows, so only the column metadata from GetSchemaTable
			// is used.
			context.ExecuteReader("select * from " + DBTableName + " where 1=0");
			try
			{
				System.Data.DataTable schema = context.Reader.GetSchemaTable();
				foreach (DataRow dr in schema.Rows)
				{
					string name = (string)dr["ColumnName"];
					// emp_id, implement_date and disable_date are skipped, compared in lower case.
					if (Array.IndexOf(KeyColumns, name.ToLower()) >= 0)
						continue;
					SupportedType type = new SupportedType((Type)dr["DataType"]);
					string len = "";
					if (type == SupportedType.String)
						len = dr["ColumnSize"].ToString();
					if (type == SupportedType.Decimal)
						len = dr["NumericPrecision"] + "," + dr["NumericScale"];
					UnSchemedField f = new UnSchemedField(name, type, len);
					// An AllowDBNull value that is not a bool counts as nullable.
					f.NullAble = !(dr["AllowDBNull"] is bool) || (bool)dr["AllowDBNull"];
					ufc.Add(f);
				}
			}
			finally
			{
				context.Reader.Close();
			}
			return ufc;
		}

		/// <summary>
		/// 建立数据库表
		/// </summary>
		public void BuildTable(Context context)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The three fixed columns always come first, followed by one column per item in
			// collection order.
			sb.Append("create table " + DBTableName + " (emp_id int not null,implement_date datetime,disable_date datetime");
			for (int i = 0; i < _Fields.Count; i++)
			{
				sb.Append("," + _Fields[i].Name + " " + _Fields[i].BuildSql(context));
			}
			sb.Append(")");
			context.ExecuteNonQuery(sb.ToString());
			_TableExist = true;
			for (int i = 0; i < _Fields.Count; i++)
				_Fields[i].TableState = ExtTableField.State.Real;
		}

		/// <summary>
		/// 为新项目加列，已有的列改为现在的定义
		/// </summary>
		public void AlterTable(Context context)
		{
			UnSchemedFieldCollection schema = LoadSchema(context);
			for (int i = 0; i < _Fields.Count; i++)
			{
				bool exist = false;
				for (int j = 0; j < schema.Count; j++)
				{
					if (string.Compare(schema[j].Name, _Fields[i].Name, true) == 0)
						exist = true;
				}
				// Every item produces one statement: modify when a column of that name exists, add
				// otherwise. Columns without a matching item are left untouched.
				context.ExecuteNonQuery("alter table " + DBTableName + (exist ? " modify " : " add ") + _Fields[i].Name + " " + _Fields[i].BuildSql(context));
				_Fields[i].TableState = ExtTableField.State.Real;
			}
			_TableExist = true;
		}

		private static readonly string[] KeyColumns = new string[] { "emp_id", "implement_date", "disable_date" };

		/// <summary>
		/// 存放数据的数据库表
		/// </summary>
		private string DBTableName
		{
			// For TableName "pay" the physical table is ext_pay.
			get { return "ext_" + _TableName; }
		}

		private bool Exists(Context context)
		{
			// An empty name reports no table without querying.
			if (_TableName == "")
				return false;
			// The name is lower-cased before it is compared with information_schema.tables in the
			// current database.
			object n = context.ExecuteScalar("select count(*) from information_schema.tables where table_schema=database() and table_name=" + context.db.DBString(DBTableName.ToLower()));
			return Convert.ToInt32(n) > 0;
		}
	}
}
