/*
 * One version of a complex parameter rule: parameter tables with an alias and a join relation
 * each, a condition, a where clause, an access mode and a list of assignments. WriteDetail and
 * ReadDetail keep these in the version's detail XML. Execute turns them into a single update. It
 * joins employees to the parameter instances valid on the date, aggregates each assignment
 * expression per employee in a subquery, and sets the target fields from that subquery's columns.
 */
using System;
using System.Collections;
using System.Xml;
using Salary.Common.Context;
using Salary.Rule.Common;
using Salary.Rule.Parameter;

namespace Salary.Rule.Complex
{
	/// <summary>
	/// 复合参数计算方法的一个版本：按关系把若干参数表（别名.div_n / 别名.val_n）与人员连接，
	/// 满足 where 条件的取值（查询取一行，求和取合计）按各赋值项写入工资项目。
	/// </summary>
	[Serializable]
	public class ComplexRule : RuleVersion
	{
		private ComplexRuleParameterTableCollection _Tables = new ComplexRuleParameterTableCollection();
		private SetItemCollection _ValueSettings = new SetItemCollection();
		private Salary.Common.Expression.Expression _Condition = new Salary.Common.Expression.Expression();
		private Salary.Common.Expression.Expression _WhereClause = new Salary.Common.Expression.Expression();
		/// <summary>
		/// Mode 1 aggregates with max and mode 2 with sum; ReadDetail maps any stored mode other
		/// than 2 to 1.
		/// </summary>
		private int _AccessMode = 1;

		public ComplexRule()
		{
		}

		public ComplexRule(RuleData rule)
		{
			Rule = rule;
		}

		public ComplexRuleParameterTableCollection Tables { get { return _Tables; } }
		public SetItemCollection ValueSettings { get { return _ValueSettings; } }
		public Salary.Common.Expression.Expression Condition { get { return _Condition; } set { _Condition = value; } }
		public Salary.Common.Expression.Expression WhereClause { get { return _WhereClause; } set { _WhereClause = value; } }
		/// <summary>1 查询，2 求和</summary>
		public int AccessMode { get { return _AccessMode; } set { _AccessMode = value; } }

		protected override void WriteDetail(XmlElement detail)
		{
			Set(detail, "mode", _AccessMode.ToString());
			Set(detail, "condition", _Condition.Exp);
			Set(detail, "where", _WhereClause.Exp);
			foreach (ComplexRuleParameterTable t in _Tables)
			{
				XmlElement e = Add(detail, "Table");
				// A missing table is stored as param 0; ReadDetail reads the attribute with
				// int.Parse, so it must always be numeric.
				Set(e, "param", t.Table == null ? "0" : t.Table.ID.ToString());
				Set(e, "alias", t.Alias);
				Set(e, "relation", t.Relation == null ? "" : t.Relation.Exp);
			}
			_ValueSettings.Write(detail);
		}

		protected override void ReadDetail(XmlElement detail)
		{
			_AccessMode = detail.GetAttribute("mode") == "2" ? 2 : 1;
			_Condition = new Salary.Common.Expression.Expression(detail.GetAttribute("condition"));
			_WhereClause = new Salary.Common.Expression.Expression(detail.GetAttribute("where"));
			_Tables = new ComplexRuleParameterTableCollection();
			foreach (XmlElement e in Children(detail, "Table"))
			{
				ComplexRuleParameterTable t = new ComplexRuleParameterTable();
				// Only the id is known at this point; ComplexDataAccess replaces this stub with
				// the loaded Parameter.
				t.Table = new Parameter.Parameter(int.Parse(e.GetAttribute("param")), "");
				t.Alias = e.GetAttribute("alias");
				t.Relation = new Salary.Common.Expression.Expression(e.GetAttribute("relation"));
				_Tables.Add(t);
			}
			_ValueSettings = SetItemCollection.Read(detail);
		}

		/// <summary>
		/// 对 idCondition（employeefix 的 emp_id 条件）选定的人员按参数表在 date 有效的版本赋值，返回修改的行数
		/// </summary>
		public long Execute(string idCondition, DateTime date, Context context)
		{
			// With no assignments, nothing is updated and no SQL is run.
			if (_ValueSettings.Count == 0)
				return 0;
			// The base employee and department join appears twice: here as the subquery's from
			// clause, and again as the update target.
			string from = "employeefix join employeeunfix on employeefix.emp_id=employeeunfix.emp_id left join departmentfix on employeefix.dept_id=departmentfix.dept_id";
			foreach (ComplexRuleParameterTable t in _Tables)
			{
				// Each parameter table resolves to its instance valid on date. A missing instance
				// aborts the whole run with an ApplicationException before any SQL executes.
				ParameterInstance inst = ParameterInstanceDataAccess.SearchAt(t.Table, date, context);
				if (inst == null)
					throw new Salary.SystemFramework.ApplicationException("参数表" + t.Table.ID + "在" + Fetch.Common.DateFormat.Format(date, "yyyy-MM-dd") + "没有有效的数据。");
				// An empty relation joins every instance row to every employee (1=1), so the
				// condition or the where clause has to narrow the rows. For example, alias p with
				// relation p.div_1=employeefix.dept_id matches rows by department.
				from += " join " + inst.TableName + " " + t.Alias + " on " + (t.Relation == null || t.Relation.Exp.Trim() == "" ? "1=1" : t.Relation.ToSql(context));
			}
			// idCondition gets the employeefix prefix, so it must start with a column of that
			// table, such as an emp_id condition.
			string where = "employeefix." + idCondition;
			// The rule's ES condition is added only when it is something other than 1=1.
			if (Rule != null && Rule.ES != null && Rule.ES.ToConditionString() != "1=1")
				where += " and employeefix." + Rule.ES.ToConditionString();
			if (_Condition.Exp.Trim() != "")
				where += " and (" + _Condition.ToSql(context) + ")";
			if (_WhereClause.Exp.Trim() != "")
				where += " and (" + _WhereClause.ToSql(context) + ")";
			// In query mode, max yields a single value per employee, the largest if several rows
			// match; in sum mode, all matching rows are added up.
			string agg = _AccessMode == 2 ? "sum" : "max";
			string sql = "update employeefix join employeeunfix on employeefix.emp_id=employeeunfix.emp_id left join departmentfix on employeefix.dept_id=departmentfix.dept_id"
				+ " join (select employeefix.emp_id as c_emp_id";
			for (int i = 0; i < _ValueSettings.Count; i++)
				sql += "," + agg + "(" + _ValueSettings[i].Exp.ToSql(context) + ") as c_" + i;
			// Grouping by emp_id gives the subquery one row per employee, with columns c_0 to
			// c_n-1, one per assignment. Employees with no matching row drop out of the inner join
			// and keep their current values.
			sql += " from " + from + " where " + where + " group by employeefix.emp_id) c on c.c_emp_id=employeefix.emp_id set ";
			int n = 0;
			// n increases as SetClause walks the items in the same order as the loop above, so
			// item i is set from c.c_i; two items give T.a=c.c_0,T.b=c.c_1.
			sql += _ValueSettings.SetClause(context, delegate(string v) { return "c.c_" + (n++); });
			return context.ExecuteNonQuery(sql);
		}
	}

	/// <summary>复合计算方法用到的一个参数表：别名与连接关系</summary>
	[Serializable]
	public class ComplexRuleParameterTable
	{
		private Parameter.Parameter _Table;
		private string _Alias = "";
		private Salary.Common.Expression.Expression _Relation = new Salary.Common.Expression.Expression();

		public Parameter.Parameter Table { get { return _Table; } set { _Table = value; } }
		public string Alias { get { return _Alias; } set { _Alias = value; } }
		public Salary.Common.Expression.Expression Relation { get { return _Relation; } set { _Relation = value; } }
	}

	[Serializable]
	public class ComplexRuleParameterTableCollection : CollectionBase
	{
		public ComplexRuleParameterTable this[int index]
		{
			get { return (ComplexRuleParameterTable)List[index]; }
			set { List[index] = value; }
		}

		public int Add(ComplexRuleParameterTable t)
		{
			return List.Add(t);
		}

		public void Insert(int index, ComplexRuleParameterTable t)
		{
			List.Insert(index, t);
		}
	}
}
