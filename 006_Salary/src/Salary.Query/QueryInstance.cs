/*
 * Holds one time version of a query: its items, its where, group and having expressions, its order
 * text, its parameters and its extension-table settings, together with begin/end and
 * implement/disable dates. Through ITime it lets TimeController load every version that shares a
 * QueryID, compare contents, clone, save and delete versions. Storage itself is delegated to
 * QueryInstanceDataAccess.
 */
using System;
using Salary.Common.Context;
using Salary.Common.Expression;
using Salary.Common.Time;
using Salary.Query.DataAccess;

namespace Salary.Query
{
	/// <summary>
	/// 查询实例：一组查询项及其条件、分组、排序和扩展表设置；
	/// 是查询的一个时间版本（起止日期、实施/废止日期），由 TimeController 按时间序列规则保存
	/// </summary>
	[Serializable]
	public class QueryInstance : ITime
	{
		/// <summary>
		/// Guid.Empty marks an unsaved version. SaveAsOld, Raw and Delete branch on it.
		/// </summary>
		public Guid ID=Guid.Empty;
		public Guid QueryID=Guid.Empty;
		private Query _Query;
		private string _QueryName="";
		public QueryItemList Items=new QueryItemList();
		public Expression Where=new Expression();
		/// <summary>条件中引用的参数（名称如 @v0）及其值，执行时随命令传给数据库</summary>
		public System.Collections.Hashtable Parameters=new System.Collections.Hashtable();
		public Expression Having=new Expression();
		public Expression Group=new Expression();
		public string Order="";
		/// <summary>扩展表名，空为不使用扩展表；扩展表字段以 ext. 引用</summary>
		public string ExtTable="";
		/// <summary>扩展表取数方式：all、last、first、top、bottom</summary>
		public string ExtTableDirector="all";
		public int ExtTableRowCount=0;
		public Expression ExtTableCondition=new Expression();
		private DateTime _Bgn_Date=TimeController.MinDate();
		private DateTime _End_Date=TimeController.MaxDate();
		private DateTime _Implement_Date=TimeController.MinDate();
		private DateTime _Disable_Date=TimeController.MaxDate();

		public QueryInstance()
		{
		}

		public Query Query
		{
			get { return _Query; }
			set
			{
				_Query=value;
				// Setting a query copies its ID into QueryID. Setting null leaves QueryID as it
				// was.
				if(value!=null) QueryID=value.ID;
			}
		}

		public string QueryName
		{
			get
			{
				// A name of its own overrides the query's name, and an empty one falls back to the
				// query's name.
				if(_QueryName=="" && _Query!=null) return _Query.Name;
				return _QueryName;
			}
			set { _QueryName=value==null?"":value; }
		}

		#region ITime
		public DateTime Bgn_Date { get { return _Bgn_Date; } set { _Bgn_Date=value; } }
		public DateTime End_Date { get { return _End_Date; } set { _End_Date=value; } }
		public DateTime Implement_Date { get { return _Implement_Date; } set { _Implement_Date=value; } }
		public DateTime Disable_Date { get { return _Disable_Date; } set { _Disable_Date=value; } }

		public object TimeKeyValue
		{
			// The series key is QueryID, so all versions of one query form one time series.
			get { return QueryID; }
		}

		public string Display
		{
			get { return TimeController.Display(this); }
		}

		/// <summary>在时间范围和视点上有效的版本</summary>
		public bool ValidAt(TimeScope time)
		{
			// True when the version's begin–end range overlaps the time range and the ViewPoint
			// lies between the implement and disable dates, all bounds inclusive.
			return _Bgn_Date<=time.ToDate && _End_Date>=time.FromDate && _Implement_Date<=time.ViewPoint && _Disable_Date>=time.ViewPoint;
		}

		public ITime[] GetSerial(Context context)
		{
			QueryInstanceList list=QueryInstanceDataAccess.SearchByQuery(QueryID,context);
			ITime[] serial=new ITime[list.Count];
			for(int i=0;i<serial.Length;i++)
			{
				// Details are loaded for every version so that SameWith can compare full contents.
				QueryInstanceDataAccess.LoadDetail(list[i],context);
				serial[i]=list[i];
			}
			return serial;
		}

		public bool SaveAsOld(Context context)
		{
			// An unsaved instance is inserted instead of updated.
			if(ID==Guid.Empty) return SaveAsNew(context);
			return QueryInstanceDataAccess.Update(this,context);
		}

		public bool SaveAsNew(Context context)
		{
			if(QueryID==Guid.Empty)
				throw new Exception("查询实例必须属于一个已保存的查询。");
			// A new ID is assigned before each insert, so every call adds a new row.
			ID=Guid.NewGuid();
			return QueryInstanceDataAccess.Insert(this,context);
		}

		public ITime CloneAsNew(Context context)
		{
			// MemberwiseClone is shallow, so the clone shares Where, Having, Group, Parameters and
			// ExtTableCondition with this instance. Only the Items list is new, and it holds the
			// same item objects.
			QueryInstance qi=(QueryInstance)MemberwiseClone();
			qi.ID=Guid.Empty;
			qi.Items=new QueryItemList();
			for(int i=0;i<Items.Count;i++) qi.Items.AddItem(Items[i]);
			return qi;
		}

		/// <summary>内容（查询项、条件、排序、扩展表）相同</summary>
		public bool SameWith(ITime obj)
		{
			QueryInstance qi=obj as QueryInstance;
			// Two versions are the same when their content strings from QueryInstanceDataAccess
			// are equal. A non-QueryInstance gives false.
			return qi!=null && QueryInstanceDataAccess.Content(qi)==QueryInstanceDataAccess.Content(this);
		}

		public ITime Raw(Context context)
		{
			if(ID==Guid.Empty) return null;
			QueryInstance raw=QueryInstanceDataAccess.SearchByID(ID,context);
			if(raw!=null) QueryInstanceDataAccess.LoadDetail(raw,context);
			return raw;
		}

		public bool Delete(Context context)
		{
			// Returns true even when the instance was never saved and nothing was deleted.
			if(ID!=Guid.Empty) QueryInstanceDataAccess.Delete(ID,context);
			return true;
		}
		#endregion
	}
}
