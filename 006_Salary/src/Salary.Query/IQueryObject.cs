/*
 * Contract for objects that produce a QueryResultCollection on demand and report their runtime
 * info and missing permissions.
 */
using System;
using Salary.Common.Context;

namespace Salary.Query
{
	/// <summary>
	/// 可放入Session由输出页面执行的查询对象
	/// </summary>
	public interface IQueryObject
	{
		Salary.DataAccess.RuntimeInfo _RuntimeInfo { get; }
		string[] PurviewLack { get; }
		QueryResultCollection Execute(Context context,int from,int count);
	}
}
