using System;
namespace Salary.Common.Field
{
	/// <summary>
	/// 数据表分类
	/// </summary>
	public enum DataTableCategoryEnum
	{
		Empty    = 0,
		Employee = 1,
		Section  = 2,
		Department=3,
		Etype    = 4,
		Else     = 5,
		// 查询与录入中这几类的另一种叫法
		EmployeeFix = Employee,
		EMP_INFO = Employee,
		Sec = Section
	}

	/// <summary>
	/// 系统数据表
	/// </summary>
	public enum DataTableEnum
	{
		/// <summary>
		/// 员工可变时序表
		/// </summary>
		EmployeeFix     = 1,
		/// <summary>
		/// 员工不变属性表
		/// </summary>
		EmployeeUnFix   = 2,
		/// <summary>
		/// 部门可变时序表
		/// </summary>
		DepartmentFix   = 3,
		/// <summary>
		/// 部门不变属性表
		/// </summary>
		DepartmentUnFix = 4 ,
		/// <summary>
		/// 工段表
		/// </summary>
		Section         = 5,
		/// <summary>
		/// 扩展属性表
		/// </summary>
		ExtEmployee     = 6,
		/// <summary>
		/// 枚举表
		/// </summary>
		Etype           = 7,
		Else            = 8,
		// 字段选择中这几张表的另一种叫法
		Employee = EmployeeFix,
		UnCommonUseForEmployee = EmployeeUnFix,
		Department = DepartmentFix,
		UnCommonUseForDepartMent = DepartmentUnFix,
		// 按人员取其人员类型（LXXZForm 的 QuickIDs）
		Employee_baseinfo = Etype
	}

	/// <summary>
	/// 员工和部门固定属性
	/// </summary>
	[Serializable]
	public enum FixFieldEnum
	{
		emp_id			= 1,
		dept_id			= 2,
		sec_id			= 3,
		emp_name		= 4,
		dept_name		= 5,
		sec_name		= 6,
		etype_id		= 7,
		etype_name		= 8,
		emp_password	= 9,
		dept_password	= 10,
		sec_password	= 11,
		dept_super		= 12,
		sec_super		= 13,
		salary_date		= 14
	}

}
