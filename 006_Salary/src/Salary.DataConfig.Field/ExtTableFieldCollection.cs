/*
 * Typed list of ExtTableField. SaveToDB stores each item's position as its sort index, so the
 * order here is what gets saved.
 */
using System;
using System.Collections;

namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 扩展属性表的项目集合，顺序即显示顺序
	/// </summary>
	[Serializable]
	public class ExtTableFieldCollection : CollectionBase
	{
		public ExtTableField this[int index]
		{
			get { return (ExtTableField)List[index]; }
			set { List[index] = value; }
		}

		public int Add(ExtTableField field)
		{
			return List.Add(field);
		}

	}
}
