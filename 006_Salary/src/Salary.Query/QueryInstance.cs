using System;
using Salary.Common.Expression;

namespace Salary.Query
{
	/// <summary>
	/// 查询实例：一组查询项及其条件、分组、排序和扩展表设置
	/// </summary>
	[Serializable]
	public class QueryInstance
	{
		public Guid ID=Guid.Empty;
		public Guid QueryID=Guid.Empty;
		private Query _Query;
		private string _QueryName="";
		public QueryItemList Items=new QueryItemList();
		public Expression Where=new Expression();
		public Expression Having=new Expression();
		public Expression Group=new Expression();
		public string Order="";
		/// <summary>扩展表名，空为不使用扩展表；扩展表字段以 ext. 引用</summary>
		public string ExtTable="";
		/// <summary>扩展表取数方式：all、last、first、top、bottom</summary>
		public string ExtTableDirector="all";
		public int ExtTableRowCount=0;
		public Expression ExtTableCondition=new Expression();
		public DateTime Bgn_Date=DateTime.MinValue;
		public DateTime End_Date=DateTime.MinValue;
		public DateTime Implement_Date=DateTime.MinValue;

		public QueryInstance()
		{
		}

		public Query Query
		{
			get { return _Query; }
			set
			{
				_Query=value;
				if(value!=null) QueryID=value.ID;
			}
		}

		public string QueryName
		{
			get
			{
				if(_QueryName=="" && _Query!=null) return _Query.Name;
				return _QueryName;
			}
			set { _QueryName=value==null?"":value; }
		}
	}
}
