using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 运行信息：一次操作选定的时间和范围（单位 DeptID、人员 EmpID、人员类型 EtypeID，逗号分隔；不给即全部）。
	/// QuickIDs 按范围读出某表当前记录的主键。
	/// </summary>
	[Serializable]
	public class RuntimeInfo
	{
		private TimeScope _Time;
		private NameValueCollection _Args = new NameValueCollection();

		public RuntimeInfo()
		{
		}

		public RuntimeInfo(Context context)
		{
			_Time = new TimeScope(context);
		}

		public RuntimeInfo(NameValueCollection args, Context context)
		{
			_Time = new TimeScope(context);
			if (args != null)
				foreach (string key in args.AllKeys)
					if (key != null)
						_Args[key] = args[key];
		}

		public TimeScope Time
		{
			get { return _Time; }
			set { _Time = value; }
		}

		/// <summary>
		/// 范围内某表（人员、单位、人员类型）当前记录的主键，每行一个主键数组
		/// </summary>
		public int[][] QuickIDs(Salary.Common.Field.DataTable table, Context context)
		{
			string key, sql;
			if (table == Salary.Common.Field.DataTable.Etype)
			{
				key = "etype_id";
				sql = "select distinct etype_id from employeefix where " + Where(context);
			}
			else if (table == Salary.Common.Field.DataTable.DepartmentFix)
			{
				key = "dept_id";
				sql = "select distinct dept_id from employeefix where " + Where(context);
				if (Arg("EmpID") == "" && Arg("EtypeID") == "")
					sql = "select dept_id from departmentfix" + (Arg("DeptID") == "" ? "" : " where dept_id in (" + Ints(Arg("DeptID")) + ")");
			}
			else
			{
				key = "emp_id";
				sql = "select emp_id from employeefix where " + Where(context);
			}
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = sql + " order by " + key;
			DataSet ds = new DataSet();
			context.db.Fill(cmd, ds, "ids");
			System.Data.DataTable dt = ds.Tables["ids"];
			int[][] ids = new int[dt.Rows.Count][];
			for (int i = 0; i < ids.Length; i++)
				ids[i] = new int[] { Convert.ToInt32(dt.Rows[i][0]) };
			return ids;
		}

		private string Arg(string key)
		{
			string v = _Args[key];
			return v == null ? "" : v.Trim();
		}

		private string Where(Context context)
		{
			string where = "1=1";
			if (Arg("EmpID") != "")
				where += " and emp_id in (" + Ints(Arg("EmpID")) + ")";
			if (Arg("DeptID") != "")
				where += " and dept_id in (" + Ints(Arg("DeptID")) + ")";
			if (Arg("EtypeID") != "")
				where += " and etype_id in (" + Ints(Arg("EtypeID")) + ")";
			return where;
		}

		private static string Ints(string list)
		{
			ArrayList ints = new ArrayList();
			foreach (string s in list.Split(','))
				ints.Add(int.Parse(s.Trim()).ToString());
			return string.Join(",", (string[])ints.ToArray(typeof(string)));
		}
	}
}
