/*
 * Contract for text-output data sources: Init supplies the TextOutput and context, then GetData
 * builds a DataSet from request parameters.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using Salary.Common.Context;

namespace Salary.Query
{
	/// <summary>
	/// 文本输出的数据提供者
	/// </summary>
	public interface ITextDataProvider
	{
		void Init(TextOutput text,Context context);
		/// <summary>按参数（fromdate、todate、deptid、secid）取数据，没有数据时返回null</summary>
		DataSet GetData(NameValueCollection parameters);
	}
}
