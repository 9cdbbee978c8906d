/*
 * Runs one or more query instances under a shared RuntimeInfo and gathers their results into a
 * QueryResultCollection. Instances are wrapped in QueryExecutorInstance objects as they are added.
 * Execute first collects missing permissions from all of them and returns an empty collection if
 * any are missing. Otherwise it runs each instance once, or once per time slice. The static
 * BaseInfo helpers build ad hoc instances for person or department basic information and a person
 * count.
 */
using System;
using System.Collections;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.Query
{
	/// <summary>
	/// 查询执行器：执行若干保存的查询（每个查询实例、每个时间单位一个结果）
	/// </summary>
	[Serializable]
	public class QueryExecutor : IQueryObject
	{
		/// <summary>
		/// QueryExecutorInstance objects in the order they were added, which is also the order
		/// their results appear.
		/// </summary>
		private ArrayList _Executors=new ArrayList();
		private RuntimeInfo _Info;
		private TimeScope.TimeUnit _TimeUnit=TimeScope.TimeUnit.Empty;
		private string[] _PurviewLack=new string[0];

		public QueryExecutor(Query[] queries,Context context,RuntimeInfo info,TimeScope.TimeUnit timeUnit)
		{
			_Info=info;
			_TimeUnit=timeUnit;
			for(int i=0;i<queries.Length;i++)
				AddQuery(queries[i],context);
		}

		public QueryExecutor(Query query,Context context,RuntimeInfo info,TimeScope.TimeUnit timeUnit)
			:this(new Query[]{query},context,info,timeUnit)
		{
		}

		/// <summary>
		/// Wraps a single instance. _TimeUnit stays Empty, so Execute never splits time for it.
		/// </summary>
		public QueryExecutor(QueryInstance instance,string name,EtypeSelection es,RuntimeInfo info)
		{
			_Info=info;
			_Executors.Add(new QueryExecutorInstance(instance,info,name,es));
		}

		public void AddQuery(Query query,Context context)
		{
			for(int i=0;i<query.QueryInstances.Count;i++)
			{
				// When there is no runtime info or time, every version is kept.
				QueryInstance qi=query.QueryInstances[i];
				//只执行在运行时间上有效的版本
				if(_Info!=null && _Info.Time!=null && !qi.ValidAt(_Info.Time)) continue;
				// Linking the instance sets its QueryID and lets QueryName fall back to the
				// query's name.
				qi.Query=query;
				_Executors.Add(new QueryExecutorInstance(qi,_Info,query.Name,query.ES));
			}
		}

		public void AddQueryInstance(QueryInstance instance,Context context,string name,EtypeSelection es,RuntimeInfo info)
		{
			// The info passed here applies to this instance only and is not stored in _Info.
			_Executors.Add(new QueryExecutorInstance(instance,info,name,es));
		}

		public RuntimeInfo _RuntimeInfo
		{
			get { return _Info; }
		}

		public string[] PurviewLack
		{
			get { return _PurviewLack; }
		}

		public QueryResultCollection Execute(Context context)
		{
			return Execute(context,-1,-1);
		}

		/// <summary>
		/// 执行全部查询实例；时间单位不为空时把运行时间按单位拆开，每段一个结果
		/// </summary>
		public QueryResultCollection Execute(Context context,int from,int count)
		{
			QueryResultCollection qrc=new QueryResultCollection();
			ArrayList lack=new ArrayList();
			foreach(QueryExecutorInstance exe in _Executors)
				foreach(string name in exe.CheckPurview(context))
					if(!lack.Contains(name)) lack.Add(name);
			// Each missing name is listed once across all instances. Callers that get an empty
			// collection check this to tell a permission stop from no data.
			_PurviewLack=(string[])lack.ToArray(typeof(string));
			if(_PurviewLack.Length>0) return qrc;
			// Time is split only when a unit is set and the runtime info has a time. A split of
			// one piece or none runs as a single execution.
			TimeScope[] times=_TimeUnit==TimeScope.TimeUnit.Empty || _Info.Time==null?null:_Info.Time.Split(_TimeUnit);
			foreach(QueryExecutorInstance exe in _Executors)
			{
				// The collection takes the name of the first executor whose name is non-empty.
				if(qrc.Name=="") qrc.Name=exe.Name;
				if(times==null || times.Length<=1)
				{
					QueryResult qr=exe.ExecuteSingle(context,from,count);
					// A null result is skipped, so the collection can hold fewer results than
					// there are instances.
					if(qr!=null) qrc.AddItem(qr);
					continue;
				}
				// Each slice temporarily replaces the executor's time. The finally block restores
				// it, so a failure partway through leaves the original scope in place.
				TimeScope old=exe._RuntimeInfo.Time;
				try
				{
					foreach(TimeScope time in times)
					{
						exe._RuntimeInfo.Time=time;
						QueryResult qr=exe.ExecuteSingle(context,from,count);
						if(qr==null) continue;
						// The name gets the slice's start month, so "Q" becomes "Q(yyyy-MM)"
						// filled with that year and month.
						qr.QueryName+="("+Fetch.Common.DateFormat.Format(time.FromDate,"yyyy-MM")+")";
						qrc.AddItem(qr);
					}
				}
				finally
				{
					exe._RuntimeInfo.Time=old;
				}
			}
			return qrc;
		}

		#region 基本信息
		public static QueryResult BaseInfo(RuntimeInfo info,Context context)
		{
			return BaseInfo(info,context,-1,-1,"");
		}

		public static QueryResult BaseInfo(RuntimeInfo info,Context context,int from,int count)
		{
			return BaseInfo(info,context,from,count,"");
		}

		/// <summary>
		/// 运行信息范围内人员的基本信息（emp_id、emp_name、dept_id、dept_name、sec_id、sec_name、etype_id、etype_name）
		/// </summary>
		public static QueryResult BaseInfo(RuntimeInfo info,Context context,int from,int count,string orderby)
		{
			QueryInstance qi=new QueryInstance();
			qi.QueryName="基本信息";
			qi.Items=BaseInfoItemList.GetBaseItemList(DataTableCategoryEnum.Employee,context);
			// Without an explicit order, rows sort by dept_id,sec_id,emp_id.
			qi.Order=orderby==null || orderby==""?"dept_id,sec_id,emp_id":orderby;
			return new QueryExecutorInstance(qi,info,"基本信息",null).ExecuteResult(context,from,count);
		}

		/// <summary>
		/// 按表取基本信息：单位表时每个单位一行，否则每人一行
		/// </summary>
		public static QueryResult BaseInfo(RuntimeInfo info,Salary.Common.Field.DataTable table,Context context)
		{
			// Any table other than DepartmentFix falls back to the per-person list.
			if(table!=Salary.Common.Field.DataTable.DepartmentFix)
				return BaseInfo(info,context);
			QueryInstance qi=new QueryInstance();
			qi.QueryName="基本信息";
			qi.Items=BaseInfoItemList.GetBaseItemList(DataTableCategoryEnum.Department,context);
			qi.Order="1";
			QueryExecutorInstance exe=new QueryExecutorInstance(qi,info,"基本信息",null);
			exe.Distinct=true;
			return exe.ExecuteResult(context,-1,-1);
		}

		public static int BaseInfoCount(RuntimeInfo info,Context context)
		{
			QueryInstance qi=new QueryInstance();
			QueryItem item=new QueryItem();
			item.Expression=new Salary.Common.Expression.Expression("count("+DataField.EmpID.FieldName+")");
			qi.Items.AddItem(item);
			QueryResult qr=new QueryExecutorInstance(qi,info,"",null).ExecuteResult(context,-1,-1);
			// The count query returns one row with one cell. Convert accepts whichever numeric
			// type the provider returns.
			return Convert.ToInt32(qr.DataMatrix.Rows[0][0]);
		}
		#endregion
	}
}
