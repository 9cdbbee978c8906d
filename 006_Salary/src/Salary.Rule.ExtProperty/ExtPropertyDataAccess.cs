/*
 * Looks up extended property rule versions, either by version id or, for a rule, the version
 * SearchFirst selects. Unlike the complex rule lookup, it loads nothing beyond the version itself.
 */
using System;
using Salary.Common.Context;
using Salary.Rule.Common;

namespace Salary.Rule.ExtProperty
{
	/// <summary>
	/// 扩展属性计算方法版本的查找
	/// </summary>
	public class ExtPropertyDataAccess
	{
		public static ExtPropertyRule SearchByID(string id, Context context)
		{
			RuleVersion[] list = RuleVersion.Search(typeof(ExtPropertyRule), "version_id=" + context.db.DBString(id), context);
			return list.Length == 0 ? null : (ExtPropertyRule)list[0];
		}

		/// <summary>计算方法的版本，当前工作日期有效的在前</summary>
		public static ExtPropertyRule[] SearchByRule(RuleData rule, Context context)
		{
			ExtPropertyRule first = (ExtPropertyRule)RuleVersion.SearchFirst(typeof(ExtPropertyRule), rule, context);
			// The array holds at most one element and is empty when the rule has no version.
			return first == null ? new ExtPropertyRule[0] : new ExtPropertyRule[] { first };
		}
	}
}
