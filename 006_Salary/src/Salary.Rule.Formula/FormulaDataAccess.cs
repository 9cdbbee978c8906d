/*
 * Finds stored formula-rule versions through RuleVersion's search helpers. It matches version_id
 * or rule_id, with the ID quoted by context.db.DBString, and returns either one version or the
 * rule's full list with the rule attached to each.
 */
using System;
using Salary.Common.Context;
using Salary.Rule.Common;

namespace Salary.Rule.Formula
{
	/// <summary>
	/// 公式计算方法版本的查找
	/// </summary>
	public class FormulaDataAccess
	{
		public static FormulaRule SearchByID(string id, Context context)
		{
			RuleVersion[] list = RuleVersion.Search(typeof(FormulaRule), "version_id=" + context.db.DBString(id), context);
			return list.Length == 0 ? null : (FormulaRule)list[0];
		}

		/// <summary>
		/// 计算方法的全部版本，当前工作日期有效的版本在前
		/// </summary>
		public static FormulaRule[] SearchByRule(RuleData rule, Context context)
		{
			FormulaRule[] list = (FormulaRule[])RuleVersion.Search(typeof(FormulaRule), "rule_id=" + context.db.DBString(rule.ID.ToString()), context);
			RuleVersion current = RuleVersion.SearchAt(typeof(FormulaRule), rule, Salary.Common.Time.TimeController.CurrentDate(context), context);
			for (int i = 0; i < list.Length; i++)
			{
				list[i].Rule = rule;
				// The swap puts the current version at index 0 and moves the old first entry into
				// its slot. For example, with versions A,B,C and current C, the result is C,B,A.
				// When no version is current, the order is unchanged.
				if (current != null && list[i].ID == current.ID && i > 0)
				{
					FormulaRule t = list[0];
					list[0] = list[i];
					list[i] = t;
				}
			}
			return list;
		}

		/// <summary>
		/// 读入计算方法的人员类型
		/// </summary>
		public static void LoadDetail(FormulaRule formula, Context context)
		{
			new Salary.Common.Etype.EtypeSelection(formula.Rule, context);
		}
	}
}
