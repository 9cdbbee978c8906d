using System;
using System.Collections;
using System.Xml;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.DataModi.Import
{
	/// <summary>
	/// 普通导入：矩阵的每一行按键列找到对象（人员、部门或单位），把其余各列写入对应的项目；
	/// 修改记入执行信息。在调用者的一次数据修改（Update）中进行。
	/// </summary>
	public class ImportNormalExecutor : ICommandCaller
	{
		private Import import;
		private RuntimeInfo info;
		private TimeScope time;
		private IMatrix matrix;
		private Update update;
		private XmlElement exeInfo;
		private ArrayList errors = new ArrayList();

		/// <summary>为真时只检查，不写入</summary>
		public bool NeedCheck = true;

		public ImportNormalExecutor(Import import, RuntimeInfo info, TimeScope time, IMatrix matrix, XmlElement exeInfo, Update update)
		{
			this.import = import;
			this.info = info;
			this.time = time;
			this.matrix = matrix;
			this.exeInfo = exeInfo;
			this.update = update;
			foreach (ImportItem item in import.Items)
				if (!matrix.HasColumn(item.ColName) && matrix.RowCount > 0)
					errors.Add("导入数据中没有列“" + item.ColName + "”");
		}

		public string[] ErrorMessages
		{
			get { return (string[])errors.ToArray(typeof(string)); }
		}

		/// <summary>逐行导入；有行出错时返回 false，错误见 ErrorMessages</summary>
		public bool ExecuteInBatchMode()
		{
			for (int r = 0; r < matrix.RowCount; r++)
			{
				try
				{
					DataObject obj = Find(r);
					if (!obj.SetEnv(this, update, time))
					{
						errors.Add(import.Name + "：第" + (r + 1) + "行的对象不存在");
						continue;
					}
					if (NeedCheck)
						continue;
					obj.BeginUpdate();
					foreach (ImportItem item in import.Items)
						if (!item.IsKey && item.Target != null)
							obj[item.Target.FieldName] = matrix[r, item.ColName];
					obj.EndUpdate();
				}
				catch (Exception e)
				{
					errors.Add(import.Name + "：第" + (r + 1) + "行 " + e.Message);
				}
			}
			return errors.Count == 0;
		}

		private DataObject Find(int r)
		{
			switch (import.Target)
			{
				case DataTableCategoryEnum.Department:
					return new Department(Key(r, "dept_id"));
				case DataTableCategoryEnum.Section:
					return new Section(Key(r, "dept_id"), Key(r, "sec_id"));
				case DataTableCategoryEnum.Employee:
					return new Employee(Key(r, "emp_id"));
			}
			throw new ArgumentException("不能导入的对象：" + import.Target);
		}

		private int Key(int r, string name)
		{
			foreach (ImportItem item in import.Items)
				if (item.IsKey && string.Compare(item.ColName, name, true) == 0)
					return Convert.ToInt32(matrix[r, item.ColName]);
			return Convert.ToInt32(matrix[r, name]);
		}

		#region ICommandCaller
		public string CallerDescription
		{
			get { return "导入：" + import.Name; }
		}

		public ICommandCallerStyle CallerStyle
		{
			get { return ICommandCallerStyle.Update; }
		}

		public XmlElement ExeInfoContainer
		{
			get { return exeInfo; }
			set { exeInfo = value; }
		}
		#endregion
	}
}
