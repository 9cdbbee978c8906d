/*
 * Code table named 单位, built from the units valid in the scope, with one EnumItem per row in
 * dept_id order, using dept_id as the code and the unit name as the text.
 */
using System;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Enum;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 单位作为代码表：代码为 dept_id，文字为单位名称
	/// </summary>
	[Serializable]
	public class DepartmentEnum : Salary.Common.Enum.Enum
	{
		public DepartmentEnum(TimeScope scope, Context context)
		{
			Name = "单位";
			foreach (DataRow row in DeptFixDS.GenerateDeptFixDS(scope, context).Tables[0].Rows)
				Add(new EnumItem(row[DeptFixDS.FLD_ID].ToString(), row[DeptFixDS.FLD_NAME].ToString()));
		}
	}
}
