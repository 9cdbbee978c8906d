/*
 * Renders a tab strip as a one-row table: one cell for each visible WebTabItem, then a filler
 * cell. Each cell's onclick runs the item's wrapped ClientScript, then a postback whose argument
 * is the item's index, and returns false. RaisePostBackEvent parses that index and, when it
 * differs from ActiveTab, stores it and raises TabIndexChanged. Only WebTabItem children are
 * counted, hidden ones included, so IndexOf, rendering and ActiveTab number the tabs the same way.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fetch.WebControls
{
	/// <summary>
	/// 标签条：子控件 WebTabItem 为各标签。点标签时先执行其 ClientScript，
	/// 没有 return 则回发，ActiveTab 改为该标签并引发 TabIndexChanged。
	/// </summary>
	[ParseChildren(false)]
	public class WebTab : WebControl, IPostBackEventHandler
	{
		public event EventHandler TabIndexChanged;

		public WebTab() : base(HtmlTextWriterTag.Table)
		{
		}

		public int ActiveTab
		{
			get { object o = ViewState["ActiveTab"]; return o == null ? 0 : (int)o; }
			set { ViewState["ActiveTab"] = value; }
		}

		/// <summary>标签是否随页面滚动浮动；这里的标签条总是放在原位。</summary>
		public bool DynamicTabPos
		{
			get { object o = ViewState["DynamicTabPos"]; return o == null ? false : (bool)o; }
			set { ViewState["DynamicTabPos"] = value; }
		}

		internal int IndexOf(WebTabItem item)
		{
			// Counts the WebTabItem children before the item. Example: with children [Literal,
			// tabA, Literal, tabB], tabB is 1. The result is -1 when the item is not a child.
			int i = 0;
			foreach (Control c in Controls)
			{
				if (c == item) return i;
				if (c is WebTabItem) i++;
			}
			return -1;
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			int i;
			// A non-numeric argument, or a click on the tab already active, changes nothing and
			// raises no event.
			if (int.TryParse(eventArgument, out i) && i != ActiveTab)
			{
				ActiveTab = i;
				if (TabIndexChanged != null) TabIndexChanged(this, EventArgs.Empty);
			}
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			int i = 0;
			foreach (Control c in Controls)
			{
				WebTabItem item = c as WebTabItem;
				if (item == null) continue;
				// The index is taken before the visibility check, so hidden tabs still use up a
				// number.
				int index = i++;
				if (!item.Visible) continue;
				bool active = index == ActiveTab;
				string post = Page != null ? Page.ClientScript.GetPostBackEventReference(this, index.ToString()) : "";
				writer.AddAttribute(HtmlTextWriterAttribute.Id, item.ClientID);
				writer.AddAttribute("onclick", ClientTools.Wrap(item.ClientScript) + post + ";return false;");
				writer.AddStyleAttribute("cursor", "pointer");
				writer.AddStyleAttribute("padding", "2px 10px");
				writer.AddStyleAttribute("border", "1px solid #888");
				// Inactive tabs get a grey background; the active tab drops its bottom border.
				if (!active) writer.AddStyleAttribute("background-color", "#e4e4e4");
				else writer.AddStyleAttribute("border-bottom", "none");
				if (!item.Font.Size.IsEmpty) writer.AddStyleAttribute("font-size", item.Font.Size.ToString());
				// The item's Attributes are written as CSS style properties, not as HTML
				// attributes.
				foreach (string k in item.Attributes.Keys) writer.AddStyleAttribute(k, item.Attributes[k]);
				writer.AddAttribute(HtmlTextWriterAttribute.Class, active ? "WebTabActive" : "WebTabItem");
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.WriteEncodedText(item.Text);
				writer.RenderEndTag();
			}
			// The filler cell takes the remaining width and carries the bottom line across.
			writer.AddStyleAttribute("border-bottom", "1px solid #888");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// WebTab 的一个标签。
	/// </summary>
	public class WebTabItem : WebControl
	{
		public string Text
		{
			get { object o = ViewState["Text"]; return o == null ? "" : (string)o; }
			set { ViewState["Text"] = value; }
		}

		public string ClientScript
		{
			get { return (string)ViewState["ClientScript"]; }
			set { ViewState["ClientScript"] = value; }
		}

		/// <summary>在 WebTab 中的序号。</summary>
		public int Index
		{
			get
			{
				WebTab tab = Parent as WebTab;
				return tab == null ? -1 : tab.IndexOf(this);
			}
		}
	}
}
