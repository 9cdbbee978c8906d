/*
 * Builds a LogonContext with the default database from the LogonBase stored in the page session
 * under "Logon", opening the connection only when open is true. When the session has no logon, it
 * signs the user out of forms authentication and redirects to the logon page. Clone builds a new
 * context for the same page with the connection closed.
 */
using System;
using System.Web.UI;
using System.Web.Security;
using Fetch.DatabaseAccess;

namespace Salary.Common.Context
{
	/// <summary>
	/// Web上下的逻辑指针
	/// </summary>
	public class WebContext:LogonContext
	{
		private Page _page;

		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="page">会话的Web页面指针</param>
		public WebContext(Page page):base()
		{	
			_page = page;
			Object o = page.Session["Logon"];
			if(o == null)
			{
				FormsAuthentication.SignOut();
				// The return address keeps the current path. For example, application path "/app"
				// and page "/app/pay.aspx" give "/app/secure/logon.aspx?ReturnUrl=/app/pay.aspx".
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
		/// <param name="open">如果可能，是否打开数据库连接</param>
		public WebContext(Page page,bool open):base()
		{		
			_page = page;
			Object o = page.Session["Logon"];
			if(o == null)
			{
				FormsAuthentication.SignOut();
				string returnUrl = page.Request.ApplicationPath.TrimEnd('/') + "/secure/logon.aspx?ReturnUrl=" + page.Request.Path;
				page.Response.Redirect(returnUrl, true);
				return;
			}		
			LogonBase logon = (LogonBase)o;
			NewContext(logon,open);
		}

		/// <summary>
		/// 克隆新的指针对象
		/// </summary>
		/// <returns></returns>
		public override Context Clone()
		{
			return new WebContext(_page);
		}
	}
}
