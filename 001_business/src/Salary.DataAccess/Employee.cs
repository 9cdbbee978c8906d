/*
 * Person object for DataObject over EmployeeFix and EmployeeUnFix, keyed by emp_id. Etype converts
 * the loaded etype_id value to its EtypeData, and GetExtPorperty reads an extension property with
 * the Context from SetEnv, so both need SetEnv first.
 */
using System;
using Salary.Common.Etype;

namespace Salary.DataAccess
{
	/// <summary>
	/// 人员：employeefix 与 employeeunfix 中的当前版本
	/// </summary>
	public class Employee : DataObject
	{
		public Employee(int empId) : base(empId)
		{
		}

		protected override Salary.Common.Field.DataTable[] ObjectTables
		{
			get { return new Salary.Common.Field.DataTable[] { Salary.Common.Field.DataTable.EmployeeFix, Salary.Common.Field.DataTable.EmployeeUnFix }; }
		}

		protected override string KeyField
		{
			get { return "emp_id"; }
		}

		public int EmpID
		{
			get { return ID; }
		}

		/// <summary>本人在扩展属性表 name 中的现行记录</summary>
		public ExtProperty GetExtPorperty(string name)
		{
			return new ExtProperties(EmpID, Context).GetProperty(name, Context);
		}

		/// <summary>人员类型</summary>
		public EtypeData Etype
		{
			get { return EtypeHelper.GetEtypeData(Convert.ToInt32(this["etype_id"])); }
		}
	}
}
