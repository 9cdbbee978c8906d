/*
 * Answers permission questions for the logged-on user. Every check ends in Owns, which counts
 * RolePurview rows for the permission among the user's own roles and the basic roles of the user's
 * login class. HasRawPurview goes through the RawPurview name mapping. HasPurview uses the IDs
 * from ObjectPurviewDataAccess.PurviewsOf, and CanRead and CanWrite use FieldPurview rows for one
 * scope and field.
 */
using System;
using System.Collections;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;

namespace Salary.Purview
{
	/// <summary>
	/// 检查当前用户（context.Logon）的权限。
	/// 用户拥有其角色（LogonRole）和所属登录类的基本角色（LoginClassRole）的全部权限。
	/// </summary>
	public class PurviewManager
	{
		private PurviewManager()
		{
		}

		/// <summary>
		/// 用户是否拥有名为name的系统权限：该系统权限映射的权限为用户所有
		/// </summary>
		public static bool HasRawPurview(string name, Context context)
		{
			RawPurview raw = RawPurviewDataAccess.SearchByName(name, context);
			// An unknown name, or one not mapped (PurviewID 0), denies access.
			if(raw == null || raw.PurviewID == 0) return false;
			return Owns(raw.PurviewID, context);
		}

		/// <summary>
		/// 对对象做attribute操作时用户缺少的权限，都拥有时返回空数组
		/// </summary>
		public static Purview[] HasPurview(IPurviewObject ipo, Scope scope, string attribute, Context context)
		{
			ArrayList lack = new ArrayList();
			// Each required ID the user lacks adds its Purview, and an ID with no Purview row is
			// skipped. IDs repeated by PurviewsOf can add the same permission twice. With no
			// requirements the result is an empty array, meaning allowed.
			foreach(int id in ObjectPurviewDataAccess.PurviewsOf(ipo, scope, attribute, context))
			{
				if(!Owns(id, context))
				{
					Purview p = PurviewDataAccess.SearchByID(id, context);
					if(p != null) lack.Add(p);
				}
			}
			return (Purview[])lack.ToArray(typeof(Purview));
		}

		/// <summary>
		/// 用户在范围内能否修改这些人员类型的此项目（或此表）
		/// </summary>
		public static bool CanWrite(Scope scope, DataField field, EtypeCollection ec, Context context)
		{
			return Can("write_purview", scope, field, ec, context);
		}

		/// <summary>
		/// 用户在范围内能否读取这些人员类型的此项目
		/// </summary>
		public static bool CanRead(Scope scope, DataField field, EtypeCollection ec, Context context)
		{
			return Can("read_purview", scope, field, ec, context);
		}

		private static bool Can(string purviewColumn, Scope scope, DataField field, EtypeCollection ec, Context context)
		{
			// A null scope or scope 0 means no restriction.
			if(scope == null || scope.ID == 0) return true;
			string sql = "select distinct " + purviewColumn + " from FieldPurview where " + purviewColumn + "<>0 and scope_id=" + scope.ID
				+ " and field_name=" + context.db.DBString(field.FieldName);
			// With no Etypes given, rows for every Etype in the scope count.
			if(ec != null && ec.Count > 0)
			{
				sql += " and etype_id in (" + EtypeIDs(ec) + ")";
			}
			// IDs are collected first so that the reader is closed before Owns runs its own
			// queries on the same context.
			ArrayList ids = new ArrayList();
			context.ExecuteReader(sql);
			while(context.Reader.Read())
			{
				ids.Add(Convert.ToInt32(context.Reader[0]));
			}
			context.Reader.Close();
			foreach(int id in ids)
			{
				// Every required permission must be owned: one missing ID returns false, and no
				// rows returns true.
				if(!Owns(id, context)) return false;
			}
			return true;
		}

		/// <summary>
		/// 用户是否拥有编号为purviewId的权限
		/// </summary>
		private static bool Owns(int purviewId, Context context)
		{
			LogonBase logon = context.Logon;
			// Without a logon, no permission is owned.
			if(logon == null) return false;
			// Combines the direct roles in LogonRole with the basic ('y') roles of the login
			// class. Example: if any one of those roles holds permission 5, the count is above 0.
			string sql = "select count(*) from RolePurview where purview_id=" + purviewId + " and role_id in ("
				+ "select role_id from LogonRole where login_name=" + context.db.DBString(logon.LoginName)
				+ " union select role_id from LoginClassRole where is_basic='y' and login_class=" + context.db.DBString(logon.LoginClassName) + ")";
			return Convert.ToInt32(context.ExecuteScalar(sql)) > 0;
		}

		private static string EtypeIDs(EtypeCollection ec)
		{
			// Builds a comma list, e.g. IDs 1 and 4 give "1,4".
			string s = "";
			for(int i=0; i<ec.Count; i++)
			{
				if(i > 0) s += ",";
				s += ec[i].ID;
			}
			return s;
		}
	}
}
