/*
 * One version of an extended property rule. It names an ext_ table and holds a filter, a
 * condition, an access mode and assignments, which the detail XML stores with the table by name
 * only. The table definition is loaded on demand through ExtProperty. Execute writes one update
 * over the employees chosen by idCondition, where each assigned value is a correlated subquery
 * over that employee's ext_ rows valid on the date.
 */
using System;
using System.Xml;
using Salary.Common.Context;
using Salary.DataConfig.Field;
using Salary.Rule.Common;

namespace Salary.Rule.ExtProperty
{
	/// <summary>
	/// 扩展属性计算方法的一个版本：从人员在扩展属性表（ext_表名）中当时有效、满足过滤条件的记录，
	/// 按取值方式（求和、键最大时值、键最小时值；没有记录时清零或不变）算出各赋值项写入工资项目。
	/// </summary>
	[Serializable]
	public class ExtPropertyRule : RuleVersion
	{
		private string _TableName = "";
		[NonSerialized]
		private ExtTable _ExtProperty;
		private SetItemCollection _ValueSettings = new SetItemCollection();
		private Salary.Common.Expression.Expression _Condition = new Salary.Common.Expression.Expression();
		private Salary.Common.Expression.Expression _Filter = new Salary.Common.Expression.Expression();
		private int _AccessMode = 1;

		public ExtPropertyRule()
		{
		}

		public ExtPropertyRule(RuleData rule)
		{
			Rule = rule;
		}

		/// <summary>扩展属性表（按需从数据库读出定义）</summary>
		public ExtTable ExtProperty
		{
			get
			{
				// Reloads when nothing is cached or when the cached table name no longer matches
				// _TableName, for example after ReadDetail clears the cache. The load opens and
				// closes its own SystemContext, created with a null logon, separate from any
				// caller's context.
				if (_ExtProperty == null || _ExtProperty.TableName != _TableName)
				{
					Context context = new SystemContext(null);
					_ExtProperty = new ExtTable(_TableName, context);
					context.Close();
					// The name is set back explicitly after loading, so the next get finds a match
					// and does not reload.
					_ExtProperty.TableName = _TableName;
				}
				return _ExtProperty;
			}
			// Assigning null clears the name, and the next get then loads a table for the empty
			// name.
			set { _ExtProperty = value; _TableName = value == null ? "" : value.TableName; }
		}

		public SetItemCollection ValueSettings { get { return _ValueSettings; } }
		public Salary.Common.Expression.Expression Condition { get { return _Condition; } set { _Condition = value; } }
		public Salary.Common.Expression.Expression Filter { get { return _Filter; } set { _Filter = value; } }
		/// <summary>1 求和没有时清零，2 键最大时值没有时清零，3 键最小时值没有时清零，4-6 同前而没有时不变</summary>
		public int AccessMode { get { return _AccessMode; } set { _AccessMode = value; } }

		protected override void WriteDetail(XmlElement detail)
		{
			// Goes through the ExtProperty getter, so saving can load the table definition from
			// the database.
			Set(detail, "table", ExtProperty.TableName);
			Set(detail, "mode", _AccessMode.ToString());
			Set(detail, "condition", _Condition.Exp);
			Set(detail, "filter", _Filter.Exp);
			_ValueSettings.Write(detail);
		}

		protected override void ReadDetail(XmlElement detail)
		{
			_TableName = detail.GetAttribute("table");
			_ExtProperty = null;
			// A missing mode means 1; any other non-numeric text makes int.Parse throw.
			_AccessMode = detail.GetAttribute("mode") == "" ? 1 : int.Parse(detail.GetAttribute("mode"));
			_Condition = new Salary.Common.Expression.Expression(detail.GetAttribute("condition"));
			_Filter = new Salary.Common.Expression.Expression(detail.GetAttribute("filter"));
			_ValueSettings = SetItemCollection.Read(detail);
		}

		/// <summary>
		/// 对 idCondition（employeefix 的 emp_id 条件）选定的人员按 date 有效的扩展属性记录赋值，返回修改的行数
		/// </summary>
		public long Execute(string idCondition, DateTime date, Context context)
		{
			ExtTable table = ExtProperty;
			// A version without a table name stops here, before any SQL is built.
			if (table.TableName == "")
				throw new Salary.SystemFramework.ApplicationException("扩展属性计算方法" + Name + "没有选择扩展属性表。");
			string d = context.db.DBString(date);
			// rows is the shared from/where tail of every subquery. It selects this employee's
			// rows whose implement and disable dates both include date, narrowed by the filter
			// when one is set.
			string rows = " from ext_" + table.TableName + " x where x.emp_id=employeefix.emp_id and x.implement_date<=" + d + " and x.disable_date>=" + d
				+ (_Filter.Exp.Trim() == "" ? "" : " and (" + _Filter.ToSql(context) + ")");
			// Modes 1 and 4 give 0 (sum), 2 and 5 give 1 (value at the largest key), 3 and 6 give
			// 2 (value at the smallest key); for example, mode 5 gives (5-1)%3 = 1.
			int mode = (_AccessMode - 1) % 3;
			// Modes 1 to 3 clear the field when no row exists; modes 4 to 6 leave it unchanged.
			bool clear = _AccessMode <= 3;
			// An empty KeyField falls back to ordering by implement_date.
			string key = table.KeyField == "" ? "implement_date" : table.KeyField;
			string sql = "update employeefix join employeeunfix on employeefix.emp_id=employeeunfix.emp_id left join departmentfix on employeefix.dept_id=departmentfix.dept_id set "
				+ _ValueSettings.SetClause(context, delegate(string v)
				{
					// Mode 0 sums the expression over all rows. Modes 1 and 2 take the value from
					// the first row, ordered by the key descending or ascending and cut with limit
					// 1.
					string one = mode == 0 ? "(select sum(" + v + ")" + rows + ")"
						: "(select " + v + rows + " order by x." + key + (mode == 1 ? " desc" : "") + " limit 1)";
					// coalesce turns the null that an empty subquery returns into 0, so the
					// clearing modes write 0 when there are no rows.
					return clear ? "coalesce(" + one + ",0)" : one;
				})
				+ " where employeefix." + idCondition;
			// Without clearing, employees with no matching row are excluded from the update, so
			// their fields stay as they are.
			if (!clear)
				sql += " and exists (select 1" + rows + ")";
			if (Rule != null && Rule.ES != null && Rule.ES.ToConditionString() != "1=1")
				sql += " and employeefix." + Rule.ES.ToConditionString();
			if (_Condition.Exp.Trim() != "")
				sql += " and (" + _Condition.ToSql(context) + ")";
			return context.ExecuteNonQuery(sql);
		}
	}
}
