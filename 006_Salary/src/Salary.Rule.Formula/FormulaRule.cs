/*
 * Defines one version of a formula rule, which sets a salary field from an ordered list of
 * condition/expression items, and stores it as XML detail. Execute turns the items into a single
 * SQL UPDATE with a CASE expression. For each matching employee the first item whose condition
 * holds wins, and rows where no condition holds keep their value. The rows touched are limited by
 * the caller's emp_id condition, the rule's employee-type selection and the rule's own running
 * condition. Describe renders the same settings as indented text lines.
 */
using System;
using System.Collections;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Rule.Common;

namespace Salary.Rule.Formula
{
	/// <summary>
	/// 公式计算方法的一个版本：对一个工资项目，按顺序取第一个条件成立的公式项的表达式赋值；运行条件限定人员。
	/// </summary>
	[Serializable]
	public class FormulaRule : RuleVersion
	{
		private DataField _Field = null;
		private Salary.Common.Expression.Expression _Condition = new Salary.Common.Expression.Expression();
		private FormulaItemCollection _Items = new FormulaItemCollection();

		public FormulaRule()
		{
		}

		public FormulaRule(RuleData rule)
		{
			Rule = rule;
		}

		/// <summary>赋值的工资项目</summary>
		public DataField Field { get { return _Field; } set { _Field = value; } }
		/// <summary>运行条件</summary>
		public Salary.Common.Expression.Expression Condition { get { return _Condition; } }
		public FormulaItemCollection Items { get { return _Items; } }

		protected override void WriteDetail(XmlElement detail)
		{
			// No field is written as "", and ReadDetail reads "" back as null.
			Set(detail, "field", _Field == null ? "" : _Field.FieldName);
			Set(detail, "condition", _Condition.Exp);
			foreach (FormulaItem item in _Items)
			{
				XmlElement e = Add(detail, "Item");
				Set(e, "exp", item.Exp.Exp);
				Set(e, "condition", item.Condition.Exp);
				Set(e, "description", item.Description);
			}
		}

		protected override void ReadDetail(XmlElement detail)
		{
			// The field is rebuilt from its name with an empty description.
			_Field = detail.GetAttribute("field") == "" ? null : new DataField(detail.GetAttribute("field"), "");
			_Condition = new Salary.Common.Expression.Expression(detail.GetAttribute("condition"));
			// The old items are replaced, and the new ones keep the order of the Item elements.
			_Items = new FormulaItemCollection();
			foreach (XmlElement e in Children(detail, "Item"))
			{
				FormulaItem item = new FormulaItem(this);
				item.Exp.Exp = e.GetAttribute("exp");
				item.Condition.Exp = e.GetAttribute("condition");
				item.Description = e.GetAttribute("description");
				_Items.Add(item);
			}
		}

		/// <summary>
		/// 对满足 idCondition（employeefix 的 emp_id 条件）、人员类型和运行条件的人员，
		/// 把项目赋为第一个条件成立的公式项的值（都不成立则不变），返回修改的行数。
		/// </summary>
		public long Execute(string idCondition, Context context)
		{
			// Fails unless a field with a name and a table is set, because the SQL target needs
			// both.
			if (_Field == null || _Field.FieldName == null || _Field.FieldName == "" || _Field.Table == null)
				throw new Salary.SystemFramework.ApplicationException("公式计算方法" + Name + "没有设置赋值的工资项目。");
			if (_Items.Count == 0)
				return 0;
			string target = _Field.TableName + "." + _Field.FieldName;
			System.Text.StringBuilder sql = new System.Text.StringBuilder();
			sql.Append("update employeefix join employeeunfix on employeefix.emp_id=employeeunfix.emp_id");
			sql.Append(" left join departmentfix on employeefix.dept_id=departmentfix.dept_id");
			sql.Append(" set ").Append(target).Append("=case");
			foreach (FormulaItem item in _Items)
			{
				// A blank condition becomes 1=1, which matches every row. For example, for the
				// items (A, x), (blank, y), (B, z) the CASE is "when A then x when 1=1 then y when
				// B then z", so z is never chosen.
				string when = item.Condition.Exp.Trim() == "" ? "1=1" : item.Condition.ToSql(context);
				sql.Append(" when (").Append(when).Append(") then (").Append(item.Exp.ToSql(context)).Append(")");
			}
			// The ELSE branch keeps the current value. idCondition follows "employeefix.", so it
			// must start with a column of that table, for example an emp_id test.
			sql.Append(" else ").Append(target).Append(" end where employeefix.").Append(idCondition);
			if (Rule != null && Rule.ES != null)
			{
				string es = Rule.ES.ToConditionString();
				// A selection that yields the trivial 1=1 adds nothing.
				if (es != "1=1")
					sql.Append(" and employeefix.").Append(es);
			}
			if (_Condition.Exp.Trim() != "")
				sql.Append(" and (").Append(_Condition.ToSql(context)).Append(")");
			// Returns the affected-row count that the database reports.
			return context.ExecuteNonQuery(sql.ToString());
		}

		public void Describe(int deep, ArrayList list)
		{
			// The first line holds the field and the running condition, and each item follows one
			// level deeper.
			list.Add(new DescriptionItem("赋值项目 " + (_Field == null ? "" : _Field.FieldName) + (_Condition.Exp == "" ? "" : "，运行条件 " + _Condition.Exp), deep));
			foreach (FormulaItem item in _Items)
				list.Add(new DescriptionItem((item.Condition.Exp == "" ? "" : "如果 " + item.Condition.Exp + " 则") + " = " + item.Exp.Exp
					+ (item.Description == "" ? "" : " （" + item.Description + "）"), deep + 1));
		}
	}

	/// <summary>
	/// 公式的一项：条件与表达式
	/// </summary>
	[Serializable]
	public class FormulaItem
	{
		private readonly FormulaRule _Formula;
		private Salary.Common.Expression.Expression _Exp = new Salary.Common.Expression.Expression();
		private Salary.Common.Expression.Expression _Condition = new Salary.Common.Expression.Expression();
		private string _Description = "";

		public FormulaItem(FormulaRule formula)
		{
			_Formula = formula;
		}

		public Salary.Common.Expression.Expression Exp { get { return _Exp; } }
		public Salary.Common.Expression.Expression Condition { get { return _Condition; } }
		public string Description { get { return _Description; } set { _Description = value; } }
	}

	[Serializable]
	public class FormulaItemCollection : CollectionBase
	{
		public FormulaItem this[int index]
		{
			get { return (FormulaItem)List[index]; }
			set { List[index] = value; }
		}

		public int Add(FormulaItem item)
		{
			return List.Add(item);
		}

		public void Insert(int index, FormulaItem item)
		{
			List.Insert(index, item);
		}
	}
}
