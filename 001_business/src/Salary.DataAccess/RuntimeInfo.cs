/*
 * Describes which time range, employee types, departments, section, employees, name pattern and
 * extra expression an operation covers, and turns that selection into SQL. It is filled from the
 * logged-on user's defaults or from page parameters. It round-trips through a NameValueCollection
 * and a key=value& string: ToNameValueCollection and ToString write it, FromNameValueCollection
 * and FromString read it. Compress and Clone derive changed copies without touching the original's
 * arrays, time or condition. Clause builds the WHERE fragment from the fields, and QuickIDsSQL and
 * QuickIDs join it with the table's time and version filters to read key values.
 */
using System;
using NameValueCollection = System.Collections.Specialized.NameValueCollection;
using System.Text;
using System.Collections;
using System.Data;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.DataSqlHelper;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 运行时信息：操作所针对的时间范围、人员类型、单位（部门）、科室、人员和附加条件。
	/// 可与参数集合（fromdate、todate、viewpoint、deptid、deptids、secid、empid、empids、etype、empname、condition）互相转换。
	/// </summary>
	[Serializable]
	public class RuntimeInfo
	{
		/// <summary>
		/// May be null; ToNameValueCollection then omits the dates and QuickIDsSQL falls back to
		/// the current work month.
		/// </summary>
		public TimeScope Time;
		public EtypeCollection EC = new EtypeCollection();
		/// <summary>
		/// 0 means no single department; Clause uses DeptIDs only when this is 0.
		/// </summary>
		public int DeptID;
		public int[] DeptIDs = new int[0];
		public int SecID;
		/// <summary>
		/// 0 means no single employee; a nonzero value takes precedence over EmpIDs in Clause, and
		/// FromNameValueCollection copies it into EmpIDs when no empids key is given.
		/// </summary>
		public int EmpID;
		public int[] EmpIDs = new int[0];
		public string EmpNameLike = "";
		public Salary.Common.Expression.Expression AddtionalCondition = new Salary.Common.Expression.Expression();

		public RuntimeInfo()
		{
		}

		/// <summary>当前工作月，用户默认的人员类型和单位</summary>
		public RuntimeInfo(Context context)
		{
			Time = new TimeScope(context);
			// Without a logged-on user the employee types stay empty and DeptID stays 0, so Clause
			// adds neither filter.
			if (context.Logon != null)
			{
				EC = new EtypeSelection(context).AllEtypes;
				if (context.Logon["DefaultDepartment"] is int)
					DeptID = (int)context.Logon["DefaultDepartment"];
			}
			Scope = DefaultScope(context);
		}

		/// <summary>由参数集合（如页面参数）生成，时间缺省为当前工作月，数据范围为用户的默认范围</summary>
		public RuntimeInfo(NameValueCollection nvc, Context context)
		{
			Time = new TimeScope(context);
			Scope = DefaultScope(context);
			FromNameValueCollection(nvc, context);
		}

		/// <summary>数据范围：用户的默认范围，没有时为第一个范围（系统上下文没有用户，不限范围）</summary>
		private static Salary.Purview.Scope DefaultScope(Context context)
		{
			if (context.Logon == null)
				return null;
			Salary.Purview.Scope scope = null;
			// A DefaultScope entry that is not an int, or whose ID is not found, falls through to
			// the first listed scope; if no scope exists the result is null.
			if (context.Logon["DefaultScope"] is int)
				scope = Salary.Purview.ScopeDataAccess.SearchByID((int)context.Logon["DefaultScope"], context);
			if (scope == null)
			{
				Salary.Purview.Scope[] scopes = Salary.Purview.ScopeDataAccess.List(context);
				if (scopes.Length > 0)
					scope = scopes[0];
			}
			return scope;
		}

		private static int[] ToIDs(string s)
		{
			// Null or blank gives an empty array; otherwise every comma-separated part must parse
			// as an int, e.g. "3,5" gives {3,5}, while "3,,5" makes int.Parse throw.
			if (s == null || s.Trim() == "")
				return new int[0];
			string[] parts = s.Split(',');
			int[] ids = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++)
				ids[i] = int.Parse(parts[i]);
			return ids;
		}

		private static string ToString(int[] ids)
		{
			// Inverse of ToIDs: {3,5} becomes "3,5" and an empty array becomes "", which ToIDs
			// reads back as empty.
			return string.Join(",", Array.ConvertAll(ids, delegate(int i) { return i.ToString(); }));
		}

		public void FromNameValueCollection(NameValueCollection nvc, Context context)
		{
			// Only keys present in the collection overwrite fields; absent keys keep whatever the
			// constructor or an earlier call set.
			if (nvc == null)
				return;
			if (nvc["fromdate"] != null)
			{
				// A six-character fromdate is read as year and month, anything else as a full
				// yyyyMMdd date.
				DateTime from = DateFormat.Format(nvc["fromdate"], nvc["fromdate"].Length == 6 ? "yyyyMM" : "yyyyMMdd");
				// A missing todate ends at the last day of fromdate's month, and a six-character
				// todate ends at the last day of its own month; otherwise it is an exact date.
				// Without fromdate, todate is ignored.
				DateTime to = nvc["todate"] == null ? PowerTools.LastDayOfMonth(from)
					: nvc["todate"].Length == 6 ? PowerTools.LastDayOfMonth(DateFormat.Format(nvc["todate"], "yyyyMM")) : DateFormat.Format(nvc["todate"], "yyyyMMdd");
				// Without viewpoint the TimeScope takes it from the context; with one, the given
				// date is used.
				Time = nvc["viewpoint"] == null ? new TimeScope(from, to, context) : new TimeScope(from, to, DateFormat.Format(nvc["viewpoint"], "yyyyMMdd"));
			}
			if (PowerTools.IsInteger(nvc["deptid"]))
				DeptID = int.Parse(nvc["deptid"]);
			if (nvc["deptids"] != null)
				DeptIDs = ToIDs(nvc["deptids"]);
			if (PowerTools.IsInteger(nvc["secid"]))
				SecID = int.Parse(nvc["secid"]);
			if (PowerTools.IsInteger(nvc["empid"]))
				EmpID = int.Parse(nvc["empid"]);
			// When only empid is given, EmpIDs becomes that single ID; EmpID here may also be a
			// value set before this call.
			if (nvc["empids"] != null || EmpID != 0)
				EmpIDs = ToIDs(nvc["empids"] ?? EmpID.ToString());
			if (nvc["etype"] != null)
				EC = new EtypeSelection(nvc["etype"]).AllEtypes;
			if (nvc["empname"] != null)
				EmpNameLike = nvc["empname"];
			if (nvc["condition"] != null)
				AddtionalCondition = new Salary.Common.Expression.Expression(nvc["condition"]);
		}

		public NameValueCollection ToNameValueCollection()
		{
			// Every key is written even when empty or zero, so reading the result back overwrites
			// the lists, name and condition rather than keeping older values.
			NameValueCollection nvc = new NameValueCollection();
			if (Time != null)
			{
				// Dates are always written in the eight-digit form, so FromNameValueCollection
				// takes its exact-date branches on the way back.
				nvc["fromdate"] = DateFormat.Format(Time.FromDate, "yyyyMMdd");
				nvc["todate"] = DateFormat.Format(Time.ToDate, "yyyyMMdd");
				nvc["viewpoint"] = DateFormat.Format(Time.ViewPoint, "yyyyMMdd");
			}
			nvc["deptid"] = DeptID.ToString();
			nvc["deptids"] = ToString(DeptIDs);
			nvc["secid"] = SecID.ToString();
			nvc["empid"] = EmpID.ToString();
			nvc["empids"] = ToString(EmpIDs);
			nvc["etype"] = EC.GetES().ToString();
			nvc["empname"] = EmpNameLike;
			nvc["condition"] = AddtionalCondition == null ? "" : AddtionalCondition.Exp;
			return nvc;
		}

		/// <summary>写成 键=值&amp;… 的形式，可由 FromString 读回</summary>
		public override string ToString()
		{
			NameValueCollection nvc = ToNameValueCollection();
			StringBuilder sb = new StringBuilder();
			foreach (string key in nvc.Keys)
				sb.Append(sb.Length == 0 ? "" : "&").Append(key).Append('=').Append(Uri.EscapeDataString(nvc[key]));
			return sb.ToString();
		}

		public void FromString(string s)
		{
			NameValueCollection nvc = new NameValueCollection();
			foreach (string pair in (s ?? "").Split('&'))
			{
				// Pairs without '=' or with an empty key (index 0) are skipped; the value is
				// everything after the first '=', unescaped.
				int i = pair.IndexOf('=');
				if (i > 0)
					nvc[pair.Substring(0, i)] = Uri.UnescapeDataString(pair.Substring(i + 1));
			}
			// No context is passed; a string from ToString carries viewpoint whenever it carries
			// fromdate, so the TimeScope built there takes its viewpoint from the string.
			FromNameValueCollection(nvc, null);
		}

		/// <summary>数据范围（权限范围）</summary>
		public Salary.Purview.Scope Scope;

		/// <summary>
		/// 运行范围加上所选的预定义条件（其表达式与人员类型）和所选的人员（inlist 为人员 ID）后的结果
		/// </summary>
		public static RuntimeInfo Compress(RuntimeInfo info, string preCondition, ArrayList inlist, Context context)
		{
			// Works on a clone so the caller's arrays, time and condition stay unchanged.
			RuntimeInfo result = info.Clone();
			if (preCondition != null)
			{
				// Single quotes in the name are doubled for the DataTable.Select filter; only the
				// first row with that name is used, and an unknown name leaves the cloned
				// condition and types as they were.
				DataRow[] rows = Salary.Common.Expression.Expression.PreCondition.Condition.Select("Name='" + preCondition.Replace("'", "''") + "'");
				if (rows.Length >= 1)
				{
					WhereBuilder wb = new WhereBuilder();
					// The existing condition and the predefined expression are combined with AND,
					// so both must hold.
					wb.AddAnd(result.AddtionalCondition.Exp);
					wb.AddAnd((string)rows[0]["Expression"]);
					result.AddtionalCondition = new Salary.Common.Expression.Expression(wb.ToString());
					// A non-string Etype such as DBNull leaves the types unchanged; otherwise EC
					// is combined with the predefined types through EC.And.
					if (rows[0]["Etype"] is string)
						result.EC = result.EC.And(new EtypeSelection((string)rows[0]["Etype"]).AllEtypes);
				}
			}
			// inlist must hold boxed ints or ToArray(typeof(int)) throws; a nonzero EmpID still
			// wins over these EmpIDs in Clause.
			if (inlist != null && inlist.Count > 0)
				result.EmpIDs = (int[])inlist.ToArray(typeof(int));
			return result;
		}

		public RuntimeInfo Clone()
		{
			// MemberwiseClone copies the int and string fields and shares Scope; the lines below
			// replace each mutable member with a new instance so changes to the copy don't reach
			// the original.
			RuntimeInfo info = (RuntimeInfo)MemberwiseClone();
			if (Time != null)
				info.Time = Time.IsRaw() ? new RawVersionTimeScope(Time.FromDate, Time.ToDate) : new TimeScope(Time.FromDate, Time.ToDate, Time.ViewPoint);
			info.EC = EC.GetES().AllEtypes;
			info.DeptIDs = (int[])DeptIDs.Clone();
			info.EmpIDs = (int[])EmpIDs.Clone();
			info.AddtionalCondition = new Salary.Common.Expression.Expression(AddtionalCondition == null ? "" : AddtionalCondition.Exp);
			return info;
		}

		/// <summary>全部条件</summary>
		public string Clause(Context context)
		{
			// Both the employee and the department parts are included.
			return Clause(context, true, true);
		}

		/// <summary>
		/// 选择条件（字段不带表名，由 TableClause 补上）；没有任何选择时为空串。
		/// employee：人员、人员类型、姓名和附加条件；department：单位和科室。
		/// </summary>
		public string Clause(Context context, bool employee, bool department)
		{
			WhereBuilder wb = new WhereBuilder();
			if (department)
			{
				// A single department overrides the list, while the section filter is added
				// independently; e.g. DeptID 0, DeptIDs {3,5} and SecID 7 give the department
				// field "in (3,5)" AND the section field "=7".
				if (DeptID != 0)
					wb.AddAnd(DataField.DeptID.FieldName + "=" + DeptID);
				else if (DeptIDs.Length > 0)
					wb.AddAnd(DataField.DeptID.FieldName + " in (" + ToString(DeptIDs) + ")");
				if (SecID != 0)
					wb.AddAnd(DataField.SecID.FieldName + "=" + SecID);
			}
			if (employee)
			{
				if (EmpID != 0)
					wb.AddAnd(DataField.EmpID.FieldName + "=" + EmpID);
				else if (EmpIDs.Length > 0)
					wb.AddAnd(DataField.EmpID.FieldName + " in (" + ToString(EmpIDs) + ")");
				if (EC.Count > 0)
					wb.AddAnd(EC.ToConditionString());
				if (EmpNameLike != null && EmpNameLike != "")
					wb.AddAnd(DataField.EmpName.FieldName + " like " + context.db.DBString("%" + EmpNameLike + "%"));
				if (AddtionalCondition != null && AddtionalCondition.Exp != "")
					wb.AddAnd(AddtionalCondition.ToSql(context));
			}
			return wb.ToString();
		}

		/// <summary>取得满足条件的对象在 table 中的键值的查询语句</summary>
		public string QuickIDsSQL(Salary.Common.Field.DataTable table, Context context, bool distinct)
		{
			// A null Time falls back to the current work month for both the time and the version
			// filters.
			TimeScope time = Time ?? new TimeScope(context);
			string clause = Clause(context);
			TableClause tc = new TableClause();
			tc.AddTable(table);
			tc.AddTable(clause);
			StringBuilder fields = new StringBuilder();
			foreach (DataField f in table.KeyFields)
				fields.Append(fields.Length == 0 ? "" : ",").Append(table.TableName).Append('.').Append(f.FieldName);
			WhereBuilder wb = new WhereBuilder();
			wb.AddAnd(tc.BuildRelationSql());
			wb.AddAnd(tc.BuildTimeSql(time, context));
			wb.AddAnd(tc.BuildVersionSql(time, context));
			wb.AddAnd(tc.AttechFieldPrefix(clause));
			// distinct removes duplicate key tuples that joins to the clause's other tables can
			// produce.
			return "select " + (distinct ? "distinct " : "") + fields + " from " + tc.FromTableString(time, context) + wb.EndString() + "order by " + fields;
		}

		/// <summary>满足条件的对象在 table 中的键值，每个对象一组</summary>
		public int[][] QuickIDs(Salary.Common.Field.DataTable table, Context context)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			// Always distinct and ordered by key, so rows come back unique and sorted.
			context.ExecuteReader(QuickIDsSQL(table, context, true));
			try
			{
				while (context.Reader.Read())
				{
					// One int per selected column, i.e. per key field of the table.
					int[] ids = new int[context.Reader.FieldCount];
					for (int i = 0; i < ids.Length; i++)
						ids[i] = Convert.ToInt32(context.Reader.GetValue(i));
					list.Add(ids);
				}
			}
			finally
			{
				// Closed in finally so a failed read or conversion does not leave the context's
				// reader open.
				context.Reader.Close();
			}
			return (int[][])list.ToArray(typeof(int[]));
		}
	}
}
