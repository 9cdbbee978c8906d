using System;
using Fetch.DatabaseAccess;


namespace Salary.Common.Context
{
	/// <summary>
	/// 用户登录状态的上下文指针
	/// </summary>
	[Serializable]
	public class LogonContext:Context
	{
		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="logon">用户登录信息</param>
		public LogonContext(LogonBase logon)
		{
			NewContext(logon,false);		
		}

		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="logon">用户登录状态标志</param>
		/// <param name="open">是否打开数据库连接</param>
		public LogonContext(LogonBase logon,bool open)
		{		
			NewContext(logon,open);
		}

		/// <summary>
		/// 序列化构造器
		/// </summary>
		protected LogonContext(){}

		/// <summary>
		/// 新建一个指针的副本
		/// </summary>
		/// <param name="logon">用户登录状态对象</param>
		/// <param name="open">是否打开数据库连接</param>
		protected override void NewContext(LogonBase logon,bool open)
		{		
			// The connection is opened only when open is true; otherwise the caller must open it.
			_logon = logon;
			_db = new DB();
			_con = db.getConnection();
			if(open)
			{
				_con.Open();
			}			
		}

		/// <summary>
		/// 创建一个状态指针的副本
		/// </summary>
		/// <returns></returns>
		public override Context Clone()
		{
			// The copy shares the same logon object but gets a new DB and connection, left
			// unopened whatever the state of this one.
			return new LogonContext(Logon);
		}
	}
}
