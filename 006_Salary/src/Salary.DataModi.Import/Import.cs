/*
 * Describes a saved import: its ID, name, target object kind and the column-to-field mappings.
 * Through IEtypeObject it also exposes the employee-type selection. The mapping list converts to
 * and from delimited text, which is how ImportDataAccess stores it and how it travels between page
 * and server.
 */
using System;
using System.Collections;
using Salary.Common.Etype;
using Salary.Common.Field;

namespace Salary.DataModi.Import
{
	/// <summary>一个导入：导入到哪类对象（人员、部门、单位），以及各列导入到哪个项目；定义存于 ImportDefine，人员类型在 ImportEtype</summary>
	[Serializable]
	public class Import : IEtypeObject
	{
		/// <summary>
		/// Stays Guid.Empty until ImportDataAccess.Insert assigns a new value.
		/// </summary>
		private Guid _ID = Guid.Empty;
		private string _Name = "";
		private EtypeSelection _ES;
		private ImportItemCollection _Items = new ImportItemCollection();
		public DataTableCategoryEnum Target = DataTableCategoryEnum.Employee;

		public Guid ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public ImportItemCollection Items
		{
			get { return _Items; }
		}

		#region IEtypeObject
		public string TableName
		{
			get { return "ImportEtype"; }
		}

		public string KeyFieldName
		{
			get { return "import_id"; }
		}

		public object KeyValue
		{
			// Exposed as the Guid's string form, which is the same form ImportDataAccess writes to
			// import_id.
			get { return _ID.ToString(); }
		}

		public EtypeSelection ES
		{
			get
			{
				// If no selection has been assigned, one is created on first read from the text
				// "*0" and kept.
				if (_ES == null)
					_ES = new EtypeSelection("*0");
				return _ES;
			}
			set { _ES = value; }
		}
		#endregion
	}

	/// <summary>导入的一列：列名（页面上为 col0、col1…）、对应的项目，是否为确定对象的键</summary>
	[Serializable]
	public class ImportItem
	{
		public string ColName;
		public Salary.DataConfig.Field.Field Target;
		public bool IsKey;
		private DataField _ColumnField;

		public string ColumnName
		{
			get { return ColName; }
			set { ColName = value; }
		}

		/// <summary>列导入到的项目（名称、标题）；Target 是它在人员类型中的定义</summary>
		public DataField ColumnField
		{
			// Falls back to Target when no column field was set. FromString always sets one
			// explicitly.
			get { return _ColumnField != null ? _ColumnField : Target; }
			set { _ColumnField = value; }
		}
	}

	/// <summary>导入的各列；以“列名,项目名,项目标题,是否键;…”的文字在页面与服务器间传递</summary>
	[Serializable]
	public class ImportItemCollection : CollectionBase
	{
		public ImportItem this[int index]
		{
			get { return (ImportItem)List[index]; }
		}

		public int Add(ImportItem item)
		{
			return List.Add(item);
		}

		/// <summary>
		/// Clears the list first, so a null string leaves it empty. Entries are split on ';' and
		/// fields on ','. Parts with fewer than four fields or an empty column name are skipped,
		/// which also drops the empty part after a trailing ';'. For example "col0,emp_id,ID,1;"
		/// yields one key item.
		/// </summary>
		public void FromString(string s)
		{
			Clear();
			if (s == null)
				return;
			foreach (string part in s.Split(';'))
			{
				string[] v = part.Split(',');
				if (v.Length < 4 || v[0] == "")
					continue;
				ImportItem item = new ImportItem();
				item.ColName = v[0];
				item.ColumnField = new DataField(v[1], v[2]);
				item.IsKey = v[3] == "1";
				Add(item);
			}
		}

		public override string ToString()
		{
			// Every entry ends with ';' and the key flag is written as "1" or "0", matching what
			// FromString expects.
			string s = "";
			foreach (ImportItem item in List)
				s += item.ColName + "," + item.ColumnField.FieldName + "," + item.ColumnField.FieldDesc + "," + (item.IsKey ? "1" : "0") + ";";
			return s;
		}
	}
}
