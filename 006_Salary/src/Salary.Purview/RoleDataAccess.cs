/*
 * Static access to the Role table and its three link tables. Searches go through Read. Delete
 * removes the role's links in RolePurview, LogonRole and LoginClassRole before the Role row.
 * SetLogon, SetPurview and SetLoginClass each replace a role's whole link set by deleting, then
 * inserting again. The is_basic flag in LoginClassRole is what PurviewManager.Owns reads to give a
 * role to every user of a login class.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Login;

namespace Salary.Purview
{
	/// <summary>
	/// 角色的数据库访问（表Role；角色与用户LogonRole、权限RolePurview、登录类LoginClassRole的关系）
	/// </summary>
	public class RoleDataAccess
	{
		private const string SELECT = "select role_id,role_name,role_desc from Role";

		private RoleDataAccess()
		{
		}

		public static Role[] List(Context context)
		{
			return Read(SELECT + " order by role_id", context);
		}

		public static Role SearchByID(int id, Context context)
		{
			Role[] r = Read(SELECT + " where role_id=" + id, context);
			return r.Length > 0 ? r[0] : null;
		}

		/// <summary>
		/// 拥有此权限的角色
		/// </summary>
		public static Role[] SearchByPurview(Salary.Purview.Purview purview, Context context)
		{
			return Read(SELECT + " where role_id in (select role_id from RolePurview where purview_id=" + purview.ID + ") order by role_id", context);
		}

		/// <summary>
		/// 登录类允许的角色；basic为true时只返回其基本角色（该类的每个用户都拥有）
		/// </summary>
		public static Role[] SearchByLoginClass(ILogin login, bool basic, Context context)
		{
			string where = "login_class=" + context.db.DBString(login.LoginClassName);
			// With basic false, every role allowed for the class is returned; with basic true,
			// only those marked 'y'.
			if(basic) where += " and is_basic='y'";
			return Read(SELECT + " where role_id in (select role_id from LoginClassRole where " + where + ") order by role_id", context);
		}

		public static void Delete(Role role, Context context)
		{
			if(role == null || role.ID == 0) return;
			context.ExecuteNonQuery("delete from RolePurview where role_id=" + role.ID);
			context.ExecuteNonQuery("delete from LogonRole where role_id=" + role.ID);
			context.ExecuteNonQuery("delete from LoginClassRole where role_id=" + role.ID);
			context.ExecuteNonQuery("delete from Role where role_id=" + role.ID);
		}

		/// <summary>
		/// 设置拥有此角色的用户
		/// </summary>
		public static void SetLogon(Role role, Logon[] logons, Context context)
		{
			// Replaces all users of the role; an empty array leaves it with none.
			context.ExecuteNonQuery("delete from LogonRole where role_id=" + role.ID);
			for(int i=0; i<logons.Length; i++)
			{
				context.ExecuteNonQuery("insert into LogonRole (login_name,role_id) values (" + context.db.DBString(logons[i].LoginName) + "," + role.ID + ")");
			}
		}

		/// <summary>
		/// 设置角色的权限
		/// </summary>
		public static void SetPurview(Role role, Salary.Purview.Purview[] purviews, Context context)
		{
			// Replaces all permissions of the role; an empty array leaves it with none.
			context.ExecuteNonQuery("delete from RolePurview where role_id=" + role.ID);
			for(int i=0; i<purviews.Length; i++)
			{
				context.ExecuteNonQuery("insert into RolePurview (role_id,purview_id) values (" + role.ID + "," + purviews[i].ID + ")");
			}
		}

		/// <summary>
		/// 设置允许此角色的登录类，已是基本角色的保持基本
		/// </summary>
		public static void SetLoginClass(Role role, ILogin[] logins, Context context)
		{
			// Basic flags are read before the delete so they can be restored. A basic class passed
			// again stays 'y', any other class gets 'n', and a basic class left out of the array
			// loses the role.
			ArrayList basic = new ArrayList();
			context.ExecuteReader("select login_class from LoginClassRole where is_basic='y' and role_id=" + role.ID);
			while(context.Reader.Read())
			{
				basic.Add(context.Reader.GetString(0));
			}
			// The reader is closed before the delete and inserts run on the same context.
			context.Reader.Close();
			context.ExecuteNonQuery("delete from LoginClassRole where role_id=" + role.ID);
			for(int i=0; i<logins.Length; i++)
			{
				// Null entries are skipped.
				if(logins[i] == null) continue;
				string name = logins[i].LoginClassName;
				context.ExecuteNonQuery("insert into LoginClassRole (login_class,role_id,is_basic) values (" + context.db.DBString(name) + "," + role.ID + "," + (basic.Contains(name) ? "'y'" : "'n'") + ")");
			}
		}

		private static Role[] Read(string sql, Context context)
		{
			ArrayList al = new ArrayList();
			context.ExecuteReader(sql);
			IDataReader dr = context.Reader;
			while(dr.Read())
			{
				Role r = new Role();
				r.ID = Convert.ToInt32(dr[0]);
				// A null name or description becomes an empty string.
				r.Name = dr.IsDBNull(1) ? "" : dr.GetString(1);
				r.Desc = dr.IsDBNull(2) ? "" : dr.GetString(2);
				al.Add(r);
			}
			dr.Close();
			return (Role[])al.ToArray(typeof(Role));
		}
	}
}
