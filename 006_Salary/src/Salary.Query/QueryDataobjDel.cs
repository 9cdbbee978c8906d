/*
 * Lists objects that have history rows but no current row, keeping the latest history version of
 * each. GetList runs one SQL statement, removes duplicates in memory and wraps the table in a
 * QueryResult named by the object type, with no items.
 */
using System;
using System.Data;
using Salary.Common.Context;

namespace Salary.Query
{
	/// <summary>
	/// 已删除的对象（人员）列表：历史表中有版本、当前表中已没有的对象，各取其最后的版本
	/// </summary>
	public class QueryDataobjDel
	{
		private string _ObjectType;

		/// <param name="objectType">对象类型：employee</param>
		public QueryDataobjDel(string objectType)
		{
			_ObjectType = objectType;
		}

		/// <summary>列：end_date（删除日期）、emp_id、emp_name、dept_name、sec_name、etype_name</summary>
		public QueryResult GetList(Context context)
		{
			IDbCommand cmd = context.GetCommand();
			// Department and section names come from their newest version by end_date, then
			// implement_date. The sort puts each emp_id's newest history row first.
			cmd.CommandText = "select h.end_date,h.emp_id,h.emp_name,"
				+ "(select d.dept_name from DepartmentFix d where d.dept_id=h.dept_id order by d.end_date desc,d.implement_date desc limit 1) as dept_name,"
				+ "(select s.sec_name from Section s where s.sec_id=h.sec_id order by s.end_date desc,s.implement_date desc limit 1) as sec_name,"
				+ "t.etype_name from EmployeeFixHis h left join etypes t on t.etype_id=h.etype_id"
				+ " where not exists (select * from EmployeeFix e where e.emp_id=h.emp_id)"
				+ " order by h.emp_id,h.end_date desc,h.implement_date desc";
			DataSet ds = new DataSet();
			context.db.Fill(cmd, ds, "DeletedObjects");
			// The loop below walks backwards and removes any row whose emp_id equals the row
			// above, so only the first, newest row of each run survives. Rows for 5, 5, 7 leave
			// the first 5 and the 7. Walking from the end keeps removals from shifting rows not
			// yet visited.
			System.Data.DataTable dt = ds.Tables[0];
			//每个人只留最后的版本
			for (int i = dt.Rows.Count - 1; i > 0; i--)
				if (dt.Rows[i]["emp_id"].Equals(dt.Rows[i - 1]["emp_id"]))
					dt.Rows.RemoveAt(i);
			dt.AcceptChanges();
			return new QueryResult(_ObjectType, new QueryItem[0], dt);
		}
	}
}
