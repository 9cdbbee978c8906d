/*
 * Persists rule headers in the rules table as RuleData objects. All reads go through Load, which
 * maps each row and attaches a minimal agent RuleData for rule_agent, queried once per distinct
 * agent id within a call. Saving writes the header and then has the rule's ES object save through
 * SaveToDB. Deleting refuses while another rule names this one as its agent, then removes the
 * rule's rows from four dependent tables before removing the header.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Etype;

namespace Salary.Rule.Common
{
	/// <summary>
	/// 计算方法头信息（表 rules）的读写。
	/// </summary>
	public class RuleDataAccess
	{
		private const string Select = "select rule_id,rule_name,rule_desc,rule_type,rule_agent,run_year,run_month,run_time_mode from rules";

		public static RuleData[] RuleDatas(Context context)
		{
			return Load(Select + " order by rule_type,rule_name", context);
		}

		public static RuleData[] RuleDatas(int ruleType, Context context)
		{
			// ruleType is an int, so it is appended unquoted; the type is fixed here, so the
			// results are ordered by name only.
			return Load(Select + " where rule_type=" + ruleType + " order by rule_name", context);
		}

		/// <summary>
		/// 由代理计算方法代理的计算方法
		/// </summary>
		public static RuleData[] RuleDatas(RuleData agent, Context context)
		{
			return Load(Select + " where rule_agent=" + RuleDb.S(context, agent.ID.ToString()) + " order by rule_name", context);
		}

		/// <summary>
		/// 按名称（或说明）查找，类型小于0时不限类型
		/// </summary>
		public static RuleData[] RuleDatas(string text, int ruleType, Context context)
		{
			// Null or blank text yields '%%', matching any row whose name or description is
			// non-null. For example, text 'tax' with ruleType 2 selects rules that have tax in the
			// name or description and rule_type=2.
			string like = RuleDb.S(context, "%" + (text == null ? "" : text.Trim()) + "%");
			string sql = Select + " where (rule_name like " + like + " or rule_desc like " + like + ")";
			// A negative ruleType leaves the type unrestricted, so -1 searches every type.
			if (ruleType >= 0)
				sql += " and rule_type=" + ruleType;
			return Load(sql + " order by rule_type,rule_name", context);
		}

		public static RuleData GetRuleDataByID(Guid id, Context context)
		{
			RuleData[] rules = Load(Select + " where rule_id=" + RuleDb.S(context, id.ToString()), context);
			if (rules.Length == 0)
				return null;
			RuleData rule = rules[0];
			// The EtypeSelection is constructed with the rule and the instance is not kept, so any
			// effect it has on the rule happens in its constructor. The list methods skip this
			// step.
			new EtypeSelection(rule, context);
			return rule;
		}

		public static void AddRule(RuleData rule, Context context)
		{
			// An ID the caller has set is kept, which lets UpdateRule insert a rule whose ID is
			// not yet in the table; only Guid.Empty gets a new Guid.
			if (rule.ID == Guid.Empty)
				rule.ID = Guid.NewGuid();
			context.ExecuteNonQuery("insert into rules (rule_id,rule_name,rule_desc,rule_type,rule_agent,run_year,run_month,run_time_mode) values ("
				+ RuleDb.S(context, rule.ID.ToString()) + "," + Values(rule, context) + ")");
			// rule.ES must be non-null; it is saved after the header row is inserted.
			rule.ES.SaveToDB(rule, context);
		}

		/// <summary>
		/// 保存计算方法；尚未保存过的（ID 为空）新增
		/// </summary>
		public static void UpdateRule(RuleData rule, Context context)
		{
			// Falls back to AddRule both for a new rule (Guid.Empty) and for an ID with no row.
			// Because || short-circuits, the count query runs only when the ID is set. Comparing
			// the ToString result with "0" works whatever numeric type the provider returns for
			// count(*).
			if (rule.ID == Guid.Empty || context.ExecuteScalar("select count(*) from rules where rule_id=" + RuleDb.S(context, rule.ID.ToString())).ToString() == "0")
			{
				AddRule(rule, context);
				return;
			}
			context.ExecuteNonQuery("update rules set rule_name=" + RuleDb.S(context, rule.RuleName)
				+ ",rule_desc=" + RuleDb.S(context, rule.RuleDesc)
				+ ",rule_type=" + rule.RuleType
				+ ",rule_agent=" + (rule.RuleAgent == null ? "null" : RuleDb.S(context, rule.RuleAgent.ID.ToString()))
				+ ",run_year=" + rule.RunYear
				+ ",run_month=" + RuleDb.S(context, rule.RuleRunMonth)
				+ ",run_time_mode=" + (int)rule.RuleRunTimeMode
				+ " where rule_id=" + RuleDb.S(context, rule.ID.ToString()));
			rule.ES.SaveToDB(rule, context);
		}

		public static void DeleteRule(RuleData rule, Context context)
		{
			string id = RuleDb.S(context, rule.ID.ToString());
			// Any rule whose rule_agent is this id blocks the deletion with an exception before
			// anything is removed.
			if (context.ExecuteScalar("select count(*) from rules where rule_agent=" + id).ToString() != "0")
				throw new Exception("计算方法" + rule.RuleName + "还代理着其他计算方法，不能删除。");
			// Dependent rows are deleted first and the rules row last, so an error part-way leaves
			// the header in place.
			foreach (string table in new string[] { "RuleEtype", "RuleEtypeDetail", "RuleKeyword", "RuleVersion" })
				context.ExecuteNonQuery("delete from " + table + " where rule_id=" + id);
			context.ExecuteNonQuery("delete from rules where rule_id=" + id);
		}

		/// <summary>
		/// 事务回滚后丢弃已读的计算方法，下次从数据库重新读取
		/// </summary>
		public static void ReLoad(Context context)
		{
		}

		private static string Values(RuleData rule, Context context)
		{
			// The value order must match the insert column list in AddRule after rule_id: name,
			// description, type, agent, run_year, run_month, run_time_mode.
			return RuleDb.S(context, rule.RuleName) + "," + RuleDb.S(context, rule.RuleDesc) + "," + rule.RuleType + ","
				+ (rule.RuleAgent == null ? "null" : RuleDb.S(context, rule.RuleAgent.ID.ToString())) + ","
				+ rule.RunYear + "," + RuleDb.S(context, rule.RuleRunMonth) + "," + (int)rule.RuleRunTimeMode;
		}

		private static RuleData[] Load(string sql, Context context)
		{
			System.Data.DataTable dt = RuleDb.Query(context, sql);
			ArrayList list = new ArrayList();
			Hashtable agents = new Hashtable();
			foreach (DataRow row in dt.Rows)
			{
				RuleData rule = new RuleData(new Guid(row["rule_id"].ToString()));
				rule.RuleName = RuleDb.Str(row["rule_name"]);
				rule.RuleDesc = RuleDb.Str(row["rule_desc"]);
				rule.RuleType = Convert.ToInt32(row["rule_type"]);
				// A null run_year reads as 0. rule_type and run_time_mode have no such guard, so
				// Convert.ToInt32 throws on a null in either column.
				rule.RunYear = row["run_year"] == DBNull.Value ? 0 : Convert.ToInt32(row["run_year"]);
				rule.SetRunMonth(RuleDb.Str(row["run_month"]));
				rule.RuleRunTimeMode = (RuleData.RuleRunTimeModeEnum)Convert.ToInt32(row["run_time_mode"]);
				// Str turns a null rule_agent into an empty string, which means the rule has no
				// agent.
				string agent = RuleDb.Str(row["rule_agent"]);
				if (agent != "")
				{
					// The agents table caches one stub per agent id within this call. Ten rules
					// sharing an agent cost one extra query and share one RuleData instance.
					if (!agents.ContainsKey(agent))
					{
						System.Data.DataTable a = RuleDb.Query(context, "select rule_name from rules where rule_id=" + RuleDb.S(context, agent));
						RuleData ar = new RuleData(new Guid(agent));
						ar.RuleType = RuleType.AGENTY;
						// The stub carries only the id, the name and type AGENTY. An agent id with
						// no rules row still produces a stub, with an empty name.
						ar.RuleName = a.Rows.Count > 0 ? RuleDb.Str(a.Rows[0][0]) : "";
						agents[agent] = ar;
					}
					rule.RuleAgent = (RuleData)agents[agent];
				}
				list.Add(rule);
			}
			return (RuleData[])list.ToArray(typeof(RuleData));
		}
	}
}
