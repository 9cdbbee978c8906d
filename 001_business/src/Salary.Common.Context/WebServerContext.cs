using System;
using System.Web.UI;
using System.Web.Security;
using Fetch.DatabaseAccess;

namespace Salary.Common.Context
{
	/// <summary>
	/// Web服务器指针类
	/// </summary>
	[Serializable]
	public class WebServerContext:Context
	{
		private Page _page;
		private string _server;

		/// <summary>
		/// 构造器
		/// <param name="page">会话的Web页面指针</param>
		/// <param name="serverType">服务器类型</param>
		/// </summary>
		public WebServerContext(Page page,string serverType):base()
		{
			_page = page;
			_server = serverType;
			NewContext(page,serverType,false);			
		}

		/// <summary>
		/// 构造器
		/// <param name="page">会话的Web页面指针</param>
		/// <param name="serverType">服务器类型</param>
		/// <param name="open">如果可以，是否打开数据库连接</param>
		/// </summary>
		public WebServerContext(Page page,string serverType,bool open):base()
		{	
			_page = page;
			_server = serverType;
			NewContext(page,serverType,open);		
		}

		/// <summary>
		/// 构造一个上下文指针的副本
		/// </summary>
		/// <param name="page">会话的Web页面指针</param>
		/// <param name="servertype">服务器类型</param>
		/// <param name="open">如果可以，是否打开数据库连接</param>
		protected void NewContext(Page page,string servertype, bool open)
		{
			// The session check runs before _db is set, so on redirect the context has no DB or
			// connection.
			Object o = page.Session["Logon"];
			if(o == null)
			{
				FormsAuthentication.SignOut();
				string returnUrl = page.Request.ApplicationPath.TrimEnd('/') + "/secure/logon.aspx?ReturnUrl=" + page.Request.Path;
				page.Response.Redirect(returnUrl, true);
				return;
			}		
			// serverType names the connection string; a name not configured falls back to Default.
			_db = new DB(servertype);
			_con = db.getConnection();
			_logon = (LogonBase)o;	
			if(open)
			{
				// The connection always exists after this; it is opened only when open is true.
				_con.Open();
			}			
		}

		/// <summary>
		/// 创建上下文指针的副本
		/// </summary>
		/// <returns></returns>
		public override Context Clone()
		{
			// The copy keeps page and server type but does not open its connection.
			return new WebServerContext(_page,_server);
		}
	}
}
