/*
 * Maintains the LoginClassRole rows that pair a login class with a role. Rows are identified by
 * class name and role ID through the shared Where clause, and all statements run on the caller's
 * context.
 */
using System;
using Salary.Common.Context;
using Salary.Purview;

namespace Salary.Login
{
	/// <summary>
	/// 登录类允许的角色和基本角色（表LoginClassRole，is_basic为'y'的是基本角色）
	/// </summary>
	public class LoginClassDataAccess
	{
		private LoginClassDataAccess()
		{
		}

		/// <summary>
		/// 允许登录类的用户拥有此角色
		/// </summary>
		public static void Add(ILogin login, Role role, Context context)
		{
			// Counting first keeps repeated calls from adding duplicate rows. A new row starts as
			// not basic.
			if(Count(login, role, context) == 0)
			{
				context.ExecuteNonQuery("insert into LoginClassRole (login_class,role_id,is_basic) values (" + context.db.DBString(login.LoginClassName) + "," + role.ID + ",'n')");
			}
		}

		/// <summary>
		/// 不再允许此角色（也不再是基本角色）
		/// </summary>
		public static void Del(ILogin login, Role role, Context context)
		{
			context.ExecuteNonQuery("delete from LoginClassRole where " + Where(login, role, context));
		}

		/// <summary>
		/// 设置此角色是否为登录类的基本角色；设为基本角色的同时允许它
		/// </summary>
		public static void SetBasic(ILogin login, Role role, bool isBasic, Context context)
		{
			// Add runs first so that a role not yet allowed has a row to update. Setting false
			// only updates, and the role stays allowed.
			if(isBasic) Add(login, role, context);
			context.ExecuteNonQuery("update LoginClassRole set is_basic=" + (isBasic ? "'y'" : "'n'") + " where " + Where(login, role, context));
		}

		private static int Count(ILogin login, Role role, Context context)
		{
			return Convert.ToInt32(context.ExecuteScalar("select count(*) from LoginClassRole where " + Where(login, role, context)));
		}

		private static string Where(ILogin login, Role role, Context context)
		{
			// The class name is quoted and the role ID is inserted as a number.
			return "login_class=" + context.db.DBString(login.LoginClassName) + " and role_id=" + role.ID;
		}
	}
}
