/*
 * Creates new objects through a form: PrepareData returns a table with one empty row whose key is
 * 0, and the base class's AcceptData writes it, calling the two overrides here to fill placement
 * and employee type for new objects and to check an employee's placement.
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
	/// 通过界面新建对象：PrepareData 给出一个空行，AcceptData 插入；
	/// 上级单位、单位、科室、人员类型取自运行时信息和界面的人员类型（界面有这些项目时以录入为准）；
	/// 运行时信息没有科室时，人员归入单位的科室；没有单位或单位没有科室时不写入
	/// </summary>
	public class FormCreateExecutor : FormExecutorBase
	{
		public FormCreateExecutor(Form form, RuntimeInfo info, TimeScope time, Context context)
			: base(form, info, time, context)
		{
		}

		public override DataSet PrepareData()
		{
			DataSet ds = new DataSet();
			System.Data.DataTable dt = NewTable();
			ds.Tables.Add(dt);
			DataRow row = dt.NewRow();
			// Key 0 makes NewObject build an object with ID 0, which both overrides treat as new.
			row[KeyColumn] = 0;
			dt.Rows.Add(row);
			return ds;
		}

		protected override void SetNewObjectKeys(DataObject obj, DataRow row)
		{
			if (obj.ID != 0)
				return;
			if (_Info != null && _Info.DeptID > 0 && Category != DataTableCategoryEnum.Department)
				obj[DataField.DeptID] = _Info.DeptID;
			if (_Info != null && Category == DataTableCategoryEnum.Department)
				obj[DataField.SuperDepartment] = _Info.DeptID;
			if (_Info != null && _Info.SecID > 0 && Category == DataTableCategoryEnum.Employee)
				obj[DataField.SecID] = _Info.SecID;
			else if (_Info != null && _Info.DeptID > 0 && Category == DataTableCategoryEnum.Employee)
				obj[DataField.SecID] = SecDS.UnitSection(_Info.DeptID, _Context);
			if (Category == DataTableCategoryEnum.Employee)
			{
				// 界面适用的第一个具体人员类型（0 是全部人员）
				foreach (Salary.Common.Etype.EtypeData etype in Form.ES.AllEtypes)
				{
					// The first type with a positive ID is used; the loop assigns nothing when
					// there is none.
					if (etype.ID > 0)
					{
						obj[DataField.EtypeID] = etype.ID;
						break;
					}
				}
			}
		}

		protected override string NewObjectError(DataObject obj)
		{
			// Runs after the form values are written, so an employee's placement entered on the
			// form is what PlaceError checks.
			return obj.ID == 0 && Category == DataTableCategoryEnum.Employee ? SecDS.PlaceError(obj[DataField.DeptID], obj[DataField.SecID]) : null;
		}
	}
}
