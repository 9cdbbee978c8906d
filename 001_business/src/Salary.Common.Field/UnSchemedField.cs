/*
 * Describes one field by name, data kind, length text, description, enumeration link and
 * nullability, and turns these into a SQL column definition through SupportedType. A field's
 * identity is its Name alone: ==, != , Equals and GetHashCode all use it, and the collection
 * relies on this to keep names unique. The Len setter validates against the current DataType, so
 * DataType has to be assigned before Len.
 */
using System;
using Fetch.Common;
using System.Text.RegularExpressions;
using Salary.Common.Enum;
using Salary.Common.Context;

namespace Salary.Common.Field
{
	/// <summary>
	/// UnSchemedField 的摘要说明。
	/// </summary>
	[Serializable()]
	public class UnSchemedField
	{

		#region async property
		private string _Name;
		/// <summary>
		/// 属性名称
		/// </summary>
		public virtual string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		private SupportedType _DataType=SupportedType.String;
		/// <summary>
		/// 属性类型
		/// </summary>
		public virtual SupportedType DataType
		{
			get
			{
				return _DataType;
			}
			set
			{
				_DataType=value;
			}
		}

		private string _Len;
		/// <summary>
		/// 字段长度,0表示不定长度
		/// </summary>
		public virtual string Len
		{
			get
			{
				return _Len;
			}
			set
			{
				// Only text and decimal lengths are kept: text needs digits, and decimal needs
				// digits or "precision,scale". For any other type, or a value with no match, Len
				// becomes empty. The pattern is not anchored, so any value containing a digit,
				// such as "20" or "18,2", is stored unchanged.
				string matchString="";
				if(DataType==SupportedType.String)
				{
					matchString="[0-9]+";

				}
				if(DataType==SupportedType.Decimal)
				{
					matchString="(([0-9]+,[0-9]+)|([0-9]+))";
				}
				_Len="";
				if(matchString!="")
				{
					Regex r = new Regex(matchString); // 定义一个Regex对象实例
					Match m = r.Match(value); 
					if(m.Success)
					{
						_Len=value;
					}
				}
			}

		}

		private string _Desc;
		/// <summary>
		/// 属性说明
		/// </summary>
		public string Desc
		{
			get
			{
				return _Desc;
			}
			set
			{
				_Desc=value;
			}
		}

		private int _EnumID;
		/// <summary>
		/// 枚举ID
		/// </summary>
		public int EnumId
		{
			get
			{
				return _EnumID;
			}
			set
			{
				_EnumID=value;
			}
		}

		private Enum.Enum __Enum;
		/// <summary>
		/// 对应的枚举,在某些显示枚举名称的地方需要用到
		/// </summary>
		public Enum.Enum _Enum
		{
			get
			{
				return __Enum;
			}
			set
			{
				__Enum=value;
			}
		}
        
		private bool _NullAble=true;

		/// <summary>
		/// 是否可以为空
		/// </summary>
		public bool NullAble
		{
			get
			{
				return _NullAble;
			}
			set
			{
				_NullAble=value;
			}
		}
		#endregion
		#region "构造器"
		public UnSchemedField()
		{
		}

		/// <summary>
		/// The constructors assign _Len directly, so the length is not checked against the type.
		/// </summary>
		public UnSchemedField(string __name,SupportedType __type,string __len)
		{
			_Name=__name;
			_DataType=__type;
			_Len=__len;
		}

		public UnSchemedField(string __name,SupportedType __type,string __len,string __desc)
		{
			_Name=__name;
			_DataType=__type;
			_Len=__len;
			_Desc=__desc;
		}
		#endregion
		#region "操作符"

		/// <summary>
		/// Nulls behave as in SupportedType; otherwise only Name counts, so two fields with the
		/// same name but different types are equal.
		/// </summary>
		public static bool operator ==(UnSchemedField  a,UnSchemedField b)
		{
			if((((object)a)==null)&&(((object)b)==null))
				return true;
			if(((object)a)==null)
				return false;
			if(((object)b)==null)
				return false;
			return a.Name==b.Name;
		}

		public static bool operator !=(UnSchemedField  a,UnSchemedField b)
		{
			if((((object)a)==null)&&(((object)b)==null))
				return false;
			if(((object)a)==null)
				return true;
			if(((object)b)==null)
				return true;
			return a.Name!=b.Name;
		}
		public override bool Equals(object obj) 
		{
			return (obj is UnSchemedField && this==(UnSchemedField)obj);
		}
		public override int GetHashCode() 
		{
			// Consistent with Name-based equality; a null name hashes to 0.
			return (Name == null) ? 0 : Name.GetHashCode ();
		}
		#endregion
		#region 建表


		/// <summary>
		/// Yields only the type and nullability part of a column, without the name; for example,
		/// "varchar(50) null" for a text field with Len "" and NullAble left true.
		/// </summary>
		public string BuildSql(Context.Context context)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append(DataType.CreateTableString(Len,NullAble,context));
			return sb.ToString();
		}

		#endregion
	}
}
