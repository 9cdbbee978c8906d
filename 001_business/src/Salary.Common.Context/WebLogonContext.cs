using System;
using Fetch.DatabaseAccess;


namespace Salary.Common.Context
{
	/// <summary>
	/// 登录过程中的Web的逻辑指针，因为在登录过程前LogonBase对象还没有建立
	/// </summary>
	[Serializable]
	public class WebLogonContext:Context
	{
		/// <summary>
		/// 构造一个上下文指针的副本，打开数据库连接
		/// </summary>
		public WebLogonContext()
		{
			NewContext(true);
		}

		/// <summary>
		/// 构造一个上下文指针的副本
		/// </summary>
		/// <param name="open">是否打开数据库连接</param>
		public WebLogonContext(bool open)
		{
			NewContext(open);
		}

		/// <summary>
		/// 构造一个上下文指针的副本
		/// </summary>
		/// <param name="open">是否打开数据库连接</param>
		protected void NewContext(bool open)
		{
			// The "WebLogon" setting is used and no logon is assigned, because this context exists
			// before a LogonBase is built.
			_db = new DB("WebLogon");
			_con = db.getConnection();
			if(open)
			{
				_con.Open();
			}
		}

		/// <summary>
		/// 创建副本
		/// </summary>
		/// <returns></returns>
		public override Context Clone()
		{
			// Unlike the other contexts, the copy always opens its connection, because the
			// parameterless constructor passes true.
			return new WebLogonContext();
		}

	}
}
