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
		private static System.Data.DataTable Select(string sql,Context context)
		{
			IDbCommand cmd=context.GetCommand();
			cmd.CommandText=sql;
			DataSet ds=new DataSet();
			context.db.Fill(cmd,ds);
			return ds.Tables[0];
		}

		private static string Str(object v)
		{
			return v==null || v is DBNull?"":v.ToString();
		}

		private static DateTime Date(object v)
		{
			return v==null || v is DBNull?DateTime.MinValue:Convert.ToDateTime(v);
		}

		private static Query ToQuery(DataRow row)
		{
			Query q=new Query();
			q.ID=new Guid(Str(row["query_id"]));
			q.Name=Str(row["query_name"]);
			q.QueryAlias=Str(row["query_alias"]);
			q.ES=new EtypeSelection(Str(row["etype"]));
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
			System.Data.DataTable instances=Select("select * from query_instance where query_id = "+context.db.DBString(id.ToString())+" order by sort_index",context);
			foreach(DataRow row in instances.Rows)
			{
				QueryInstance qi=new QueryInstance();
				qi.ID=new Guid(Str(row["instance_id"]));
				qi.Query=q;
				qi.QueryName=Str(row["instance_name"]);
				qi.Where=new Expression(Str(row["where_exp"]));
				qi.Group=new Expression(Str(row["group_exp"]));
				qi.Having=new Expression(Str(row["having_exp"]));
				qi.Order=Str(row["order_exp"]);
				qi.ExtTable=Str(row["ext_table"]);
				qi.ExtTableDirector=Str(row["ext_director"])==""?"all":Str(row["ext_director"]);
				qi.ExtTableRowCount=Convert.ToInt32(row["ext_row_count"]);
				qi.ExtTableCondition=new Expression(Str(row["ext_condition"]));
				System.Data.DataTable items=Select("select * from query_item where instance_id = "+context.db.DBString(qi.ID.ToString())+" order by sort_index",context);
				foreach(DataRow irow in items.Rows)
				{
					QueryItem item=new QueryItem();
					item.Title=Str(irow["title"]);
					item.Expression=new Expression(Str(irow["expression"]));
					item.Length=Convert.ToInt32(irow["length"]);
					item.Format=Str(irow["format"]);
					item.EnumID=Convert.ToInt32(irow["enum_id"]);
					item.EnumField=Str(irow["enum_field"]);
					qi.Items.AddItem(item);
				}
				q.QueryInstances.AddItem(qi);
			}
			return q;
		}

		/// <summary>
		/// 全部不重复的查询别名
		/// </summary>
		public static string[] AliasList(Context context)
		{
			System.Data.DataTable dt=Select("select distinct query_alias from query where query_alias <> '' order by query_alias",context);
			string[] list=new string[dt.Rows.Count];
			for(int i=0;i<list.Length;i++) list[i]=Str(dt.Rows[i][0]);
			return list;
		}

		/// <summary>
		/// 人员类型与所给类型有交集、别名相符（空或*为全部）的查询
		/// </summary>
		public static Query[] SearchQueryByEtypesAndAlias(EtypeCollection etypes,string alias,Context context)
		{
			string sql="select * from query";
			if(alias!=null && alias!="" && alias!="*")
				sql+=" where query_alias = "+context.db.DBString(alias);
			sql+=" order by query_name";
			ArrayList list=new ArrayList();
			foreach(DataRow row in Select(sql,context).Rows)
			{
				Query q=ToQuery(row);
				if(etypes==null || q.ES.AllEtypes.And(etypes).Count>0)
					list.Add(q);
			}
			return (Query[])list.ToArray(typeof(Query));
		}

		public static void Delete(Query query,Context context)
		{
			if(query==null) return;
			string id=context.db.DBString(query.ID.ToString());
			context.ExecuteNonQuery("delete from query_item where instance_id in (select instance_id from query_instance where query_id = "+id+")");
			context.ExecuteNonQuery("delete from query_instance where query_id = "+id);
			context.ExecuteNonQuery("delete from query where query_id = "+id);
		}
	}
}
