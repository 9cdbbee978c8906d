/*
 * Stores data-compare definitions in the datacomparedefine table. Select fills a DataSet and
 * rebuilds each definition, turning the projects column back into DataField entries. Projects
 * builds that column for Insert and Update, so both sides must keep the same comma-separated
 * name:desc format. Insert always assigns a new Guid, while Update and Delete match on the
 * existing one.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Expression;
using Salary.Common.Field;

namespace Salary.Query.DataAccess
{
	/// <summary>
	/// 数据比较定义：表 datacomparedefine，比较项目存为 字段名:描述 的逗号列表
	/// </summary>
	public class DataCompareDefineDataAccess
	{
		/// <summary>
		/// where must be empty or begin with a space, as in " where id = ...".
		/// </summary>
		private static DataCompareDefine[] Select(string where,Context context)
		{
			IDbCommand cmd=context.GetCommand();
			cmd.CommandText="select * from datacomparedefine"+where+" order by name";
			DataSet ds=new DataSet();
			context.db.Fill(cmd,ds);
			ArrayList list=new ArrayList();
			foreach(DataRow row in ds.Tables[0].Rows)
			{
				DataCompareDefine d=new DataCompareDefine();
				d.ID=new Guid(row["id"].ToString());
				d.Name=row["name"].ToString();
				d.comapreTarget=(DataTableCategoryEnum)Convert.ToInt32(row["target"]);
				d.ES=new EtypeSelection(row["etype"].ToString());
				d.Exp=new Expression(row["exp"].ToString());
				// The flags are stored as integers, and any non-zero value reads as true.
				d.CompareDiff=Convert.ToInt32(row["compare_diff"])!=0;
				d.CompareNew=Convert.ToInt32(row["compare_new"])!=0;
				d.CompareDel=Convert.ToInt32(row["compare_del"])!=0;
				// For example, "efa01:Pay,efa02" gives two fields, the second with an empty
				// description. An empty column splits into one "" that is skipped. Any text after
				// a second colon in an entry is dropped.
				foreach(string project in row["projects"].ToString().Split(','))
				{
					if(project=="") continue;
					string[] parts=project.Split(':');
					d.Projects.Add(new DataField(parts[0],parts.Length>1?parts[1]:""));
				}
				list.Add(d);
			}
			return (DataCompareDefine[])list.ToArray(typeof(DataCompareDefine));
		}

		public static DataCompareDefine[] DataCompareDefines(Context context)
		{
			return Select("",context);
		}

		public static DataCompareDefine SearcherById(Guid id,Context context)
		{
			DataCompareDefine[] list=Select(" where id = "+context.db.DBString(id.ToString()),context);
			// Returns null when no row matches.
			return list.Length==0?null:list[0];
		}

		/// <summary>
		/// For example, two projects give "a:x,b:y". With no projects the result is "", which
		/// Select reads back as an empty list.
		/// </summary>
		private static string Projects(DataCompareDefine define)
		{
			string s="";
			for(int i=0;i<define.Projects.Count;i++)
			{
				if(i>0) s+=",";
				s+=define.Projects[i].FieldName+":"+define.Projects[i].FieldDesc;
			}
			return s;
		}

		public static void Insert(DataCompareDefine define,Context context)
		{
			// Overwrites any ID the object already had, so each Insert creates a separate record.
			define.ID=Guid.NewGuid();
			// A null Exp is stored as "". Select always rebuilds a non-null Expression.
			context.ExecuteNonQuery("insert into datacomparedefine (id,name,target,etype,exp,compare_diff,compare_new,compare_del,projects) values ("
				+context.db.DBString(define.ID.ToString())+","+context.db.DBString(define.Name)+","+(int)define.comapreTarget+","
				+context.db.DBString(define.ES.ToString())+","+context.db.DBString(define.Exp==null?"":define.Exp.Exp)+","
				+context.db.DBString(define.CompareDiff)+","+context.db.DBString(define.CompareNew)+","+context.db.DBString(define.CompareDel)+","
				+context.db.DBString(Projects(define))+")");
		}

		/// <summary>
		/// Matches on define.ID; an ID that is not in the table changes nothing.
		/// </summary>
		public static void Update(DataCompareDefine define,Context context)
		{
			context.ExecuteNonQuery("update datacomparedefine set name = "+context.db.DBString(define.Name)
				+", target = "+(int)define.comapreTarget
				+", etype = "+context.db.DBString(define.ES.ToString())
				+", exp = "+context.db.DBString(define.Exp==null?"":define.Exp.Exp)
				+", compare_diff = "+context.db.DBString(define.CompareDiff)
				+", compare_new = "+context.db.DBString(define.CompareNew)
				+", compare_del = "+context.db.DBString(define.CompareDel)
				+", projects = "+context.db.DBString(Projects(define))
				+" where id = "+context.db.DBString(define.ID.ToString()));
		}

		public static void Delete(Guid id,Context context)
		{
			context.ExecuteNonQuery("delete from datacomparedefine where id = "+context.db.DBString(id.ToString()));
		}
	}
}
