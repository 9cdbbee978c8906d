/*
 * Typed list of saved Query objects. AddItem returns the added query's index.
 */
using System;
using System.Collections;

namespace Salary.Query
{
	/// <summary>
	/// 查询列表
	/// </summary>
	[Serializable]
	public class QueryList : CollectionBase
	{
		public Query this[int index]
		{
			get { return (Query)List[index]; }
		}

		public int AddItem(Query item)
		{
			return List.Add(item);
		}
	}
}
