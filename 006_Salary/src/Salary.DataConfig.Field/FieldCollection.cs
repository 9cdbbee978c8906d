/*
 * Typed list of Field definitions, filled by FieldManager.GetFieldCollection.
 */
using System;
using System.Collections;

namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 项目定义的集合
	/// </summary>
	[Serializable]
	public class FieldCollection : CollectionBase
	{
		public Field this[int index]
		{
			get { return (Field)List[index]; }
			set { List[index] = value; }
		}

		public int Add(Field field)
		{
			return List.Add(field);
		}
	}
}
