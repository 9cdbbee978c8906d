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
		/// 其它表达式
		/// </summary>
		Else      = 3
	}
}
