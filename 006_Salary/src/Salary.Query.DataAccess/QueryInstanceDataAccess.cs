/*
 * Reads and writes query instances (query_instance) and their items (query_item). ToInstance maps
 * one row without items, and LoadDetail loads the items separately in sort_index order. Insert and
 * Update write the instance row and then call SaveItems, which deletes the instance's stored items
 * and inserts the current list, using each item's position as sort_index. Content turns an
 * instance into one string so that two versions can be compared.
 */
using System;
using System.Data;
using System.Text;
using Salary.Common.Context;
using Salary.Common.Expression;

namespace Salary.Query.DataAccess
{
	/// <summary>
	/// 查询实例（查询的时间版本）：表 query_instance，查询项在 query_item
	/// </summary>
	public class QueryInstanceDataAccess
	{
		private static string S(object v,Context context)
		{
			return context.db.DBString(v);
		}

		private static QueryInstance ToInstance(DataRow row)
		{
			QueryInstance qi=new QueryInstance();
			qi.ID=new Guid(QueryDataAccess.Str(row["instance_id"]));
			qi.QueryID=new Guid(QueryDataAccess.Str(row["query_id"]));
			qi.QueryName=QueryDataAccess.Str(row["instance_name"]);
			qi.Where=new Expression(QueryDataAccess.Str(row["where_exp"]));
			qi.Group=new Expression(QueryDataAccess.Str(row["group_exp"]));
			qi.Having=new Expression(QueryDataAccess.Str(row["having_exp"]));
			qi.Order=QueryDataAccess.Str(row["order_exp"]);
			qi.ExtTable=QueryDataAccess.Str(row["ext_table"]);
			// An empty director becomes "all", the same default XmlQueryDataAccess uses.
			qi.ExtTableDirector=QueryDataAccess.Str(row["ext_director"])==""?"all":QueryDataAccess.Str(row["ext_director"]);
			// ext_row_count must not be NULL, because Convert.ToInt32 throws InvalidCastException
			// on DBNull.
			qi.ExtTableRowCount=Convert.ToInt32(row["ext_row_count"]);
			qi.ExtTableCondition=new Expression(QueryDataAccess.Str(row["ext_condition"]));
			// A NULL date leaves the property at the value the new QueryInstance already holds.
			if(!(row["bgn_date"] is DBNull)) qi.Bgn_Date=Convert.ToDateTime(row["bgn_date"]);
			if(!(row["end_date"] is DBNull)) qi.End_Date=Convert.ToDateTime(row["end_date"]);
			if(!(row["implement_date"] is DBNull)) qi.Implement_Date=Convert.ToDateTime(row["implement_date"]);
			if(!(row["disable_date"] is DBNull)) qi.Disable_Date=Convert.ToDateTime(row["disable_date"]);
			return qi;
		}

		/// <summary>
		/// 查询的全部实例（不含查询项，见 LoadDetail），按起始日期、实施日期排序
		/// </summary>
		public static QueryInstanceList SearchByQuery(Guid queryId,Context context)
		{
			QueryInstanceList list=new QueryInstanceList();
			// Insert always writes sort_index 0, so among inserted rows bgn_date and then
			// implement_date set the order.
			foreach(DataRow row in QueryDataAccess.Select("select * from query_instance where query_id = "+S(queryId.ToString(),context)
				+" order by sort_index,bgn_date,implement_date",context).Rows)
				list.AddItem(ToInstance(row));
			return list;
		}

		public static QueryInstanceList SearchByQuery(Query query,Context context)
		{
			return SearchByQuery(query.ID,context);
		}

		/// <summary>
		/// 按ID取实例（不含查询项），没有时为null
		/// </summary>
		public static QueryInstance SearchByID(Guid id,Context context)
		{
			System.Data.DataTable dt=QueryDataAccess.Select("select * from query_instance where instance_id = "+S(id.ToString(),context),context);
			return dt.Rows.Count==0?null:ToInstance(dt.Rows[0]);
		}

		/// <summary>
		/// 读入实例的查询项
		/// </summary>
		public static void LoadDetail(QueryInstance qi,Context context)
		{
			// Cleared first, so calling this again does not add the items twice.
			qi.Items.Clear();
			foreach(DataRow irow in QueryDataAccess.Select("select * from query_item where instance_id = "+S(qi.ID.ToString(),context)+" order by sort_index",context).Rows)
			{
				QueryItem item=new QueryItem();
				item.Title=QueryDataAccess.Str(irow["title"]);
				item.Expression=new Expression(QueryDataAccess.Str(irow["expression"]));
				item.Length=Convert.ToInt32(irow["length"]);
				item.Format=QueryDataAccess.Str(irow["format"]);
				item.EnumID=Convert.ToInt32(irow["enum_id"]);
				item.EnumField=QueryDataAccess.Str(irow["enum_field"]);
				qi.Items.AddItem(item);
			}
		}

		/// <summary>
		/// A null expression is written as "".
		/// </summary>
		private static string Exp(Expression e)
		{
			return e==null?"":e.Exp;
		}

		/// <summary>
		/// Deletes every stored item and inserts the list again. The loop index becomes sort_index,
		/// so three items are stored as 0, 1 and 2 in list order. Always returns true.
		/// </summary>
		private static bool SaveItems(QueryInstance qi,Context context)
		{
			string id=S(qi.ID.ToString(),context);
			context.ExecuteNonQuery("delete from query_item where instance_id = "+id);
			for(int i=0;i<qi.Items.Count;i++)
			{
				QueryItem item=qi.Items[i];
				context.ExecuteNonQuery("insert into query_item (instance_id,sort_index,title,expression,length,format,enum_id,enum_field) values ("
					+id+","+i+","+S(item.Title,context)+","+S(Exp(item.Expression),context)+","+item.Length+","+S(item.Format,context)+","
					+item.EnumID+","+S(item.EnumField,context)+")");
			}
			return true;
		}

		public static bool Insert(QueryInstance qi,Context context)
		{
			// Uses qi.ID and qi.QueryID exactly as given, since this method generates neither.
			// sort_index is always 0.
			context.ExecuteNonQuery("insert into query_instance (instance_id,query_id,sort_index,instance_name,where_exp,group_exp,having_exp,order_exp,"
				+"ext_table,ext_director,ext_row_count,ext_condition,bgn_date,end_date,implement_date,disable_date) values ("
				+S(qi.ID.ToString(),context)+","+S(qi.QueryID.ToString(),context)+",0,"+S(qi.QueryName,context)+","
				+S(Exp(qi.Where),context)+","+S(Exp(qi.Group),context)+","+S(Exp(qi.Having),context)+","+S(qi.Order,context)+","
				+S(qi.ExtTable,context)+","+S(qi.ExtTableDirector,context)+","+qi.ExtTableRowCount+","+S(Exp(qi.ExtTableCondition),context)+","
				+S(qi.Bgn_Date,context)+","+S(qi.End_Date,context)+","+S(qi.Implement_Date,context)+","+S(qi.Disable_Date,context)+")");
			return SaveItems(qi,context);
		}

		public static bool Update(QueryInstance qi,Context context)
		{
			// query_id and sort_index are left unchanged; only the content columns are rewritten.
			context.ExecuteNonQuery("update query_instance set instance_name="+S(qi.QueryName,context)
				+",where_exp="+S(Exp(qi.Where),context)+",group_exp="+S(Exp(qi.Group),context)+",having_exp="+S(Exp(qi.Having),context)
				+",order_exp="+S(qi.Order,context)+",ext_table="+S(qi.ExtTable,context)+",ext_director="+S(qi.ExtTableDirector,context)
				+",ext_row_count="+qi.ExtTableRowCount+",ext_condition="+S(Exp(qi.ExtTableCondition),context)
				+",bgn_date="+S(qi.Bgn_Date,context)+",end_date="+S(qi.End_Date,context)
				+",implement_date="+S(qi.Implement_Date,context)+",disable_date="+S(qi.Disable_Date,context)
				+" where instance_id = "+S(qi.ID.ToString(),context));
			return SaveItems(qi,context);
		}

		public static void Delete(Guid id,Context context)
		{
			// Items are removed before their instance row.
			context.ExecuteNonQuery("delete from query_item where instance_id = "+S(id.ToString(),context));
			context.ExecuteNonQuery("delete from query_instance where instance_id = "+S(id.ToString(),context));
		}

		/// <summary>
		/// 实例的内容（查询项、条件、分组、排序、扩展表），比较两个版本是否相同
		/// </summary>
		public static string Content(QueryInstance qi)
		{
			// Fields are separated by '\n', and each item adds a line with '\t' between title,
			// expression, length and format. EnumID and EnumField are not included, so instances
			// that differ only in those fields compare equal.
			StringBuilder sb=new StringBuilder();
			sb.Append(Exp(qi.Where)).Append('\n').Append(Exp(qi.Group)).Append('\n').Append(Exp(qi.Having)).Append('\n').Append(qi.Order)
				.Append('\n').Append(qi.ExtTable).Append('\n').Append(qi.ExtTableDirector).Append('\n').Append(qi.ExtTableRowCount)
				.Append('\n').Append(Exp(qi.ExtTableCondition));
			for(int i=0;i<qi.Items.Count;i++)
				sb.Append('\n').Append(qi.Items[i].Title).Append('\t').Append(Exp(qi.Items[i].Expression)).Append('\t')
					.Append(qi.Items[i].Length).Append('\t').Append(qi.Items[i].Format);
			return sb.ToString();
		}
	}
}
