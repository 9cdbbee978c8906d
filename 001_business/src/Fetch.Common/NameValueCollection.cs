/*
 * Keeps NameValue items in insertion order, with typed indexing, adding and inserting.
 */
using System;
using System.Collections;

namespace Fetch.Common
{
	/// <summary>
	/// NameValue 的有序集合，可作为列表控件的数据源（Text/Value）
	/// </summary>
	[Serializable]
	public class NameValueCollection : CollectionBase
	{
		public NameValue this[int index]
		{
			get { return (NameValue)List[index]; }
		}

		public int Add(NameValue nv)
		{
			return List.Add(nv);
		}

		public void Insert(int index, NameValue nv)
		{
			List.Insert(index, nv);
		}

		/// <summary>是否已有相同值的项</summary>
		public bool Contains(NameValue nv)
		{
			// Only Value is compared, so two items with different text but the same value count as
			// a match.
			foreach (NameValue item in List)
				if (item.Value == nv.Value)
					return true;
			return false;
		}
	}
}
