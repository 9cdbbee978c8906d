using System;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 恢复已删除（在某日已不存在）的对象：把它在各表（及历史表）中最后的一个版本复制回来，从 from 日起生效。
	/// </summary>
	public class ObjectRestore
	{
		private ObjectRestore() { }

		public static void Restore(DataTableCategoryEnum category, int[] ids, DateTime from, DateTime viewPoint, Context context)
		{
			string key;
			string[] tables;
			switch (category)
			{
				case DataTableCategoryEnum.Employee:
					key = "emp_id";
					tables = new string[] { "EmployeeFix", "EmployeeUnFix" };
					break;
				case DataTableCategoryEnum.Department:
					key = "dept_id";
					tables = new string[] { "DepartmentFix", "DepartmentUnFix" };
					break;
				default:
					throw new ArgumentException("不能恢复的对象：" + category);
			}
			string date = context.db.DBString(from);
			foreach (int id in ids)
			{
				foreach (string table in tables)
				{
					string where = " where " + key + "=" + id;
					if (context.ExecuteScalar("select count(*) from " + table + where + " and bgn_date<=" + date + " and end_date>=" + date).ToString() != "0")
						continue;
					string source = context.ExecuteScalar("select count(*) from " + table + where).ToString() != "0" ? table : table + "His";
					DataSet ds = new DataSet();
					IDbCommand cmd = context.GetCommand();
					cmd.CommandText = "select * from " + source + where + " order by end_date desc, disable_date desc";
					context.db.Fill(cmd, ds, table);
					System.Data.DataTable dt = ds.Tables[0];
					if (dt.Rows.Count == 0)
						continue;
					System.Text.StringBuilder names = new System.Text.StringBuilder(), values = new System.Text.StringBuilder();
					foreach (DataColumn c in dt.Columns)
					{
						object v = dt.Rows[0][c];
						switch (c.ColumnName.ToLower())
						{
							case "bgn_date": v = from; break;
							case "end_date": v = TimeController.MaxDate(); break;
							case "implement_date": v = viewPoint; break;
							case "disable_date": v = TimeController.MaxDate(); break;
						}
						names.Append(names.Length == 0 ? "" : ",").Append(c.ColumnName);
						values.Append(values.Length == 0 ? "" : ",").Append(context.db.DBString(v));
					}
					context.ExecuteNonQuery("insert into " + table + "(" + names + ") values(" + values + ")");
				}
			}
		}
	}
}
