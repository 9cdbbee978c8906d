/*
 * Writes script, stylesheet and root-path tags into an ASP.NET page through ClientScript, each
 * under its own key so a given URL or block goes out once per page. Paths beginning with "/" are
 * made relative to the application, and the window title is set by a startup script whose text is
 * escaped for a JavaScript string literal.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Fetch.Common
{
	/// <summary>
	/// 页面上引用脚本、样式与应用根路径的工具。
	/// </summary>
	public class WebPowerTools
	{
		private static string Root(Page page)
		{
			string app = page.Request.ApplicationPath;
			// A site-root application gets an empty prefix, so "/js/a.js" stays "/js/a.js" and
			// does not become "//js/a.js". Under "/salary" the same path becomes
			// "/salary/js/a.js".
			return app == "/" ? "" : app;
		}

		private static string Url(Page page, string url)
		{
			return url.StartsWith("/") ? Root(page) + url : url;
		}

		public static void RegistScriptFile(Page page, string url)
		{
			page.ClientScript.RegisterClientScriptBlock(typeof(WebPowerTools), "script:" + url,
				"<script type=\"text/javascript\" src=\"" + Url(page, url) + "\"></script>\n");
		}

		public static void RegistCssFile(Page page, string url)
		{
			page.ClientScript.RegisterClientScriptBlock(typeof(WebPowerTools), "css:" + url,
				"<link rel=\"stylesheet\" type=\"text/css\" href=\"" + Url(page, url) + "\" />\n");
		}

		/// <summary>客户端变量 ApplicationRootPath 为应用根路径（ConfigExchangeForm 等页面的脚本读它），脚本以它拼接地址。</summary>
		public static void RegistRootPath(Page page)
		{
			page.ClientScript.RegisterClientScriptBlock(typeof(WebPowerTools), "RootPath",
				"<script type=\"text/javascript\">var ApplicationRootPath=\"" + Root(page) + "\";</script>\n");
		}

		public static void SetWindowTitle(Page page, string title)
		{
			page.ClientScript.RegisterStartupScript(typeof(WebPowerTools), "Title",
				"<script type=\"text/javascript\">document.title=\"" + (title == null ? "" : title.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029").Replace("<", "\\u003c")) + "\";</script>\n");
		}
	}
}
