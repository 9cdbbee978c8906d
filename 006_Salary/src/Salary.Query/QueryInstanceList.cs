/*
 * Typed list of QueryInstance objects on CollectionBase. AddItem returns the new item's index.
 */
using System;
using System.Collections;

namespace Salary.Query
{
	/// <summary>
	/// 查询实例列表
	/// </summary>
	[Serializable]
	public class QueryInstanceList : CollectionBase
	{
		public QueryInstance this[int index]
		{
			get { return (QueryInstance)List[index]; }
		}

		public int AddItem(QueryInstance item)
		{
			return List.Add(item);
		}
	}
}
