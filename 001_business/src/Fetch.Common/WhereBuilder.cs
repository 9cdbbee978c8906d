/*
 * Collects SQL conditions and joins them with and.
 */
using System;
using System.Collections;

namespace Fetch.Common
{
	/// <summary>
	/// 用 and 连接若干条件，空条件略去
	/// </summary>
	public class WhereBuilder
	{
		private ArrayList _Conditions = new ArrayList();

		public void AddAnd(string condition)
		{
			if (condition != null && condition.Trim().Length > 0)
				_Conditions.Add("(" + condition + ")");
		}

		/// <summary>条件部分；没有条件时为空串</summary>
		public override string ToString()
		{
			return string.Join(" and ", (string[])_Conditions.ToArray(typeof(string)));
		}

		/// <summary>整个 where 子句；没有条件时为空格</summary>
		public string EndString()
		{
			// The spaces around the result let it be appended straight after a table name.
			return _Conditions.Count == 0 ? " " : " where " + ToString() + " ";
		}
	}
}
