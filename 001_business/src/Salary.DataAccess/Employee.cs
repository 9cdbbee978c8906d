using System;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 一个人员：SetEnv 后从 employeefix 读出其人员类型
	/// </summary>
	public class Employee
	{
		private readonly int _EmpID;
		private EtypeData _Etype;

		public Employee(int empId)
		{
			_EmpID = empId;
		}

		public int EmpID
		{
			get { return _EmpID; }
		}

		public EtypeData Etype
		{
			get { return _Etype; }
		}

		public void SetEnv(Context context, TimeScope time)
		{
			object etype = context.ExecuteScalar("select etype_id from employeefix where emp_id=" + _EmpID);
			if (etype == null || etype == DBNull.Value)
				throw new Salary.SystemFramework.ApplicationException("人员" + _EmpID + "不存在。");
			_Etype = EtypeHelper.GetEtypeData(Convert.ToInt32(etype));
		}
	}
}
