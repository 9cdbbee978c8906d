/*
 * Imports new objects: it reuses the normal import loop, but creates an object for each row
 * instead of looking one up. For new employees it fills in the department, section and employee
 * type before the column values are written.
 */
using System;
using System.Xml;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.DataModi.Import
{
	/// <summary>
	/// 导入新对象：矩阵的每一行新建一个对象（人员、部门或单位）并写入各列；
	/// 单位取自导入的单位列（没有时取运行时信息，再没有时取 dept_id 列），科室为单位的科室（有 sec_id 列时取它），人员类型为导入适用的第一个具体人员类型；
	/// 没有单位或单位没有科室的行是错行
	/// </summary>
	public class ImportCreateExecutor : ImportNormalExecutor
	{
		public ImportCreateExecutor(Import import, RuntimeInfo info, TimeScope time, Fetch.Common.Matrix matrix, XmlElement exeInfo, Salary.Common.Context.Context context)
			: base(import, info, time, matrix, exeInfo, context)
		{
		}

		/// <summary>
		/// Returning true makes the base loop go on even when SetEnv reports that no object exists
		/// yet.
		/// </summary>
		protected override bool Creates
		{
			get { return true; }
		}

		/// <summary>
		/// Key 0 marks a new object. A section takes its department from DeptID. Any target other
		/// than Department or Section falls through to Employee.
		/// </summary>
		protected override DataObject Find(int r)
		{
			switch (import.Target)
			{
				case DataTableCategoryEnum.Department:
					return new Department(0);
				case DataTableCategoryEnum.Section:
					return new Section(DeptID(r), 0);
			}
			return new Employee(0);
		}

		private int DeptID(int r)
		{
			foreach (ImportItem item in import.Items)
				if (item.ColumnField != null && item.ColumnField.FieldName == DataField.DeptID.FieldName)
					return Convert.ToInt32(matrix[r, item.ColName]);
			if (info != null && info.DeptID > 0)
				return info.DeptID;
			return matrix.HasColumn("dept_id") ? Key(r, "dept_id") : 0;
		}

		protected override void SetNewObjectKeys(DataObject obj, int r)
		{
			// Only employees get the department, section and type filled in here.
			if (import.Target != DataTableCategoryEnum.Employee)
				return;
			obj[DataField.DeptID] = DeptID(r);
			// DeptID(r) is evaluated again and reads the same row, so it gives the same department
			// as the line above.
			obj[DataField.SecID] = SecDS.UnitSection(DeptID(r), obj.Context);
			string error = SecDS.PlaceError(obj[DataField.DeptID], obj[DataField.SecID]);
			if (error != null)
				throw new ApplicationException(error);
			foreach (Salary.Common.Etype.EtypeData etype in import.ES.AllEtypes)
			{
				// Takes the first type with a positive ID. If there is none, EtypeID is left
				// unset.
				if (etype.ID > 0)
				{
					obj[DataField.EtypeID] = etype.ID;
					break;
				}
			}
		}
	}
}
