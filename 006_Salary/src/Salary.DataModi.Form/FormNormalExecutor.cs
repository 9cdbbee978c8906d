/*
 * Prepares an editable data set for the objects picked in the runtime info. The constructor
 * resolves their IDs for the form's category and records an error when nothing is selected or the
 * selection is empty. PrepareData then builds one row per object, filled with the object's current
 * values.
 */
using System;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.DataModi.Form
{
	/// <summary>
	/// 通过界面修改运行时信息所选的对象
	/// </summary>
	public class FormNormalExecutor : FormExecutorBase
	{
		/// <summary>
		/// Each inner array starts with the object key. For sections the second element is fed into
		/// dept_id. It stays null when info is null.
		/// </summary>
		private int[][] _IDs;

		public FormNormalExecutor(Form form, RuntimeInfo info, TimeScope time, Context context)
			: base(form, info, time, context)
		{
			if (info == null)
			{
				AddError("没有选择要修改的对象");
				return;
			}
			// Employee maps to EmployeeFix and Department to DepartmentFix. Any other category is
			// treated as Section.
			Salary.Common.Field.DataTable table = Category == DataTableCategoryEnum.Employee ? Salary.Common.Field.DataTable.EmployeeFix
				: Category == DataTableCategoryEnum.Department ? Salary.Common.Field.DataTable.DepartmentFix : Salary.Common.Field.DataTable.Section;
			_IDs = info.QuickIDs(table, context);
			if (_IDs.Length == 0)
				AddError("所选范围内没有要修改的对象");
		}

		public override DataSet PrepareData()
		{
			DataSet ds = new DataSet();
			System.Data.DataTable dt = NewTable();
			ds.Tables.Add(dt);
			// When the constructor stopped on a null info, an empty table is returned instead of
			// failing.
			if (_IDs == null)
				return ds;
			foreach (int[] id in _IDs)
			{
				DataRow row = dt.NewRow();
				row[KeyColumn] = id[0];
				if (dt.Columns.Contains("dept_id") && id.Length > 1 && Category == DataTableCategoryEnum.Section)
					row["dept_id"] = id[1];
				DataObject obj = NewObject(row);
				// An object whose SetEnv fails is skipped, and its row is never added to the
				// table.
				if (!obj.SetEnv(_Context, _Time))
					continue;
				foreach (System.Data.DataColumn c in dt.Columns)
				{
					object v = obj[c.ColumnName];
					// A null value leaves the column at the value set above or its default.
					if (v != null)
						row[c] = v;
				}
				dt.Rows.Add(row);
			}
			return ds;
		}
	}
}
