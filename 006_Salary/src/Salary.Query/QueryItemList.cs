/*
 * Typed, settable list of QueryItem objects. ToArray returns a new array, so DataComparer can
 * append a column item without changing the list.
 */
using System;
using System.Collections;

namespace Salary.Query
{
	/// <summary>
	/// 查询项列表
	/// </summary>
	[Serializable]
	public class QueryItemList : CollectionBase
	{
		public QueryItem this[int index]
		{
			get { return (QueryItem)List[index]; }
			set { List[index]=value; }
		}

		public int AddItem(QueryItem item)
		{
			return List.Add(item);
		}

		public void InsertItem(int index,QueryItem item)
		{
			List.Insert(index,item);
		}

		public QueryItem[] ToArray()
		{
			QueryItem[] items=new QueryItem[Count];
			List.CopyTo(items,0);
			return items;
		}
	}
}
