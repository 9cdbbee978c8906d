/*
 * Keeps the process-wide list of login classes loaded from LoginClass, and routes login, password
 * checks and password changes to a user's class. Init must run before lookups: Logon.LoginClass
 * resolves through GetLoginClassByName, which finds nothing while the list is empty.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Purview;

namespace Salary.Login
{
	/// <summary>
	/// 登录管理：启动时加载登录类（表 LoginClass），验证用户名和密码，修改密码。
	/// </summary>
	public class LoginManager
	{
		/// <summary>全部登录类（ILogin）</summary>
		public static ArrayList logins = new ArrayList();

		private LoginManager(){}

		public static void Init()
		{
			SystemContext context = new SystemContext(null,true);
			try
			{
				ArrayList list = new ArrayList();
				foreach(DataRow r in DefaultLogin.Table("select login_class,login_class_desc from LoginClass order by login_class",context).Rows)
					list.Add(new DefaultLogin((string)r["login_class"],Convert.ToString(r["login_class_desc"])));
				// The list is filled completely before it is assigned, so readers see either the
				// old list or the new one, never a half-filled one.
				logins = list;
			}
			finally
			{
				context.Close();
			}
		}

		public static ILogin GetLoginClassByName(string name)
		{
			foreach(ILogin login in logins)
			{
				// Exact, case-sensitive match. The first class with that name wins.
				if(login.LoginClassName == name) return login;
			}
			return null;
		}

		/// <summary>
		/// 用户登录：找不到用户时返回 null；密码不对时返回未验证（Vertifyed 为 false）的用户。
		/// </summary>
		public static Logon login(string name,string password)
		{
			// Searches every class. If the name exists in several classes, the first row returned
			// is used.
			Logon[] found = new DefaultLogin().FindLogon(name,false);
			if(found.Length == 0) return null;
			Logon logon = found[0];
			// Only DefaultLogin classes can check a password. For any other class the user stays
			// unverified.
			DefaultLogin login = logon.LoginClass as DefaultLogin;
			logon.Vertifyed = login != null && login.CheckPassword(name,password);
			return logon;
		}

		public static bool CheckPasswordInLogon(Logon logon,string password)
		{
			DefaultLogin login = logon.LoginClass as DefaultLogin;
			return login != null && login.CheckPassword(logon.LoginName,password);
		}

		public static bool ChangePassword(Logon logon,string password)
		{
			// Delegates to the user's class. For a DefaultLogin, the result is true when exactly
			// one row was updated.
			return logon.LoginClass.ChangePassword(logon,password);
		}

		/// <summary>登录类可以分配的角色（表 LoginClassRole）</summary>
		public static Role[] GetRolesByLogin(ILogin login)
		{
			SystemContext context = new SystemContext(null,true);
			try
			{
				ArrayList roles = new ArrayList();
				// Returns every role allowed to the class, basic or not.
				foreach(DataRow r in DefaultLogin.Table("select role_id,role_name,role_desc from Role where role_id in (select role_id from LoginClassRole where login_class="
					+ context.db.DBString(login.LoginClassName) + ") order by role_id",context).Rows)
					roles.Add(DefaultLogin.ToRole(r));
				return (Role[])roles.ToArray(typeof(Role));
			}
			finally
			{
				context.Close();
			}
		}
	}
}
