/*
 * Wraps one column data kind (text, integer, date or decimal), or a table-valued extension field,
 * held as a CLR Type where null stands for the extension field. The one-letter ShortName (c, n, d,
 * a, t) is the canonical form: serialization stores it, equality compares it, and the static
 * String, Int, DateTime, Decimal and ExtField properties are built from it. FullName, the Chinese
 * label, the DbType and the SQL column type are all derived from the held Type by switching on its
 * full name. Types outside the four known ones are treated as text. FromString turns raw input
 * text into a value of the held kind.
 */
using System;
using System.Runtime.Serialization;
using Salary.Common.Context;
using System.Data;

namespace Salary.Common.Field
{
	/// <summary>
	/// SupportedType 的摘要说明。
	/// </summary>
	[Serializable]
	public class SupportedType: ISerializable
	{
		/// <summary>
		/// The only state of the object; null means the extension field, which reads as ShortName
		/// "t", FullName "ExtField" and DbType.Object.
		/// </summary>
		private Type _Type=null;
        
        /// <summary>
        /// Only AnsiString, Int32, DateTime and Decimal set a type; any other DbType leaves _Type
        /// null, so the instance reads as the extension field.
        /// </summary>
        public SupportedType(DbType dbType)
        {
            this.DbType = dbType;
        }

        /// <summary>
        /// A default instance is text.
        /// </summary>
        public SupportedType()
        {
            ShortName = "c";
        }

		/// <summary>
		/// The Type is kept as given, but a type outside the four known ones still reports
		/// ShortName "c" and so compares equal to String.
		/// </summary>
		public SupportedType(Type type)
		{
			this._Type = type;
		}

		public SupportedType(String shortName)
		{
            ShortName = shortName;
		}

		#region override of ISerializable
		
		/// <summary>
		/// Only ShortName is carried across serialization, so an instance built from any other Type
		/// comes back as System.String, and "t" comes back with a null type.
		/// </summary>
		private SupportedType(SerializationInfo info, StreamingContext context)
		{
            ShortName=info.GetString("ShortName");
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("ShortName",ShortName);
		}
		#endregion

		public Type Type
		{
			get
			{
				return _Type;	
			}
		}
        
        /// <summary>
		/// 供浏灌器端使用
		/// </summary>
		public string ShortName
		{
			get
			{
				// Going through FullName lets the null type yield "t"; every unknown type falls to
				// "c".
				switch(FullName)
				{
					case "System.String":
						return "c";
					case "System.Int32":
						return "n";
					case "System.DateTime":
						return "d";
					case "System.Decimal":
						return "a";
					case "ExtField":
						return "t";
					default:
						return "c";
				}
			}
			set
			{
				// Unrecognised letters fall back to text; "t" clears the type to mark the
				// extension field.
				switch(value)
				{
					case "c":
						_Type=System.Type.GetType("System.String");
						break;
					case "n":
						_Type=System.Type.GetType("System.Int32");
						break;
					case "d":
						_Type=System.Type.GetType("System.DateTime");
						break;
					case "a":
						_Type=System.Type.GetType("System.Decimal");
						break;
					case "t":
						_Type=null;
						break;
					default:
						_Type=System.Type.GetType("System.String");
						break;
				}
			}
		}

        /// <summary>
        /// 使用全名,如sytem.string
        /// </summary>
        public string FullName
        {
            get
            {
                if (_Type == null)
                {
                    return "ExtField";
                }
                else
                {
                    return _Type.FullName;
                }
            }
        }

        public string FullNameInZH
        {
            get
            {
				// The null type is labelled as a table, matching the extension field.
				if(_Type==null)
				{
					return "表";
				}
				else
				{
					switch(_Type.FullName)
					{
						case "System.String":
							return "字符串";
						case "System.Int32":
							return "整型";
						case "System.DateTime":
							return "日期";
						case "System.Decimal":
							return "数值";
						default:
							return "字符串";

					}



				}
            }
        }

        /// <summary>
        /// 本类用type，dbtype设置值时，调用
        /// </summary>
        public DbType DbType
        {
            get
            {
                // The extension field maps to DbType.Object; unknown types map to AnsiString, the
                // same as text.
                if (_Type == null)
                {
                    return DbType.Object;
                }
                else
                    switch (_Type.FullName)
                    {
                        case "System.String":
                            return DbType.AnsiString;
                        case "System.Int32":
                            return DbType.Int32;
                        case "System.DateTime":
                            return DbType.DateTime;
                        case "System.Decimal":
                            return DbType.Decimal;
                        default:
                            return DbType.AnsiString;


                    }
            }
            set
            {
                // DbType values without a case leave the current type untouched; for example,
                // setting DbType.String changes nothing.
                switch (value)
                {
                    case DbType.AnsiString:
                        _Type = System.Type.GetType("System.String");
                        break;
                    case DbType.Int32:
                        _Type = System.Type.GetType("System.Int32");
                        break;
                    case DbType.DateTime:
                        _Type = System.Type.GetType("System.DateTime");
                        break;
                    case DbType.Decimal:
                        _Type = System.Type.GetType("System.Decimal");
                        break;
                }
            }
        }


		/// <summary>
		/// 为建表提供相应的类型字符串
		/// </summary>
		public string CreateTableString(Context.Context context)
		{
			// The extension field has no column type and yields an empty string.
			if(_Type==null)
				return "";
			switch(_Type.FullName)
			{
				case "System.String":
					return "varchar";
				case "System.Int32":
					return "int";
				case "System.DateTime":
					return "DateTime";
				case "System.Decimal":
					return "numeric";
				default:
					return "varchar";
			}
		}

		/// <summary>
		/// Builds the type and nullability part of a column definition; for example, decimal with
		/// len "" and nullAble false gives "numeric(18,2) not null", and text with len "20" and
		/// nullAble true gives "varchar(20) null". len is trimmed for text, decimal and unknown
		/// types, so it must be non-null for them.
		/// </summary>
		public string CreateTableString(string len,bool nullAble,Context.Context context)
		{
			string nullable;
			if(nullAble)
				nullable=" null";
			else
				nullable=" not null";
			if(_Type==null)
				return "";
			switch(_Type.FullName)
			{
				case "System.String":
					if(len.Trim()=="")
						len="50";
					return "varchar("+len+")"+nullable;
				case "System.Int32":
					return "int"+nullable;
				case "System.DateTime":
					return "DateTime"+nullable;
				case "System.Decimal":
					if(len.Trim()=="")
						len="18,2";
					return "numeric("+len+")"+nullable;
				default:
					if(len.Trim()=="")
						len="50";
					return "varchar("+len+")"+nullable;
			}
		}

		/// <summary>
		/// Tells whether a value whose CLR full name is typeName fits this kind. Text takes Char
		/// and String; integer takes Boolean and the signed and unsigned 16-, 32- and 64-bit
		/// integers; date takes only DateTime. Decimal takes Decimal, Single, Double and the same
		/// integers but not Boolean. The extension field matches nothing.
		/// </summary>
		public bool Compatible(string typeName)
		{
			switch (FullName)
			{
				case "System.String":
					if (typeName == "System.Char")
						return true;
					if(typeName=="System.String")
						return true;
					break;
				case "System.Int32":
					if(typeName=="System.Boolean")
						return true;
					if(typeName=="System.Int32")
						return true;
					if(typeName=="System.Int16")
						return true;
					if(typeName=="System.Int64")
						return true;
					if(typeName=="System.UInt16")
						return true;
					if(typeName=="System.UInt32")
						return true;
					if(typeName=="System.UInt64")
						return true;
					break;
				case "System.DateTime":
					if(typeName=="System.DateTime")
						return true;
					break;
				case "System.Decimal":
					if(typeName=="System.Decimal")
						return true;
					if(typeName=="System.Single")
						return true;
					if(typeName=="System.Double")
						return true;
					if(typeName=="System.Int32")
						return true;
					if(typeName=="System.Int16")
						return true;
					if(typeName=="System.Int64")
						return true;
					if(typeName=="System.UInt16")
						return true;
					if(typeName=="System.UInt32")
						return true;
					if(typeName=="System.UInt64")
						return true;
					break;
			}
			return false;
		}

		#region static


		/// <summary>
		/// Each read builds a new instance, so comparisons against these properties work only
		/// through the ShortName-based == below, not through reference identity.
		/// </summary>
		public static SupportedType String
		{
			get
			{
				return new SupportedType("c");
			}
		}

		public static SupportedType DateTime
		{
			get
			{
				return new SupportedType("d");
			}
			
		}

		public static SupportedType Int
		{
			get
			{
				return new SupportedType("n");
			}
			
		}

		public static SupportedType Decimal
		{
			get
			{
				return new SupportedType("a");
			}
			
		}

		public static SupportedType ExtField
		{
			get
			{
				return new SupportedType("t");
			}
		}
		#endregion
		#region "操作符"

		/// <summary>
		/// Two nulls are equal and one null is unequal; otherwise the result depends on ShortName,
		/// so two different unknown types are equal to each other and to String.
		/// </summary>
		public static bool operator ==(SupportedType  a,SupportedType b)
		{
			if((((object)a)==null)&&(((object)b)==null))
				return true;
			if(((object)b)==null)
				return false;
			if(((object)a)==null)
				return false;
			return a.ShortName==b.ShortName;
		}

		public static bool operator !=(SupportedType  a,SupportedType b)
		{
			if((((object)a)==null)&&(((object)b)==null))
				return false;
			if(((object)b)==null)
				return true;
			if(((object)a)==null)
				return true;
			return a.ShortName!=b.ShortName;
		}
		public override bool Equals(object obj) 
		{
			return (obj is SupportedType && this==(SupportedType)obj);
		}
		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}
		#endregion

		#region 处理字符串转换成为具体类型

		/// <summary>
		/// Checks the held kind in the order text, integer, date, decimal. Unparseable integer or
		/// decimal text gives 0 or 0m rather than an error, empty date text gives null, and the
		/// extension field gives null. For example, Int with "12" gives 12 and with "x" gives 0.
		/// </summary>
		public object FromString(string v)
		{
			if(this==String)
				return v;
			if(this==Int)
			{
				if(Fetch.Common.PowerTools.IsInteger(v))
					return int.Parse(v);
				else
					return 0;
			}
			if(this==DateTime)
			{

				if(v=="")
					return null;

				return Fetch.Common.DateFormat.Format(v);
			}
			if(this==Decimal)
			{
				if(Fetch.Common.PowerTools.IsDecimal(v))
					return decimal.Parse(v);
				else
					return 0m;
			}

			return null;
		}

		/// <summary>
		/// Differs from the one-argument form only for dates, where null input is also treated as
		/// empty.
		/// </summary>
		public object FromString(string v,string format)
		{
			if(this==String)
				return v;
			if(this==Int)
			{
				if(Fetch.Common.PowerTools.IsInteger(v))
					return int.Parse(v);
				else
					return 0;
			}
            if (this == DateTime)
            {
                if (v == "" || v == null)
                    return null;
                // A non-empty format is tried first; if DateFormat.Format returns its ErrorDate
                // value, parsing falls back to the format-free overload. On success the formatted
                // parse runs twice, once to test and once to return.
                if (format != null && format != string.Empty && Fetch.Common.DateFormat.Format(v, format) != Fetch.Common.DateFormat.ErrorDate())
                {
                    return Fetch.Common.DateFormat.Format(v, format);
                }
                else
                {
                    return Fetch.Common.DateFormat.Format(v);
                }
            }
			if(this==Decimal)
			{
				if(Fetch.Common.PowerTools.IsDecimal(v))
					return decimal.Parse(v);
				else
					return 0m;
			}

			return null;
		}
		#endregion
    }
}
