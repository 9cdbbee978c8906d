// Stand-in for the customer's pension calculation (Special.Tfgz), which is not in the repository.
// The first commit gives the items that the retirement pages show and set, and the rule that fixes 计发比例
// by 连续工龄 (NewEmpRetire2to4's TextBox_lxgl_TextChanged), but no formula for the pension itself. So the
// items are read from the employee's own data (an item that is no field of the employee is 0), Calculate
// refuses with a message naming the missing customer rule (as CustomerRule does), and EmpUpdate moves the
// employee to the retired type, which is plain data work.
using System;
using System.Collections;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Special.Tfgz
{
	/// <summary>在职转离退休（事业 2→4）：人员转为离退休人员时的各项目</summary>
	[Serializable]
	public class Etype2To4
	{
		protected int EmpID;
		protected string Type;
		protected Hashtable Items = new Hashtable();
		/// <summary>
		/// Not serialized, so a deserialized instance has no Context until EmpUpdate sets one from
		/// the current request.
		/// </summary>
		[NonSerialized]
		protected Context Context;

		public Etype2To4(Employee emp, string type, DateTime date, Context context)
		{
			EmpID = emp.EmpID;
			Type = type;
			Context = context;
			emp.SetEnv(context, new TimeScope(context));
			Items["人员编号"] = Convert.ToString(emp["efc02"]);
			Items["姓名"] = Convert.ToString(emp["emp_name"]);
			Items["单位ID"] = Convert.ToInt32(emp["dept_id"]);
			Items["部门ID"] = Convert.ToString(emp["sec_id"]);
			Items["参加工作时间"] = emp["参加工作时间"] is DateTime ? (DateTime)emp["参加工作时间"] : date;
			string idCard = Convert.ToString(emp["efc05"]);
			// An 18-digit ID holds the birth date as yyyyMMdd from index 6, e.g. digits 19600315
			// give 15 March 1960; any other length falls back to the approval date.
			Items["出生日期"] = emp["出生日期"] is DateTime ? (DateTime)emp["出生日期"]
				: idCard.Length == 18 ? Fetch.Common.DateFormat.Format(idCard.Substring(6, 8), "yyyyMMdd") : date;
			Items["出生年月日"] = Items["出生日期"];
			Items["批准离退时间"] = date;
			Items["离退休类别"] = type;
			Items["离退休时职级"] = Convert.ToString(emp["职务工资待遇"]);
			DateTime work = (DateTime)Items["参加工作时间"];
			// Whole years by month only, days ignored: work started 1980-09 and approval in
			// 2020-06 gives 2020 - 1980 - 1 = 39.
			Items["连续工龄"] = date.Year - work.Year - (date.Month < work.Month ? 1 : 0);
			foreach (string item in new string[] { "职务工资", "岗位工资", "薪级工资", "增加一级薪级工资", "活工资", "教龄津贴", "护龄津贴", "教护龄津贴",
				"生活物价性补贴", "职务岗位津贴", "交通费", "护理费", "其它费", "其他保留工资", "地区差", "生活补贴金额", "活工资保留额", "工改保留部分",
				"职务工资档次", "基本离退休费" })
				Items[item] = emp[item] == null || emp[item] is DBNull ? 0m : Convert.ToDecimal(emp[item]);
			foreach (string item in new string[] { "活工资比例", "工龄工资", "省退休补助费比例", "特殊贡献加发比例" })
				Items[item] = 0;
			Items["计发比例"] = JfBl(type, (int)Items["连续工龄"]);
		}

		/// <summary>按连续工龄定的计发比例（退休、退职；其他类别第一版没有给出，为 0）</summary>
		public static int JfBl(string type, int years)
		{
			// 退职 with 15 years gives 60; 退休 with 32 years gives 85 and under 10 years gives 0;
			// every other type gives 0.
			if (type == "退职")
				return years >= 20 ? 70 : years >= 10 ? 60 : 50;
			if (type == "退休")
				return years >= 35 ? 90 : years >= 30 ? 85 : years >= 20 ? 80 : years >= 10 ? 70 : 0;
			return 0;
		}

		public object GetItem(string name)
		{
			return Items[name];
		}

		public void SetItem(string name, object value)
		{
			Items[name] = value;
		}

		/// <summary>退休：id 为特殊贡献类别</summary>
		public void TuiXiu(int id)
		{
			Items["特殊贡献类别"] = id;
		}

		public void LiXiu()
		{
		}

		/// <summary>离退休费的计算：客户的计算规则不在本系统中</summary>
		public void Calculate()
		{
			throw CustomerRule.Missing("离退休费计算", (string)Items["姓名"], null);
		}

		/// <summary>人员转入离退休人员类型（在职类型加 2）；在本次请求的上下文中写回</summary>
		public void EmpUpdate()
		{
			// Needs a current request whose handler is a Page; outside a request
			// HttpContext.Current is null and this throws.
			Context = new WebContext((System.Web.UI.Page)System.Web.HttpContext.Current.Handler);
			Employee emp = new Employee(EmpID);
			emp.SetEnv(Context, new TimeScope(Context));
			emp.BeginUpdate();
			// Each call adds 2 to the stored type, so running it twice moves the employee two
			// types on.
			emp["etype_id"] = Convert.ToInt32(emp["etype_id"]) + 2;
			emp.EndUpdate();
		}
	}
}
