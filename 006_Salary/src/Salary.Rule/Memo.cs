/*
 * Serializable holder for one memo entry: a name, content, date text and a flag. The strings start
 * empty, State starts false, and no property checks the value it is given.
 */
using System;

namespace Salary.Rule
{
	/// <summary>
	/// 备忘录的一条记录（用户目录下 memo.xml 的一个 Memo 元素）
	/// </summary>
	[Serializable]
	public class Memo
	{
		private string _MemoName = "";
		private string _Content = "";
		private string _MemoDate = "";
		private bool _State;

		public string MemoName
		{
			get { return _MemoName; }
			set { _MemoName = value; }
		}

		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}

		public string MemoDate
		{
			get { return _MemoDate; }
			set { _MemoDate = value; }
		}

		public bool State
		{
			get { return _State; }
			set { _State = value; }
		}
	}
}
