/*
 * Unit object for DataObject: its values come from the DepartmentFix and DepartmentUnFix tables,
 * keyed by dept_id.
 */
using System;

namespace Salary.DataAccess
{
	/// <summary>
	/// 单位：departmentfix 与 departmentunfix 中的当前版本
	/// </summary>
	public class Department : DataObject
	{
		public Department(int deptId) : base(deptId)
		{
		}

		protected override Salary.Common.Field.DataTable[] ObjectTables
		{
			get { return new Salary.Common.Field.DataTable[] { Salary.Common.Field.DataTable.DepartmentFix, Salary.Common.Field.DataTable.DepartmentUnFix }; }
		}

		protected override string KeyField
		{
			get { return "dept_id"; }
		}
	}
}
