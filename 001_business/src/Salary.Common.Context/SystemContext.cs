using Fetch.DatabaseAccess;

namespace Salary.Common.Context
{
	/// <summary>
	/// 表示具有system权限的上下文指针，包括用户登录状态和逻辑数据库支持
	/// </summary>
	public class SystemContext:Context
	{
		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="logon">用户登录状态</param>
		public SystemContext(LogonBase logon)
		{
			NewContext(logon,false);
		}

		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="logon">用户登录状态</param>
		/// <param name="open">是否打开数据库连接</param>
		public SystemContext(LogonBase logon,bool open)
		{		
			// The connection is opened only when open is true; otherwise the caller must open it.
			NewContext(logon,open);
		}

		/// <summary>
		/// 序列化构造器
		/// </summary>
		protected SystemContext(){}

		/// <summary>
		/// 构造一个上下文指针的副本
		/// </summary>
		/// <param name="logon">用户登录状态类</param>
		/// <param name="open">是否打开数据库连接</param>
		protected override void NewContext(LogonBase logon,bool open)
		{		
			_logon = logon;
			_db = new DB();
			_con = db.getConnection();
			if(open)
			{
				_con.Open();
			}			
		}

		/// <summary>
		/// 克隆新的指针对象
		/// </summary>
		/// <returns></returns>
		public override Context Clone()
		{
			// The copy keeps the same logon object but gets a new DB and an unopened connection.
			return new SystemContext(Logon);
		}
		
	}
}
