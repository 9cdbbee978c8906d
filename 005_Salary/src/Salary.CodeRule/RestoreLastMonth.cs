using System;
using Salary.SystemFramework;
using Salary.DataAccess;
using Salary.Rule.Code;
using Salary.Common.Time;
using Salary.Common.Field;
using Salary.CodeRule;
using Salary.Common.Context;
using System.Collections;
using System.Collections.Specialized;
using Fetch.Common;

namespace Salary.CodeRule
{
	/// <summary>
	/// Restores each selected employee's fixed and unfixed rows for the current working date from
	/// employeefixhis and employeeunfixhis, and reopens the ext_ table rows.
	/// </summary>
	public class RestoreLastMonth : CodeEntry
	{
		private int[] empids;
		private string[] exts;
		private Context context;
		/// <summary>
		/// Maps an employee ID to the reason that employee was not restored. FixData fills it and
		/// UnFixData skips those IDs. If this is set to null, the unit check is skipped and
		/// UnFixData handles everyone.
		/// </summary>
		public Hashtable Refused = new Hashtable();

		public RestoreLastMonth()
		{
		}

		public override void Init(Rule.Code.CodeRule code, TimeScope time, DataAccess.RuntimeInfo info,
			Rule.RuleExecutor executor)
		{
			base.Init(code
				, time
				, info
				, executor);
			context = Context;

            int[][] empids;

            // Department IDs are joined into an IN list, e.g. 3, 7 and 12 become "3,7,12".
            empids= _RuntimeInfo.QuickIDs(DataTable._DepartmentFix, context);
            string ids = "";
            for (int i = 0; i < empids.Length; i++)
            {
                if (i > 0) ids += ",";
                ids += empids[i][0];
            }
            string d = context.db.DBString(Salary.Common.Time.TimeController.CurrentDate(context));
            string s2 = "select dud03 from departmentunfix where dept_id in (" + ids + ")  and departmentunfix.bgn_date=" + d
                        + " and departmentunfix.implement_date<=" + d + " and departmentunfix.disable_date>=" + d +
                        " and dud03 = " + d;

            // A row whose dud03 equals the working date for any selected department means changes
            // are barred. Init throws, so nothing is restored.
            if (context.ExecuteScalar(s2) != null)
            {
                throw new SystemFramework.ApplicationException("系统当前禁止数据修改");
            }

			empids = _RuntimeInfo.QuickIDs(DataTable._EmployeeFix,context);
			this.empids = new int[empids.Length];
			for (int i =0; i<empids.Length;i++)
				this.empids[i] = empids[i][0];

            // Each name here is substituted for {0} in the ext_{0} statements in FixData.
            exts = DataConfig.Field.ExtTable.TableList(context, -1);

        }

        /// <summary>
        /// For use outside a rule executor. It sets runtime info, working date and context directly
        /// instead of calling base.Init, then does the same lock check and ID loading.
        /// </summary>
        public void Init(TimeScope time,
        RuntimeInfo info,
        Context _context)
        {
            _RuntimeInfo = info;
            _workingDate = time;
            context = _context;

            int[][] empids;

            empids = _RuntimeInfo.QuickIDs(DataTable._DepartmentFix, context);
            string ids = "";
            for (int i = 0; i < empids.Length; i++)
            {
                if (i > 0) ids += ",";
                ids += empids[i][0];
            }
            string d = context.db.DBString(Salary.Common.Time.TimeController.CurrentDate(context));
            string s2 = "select dud03 from departmentunfix where dept_id in (" + ids + ")  and departmentunfix.bgn_date=" + d
                        + " and departmentunfix.implement_date<=" + d + " and departmentunfix.disable_date>=" + d +
                        " and dud03 = " + d;

            if (context.ExecuteScalar(s2) != null)
            {
                throw new SystemFramework.ApplicationException("系统当前禁止数据修改");
            }

            empids = _RuntimeInfo.QuickIDs(DataTable._EmployeeFix, context);
            this.empids = new int[empids.Length];
            for (int i = 0; i < empids.Length; i++)
                this.empids[i] = empids[i][0];

            exts = DataConfig.Field.ExtTable.TableList(context, -1);

        }



        /// <summary>
        /// FixData must run first, because UnFixData skips the IDs that FixData puts into Refused.
        /// The result is always 0, whatever the count.
        /// </summary>
        public override long Execute()
        {
            
            FixData();
            UnFixData();

            return 0;
        }

		private void FixData()
		{
			DateTime workDate = Salary.Common.Time.TimeController.CurrentDate(context);
			// Takes the history row with the latest end_date that is valid on the working date.
			// That end_date then picks the same row in the insert below.
			string s = 
				"select end_date,dept_id,sec_id,emp_name from employeefixhis where implement_date<="
				+ context.db.DBString(workDate)
				+ " and disable_date>"+context.db.DBString(workDate)
				+" and emp_id ={0} order by end_date desc limit 1";
			// employeefix keeps one row per employee, so the current row is deleted before the
			// history row is copied back.
			string delete="delete from employeefix   where emp_id={0}";
			string insert="insert into employeefix select * from employeefixhis where emp_id={0} and implement_date<="
				+ context.db.DBString(workDate)
				+ " and disable_date >="+context.db.DBString(workDate)
				+" and end_date ={1} limit 1";
			// The end date is one month on, less a day. A working date on the 1st gives the last
			// day of that month; a date on the 15th gives the 14th of the next month.
			string update="update employeefix set bgn_date="+context.db.DBString(workDate)
				+" ,end_date = "+context.db.DBString(workDate.AddMonths(1).AddDays(-1))
				+" ,implement_date = "+context.db.DBString(workDate)
				+" ,disable_date = "+context.db.DBString(Salary.Common.Time.TimeController.MaxDate())
				+" where emp_id={0}";
			// In every ext_ table, rows starting on the working date are dropped. Rows that ended
			// the day before are reopened to the far end date.
			string delextdate = "delete from ext_{0} where implement_date=" + context.db.DBString(workDate) + " and emp_id={1}";
			string updateextdate="update ext_{0} set disable_date="+context.db.DBString(new DateTime(9999,12,31))
				+ " where emp_id={1} and disable_date="+context.db.DBString(workDate.AddDays(-1));

			for (int i = 0; i < empids.Length;i++)
			{
				object dbValue;
				int dept_id,sec_id;
				string emp_name;
				context.ExecuteReader(String.Format(s, empids[i]));
				if (context.Reader.Read())
				{
					dbValue = context.Reader.GetValue(0);
					dept_id = context.Reader.GetInt32(1);
					sec_id = context.Reader.GetInt32(2);
					emp_name = context.Reader.GetString(3);
					// The reader is closed on both branches before any other command is issued on
					// this context.
					context.Reader.Close();
                    // An employee whose department no longer has a name is refused. Neither the
                    // fixed nor the unfixed rows are touched for that employee.
                    if (Refused != null && DeptFixDS.GenerateDeptFixDS(context).GetNameByID(dept_id) == "")
                    {
                        Refused.Add(empids[i], emp_name + "所属单位已撤销,无法恢复");
                        continue;
                    }
                    if (SecDS.GenerateSecDS(dept_id,context).GetNameByID(sec_id) == "")
                    {
                        // A section that no longer resolves falls back to section ID 1000.
                        sec_id = 1000;
                    }
				}
				else
				{
					context.Reader.Close();
					continue;
				}
				context.ExecuteNonQuery(String.Format(delete, empids[i]));
				context.ExecuteNonQuery(String.Format(insert, empids[i],context.db.DBString((DateTime)dbValue)));
				context.ExecuteNonQuery(String.Format(update,empids[i]));
				// Written after the copy so that the fallback section replaces the value taken
				// from history.
				context.ExecuteNonQuery(String.Format("update employeefix set sec_id={0} where emp_id={1}", sec_id, empids[i]));

                for (int j = 0; j < exts.Length; j++)
                {
                    context.ExecuteNonQuery(String.Format(delextdate, exts[j], empids[i]));
                    context.ExecuteNonQuery(String.Format(updateextdate, exts[j], empids[i]));
                }
			}
		}

		/// <summary>
		/// Replaces the unfixed row starting on the working date with the latest history row valid
		/// then. The columns come from the field list of the employee's type.
		/// </summary>
		private void UnFixData()
		{
			DateTime workDate = Salary.Common.Time.TimeController.CurrentDate(context);
			string delete="delete from employeeunfix where emp_id={0} and bgn_date="+context.db.DBString(workDate);
			string s = 
				"select bgn_date from employeeunfixhis where implement_date<="
				+ context.db.DBString(workDate)
				+ " and disable_date>"+context.db.DBString(workDate)
				+" and emp_id ={0} order by bgn_date desc limit 1";
			string s1 = 
                "select etype_id from employeefix where emp_id ={0}";
			// The insert text depends only on the employee type, so it is built once per type and
			// reused. The {0} (employee ID) and {1} (bgn_date) placeholders stay in the cached
			// text. Any brace in a field name or TransferFrom would break String.Format.
			ListDictionary sqlCache = new ListDictionary();
			for (int i = 0; i < empids.Length;i++)
			{
                if (Refused == null || !Refused.Contains(empids[i]))
                {
                    object obj = context.ExecuteScalar(String.Format(s, empids[i]));
                    if (obj != null)
                    {
                        DateTime dbValue = (DateTime)obj;
                        obj = context.ExecuteScalar(String.Format(s1, empids[i]));
                        if (obj != null)
                        {

                            int etypeID =(int)obj;
                            // The delete runs only when both a history row and an employee type
                            // were found. Otherwise the current row is kept.
                            context.ExecuteNonQuery(String.Format(delete, empids[i]));

                            string sql;
                            if (!sqlCache.Contains(etypeID))
                            {
                                Salary.DataConfig.Field.FieldCollection fields = Salary.DataConfig.Field.FieldDictionary.GetFields(DataTable.EmployeeUnFix, new Salary.Common.Etype.EtypeData(etypeID), new TimeScope(context), context);
                                // The column list and the select list must stay in the same order:
                                // emp_id, the four date columns, then each non-fixed field.
                                sql = "insert into employeeUnfix (emp_id";
                                sql += ",bgn_date,end_date,implement_date,disable_date";
                                for (int j = 0; j < fields.Count; j++)
                                {
                                    if (!fields[j].IsFix)
                                    {
                                        sql += "," + fields[j].FieldName;
                                    }
                                }
                                sql += ")";
                                string sql2 = "Select emp_id";

                                // bgn_date and implement_date are the working date, end_date is
                                // the last day of its month, and disable_date is MaxDate.
                                sql2 += "," + context.db.DBString(workDate) + ","
                                    + context.db.DBString(PowerTools.LastDayOfMonth(workDate)) + ","
                                    + context.db.DBString(workDate) + ","
                                    + context.db.DBString(TimeController.MaxDate());
                                for (int j = 0; j < fields.Count; j++)
                                {
                                    if (!fields[j].IsFix)
                                    {
                                        // Each non-fixed field gets exactly one value. A field in
                                        // use with TransferFrom set to something other than "0"
                                        // takes that expression. A field not in use, or with
                                        // TransferFrom "0", takes a typed default. Any other field
                                        // copies its same-named column.
                                        if (fields[j].InUse && fields[j].TransferFrom != null
                                            && fields[j].TransferFrom != "" && fields[j].TransferFrom != "0")
                                        {
                                            sql2 += "," + fields[j].TransferFrom.Trim();
                                        }
                                        if (!fields[j].InUse || fields[j].TransferFrom == "0")
                                        {
                                            if (fields[j].DataType == SupportedType.Decimal || fields[j].DataType == SupportedType.Int)
                                            {
                                                sql2 += ",0";
                                            }
                                            else if (fields[j].DataType == SupportedType.String)
                                            {
                                                sql2 += ",''";
                                            }
                                            else
                                            {
                                                sql2 += ",null";
                                            }
                                        }
                                        if (fields[j].InUse)
                                        {
                                            if (fields[j].TransferFrom == null || fields[j].TransferFrom == "")
                                            {
                                                sql2 += "," + fields[j].FieldName;
                                            }
                                        }
                                    }
                                }
                                sql2 += " from employeeunfixhis where emp_id={0}"
                                    + "  and implement_date<=" + context.db.DBString(workDate) + " and disable_date>" + context.db.DBString(workDate)
                                    + " and bgn_date={1} limit 1";
                                sql += sql2;
                                sqlCache[etypeID] = sql;
                            }
                            else
                                sql = (string)sqlCache[etypeID];
                            context.ExecuteNonQuery(String.Format(sql, empids[i], context.db.DBString(dbValue)));
                        }
                    }

                }
			}
		}
		
	}
}
