// Stand-in, as Etype2To4: see there. The new version's items come from the same employee data.
using System;
using Salary.Common.Context;
using Salary.DataAccess;

namespace Special.Tfgz
{
	/// <summary>在职转离退休（新版）：退休、离休、退职；不能办理时返回原因</summary>
	[Serializable]
	public class NewEtype2To4 : Etype2To4
	{
		public NewEtype2To4(Employee emp, string type, DateTime date, Context context, string ltxdy)
			: base(emp, type, date, context)
		{
			Items["岗位工资待遇"] = ltxdy;
		}

		/// <summary>办理的人员</summary>
		public Employee emp
		{
			get { return new Employee(EmpID); }
		}

		/// <summary>退休：type 为特殊贡献类别；工龄不满 10 年的不能退休</summary>
		public string TuiXiu(string type)
		{
			TuiXiu(int.Parse(type));
			return (int)Items["计发比例"] == 0 ? "该员工工龄为:" + Items["连续工龄"] + "年，小于10年,请检查数据!" : "";
		}

		public new string LiXiu()
		{
			return "";
		}

		public string TuiZhi()
		{
			return "";
		}
	}
}
