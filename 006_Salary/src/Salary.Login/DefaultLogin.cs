/*
 * Manages the users of one login class in the Logon table. It lists, looks up, saves and removes
 * users, and it sets and checks salted PBKDF2 password hashes. Each public operation builds SQL
 * text, quotes its values through DBString, and runs the SQL on its own SystemContext, which is
 * closed in a finally block. Read turns Logon rows into Logon objects. For each user it loads the
 * user's own roles from LogonRole and sets Purview flags from those roles plus the basic roles of
 * the user's login class. SaveLogon rewrites a user's role links, so the Roles of the passed Logon
 * become the user's complete set of own roles.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Purview;

namespace Salary.Login
{
	/// <summary>
	/// 用户存放在表 Logon 中的登录类（表 LoginClass 的一行）。
	/// </summary>
	[Serializable]
	public class DefaultLogin : ILogin
	{
		public const string DefaultClassName = "DefaultLogin";
		/// <summary>
		/// Read takes the columns of each row by name, so every query passed to Read must keep at
		/// least these four columns.
		/// </summary>
		private const string SELECT = "select login_class,login_name,real_name,ext_props from Logon";
		private string _Name;
		private string _Desc;

		public DefaultLogin() : this(DefaultClassName,"")
		{
		}

		/// <summary>
		/// The name given here is the login_class value that every query in this class filters on
		/// or writes.
		/// </summary>
		public DefaultLogin(string name,string desc)
		{
			_Name = name;
			_Desc = desc;
		}

		public string LoginClassName
		{
			get{ return _Name; }
		}

		public string LoginClassDesc
		{
			get{ return _Desc; }
		}

		public Logon[] ListLogon()
		{
			return Read(SELECT + " where login_class=" + Quote(_Name) + " order by login_name");
		}

		public Logon GetLogon(string loginName)
		{
			Logon[] l = Read(SELECT + " where login_class=" + Quote(_Name) + " and login_name=" + Quote(loginName));
			// Returns null when the name does not exist in this class.
			return l.Length > 0 ? l[0] : null;
		}

		/// <summary>查找登录名为 loginName 的用户；inThisClass 为 false 时在所有登录类中找</summary>
		public Logon[] FindLogon(string loginName,bool inThisClass)
		{
			string sql = SELECT + " where login_name=" + Quote(loginName);
			// When inThisClass is false, only login_name filters, so users of other login classes
			// can be returned.
			return Read(inThisClass ? sql + " and login_class=" + Quote(_Name) : sql);
		}

		public void SaveLogon(Logon logon)
		{
			SystemContext context = new SystemContext(null,true);
			try
			{
				string name = context.db.DBString(logon.LoginName);
				// The existence check uses login_name alone. If the name already belongs to
				// another class, that row gets its real_name and ext_props updated, and its
				// login_class stays unchanged.
				if(Convert.ToInt32(context.ExecuteScalar("select count(*) from Logon where login_name=" + name)) == 0)
					context.ExecuteNonQuery("insert into Logon (login_name,login_class,real_name,password,ext_props) values (" + name + ","
						+ context.db.DBString(_Name) + "," + context.db.DBString(logon.RealName) + ",''," + context.db.DBString(logon.ExtPropString()) + ")");
				else
					context.ExecuteNonQuery("update Logon set real_name=" + context.db.DBString(logon.RealName) + ",ext_props="
						+ context.db.DBString(logon.ExtPropString()) + " where login_name=" + name);
				// Every role link is deleted and then re-inserted from logon.Roles. An empty Roles
				// leaves the user with no own roles, only the basic roles of the class.
				context.ExecuteNonQuery("delete from LogonRole where login_name=" + name);
				foreach(Role role in logon.Roles)
					context.ExecuteNonQuery("insert into LogonRole (login_name,role_id) values (" + name + "," + role.ID + ")");
			}
			finally
			{
				context.Close();
			}
		}

		public void RemoveLogon(Logon logon)
		{
			// Role links are removed by login_name alone, while the Logon row is removed only if
			// it belongs to this class.
			Execute("delete from LogonRole where login_name=" + Quote(logon.LoginName));
			Execute("delete from Logon where login_name=" + Quote(logon.LoginName) + " and login_class=" + Quote(_Name));
		}

		public bool ChangePassword(Logon logon,string password)
		{
			// A new random 16-byte salt is drawn on every change, so the same password gives a
			// different stored value each time.
			byte[] salt = new byte[16];
			new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(salt);
			// Returns true only when exactly one row was updated. It returns false for a name that
			// is unknown or that belongs to another class.
			return Execute("update Logon set password=" + Quote(Hash(password,salt)) + " where login_name=" + Quote(logon.LoginName)
				+ " and login_class=" + Quote(_Name)) == 1;
		}

		/// <summary>密码是否正确</summary>
		public bool CheckPassword(string loginName,string password)
		{
			SystemContext context = new SystemContext(null,true);
			try
			{
				// A missing row gives a null scalar, which Convert.ToString turns into "". The
				// check below then returns false.
				string stored = Convert.ToString(context.ExecuteScalar("select password from Logon where login_name=" + context.db.DBString(loginName)
					+ " and login_class=" + context.db.DBString(_Name)));
				// The stored value has the form "salt:hash". The Base64 salt before the first ':'
				// is decoded and hashed again with the given password, and the whole string is
				// compared. IndexOf > 0 requires a non-empty salt part.
				return stored.IndexOf(':') > 0 && Hash(password,Convert.FromBase64String(stored.Split(':')[0])) == stored;
			}
			finally
			{
				context.Close();
			}
		}

		/// <summary>密码存为“盐:散列”（PBKDF2，Base64），不存原文</summary>
		private static string Hash(string password,byte[] salt)
		{
			// Uses 10000 iterations and a 20-byte key. A 16-byte salt becomes 24 Base64 characters
			// and the key becomes 28, so the stored value is 53 characters including the ':'.
			return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(new System.Security.Cryptography.Rfc2898DeriveBytes(password,salt,10000).GetBytes(20));
		}

		/// <summary>读出用户及其角色（自己的和登录类的基本角色）与权限</summary>
		internal static Logon[] Read(string sql)
		{
			SystemContext context = new SystemContext(null,true);
			try
			{
				DataTable t = Table(sql,context);
				Logon[] logons = new Logon[t.Rows.Count];
				for(int i=0;i<logons.Length;i++)
				{
					DataRow r = t.Rows[i];
					Logon logon = new Logon((string)r["login_class"],(string)r["login_name"],Convert.ToString(r["real_name"]),Convert.ToString(r["ext_props"]));
					ArrayList roles = new ArrayList();
					// Roles holds only the user's own roles from LogonRole. The basic roles of the
					// class are not added to it.
					foreach(DataRow rr in Table("select role_id,role_name,role_desc from Role where role_id in (select role_id from LogonRole where login_name="
						+ context.db.DBString(logon.LoginName) + ") order by role_id",context).Rows)
						roles.Add(ToRole(rr));
					logon.AddRoles((Role[])roles.ToArray(typeof(Role)));
					// Purview is set from the union of the user's own roles and the class roles
					// marked is_basic='y', with each purview id counted once.
					foreach(DataRow pr in Table("select distinct purview_id from RolePurview where role_id in (select role_id from LogonRole where login_name="
						+ context.db.DBString(logon.LoginName) + " union select role_id from LoginClassRole where is_basic='y' and login_class="
						+ context.db.DBString(logon.LoginClassName) + ")",context).Rows)
					{
						int p = Convert.ToInt32(pr[0]);
						// Purview ids outside the range of the Purview array are ignored.
						if(p >= 0 && p < logon.Purview.Length) logon.Purview[p] = true;
					}
					logons[i] = logon;
				}
				return logons;
			}
			finally
			{
				context.Close();
			}
		}

		internal static Role ToRole(DataRow r)
		{
			Role role = new Role();
			role.ID = Convert.ToInt32(r["role_id"]);
			role.Name = Convert.ToString(r["role_name"]);
			role.Desc = Convert.ToString(r["role_desc"]);
			return role;
		}

		internal static DataTable Table(string sql,Context context)
		{
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = sql;
			DataSet ds = new DataSet();
			// Results are filled into a table named "t", and that table is returned.
			context.db.Fill(cmd,ds,"t");
			return ds.Tables["t"];
		}

		private static int Execute(string sql)
		{
			SystemContext context = new SystemContext(null,true);
			try
			{
				return context.ExecuteNonQuery(sql);
			}
			finally
			{
				context.Close();
			}
		}

		private static string Quote(string s)
		{
			// Quoting uses a fresh DB instance, so it needs no open context.
			return new Fetch.DatabaseAccess.DB().DBString(s);
		}
	}
}
