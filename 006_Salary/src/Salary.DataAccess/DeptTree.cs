/*
 * Loads the currently valid units or sections, optionally filtered by a name fragment, and hands
 * the rows to the DbTree base to be arranged as a tree. Each constructor builds a select limited
 * by the TimeScope's time and version conditions for the table and orders the rows by id. It fills
 * a DataSet through the context, then sets the key column, parent column and root key before
 * calling GrenerateTree.
 */
using System;
using System.Data;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 当前有效的单位（DepartmentFix）按上级单位（dept_super）组成的树；给出名称时只含名称相符的单位。
	/// </summary>
	public class DeptTree : DbTree
	{
		public DeptTree()
		{
		}

		public DeptTree(Context context) : this(context, null)
		{
		}

		public DeptTree(Context context, string name)
		{
			string table = Salary.Common.Field.DataTable.DepartmentFix.TableName;
			TimeScope scope = new TimeScope(context);
			string sql = "select dept_id,dept_name,dept_super from " + table + " where " + scope.TableTimeString(table, context)
				+ " and " + scope.TableVersionString(table, context);
			// A null or empty name adds no filter; otherwise the fragment is wrapped in %, so the
			// name "ab" matches any unit name containing "ab".
			if (name != null && name != "")
				sql += " and dept_name like " + context.db.DBString("%" + name + "%");
			DataSet ds = new DataSet();
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = sql + " order by dept_id";
			context.db.Fill(cmd, ds, table);
			Table = ds.Tables[0];
			KeyField = "dept_id";
			ParentField = "dept_super";
			RootKey = 0;
			// Table, KeyField, ParentField and RootKey are all assigned before GrenerateTree is
			// called.
			GrenerateTree();
		}
	}

	/// <summary>
	/// 一个单位当前有效的工段（Section）按上级工段（sec_super）组成的树；给出名称时只含名称相符的工段。
	/// </summary>
	public class SecTree : DbTree
	{
		public SecTree()
		{
		}

		public SecTree(int deptId, Context context) : this(deptId, context, null)
		{
		}

		public SecTree(int deptId, Context context, string name)
		{
			string table = Salary.Common.Field.DataTable.Section.TableName;
			TimeScope scope = new TimeScope(context);
			// Sections are always restricted to the one unit given by deptId.
			string sql = "select sec_id,sec_name,sec_super,dept_id from " + table + " where dept_id=" + deptId
				+ " and " + scope.TableTimeString(table, context) + " and " + scope.TableVersionString(table, context);
			if (name != null && name != "")
				sql += " and sec_name like " + context.db.DBString("%" + name + "%");
			DataSet ds = new DataSet();
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = sql + " order by sec_id";
			context.db.Fill(cmd, ds, table);
			Table = ds.Tables[0];
			KeyField = "sec_id";
			ParentField = "sec_super";
			RootKey = 0;
			GrenerateTree();
		}
	}
}
