/*
 * Shared base for reading and writing objects through a form. The constructor records an error for
 * a form without items and, when runtime info is given, stores in the form the items the user may
 * not write. Subclasses provide the table in PrepareData; AcceptData checks every row first, then
 * writes all rows in one Update, calling SetNewObjectKeys before and NewObjectError after the item
 * values of each object. As the ICommandCaller, it passes its description and the exe info element
 * given to AcceptData to the objects it writes.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.DataModi.Form
{
	/// <summary>
	/// 通过界面读写数据：PrepareData 给出各对象一行（列依项目顺序，最后是对象的键），
	/// AcceptData 检查后在一次修改中写回；修改记入执行信息
	/// </summary>
	public abstract class FormExecutorBase : ICommandCaller
	{
		private Form _Form;
		protected RuntimeInfo _Info;
		protected TimeScope _Time;
		protected Context _Context;
		private ArrayList _Errors = new ArrayList();
		private XmlElement _ExeInfo;

		protected FormExecutorBase(Form form, RuntimeInfo info, TimeScope time, Context context)
		{
			_Form = form;
			_Info = info;
			_Time = time;
			_Context = context;
			// An error here makes Runable false.
			if (form.Items.Count == 0)
				AddError("界面“" + form.Name + "”没有项目");
			ArrayList lack = new ArrayList();
			for (int i = 0; i < form.Items.Count; i++)
			{
				FormItem item = form.Items[i];
				// Read-only and key items need no write right, and without runtime info no right
				// is checked at all.
				if (!item.ItemReadOnly && !item.ItemIsKey && info != null
					&& !Salary.Purview.PurviewManager.CanWrite(info.Scope, item.ItemField, form.ES.AllEtypes, context))
					lack.Add("修改" + item.ItemTitle);
			}
			form.PurviewLack = (string[])lack.ToArray(typeof(string));
		}

		public Form Form
		{
			get { return _Form; }
		}

		/// <summary>能否执行；不能时原因在 ErrorMessages</summary>
		public bool Runable
		{
			get { return _Errors.Count == 0; }
		}

		public string[] ErrorMessages
		{
			get { return (string[])_Errors.ToArray(typeof(string)); }
		}

		protected void AddError(string message)
		{
			_Errors.Add(message);
		}

		/// <summary>界面修改的对象</summary>
		protected DataTableCategoryEnum Category
		{
			get { return _Form.Target; }
		}

		protected string KeyColumn
		{
			get
			{
				switch (Category)
				{
					case DataTableCategoryEnum.Employee: return "emp_id";
					case DataTableCategoryEnum.Department: return "dept_id";
					// Every category other than employee and department uses sec_id.
					default: return "sec_id";
				}
			}
		}

		protected DataObject NewObject(DataRow row)
		{
			// A null key gives ID 0, which the create executor treats as a new object.
			int id = row.IsNull(KeyColumn) ? 0 : Convert.ToInt32(row[KeyColumn]);
			switch (Category)
			{
				case DataTableCategoryEnum.Employee: return new Employee(id);
				case DataTableCategoryEnum.Department: return new Department(id);
				// A section needs its department: the row's dept_id when present, otherwise the
				// runtime department.
				default: return new Salary.DataAccess.Section(row.Table.Columns.Contains("dept_id") && !row.IsNull("dept_id") ? Convert.ToInt32(row["dept_id"]) : _Info.DeptID, id);
			}
		}

		/// <summary>空数据表：各项目一列，再加对象的键</summary>
		protected System.Data.DataTable NewTable()
		{
			System.Data.DataTable dt = new System.Data.DataTable("FormData");
			for (int i = 0; i < _Form.Items.Count; i++)
			{
				Type t = _Form.Items[i].ItemField.DataType.Type;
				// A field with no known data type gets a string column.
				dt.Columns.Add(_Form.Items[i].ColumnName, t == null ? typeof(string) : t);
			}
			// The key column is added only when no item already uses that column name.
			if (!dt.Columns.Contains(KeyColumn))
				dt.Columns.Add(KeyColumn, typeof(int));
			if (Category == DataTableCategoryEnum.Section && !dt.Columns.Contains("dept_id"))
				dt.Columns.Add("dept_id", typeof(int));
			return dt;
		}

		public abstract DataSet PrepareData();

		/// <summary>
		/// 检查并写回各行（只读、关键字项目不写）；有错时不写，返回 false，原因在 ErrorMessages
		/// </summary>
		public bool AcceptData(DataSet ds, XmlElement exeInfo)
		{
			_Errors.Clear();
			_ExeInfo = exeInfo;
			System.Data.DataTable dt = ds.Tables[0];
			// All rows are validated before any write, so one bad row stops the whole save; in a
			// table with more than one row, messages name the row as r + 1.
			for (int r = 0; r < dt.Rows.Count; r++)
			{
				for (int i = 0; i < _Form.Items.Count; i++)
				{
					FormItem item = _Form.Items[i];
					if (item.ItemReadOnly || item.ItemIsKey)
						continue;
					object v = dt.Rows[r][item.ColumnName];
					// A string of only spaces counts as empty; the length check applies to strings
					// only and only when ItemLength is positive.
					if ((v == null || v is DBNull || (v is string && ((string)v).Trim() == "")) && !item.ItemField.CanBeNull)
						AddError((dt.Rows.Count > 1 ? "第" + (r + 1) + "行：" : "") + item.ItemTitle + "不能为空");
					else if (v is string && item.ItemLength > 0 && ((string)v).Length > item.ItemLength)
						AddError((dt.Rows.Count > 1 ? "第" + (r + 1) + "行：" : "") + item.ItemTitle + "超过规定长度" + item.ItemLength);
				}
			}
			// Missing write rights recorded at construction block every save.
			foreach (string lack in _Form.PurviewLack)
				AddError("缺乏权限：" + lack);
			if (_Errors.Count > 0)
				return false;
			// One Update spans every row, so a failure on any row cancels them all.
			Update upd = new Update(_Context, _Form.ES.AllEtypes);
			upd.BeginUpdate();
			try
			{
				foreach (DataRow row in dt.Rows)
				{
					DataObject obj = NewObject(row);
					obj.SetEnv(this, upd, _Time);
					obj.BeginUpdate();
					// Keys are set before the item values, so values entered on the form overwrite
					// them.
					SetNewObjectKeys(obj, row);
					for (int i = 0; i < _Form.Items.Count; i++)
					{
						FormItem item = _Form.Items[i];
						if (item.ItemReadOnly || item.ItemIsKey)
							continue;
						obj[item.ItemField] = row[item.ColumnName];
					}
					string error = NewObjectError(obj);
					if (error != null)
					{
						// A placement error cancels the whole update, including rows already
						// processed, and the method returns false.
						upd.CancelUpdate();
						AddError(error);
						return false;
					}
					obj.EndUpdate();
					// The key, new or existing, is written back into the row so the caller sees
					// the object's ID.
					row[KeyColumn] = obj.ID;
				}
				upd.EndUpdate();
			}
			catch
			{
				// Any exception cancels the update and is then rethrown to the caller.
				upd.CancelUpdate();
				throw;
			}
			return true;
		}

		/// <summary>新建对象时要另外写入的值</summary>
		protected virtual void SetNewObjectKeys(DataObject obj, DataRow row)
		{
		}

		/// <summary>新建对象不能写入的原因（各项目已写入），能写入时为 null</summary>
		protected virtual string NewObjectError(DataObject obj)
		{
			return null;
		}

		#region ICommandCaller
		public string CallerDescription
		{
			get { return "通过界面“" + _Form.Name + "”修改数据"; }
		}

		public ICommandCallerStyle CallerStyle
		{
			get { return ICommandCallerStyle.ControlModify; }
		}

		/// <summary>
		/// Null until AcceptData is called.
		/// </summary>
		public XmlElement ExeInfoContainer
		{
			get { return _ExeInfo; }
		}
		#endregion
	}
}
