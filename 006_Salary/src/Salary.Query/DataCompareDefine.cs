/*
 * Holds the settings of one data comparison: identity and name, the kind of object compared
 * (comapreTarget), which of the removed, added and changed lists to produce, an extra filter
 * expression, the project fields to compare, and an Etype selection. DataComparer reads these
 * fields to build and filter its queries.
 */
using System;
using Salary.Common.Etype;
using Salary.Common.Expression;
using Salary.Common.Field;

namespace Salary.Query
{
	/// <summary>
	/// 数据比较定义：比较对象、人员类型、条件和比较项目
	/// </summary>
	[Serializable]
	public class DataCompareDefine : IEtypeObject
	{
		private Guid _ID=Guid.Empty;
		private string _Name="";
		public DataTableCategoryEnum comapreTarget=DataTableCategoryEnum.Employee;
		public bool CompareDiff=true;
		public bool CompareNew=true;
		public bool CompareDel=true;
		public Expression Exp=new Expression();
		public DataFieldCollection Projects=new DataFieldCollection();
		/// <summary>
		/// ES builds a new EtypeSelection from this string on each read. Changes to a returned
		/// object are lost unless it is assigned back. Assigning null restores the initial string.
		/// </summary>
		private string _ES="*0";

		public DataCompareDefine()
		{
		}

		public Guid ID
		{
			get { return _ID; }
			set { _ID=value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name=value; }
		}

		public EtypeSelection ES
		{
			get { return new EtypeSelection(_ES); }
			set { _ES=value==null?"*0":value.ToString(); }
		}

		#region IEtypeObject
		public string TableName
		{
			get { return ""; }
		}

		public string KeyFieldName
		{
			get { return ""; }
		}

		public object KeyValue
		{
			get { return ID; }
		}
		#endregion
	}
}
