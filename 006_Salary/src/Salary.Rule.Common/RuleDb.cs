/*
 * Shared helpers for the rule data access classes. They run a select into a DataTable named T,
 * quote a value through the database's DBString, and map DBNull or null to an empty string or to a
 * given default date.
 */
using System;
using System.Data;
using Salary.Common.Context;

namespace Salary.Rule.Common
{
	/// <summary>
	/// 计算方法各数据访问类共用的查询：把一条 select 读成 DataTable。
	/// </summary>
	internal class RuleDb
	{
		public static System.Data.DataTable Query(Context context, string sql)
		{
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = sql;
			DataSet ds = new DataSet();
			context.db.Fill(cmd, ds, "T");
			return ds.Tables["T"];
		}

		public static string S(Context context, object value)
		{
			return context.db.DBString(value);
		}

		public static string Str(object value)
		{
			return value == DBNull.Value || value == null ? "" : value.ToString();
		}

		public static DateTime Date(object value, DateTime whenNull)
		{
			// Any value other than DBNull or null goes through Convert.ToDateTime, which throws if
			// the value cannot be converted.
			return value == DBNull.Value || value == null ? whenNull : Convert.ToDateTime(value);
		}
	}
}
