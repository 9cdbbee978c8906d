/*
 * Holds one parameter-rule version: parameter table ID, call type, run condition, one expression
 * per heading and a target salary field per value column, kept in XML through
 * WriteDetail/ReadDetail. SetParameter realigns the heading and value settings to a Parameter
 * definition by name. Execute finds the parameter instance valid on the given date and groups its
 * data table by the headings that have expressions. It then joins those groups to each employee on
 * the expressions and updates the chosen salary fields in one UPDATE.
 */
using System;
using System.Collections;
using System.Xml;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Rule.Common;

namespace Salary.Rule.Parameter
{
	/// <summary>
	/// 参数计算方法的一个版本：用人员的表达式对应参数表的各标题，从参数表当时的版本取数值（查询取匹配行，求和取匹配行之和）
	/// 写入各数值列对应的工资项目。标题的表达式为空时不按该标题匹配。
	/// </summary>
	[Serializable]
	public class ParamRule : RuleVersion
	{
		/// <summary>
		/// Stored in XML as its integer value. In Execute, Sum adds the values of matching rows and
		/// Query takes their max.
		/// </summary>
		public enum ParamCallType
		{
			Query = 1,
			Sum = 2
		}

		private int _ParamID;
		private ParamCallType _CallType = ParamCallType.Query;
		private Salary.Common.Expression.Expression _Condition = new Salary.Common.Expression.Expression();
		private ArrayList _Divs = new ArrayList();
		private NameValueCollection _Vals = new NameValueCollection();

		/// <summary>参数表 ID</summary>
		public int ParamID { get { return _ParamID; } set { _ParamID = value; } }
		public ParamCallType CallType { get { return _CallType; } set { _CallType = value; } }
		/// <summary>运行条件</summary>
		public Salary.Common.Expression.Expression Condition { get { return _Condition; } }
		/// <summary>各标题对应的表达式（Name 为标题名）</summary>
		public ArrayList Divs { get { return _Divs; } }
		/// <summary>各数值列（Text）写入的工资项目（Value，空为不写）</summary>
		public NameValueCollection Vals { get { return _Vals; } }

		/// <summary>按参数表的定义重排标题表达式和数值列，保留同名的设置</summary>
		public void SetParameter(Parameter p)
		{
			_ParamID = p.ID;
			ArrayList divs = new ArrayList();
			// The result follows p.Divs order. An old expression is kept when its Name equals the
			// heading name (the last such match wins), and expressions for headings not in p are
			// dropped.
			foreach (ParamDiv d in p.Divs)
			{
				Salary.Common.Expression.Expression e = new Salary.Common.Expression.Expression();
				e.Name = d.Name;
				foreach (Salary.Common.Expression.Expression old in _Divs)
					if (old.Name == d.Name)
						e.Exp = old.Exp;
				divs.Add(e);
			}
			_Divs = divs;
			NameValueCollection vals = new NameValueCollection();
			foreach (ParameterVal v in p.Vals)
			{
				// Each value column starts unmapped and takes the field of an earlier entry with
				// the same Text, so a renamed column loses its mapping.
				NameValue nv = new NameValue(v.Name, "");
				for (int i = 0; i < _Vals.Count; i++)
					if (_Vals[i].Text == v.Name)
						nv.Value = _Vals[i].Value;
				vals.Add(nv);
			}
			_Vals = vals;
		}

		protected override void WriteDetail(XmlElement detail)
		{
			Set(detail, "param", _ParamID.ToString());
			Set(detail, "call", ((int)_CallType).ToString());
			Set(detail, "condition", _Condition.Exp);
			foreach (Salary.Common.Expression.Expression e in _Divs)
			{
				XmlElement x = Add(detail, "Div");
				Set(x, "name", e.Name);
				Set(x, "exp", e.Exp);
			}
			for (int i = 0; i < _Vals.Count; i++)
			{
				XmlElement x = Add(detail, "Val");
				Set(x, "name", _Vals[i].Text);
				Set(x, "field", _Vals[i].Value);
			}
		}

		protected override void ReadDetail(XmlElement detail)
		{
			// A missing param attribute gives 0, and any call value other than "2" reads as Query.
			_ParamID = detail.GetAttribute("param") == "" ? 0 : int.Parse(detail.GetAttribute("param"));
			_CallType = detail.GetAttribute("call") == "2" ? ParamCallType.Sum : ParamCallType.Query;
			_Condition = new Salary.Common.Expression.Expression(detail.GetAttribute("condition"));
			_Divs = new ArrayList();
			foreach (XmlElement x in Children(detail, "Div"))
			{
				Salary.Common.Expression.Expression e = new Salary.Common.Expression.Expression(x.GetAttribute("exp"));
				e.Name = x.GetAttribute("name");
				_Divs.Add(e);
			}
			_Vals = new NameValueCollection();
			foreach (XmlElement x in Children(detail, "Val"))
				_Vals.Add(new NameValue(x.GetAttribute("name"), x.GetAttribute("field")));
		}

		/// <summary>
		/// 对 idCondition（employeefix 的 emp_id 条件）选定、符合人员类型和运行条件的人员，
		/// 按参数表在 date 有效的版本取值写入工资项目，返回修改的行数。
		/// </summary>
		public long Execute(string idCondition, DateTime date, Context context)
		{
			Parameter p = ParameterDataAccess.SearchByID(_ParamID, context);
			if (p == null)
				throw new Salary.SystemFramework.ApplicationException("参数计算方法" + Name + "的参数表不存在。");
			ParameterInstance inst = ParameterInstanceDataAccess.SearchAt(p, date, context);
			if (inst == null)
				throw new Salary.SystemFramework.ApplicationException("参数表" + p.Name + "在" + DateFormat.Format(date, "yyyy-MM-dd") + "没有有效的数据。");
			string keys = "", on = "", sets = "", vals = "";
			// Heading i maps to column div_(i+1) of the instance table. A blank expression leaves
			// that heading out of both the GROUP BY keys and the join.
			for (int i = 0; i < _Divs.Count; i++)
			{
				Salary.Common.Expression.Expression e = (Salary.Common.Expression.Expression)_Divs[i];
				if (e.Exp.Trim() == "")
					continue;
				keys += (keys == "" ? "" : ",") + "div_" + (i + 1);
				on += (on == "" ? "" : " and ") + "p.div_" + (i + 1) + "=(" + e.ToSql(context) + ")";
			}
			// At least one heading needs an expression, otherwise the join would have no ON
			// condition.
			if (on == "")
				throw new Salary.SystemFramework.ApplicationException("参数计算方法" + Name + "没有设置标题对应的表达式。");
			for (int i = 0; i < _Vals.Count; i++)
			{
				string field = _Vals[i].Value;
				if (field == null || field.Trim() == "")
					continue;
				Salary.Common.Field.DataField df = new Salary.Common.Field.DataField(field, "");
				// A non-blank field that does not resolve to a table aborts the whole run instead
				// of being skipped.
				if (df.Table == null)
					throw new Salary.SystemFramework.ApplicationException("工资项目" + field + "不存在。");
				// Grouping merges rows with equal keys, so each value column is aggregated. For
				// example, expressions on headings 1 and 3 with value 2 mapped under Sum give
				// "select div_1,div_3,sum(val_2) as val_2 from T group by div_1,div_3".
				vals += "," + (_CallType == ParamCallType.Sum ? "sum(val_" + (i + 1) + ")" : "max(val_" + (i + 1) + ")") + " as val_" + (i + 1);
				sets += (sets == "" ? "" : ",") + df.TableName + "." + field + "=p.val_" + (i + 1);
			}
			// With no mapped fields there is nothing to set, so zero rows are reported.
			if (sets == "")
				return 0;
			// The subquery is inner-joined, so employees with no matching parameter row keep their
			// current salary values.
			string sql = "update employeefix join employeeunfix on employeefix.emp_id=employeeunfix.emp_id"
				+ " left join departmentfix on employeefix.dept_id=departmentfix.dept_id"
				+ " join (select " + keys + vals + " from " + inst.TableName + " group by " + keys + ") p on " + on
				+ " set " + sets + " where employeefix." + idCondition;
			// Applies the same employee-type filter as FormulaRule.Execute.
			if (Rule != null && Rule.ES != null && Rule.ES.ToConditionString() != "1=1")
				sql += " and employeefix." + Rule.ES.ToConditionString();
			if (_Condition.Exp.Trim() != "")
				sql += " and (" + _Condition.ToSql(context) + ")";
			return context.ExecuteNonQuery(sql);
		}
	}
}
