/*
 * Turns an expression string into text for users. It splits the string on single spaces and
 * replaces each word, or each multi-word keyword, with its display text. Words are looked up in
 * the keywords attached to the instance, the fixed operator list, the SQL and script function
 * lists, PreCondition: names and the field descriptions loaded from the context at construction;
 * unknown words stay as they are. After joining, placeholder markers are replaced, and each
 * &enumbegin;…&enumend; block becomes an etype name or an enum item's text. The three static lists
 * are built on first access and shared by all instances.
 */
using System;
using System.Collections;
using Fetch.Common;
using Salary.Common.Field;

namespace Salary.Common.Expression
{
	/// <summary>
	/// 把表达式翻译成给用户看的文字：关键字、函数、预定义条件、字段、枚举项和日期
	/// </summary>
	public class Translater
	{
		private static NameValueCollection _FixKeywords;
		private static NameValueCollection _SqlFunctions;
		private static NameValueCollection _JsFunctions;
		/// <summary>
		/// Maps each lowercased field name to its description; it is filled once in the
		/// constructor, and Word lowercases names before looking them up.
		/// </summary>
		private Hashtable _Fields = new Hashtable();
		private Context.Context _Context;

		/// <summary>表达式的类型（决定编辑器提供的函数）</summary>
		public ExpressionStyle expressionStyle = ExpressionStyle.SqlWhere;
		/// <summary>
		/// Searched before FixKeywords, so an attached keyword whose value is and takes the place
		/// of the fixed text for and.
		/// </summary>
		private NameValueCollection _Keywords = new NameValueCollection();

		public Translater(ExpressionStyle style, Context.Context context) : this(context)
		{
			expressionStyle = style;
		}

		/// <summary>加入一个关键字（文字，值），翻译时值显示为文字</summary>
		public void AttechKeyword(NameValue keyword)
		{
			_Keywords.Add(keyword);
		}

		public void AttechKeywords(NameValueCollection keywords)
		{
			for (int i = 0; i < keywords.Count; i++)
				_Keywords.Add(keywords[i]);
		}

		public void ClearKeywords()
		{
			_Keywords.Clear();
		}

		public Translater(Context.Context context)
		{
			_Context = context;
			DataFieldCollection dfc = new DataFieldManager(context).DFC;
			for (int i = 0; i < dfc.Count; i++)
				_Fields[dfc[i].FieldName.ToLower()] = dfc[i].FieldDesc;
		}

		/// <summary>
		/// Reads its arguments as text, value pairs, so the count must be even;
		/// List("a","x","b","y") gives two entries.
		/// </summary>
		private static NameValueCollection List(params string[] textValues)
		{
			NameValueCollection nvc = new NameValueCollection();
			for (int i = 0; i < textValues.Length; i += 2)
				nvc.Add(new NameValue(textValues[i], textValues[i + 1]));
			return nvc;
		}

		/// <summary>表达式编辑器中的固定关键字（文字，关键字）</summary>
		public static NameValueCollection FixKeywords
		{
			get
			{
				if (_FixKeywords == null)
					_FixKeywords = List("并且", "and", "或者", "or", "非", "not", "为空", "is null", "不为空", "is not null",
						"包含于", "in", "像", "like", "等于", "=", "不等于", "<>", "大于", ">", "大于等于", ">=", "小于", "<", "小于等于", "<=");
				return _FixKeywords;
			}
		}

		/// <summary>数据库表达式可用的函数（文字，Function:名称），由 DB.DBFunctionKeyTrans 翻译</summary>
		public static NameValueCollection SqlFunctions
		{
			get
			{
				if (_SqlFunctions == null)
					_SqlFunctions = List("年", "Function:Year", "月", "Function:Month", "日", "Function:Day", "绝对值", "Function:Abs",
						"四舍五入", "Function:Round", "长度", "Function:Len", "子串", "Function:Substring", "空值替换", "Function:IsNull");
				return _SqlFunctions;
			}
		}

		/// <summary>脚本表达式可用的函数（文字，Function:名称）</summary>
		public static NameValueCollection JsFunctions
		{
			get
			{
				if (_JsFunctions == null)
					_JsFunctions = List("绝对值", "Function:Math.abs", "四舍五入", "Function:Math.round", "向下取整", "Function:Math.floor",
						"向上取整", "Function:Math.ceil", "最大", "Function:Math.max", "最小", "Function:Math.min");
				return _JsFunctions;
			}
		}

		private static string Find(NameValueCollection nvc, string value)
		{
			// Compares values case-insensitively and returns the text of the first match, or null
			// when there is none.
			for (int i = 0; i < nvc.Count; i++)
				if (string.Compare(nvc[i].Value, value, true) == 0)
					return nvc[i].Text;
			return null;
		}

		private string Word(string word)
		{
			// Lookup order: attached keywords, then fixed keywords, then the function lists
			// (falling back to the bare function name), then PreCondition: names with the prefix
			// removed. Last comes the field description for the part after the last dot, so
			// e.emp_id looks up emp_id.
			string text = Find(_Keywords, word) ?? Find(FixKeywords, word);
			if (text == null && word.StartsWith("Function:"))
				text = Find(SqlFunctions, word) ?? Find(JsFunctions, word) ?? word.Substring("Function:".Length);
			if (text == null && word.StartsWith("PreCondition:"))
				text = word.Substring("PreCondition:".Length);
			if (text == null)
			{
				string name = word.Substring(word.LastIndexOf('.') + 1).ToLower();
				text = (string)_Fields[name];
			}
			return text ?? word;
		}

		private string EnumText(string info)
		{
			// Expects exactly one colon. etype:5 gives the name of etype 5, or 5 when there is
			// none. 12:A gives enum 12's text for key A in single quotes, or 'A' when there is
			// none. Anything else is returned unchanged.
			string[] parts = info.Split(':');
			if (parts.Length != 2)
				return info;
			if (parts[0] == "etype" && PowerTools.IsInteger(parts[1]))
			{
				Etype.EtypeData ed = Etype.EtypeHelper.GetEtypeData(int.Parse(parts[1]));
				return ed == null ? parts[1] : ed.Name;
			}
			if (PowerTools.IsInteger(parts[0]))
			{
				Enum.Enum e = Enum.EnumDataAccess.GetEnumByID(int.Parse(parts[0]), _Context);
				string text = e == null ? null : e.GetByKey(parts[1]);
				return "'" + (string.IsNullOrEmpty(text) ? parts[1] : text) + "'";
			}
			return info;
		}

		private static int MultiWordLength(string[] words, int start)
		{
			// Returns the word count of the longest multi-word fixed keyword that starts at start,
			// or 1. In a is not null it returns 3 at is, so the three words become one translated
			// keyword instead of is, not and null separately.
			int best = 1;
			for (int k = 0; k < FixKeywords.Count; k++)
			{
				string[] parts = FixKeywords[k].Value.Split(' ');
				if (parts.Length > best && start + parts.Length <= words.Length
					&& string.Compare(string.Join(" ", words, start, parts.Length), FixKeywords[k].Value, true) == 0)
					best = parts.Length;
			}
			return best;
		}

		/// <summary>把表达式翻译成文字</summary>
		public string Translate(string exp)
		{
			// A null expression gives an empty string.
			if (exp == null)
				return "";
			string[] words = exp.Split(' ');
			ArrayList texts = new ArrayList();
			for (int i = 0; i < words.Length; i++)
			{
				int n = MultiWordLength(words, i);
				if (n > 1)
				{
					texts.Add(Find(FixKeywords, string.Join(" ", words, i, n)));
					i += n - 1;
				}
				else
					texts.Add(Word(words[i]));
			}
			// The markers are replaced only after the join, so &nbsp; and &space; inside a word
			// become spaces without having split it, and &date; disappears.
			string result = string.Join(" ", (string[])texts.ToArray(typeof(string))).Replace("&nbsp;", " ").Replace("&space;", " ").Replace("&apos;", "'").Replace("&date;", "");
			int index;
			// Each pass replaces the first complete marker pair. An opening marker without a
			// closing one ends the loop and stays in the text.
			while ((index = result.IndexOf("&enumbegin;")) >= 0)
			{
				int last = result.IndexOf("&enumend;", index);
				if (last < 0)
					break;
				string info = result.Substring(index + "&enumbegin;".Length, last - index - "&enumbegin;".Length);
				result = result.Substring(0, index) + EnumText(info) + result.Substring(last + "&enumend;".Length);
			}
			return result;
		}
	}
}
