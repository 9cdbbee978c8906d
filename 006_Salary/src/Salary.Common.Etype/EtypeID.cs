using System;

namespace Salary.Common.Etype
{
	/// <summary>
	/// 运行范围默认包含的人员类型（etypes 表中的 etype_id）。老离退休人员属离退休。
	/// </summary>
	public sealed class EtypeID
	{
		/// <summary>
		/// Holds constants only, so it is never instantiated.
		/// </summary>
		private EtypeID()
		{
		}

		/// <summary>在职人员</summary>
		public const int EmployeeInAction = 1;
		/// <summary>离退休人员</summary>
		public const int EmployeeInRetire = 2;
		/// <summary>离职人员</summary>
		public const int EmployeeInLeft = 3;
		/// <summary>聘用人员</summary>
		public const int EmployeeInHire = 4;
		/// <summary>老离退休人员</summary>
		public const int OldEmployeeInRetire = 2;
	}
}
