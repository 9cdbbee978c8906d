/*
 * Represents one dated version of a parameter table's data. The data lives in its own table, with
 * div_n columns for heading scale values and val_m columns for values. The class implements ITime
 * so TimeController can keep a series of versions. SetRows and SetMatrix mark the instance changed
 * during TimeController.Save, so SameWith reports a difference, and then rewrite the data.
 * GenerateMatrix and SetMatrix convert between the table and the grid whose header
 * Parameter.TitleMatrix builds. Most data methods need _Parameter set, through LoadDetail or
 * AlterTable.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Rule.Common;

namespace Salary.Rule.Parameter
{
	/// <summary>
	/// 参数表的一个时间版本（表 ParameterInstance）：数据存于自己的表 instance_table，
	/// 列 div_1..div_n 为各标题的刻度值，val_1..val_m 为数值。
	/// </summary>
	[Serializable]
	public class ParameterInstance : ITime
	{
		private int _ID;
		private string _Name = "";
		private int _ParameterID;
		private string _Table = "";
		private string _CopyFrom = "";
		private bool _Changed;
		/// <summary>
		/// Divs, Vals, Columns, GenerateMatrix and SetMatrix dereference this field, so it must be
		/// set before they are used.
		/// </summary>
		public Parameter _Parameter;
		private DateTime _Bgn_Date, _End_Date, _Implement_Date, _Disable_Date;

		public int ID { get { return _ID; } set { _ID = value; } }
		public string Name { get { return _Name; } set { _Name = value; } }
		/// <summary>
		/// Once a definition is attached, its ID takes precedence over the stored _ParameterID.
		/// </summary>
		public int ParameterID { get { return _Parameter != null ? _Parameter.ID : _ParameterID; } set { _ParameterID = value; } }
		/// <summary>存放数据的表</summary>
		public string TableName { get { return _Table; } set { _Table = value; } }
		public ParamDivList Divs { get { return _Parameter.Divs; } }
		public ParameterValList Vals { get { return _Parameter.Vals; } }

		/// <summary>读入参数表定义（标题、刻度、数值列）</summary>
		public void LoadDetail(Context context)
		{
			// Fetches the definition only when none is attached or it belongs to another
			// parameter; its headings and values are reread on every call.
			if (_Parameter == null || _Parameter.ID != ParameterID)
				_Parameter = ParameterDataAccess.SearchByID(ParameterID, context);
			_Parameter.LoadDetail(context);
		}

		/// <summary>本版本的全部数据行</summary>
		public System.Data.DataTable Rows(Context context)
		{
			// An instance with no table yet yields an empty DataTable instead of querying.
			if (_Table == "")
				return new System.Data.DataTable();
			return RuleDb.Query(context, "select * from " + _Table + " order by " + KeyColumns());
		}

		/// <summary>用新数据替换本版本的数据（先按时间序列保存版本）；每行为各标题值和各数值</summary>
		public void SetRows(ArrayList rows, Context context)
		{
			// _Changed is true only while TimeController.Save runs, which makes SameWith treat
			// this instance as modified. The delete and inserts that follow use _Table, which
			// SaveAsNew replaces if it runs during the save.
			_Changed = true;
			TimeController.Save(this, context);
			_Changed = false;
			context.ExecuteNonQuery("delete from " + _Table);
			foreach (object[] row in rows)
			{
				string values = "";
				for (int i = 0; i < row.Length; i++)
				{
					if (i > 0) values += ",";
					// Null or empty cells become SQL NULL, and other values are quoted text, in
					// Columns() order: headings first, then values.
					values += (row[i] == null || row[i].ToString() == "") ? "null" : RuleDb.S(context, row[i].ToString());
				}
				context.ExecuteNonQuery("insert into " + _Table + " (" + Columns() + ") values (" + values + ")");
			}
		}

		/// <summary>
		/// 本版本的数据排成表格（列同 Parameter.TitleMatrix）：行为前面各标题刻度的组合，没有数据的格为空
		/// </summary>
		public Fetch.Common.Matrix GenerateMatrix(Context context)
		{
			ParamDivList divs = _Parameter.Divs;
			// There is always at least one key column. With several headings, all but the last
			// form the row keys and the last is spread across columns.
			int keys = Math.Max(1, divs.Count - 1);
			ParamDivScaleList spread = divs.Count > 1 ? divs[divs.Count - 1].scales : null;
			ArrayList combos = new ArrayList();
			// Combinations start from one empty key and are multiplied out per key heading. For
			// example, scales {a,b} and {1,2} give rows a1, a2, b1, b2; a key heading with no
			// scales gives zero rows.
			combos.Add(new string[0]);
			for (int k = 0; k < keys && k < divs.Count; k++)
			{
				ArrayList next = new ArrayList();
				foreach (string[] c in combos)
					foreach (ParamDivScale s in divs[k].scales)
					{
						string[] n = new string[c.Length + 1];
						c.CopyTo(n, 0);
						n[c.Length] = s.Value;
						next.Add(n);
					}
				combos = next;
			}
			// Matches Parameter.TitleMatrix; for example, 1 key, 2 spread scales and 2 values give
			// 1+2*2=5 columns.
			int cols = keys + (spread == null ? 1 : spread.Count) * _Parameter.Vals.Count;
			Fetch.Common.Matrix m = new Fetch.Common.Matrix(cols, combos.Count);
			System.Data.DataTable data = Rows(context);
			for (int r = 0; r < combos.Count; r++)
			{
				string[] key = (string[])combos[r];
				for (int k = 0; k < key.Length; k++)
					m[r + 1, k + 1] = key[k];
				for (int s = 0; s < (spread == null ? 1 : spread.Count); s++)
				{
					string filter = "";
					for (int k = 0; k < key.Length; k++)
						filter += (k > 0 ? " and " : "") + "div_" + (k + 1) + "='" + key[k].Replace("'", "''") + "'";
					if (spread != null)
						filter += " and div_" + divs.Count + "='" + spread[s].Value.Replace("'", "''") + "'";
					// The filter matches each key and the spread scale, with quotes doubled; only
					// the first matching row fills the cells, and no match leaves them empty.
					DataRow[] found = data.Rows.Count == 0 ? new DataRow[0] : data.Select(filter);
					for (int v = 0; v < _Parameter.Vals.Count; v++)
						m[r + 1, keys + s * _Parameter.Vals.Count + v + 1] = found.Length == 0 ? "" : RuleDb.Str(found[0]["val_" + (v + 1)]);
				}
			}
			return m;
		}

		/// <summary>
		/// 用表格（GenerateMatrix 的格式）替换本版本的数据，先按时间序列保存版本；数值全空的格不存
		/// </summary>
		public void SetMatrix(Fetch.Common.Matrix m, Context context)
		{
			ParamDivList divs = _Parameter.Divs;
			// Uses the same layout as GenerateMatrix; each grid row yields one candidate data row
			// per spread scale.
			int keys = Math.Max(1, divs.Count - 1);
			int spread = divs.Count > 1 ? divs[divs.Count - 1].scales.Count : 1;
			int vals = _Parameter.Vals.Count;
			ArrayList rows = new ArrayList();
			for (int r = 1; r <= m.RowCount; r++)
				for (int s = 0; s < spread; s++)
				{
					// Heading values fill positions 0..Count-1, followed by the values. The last
					// heading's value comes from its scale, not from the grid.
					object[] row = new object[divs.Count + vals];
					for (int k = 0; k < keys; k++)
						row[k] = m[r, k + 1];
					if (divs.Count > 1)
						row[divs.Count - 1] = divs[divs.Count - 1].scales[s].Value;
					bool empty = true;
					for (int v = 0; v < vals; v++)
					{
						object o = m[r, keys + s * vals + v + 1];
						row[divs.Count + v] = o;
						// A group whose values are all null or empty is dropped, so blank grid
						// cells create no rows; for example, values ('', null) are skipped.
						if (o != null && o.ToString() != "")
							empty = false;
					}
					if (!empty)
						rows.Add(row);
				}
			SetRows(rows, context);
		}

		private string KeyColumns()
		{
			string s = "";
			// Yields at least div_1, even with no headings or no definition loaded.
			for (int i = 1; i <= Math.Max(1, _Parameter == null ? 1 : _Parameter.Divs.Count); i++)
				s += (i > 1 ? "," : "") + "div_" + i;
			return s;
		}

		private string Columns()
		{
			string s = KeyColumns();
			for (int i = 1; i <= _Parameter.Vals.Count; i++)
				s += ",val_" + i;
			return s;
		}

		/// <summary>建表，或按定义补上新增的标题列和数值列</summary>
		internal void AlterTable(Parameter p, Context context)
		{
			_Parameter = p;
			// where 1=0 returns no rows, only the column schema used for the Contains checks.
			System.Data.DataTable cols = RuleDb.Query(context, "select * from " + _Table + " where 1=0");
			for (int i = 1; i <= p.Divs.Count; i++)
				if (!cols.Columns.Contains("div_" + i))
					context.ExecuteNonQuery("alter table " + _Table + " add div_" + i + " varchar(100) null");
			for (int i = 1; i <= p.Vals.Count; i++)
				if (!cols.Columns.Contains("val_" + i))
					context.ExecuteNonQuery("alter table " + _Table + " add val_" + i + " " + p.Vals[i - 1].DataType.CreateTableString(p.Vals[i - 1].Len, true, context));
		}

		public void CreateTable(Context context)
		{
			string sql = "create table " + _Table + " (";
			// Heading columns are varchar(100) whatever the heading's data type; value columns use
			// each value's type and length.
			for (int i = 1; i <= _Parameter.Divs.Count; i++)
				sql += (i > 1 ? "," : "") + "div_" + i + " varchar(100) null";
			for (int i = 1; i <= _Parameter.Vals.Count; i++)
				sql += ",val_" + i + " " + _Parameter.Vals[i - 1].DataType.CreateTableString(_Parameter.Vals[i - 1].Len, true, context);
			context.ExecuteNonQuery(sql + ")");
			// _CopyFrom is set by CloneAsNew, so a cloned version starts with the source table's
			// rows; select * requires matching column order.
			if (_CopyFrom != "")
				context.ExecuteNonQuery("insert into " + _Table + " select * from " + _CopyFrom);
		}

		#region ITime
		public DateTime Bgn_Date { get { return _Bgn_Date; } set { _Bgn_Date = value; } }
		public DateTime End_Date { get { return _End_Date; } set { _End_Date = value; } }
		public DateTime Implement_Date { get { return _Implement_Date; } set { _Implement_Date = value; } }
		public DateTime Disable_Date { get { return _Disable_Date; } set { _Disable_Date = value; } }
		/// <summary>版本列表（TimeModule）中本实例的值：ParamData 按它（inst_id）打开所选实例</summary>
		public object TimeKeyValue { get { return _ID; } }
		public string Display { get { return TimeController.Display(this); } }

		public ITime[] GetSerial(Context context)
		{
			// The series is all instances of the same parameter, sharing this instance's
			// definition.
			return ParameterInstanceDataAccess.Search("parameter_id=" + ParameterID, _Parameter, context);
		}

		public bool SaveAsOld(Context context)
		{
			// An instance that was never saved is inserted instead.
			if (_ID == 0)
				return SaveAsNew(context);
			context.ExecuteNonQuery("update ParameterInstance set instance_name=" + RuleDb.S(context, _Name)
				+ ",bgn_date=" + RuleDb.S(context, _Bgn_Date) + ",end_date=" + RuleDb.S(context, _End_Date)
				+ ",implement_date=" + RuleDb.S(context, _Implement_Date) + ",disable_date=" + RuleDb.S(context, _Disable_Date)
				+ " where instance_id=" + _ID);
			return true;
		}

		public bool SaveAsNew(Context context)
		{
			object max = context.ExecuteScalar("select max(instance_id) from ParameterInstance");
			// The new ID is max(instance_id)+1, or 1 for an empty table, and the table name
			// follows from it: parameter 4 with instance 9 gives param_4_9.
			_ID = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt32(max) + 1;
			_Table = "param_" + ParameterID + "_" + _ID;
			if (_Name == "")
				_Name = Fetch.Common.DateFormat.Format(_Bgn_Date, "yyyy-MM-dd");
			context.ExecuteNonQuery("insert into ParameterInstance (instance_id,parameter_id,instance_name,instance_table,bgn_date,end_date,implement_date,disable_date) values ("
				+ _ID + "," + ParameterID + "," + RuleDb.S(context, _Name) + "," + RuleDb.S(context, _Table) + ","
				+ RuleDb.S(context, _Bgn_Date) + "," + RuleDb.S(context, _End_Date) + "," + RuleDb.S(context, _Implement_Date) + "," + RuleDb.S(context, _Disable_Date) + ")");
			// CreateTable needs the definition, so it is loaded when missing.
			if (_Parameter == null)
				LoadDetail(context);
			CreateTable(context);
			// Cleared after the copy so that another CreateTable on this object does not copy the
			// source rows again.
			_CopyFrom = "";
			return true;
		}

		public ITime CloneAsNew(Context context)
		{
			// Shallow copy that shares _Parameter. ID 0 and an empty name make SaveAsNew assign a
			// new ID, table and name, and _CopyFrom points at this instance's table.
			ParameterInstance p = (ParameterInstance)MemberwiseClone();
			p._CopyFrom = _Table;
			p._ID = 0;
			p._Name = "";
			return p;
		}

		/// <summary>同一版本且数据未改；数据改了时保存按时间序列另立版本</summary>
		public bool SameWith(ITime obj)
		{
			ParameterInstance p = obj as ParameterInstance;
			// Unsaved instances (ID 0) never match, and a changed flag on either side counts as a
			// difference.
			return p != null && _ID != 0 && p._ID == _ID && !p._Changed && !_Changed;
		}

		public ITime Raw(Context context)
		{
			// Nothing is stored for ID 0, so there is no raw version.
			if (_ID == 0)
				return null;
			ParameterInstance[] list = ParameterInstanceDataAccess.Search("instance_id=" + _ID, _Parameter, context);
			return list.Length == 0 ? null : list[0];
		}

		public bool Delete(Context context)
		{
			// Deletes the instance row, then drops its data table if it exists.
			if (_ID == 0)
				return true;
			context.ExecuteNonQuery("delete from ParameterInstance where instance_id=" + _ID);
			context.ExecuteNonQuery("drop table if exists " + _Table);
			return true;
		}
		#endregion

		/// <summary>读入行（供 Search 使用）</summary>
		internal void Read(DataRow row)
		{
			// Columns are read by name, and the date columns must be non-null because
			// Convert.ToDateTime is applied to them directly.
			_ID = Convert.ToInt32(row["instance_id"]);
			_ParameterID = Convert.ToInt32(row["parameter_id"]);
			_Name = RuleDb.Str(row["instance_name"]);
			_Table = RuleDb.Str(row["instance_table"]);
			_Bgn_Date = Convert.ToDateTime(row["bgn_date"]);
			_End_Date = Convert.ToDateTime(row["end_date"]);
			_Implement_Date = Convert.ToDateTime(row["implement_date"]);
			_Disable_Date = Convert.ToDateTime(row["disable_date"]);
		}
	}
}
