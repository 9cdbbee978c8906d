/*
 * Builds and caches the list of configured fields visible to a set of employee types within a time
 * scope. Each constructor first looks in a shared static cache keyed by the etype list, the three
 * dates and the connection string. On a hit it copies or filters the cached manager's fields;
 * otherwise it runs the SQL built by the static GetCommonFields overloads and stores itself in the
 * cache. The instance lookups then filter that in-memory list by table, type, name or title.
 * TimeClause, EtypeClause and DataTypeClause supply the WHERE fragments shared by every query, and
 * CacheSync empties the cache.
 */
using System;
using System.Data;
using System.Text;
using Salary.Common.Context;
#region 更新注释
//更新日期: 2004.6.30
//修改原因: 由于重构逻辑结构
//修改内容: 修改数据源
#endregion

namespace Salary.Common.Field
{
	[Serializable]
	public class DataFieldManager
	{
		/// <summary>
		/// Backing field for ES, assigned through the ES setter so that allEs stays in step with
		/// it.
		/// </summary>
		private Salary.Common.Etype.EtypeSelection _ES;
        private Salary.Common.Etype.EtypeSelection ES
		{
			get
			{
				return _ES;
			}
			set
			{
				_ES=value;
				// Stores the selection's AllEtypes text each time the selection is assigned, so
				// assigning null throws here.
				allEs=_ES.AllEtypes.ToString();
			}
		}
		private string allEs;
        private Salary.Common.Time.TimeScope _Time;
        public Salary.Common.Time.TimeScope Time
		{
			get
			{
				return _Time;
			}
		}

        /// <summary>
        /// Excluded from serialization, so after deserialization Context is null.
        /// </summary>
        [NonSerialized]
		private Salary.Common.Context.Context _Context;
		public Context.Context Context
		{
			get
			{
				return _Context;
			}
		}

		private DataFieldCollection _dfc;
		/// <summary>
		/// 此类型人员所可以访问到的所有字段
		/// </summary>
		public DataFieldCollection DFC
		{
			get
			{
				return _dfc;
			}
		}


		//根据所有人员类型时间所有时间，公用字段管理类
		public DataFieldManager(Context.Context context)
		{
            // Uses a time scope built from the context alone and a fixed etype selection, so
            // managers built this way against the same database can share one cache entry when the
            // key is non-empty.
            _Time=new Salary.Common.Time.TimeScope(context);
			ES=new Salary.Common.Etype.EtypeSelection("*0");
			_Context=context;

			// On a cache hit the fields are copied into a new collection, so this instance does
			// not share its _dfc object with the cached one.
			DataFieldManager dfm=GetFromCache(_ES,_Time,context);
			if(dfm!=null)
			{
				_dfc=dfm.GetCommonFields();
				return;
			}
			// Passing a null type loads fields of every data type from the five queried tables.
			_dfc=GetCommonFields(null,_ES,_Time,context);
			// Stores this new instance; SetToCache does nothing when the time scope yields an
			// empty key.
			SetToCache(_ES,_Time,context,this);
		}


		public DataFieldManager(Etype.EtypeSelection es,Time.TimeScope time,Context.Context context)
		{
			ES=es;
			_Time=time;
			_Context=context;
			DataFieldManager dfm=GetFromCache(es,time,context);
			if(dfm!=null)
			{
				_dfc=dfm.GetCommonFields();
				return;
			}


			_dfc=GetCommonFields(null,es,time,context);
			SetToCache(es,time,context,this); 
		}

		public DataFieldManager(DataTable table,Etype.EtypeSelection es,Time.TimeScope time,Context.Context context)
		{
			ES=es;
			_Time=time;
			_Context=context;
			// The cache is consulted with the table-independent key, and a hit is narrowed to the
			// given table; a null table keeps every cached field.
			DataFieldManager dfm=GetFromCache(es,time,context);
			
			if(dfm!=null)
			{
				_dfc=dfm.GetCommonFields(table,null);
				return;
			}


			// Only an unfiltered result (null table) goes into the cache, because the key does not
			// include the table and a filtered list would otherwise be served to later callers
			// that expect all tables.
			_dfc=GetCommonFields(table,null,es,time,context);
			if(table==null)
			{
				SetToCache(es,time,context,this); 
			}
		}

		//得到此人员类型可以访问到的相关字段
		public DataFieldCollection GetCommonFields()
		{
			// Returns a new collection holding the same field objects, so callers may add or
			// remove entries without changing this manager's list.
			DataFieldCollection dfc=new DataFieldCollection();
			dfc.AddRange(_dfc);
			return dfc;
		}

		public DataFieldCollection GetCommonFields(SupportedType type)
		{
			// A null type returns the internal collection itself rather than a copy, so changes to
			// it affect this manager and, if this instance was cached, later cache hits.
			if(type==null)
			{
				return _dfc;
			}
			else
			{
				DataFieldCollection dfc=new DataFieldCollection();
				for(int i=0;i<_dfc.Count;i++)
				{
					if(_dfc[i].DataType==type)
					{
						dfc.Add(_dfc[i]);
					}
				}
				return dfc;
			}
		}

		/// <summary>
		/// Mirrors the typed overload but keeps fields whose DataType differs; null again returns
		/// the internal list.
		/// </summary>
		public DataFieldCollection GetCommonFieldsExcludeType(SupportedType type)
		{
			if(type==null)
			{
				return _dfc;
			}
			else
			{
				DataFieldCollection dfc=new DataFieldCollection();
				for(int i=0;i<_dfc.Count;i++)
				{
					if(_dfc[i].DataType!=type)
					{
						dfc.Add(_dfc[i]);
					}
				}
				return dfc;
			}
		}

		public DataFieldCollection GetCommonFields(DataTable table,SupportedType type)
		{
			DataFieldCollection dfc=new DataFieldCollection();
			for(int i=0;i<_dfc.Count;i++)
			{
				// A null table or null type disables that half of the test; with both null the
				// result is a full copy.
				if((table==null||_dfc[i].Table==table)&&(type==null||_dfc[i].DataType==type))
				{
					dfc.Add(_dfc[i]);
				}
			}
			return dfc;
		}

		public DataField GetFieldByName(string fieldName)
		{
            
		
			// Returns null only for a null or empty name; any other unknown name yields a new
			// DataField built from the name, so callers never get null for a non-empty name.
			if(fieldName==null||fieldName=="")
			{
				return null;
			}
			for(int i=0;i<_dfc.Count;i++)
			{
				DataField df=_dfc[i];
				if(df.FieldName==fieldName)
				{
					return df;
				}
			}
		
			DataField field = new DataField(fieldName,fieldName);
			return field; 
		}

		/// <summary>
		/// Unlike GetFieldByName, an unmatched title returns null; the first field whose FieldDesc
		/// matches wins.
		/// </summary>
		public DataField GetFieldByTitle(string title)
		{
			if(title==null||title=="")
			{
				return null;
			}
			for(int i=0;i<_dfc.Count;i++)
			{
				DataField df=_dfc[i];
				if(df.FieldDesc==title)
				{
					return df;
				}
			}
			return null;
		}

		public void FillDataField(DataField field)
		{            
			// Because GetFieldByName returns a placeholder for unknown names, f is null only when
			// the name is null or empty; otherwise the description is always overwritten.
			DataField f = GetFieldByName(field.FieldName);
			if(f!=null)
			{
				field.FieldDesc = f.FieldDesc;
			}
		}

		public void FillDataFields(DataField[] fields)
		{
            for(int i=0;i<fields.Length;i++)
			{
				FillDataField(fields[i]);
			}
		}

		//得到可用的字段
		public DataFieldCollection GetFreeFields(DataTable table,SupportedType type)
		{
			// Runs against this manager's selection and time scope, and the static overload resets
			// that time scope's ViewPoint to the current date.
			return GetFreeFields(table,type,_ES,_Time,_Context);
		}
		private string CacheKey()
		{
			return CacheKey(ES,Time,Context);
		}
		private static string CacheKey(Etype.EtypeSelection ES,Time.TimeScope time,Context.Context context)
		{
			// Only the current version or a raw time scope is cached; any other scope gets an
			// empty key, which GetFromCache and SetToCache treat as do-not-cache.
			if(time.IsCurrentVersion(context)||time.IsRaw())
			{
				return ES.AllEtypes.ToString()+time.FromDate.ToShortDateString()+time.ToDate.ToShortDateString()+time.ViewPoint.ToShortDateString()+context.db.DbConnectString;
			}
			else
			{
				return "";
			}
		}
		/// <summary>
		/// Shared by all instances in the process; entries stay until CacheSync clears them.
		/// </summary>
		private static System.Collections.Hashtable _FCCache = new System.Collections.Hashtable();
		private static DataFieldManager GetFromCache(Etype.EtypeSelection ES,Time.TimeScope time,Context.Context context)
		{
			string key=CacheKey(ES,time,context);
			if(key=="")return null;
			object o=_FCCache[key];
			if(o==null)
			{
				return null;
			}
			else
			{
				return o as DataFieldManager;
			}
		}
		private static void SetToCache(Etype.EtypeSelection ES,Time.TimeScope time,Context.Context context,DataFieldManager dfm)
		{
			string key=CacheKey(ES,time,context);
			if(key=="")return;
			_FCCache[key]=dfm;
		}
		
		/// <summary>
		/// Clears every entry regardless of the arguments, the same as the parameterless overload.
		/// </summary>
		public static void CacheSync(Salary.Common.Etype.EtypeSelection es,Salary.Common.Time.TimeScope time,Context.Context context)
		{
			_FCCache.Clear();
		}

		public static void CacheSync()
		{
			_FCCache.Clear();
		}
		#region Static Methods

		/// <summary>
		/// 从数据库中提取相关表的公共字段
		/// </summary>
		/// <returns></returns>
		public static DataFieldCollection GetCommonFields(SupportedType type,Etype.EtypeSelection ES,Time.TimeScope time,Context.Context context)
		{

			// Concatenates fields in a fixed order: employee fix, employee unfix, department fix,
			// department unfix, then section; ExtEmployee and Etype are not queried.
			DataFieldCollection dfc = new DataFieldCollection();
			
		

			dfc.AddRange( GetCommonFields(DataTable.EmployeeFix,type,ES,time,context));
			dfc.AddRange( GetCommonFields(DataTable.EmployeeUnFix,type,ES,time,context));
			dfc.AddRange( GetCommonFields(DataTable.DepartmentFix,type,ES,time,context));		
			dfc.AddRange( GetCommonFields(DataTable.DepartmentUnFix,type,ES,time,context));
			dfc.AddRange( GetCommonFields(DataTable.Section,type,ES,time,context));
		
			return dfc;

		}

		public static DataFieldCollection GetCommonFields(DataTable table,SupportedType type,Etype.EtypeSelection ES,Time.TimeScope time,Context.Context context)
		{
			          
			DataFieldCollection dfc = new DataFieldCollection();
			string configTableName=table.ConfigTableName;
			StringBuilder sb = new StringBuilder();
			// Subquery p counts config rows per name and title, q counts rows per name; joining on
			// equal counts keeps a name only when every matching row gives it the same title.
			// Titles A, A, B give p counts 2 and 1 against q count 3, so the name is dropped; A,
			// A, A gives 3 against 3 and it is kept. Names with any fld_inuse='n' row under the
			// same filters are then excluded.
			sb.Append("select p1,p2 from ");
			sb.Append("(select count(*) as p0,rtrim(fld_name) as p1,rtrim(fld_stitle) as p2 from ");
			sb.Append(configTableName);
			sb.Append(" where fld_stitle is not null  and fld_inuse='y' ");
			sb.Append(TimeClause(time,context));
			// The etype filter applies only to employee-related tables; department and section
			// rows are read for all etypes.
			if(table.EtypeRelated)
			{
				sb.Append(EtypeClause(ES));
			}
			sb.Append(DataTypeClause(type,context));
			sb.Append(" and fld_table="+context.db.DBString(table.Prefix));
			sb.Append(" group by rtrim(fld_name),rtrim(fld_stitle)) as p ,");
			sb.Append("(select count(*) as q0,rtrim(fld_name) as q1 from ");
			sb.Append(configTableName);
			sb.Append(" where fld_stitle is not null  and fld_inuse='y' ");
			sb.Append(TimeClause(time,context));
			
			if(table.EtypeRelated)
			{
				sb.Append(EtypeClause(ES));
			}
			sb.Append(DataTypeClause(type,context));
			sb.Append(" and fld_table="+context.db.DBString(table.Prefix));
			sb.Append(" group by rtrim(fld_name) ) as q ");
		

			#region 'p.p1=q.q1 and p.p2=q.q2 and' 标题不能等等
			//根据被设置了几次来判别是否相同，不考虑重名
			sb.Append(" where p.p1=q.q1 and p.p0=q.q0 and p.p1 not in ");
			#endregion

			sb.Append("(select distinct rtrim(fld_name) from ");
			sb.Append(configTableName);	
			sb.Append(" where fld_inuse='n' ");
			sb.Append(TimeClause(time,context));
			
			if(table.EtypeRelated)
			{
				sb.Append(EtypeClause(ES));
			}
			sb.Append(DataTypeClause(type,context));
			sb.Append(" and fld_table="+context.db.DBString(table.Prefix));	
			sb.Append(")");

			// Rows are read through the context's Reader, which is closed before returning, as in
			// every other query here; row order is whatever the database returns.
			context.ExecuteReader(sb.ToString());
			while (context.Reader.Read())
			{
				DataField df = 
					new DataField( context.Reader.GetString(0),context.Reader.GetString(1));
				dfc.Add( df );
			}
			context.Reader.Close();
		
			return dfc;
		}

		/// <summary>
		/// Same name-and-title consistency query as the table overload, but over fldconfig rows
		/// with fld_type='t' instead of one table prefix, and the etype filter is always applied.
		/// </summary>
		public static DataFieldCollection GetCommonExtFields(Etype.EtypeSelection ES,Time.TimeScope time,Context.Context context)
		{
			DataFieldCollection dfc = new DataFieldCollection();
			string configTableName="fldconfig";
			StringBuilder sb = new StringBuilder();
			sb.Append("select p1,p2 from ");
			sb.Append("(select count(*) as p0,rtrim(fld_name) as p1,rtrim(fld_stitle) as p2 from ");
			sb.Append(configTableName);
			sb.Append(" where fld_stitle is not null  and fld_inuse='y' ");
			sb.Append(TimeClause(time,context));
			sb.Append(EtypeClause(ES));
			sb.Append(" and fld_type='t'");
			sb.Append(" group by rtrim(fld_name),rtrim(fld_stitle)) as p ,");
			sb.Append("(select count(*) as q0,rtrim(fld_name) as q1 from ");
			sb.Append(configTableName);
			sb.Append(" where fld_stitle is not null  and fld_inuse='y' ");
			sb.Append(TimeClause(time,context));
			sb.Append(EtypeClause(ES));
			sb.Append(" and fld_type='t'");
			sb.Append(" group by rtrim(fld_name) ) as q ");
			

			#region 'p.p1=q.q1 and p.p2=q.q2 and' 标题不能等等
			//根据被设置了几次来判别是否相同，不考虑重名
			sb.Append(" where p.p1=q.q1 and p.p0=q.q0 and p.p1 not in ");
			#endregion

			sb.Append("(select distinct rtrim(fld_name) from ");
			sb.Append(configTableName);	
			sb.Append(" where fld_inuse='n' ");
			sb.Append(TimeClause(time,context));
			sb.Append(EtypeClause(ES));
			sb.Append(" and fld_type='t'");
			sb.Append(")");

			context.ExecuteReader(sb.ToString());
			while (context.Reader.Read())
			{
				DataField df = 
					new DataField( context.Reader.GetString(0),context.Reader.GetString(1));
				dfc.Add( df );
			}
			context.Reader.Close();
		
			return dfc;
		}
	
		public static DataFieldCollection GetFreeFields(DataTable table,SupportedType type,Etype.EtypeSelection ES,Time.TimeScope time,Context.Context context)
		{
			string configTableName=table.ConfigTableName;

			// Overwrites the ViewPoint of the passed time scope with the current date before any
			// query, so the change persists in the caller's TimeScope.
			time.ViewPoint = Salary.Common.Time.TimeController.CurrentDate(context);

			DataFieldCollection dfc1=new DataFieldCollection();			
			DataFieldCollection dfc2=new DataFieldCollection();

			StringBuilder sqlAll=new StringBuilder();
			// First pass: sorted names marked unused (fld_inuse='n') for this table prefix or of
			// type 't'.
			sqlAll.Append("select distinct rtrim(fld_name) from ");
			sqlAll.Append(configTableName);
			sqlAll.Append(" where fld_inuse='n' ");
			sqlAll.Append(TimeClause(time,context));
			if(table.EtypeRelated)
			{
				sqlAll.Append(EtypeClause(ES));
			}
			sqlAll.Append(DataTypeClause(type,context));
			sqlAll.Append(" and (fld_table="+context.db.DBString(table.Prefix)+" or fld_type='t')  order by 1");
			context.ExecuteReader(sqlAll.ToString());
			while(context.Reader.Read())
			{
				DataField df=new DataField(context.Reader.GetString(0),"");
				dfc1.Add(df);
			}
			context.Reader.Close();

			sqlAll.Length=0;
			// Second pass: sorted names in use with a title under the same filters, so the two
			// lists can be merged.
			sqlAll.Append("select distinct rtrim(fld_name) from ");
			sqlAll.Append(configTableName);
			sqlAll.Append(" where fld_stitle is not null and fld_inuse='y' ");
			sqlAll.Append(TimeClause(time,context));
			if(table.EtypeRelated)
			{
				sqlAll.Append(EtypeClause(ES));
			}
			sqlAll.Append(DataTypeClause(type,context));
			sqlAll.Append(" and (fld_table="+context.db.DBString(table.Prefix)+" or fld_type='t') order by 1" );
			context.ExecuteReader(sqlAll.ToString());
			while(context.Reader.Read())
			{
				DataField df=new DataField(context.Reader.GetString(0),"");
				dfc2.Add(df);
			}
			context.Reader.Close();
		
			// m marks where the previous match was found in dfc2; since both lists are sorted,
			// later names of dfc1 cannot match earlier entries of dfc2. With dfc1 a,b,c and dfc2
			// b,c: a finds nothing, b matches at j=0 and is removed, c scans from j=0 and matches
			// at j=1, leaving a.
			int m=0;
			//寻找两个容器中的相同字段，在容器一中把相同的字段移除
			for(int i=0;i<dfc1.Count;i++)
			{
				
				//只需要对dfc2容器剩余数量循环即可，而不是整个容器
				for(int j=m;j<dfc2.Count;j++)
				{
					if(dfc1[i].FieldName==dfc2[j].FieldName)
					{
						dfc1.RemoveAt(i);
						#region 优化搜索
						m=j;
						#endregion
						// Steps back because RemoveAt shifts the next name into position i.
						i--;
					    break;
					}
				}
				
			}

			//现在dfc1中leave的值即为新建的字段
			return dfc1;
		}

		private static string DataTypeClause(SupportedType type,Context.Context context)
		{
			// A null type adds no condition, so every data type is returned.
			if(type==null)
			{
				return "";
			}
			else
			{
				return " and " + string.Format("fld_type = {0}",context.db.DBString(type.ShortName));
			}
		}
		private static string TimeClause(Time.TimeScope time,Context.Context context)
		{
			// Keeps rows whose bgn_date to end_date period overlaps the scope (bgn_date before
			// ToDate, end_date after FromDate) and that are in force at ViewPoint (implement_date
			// on or before it, disable_date after it).
			return " and " +
				string.Format("( bgn_date<{1} and end_date>{0} and implement_date<={2} and disable_date>{2})",
				context.db.DBString(time.FromDate),
				context.db.DBString(time.ToDate),
				context.db.DBString(time.ViewPoint));
		}

		private static string EtypeClause(Etype.EtypeSelection ES)
		{
			// A null selection or an empty etype list falls back to every positive etype instead
			// of producing an empty IN list.
			if(ES==null)
			{
				return " and etype>0 ";
			}
			string allEtypes=ES.AllEtypes.ToString();
			if(allEtypes=="")
			{
				return " and etype>0 ";
			}
			return " and etype in (" + allEtypes + ")";
		}
		#endregion

	}
}
