/*
 * Builds an absolute virtual directory path from the application's virtual root and a relative
 * folder.
 */
using System;
using System.Web;

namespace WebApp.Web.Compilation.Runtime
{
	/// <summary>
	/// 编译后页面类用到的路径工具。
	/// </summary>
	public sealed class RuntimeUtils
	{
		private RuntimeUtils()
		{
		}

		/// <summary>应用内目录（如 "Secure"、"Common/Etype"）的完整虚拟路径，作为页面的 TemplateSourceDirectory。</summary>
		public static string GetFullVirtualPath(string dir)
		{
			string app = HttpRuntime.AppDomainAppVirtualPath;
			if (app == null || app == "") app = "/";
			if (!app.EndsWith("/")) app += "/";
			dir = dir == null ? "" : dir.Replace('\\', '/').Trim('/');
			// Example: application '/salary' with 'Common\Etype' gives '/salary/Common/Etype'. A
			// null or empty dir gives '/salary', and at the site root it gives '/'.
			return (app + dir).TrimEnd('/') == "" ? "/" : (app + dir).TrimEnd('/');
		}
	}
}
