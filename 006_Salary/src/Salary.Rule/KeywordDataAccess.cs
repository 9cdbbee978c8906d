/*
 * Reads and writes keywords and their links to rules. New keywords get the next numeric ID.
 * Deleting a keyword clears its links first. The in and not-in lookups share one query builder per
 * direction, selected by the inOrNot text that is spliced into a subquery on RuleKeyword. Keyword
 * lists are built through Load, and rule lists are loaded one rule at a time by ID.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Rule.Common;

namespace Salary.Rule
{
	/// <summary>
	/// 关键字（表 Keyword）及其与计算方法的关联（表 RuleKeyword）的读写
	/// </summary>
	public class KeywordDataAccess
	{
		public static KeywordCollection LoadFromDb(Context context)
		{
			return Load("select keyword_id,keyword,message from Keyword order by keyword_id", context);
		}

		/// <summary>
		/// 保存关键字；ID 为 0 的新增
		/// </summary>
		public static void SaveToDb(Keyword keyword, Context context)
		{
			if (keyword.ID == 0)
			{
				// A new ID is max(keyword_id)+1, or 1 on an empty table. With IDs 1, 2 and 5 the
				// new keyword gets 6. The ID is written back onto the object, so saving it again
				// updates the row instead of inserting another.
				object max = context.ExecuteScalar("select max(keyword_id) from Keyword");
				keyword.ID = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt32(max) + 1;
				context.ExecuteNonQuery("insert into Keyword (keyword_id,keyword,message) values (" + keyword.ID + ","
					+ RuleDb.S(context, keyword.Key) + "," + RuleDb.S(context, keyword.Message) + ")");
			}
			else
				context.ExecuteNonQuery("update Keyword set keyword=" + RuleDb.S(context, keyword.Key) + ",message="
					+ RuleDb.S(context, keyword.Message) + " where keyword_id=" + keyword.ID);
		}

		public static void Delete(Keyword keyword, Context context)
		{
			// Link rows are removed before the keyword so that no RuleKeyword row is left
			// referring to a deleted keyword_id.
			context.ExecuteNonQuery("delete from RuleKeyword where keyword_id=" + keyword.ID);
			context.ExecuteNonQuery("delete from Keyword where keyword_id=" + keyword.ID);
		}

		public static ArrayList RelateRules(Keyword keyword, Context context)
		{
			return new ArrayList(Rules(" in ", keyword, context));
		}

		public static ArrayList NotRelateRules(Keyword keyword, Context context)
		{
			return new ArrayList(Rules(" not in ", keyword, context));
		}

		public static KeywordCollection RelateKeywords(RuleData rule, Context context)
		{
			return Keywords(" in ", rule, context);
		}

		public static KeywordCollection NotRelateKeywords(RuleData rule, Context context)
		{
			return Keywords(" not in ", rule, context);
		}

		public static void AddRelatRule(Keyword keyword, RuleData rule, Context context)
		{
			// The rule ID is written as quoted Guid text, the same form that DelRelatRule and
			// Keywords use to filter on rule_id.
			context.ExecuteNonQuery("insert into RuleKeyword (keyword_id,rule_id) values (" + keyword.ID + "," + RuleDb.S(context, rule.ID.ToString()) + ")");
		}

		/// <summary>
		/// 删除计算方法的全部关联关键字
		/// </summary>
		public static void DelRelatRule(RuleData rule, Context context)
		{
			context.ExecuteNonQuery("delete from RuleKeyword where rule_id=" + RuleDb.S(context, rule.ID.ToString()));
		}

		/// <summary>
		/// 删除关键字的全部关联计算方法
		/// </summary>
		public static void DelRelatRule(Keyword keyword, Context context)
		{
			context.ExecuteNonQuery("delete from RuleKeyword where keyword_id=" + keyword.ID);
		}

		/// <summary>
		/// Serves both RelateRules and NotRelateRules. inOrNot decides whether the query returns
		/// the rules linked to the keyword or all the others, sorted by rule name.
		/// </summary>
		private static RuleData[] Rules(string inOrNot, Keyword keyword, Context context)
		{
			ArrayList list = new ArrayList();
			System.Data.DataTable dt = RuleDb.Query(context, "select rule_id from rules where rule_id" + inOrNot
				+ "(select rule_id from RuleKeyword where keyword_id=" + keyword.ID + ") order by rule_name");
			foreach (DataRow row in dt.Rows)
				list.Add(RuleDataAccess.GetRuleDataByID(new Guid(row[0].ToString()), context));
			return (RuleData[])list.ToArray(typeof(RuleData));
		}

		private static KeywordCollection Keywords(string inOrNot, RuleData rule, Context context)
		{
			// With " not in " the result is every keyword that is not yet linked to this rule,
			// which is what a rule with no links gets in full.
			return Load("select keyword_id,keyword,message from Keyword where keyword_id" + inOrNot
				+ "(select keyword_id from RuleKeyword where rule_id=" + RuleDb.S(context, rule.ID.ToString()) + ") order by keyword_id", context);
		}

		private static KeywordCollection Load(string sql, Context context)
		{
			KeywordCollection kc = new KeywordCollection();
			foreach (DataRow row in RuleDb.Query(context, sql).Rows)
				kc.Add(new Keyword(Convert.ToInt32(row[0]), RuleDb.Str(row[1]), RuleDb.Str(row[2])));
			return kc;
		}
	}
}
