/*
 * Builds and initialises a text data provider. It uses the query provider when DataProviderClass
 * is null or whitespace, and otherwise the type that name resolves to.
 */
using System;
using Salary.Common.Context;

namespace Salary.Query
{
	/// <summary>
	/// 按文本输出定义的数据提供者类名创建提供者，未指定时用保存的查询
	/// </summary>
	public class TextProviderManager
	{
		public static ITextDataProvider GetProvider(TextOutput text,Context context)
		{
			ITextDataProvider provider;
			if(text.DataProviderClass==null || text.DataProviderClass.Trim()=="")
				provider=new QueryTextDataProvider();
			else
			{
				// With throwOnError set to true, an unresolvable name raises an exception here
				// instead of returning null; a resolved type that does not implement
				// ITextDataProvider fails at the cast below.
				Type t=Type.GetType(text.DataProviderClass.Trim(),true);
				provider=(ITextDataProvider)Activator.CreateInstance(t);
			}
			provider.Init(text,context);
			return provider;
		}
	}
}
