/*
 * Loads the DepartmentFix unit rows valid in a time scope and version into table 0, ordered by
 * dept_id, and looks up names and IDs among them. The overload that takes only a context builds
 * its TimeScope from the context alone.
 */
using System;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 某时间范围内有效的单位（departmentfix）列表：表 0 的列为 dept_id、dept_name 以及指定的特殊字段
	/// </summary>
	public class DeptFixDS : DataSet
	{
		public const string FLD_ID = "dept_id";
		public const string FLD_NAME = "dept_name";

		public static DeptFixDS GenerateDeptFixDS(Context context)
		{
			return GenerateDeptFixDS(new TimeScope(context), context);
		}

		public static DeptFixDS GenerateDeptFixDS(TimeScope scope, Context context)
		{
			return GenerateDeptFixDS(scope, context, null);
		}

		/// <summary>special：另外取出的单位字段（如单位代码 dfc00）</summary>
		public static DeptFixDS GenerateDeptFixDS(TimeScope scope, Context context, DataField special)
		{
			string table = Salary.Common.Field.DataTable.DepartmentFix.TableName;
			string sql = "select " + FLD_ID + "," + FLD_NAME + (special == null ? "" : "," + special.FieldName)
				+ " from " + table + " where " + scope.TableTimeString(table, context) + " and " + scope.TableVersionString(table, context)
				+ " order by " + FLD_ID;
			DeptFixDS ds = new DeptFixDS();
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = sql;
			context.db.Fill(cmd, ds, table);
			return ds;
		}

		/// <summary>单位名称，没有时为空串</summary>
		public string GetNameByID(int id)
		{
			// Returns an empty string when the ID is not among the loaded units, which callers
			// such as ObjectRestore use as a test that the unit is not valid.
			DataRow[] rows = Tables[0].Select(FLD_ID + "=" + id);
			return rows.Length == 0 ? "" : rows[0][FLD_NAME].ToString();
		}

		/// <summary>特殊字段等于 value 的单位名称，没有时为空串</summary>
		public string GetNameBySpecial(string field, string value)
		{
			// Doubling single quotes lets values that contain them be used in the DataTable.Select
			// filter; field must be a loaded column, such as the special field.
			DataRow[] rows = Tables[0].Select(field + "='" + value.Replace("'", "''") + "'");
			return rows.Length == 0 ? "" : rows[0][FLD_NAME].ToString();
		}

		/// <summary>特殊字段等于 value 的单位ID，没有时为 0</summary>
		public int GetIDBySpecial(string field, string value)
		{
			DataRow[] rows = Tables[0].Select(field + "='" + value.Replace("'", "''") + "'");
			// When several rows match, the first in dept_id order wins.
			return rows.Length == 0 ? 0 : Convert.ToInt32(rows[0][FLD_ID]);
		}
	}
}
