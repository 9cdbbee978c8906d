// Stand-in for the customer's Lanlefen rule assembly (Special.Lanlefen), which is not in the repository.
// The first commit gives no rule for these calculations and checks, so none is invented: each call reads the
// employee, then refuses with a message naming the missing customer rule; the calling code rule collects the
// message per employee and the execution log shows it. No salary data is changed.
using System;
using System.Xml;
using Salary.Common.Context;

namespace Special.Lanlefen
{
	/// <summary>新事业在职人员工资核定与检查</summary>
	public class NewSYRule
	{
		public static void Caculate(int empId, Context context, XmlElement log)
		{
			throw Special.Tfgz.CustomerRule.Missing("Special.Lanlefen.NewSYRule", Special.Tfgz.CustomerRule.EmpName(empId, context), log);
		}

		public static string Compare(int empId, Context context, XmlElement log)
		{
			throw Special.Tfgz.CustomerRule.Missing("Special.Lanlefen.NewSYRule.Compare", Special.Tfgz.CustomerRule.EmpName(empId, context), log);
		}
	}

	/// <summary>新行政在职人员工资核定与检查</summary>
	public class NewXZRule
	{
		public static void Caculate(int empId, Context context, XmlElement log)
		{
			throw Special.Tfgz.CustomerRule.Missing("Special.Lanlefen.NewXZRule", Special.Tfgz.CustomerRule.EmpName(empId, context), log);
		}

		public static string Compare(int empId, Context context, XmlElement log)
		{
			throw Special.Tfgz.CustomerRule.Missing("Special.Lanlefen.NewXZRule.Compare", Special.Tfgz.CustomerRule.EmpName(empId, context), log);
		}
	}

	/// <summary>行政人员的附加计算</summary>
	public class Action
	{
		private readonly int _EmpID;

		public Action(int empId, object parameter)
		{
			_EmpID = empId;
		}

		public void ExtCaculate(Salary.DataAccess.Employee emp, Context context)
		{
			throw Special.Tfgz.CustomerRule.Missing("Special.Lanlefen.Action.ExtCaculate", Special.Tfgz.CustomerRule.EmpName(_EmpID, context), null);
		}
	}
}
