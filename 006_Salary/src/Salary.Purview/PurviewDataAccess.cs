/*
 * Static queries over the Purview table and its RolePurview links. The searches and SearchByID
 * build a SELECT and hand it to Read. Delete clears every reference before removing the row. NewID
 * supplies the next key for both Purview.Save and Role.Save.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;

namespace Salary.Purview
{
	/// <summary>
	/// 权限的数据库访问（表Purview，角色权限表RolePurview）
	/// </summary>
	public class PurviewDataAccess
	{
		private const string SELECT = "select purview_id,purview_name,purview_desc from Purview";

		private PurviewDataAccess()
		{
		}

		public static Purview[] List(Context context)
		{
			return Read(SELECT + " order by purview_id", context);
		}

		public static Purview SearchByID(int id, Context context)
		{
			Purview[] p = Read(SELECT + " where purview_id=" + id, context);
			// Returns null when no row matches; callers check for it.
			return p.Length > 0 ? p[0] : null;
		}

		/// <summary>
		/// 分配给角色的权限
		/// </summary>
		public static Purview[] SearchByRole(Role role, Context context)
		{
			return Read(SELECT + " where purview_id in (select purview_id from RolePurview where role_id=" + role.ID + ") order by purview_id", context);
		}

		/// <summary>
		/// 删除权限及其与角色、系统权限、项目权限和对象权限的关系
		/// </summary>
		public static void Delete(Purview purview, Context context)
		{
			// Null or unsaved (ID 0) permissions are ignored.
			if(purview == null || purview.ID == 0) return;
			context.ExecuteNonQuery("delete from RolePurview where purview_id=" + purview.ID);
			// RawPurview and FieldPurview references are reset to 0, which those tables read as
			// unmapped or unrestricted. RolePurview and ObjectPurview rows are deleted, and the
			// Purview row itself goes last.
			context.ExecuteNonQuery("update RawPurview set purview_id=0 where purview_id=" + purview.ID);
			context.ExecuteNonQuery("update FieldPurview set read_purview=0 where read_purview=" + purview.ID);
			context.ExecuteNonQuery("update FieldPurview set write_purview=0 where write_purview=" + purview.ID);
			context.ExecuteNonQuery("delete from ObjectPurview where purview_id=" + purview.ID);
			context.ExecuteNonQuery("delete from Purview where purview_id=" + purview.ID);
		}

		/// <summary>
		/// 设置拥有此权限的角色
		/// </summary>
		public static void SetRole(Purview purview, Role[] roles, Context context)
		{
			// Replaces the whole role set: an empty array leaves no role holding this permission.
			context.ExecuteNonQuery("delete from RolePurview where purview_id=" + purview.ID);
			for(int i=0; i<roles.Length; i++)
			{
				context.ExecuteNonQuery("insert into RolePurview (role_id,purview_id) values (" + roles[i].ID + "," + purview.ID + ")");
			}
		}

		/// <summary>
		/// 表中下一个编号
		/// </summary>
		internal static int NewID(string table, string keyField, Context context)
		{
			object o = context.ExecuteScalar("select max(" + keyField + ") from " + table);
			// An empty table gives 1; otherwise max plus one, e.g. max 12 gives 13.
			if(o == null || o is DBNull) return 1;
			return Convert.ToInt32(o) + 1;
		}

		private static Purview[] Read(string sql, Context context)
		{
			ArrayList al = new ArrayList();
			context.ExecuteReader(sql);
			IDataReader dr = context.Reader;
			while(dr.Read())
			{
				Purview p = new Purview();
				p.ID = Convert.ToInt32(dr[0]);
				// A null name or description becomes an empty string.
				p.Name = dr.IsDBNull(1) ? "" : dr.GetString(1);
				p.Desc = dr.IsDBNull(2) ? "" : dr.GetString(2);
				al.Add(p);
			}
			dr.Close();
			return (Purview[])al.ToArray(typeof(Purview));
		}
	}
}
