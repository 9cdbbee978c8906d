/*
 * Holds one entry of an input form (field, title, format, expression, flags and maximum length)
 * and copies it to and from the attributes of an XmlElement. Write and Read use the same attribute
 * names, so an element written by one can be read back by the other. The collection class keeps
 * the entries in input order.
 */
using System;
using System.Collections;
using System.Xml;

namespace Salary.DataModi.Form
{
	/// <summary>
	/// 界面（录入表单）的一个项目：字段、标题、格式、计算表达式、只读、关键字
	/// </summary>
	[Serializable]
	public class FormItem
	{
		private Form _Form;
		private Salary.DataConfig.Field.Field _ItemField;
		private string _ItemTitle = "";
		private string _ItemFormat = "";
		/// <summary>
		/// Starts as an expression over empty text, so Write always has expression text to store
		/// even if none was assigned.
		/// </summary>
		private Salary.Common.Expression.Expression _ItemExpression = new Salary.Common.Expression.Expression("");
		private bool _ItemReadOnly;
		private bool _ItemIsKey;
		private bool _ItemInvisible;
		private int _ItemLength;
		/// <summary>
		/// Starts at -1, so a new item counts as not yet looked up.
		/// </summary>
		private int _EnumFieldIndex = -1;

		public FormItem(Form form)
		{
			_Form = form;
		}

		public Salary.DataConfig.Field.Field ItemField
		{
			get { return _ItemField; }
			set { _ItemField = value; }
		}

		public string ItemTitle
		{
			get { return _ItemTitle; }
			set { _ItemTitle = value; }
		}

		public string ItemFormat
		{
			get { return _ItemFormat; }
			set { _ItemFormat = value; }
		}

		public Salary.Common.Expression.Expression ItemExpression
		{
			get { return _ItemExpression; }
			set { _ItemExpression = value; }
		}

		public bool ItemReadOnly
		{
			get { return _ItemReadOnly; }
			set { _ItemReadOnly = value; }
		}

		public bool ItemIsKey
		{
			get { return _ItemIsKey; }
			set { _ItemIsKey = value; }
		}

		public bool ItemInvisible
		{
			get { return _ItemInvisible; }
			set { _ItemInvisible = value; }
		}

		/// <summary>字符项目可录入的最大长度，0 为不限</summary>
		public int ItemLength
		{
			get { return _ItemLength; }
			set { _ItemLength = value; }
		}

		/// <summary>代理枚举所依据的项目的序号，-1 未查找</summary>
		public int EnumFieldIndex
		{
			get { return _EnumFieldIndex; }
			set { _EnumFieldIndex = value; }
		}

		/// <summary>数据行中本项目的列名</summary>
		public string ColumnName
		{
			// Reads the assigned field directly, so an item without ItemField throws a
			// NullReferenceException here.
			get { return _ItemField.FieldName; }
		}

		/// <summary>
		/// Flags are stored as "y" or "n" and the length as decimal text. A null format or
		/// expression is written as "", so every attribute is present for Read.
		/// </summary>
		internal void Write(XmlElement e)
		{
			e.SetAttribute("field", _ItemField.FieldName);
			e.SetAttribute("title", _ItemTitle);
			e.SetAttribute("format", _ItemFormat == null ? "" : _ItemFormat);
			e.SetAttribute("expression", _ItemExpression == null ? "" : _ItemExpression.Exp);
			e.SetAttribute("readonly", _ItemReadOnly ? "y" : "n");
			e.SetAttribute("iskey", _ItemIsKey ? "y" : "n");
			e.SetAttribute("invisible", _ItemInvisible ? "y" : "n");
			e.SetAttribute("length", _ItemLength.ToString());
		}

		internal static FormItem Read(Form form, XmlElement e)
		{
			FormItem item = new FormItem(form);
			// Read has only the field name to go on, so it builds a stand-alone Field with
			// EtypeData(0). The field's description is then copied from the title.
			item._ItemField = new Salary.DataConfig.Field.Field(new Salary.Common.Etype.EtypeData(0), e.GetAttribute("field"));
			item._ItemTitle = e.GetAttribute("title");
			item._ItemField.FieldDesc = item._ItemTitle;
			item._ItemFormat = e.GetAttribute("format");
			item._ItemExpression = new Salary.Common.Expression.Expression(e.GetAttribute("expression"));
			// XmlElement.GetAttribute returns "" for a missing attribute. Anything other than "y",
			// including a missing attribute, therefore reads as false.
			item._ItemReadOnly = e.GetAttribute("readonly") == "y";
			item._ItemIsKey = e.GetAttribute("iskey") == "y";
			item._ItemInvisible = e.GetAttribute("invisible") == "y";
			int len;
			// If the text is missing or not a number, TryParse fails and leaves len at 0, which
			// means no length limit. For example "abc" gives 0 and "20" gives 20.
			int.TryParse(e.GetAttribute("length"), out len);
			item._ItemLength = len;
			return item;
		}
	}

	/// <summary>
	/// 界面项目的集合，顺序即录入顺序
	/// </summary>
	[Serializable]
	public class FormItemCollection : CollectionBase
	{
		/// <summary>
		/// Casts from the untyped CollectionBase list, so a non-FormItem stored there fails only
		/// when it is read.
		/// </summary>
		public FormItem this[int index]
		{
			get { return (FormItem)List[index]; }
			set { List[index] = value; }
		}

		public int Add(FormItem item)
		{
			return List.Add(item);
		}

		public void Insert(int index, FormItem item)
		{
			List.Insert(index, item);
		}
	}
}
