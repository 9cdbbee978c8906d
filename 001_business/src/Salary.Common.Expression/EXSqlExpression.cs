namespace Salary.Common.Expression
{
	/// <summary>
	/// 表达式类型
	/// </summary>
	public enum  ExpressionStyle
	{
		/// <summary>
		/// sql计算表达式
		/// </summary>
		SqlItem   = 0,
		/// <summary>
		/// sql条件表达式
		/// </summary>
		SqlWhere  = 1,
		/// <summary>
		/// javascript表达式
		/// </summary>
		JavaScritp= 2,
		/// <summary>
		/// JavaScript and clientSide reuse value 2 of JavaScritp, so all three are the same value,
		/// and ToString of value 2 may give any one of the three names.
		/// </summary>
		JavaScript= 2,
		clientSide= 2,

		/// <summary>
		/// 其它表达式
		/// </summary>
		Else      = 3,
		/// <summary>
		/// 数据录入表单的表达式
		/// </summary>
		Form      = 4,
		/// <summary>
		/// 以关键字索引的条件表达式（运行范围的附加条件）
		/// </summary>
		Indexer   = 5,
		/// <summary>
		/// 显示用的表达式
		/// </summary>
		Exp       = 6
	}
}
