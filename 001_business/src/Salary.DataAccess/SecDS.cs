/*
 * Reads the sections of one department that are valid in the current work month into a DataSet
 * table named "Section", ordered by sec_id. The static helpers build on it: UnitSection takes the
 * first row as the default section, PlaceError checks that a new employee has both a department
 * and a section, and GetNameByID looks names up in the loaded table.
 */
using System;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 一个单位在当前工作月有效的科室（section）列表：表 0 的列为 sec_id、sec_name、sec_super
	/// </summary>
	public class SecDS : DataSet
	{
		public const string FLD_ID = "sec_id";
		public const string FLD_NAME = "sec_name";

		public static SecDS GenerateSecDS(int deptId, Context context)
		{
			TimeScope scope = new TimeScope(context);
			string table = Salary.Common.Field.DataTable.Section.TableName;
			string sql = "select " + FLD_ID + "," + FLD_NAME + ",sec_super,sfn01 from " + table + " where dept_id=" + deptId
				+ " and " + scope.TableTimeString(table, context) + " and " + scope.TableVersionString(table, context)
				+ " order by " + FLD_ID;
			SecDS ds = new SecDS();
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = sql;
			context.db.Fill(cmd, ds, "Section");
			return ds;
		}

		/// <summary>单位的科室（sec_id 最小的一个），没有时为 0：新人员没有指定科室时归入它</summary>
		public static int UnitSection(int deptId, Context context)
		{
			System.Data.DataTable t = GenerateSecDS(deptId, context).Tables[0];
			// Rows are ordered by sec_id, so row 0 holds the smallest one; with no sections the
			// result is 0.
			return t.Rows.Count == 0 ? 0 : Convert.ToInt32(t.Rows[0][FLD_ID]);
		}

		/// <summary>新人员不能写入的原因，能写入时为 null：没有单位或科室的人员不出现在任何页面（人员按科室连接）</summary>
		public static string PlaceError(object deptId, object secId)
		{
			if (None(deptId))
				return "没有单位";
			if (None(secId))
				return "单位没有科室：请先在单位管理中为它增加科室";
			return null;
		}

		private static bool None(object id)
		{
			// Null, DBNull, an empty string or a value converting to 0 all count as missing; a
			// non-numeric string makes Convert.ToInt32 throw.
			return id == null || id is DBNull || id.ToString() == "" || Convert.ToInt32(id) == 0;
		}

		/// <summary>科室名称，没有时为空串</summary>
		public string GetNameByID(int id)
		{
			DataRow[] rows = Tables[0].Select(FLD_ID + "=" + id);
			return rows.Length == 0 ? "" : rows[0][FLD_NAME].ToString();
		}
	}
}
