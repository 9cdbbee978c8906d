/*
 * Builds a SystemContext with the default database from the LogonBase held in the page session
 * under "Logon", opening the connection only when open is true. When the session has none, it
 * signs the user out of forms authentication and redirects to the logon page. Clone builds a new
 * context for the same page with a closed connection.
 */
using System;
using System.Web.UI;
using System.Web.Security;
using Fetch.DatabaseAccess;

namespace Salary.Common.Context
{
	/// <summary>
	/// 提供系统权限的Web的逻辑指针
	/// </summary>
	public class WebSystemContext:SystemContext
	{
		private Page _page;

		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="page">会话的Web页面指针</param>
		public WebSystemContext(Page page):base()
		{
			_page = page;
			Object o = page.Session["Logon"];
			if(o == null)
			{
				FormsAuthentication.SignOut();
				// TrimEnd stops a root application from doubling the slash. Application path "/"
				// becomes "", giving "/secure/logon.aspx?ReturnUrl=" followed by the page path.
				string returnUrl = page.Request.ApplicationPath.TrimEnd('/') + "/secure/logon.aspx?ReturnUrl=" + page.Request.Path;
				page.Response.Redirect(returnUrl, true);
				return;
			}		
			LogonBase logon = (LogonBase)o;	
			NewContext(logon,false);	
		}

		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="page">会话的Web页面指针</param>
		/// <param name="open">如果可以，是否打开数据库连接</param>
		public WebSystemContext(Page page, bool open) : base()
		{
			_page = page;
			Object o = page.Session["Logon"];
			if (o == null)
			{
				FormsAuthentication.SignOut();
				string returnUrl = page.Request.ApplicationPath.TrimEnd('/') + "/secure/logon.aspx?ReturnUrl=" + page.Request.Path;
				page.Response.Redirect(returnUrl, true);
				return;
			}
			LogonBase logon = (LogonBase)o;
			NewContext(logon, open);
		}

		/// <summary>
		/// 克隆
		/// </summary>
		/// <returns></returns>
		public override Context Clone()
		{
			return new WebSystemContext(_page);
		}
	}
}
