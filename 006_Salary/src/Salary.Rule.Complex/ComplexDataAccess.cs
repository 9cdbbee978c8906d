/*
 * Finds versions of the complex parameter rule. Before returning them, it replaces each referenced
 * parameter table stub with the full Parameter loaded by its id, together with that parameter's
 * detail.
 */
using System;
using Salary.Common.Context;
using Salary.Rule.Common;

namespace Salary.Rule.Complex
{
	/// <summary>
	/// 复合参数计算方法版本的查找（参数表读入定义）
	/// </summary>
	public class ComplexDataAccess
	{
		public static ComplexRule SearchByID(string id, Context context)
		{
			RuleVersion[] list = RuleVersion.Search(typeof(ComplexRule), "version_id=" + context.db.DBString(id), context);
			return list.Length == 0 ? null : LoadTables((ComplexRule)list[0], context);
		}

		/// <summary>计算方法的版本，当前工作日期有效的在前</summary>
		public static ComplexRule[] SearchByRule(RuleData rule, Context context)
		{
			ComplexRule first = (ComplexRule)RuleVersion.SearchFirst(typeof(ComplexRule), rule, context);
			// Returns at most one version, the one SearchFirst picks, wrapped in an array; the
			// array is empty when the rule has no version.
			return first == null ? new ComplexRule[0] : new ComplexRule[] { LoadTables(first, context) };
		}

		private static ComplexRule LoadTables(ComplexRule c, Context context)
		{
			foreach (ComplexRuleParameterTable t in c.Tables)
			{
				Salary.Rule.Parameter.Parameter p = Salary.Rule.Parameter.ParameterDataAccess.SearchByID(t.Table.ID, context);
				// A table whose parameter is not found keeps the id-only stub that ReadDetail
				// created.
				if (p != null)
				{
					p.LoadDetail(context);
					t.Table = p;
				}
			}
			return c;
		}
	}
}
