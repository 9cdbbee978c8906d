/*
 * Holds one item of an extension property table. On top of the inherited column data it adds an
 * alias, an enum link, compare and in-use flags, and the item's state relative to the physical
 * table.
 */
using System;
using Salary.Common.Field;

namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 扩展属性表的一个项目，对应 SubFldCfg 的一行
	/// </summary>
	[Serializable]
	public class ExtTableField : UnSchemedField
	{
		/// <summary>
		/// 项目与数据库表的关系：Virtual 未建列，Real 已建列，Changed 已建列但定义已改
		/// </summary>
		public enum State
		{
			Virtual,
			Real,
			Changed
		}

		private string _TableName;
		private string _Alias = "";
		private bool _Compare = true;
		private bool _InUse = true;
		private string _EnumField = "";
		private int _EnumFieldIndex = -1;
		/// <summary>
		/// New items start Virtual; ExtTable sets Real after finding or creating the column.
		/// </summary>
		private State _TableState = State.Virtual;

		public ExtTableField(ExtTable table, string name, SupportedType type, string len, string desc)
			: base(name, type, len, desc)
		{
			// The table name is copied at construction, so renaming the ExtTable later does not
			// change it here.
			_TableName = table.TableName;
		}

		public string TableName
		{
			get { return _TableName; }
		}

		public string Alias
		{
			get { return _Alias; }
			set { _Alias = value; }
		}

		public int EnumID
		{
			get { return EnumId; }
			set
			{
				// Setting a different id drops the cached Enum so it is not paired with the old
				// id; setting the same id keeps it.
				if (EnumId != value)
					_Enum = null;
				EnumId = value;
			}
		}

		public Salary.Common.Enum.Enum Enum
		{
			get { return _Enum; }
			set { _Enum = value; }
		}

		/// <summary>
		/// 代理枚举所依据的本表项目名
		/// </summary>
		public string EnumField
		{
			get { return _EnumField; }
			set { _EnumField = value; }
		}

		/// <summary>
		/// EnumField 在本表项目中的序号，-1 未查找，-2 未找到
		/// </summary>
		public int EnumFieldIndex
		{
			get { return _EnumFieldIndex; }
			set { _EnumFieldIndex = value; }
		}

		public bool CanBeNull
		{
			// CanBeNull shares its storage with the inherited NullAble.
			get { return NullAble; }
			set { NullAble = value; }
		}

		public bool Compare
		{
			get { return _Compare; }
			set { _Compare = value; }
		}

		public bool InUse
		{
			get { return _InUse; }
			set { _InUse = value; }
		}

		public State TableState
		{
			get { return _TableState; }
			set { _TableState = value; }
		}
	}
}
