/*
 * Loads and saves saved queries in the query table and links them to their instances. Select, a
 * shared DataSet helper, and Str, which turns null or DBNull into "", are also used by
 * QueryInstanceDataAccess. SearchById builds the query with ToQuery, then fetches its instances,
 * loads each one's items and links it back to the query. QueryList and SearchQueryByEtypesAndAlias
 * return query rows only, without instances. Aliases are kept in one semicolon-separated column,
 * which AliasList splits and the alias filter wraps in semicolons.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Expression;

namespace Salary.Query.DataAccess
{
	/// <summary>
	/// 保存的查询：表 query、query_instance、query_item
	/// </summary>
	public class QueryDataAccess
	{
		/// <summary>
		/// Returns only the first result table; every caller sends a single select.
		/// </summary>
		internal static System.Data.DataTable Select(string sql,Context context)
		{
			IDbCommand cmd=context.GetCommand();
			cmd.CommandText=sql;
			DataSet ds=new DataSet();
			context.db.Fill(cmd,ds);
			return ds.Tables[0];
		}

		internal static string Str(object v)
		{
			return v==null || v is DBNull?"":v.ToString();
		}

		/// <summary>
		/// NULL becomes DateTime.MinValue, and Save turns MinValue back into null, so an unset date
		/// stays unset.
		/// </summary>
		private static DateTime Date(object v)
		{
			return v==null || v is DBNull?DateTime.MinValue:Convert.ToDateTime(v);
		}

		private static Query ToQuery(DataRow row)
		{
			Query q=new Query();
			q.ID=new Guid(Str(row["query_id"]));
			q.Name=Str(row["query_name"]);
			// "a;b" gives ["a","b"]. An empty column gives a zero-length array rather than [""].
			q.QueryAlias=Str(row["query_alias"])==""?new string[0]:Str(row["query_alias"]).Split(';');
			q.ES=new EtypeSelection(Str(row["etype"]));
			// Stored as an integer; any non-zero value is true.
			q.ModiProtected=Convert.ToInt32(row["modi_protected"])!=0;
			q.LocalDefine=Convert.ToInt32(row["local_define"])!=0;
			q.Manager=Str(row["manager"]);
			q.TimeMode=(Query.TimeModeEnum)Convert.ToInt32(row["time_mode"]);
			q.bgn_date=Date(row["bgn_date"]);
			q.end_date=Date(row["end_date"]);
			return q;
		}

		/// <summary>
		/// 按ID取查询及其全部实例和查询项，没有时返回null
		/// </summary>
		public static Query SearchById(Guid id,Context context)
		{
			System.Data.DataTable dt=Select("select * from query where query_id = "+context.db.DBString(id.ToString()),context);
			if(dt.Rows.Count==0) return null;
			Query q=ToQuery(dt.Rows[0]);
			// Instances come back without items. Each one gets its items and its Query
			// back-reference before it is added.
			QueryInstanceList instances=QueryInstanceDataAccess.SearchByQuery(id,context);
			for(int i=0;i<instances.Count;i++)
			{
				QueryInstance qi=instances[i];
				QueryInstanceDataAccess.LoadDetail(qi,context);
				qi.Query=q;
				q.QueryInstances.AddItem(qi);
			}
			return q;
		}

		/// <summary>
		/// 全部不重复的查询别名（一个查询的几个别名以分号分隔）
		/// </summary>
		public static string[] AliasList(Context context)
		{
			// distinct compares whole column values, so "b;a" and "a" both come back. Splitting,
			// the Contains check and the sort then give ["a","b"].
			System.Data.DataTable dt=Select("select distinct query_alias from query where query_alias <> '' order by query_alias",context);
			ArrayList list=new ArrayList();
			foreach(DataRow row in dt.Rows)
				foreach(string alias in Str(row[0]).Split(';'))
					if(alias!="" && !list.Contains(alias)) list.Add(alias);
			list.Sort();
			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// 全部查询，按名称排序
		/// </summary>
		public static QueryList QueryList(Context context)
		{
			QueryList list=new QueryList();
			foreach(DataRow row in Select("select * from query order by query_name",context).Rows)
				list.AddItem(ToQuery(row));
			return list;
		}

		/// <summary>
		/// 保存查询（不含实例）：ID 为空或库中没有时新增
		/// </summary>
		public static void Save(Query query,Context context)
		{
			// A query that has never been saved gets a new Guid here.
			if(query.ID==Guid.Empty) query.ID=Guid.NewGuid();
			string id=context.db.DBString(query.ID.ToString());
			// Dates equal to DateTime.MinValue, which Date uses for NULL, are passed to DBString
			// as null.
			string values="query_name="+context.db.DBString(query.Name)+",query_alias="+context.db.DBString(query.AliasString)
				+",etype="+context.db.DBString(query.ES.ToString())+",modi_protected="+context.db.DBString(query.ModiProtected)
				+",local_define="+context.db.DBString(query.LocalDefine)+",manager="+context.db.DBString(query.Manager)
				+",time_mode="+(int)query.TimeMode+",bgn_date="+context.db.DBString(query.bgn_date>DateTime.MinValue?(object)query.bgn_date:null)
				+",end_date="+context.db.DBString(query.end_date>DateTime.MinValue?(object)query.end_date:null);
			// A bare row is inserted only when none exists, so the update below serves both new
			// and existing queries.
			if(Convert.ToInt32(context.ExecuteScalar("select count(*) from query where query_id = "+id))==0)
				context.ExecuteNonQuery("insert into query (query_id) values ("+id+")");
			context.ExecuteNonQuery("update query set "+values+" where query_id = "+id);
		}

		/// <summary>
		/// 保存查询的别名：空的和重复的略去
		/// </summary>
		public static void SaveAlias(Query query,string[] alias,Context context,out string err)
		{
			// err is always returned empty.
			err="";
			ArrayList list=new ArrayList();
			// Each entry is trimmed, and blanks and repeats are dropped: [" a","a",""," b"]
			// becomes ["a","b"]. A null array clears the aliases.
			if(alias!=null)
				foreach(string a in alias)
					if(a.Trim()!="" && !list.Contains(a.Trim())) list.Add(a.Trim());
			query.QueryAlias=(string[])list.ToArray(typeof(string));
			context.ExecuteNonQuery("update query set query_alias = "+context.db.DBString(query.AliasString)+" where query_id = "+context.db.DBString(query.ID.ToString()));
		}

		/// <summary>
		/// 人员类型与所给类型有交集、别名相符（空或*为全部）的查询
		/// </summary>
		public static Query[] SearchQueryByEtypesAndAlias(EtypeCollection etypes,string alias,Context context)
		{
			string sql="select * from query";
			// Wrapping the column in semicolons makes the pattern match whole aliases only. For
			// "pay", the column "pay;bonus" becomes ";pay;bonus;" and matches, while "payroll"
			// does not.
			if(alias!=null && alias!="" && alias!="*")
				sql+=" where concat(';',query_alias,';') like "+context.db.DBString("%;"+alias+";%");
			sql+=" order by query_name";
			ArrayList list=new ArrayList();
			foreach(DataRow row in Select(sql,context).Rows)
			{
				Query q=ToQuery(row);
				// A null etypes means no filter. Otherwise a query is kept when its selection's
				// AllEtypes and the given types share at least one type.
				if(etypes==null || q.ES.AllEtypes.And(etypes).Count>0)
					list.Add(q);
			}
			return (Query[])list.ToArray(typeof(Query));
		}

		public static void Delete(Query query,Context context)
		{
			// Deletes in dependency order: items of the query's instances, then the instances,
			// then the query row.
			if(query==null) return;
			string id=context.db.DBString(query.ID.ToString());
			context.ExecuteNonQuery("delete from query_item where instance_id in (select instance_id from query_instance where query_id = "+id+")");
			context.ExecuteNonQuery("delete from query_instance where query_id = "+id);
			context.ExecuteNonQuery("delete from query where query_id = "+id);
		}
	}
}
