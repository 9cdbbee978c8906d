/*
 * Lists, finds and deletes scopes. List and SearchByID share one select and pass it to Read. Read
 * loads each Scope from the reader, closes the reader, and only then constructs an EtypeSelection
 * for each scope on the same context, so no other query runs on the context while the reader is
 * open. Delete removes the dependent permission and selection rows before the Scope row.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Etype;

namespace Salary.Purview
{
	/// <summary>
	/// 范围的数据库访问（表Scope，人员类型表ScopeEtype/ScopeEtypeDetail）
	/// </summary>
	public class ScopeDataAccess
	{
		/// <summary>
		/// The column order matches the positions Read uses: 0 id, 1 name, 2 desc, 3 exp, 4 var.
		/// </summary>
		private const string SELECT = "select scope_id,scope_name,scope_desc,scope_exp,scope_var from Scope";

		private ScopeDataAccess()
		{
		}

		public static Scope[] List(Context context)
		{
			return Read(SELECT + " order by scope_id", context);
		}

		public static Scope SearchByID(int id, Context context)
		{
			Scope[] s = Read(SELECT + " where scope_id=" + id, context);
			// Returns null when no row has this ID.
			return s.Length > 0 ? s[0] : null;
		}

		/// <summary>
		/// 删除范围及其人员类型、项目权限和对象权限
		/// </summary>
		public static void Delete(Scope scope, Context context)
		{
			// A null scope or an unsaved one (ID 0) has no rows, so nothing is deleted.
			if(scope == null || scope.ID == 0) return;
			// Child tables are emptied first, and the Scope row itself goes last.
			context.ExecuteNonQuery("delete from FieldPurview where scope_id=" + scope.ID);
			context.ExecuteNonQuery("delete from ObjectPurview where scope_id=" + scope.ID);
			context.ExecuteNonQuery("delete from ScopeEtypeDetail where scope_id=" + scope.ID);
			context.ExecuteNonQuery("delete from ScopeEtype where scope_id=" + scope.ID);
			context.ExecuteNonQuery("delete from Scope where scope_id=" + scope.ID);
		}

		private static Scope[] Read(string sql, Context context)
		{
			ArrayList al = new ArrayList();
			context.ExecuteReader(sql);
			IDataReader dr = context.Reader;
			while(dr.Read())
			{
				Scope s = new Scope();
				s.Load(Convert.ToInt32(dr[0]), Str(dr, 1), Str(dr, 2), Str(dr, 3), Str(dr, 4));
				al.Add(s);
			}
			dr.Close();
			foreach(Scope s in al)
			{
				new EtypeSelection(s, context);
			}
			return (Scope[])al.ToArray(typeof(Scope));
		}

		private static string Str(IDataReader dr, int i)
		{
			// NULL columns become "", so Load never receives a null string.
			return dr.IsDBNull(i) ? "" : dr.GetString(i);
		}
	}
}
