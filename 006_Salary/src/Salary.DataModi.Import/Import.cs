using System;
using System.Collections;
using Salary.Common.Field;

namespace Salary.DataModi.Import
{
	/// <summary>一个导入：导入到哪类对象（人员、部门、单位），以及各列导入到哪个项目</summary>
	[Serializable]
	public class Import
	{
		public string Name = "";
		public DataTableCategoryEnum Target;
		public ArrayList Items = new ArrayList();
	}

	/// <summary>导入的一列：列名、对应的项目，是否为确定对象的键</summary>
	[Serializable]
	public class ImportItem
	{
		public string ColName;
		public DataField Target;
		public bool IsKey;
	}
}
