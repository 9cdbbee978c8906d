/*
 * Represents a logged-in user on top of the LogonBase fields, adding a verification flag and a
 * role array that only grows until it is cleared. The login class is looked up by name on every
 * access, so it follows LoginManager.Init reloads.
 */
using System;
using System.Collections;
using Salary.Common.Context;
using Salary.Purview;

namespace Salary.Login
{
	/// <summary>
	/// 登录的用户：登录名、姓名、登录类、角色、权限和扩充属性（表 Logon、LogonRole）。
	/// </summary>
	[Serializable]
	public class Logon : LogonBase
	{
		private bool _Vertifyed = false;
		/// <summary>
		/// Starts empty rather than null, so Roles and AddRoles need no null check.
		/// </summary>
		private Role[] _Roles = new Role[0];

		public Logon()
		{
			m_hsExtProp = new Hashtable();
			// The class name defaults to DefaultLogin. The internal constructor overrides it.
			m_strLoginClassName = DefaultLogin.DefaultClassName;
		}

		public Logon(string loginName) : this()
		{
			m_strLoginName = loginName;
		}

		internal Logon(string loginClass,string loginName,string realName,string extProps) : this(loginName)
		{
			m_strLoginClassName = loginClass;
			m_strRealName = realName;
			// Null extended properties are treated as "".
			SetExtPropsFromString(extProps == null ? "" : extProps);
		}

		/// <summary>用户所属的登录类</summary>
		public ILogin LoginClass
		{
			// Null when the class name is not in LoginManager.logins.
			get{ return LoginManager.GetLoginClassByName(m_strLoginClassName); }
		}

		public Hashtable ExtProps
		{
			get{ return m_hsExtProp; }
		}

		/// <summary>密码已经验证</summary>
		public bool Vertifyed
		{
			get{ return _Vertifyed; }
			set{ _Vertifyed = value; }
		}

		public Role[] Roles
		{
			get{ return _Roles; }
		}

		/// <summary>另存为新用户：清除登录名</summary>
		public void SetAsNew()
		{
			// Roles, real name and extended properties are kept, so the copy can be saved under a
			// new name.
			m_strLoginName = null;
			_Vertifyed = false;
		}

		/// <summary>
		/// Sets the name and real name but leaves Vertifyed as it was.
		/// </summary>
		public void SetAsNew(string loginName,string realName)
		{
			m_strLoginName = loginName;
			m_strRealName = realName;
		}

		public void ClearRole()
		{
			_Roles = new Role[0];
		}

		public void AddRoles(Role[] roles)
		{
			// Appends without removing duplicates. Adding the same role twice gives two entries.
			ArrayList all = new ArrayList(_Roles);
			all.AddRange(roles);
			_Roles = (Role[])all.ToArray(typeof(Role));
		}
	}
}
