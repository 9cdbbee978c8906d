using System;

namespace Salary.Common.Etype
{
	/// <summary>
	/// 运行范围默认包含的人员类型（etypes 表中的 etype_id）。本站的人员类型只分在职（1）与离退休（2）两类，
	/// 聘用人员属在职，离职、老离退休人员属离退休。
	/// </summary>
	public sealed class EtypeID
	{
		private EtypeID()
		{
		}

		/// <summary>在职人员</summary>
		public const int EmployeeInAction = 1;
		/// <summary>离退休人员</summary>
		public const int EmployeeInRetire = 2;
		/// <summary>离职人员</summary>
		public const int EmployeeInLeft = 2;
		/// <summary>聘用人员</summary>
		public const int EmployeeInHire = 1;
		/// <summary>老离退休人员</summary>
		public const int OldEmployeeInRetire = 2;
	}
}
