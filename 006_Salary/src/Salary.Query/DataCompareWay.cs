using System;

namespace Salary.Query
{
	/// <summary>
	/// 数据比较结果在 DataComparer.CompareResults 中的位置
	/// </summary>
	public enum DataCompareWay
	{
		/// <summary>比较前有、比较后没有的对象（减少）</summary>
		DelNew=0,
		/// <summary>比较后新增的对象</summary>
		NewTable=1,
		/// <summary>比较项目有差异的对象，前后各一行</summary>
		DiffEnd=2
	}
}
