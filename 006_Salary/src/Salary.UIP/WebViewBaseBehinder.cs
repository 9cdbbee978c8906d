/*
 * Serves one Ajax command per request. OnLoad first runs the normal page load, then builds the
 * helper over the Temp folder and reads the command parameter. It then runs Command and records
 * success, failure or error in the helper. Finally it saves and writes the helper's output and
 * ends the response. Subclasses put their work in Command. Report here adds a client-side redirect
 * to the helper's result instead of issuing an HTTP redirect.
 */
using System;
using NameValueCollection = System.Collections.Specialized.NameValueCollection;
using System.IO;
using System.Web.Caching;
using Fetch.Common;
using Salary.SystemFramework;

namespace Salary.UIP
{
	/// <summary>
	/// MyAjax 的服务页：以 helper 读写会话状态，在 Command() 中按 cmd、param 做事，然后把结果以 XML 输出。
	/// </summary>
	public class WebViewBaseBehinder : WebViewBase, IMyAjaxCaller
	{
		protected MyAjajHelper helper;
		protected string cmd;
		protected string param;

		public virtual string CallerName
		{
			get { return GetType().Name; }
		}

		protected virtual void Command()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			helper = new MyAjajHelper(this, ApplicationConfiguration.ApplicationFilePath + "\\Temp");
			param = helper.GetCommandParam();
			try
			{
				Command();
				helper.SetSuccess();
			}
			catch (System.Threading.ThreadAbortException)
			{
				// Rethrown so that Response.End or a redirect inside Command still aborts instead
				// of being recorded as an error.
				throw;
			}
			catch (Salary.SystemFramework.ApplicationException ex)
			{
				// Application exceptions report only their message as a failure. Any other
				// exception is an error that also carries the formatted exception.
				helper.SetFailur(ex.Message);
			}
			catch (Exception ex)
			{
				helper.SetError(ex.Message, ApplicationLog.FormatException(ex, ""));
			}
			helper.Save();
			helper.Write();
			// Ends the response after the helper's XML, so the page renders nothing else.
			Response.End();
		}

		/// <summary>Ajax 请求中报告结果：由客户端转到下一页。</summary>
		public override void Report(string navigateValue)
		{
			if (Controller == null) return;
			helper.PutScript("window.location='" + NextUrl(navigateValue).Replace("'", "\\'") + "';");
		}

		public string FileDownloadUrl(string srcfile, string fname)
		{
			Guid key = Guid.NewGuid();
			// The FileInfo is kept in session under a fresh GUID, and only the key goes into the
			// URL. The name is URL-encoded and added only when not empty.
			Session["FileInfo" + key] = new FileInfo(srcfile);
			string url = Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?key=" + key;
			if (fname != null && fname != "") url += "&FileName=" + System.Web.HttpUtility.UrlEncode(fname);
			return url;
		}

		public void Write(string xml)
		{
			Response.Write(xml);
		}

		public Cache GetCache()
		{
			return Cache;
		}

		public NameValueCollection GetCommandParam()
		{
			return Request.QueryString;
		}

		public void SetCommand(string cmd)
		{
			this.cmd = cmd;
		}
	}
}
