/*
 * Holds one fldconfig row: an item's definition for one etype over a period. It covers the title,
 * alias, nullability, uniqueness, enum link and month-end transfer source. Load fills it from a
 * record and marks it Stored. FieldManager uses Stored and the internal dates to decide between
 * updating that row and inserting a new one.
 */
using System;
using System.Data;
using Salary.Common.Etype;
using Salary.Common.Field;

namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 一个人员类型在一段时间内的项目定义，对应 fldconfig 的一行
	/// </summary>
	[Serializable]
	public class Field : DataField
	{
		private EtypeData _Etype;
		private string _Alias = "";
		private bool _CanBeNull = true;
		private FiledIsUniqueEnum _IsUnique = FiledIsUniqueEnum.NO;
		private int _EnumID;
		/// <summary>
		/// The cached Enum is not serialized, so a deserialized Field has none until it is set
		/// again.
		/// </summary>
		[NonSerialized]
		private Salary.Common.Enum.Enum _Enum;
		private string _EnumField = "";
		private string _TransferFrom = "";
		private bool _SameWithParent;
		/// <summary>
		/// BgnDate stays MinValue until Load or FieldManager.Save gives the definition a period.
		/// </summary>
		internal DateTime BgnDate = DateTime.MinValue;
		internal DateTime EndDate;
		internal DateTime ImplementDate;
		internal bool Stored;

		public Field(EtypeData etype, string fieldName) : base(fieldName, "")
		{
			_Etype = etype;
			// Items reporting IsFix are always created in use.
			if (IsFix)
			{
				_InUse = true;
			}
		}

		public EtypeData Etype
		{
			get { return _Etype; }
		}

		/// <summary>
		/// 定义的有效时间，显示在人员类型名称之后
		/// </summary>
		public string Display
		{
			get
			{
				// With no period the suffix is empty; otherwise it is the begin and end dates in
				// the form "(yyyy-MM-dd~yyyy-MM-dd)".
				if (BgnDate == DateTime.MinValue)
					return "";
				return "(" + BgnDate.ToString("yyyy-MM-dd") + "~" + EndDate.ToString("yyyy-MM-dd") + ")";
			}
		}

		public string Alias
		{
			get { return _Alias; }
			set { _Alias = value; }
		}

		public bool CanBeNull
		{
			get { return _CanBeNull; }
			set { _CanBeNull = value; }
		}

		public override bool Compare
		{
			get { return _Compare; }
			set { _Compare = value; }
		}

		public FiledIsUniqueEnum IsUnique
		{
			get { return _IsUnique; }
			set { _IsUnique = value; }
		}

		public int EnumID
		{
			get { return _EnumID; }
			set
			{
				// A changed id clears the cached Enum.
				if (_EnumID != value)
					_Enum = null;
				_EnumID = value;
			}
		}

		public Salary.Common.Enum.Enum Enum
		{
			get { return _Enum; }
			set { _Enum = value; }
		}

		public string EnumField
		{
			get { return _EnumField; }
			set { _EnumField = value; }
		}

		/// <summary>
		/// 月末结转时的取值："0"清零/清空，""原值，或另一项目名
		/// </summary>
		public string TransferFrom
		{
			get { return _TransferFrom; }
			set { _TransferFrom = value; }
		}

		public bool SameWithParent
		{
			get { return _SameWithParent; }
			set { _SameWithParent = value; }
		}

		public bool InUse
		{
			get { return _InUse; }
			set { _InUse = value; }
		}

		internal void Load(IDataRecord r)
		{
			FieldDesc = Str(r["fld_stitle"]);
			_Alias = Str(r["fld_ltitle"]);
			_InUse = Str(r["fld_inuse"]) == "y";
			// Unlike fld_inuse, these two flags are true unless the column is exactly "n", so a
			// null column reads as true.
			_CanBeNull = Str(r["fld_can_be_null"]) != "n";
			_Compare = Str(r["fld_compare"]) != "n";
			// A null fld_is_unique reads as NO; other values are cast straight to
			// FiledIsUniqueEnum.
			_IsUnique = r["fld_is_unique"] is DBNull ? FiledIsUniqueEnum.NO : (FiledIsUniqueEnum)Convert.ToInt32(r["fld_is_unique"]);
			_EnumID = r["fld_enum"] is DBNull ? 0 : Convert.ToInt32(r["fld_enum"]);
			_EnumField = Str(r["fld_enum_field"]);
			_TransferFrom = Str(r["fld_transfer"]);
			_SameWithParent = Str(r["fld_same_parent"]) == "y";
			BgnDate = Convert.ToDateTime(r["bgn_date"]);
			EndDate = Convert.ToDateTime(r["end_date"]);
			ImplementDate = Convert.ToDateTime(r["implement_date"]);
			// Stored makes FieldManager.Save update this row instead of inserting a new one.
			Stored = true;
		}

		private static string Str(object o)
		{
			return o is DBNull ? "" : ((string)o).Trim();
		}
	}
}
