/*
 * Holds an expression string in a token form and turns it into SQL, a JavaScript-ready string or
 * display text. Words are separated by single spaces, and markers such as &nbsp;, &apos;, &date;
 * and &enumbegin;…&enumend; stand for spaces, quotes, dates and enum items; GenerateExpression
 * emits them from typed values and ToSql/ToJs decode them. ToSql first expands PreCondition:Name
 * references from a lazily loaded static PreDefineCondition table, then hands each word or
 * Function call to the context's db translator. Equality and hashing use only the Exp string.
 */
using System;
using Fetch.Common;
using Salary.Common;
using Salary.Common.Field;
using Salary.Common.Context;
using Salary.SystemFramework;
using ApplicationException = Salary.SystemFramework.ApplicationException;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;
using System.IO;

namespace Salary.Common.Expression
{
	[Serializable]
	
	/// <summary>
	/// 一段表达式，它是Where条件或者Else表达式的基本单位
	/// 表达式类型在TypeEnum枚举中定义
	/// </summary>	
	public class Expression
	{
		#region 成员变量
		private string _name="";
		private string _exp="";
		private int _Type=1; //1:Data Expression;2:Condition Expression
		private static PreDefineCondition preCondition;
		#endregion
		#region 构造函数
		public Expression()
		{
		}

		public Expression(int id)
		{
		}

		public Expression(string input)
		{
			this.Exp = input;
		}
		#endregion

		#region 属性
		public string Name
		{
			get
			{
				return _name;	
			}
			set
			{
				_name = value;
			}
		}
		public string Exp
		{
			get
			{
				return _exp;
			}
			set
			{
				_exp = value;
			}
		}
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				// Only 1 to 3 (the TypeEnum values) are accepted; any other value is ignored and
				// the old type kept.
				if(value>=1 && value <=3)
				_Type = value;
			}
		}
		/// <summary>
		/// 返回当前表达式是否为统计表达式
		/// </summary>
		public bool IsGroup
		{
			get
			{
				// The leading space lets an aggregate at the very start match; the match is
				// case-sensitive and needs a space before the keyword, so "sum(x)" matches while
				// "SUM(x)" and "isum(x)" do not.
				if(System.Text.RegularExpressions.Regex.IsMatch(" " + this.Exp," sum | avg | max | min | count | sum\\(| avg\\(| max\\(| min\\(| count\\("))
					return true;
				else
					return false;
			}
		}
		#endregion

		#region 类型定义
		/// <summary>
		/// 表达式类型
		/// </summary>
		public enum TypeEnum
		{
			Expression=1,
			Where=2,
			Else=3
		}
		#endregion

		#region 方法

        #region 生成表达式
        /// <summary>
        /// Types other than String, Decimal, Int and DateTime return an empty Expression.
        /// </summary>
        public static Expression GenerateExpression(object v, SupportedType type)
        {
            Expression exp = new Expression();
           
            // Booleans become 1 or 0 before the type checks.
            if (v is bool)
            {
                if ((bool)v)
                    v = 1;
                else
                    v = 0;
            }
            if (type == SupportedType.String)
            {
                // Spaces become &nbsp; so the value stays one word when ToSql splits on spaces,
                // and quotes are doubled: O'Neil a becomes &apos;O''Neil&nbsp;a&apos;, which ToSql
                // turns into 'O''Neil a'.
                string value = v.ToString().Replace(" ", "&nbsp;");
                value = value.Replace("'", "''");
                value = "&apos;" + value + "&apos;";
                exp = new Expression(value);
            }
            if (type == SupportedType.Decimal || type == SupportedType.Int)
            {
                // A blank numeric value becomes the literal null.
                if (v.ToString().Trim() == "")
                    exp = new Expression("null");
                else
                    exp = new Expression(v.ToString());
            }
            if (type == SupportedType.DateTime)
            {
                if (v == null || v.ToString().Trim() == "")
                    exp = new Expression("null");
                else
                {
                    object value;
                    // Strings go through type.FromString; a null result also yields null.
                    if (v == null || v is System.DBNull || v is DateTime)
                        value = v;
                    else
                        value = type.FromString(v.ToString());
                    if (value == null)
                        exp = new Expression("null");
                    else
                    {
                        DateTime dt = (DateTime)value;
                        // Exactly ten characters follow &date;, which is the length ToSql reads
                        // back.
                        exp = new Expression("&date;" + Fetch.Common.DateFormat.Format(dt,"yyyy-MM-dd"));
                    }
                }
                    
            }
            return exp;
        }
        #endregion

        #region Sql解析
		/// <summary>
		/// 将当前表达式解析成Sql语句
		/// 先展开表达式中使用的预定义条件，再进行解析。
		/// </summary>
		public string ToSql(Context.Context context)
        {
			string temp = _exp;
            int loopCount = 0;
            while (true)
            {
                //处理预定义条件
                int preIndex = temp.IndexOf("PreCondition:");
                if (preIndex >= 0)
                {
                    loopCount++;
                    // Each expansion counts, so condition definitions that refer to each other in
                    // a cycle stop with an exception after 100 expansions.
                    if (loopCount > 100)
                        throw new ApplicationException("表达式" + _exp + "中使用了循环调用的预定义条件");
                    int index = temp.IndexOf(" ", preIndex);
                    if (index < 0) index = temp.Length;
                    // The condition name runs from just after the 13-character "PreCondition:"
                    // prefix up to the next space or the end, and must match exactly one row.
                    string condition =temp.Substring(preIndex+13,index-preIndex-13);
                    System.Data.DataRow[] rows = PreCondition.Condition.Select("Name='"+condition+"'");
                    if (rows.Length == 1)
                    {
                        temp = temp.Substring(0, preIndex) + " ( " + (string)rows[0]["Expression"] + " ) " +
                            temp.Substring(index);
                    }
                    else
                        throw new ApplicationException("表达式中使用了未定义的预定义条件：" + condition);
                }
                else break;
            }
            return ToSql(temp, context);
        }
		/// <summary>
		/// 将指定的表达式解析成Sql语句
		/// 转换其中的函数、关键字、日期和枚举项。
		/// </summary>
		private string ToSql(string toDo,Context.Context context)
		{
			// Tokens must be separated by single spaces.
			string[] words = toDo.Split(' ');
			string result = "";
			for(int i=0;i<words.Length;i++)
			{
				if(i>0)
					result += " ";
				// A "Function:name" word followed by a "(" word starts a call; "," words at depth
				// 1 split arguments, each translated recursively, so "Function:f ( a , b )" passes
				// two arguments, and the outer loop then resumes after the closing ")".
				if(words[i].StartsWith("Function:") && i<words.Length-1 && words[i+1]=="(")
				{
					//解析函数及其参数
					int funcIndex = i;
					string param = "";
					ArrayList parameters = new ArrayList(3);
					int depth = 1;
					for(i+=2;i<words.Length;i++)
					{
						if(words[i]=="(")
							depth++;
						if(words[i]==")")
							depth--;
						if(depth==1 && words[i]==",")
						{
							parameters.Add(ToSql(param,context));
							param = "";
						}
						else if(depth>0)
						{
							if(param.Length>0)
								param += " ";
							param += words[i];
						}
						if(depth==0)
						{
							parameters.Add(ToSql(param,context));
							result += context.db.DBFunctionKeyTrans(words[funcIndex],(string[])parameters.ToArray(typeof(string)));
							break;
						}
					}
				}
				else
				{
					result += context.db.DBKeyTrans(words[i]);
				}
			}
			// Markers are decoded only after translation, so encoded spaces never split words.
			result = result.Replace("&space;"," ");
			result = result.Replace("&nbsp;"," ");
			result = result.Replace("&apos;","'");
			//解析日期
			int index = result.IndexOf("&date;");
			while(index>=0)
			{
				// The ten characters after &date; are reformatted and quoted by DBString; Replace
				// changes every occurrence of that same date at once.
				string date = result.Substring(index+"&date;".Length,10);
				result = result.Replace("&date;"+date,context.db.DBString(Fetch.Common.DateFormat.Format(date,"yyyy-MM-dd")));
				index = result.IndexOf("&date;");
			}
			//解析枚举项
			index = 0;
			while(true)
			{
				index = result.IndexOf("&enumbegin;",index);
				if(index<0) break;
				int lastIndex = result.IndexOf("&enumend;",index);
				// Also catches a missing &enumend;, where IndexOf returns -1.
				if(lastIndex<index)
					throw new ArgumentException("&enumbegin;未出现匹配的&enumend;");
				string enumInfo = result.Substring(index + "&enumbegin;".Length, lastIndex - index - "&enumbegin;".Length);
				string[] parts = enumInfo.Split(":".ToCharArray());
				if(parts.Length!=2)
					throw new ArgumentException("enumitem格式错误,不是?:?格式");
				// "etype:N" becomes N, "N:text" becomes 'text', and other pairs stay; index++
				// moves past the current pair so one left in place is not found again forever.
				if(parts[0]=="etype" && PowerTools.IsInteger(parts[1]))
					result = result.Replace("&enumbegin;" + enumInfo + "&enumend;", parts[1]);
				else if(PowerTools.IsInteger(parts[0]))
					result = result.Replace("&enumbegin;" + enumInfo + "&enumend;", "'" + parts[1] + "'");
				index++;
			}
			return result;
		}
		#endregion
		#region ToUI
		public string ToJs()
		{
			string temp = _exp.Replace("&nbsp;"," ");
			temp = temp.Replace("&apos;","'");
			temp = temp.Replace("&date;","'");
			
			
			int index=0;
			//解析字段
			while(true)
			{
				index = temp.IndexOf("&enumbegin;",index);
				if(index<0) break;
                int lastIndex = temp.IndexOf("&enumend;", index);
                if (lastIndex < index)
                    throw new ArgumentException("&enumbegin;未出现匹配的&enumend;");
                string enumInfo = temp.Substring(index + "&enumbegin;".Length, lastIndex - index - "&enumbegin;".Length);
                string[] parts = enumInfo.Split(":".ToCharArray());
                if (parts.Length != 2)
                    throw new ArgumentException("enumitem格式错误,不是?:?格式");
                if (parts[0] == "etype" && PowerTools.IsInteger(parts[1]))
                    temp = temp.Replace("&enumbegin;" + enumInfo + "&enumend;", parts[1]);
                // Unlike ToSql, a numeric:numeric item becomes its second part without quotes.
                if (PowerTools.IsInteger(parts[0]) && PowerTools.IsInteger(parts[1]))
                    temp = temp.Replace("&enumbegin;" + enumInfo + "&enumend;", parts[1]);

				index++;
			}
			return temp;
		}
		public string ToDisp(Translater translater)
		{
			return translater.Translate( this.Exp);
		}
		#endregion
        public static PreDefineCondition PreCondition
        {
            get
            {
                // Loaded once per process; a missing file leaves an empty table, so any
                // PreCondition reference then throws as undefined.
                if (preCondition == null)
                {
                    preCondition = new PreDefineCondition();
                    string file = ApplicationConfiguration.GetResourceFileName(@"基本配置\预定义条件.xml");
                    if (File.Exists(file))
                    {
                        preCondition.ReadXml(file);
                    }
                }
                return preCondition;
            }
        }
		#endregion
	
		#region 基本类型重载
		public override int GetHashCode()
		{
			// Hashing only Exp keeps GetHashCode consistent with Equals.
			return this.Exp.GetHashCode();
		}
		/// <summary>
		/// 重载判断等于运算符，比较时只判断Exp值。
		/// </summary>
		public static bool operator == (Expression a, Expression b)
		{
			// ReferenceEquals avoids calling this operator again from inside itself.
			if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
				return true;

			if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
				return false;
			else 
				return (a.Exp.Equals(b.Exp));
		}
		/// <summary>
		/// 重载不等于运算符，比较时只判断Exp值。
		/// </summary>
		public static bool operator != (Expression a, Expression b)
		{
			// These null tests go through the overloaded == above, which handles nulls without
			// touching Exp.
			if ((a == null) && (b == null))
				return false;
				
			if ((a == null) || (b == null))
				return true;
			else
				return (a.Exp != b.Exp);
		}
		/// <summary>
		/// 比较两个对象是否相等,比较时只判断Exp值。
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if(obj is Expression)
				return this.Exp.Equals( ((Expression)obj).Exp);
			else
				return false;
		}
		#endregion

    }
}
