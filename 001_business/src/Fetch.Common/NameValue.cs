/*
 * Holds a pair of display text and value; ToString returns the text, so controls and lists that
 * show the object display its text.
 */
using System;

namespace Fetch.Common
{
	/// <summary>
	/// 一个名称（显示文本）与值的对
	/// </summary>
	[Serializable]
	public class NameValue
	{
		public string _Text;
		public string _Value;

		public NameValue(string text, string value)
		{
			_Text = text;
			_Value = value;
		}

		public string Text
		{
			get { return _Text; }
			set { _Text = value; }
		}

		public string Value
		{
			get { return _Value; }
			set { _Value = value; }
		}

		public override string ToString()
		{
			return _Text;
		}
	}
}
