/*
 * Reads and rewrites one employee's rows in an extension table named ext_ plus the table name,
 * keeping history through dates instead of changing rows in place. ExtProperties carries the
 * employee id and the time scope. ExtProperty loads the rows not yet disabled at the scope's start
 * date into a DataTable and numbers them with sort_index. Callers read the rows through a
 * Select/Next/Last cursor, edit them through dictionaries or matrices, and write them back with
 * SaveDirect. Saving disables deleted rows from yesterday and inserts added rows from today, and
 * logs each change into an optional execution-information element.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.DataConfig.Field;
using Salary.DataModi.Import;

namespace Salary.DataAccess
{
	/// <summary>一个人员在某时间范围中的扩展属性</summary>
	[Serializable]
	public class ExtProperties
	{
		public int EmpID;
		public TimeScope Time;

		public ExtProperties(int empId, TimeScope time, Context context)
		{
			EmpID = empId;
			Time = time;
		}

		/// <summary>当前时间范围中的扩展属性</summary>
		public ExtProperties(int empId, Context context) : this(empId, new TimeScope(context), context)
		{
		}

		public int EmpId
		{
			get { return EmpID; }
		}

		/// <summary>扩展属性表 name 中本人的记录</summary>
		public ExtProperty GetProperty(string name, Context context)
		{
			return new ExtProperty(this, new ExtTable(name, context), context);
		}
	}

	/// <summary>
	/// 人员在一张扩展属性表（ext_表名）中的记录：现行的记录按 sort_index 编号，
	/// 可删除、追加、整体替换，SaveDirect 写回（删除的记录失效，追加的记录自当日起生效），修改记入执行信息。
	/// </summary>
	public class ExtProperty
	{
		private ExtProperties props;
		private ExtTable et;
		private System.Data.DataTable rows;
		private XmlElement exeInfo;

		public ExtProperty(ExtProperties props, ExtTable et, Context context)
		{
			this.props = props;
			this.et = et;
			IDbCommand cmd = context.GetCommand();
			// A row counts as current when its disable_date is after the scope's start date;
			// ordering by implement_date fixes the sort_index numbers given below.
			cmd.CommandText = "select * from " + Table + " where emp_id=" + props.EmpID + " and disable_date>" + context.db.DBString(props.Time.FromDate) + " order by implement_date";
			DataSet ds = new DataSet();
			context.db.Fill(cmd, ds, Table);
			rows = ds.Tables[0];
			// When the table has no sort_index column, the rows are numbered 1, 2, 3… in load
			// order. AcceptChanges then marks them unchanged, so the numbering does not count as
			// an edit and the loaded values become the original version that MatchOriginal reads.
			if (!rows.Columns.Contains("sort_index"))
			{
				rows.Columns.Add("sort_index", typeof(int));
				for (int i = 0; i < rows.Rows.Count; i++)
					rows.Rows[i]["sort_index"] = i + 1;
				rows.AcceptChanges();
			}
		}

		private string Table
		{
			get { return "ext_" + et.TableName; }
		}

		public ExtTable ExtTable
		{
			get { return et; }
		}

		public void SetExeInfo(XmlElement exeInfo)
		{
			this.exeInfo = exeInfo;
		}

		/// <summary>扩展属性表定义为可编辑时才可写</summary>
		public bool CanWrite(Context context)
		{
			return et.Editable != 0;
		}

		/// <summary>与某行（接收来的数据）对应的现行记录的编号；没有时为 -1</summary>
		public int getSortIndex(DataRow row)
		{
			// A sort_index carried by the incoming row wins. Otherwise the first current row whose
			// fields all match as strings is used, ignoring fields the incoming row lacks, so a
			// row that has only a name column matches any record with that name.
			if (row.Table.Columns.Contains("sort_index") && !(row["sort_index"] is DBNull))
				return Convert.ToInt32(row["sort_index"]);
			foreach (DataRow r in rows.Select())
			{
				bool same = true;
				for (int i = 0; i < et.Fields.Count && same; i++)
				{
					string name = et.Fields[i].Name;
					same = !row.Table.Columns.Contains(name) || Convert.ToString(r[name]) == Convert.ToString(row[name]);
				}
				if (same)
					return (int)r["sort_index"];
			}
			return -1;
		}

		/// <summary>删除编号为 sortIndex 的记录；-1 为 Select/Last 选中的当前记录</summary>
		public void Delete(int sortIndex)
		{
			// -1 deletes the cursor's current row once. Any other number deletes every current row
			// with that number, and nothing when no row has it. Deletions are only marked until
			// SaveDirect writes them.
			if (sortIndex == -1)
			{
				if (current != null && current.RowState != DataRowState.Deleted)
					current.Delete();
				return;
			}
			foreach (DataRow r in rows.Select("sort_index=" + sortIndex))
				r.Delete();
		}

		private DataRow[] selected = new DataRow[0];
		private DataRow current;

		/// <summary>按条件选出现行的记录（按编号排列），返回选出的条数</summary>
		public int Select(string filter)
		{
			// Rows marked deleted are left out. The cursor restarts before the first selected row,
			// so Next or Last must run before the indexer is read.
			selected = rows.Select(filter, "sort_index");
			current = null;
			position = -1;
			return selected.Length;
		}

		private int position = -1;

		/// <summary>选中的下一条记录成为当前记录；没有了时返回 false</summary>
		public bool Next()
		{
			if (position + 1 >= selected.Length)
				return false;
			current = selected[++position];
			return true;
		}

		/// <summary>当前记录中项目（项目名或描述）的值</summary>
		public object this[string name]
		{
			get
			{
				// A description is turned into its field name, and a name matching no description
				// is used as given; a DBNull value reads as an empty string.
				for (int i = 0; i < et.Fields.Count; i++)
					if (et.Fields[i].Desc == name)
						name = et.Fields[i].Name;
				return current[name] is DBNull ? "" : current[name];
			}
		}

		/// <summary>选中的最后一条记录成为当前记录；没有选出记录时返回 false</summary>
		public bool Last()
		{
			if (selected.Length == 0)
				return false;
			// Sets current without changing position, so a later Next continues from where Next
			// last stopped.
			current = selected[selected.Length - 1];
			return true;
		}

		/// <summary>页面表格（列同 GetTitleMatrix）第 row 行的值，键为项目的描述（AcceptSingleListDictionary 用）</summary>
		public ListDictionary GetListDictionary(Fetch.Common.Matrix matrix, int row)
		{
			ListDictionary values = new ListDictionary();
			// Cells 1 to n of the row hold the fields in definition order. Null or empty cells
			// become null, which AcceptSingleListDictionary stores as DBNull.
			for (int i = 0; i < et.Fields.Count && i < matrix.ColCount; i++)
				values[et.Fields[i].Desc] = matrix[row, i + 1] == null || Convert.ToString(matrix[row, i + 1]) == "" ? null : matrix[row, i + 1];
			return values;
		}

		/// <summary>追加一条记录，键为项目的描述</summary>
		public void AcceptSingleListDictionary(ListDictionary values, Context context)
		{
			// Fields whose description is missing from values stay DBNull, apart from sort_index
			// and emp_id, which NewRow fills. The row is added in memory only.
			DataRow r = NewRow();
			for (int i = 0; i < et.Fields.Count; i++)
				if (values.Contains(et.Fields[i].Desc))
					r[et.Fields[i].Name] = values[et.Fields[i].Desc] ?? DBNull.Value;
			rows.Rows.Add(r);
		}

		/// <summary>以若干条记录（键为项目的描述）替换现行的全部记录（覆盖模式），由 SaveDirect 写回</summary>
		public void AcceptListDictionaryArray(ListDictionary[] values, Context context)
		{
			// All current rows are marked deleted before the new ones are added, so SaveDirect
			// disables the old records and inserts the new ones.
			foreach (DataRow r in rows.Select())
				r.Delete();
			foreach (ListDictionary v in values)
				AcceptSingleListDictionary(v, context);
		}

		/// <summary>现行的记录，按编号排列</summary>
		public DataRow[] GetRows(DateTime date)
		{
			// Returns the loaded rows that are not marked deleted, added rows included, in
			// sort_index order.
			return rows.Select(null, "sort_index");
		}

		/// <summary>页面表格的标题：各项目的描述，最后一列（隐藏）为记录编号</summary>
		public Fetch.Common.Matrix GetTitleMatrix()
		{
			Fetch.Common.Matrix m = new Fetch.Common.Matrix(et.Fields.Count + 1, 1);
			for (int i = 0; i < et.Fields.Count; i++)
				m[1, i + 1] = et.Fields[i].Desc;
			m[1, et.Fields.Count + 1] = "sort_index";
			return m;
		}

		/// <summary>页面表格的数据：每条现行记录一行，列同 GetTitleMatrix，其后为各项目显示的文字（TableBuilder 的 HasDispCol 列）</summary>
		public Fetch.Common.Matrix GetDataMatrix(Context context)
		{
			DataRow[] rs = GetRows(props.Time.FromDate);
			// With n fields each row has 2n+1 cells: cells 1 to n hold the values, cell n+1 the
			// sort_index, and cells n+2 to 2n+1 the same values again. For n=3 that is cells 1-3,
			// 4 and 5-7.
			Fetch.Common.Matrix m = new Fetch.Common.Matrix(2 * et.Fields.Count + 1, rs.Length);
			for (int r = 0; r < rs.Length; r++)
			{
				for (int i = 0; i < et.Fields.Count; i++)
					m[r + 1, i + 1] = m[r + 1, et.Fields.Count + i + 2] = rs[r][et.Fields[i].Name] is DBNull ? "" : Convert.ToString(rs[r][et.Fields[i].Name]);
				m[r + 1, et.Fields.Count + 1] = Convert.ToString(rs[r]["sort_index"]);
			}
			return m;
		}

		/// <summary>页面表格新增行的空白数据，列同 GetDataMatrix</summary>
		public Fetch.Common.Matrix GetBlankRowMatrix(Context context)
		{
			Fetch.Common.Matrix m = new Fetch.Common.Matrix(2 * et.Fields.Count + 1, 1);
			for (int i = 1; i <= 2 * et.Fields.Count + 1; i++)
				m[1, i] = "";
			return m;
		}

		/// <summary>以页面交回的表格（列同 GetTitleMatrix，空格为空值）替换现行的全部记录并写回</summary>
		public void AcceptMatrix(Fetch.Common.Matrix matrix, Context context)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			for (int i = 0; i < et.Fields.Count; i++)
				dt.Columns.Add(et.Fields[i].Name, typeof(object));
			for (int r = 1; r <= matrix.RowCount; r++)
			{
				DataRow row = dt.NewRow();
				// Only the first n cells are read, so the hidden sort_index cell is ignored and
				// NewRow numbers every row again.
				for (int i = 0; i < et.Fields.Count && i < matrix.ColCount; i++)
					row[i] = matrix[r, i + 1] == null || Convert.ToString(matrix[r, i + 1]) == "" ? DBNull.Value : matrix[r, i + 1];
				dt.Rows.Add(row);
			}
			AcceptMatrix(new DataTableToIMatrix(dt), context);
		}

		/// <summary>以矩阵中的记录（列为项目名）替换现行的全部记录并写回</summary>
		public void AcceptMatrix(IMatrix matrix, Context context)
		{
			// Matrix rows are read from index 0, and fields without a matching column stay DBNull.
			foreach (DataRow r in rows.Select())
				r.Delete();
			for (int k = 0; k < matrix.RowCount; k++)
			{
				DataRow r = NewRow();
				for (int i = 0; i < et.Fields.Count; i++)
					if (matrix.HasColumn(et.Fields[i].Name))
						r[et.Fields[i].Name] = matrix[k, et.Fields[i].Name];
				rows.Rows.Add(r);
			}
			SaveDirect(context);
		}

		private string MatchOriginal(DataRow r, Context context)
		{
			// Builds and-conditions from the original values, which are the only version a deleted
			// row still has; name x and a null level give " and name='x' and level is null".
			string cond = "";
			for (int i = 0; i < et.Fields.Count; i++)
			{
				object v = r[et.Fields[i].Name, DataRowVersion.Original];
				cond += " and " + et.Fields[i].Name + (v is DBNull ? " is null" : "=" + context.db.DBString(v));
			}
			return cond;
		}

		private DataRow NewRow()
		{
			DataRow r = rows.NewRow();
			// The new number is one past the largest existing sort_index, so 1, 2, 3 gives 4 and
			// an empty table gives 1.
			object max = rows.Compute("max(sort_index)", "");
			r["sort_index"] = (max is DBNull ? 0 : Convert.ToInt32(max)) + 1;
			r["emp_id"] = props.EmpID;
			return r;
		}

		/// <summary>写回：删除的记录自当日失效，追加的记录自当日生效</summary>
		public void SaveDirect(Context context)
		{
			DateTime today = TimeController.CurrentDate(context).Date;
			// A deleted row is not removed from the database. The row with the same employee,
			// implement_date and original field values gets the day before today as its
			// disable_date.
			foreach (DataRow r in rows.Select(null, null, DataViewRowState.Deleted))
				Update.Execute(context, "update " + Table + " set disable_date=" + context.db.DBString(today.AddDays(-1)) + " where emp_id=" + props.EmpID
					+ " and implement_date=" + context.db.DBString(r["implement_date", DataRowVersion.Original]) + MatchOriginal(r, context));
			foreach (DataRow r in rows.Select(null, null, DataViewRowState.Added))
			{
				// Each added row gets today as implement_date and TimeController.MaxDate as
				// disable_date, followed by its field values written as SQL constants.
				string names = "emp_id,implement_date,disable_date", values = props.EmpID + "," + context.db.DBString(today) + "," + context.db.DBString(TimeController.MaxDate());
				for (int i = 0; i < et.Fields.Count; i++)
				{
					names += "," + et.Fields[i].Name;
					values += "," + context.db.DBString(r[et.Fields[i].Name]);
				}
				Update.Execute(context, "insert into " + Table + "(" + names + ") values(" + values + ")");
			}
			// Logging has to come before AcceptChanges. AcceptChanges drops the deleted rows and
			// marks the added ones unchanged, which would leave AppendExeInfo nothing to find.
			AppendExeInfo();
			rows.AcceptChanges();
		}

		/// <summary>把未写回的修改记入执行信息</summary>
		public void AppendExeInfo()
		{
			// Nothing is logged unless SetExeInfo has supplied an element.
			if (exeInfo == null)
				return;
			foreach (DataRow r in rows.Select(null, null, DataViewRowState.Deleted | DataViewRowState.Added))
			{
				// Adds one Delete or Insert element per changed row, holding only the table name
				// and the employee id.
				XmlElement e = exeInfo.OwnerDocument.CreateElement(r.RowState == DataRowState.Deleted ? "Delete" : "Insert");
				e.SetAttribute("Object", Table);
				e.SetAttribute("ID1", props.EmpID.ToString());
				exeInfo.AppendChild(e);
			}
		}
	}
}
