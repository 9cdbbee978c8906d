using System;
using Salary.Common.Etype;

namespace Salary.Query
{
	/// <summary>
	/// 保存的查询：名称、别名、人员类型和若干查询实例
	/// </summary>
	[Serializable]
	public class Query
	{
		/// <summary>查询时间方式：单月、多月、指定</summary>
		public enum TimeModeEnum
		{
			SingleMonth=1,
			MultiMonth=2,
			Fixed=3
		}

		public Guid id=Guid.Empty;
		private string _Name="";
		private string _QueryAlias="";
		public bool ModiProtected=false;
		public bool LocalDefine=false;
		public string Manager="";
		public TimeModeEnum TimeMode=TimeModeEnum.MultiMonth;
		public DateTime bgn_date=DateTime.MinValue;
		public DateTime end_date=DateTime.MinValue;
		public QueryInstanceList QueryInstances=new QueryInstanceList();
		private string _ES="*0";

		public Query()
		{
		}

		public Guid ID
		{
			get { return id; }
			set { id=value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name=value; }
		}

		public string QueryAlias
		{
			get { return _QueryAlias; }
			set { _QueryAlias=value; }
		}

		public string IDString
		{
			get { return id.ToString(); }
		}

		public string AliasString
		{
			get { return _QueryAlias; }
		}

		public EtypeSelection ES
		{
			get { return new EtypeSelection(_ES); }
			set { _ES=value==null?"*0":value.ToString(); }
		}
	}
}
