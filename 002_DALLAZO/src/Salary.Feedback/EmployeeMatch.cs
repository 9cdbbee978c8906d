/*
 * Maps departments, sections and employees from an uploaded file to local records and returns a
 * DataSet of Emp, matchtmp, Dept and Sec tables. SelfMatch copies the file's own IDs across. Match
 * looks up departments by code and then by name, sections by matched department and name, and
 * employees by normalized name and ID card number. It takes the first local row where both agree,
 * and otherwise lists rows where only one agrees for manual confirmation. Dept results must exist
 * before sections, since each section reads its department's match from them. EmployeeMatchForNew
 * changes only the department step.
 */
using System;
using System.Data;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Feedback.DataAccess;
using DataTable = System.Data.DataTable;

namespace Salary.Feedback
{
	/// <summary>
	/// 把上报文件里的单位、部门、人员与本地对应起来。
	/// 结果：Dept(dept_id,dept_id_match)、Sec(dept_id,sec_id,dept_id_match,sec_id_match)、
	/// Emp 已确定的人员（emp_id_match=0 为新增）、matchtmp 部分信息一致、需人工确认的人员（与 Emp 同结构，checked 说明哪项一致），
	/// 页面按序号取 Emp（0）与 matchtmp（1）。
	/// 单位按单位代码 dfc00、其次按名称匹配；部门按所在单位和名称；人员姓名与身份证号都一致才确定，只有其一一致的放入 matchtmp。
	/// </summary>
	public class EmployeeMatch : IObjectMatch
	{
		/// <summary>
		/// Empty means no background task, so no progress messages are sent.
		/// </summary>
		protected Guid taskId = Guid.Empty;

		public string[] MatchCols
		{
			get { return new string[] { "emp_name", "efc05", "efc02", "dfc00" }; }
		}

		public string MatchName
		{
			get { return "姓名、身份证号匹配"; }
		}

		public void SetBackgroundTaskID(Guid taskid)
		{
			this.taskId = taskid;
		}

		/// <summary>文件本是本系统所生成：编号即本地编号</summary>
		public DataSet SelfMatch(Context context, DataTable EmpData, DataTable DeptData, DataTable SecTable)
		{
			DataSet result = NewResult();
			if (DeptData != null)
				foreach (DataRow d in DeptData.Rows)
					result.Tables["Dept"].Rows.Add(new object[] { d["dept_id"], d["dept_id"] });
			if (SecTable != null)
				foreach (DataRow s in SecTable.Rows)
					result.Tables["Sec"].Rows.Add(new object[] { s["dept_id"], s["sec_id"], s["dept_id"], s["sec_id"] });
			if (EmpData != null)
				foreach (DataRow e in EmpData.Rows)
					result.Tables["Emp"].Rows.Add(EmpRow(e, e["emp_id"], Col(e, "emp_name"), Col(e, "efc05"), Col(e, "efc02"), Col(e, "dfc00")));
			return result;
		}

		public DataSet Match(Context context, DataTable EmpData, DataTable DeptData, DataTable SecTable)
		{
			DataSet result = NewResult();
			DataTable local = Query(context, "select dept_id,dept_name,dfc00 from departmentfix");
			if (DeptData != null)
				foreach (DataRow d in DeptData.Rows)
					result.Tables["Dept"].Rows.Add(new object[] { d["dept_id"], MatchDept(d, local) });

			local = Query(context, "select dept_id,sec_id,sec_name from section");
			if (SecTable != null)
				foreach (DataRow s in SecTable.Rows)
				{
					DataRow[] dept = result.Tables["Dept"].Select("dept_id=" + s["dept_id"]);
					// A section whose department is missing from DeptData, or is matched to 0,
					// gets sec_id_match 0.
					int deptMatch = dept.Length > 0 ? (int)dept[0]["dept_id_match"] : 0;
					int secMatch = 0;
					if (deptMatch != 0)
					{
						// Only the first local section with that name in the matched department is
						// taken.
						DataRow[] secs = local.Select("dept_id=" + deptMatch + " and sec_name='" + Col(s, "sec_name").Replace("'", "''") + "'");
						if (secs.Length > 0)
							secMatch = Convert.ToInt32(secs[0]["sec_id"]);
					}
					result.Tables["Sec"].Rows.Add(new object[] { s["dept_id"], s["sec_id"], deptMatch, secMatch });
				}

			if (EmpData == null)
				return result;
			local = Query(context, "select distinct employeefix.emp_id,emp_name,efc05,efc02,dfc00 from employeefix left join departmentfix on employeefix.dept_id=departmentfix.dept_id");
			int n = 0;
			foreach (DataRow e in EmpData.Rows)
			{
				// Progress is reported every 50 rows, e.g. at 50, 100 and 150 of the total.
				if (++n % 50 == 0 && taskId != Guid.Empty)
					BackgroundTaskContainer.SetMessage(taskId, "正在匹配人员：" + n + "/" + EmpData.Rows.Count);
				// Spaces are removed from names, so "A B" and "AB" compare equal; an empty name or
				// card never counts as a match.
				string name = Col(e, "emp_name").Replace(" ", "");
				string card = Card(Col(e, "efc05"));
				DataRow same = null;
				System.Collections.ArrayList doubtful = new System.Collections.ArrayList();
				// Every local employee is scanned for each file row; candidates seen before a full
				// match are discarded once one is found.
				foreach (DataRow l in local.Rows)
				{
					bool sameName = name != "" && Col(l, "emp_name").Replace(" ", "") == name;
					bool sameCard = card != "" && Card(Col(l, "efc05")) == card;
					if (sameName && sameCard)
					{
						same = l;
						break;
					}
					if (sameName || sameCard)
						doubtful.Add(l);
				}
				// A found employee, or one with no candidate, gets exactly one Emp row
				// (emp_id_match 0 and empty compare columns for the latter); otherwise each
				// candidate gets a matchtmp row and Emp gets none.
				if (same != null)
					result.Tables["Emp"].Rows.Add(EmpRow(e, same["emp_id"], Col(same, "emp_name"), Col(same, "efc05"), Col(same, "efc02"), Col(same, "dfc00")));
				else if (doubtful.Count == 0)
					result.Tables["Emp"].Rows.Add(EmpRow(e, 0, "", "", "", ""));
				else
					foreach (DataRow l in doubtful)
					{
						DataRow r = result.Tables["matchtmp"].Rows.Add(EmpRow(e, l["emp_id"], Col(l, "emp_name"), Col(l, "efc05"), Col(l, "efc02"), Col(l, "dfc00")));
						// Candidates agree on exactly one field, so the name test alone decides
						// which label applies.
						r["checked"] = name != "" && Col(l, "emp_name").Replace(" ", "") == name ? "姓名一致" : "身份证一致";
					}
			}
			return result;
		}

		/// <summary>单位：代码一致，其次名称一致；没有则为 0（新增）</summary>
		protected virtual int MatchDept(DataRow dept, DataTable local)
		{
			string code = Col(dept, "dfc00");
			// An empty code skips the code lookup, and a code miss falls back to the name; the
			// first row wins and 0 means a new department.
			DataRow[] rows = code == "" ? new DataRow[0] : local.Select("dfc00='" + code.Replace("'", "''") + "'");
			if (rows.Length == 0)
				rows = local.Select("dept_name='" + Col(dept, "dept_name").Replace("'", "''") + "'");
			return rows.Length > 0 ? Convert.ToInt32(rows[0]["dept_id"]) : 0;
		}

		static DataSet NewResult()
		{
			DataSet ds = new DataSet("Match");
			DataTable emp = ds.Tables.Add("Emp");
			emp.Columns.Add("emp_id", typeof(int));
			emp.Columns.Add("emp_id_match", typeof(int));
			foreach (string c in new string[] { "emp_name", "efc05", "efc02", "dfc00" })
			{
				emp.Columns.Add(c, typeof(string));
				emp.Columns.Add(c + "_match", typeof(string));
			}
			emp.Columns.Add("dept_id", typeof(int));
			emp.Columns.Add("sec_id", typeof(int));
			emp.Columns.Add("checked", typeof(string));
			// matchtmp is a structural copy of Emp, so EmpRow values fit both tables.
			DataTable tmp = emp.Clone();
			tmp.TableName = "matchtmp";
			ds.Tables.Add(tmp);
			DataTable t = ds.Tables.Add("Dept");
			t.Columns.Add("dept_id", typeof(int));
			t.Columns.Add("dept_id_match", typeof(int));
			t = ds.Tables.Add("Sec");
			t.Columns.Add("dept_id", typeof(int));
			t.Columns.Add("sec_id", typeof(int));
			t.Columns.Add("dept_id_match", typeof(int));
			t.Columns.Add("sec_id_match", typeof(int));
			return ds;
		}

		static object[] EmpRow(DataRow e, object match, string name, string card, string no, string code)
		{
			// Values follow NewResult's column order: the file value and then the matched value
			// for each of the four fields, then dept_id, sec_id and an empty checked.
			return new object[] { e["emp_id"], match, Col(e, "emp_name"), name, Col(e, "efc05"), card, Col(e, "efc02"), no, Col(e, "dfc00"), code,
				Val(e, "dept_id"), Val(e, "sec_id"), "" };
		}

		static object Val(DataRow r, string col)
		{
			// Missing columns become DBNull so the int columns of the result accept them.
			return r.Table.Columns.Contains(col) ? r[col] : DBNull.Value;
		}

		protected static string Col(DataRow r, string col)
		{
			// A missing column or DBNull gives ""; other values are trimmed text.
			if (!r.Table.Columns.Contains(col) || r[col] is DBNull)
				return "";
			return r[col].ToString().Trim();
		}

		/// <summary>18 位身份证号去掉世纪和校验位，与 15 位的相比</summary>
		static string Card(string card)
		{
			// An 18-character value keeps characters 0-5 and 8-16, dropping positions 6-7 and the
			// last; e.g. "ABCDEFGHIJKLMNOPQR" becomes "ABCDEFIJKLMNOPQ". Other lengths pass
			// through unchanged.
			return card.Length == 18 ? card.Substring(0, 6) + card.Substring(8, 9) : card;
		}

		static DataTable Query(Context context, string sql)
		{
			DataSet ds = new DataSet();
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = sql;
			context.db.Fill(cmd, ds);
			// Returns the first table filled by the query.
			return ds.Tables[0];
		}
	}

	/// <summary>接收人员：文件里的单位都并入指定的本地单位</summary>
	public class EmployeeMatchForNew : EmployeeMatch
	{
		private int deptid;

		public EmployeeMatchForNew(int deptid)
		{
			this.deptid = deptid;
		}

		protected override int MatchDept(DataRow dept, DataTable local)
		{
			// Every file department maps to this one, so sections are then matched by name within
			// it.
			return deptid;
		}
	}
}
