/*
 * A page that outputs only the text its subclasses append to Writer: Render ignores child controls
 * and writes that text, and OnInit marks the response as not cacheable.
 */
using System;
using System.Text;
using System.Web.UI;

namespace Fetch.Common
{
	/// <summary>
	/// 只输出文本的页面：子类在 Load 中往 Writer 里写，页面输出 Writer 的内容（不出 HTML）。
	/// </summary>
	public class WebOutPut : Page
	{
		private StringBuilder _writer = new StringBuilder();

		public StringBuilder Writer
		{
			get { return _writer; }
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write(_writer.ToString());
		}
	}
}
