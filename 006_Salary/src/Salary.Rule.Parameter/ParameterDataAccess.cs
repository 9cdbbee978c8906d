/*
 * Reads Parameter definitions and inserts or deletes them together with their heading links, value
 * columns and instances. Every read goes through Load, which fills only ID, name and category, so
 * callers needing headings and values call Parameter.LoadDetail afterwards.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Rule.Common;

namespace Salary.Rule.Parameter
{
	/// <summary>
	/// 参数表定义的查找、新增和删除
	/// </summary>
	public class ParameterDataAccess
	{
		public static Parameter[] List(Context context)
		{
			return Load("select parameter_id,parameter_name,category from Parameter order by parameter_id", context);
		}

		/// <summary>某类的参数表，“全部”为全部</summary>
		public static Parameter[] ListByCategory(string category, Context context)
		{
			// Null, empty or the all-categories value returns the full list, ordered by ID like
			// the filtered query.
			if (category == null || category == "" || category == "全部")
				return List(context);
			return Load("select parameter_id,parameter_name,category from Parameter where category=" + RuleDb.S(context, category) + " order by parameter_id", context);
		}

		public static string[] Categorys(Context context)
		{
			ArrayList list = new ArrayList();
			// Blank categories are excluded, and the result is distinct and sorted.
			foreach (DataRow row in RuleDb.Query(context, "select distinct category from Parameter where category<>'' order by category").Rows)
				list.Add(RuleDb.Str(row[0]));
			return (string[])list.ToArray(typeof(string));
		}

		public static Parameter SearchByID(int id, Context context)
		{
			Parameter[] list = Load("select parameter_id,parameter_name,category from Parameter where parameter_id=" + id, context);
			return list.Length == 0 ? null : list[0];
		}

		/// <summary>新增参数表定义（取新 ID）及其标题和数值列</summary>
		public static void Insert(Parameter p, Context context)
		{
			object max = context.ExecuteScalar("select max(parameter_id) from Parameter");
			// The new ID is max(parameter_id)+1, or 1 for an empty table. It is set on p before
			// SaveDetail so that the detail rows and the instance lookup use it.
			p.ID = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt32(max) + 1;
			context.ExecuteNonQuery("insert into Parameter (parameter_id,parameter_name,category) values (" + p.ID + "," + RuleDb.S(context, p.Name) + "," + RuleDb.S(context, p.Category) + ")");
			p.SaveDetail(context);
		}

		/// <summary>删除参数表定义及其全部实例数据</summary>
		public static void Delete(Parameter p, Context context)
		{
			// Instances go first, each dropping its data table; then the heading links, value
			// columns and the definition row are deleted.
			foreach (ParameterInstance inst in ParameterInstanceDataAccess.SearchByParameter(p, context))
				inst.Delete(context);
			context.ExecuteNonQuery("delete from ParameterDiv where parameter_id=" + p.ID);
			context.ExecuteNonQuery("delete from ParameterVal where parameter_id=" + p.ID);
			context.ExecuteNonQuery("delete from Parameter where parameter_id=" + p.ID);
		}

		private static Parameter[] Load(string sql, Context context)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow row in RuleDb.Query(context, sql).Rows)
			{
				Parameter p = new Parameter(Convert.ToInt32(row[0]), RuleDb.Str(row[1]));
				p.Category = RuleDb.Str(row[2]);
				list.Add(p);
			}
			return (Parameter[])list.ToArray(typeof(Parameter));
		}
	}
}
