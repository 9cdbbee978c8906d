/*
 * Base for business objects stored across several tables. A subclass names the tables and the key
 * column, and SetEnv loads the row valid in a time scope from each table into one value map keyed
 * by lowercased column name. The indexers read and set values by column name, field title or
 * DataField. EndUpdate writes back only the changed fields, or inserts new rows when the ID is 0,
 * and Delete removes the rows in the scope. SetEnv must run first, because the context, scope and
 * per-table column lists come from it; changes are logged to the caller passed to the second
 * SetEnv.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 人员、单位、科室等数据对象：按时间范围读出其在各数据表中的当前版本，
	/// 修改后写回（ID 为 0 时新建），或删除当前版本
	/// </summary>
	public abstract class DataObject
	{
		protected int _ID;
		private Context _Context;
		private TimeScope _Time;
		private ICommandCaller _Caller;
		/// <summary>
		/// All tables share one map, so a column present in several tables, such as the key, holds
		/// the value from the last table read.
		/// </summary>
		private Hashtable _Values = new Hashtable();
		/// <summary>
		/// Names set since BeginUpdate or the last write; EndUpdate and Log read them.
		/// </summary>
		private Hashtable _Changed = new Hashtable();
		/// <summary>
		/// Lowercased column names per table name, recorded even when a table has no row, so Insert
		/// knows which values each table takes.
		/// </summary>
		private Hashtable _Columns = new Hashtable();

		protected DataObject(int id)
		{
			_ID = id;
		}

		/// <summary>对象所在的数据表</summary>
		protected abstract Salary.Common.Field.DataTable[] ObjectTables { get; }

		/// <summary>对象的键字段</summary>
		protected abstract string KeyField { get; }

		/// <summary>新建对象时另外要写入的键值（如科室所属的单位）</summary>
		protected virtual void SetNewKeys(Hashtable values)
		{
		}

		/// <summary>对象的编号（新建的对象在 EndUpdate 之后才有）</summary>
		public virtual int[] IDS
		{
			get { return new int[] { _ID }; }
		}

		/// <summary>数据配置改动（如接收扩展信息）之后调用；对象的列在每次 SetEnv 时重新读取，没有缓存要清除</summary>
		public static void Reset()
		{
		}

		public int ID
		{
			get { return _ID; }
		}

		public Context Context
		{
			get { return _Context; }
		}

		/// <summary>读出对象在 scope 中的数据，对象存在时返回 true</summary>
		public bool SetEnv(Context context, TimeScope scope)
		{
			_Context = context;
			_Time = scope;
			_Values.Clear();
			bool found = false;
			foreach (Salary.Common.Field.DataTable table in ObjectTables)
			{
				IDbCommand cmd = context.GetCommand();
				cmd.CommandText = "select * from " + table.TableName + " where " + table.TableName + "." + KeyField + "=" + _ID
					+ " and " + scope.TableTimeString(table.TableName, context) + " and " + scope.TableVersionString(table.TableName, context);
				DataSet ds = new DataSet();
				context.db.Fill(cmd, ds, table.TableName);
				System.Data.DataTable dt = ds.Tables[0];
				ArrayList columns = new ArrayList();
				foreach (DataColumn c in dt.Columns)
					columns.Add(c.ColumnName.ToLower());
				_Columns[table.TableName] = columns;
				// Only the first row is used, and found is true when any table has a row.
				if (dt.Rows.Count > 0)
				{
					found = true;
					foreach (DataColumn c in dt.Columns)
						_Values[c.ColumnName.ToLower()] = dt.Rows[0][c];
				}
			}
			return found;
		}

		/// <summary>在一次数据修改中读出对象，修改记录写入调用者的执行信息</summary>
		public bool SetEnv(ICommandCaller caller, Update update, TimeScope scope)
		{
			_Caller = caller;
			return SetEnv(update.Context, scope);
		}

		private string FieldName(string name)
		{
			// Names resolve in this order: a loaded column name, then a field title from
			// DataFieldManager, then a fixed field's description, and otherwise the name itself,
			// always lowercased.
			if (_Values.ContainsKey(name.ToLower()))
				return name.ToLower();
			DataField f = new DataFieldManager(_Context).GetFieldByTitle(name);
			foreach (FixFieldEnum fix in Enum.GetValues(typeof(FixFieldEnum)))
				if (f == null && new DataField(fix).FieldDesc == name)
					f = new DataField(fix);
			return (f == null ? name : f.FieldName).ToLower();
		}

		/// <summary>以字段名或字段描述取值、赋值</summary>
		public object this[string name]
		{
			get { return _Values[FieldName(name)]; }
			set { Set(FieldName(name), value); }
		}

		public object this[DataField field]
		{
			get { return _Values[field.FieldName.ToLower()]; }
			set { Set(field.FieldName.ToLower(), value); }
		}

		private void Set(string name, object value)
		{
			// Null is stored as DBNull.Value, so reads after setting null return DBNull.
			_Values[name] = value == null ? DBNull.Value : value;
			_Changed[name] = true;
		}

		public void BeginUpdate()
		{
			_Changed.Clear();
		}

		/// <summary>把修改过的字段写回数据库；新对象则插入各表</summary>
		public void EndUpdate()
		{
			if (_ID == 0)
			{
				Insert();
				return;
			}
			foreach (Salary.Common.Field.DataTable table in ObjectTables)
			{
				ArrayList columns = (ArrayList)_Columns[table.TableName];
				System.Text.StringBuilder set = new System.Text.StringBuilder();
				foreach (string name in _Changed.Keys)
					if (columns.Contains(name))
						set.Append(set.Length == 0 ? "" : ",").Append(name).Append('=').Append(_Context.db.DBString(_Values[name]));
				if (set.Length == 0)
					continue;
				Update.Execute(_Context, "update " + table.TableName + " set " + set + " where " + KeyField + "=" + _ID
					+ " and " + _Time.TableTimeString(table.TableName, _Context) + " and " + _Time.TableVersionString(table.TableName, _Context));
			}
			Log("Update");
			_Changed.Clear();
		}

		private void Insert()
		{
			Salary.Common.Field.DataTable first = ObjectTables[0];
			object max = _Context.ExecuteScalar("select max(" + KeyField + ") from " + first.TableName);
			// The new key is one more than the first table's maximum, or 1 when that table is
			// empty; every table receives the same key.
			_ID = (max is DBNull ? 0 : Convert.ToInt32(max)) + 1;
			_Values[KeyField] = _ID;
			SetNewKeys(_Values);
			foreach (Salary.Common.Field.DataTable table in ObjectTables)
			{
				Hashtable row = new Hashtable();
				// The key and the four date columns are set first and are not overwritten by
				// loaded values; fixed tables run to TimeController.MaxDate, and the others end at
				// the scope's ToDate.
				row[KeyField] = _ID;
				row["bgn_date"] = _Time.FromDate;
				row["end_date"] = table.IsFix ? TimeController.MaxDate() : _Time.ToDate;
				row["implement_date"] = _Time.ViewPoint;
				row["disable_date"] = TimeController.MaxDate();
				ArrayList columns = (ArrayList)_Columns[table.TableName];
				foreach (string name in _Values.Keys)
					if (columns.Contains(name) && !row.ContainsKey(name))
						row[name] = _Values[name];
				System.Text.StringBuilder names = new System.Text.StringBuilder(), values = new System.Text.StringBuilder();
				// Names and values are appended in the same pass over row, so their positions line
				// up.
				foreach (string name in row.Keys)
				{
					names.Append(names.Length == 0 ? "" : ",").Append(name);
					values.Append(values.Length == 0 ? "" : ",").Append(_Context.db.DBString(row[name]));
				}
				_Context.ExecuteNonQuery("insert into " + table.TableName + "(" + names + ") values(" + values + ")");
			}
			Log("Insert");
			_Changed.Clear();
		}

		/// <summary>删除对象在当前时间范围中的数据（历史表中的版本保留）</summary>
		public void Delete()
		{
			foreach (Salary.Common.Field.DataTable table in ObjectTables)
				Update.Execute(_Context, "delete from " + table.TableName + " where " + KeyField + "=" + _ID
					+ " and " + _Time.TableTimeString(table.TableName, _Context));
			Log("Delete");
		}

		/// <summary>在调用者的执行信息中记下这次修改：每个字段一行（Field、Value），
		/// ID1 为人员或单位，科室的 ID1 为单位、ID2 为科室，如执行信息浏览（LocalExeInfo.ExeInfoList）按它们查找</summary>
		private void Log(string action)
		{
			if (_Caller == null || _Caller.ExeInfoContainer == null)
				return;
			XmlElement container = _Caller.ExeInfoContainer;
			ArrayList names = new ArrayList(_Changed.Keys);
			// When nothing changed, one element without Field and Value is still written.
			if (names.Count == 0)
				names.Add(null);
			foreach (string name in names)
			{
				XmlElement e = container.OwnerDocument.CreateElement(action);
				e.SetAttribute("Object", GetType().Name);
				// A key field of sec_id marks a section: ID1 takes its dept_id and ID2 its own ID,
				// so section 12 of unit 3 gives ID1 3 and ID2 12.
				bool section = KeyField == "sec_id";
				e.SetAttribute("ID1", section ? Convert.ToString(_Values["dept_id"]) : _ID.ToString());
				if (section)
					e.SetAttribute("ID2", _ID.ToString());
				if (name != null)
				{
					e.SetAttribute("Field", name);
					e.SetAttribute("Value", Convert.ToString(_Values[name]));
				}
				container.AppendChild(e);
			}
		}
	}
}
