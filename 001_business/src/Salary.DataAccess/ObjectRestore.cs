/*
 * Restores deleted people, units or sections: for each ID whose fixed table has no rows, the
 * latest history row is inserted again from fromDate, together with the latest variable-table row
 * for people and units. IDs that cannot be restored are recorded in refused with a reason and
 * skipped, and the loop goes on.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 恢复已删除的对象（人员、单位、科室）：从历史表取其最后的版本，作为 fromDate 起的当前版本写回
	/// </summary>
	public class ObjectRestore
	{
		private ObjectRestore() { }

		public static void Restore(DataTableCategoryEnum category, int[] ids, DateTime fromDate, DateTime toDate, Context context)
		{
			// This overload discards the refusal reasons.
			Restore(category, ids, fromDate, toDate, context, new Hashtable());
		}

		/// <summary>不能恢复的对象：refused[id] = 原因</summary>
		public static void Restore(DataTableCategoryEnum category, int[] ids, DateTime fromDate, DateTime toDate, Context context, Hashtable refused)
		{
			// Any category other than Employee or Department is treated as a section, which has no
			// variable table.
			Salary.Common.Field.DataTable fix = Salary.Common.Field.DataTable.Section, unfix = null;
			if (category == DataTableCategoryEnum.Employee)
			{
				fix = Salary.Common.Field.DataTable.EmployeeFix;
				unfix = Salary.Common.Field.DataTable.EmployeeUnFix;
			}
			else if (category == DataTableCategoryEnum.Department)
			{
				fix = Salary.Common.Field.DataTable.DepartmentFix;
				unfix = Salary.Common.Field.DataTable.DepartmentUnFix;
			}
			string key = fix.KeyFields[0].FieldName;
			foreach (int id in ids)
			{
				// Any row with this key in the fixed table, whatever its dates, means the object
				// is not deleted.
				if (Convert.ToInt32(context.ExecuteScalar("select count(*) from " + fix.TableName + " where " + key + "=" + id)) > 0)
				{
					refused[id] = id + "没有被删除，不需恢复";
					continue;
				}
				DataRow last = Last(fix.HisTableName, key, id, context);
				if (last == null)
				{
					refused[id] = id + "没有历史数据，无法恢复";
					continue;
				}
				// Objects with a dept_id, other than units themselves, are refused when that unit
				// is not valid between fromDate and toDate.
				if (last.Table.Columns.Contains("dept_id") && category != DataTableCategoryEnum.Department
					&& DeptFixDS.GenerateDeptFixDS(new TimeScope(fromDate, toDate, context), context).GetNameByID(Convert.ToInt32(last["dept_id"])) == "")
				{
					refused[id] = id + "所属单位已撤销，无法恢复";
					continue;
				}
				// The fixed row runs without end, while the variable row ends on the last day of
				// toDate's month.
				Insert(fix.TableName, last, fromDate, TimeController.MaxDate(), context);
				if (unfix != null)
				{
					DataRow lastUnfix = Last(unfix.HisTableName, key, id, context);
					if (lastUnfix != null)
						Insert(unfix.TableName, lastUnfix, fromDate, Fetch.Common.PowerTools.LastDayOfMonth(toDate), context);
				}
			}
		}

		private static DataRow Last(string hisTable, string key, int id, Context context)
		{
			IDbCommand cmd = context.GetCommand();
			// Takes the latest row by end date, then by implement date when end dates tie.
			cmd.CommandText = "select * from " + hisTable + " where " + key + "=" + id + " order by end_date desc, implement_date desc";
			DataSet ds = new DataSet();
			context.db.Fill(cmd, ds, hisTable);
			return ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0];
		}

		private static void Insert(string table, DataRow row, DateTime bgn, DateTime end, Context context)
		{
			StringBuilder names = new StringBuilder(), values = new StringBuilder();
			foreach (DataColumn c in row.Table.Columns)
			{
				object v = row[c];
				// Every column is copied except the date columns: the new version starts at bgn,
				// is implemented at bgn and is never disabled.
				switch (c.ColumnName.ToLower())
				{
					case "bgn_date": v = bgn; break;
					case "end_date": v = end; break;
					case "implement_date": v = bgn; break;
					case "disable_date": v = TimeController.MaxDate(); break;
				}
				names.Append(names.Length == 0 ? "" : ",").Append(c.ColumnName);
				values.Append(values.Length == 0 ? "" : ",").Append(context.db.DBString(v));
			}
			context.ExecuteNonQuery("insert into " + table + "(" + names + ") values(" + values + ")");
		}
	}
}
