/*
 * Looks up code rule versions, either by version ID or by the rule's effective version. LoadDetail
 * turns the ID-only references left by ReadDetail into full rule records.
 */
using System;
using Salary.Common.Context;
using Salary.Rule.Common;

namespace Salary.Rule.Code
{
	/// <summary>
	/// 代码计算方法版本的查找
	/// </summary>
	public class CodeRuleDataAccess
	{
		public static CodeRule SearchByID(string id, Context context)
		{
			// The ID is passed through DBString before it is put into the filter; when nothing
			// matches, the method returns null.
			RuleVersion[] list = RuleVersion.Search(typeof(CodeRule), "version_id=" + context.db.DBString(id), context);
			return list.Length == 0 ? null : (CodeRule)list[0];
		}

		/// <summary>
		/// 计算方法在当前工作日期有效的版本，没有则取最后一个版本
		/// </summary>
		public static CodeRule SearchFirstByRule(RuleData rule, Context context)
		{
			return (CodeRule)RuleVersion.SearchFirst(typeof(CodeRule), rule, context);
		}

		/// <summary>
		/// 读入计算方法的人员类型和引用的计算方法
		/// </summary>
		public static void LoadDetail(CodeRule code, Context context)
		{
			new Salary.Common.Etype.EtypeSelection(code.Rule, context);
			// Walks the list backwards, so that RemoveAt on a reference whose rule no longer
			// exists does not shift entries not yet visited.
			for (int i = code.RefRules.Count - 1; i >= 0; i--)
			{
				RuleData r = RuleDataAccess.GetRuleDataByID(((RuleData)code.RefRules[i]).ID, context);
				if (r == null)
					code.RefRules.RemoveAt(i);
				else
					code.RefRules[i] = r;
			}
		}
	}
}
