/*
 * Binds a section row to the section table keyed by sec_id, remembering its department so that a
 * newly created section is written with that dept_id.
 */
using System;
using System.Collections;

namespace Salary.DataAccess
{
	/// <summary>
	/// 科室：section 中的当前版本，属于一个单位
	/// </summary>
	public class Section : DataObject
	{
		private int _DeptID;

		public Section(int deptId, int secId) : base(secId)
		{
			_DeptID = deptId;
		}

		protected override Salary.Common.Field.DataTable[] ObjectTables
		{
			get { return new Salary.Common.Field.DataTable[] { Salary.Common.Field.DataTable.Section }; }
		}

		protected override string KeyField
		{
			get { return "sec_id"; }
		}

		protected override void SetNewKeys(Hashtable values)
		{
			values["dept_id"] = _DeptID;
		}
	}
}
