/*
 * Describes one output column: expression, title, length, format and translation enum.
 */
using System;
using Salary.Common.Expression;

namespace Salary.Query
{
	/// <summary>
	/// 查询项：一个输出列的表达式、标题、格式和枚举
	/// </summary>
	[Serializable]
	public class QueryItem
	{
		public string Title="";
		public Expression Expression=new Expression();
		public int Length=0;
		public string Format="";
		public int EnumID=0;
		public string EnumField="";
		/// <summary>
		/// The loaded enum is not serialized. QueryResult reloads it from EnumID when it is null.
		/// </summary>
		[NonSerialized]
		public Salary.Common.Enum.Enum Enum;
		/// <summary>
		/// A non-negative value names the column keying a proxy enum.
		/// </summary>
		public int EnumFieldIndex=-1;

		public QueryItem()
		{
		}
	}
}
