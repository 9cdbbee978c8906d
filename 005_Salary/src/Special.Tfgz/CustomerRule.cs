// Stand-in for the customer's TFGZ rule assembly (Special.Tfgz), which is not in the repository.
// The first commit gives no rule for these calculations (only their names and callers), so none is invented:
// each call reads the employee, then refuses with a message naming the missing customer rule; the calling
// code rule collects the message per employee and the execution log shows it. No salary data is changed.
using System;
using System.Xml;
using Salary.Common.Context;

namespace Special.Tfgz
{
	internal class CustomerRule
	{
		/// <summary>人员姓名（人员不存在时报错）</summary>
		public static string EmpName(int empId, Context context)
		{
			object name = context.ExecuteScalar("select emp_name from employeefix where emp_id=" + empId);
			if (name == null || name == DBNull.Value)
				throw new Salary.SystemFramework.ApplicationException("人员" + empId + "不存在。");
			return name.ToString();
		}

		public static Exception Missing(string rule, string name, XmlElement log)
		{
			string msg = "客户计算规则" + rule + "不在本系统中，未对" + name + "计算。";
			if (log != null)
			{
				XmlElement e = log.OwnerDocument.CreateElement("CustomerRule");
				e.SetAttribute("Rule", rule);
				e.SetAttribute("Message", msg);
				log.AppendChild(e);
			}
			return new Salary.SystemFramework.ApplicationException(msg);
		}
	}

	/// <summary>事业在职人员工资核定（TFGZ）</summary>
	public class SYRule
	{
		public static void Caculate(int empId, Context context, XmlElement log)
		{
			throw CustomerRule.Missing("Special.Tfgz.SYRule", CustomerRule.EmpName(empId, context), log);
		}
	}

	/// <summary>行政在职人员工资核定（TFGZ）</summary>
	public class XZRule
	{
		public static void Caculate(int empId, Context context, XmlElement log)
		{
			throw CustomerRule.Missing("Special.Tfgz.XZRule", CustomerRule.EmpName(empId, context), log);
		}
	}

	/// <summary>离退休人员处分处罚（行政，人员类型 3）</summary>
	public class ChuFenChuFaTo3
	{
		private readonly Salary.DataAccess.Employee _Emp;
		private readonly Context _Context;

		public ChuFenChuFaTo3(Salary.DataAccess.Employee emp, Context context)
		{
			_Emp = emp;
			_Context = context;
		}

		public void Execute()
		{
			throw CustomerRule.Missing("Special.Tfgz.ChuFenChuFaTo3", CustomerRule.EmpName(_Emp.EmpID, _Context), null);
		}
	}

	/// <summary>离退休人员处分处罚（事业，人员类型 4）</summary>
	public class ChuFenChuFaTo4
	{
		private readonly Salary.DataAccess.Employee _Emp;
		private readonly Context _Context;

		public ChuFenChuFaTo4(Salary.DataAccess.Employee emp, Context context)
		{
			_Emp = emp;
			_Context = context;
		}

		public void Execute()
		{
			throw CustomerRule.Missing("Special.Tfgz.ChuFenChuFaTo4", CustomerRule.EmpName(_Emp.EmpID, _Context), null);
		}
	}

	/// <summary>工作性津贴（2011年9月）</summary>
	public class ShenZhiGongZuoXingJinTie_201109
	{
		public static void Execute(int empId, ref string name, Context context, XmlElement log)
		{
			name = CustomerRule.EmpName(empId, context);
			throw CustomerRule.Missing("Special.Tfgz.ShenZhiGongZuoXingJinTie_201109", name, log);
		}
	}

	/// <summary>事业人员工作性津贴（2011年11月）</summary>
	public class ShenZhiGongZuoJinTie_SY201111
	{
		public static void Execute(int empId, ref string name, Context context, XmlElement log)
		{
			name = CustomerRule.EmpName(empId, context);
			throw CustomerRule.Missing("Special.Tfgz.ShenZhiGongZuoJinTie_SY201111", name, log);
		}
	}
}

namespace Special.Tfgz
{
	/// <summary>
	/// 按基本配置的 T 表定义（*.mdb.xml）生成上报用的 T 表（后台任务）。定义文件和 T 表的格式都不在本系统中：
	/// 定义文件不存在时报告之，存在时也拒绝生成，不编造 T 表。
	/// </summary>
	public class NewTMaker : Fetch.Common.IBackgroundTask
	{
		private readonly string _XmlFile;
		private Guid _BackgroundTaskID;

		public NewTMaker(string xmlFile, string outT, Context context, Salary.DataAccess.RuntimeInfo info)
		{
			_XmlFile = xmlFile;
		}

		public Guid BackgroundTaskID
		{
			get { return _BackgroundTaskID; }
			set { _BackgroundTaskID = value; }
		}

		public void Run()
		{
			if (!System.IO.File.Exists(_XmlFile))
				throw new Salary.SystemFramework.ApplicationException("T表定义文件" + _XmlFile + "不存在。");
			throw CustomerRule.Missing("Special.Tfgz.NewTMaker", System.IO.Path.GetFileName(_XmlFile), null);
		}
	}
}
