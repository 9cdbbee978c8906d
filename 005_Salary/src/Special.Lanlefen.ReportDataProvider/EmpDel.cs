// Stand-in for the deleted-person report data of the customer's Lanlefen assembly (Special.Lanlefen), not in the repository.
// The 减员信息表 report (Fetch.Report EmpDelQuery) reads its rows from the extension table 06工资审批表数据信息 where
// bblx='减员信息表'; this writes the person's row there before the deletion: name, unit, kind and the dates.
using System;
using Salary.Common.Context;
using Salary.Common.Time;

namespace Special.Lanlefen.ReportDataProvider
{
	/// <summary>减员信息表的数据：删除人员前记下其姓名、单位、减员类别和日期</summary>
	public class EmpDel
	{
		private Context _Context;
		private int _EmpID;
		private DateTime _FromDate;
		private DateTime _ToDate;
		private string _Kind;

		public EmpDel(Context context, int empId, DateTime fromDate, DateTime toDate, string kind)
		{
			_Context = context;
			_EmpID = empId;
			_FromDate = fromDate;
			_ToDate = toDate;
			_Kind = kind;
		}

		public void BuildData()
		{
			DateTime now = TimeController.CurrentDate(_Context);
			// Deleting first means a rerun for the same employee and day replaces the row instead
			// of adding a second one.
			_Context.ExecuteNonQuery("delete from Ext_06工资审批表数据信息 where bblx='减员信息表' and emp_id=" + _EmpID
				+ " and implement_date=" + _Context.db.DBString(now));
			// Only the employee row valid on the current date is used; without one, nothing is
			// inserted. The left join keeps the row when no department row is valid then, leaving
			// c01 null.
			_Context.ExecuteNonQuery(string.Format(
				"insert into Ext_06工资审批表数据信息 (emp_id,implement_date,disable_date,bblx,c00,c01,c02,d00,d01)"
				+ " select e.emp_id,{0},{1},'减员信息表',e.emp_name,d.dept_name,{2},{3},{4} from EmployeeFix e left join DepartmentFix d on d.dept_id=e.dept_id"
				+ " and d.implement_date<={0} and d.disable_date>{0} where e.emp_id={5} and e.implement_date<={0} and e.disable_date>{0}",
				_Context.db.DBString(now), _Context.db.DBString(TimeController.MaxDate()), _Context.db.DBString(_Kind),
				_Context.db.DBString(_FromDate), _Context.db.DBString(_ToDate), _EmpID));
		}
	}
}
