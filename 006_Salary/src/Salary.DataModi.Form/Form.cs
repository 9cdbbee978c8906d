/*
 * Holds one version of a data-entry form: its items, its staff-type selection, its aliases and the
 * four dates that place the version in time. The ITime members let TimeController handle the
 * versions. ID is kept across the versions of one form, InstanceId names a single version, and an
 * empty-Guid InstanceId marks a version that has not been saved, which decides whether a save
 * inserts or updates. Items are stored as an XML string through ItemsXml and ReadItems.
 * LoadItemDetails fills each item's field definition for a staff type and month.
 */
using System;
using System.Collections;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.DataModi.Form
{
	/// <summary>
	/// 界面（数据录入表单）：一组项目，适用的人员类型、别名，按时间分版本保存（表 FormDefine，每个版本一行）
	/// </summary>
	[Serializable]
	public class Form : ITime, IEtypeObject
	{
		private Guid _ID = Guid.Empty;
		/// <summary>
		/// Starts as the empty-Guid string, so a freshly constructed form counts as new under
		/// IsNew.
		/// </summary>
		private string _InstanceId = Guid.Empty.ToString();
		private string _Name = "";
		private string _Desc = "";
		private string _Driver = "";
		private EtypeSelection _ES;
		private FormItemCollection _Items = new FormItemCollection();
		private string[] _Aliases = new string[0];
		private string[] _PurviewLack = new string[0];
		private DateTime _Bgn_Date, _End_Date, _Implement_Date, _Disable_Date;

		public Form()
		{
		}

		public Guid ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>版本编号</summary>
		public string InstanceId
		{
			get { return _InstanceId; }
			set { _InstanceId = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string Desc
		{
			get { return _Desc; }
			set { _Desc = value; }
		}

		/// <summary>打开界面的入口给出的驱动参数</summary>
		public string Driver
		{
			get { return _Driver; }
			set { _Driver = value; }
		}

		/// <summary>界面修改的对象：有人员项目为人员，否则有单位项目为单位，否则为科室</summary>
		public Salary.Common.Field.DataTableCategoryEnum Target
		{
			get
			{
				// An employee item returns at once, while a department item only sets a flag.
				// Employee therefore outranks department, and department outranks section. For
				// example, items dept_x and emp_y give Employee whatever their order.
				bool dept = false;
				for (int i = 0; i < _Items.Count; i++)
				{
					Salary.Common.Field.DataTable t = _Items[i].ItemField.Table;
					string name = _Items[i].ItemField.FieldName;
					if (t == Salary.Common.Field.DataTable.EmployeeFix || t == Salary.Common.Field.DataTable.EmployeeUnFix || name.StartsWith("emp_") || name.StartsWith("etype_"))
						return Salary.Common.Field.DataTableCategoryEnum.Employee;
					if (t == Salary.Common.Field.DataTable.DepartmentFix || t == Salary.Common.Field.DataTable.DepartmentUnFix || name.StartsWith("dept_"))
						dept = true;
				}
				return dept ? Salary.Common.Field.DataTableCategoryEnum.Department : Salary.Common.Field.DataTableCategoryEnum.Section;
			}
		}

		/// <summary>
		/// 登录用户在运行范围内不能修改的项目（建立执行器时检查）
		/// </summary>
		public string[] PurviewLack
		{
			get { return _PurviewLack; }
			set { _PurviewLack = value; }
		}

		public FormItemCollection Items
		{
			get { return _Items; }
		}

		/// <summary>别名，以分号分隔</summary>
		public string AliasString
		{
			get { return string.Join(";", _Aliases); }
		}

		internal string[] Aliases
		{
			get { return _Aliases; }
			set { _Aliases = value; }
		}

		public int VisibleItemCount()
		{
			int n = 0;
			for (int i = 0; i < _Items.Count; i++)
			{
				if (!_Items[i].ItemInvisible)
					n++;
			}
			return n;
		}

		/// <summary>
		/// 按人员类型和日期读出各项目的定义（标题为空的项目用项目定义的名称）
		/// </summary>
		public void LoadItemDetails(EtypeCollection ec, DateTime date, Context context)
		{
			// When no staff types are passed, the form's own selection is used. Only the first
			// staff type is looked up, and type 0 is used when the selection is empty too.
			if (ec == null || ec.Count == 0)
				ec = ES.AllEtypes;
			EtypeData etype = ec.Count > 0 ? ec[0] : new EtypeData(0);
			// The scope runs from the given date to the last day of that date's month.
			TimeScope time = new TimeScope(date, PowerToolsLastDay(date), context);
			for (int i = 0; i < _Items.Count; i++)
			{
				Salary.DataConfig.Field.Field f = Salary.DataConfig.Field.FieldDictionary.GetField(_Items[i].ItemField, etype, time, context);
				// An empty title takes the field's description, or its name if there is no
				// description. A title that is set becomes the description when the field has none
				// or only repeats its name.
				if (_Items[i].ItemTitle == "")
					_Items[i].ItemTitle = f.FieldDesc != "" ? f.FieldDesc : f.FieldName;
				else if (f.FieldDesc == "" || f.FieldDesc == f.FieldName)
					f.FieldDesc = _Items[i].ItemTitle;
				_Items[i].ItemField = f;
			}
		}

		private static DateTime PowerToolsLastDay(DateTime date)
		{
			return Fetch.Common.PowerTools.LastDayOfMonth(date);
		}

		public FormNormalExecutor BuildNormalExecutor(RuntimeInfo info, TimeScope time, Context context)
		{
			return new FormNormalExecutor(this, info, time, context);
		}

		public FormCreateExecutor BuildCreateExecutor(RuntimeInfo info, TimeScope time, Context context)
		{
			return new FormCreateExecutor(this, info, time, context);
		}

		/// <summary>
		/// 保存别名：别名已属于其他界面的不保存，在 message 中说明
		/// </summary>
		public void SaveAlias(string[] aliases, Context context, ref string message)
		{
			FormDataAccess.SaveAlias(this, aliases, context, ref message);
		}

		#region IEtypeObject
		public string TableName
		{
			get { return "FormEtype"; }
		}

		public string KeyFieldName
		{
			get { return "form_id"; }
		}

		public object KeyValue
		{
			get { return _ID.ToString(); }
		}

		public EtypeSelection ES
		{
			get
			{
				// Created lazily with the selection string "*0", so the getter never returns null,
				// even after null was assigned.
				if (_ES == null)
					_ES = new EtypeSelection("*0");
				return _ES;
			}
			set { _ES = value; }
		}
		#endregion

		#region ITime
		public DateTime Bgn_Date { get { return _Bgn_Date; } set { _Bgn_Date = value; } }
		public DateTime End_Date { get { return _End_Date; } set { _End_Date = value; } }
		public DateTime Implement_Date { get { return _Implement_Date; } set { _Implement_Date = value; } }
		public DateTime Disable_Date { get { return _Disable_Date; } set { _Disable_Date = value; } }

		public object TimeKeyValue
		{
			get { return _ID; }
		}

		public string Display
		{
			get { return TimeController.Display(this); }
		}

		private bool IsNew
		{
			// A null value, an empty string and the empty-Guid string all count as an unsaved
			// version.
			get { return _InstanceId == null || _InstanceId == "" || _InstanceId == Guid.Empty.ToString(); }
		}

		public ITime[] GetSerial(Context context)
		{
			// A form with no ID has no stored versions to list.
			if (_ID == Guid.Empty)
				return new ITime[0];
			return FormDataAccess.SearchByID(_ID, context);
		}

		public bool SaveAsOld(Context context)
		{
			// A version that was never saved is inserted instead of updated.
			if (IsNew)
				return SaveAsNew(context);
			FormDataAccess.Update(this, context);
			return true;
		}

		public bool SaveAsNew(Context context)
		{
			// An existing form ID is kept so the inserted row joins the same series. Only the
			// version ID is renewed.
			if (_ID == Guid.Empty)
				_ID = Guid.NewGuid();
			_InstanceId = Guid.NewGuid().ToString();
			FormDataAccess.Insert(this, context);
			return true;
		}

		public ITime CloneAsNew(Context context)
		{
			// MemberwiseClone shares the alias arrays and the FormItem objects, and only the item
			// list itself is new. Adding or removing items on the clone leaves this form's list
			// intact, but edits to a shared FormItem show in both. Resetting InstanceId makes the
			// clone count as new, so saving it inserts a version.
			Form f = (Form)MemberwiseClone();
			f._Items = new FormItemCollection();
			for (int i = 0; i < _Items.Count; i++)
				f._Items.Add(_Items[i]);
			f._InstanceId = Guid.Empty.ToString();
			return f;
		}

		public bool SameWith(ITime obj)
		{
			Form f = obj as Form;
			// A version that has not been saved is never the same as anything, not even itself.
			return f != null && !IsNew && f._InstanceId == _InstanceId;
		}

		public ITime Raw(Context context)
		{
			if (IsNew)
				return null;
			return FormDataAccess.SearchByInstanceID(_InstanceId, context);
		}

		public bool Delete(Context context)
		{
			// Deleting an unsaved version has nothing to remove and still reports success.
			if (!IsNew)
				FormDataAccess.DeleteInstance(this, context);
			return true;
		}
		#endregion

		internal string ItemsXml()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Items");
			doc.AppendChild(root);
			for (int i = 0; i < _Items.Count; i++)
			{
				XmlElement e = doc.CreateElement("Item");
				_Items[i].Write(e);
				root.AppendChild(e);
			}
			return doc.OuterXml;
		}

		internal void ReadItems(string xml)
		{
			_Items = new FormItemCollection();
			// Null or empty XML leaves an empty item list. Otherwise each Item element under the
			// root is read by FormItem.Read, with this form as the owner.
			if (xml == null || xml == "")
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Item"))
				_Items.Add(FormItem.Read(this, e));
		}

		public override string ToString()
		{
			return _Name;
		}
	}
}
