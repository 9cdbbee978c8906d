/*
 * Runs an import row by row. Each row finds its target object through the key columns (the create
 * subclass makes a fresh one instead), then every mapped non-key column is copied into it. The
 * first constructor joins an Update supplied by the caller and leaves NeedCheck on. The page
 * constructor wraps a Matrix, turns checking off and is meant for Run, which opens its own Update,
 * cancels it on any row error and throws the collected messages. Find, Creates and
 * SetNewObjectKeys are the points ImportCreateExecutor overrides.
 */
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
	public class ImportNormalExecutor : ICommandCaller, Fetch.Common.IBackgroundTask
	{
		protected Import import;
		protected RuntimeInfo info;
		private TimeScope time;
		protected IMatrix matrix;
		private Update update;
		private XmlElement exeInfo;
		/// <summary>
		/// Collects errors from both the constructor and ExecuteInBatchMode. Nothing clears it, so
		/// a second run also reports the earlier messages.
		/// </summary>
		private ArrayList errors = new ArrayList();

		/// <summary>
		/// Only the page constructor sets this. Run uses it to open the Update.
		/// </summary>
		private Salary.Common.Context.Context context;
		private Guid taskId;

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
			// With no rows the column check is skipped. An empty DataRowsToIMatrix reports no
			// columns, so without this guard every item would be listed as missing.
			foreach (ImportItem item in import.Items)
				if (!matrix.HasColumn(item.ColName) && matrix.RowCount > 0)
					errors.Add("导入数据中没有列“" + item.ColName + "”");
		}

		/// <summary>页面的导入：矩阵为客户端读出的 Excel 各行（列名 col0、col1…），在后台任务中于自己的一次修改里写入</summary>
		public ImportNormalExecutor(Import import, RuntimeInfo info, TimeScope time, Fetch.Common.Matrix matrix, XmlElement exeInfo, Salary.Common.Context.Context context)
			: this(import, info, time, new MatrixToIMatrix(matrix), exeInfo, (Update)null)
		{
			this.context = context;
			// Turns checking off so that a background run actually writes.
			NeedCheck = false;
		}

		public Guid BackgroundTaskID
		{
			get { return taskId; }
			set { taskId = value; }
		}

		/// <summary>后台运行：在一次修改中导入各行，有错时撤销并抛出</summary>
		public void Run()
		{
			// Missing-column errors from the constructor stop the run before any Update is opened.
			if (errors.Count > 0)
				throw new Salary.SystemFramework.ApplicationException(string.Join("\r\n", ErrorMessages));
			update = new Update(context, info.EC);
			update.BeginUpdate();
			// Every row is processed before the decision, so one bad row cancels the whole import.
			if (!ExecuteInBatchMode())
			{
				update.CancelUpdate();
				throw new Salary.SystemFramework.ApplicationException(string.Join("\r\n", ErrorMessages));
			}
			update.EndUpdate();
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
					// For a lookup import, SetEnv returning false means the row's object does not
					// exist. Create imports ignore this.
					if (!obj.SetEnv(this, update, time) && !Creates)
					{
						errors.Add(import.Name + "：第" + (r + 1) + "行的对象不存在");
						continue;
					}
					// In check mode a row stops after the existence test, so only missing objects
					// and exceptions from Find or SetEnv are reported.
					if (NeedCheck)
						continue;
					obj.BeginUpdate();
					// Runs before the column loop, so a mapped non-key column for the same field
					// overwrites the value set here.
					SetNewObjectKeys(obj, r);
					foreach (ImportItem item in import.Items)
						if (!item.IsKey && item.ColumnField != null)
							obj[item.ColumnField.FieldName] = matrix[r, item.ColName];
					obj.EndUpdate();
				}
				catch (Exception e)
				{
					// Any exception becomes a message with the 1-based row number, and the loop
					// moves on to the next row.
					errors.Add(import.Name + "：第" + (r + 1) + "行 " + e.Message);
				}
			}
			return errors.Count == 0;
		}

		/// <summary>为真时各行是新对象（ImportCreateExecutor）</summary>
		protected virtual bool Creates
		{
			get { return false; }
		}

		/// <summary>新建对象时另外写入的值</summary>
		protected virtual void SetNewObjectKeys(DataObject obj, int r)
		{
		}

		protected virtual DataObject Find(int r)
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
			// An unsupported target throws. Inside ExecuteInBatchMode this is recorded as an error
			// for each row.
			throw new ArgumentException("不能导入的对象：" + import.Target);
		}

		/// <summary>
		/// Uses the first key item whose column name or field name equals name, ignoring case.
		/// Otherwise it reads the column called name directly. For example, a key item "col0"
		/// mapped to emp_id makes Key(r,"emp_id") read matrix[r,"col0"]. Non-numeric text throws.
		/// </summary>
		protected int Key(int r, string name)
		{
			foreach (ImportItem item in import.Items)
				if (item.IsKey && (string.Compare(item.ColName, name, true) == 0 || item.ColumnField != null && string.Compare(item.ColumnField.FieldName, name, true) == 0))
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
			// Declares this caller as an Update-style caller.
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
