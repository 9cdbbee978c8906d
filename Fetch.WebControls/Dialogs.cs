/*
 * Renders script that opens a page in a browser dialog once and, in the modal form, posts the
 * value the dialog returns back to the server. On the modal path Render loads Dialog.js and writes
 * an inline function that, on window load, calls Fetch_Dialog with the url, features, parameter
 * and a callback. The callback adds a hidden input named ClientID_ReturnValue to the first form
 * and runs the postback reference, so ReturnValue can read that field and RaisePostBackEvent can
 * raise SelectOK. The modeless subclass turns ReturnsValue off, and Render then writes a bare
 * window.open whose sizes come from OpenFeatures. Visible is forced back to false after view state
 * loads and again on the postback, so the dialog appears only on a response where the page sets it
 * true again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fetch.WebControls
{
	/// <summary>
	/// 模式对话框：页面把 Visible 置为 true 时，浏览器在页面载入后打开 Url（/aspnet_client/Fetch/Dialog.js 的
	/// Fetch_Dialog 代替 showModalDialog，把它框在页面上）；对话框页设置 window.returnValue 后关闭，
	/// 本控件把返回值回发，ReturnValue 取得它并引发 SelectOK。Visible 只管一次显示。
	/// </summary>
	public class ModalDialog : WebControl, IPostBackEventHandler
	{
		public event EventHandler SelectOK;

		public ModalDialog() : base(HtmlTextWriterTag.Span)
		{
		}

		public string Url
		{
			get { object o = ViewState["Url"]; return o == null ? "" : (string)o; }
			set { ViewState["Url"] = value; }
		}

		public string DialogFeatures
		{
			get { object o = ViewState["DialogFeatures"]; return o == null ? "" : (string)o; }
			set { ViewState["DialogFeatures"] = value; }
		}

		/// <summary>传给对话框的参数（window.dialogArguments）。</summary>
		public string Parameter
		{
			get { object o = ViewState["Parameter"]; return o == null ? "" : (string)o; }
			set { ViewState["Parameter"] = value; }
		}

		/// <summary>对话框交回的值。</summary>
		public string ReturnValue
		{
			get
			{
				// A first request cannot carry the field, so the result is null. A postback that
				// did not come from the dialog also gives null, because the form has no such
				// field.
				if (Page == null || !Page.IsPostBack) return null;
				return Page.Request.Form[ClientID + "_ReturnValue"];
			}
		}

		protected virtual bool ReturnsValue
		{
			get { return true; }
		}

		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState(savedState);
			// Visible is itself kept in view state, so it is reset after loading. Without this, a
			// dialog opened on one response would open again on every later postback.
			Visible = false;
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			Visible = false;
			if (SelectOK != null) SelectOK(this, EventArgs.Empty);
		}

		private static string Js(string s)
		{
			// Escapes text for a single-quoted JavaScript string inside a script block.
			// Backslashes are doubled first so the backslashes added later are not doubled again,
			// and "</" becomes "<\/" so a value containing "</script>" cannot end the block.
			return s == null ? "" : s.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("</", "<\\/");
		}

		/// <summary>showModalDialog 的特性串（dialogWidth:400px;…）换成 window.open 的。</summary>
		internal static string OpenFeatures(string features)
		{
			// Defaults apply when a size is missing. Example: "dialogWidth:400px;
			// dialogHeight=300px" gives the keys dialogwidth and dialogheight, values 400 and 300
			// once px is stripped, and so "width=400,height=300,resizable=yes,scrollbars=yes"; an
			// empty string gives 600 by 450.
			string w = "600", h = "450";
			foreach (string part in features.Split(';'))
			{
				string[] kv = part.Split(new char[] { ':', '=' }, 2);
				if (kv.Length < 2) continue;
				string k = kv[0].Trim().ToLower(), v = kv[1].Trim().ToLower().Replace("px", "");
				if (k == "dialogwidth") w = v;
				if (k == "dialogheight") h = v;
			}
			return "width=" + w + ",height=" + h + ",resizable=yes,scrollbars=yes";
		}

		protected override void Render(HtmlTextWriter writer)
		{
			string url = Url;
			// With no Url nothing is written, not even the span tag.
			if (url == "") return;
			if (url.StartsWith("~")) url = VirtualPathUtility.ToAbsolute(url);
			if (!ReturnsValue)
			{
				writer.Write("<script type=\"text/javascript\">window.open('" + Js(url) + "','" + ClientID + "','" + OpenFeatures(DialogFeatures) + "');</script>");
				return;
			}
			string post = Page.ClientScript.GetPostBackEventReference(this, "OK");
			writer.Write("<script type=\"text/javascript\" src=\"" + VirtualPathUtility.ToAbsolute("~/aspnet_client/Fetch/Dialog.js") + "\"></script>");
			writer.Write("<script type=\"text/javascript\">\n(function(){");
			writer.Write("var id='" + ClientID + "';");
			// back ignores undefined or null, so closing the dialog without setting returnValue
			// causes no postback and SelectOK does not fire. The "OK" argument is not read by
			// RaisePostBackEvent.
			writer.Write("function back(v){if(v===undefined||v===null)return;var f=document.forms[0],i=document.createElement('input');i.type='hidden';i.name=id+'_ReturnValue';i.value=v;f.appendChild(i);" + post + ";}");
			writer.Write("function open(){Fetch_Dialog('" + Js(url) + "','" + Js(DialogFeatures) + "','" + Js(Parameter) + "',back);}");
			// Browsers without addEventListener open the dialog at once instead of after load.
			writer.Write("if(window.addEventListener)window.addEventListener('load',open);else open();");
			writer.Write("})();\n</script>");
		}
	}

	/// <summary>
	/// 非模式对话框：Visible 为 true 时在新窗口打开 Url，不回发。
	/// </summary>
	public class ModelessDialog : ModalDialog
	{
		protected override bool ReturnsValue
		{
			get { return false; }
		}
	}
}
