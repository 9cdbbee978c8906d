/*
 * Provides link buttons whose optional ClientScript runs in the browser before the postback, plus
 * an image variant and a toolbar separator. ClientTools wraps the script so that it stops the
 * postback unless it returns true. It also writes an optional stylesheet link before the button.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fetch.WebControls
{
	internal sealed class ClientTools
	{
		/// <summary>
		/// ClientScript 先执行；它以 return 结束（或返回非 true）时不再回发，否则照常回发。
		/// </summary>
		internal static string Wrap(string clientScript)
		{
			if (clientScript == null || clientScript.Trim() == "") return "";
			// Example: 'return confirm("Go?")' lets the click post back on OK and returns false on
			// Cancel. A script that runs to its end reaches the added return true.
			return "if((function(){" + clientScript + "\n;return true;}).call(this)!==true)return false;";
		}

		internal static void WriteCss(HtmlTextWriter writer, string cssFile)
		{
			if (cssFile != null && cssFile != "")
				writer.Write("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + cssFile + "\" />");
		}
	}

	/// <summary>
	/// 文字按钮：回发并引发 Click/Command；ClientScript 在回发前于客户端执行。
	/// </summary>
	public class TextButton : LinkButton
	{
		public string ClientScript
		{
			get { return (string)ViewState["ClientScript"]; }
			set { ViewState["ClientScript"] = value; }
		}

		public string CssFile
		{
			get { return (string)ViewState["CssFile"]; }
			set { ViewState["CssFile"] = value; }
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// The wrapped script is put before OnClientClick only while rendering, then the old
			// value is restored, so the property keeps what the page set and repeated renders do
			// not stack it.
			string old = OnClientClick;
			string wrapped = ClientTools.Wrap(ClientScript);
			if (wrapped != "") OnClientClick = wrapped + old;
			base.AddAttributesToRender(writer);
			if (wrapped != "") OnClientClick = old;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// The stylesheet link is written right before the button's tag, once for each button
			// that sets CssFile.
			ClientTools.WriteCss(writer, CssFile);
			base.Render(writer);
		}
	}

	/// <summary>
	/// 带图片的文字按钮。
	/// </summary>
	public class ImageTextButton : TextButton
	{
		public string ImageUrl
		{
			get { object o = ViewState["ImageUrl"]; return o == null ? "" : (string)o; }
			set { ViewState["ImageUrl"] = value; }
		}

		/// <summary>设置输出到按钮标记上的属性（编译后的页面这样设置 style 等）。</summary>
		public void SetAttribute(string name, string value)
		{
			Attributes[name] = value;
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			// Without an ImageUrl only the text is written. The image URL is resolved relative to
			// the control, and the text is HTML-encoded.
			if (ImageUrl != "")
				writer.Write("<img src=\"" + ResolveUrl(ImageUrl) + "\" border=\"0\" align=\"absmiddle\" alt=\"\" />");
			writer.WriteEncodedText(Text);
		}
	}

	/// <summary>
	/// 图片按钮（无文字时只显示图片）。
	/// </summary>
	public class ImageButton : ImageTextButton
	{
	}

	/// <summary>
	/// 工具条上按钮之间的分隔。
	/// </summary>
	public class ToolBarSeparation : WebControl
	{
		public ToolBarSeparation() : base(HtmlTextWriterTag.Span)
		{
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			// The left border and side margins draw a thin vertical line between buttons, and the
			// non-breaking space gives the span its height.
			writer.AddStyleAttribute("border-left", "1px solid #999");
			writer.AddStyleAttribute("margin", "0 4px");
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write("&nbsp;");
		}
	}
}
