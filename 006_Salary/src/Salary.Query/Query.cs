/*
 * Holds a saved query's identity, name, aliases, time mode, date bounds and its QueryInstance
 * versions. Save, Delete and SaveAlias pass the object to QueryDataAccess. The Etype selection is
 * kept as a string and rebuilt on each read of ES, so changes must be assigned back.
 */
using System;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Query.DataAccess;

namespace Salary.Query
{
	/// <summary>
	/// 保存的查询：名称、别名、人员类型和若干查询实例
	/// </summary>
	[Serializable]
	public class Query : IEtypeObject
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
		private string[] _QueryAlias=new string[0];
		public bool ModiProtected=false;
		public bool LocalDefine=false;
		public string Manager="";
		/// <summary>
		/// TimeMode starts as MultiMonth, and both dates start at MinValue.
		/// </summary>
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

		/// <summary>查询的别名（分组），保存在 query_alias 中以分号分隔</summary>
		public string[] QueryAlias
		{
			get { return _QueryAlias; }
			// A null assignment is stored as an empty array, so QueryAlias and AliasString never
			// see null. For example, {"a","b"} gives AliasString "a;b".
			set { _QueryAlias=value==null?new string[0]:value; }
		}

		public string IDString
		{
			get { return id.ToString(); }
		}

		public string AliasString
		{
			get { return string.Join(";",_QueryAlias); }
		}

		public EtypeSelection ES
		{
			get { return new EtypeSelection(_ES); }
			set { _ES=value==null?"*0":value.ToString(); }
		}

		#region IEtypeObject：人员类型保存在查询自己的 etype 列中，没有单独的表
		/// <summary>
		/// TableName and KeyFieldName are empty, and KeyValue is the query ID, because the
		/// selection lives on the query's own row.
		/// </summary>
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
			get { return id; }
		}
		#endregion

		/// <summary>保存查询（不含实例）：新查询取得ID</summary>
		public void Save(Context context)
		{
			QueryDataAccess.Save(this,context);
		}

		public void Delete(Context context)
		{
			QueryDataAccess.Delete(this,context);
		}

		/// <summary>保存别名，空的和重复的略去；err 为不能保存的别名的说明</summary>
		public void SaveAlias(string[] alias,Context context,out string err)
		{
			QueryDataAccess.SaveAlias(this,alias,context,out err);
		}
	}
}
