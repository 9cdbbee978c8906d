/*
 * Shows messages and errors on a page by registering startup scripts that alert the text and,
 * where needed, open a dialog page. That page gets its data from the ASP.NET cache under a fresh
 * key that lasts 20 minutes. Js escapes text for a double-quoted JavaScript string inside a script
 * block. NextKey numbers each registration so that several messages on one page are all emitted.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Fetch.Common
{
	/// <summary>
	/// 放进 Cache 交给 /Common/Dialog/WebDialogMessage.aspx 显示的消息。
	/// </summary>
	[Serializable]
	public class MessageObject
	{
		public string Text;
		public Exception Ex;

		public MessageObject(string text, Exception ex)
		{
			Text = text;
			Ex = ex;
		}
	}

	/// <summary>
	/// 页面上的提示框：ShowMessage 在页面载入后提示一句话；ShowError 提示出错并打开错误对话框
	/// （/Common/Dialog/WebDialogErrorCover.aspx，详细信息经 Cache 交给它）；
	/// WaitObject 为提交时显示“请等待”的元素 ID。
	/// </summary>
	public class WebCommonDialog
	{
		private Page _page;
		/// <summary>
		/// Counts the registrations made by this instance, which keeps each script key unique.
		/// </summary>
		private int _count;

		public WebCommonDialog(Page page)
		{
			_page = page;
		}

		private static string Js(string s)
		{
			// Backslashes are doubled first, so the backslashes added later for quotes and
			// newlines are not doubled again; </ is split so the text cannot close the script
			// element.
			return s == null ? "" : s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("</", "<\\/");
		}

		private string NextKey(string name)
		{
			return "WebCommonDialog." + name + "." + (_count++);
		}

		/// <summary>提示一句话；多行的（页面把出错的各条用换行连起来）另在错误列表窗口
		/// （/Common/Dialog/WebErrorMessage.aspx，各条经 Cache["ErrorMessages_"+id] 交给它）中逐条列出。</summary>
		public void ShowMessage(string msg)
		{
			string list = "";
			// A message with one non-empty line only alerts; two or more lines also open the list
			// window, titled with the first line.
			string[] lines = msg == null ? new string[0] : msg.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			if (lines.Length > 1)
			{
				string id = Guid.NewGuid().ToString("N");
				_page.Cache.Insert("ErrorMessages_" + id, lines, null, DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration);
				list = "window.open(\"" + Js(VirtualPathUtility.ToAbsolute("~/Common/Dialog/WebErrorMessage.aspx") + "?message=" + id + "&title=" + HttpUtility.UrlEncode(lines[0])) + "\",\"_blank\",\"width=430,height=280,resizable=yes,scrollbars=yes\");";
			}
			_page.ClientScript.RegisterStartupScript(typeof(WebCommonDialog), NextKey("Message"),
				"<script type=\"text/javascript\">alert(\"" + Js(msg) + "\");" + list + "</script>\n");
		}

		public void ShowError(string msg, Exception ex)
		{
			string cacheId = Guid.NewGuid().ToString();
			_page.Cache.Insert(cacheId, new MessageObject(msg, ex), null, DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration);
			string detail = ex == null ? "" : ex.Message;
			string url = VirtualPathUtility.ToAbsolute("~/Common/Dialog/WebDialogErrorCover.aspx") + "?CacheId=" + cacheId + "&Title=" + HttpUtility.UrlEncode(msg);
			_page.ClientScript.RegisterStartupScript(typeof(WebCommonDialog), NextKey("Error"),
				"<script type=\"text/javascript\">alert(\"" + Js(msg + (detail == "" ? "" : "\n" + detail)) + "\");" +
				"window.open(\"" + Js(url) + "\",\"_blank\",\"width=430,height=280,resizable=yes\");</script>\n");
		}

		/// <summary>提交表单时显示“正在处理”的元素 ID（或 document.body）。</summary>
		public string WaitObject
		{
			set
			{
				// Only the exact text document.body targets the body; any other value is taken as
				// an element id. Because the key is fixed, only the first WaitObject registered on
				// a page takes effect.
				string target = value == "document.body" ? "document.body" : "document.getElementById(\"" + Js(value) + "\")";
				_page.ClientScript.RegisterOnSubmitStatement(typeof(WebCommonDialog), "WaitObject",
					"var __w=" + target + ";if(__w){__w.style.cursor='wait';__w.style.opacity='0.5';}");
			}
		}
	}
}
