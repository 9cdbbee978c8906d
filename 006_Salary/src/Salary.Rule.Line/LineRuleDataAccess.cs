/*
 * Finds line-rule versions and completes a loaded one. LoadDetail builds the rule's EtypeSelection
 * and replaces each queued entry with full RuleData from RuleDataAccess.
 */
using System;
using Salary.Common.Context;
using Salary.Rule.Common;

namespace Salary.Rule.Line
{
	/// <summary>
	/// 队列计算方法版本的查找
	/// </summary>
	public class LineRuleDataAccess
	{
		public static LineRule SearchByID(string id, Context context)
		{
			RuleVersion[] list = RuleVersion.Search(typeof(LineRule), "version_id=" + context.db.DBString(id), context);
			return list.Length == 0 ? null : (LineRule)list[0];
		}

		/// <summary>
		/// 计算方法在当前工作日期有效的版本，没有则取最后一个版本
		/// </summary>
		public static LineRule SearchFirstByRule(RuleData rule, Context context)
		{
			return (LineRule)RuleVersion.SearchFirst(typeof(LineRule), rule, context);
		}

		/// <summary>
		/// 读入人员类型和队列中各计算方法的名称、类型
		/// </summary>
		public static void LoadDetail(LineRule line, Context context)
		{
			new Salary.Common.Etype.EtypeSelection(line.Rule, context);
			// Walking backwards lets RemoveAt drop entries whose rule no longer exists without
			// shifting the indexes still to be visited.
			for (int i = line.Items.Count - 1; i >= 0; i--)
			{
				RuleData r = RuleDataAccess.GetRuleDataByID(line[i].ID, context);
				if (r == null)
					line.Items.RemoveAt(i);
				else
					line[i] = r;
			}
		}
	}
}
