/*
 * Defines the keyword value object and a typed collection of keywords. Identity depends on the
 * numeric ID alone, and the collection's IndexOf relies on that equality.
 */
using System;
using System.Collections;

namespace Salary.Rule
{
	/// <summary>
	/// 计算方法的关键字（表 Keyword），与计算方法多对多关联（表 RuleKeyword）
	/// </summary>
	[Serializable]
	public class Keyword
	{
		private int _ID;
		private string _Key = "";
		private string _Message = "";

		public Keyword()
		{
		}

		public Keyword(int id, string key, string message)
		{
			_ID = id;
			_Key = key;
			_Message = message;
		}

		public int ID { get { return _ID; } set { _ID = value; } }
		public string Key { get { return _Key; } set { _Key = value; } }
		public string Message { get { return _Message; } set { _Message = value; } }

		public override bool Equals(object obj)
		{
			Keyword k = obj as Keyword;
			// Key and Message are ignored, so new Keyword(3,"a","") equals new Keyword(3,"b","x").
			return k != null && k._ID == _ID;
		}

		/// <summary>
		/// The hash is the ID so that it agrees with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return _ID;
		}
	}

	[Serializable]
	public class KeywordCollection : CollectionBase
	{
		public Keyword this[int index] { get { return (Keyword)List[index]; } }

		/// <summary>
		/// Duplicates are not rejected. Returns the index of the new entry.
		/// </summary>
		public int Add(Keyword keyword)
		{
			return List.Add(keyword);
		}

		public int IndexOf(Keyword keyword)
		{
			return List.IndexOf(keyword);
		}
	}
}
