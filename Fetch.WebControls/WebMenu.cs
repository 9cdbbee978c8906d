/*
 * Renders menus as nested divs. With IsHorz set, a WebMenu is a bar; otherwise it is a hidden,
 * absolutely placed div of class FetchPopMenu that the shared Fetch_WebMenu_Show moves to the
 * mouse and shows, and that any document click hides again. WebMenu sets each item's Horizontal
 * flag just before rendering it. An item with sub items writes them into a hidden absolute div as
 * its last child, which its mouseover and mouseout handlers show and hide, and sub items always
 * render vertically. WebMenu skips children that are not WebMenuItem.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fetch.WebControls.WebMenu
{
	public enum ItemStyle
	{
		Command,
		Separator,
		/// <summary>分隔线（同 Separator）。</summary>
		Split = Separator,
		/// <summary>列表项（同 Command）。</summary>
		ListItem = Command
	}

	/// <summary>
	/// 菜单。IsHorz 为横向菜单条（各项横排，子项悬停展开）；否则为弹出菜单，
	/// 由 Fetch_WebMenu_Show(id,event) 在鼠标处显示，点别处收起。
	/// 子控件为 WebMenuItem。
	/// </summary>
	[ParseChildren(false)]
	public class WebMenu : WebControl
	{
		public WebMenu() : base(HtmlTextWriterTag.Div)
		{
		}

		public bool IsHorz
		{
			get { object o = ViewState["IsHorz"]; return o == null ? false : (bool)o; }
			set { ViewState["IsHorz"] = value; }
		}

		public string CssFile
		{
			get { return (string)ViewState["CssFile"]; }
			set { ViewState["CssFile"] = value; }
		}

		/// <summary>为 true 时引用 CssFile 的样式，否则用内置样式。</summary>
		public bool CssVisible
		{
			get { object o = ViewState["CssVisible"]; return o == null ? true : (bool)o; }
			set { ViewState["CssVisible"] = value; }
		}

		public int ZIndex
		{
			get { object o = ViewState["ZIndex"]; return o == null ? 100 : (int)o; }
			set { ViewState["ZIndex"] = value; }
		}

		public string Left
		{
			get { return (string)ViewState["Left"]; }
			set { ViewState["Left"] = value; }
		}

		public string Top
		{
			get { return (string)ViewState["Top"]; }
			set { ViewState["Top"] = value; }
		}

		internal static void RegisterScript(Page page)
		{
			// Registered under one type and key, so the script is written once per page however
			// many menus there are. Fetch_WebMenu_Show stops the click from bubbling; otherwise
			// the document click handler would hide the menu it has just shown. It returns false
			// to cancel the default action.
			page.ClientScript.RegisterClientScriptBlock(typeof(WebMenu), "Fetch_WebMenu",
				"<script type=\"text/javascript\">\n" +
				"function Fetch_WebMenu_Show(id,e){e=e||window.event;var m=document.getElementById(id);if(!m)return true;" +
				"m.style.left=(e.pageX||e.clientX)+'px';m.style.top=(e.pageY||e.clientY)+'px';m.style.display='block';" +
				"if(e.stopPropagation)e.stopPropagation();e.cancelBubble=true;return false;}\n" +
				"document.addEventListener?document.addEventListener('click',function(){var a=document.querySelectorAll('div.FetchPopMenu');for(var i=0;i<a.length;i++)a[i].style.display='none';}):0;\n" +
				"</script>\n");
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (Page != null) RegisterScript(Page);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			// z-index defaults to 100 when ZIndex is unset.
			writer.AddStyleAttribute("z-index", ZIndex.ToString());
			if (IsHorz)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, "FetchMenuBar");
			}
			else
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, "FetchPopMenu");
				writer.AddStyleAttribute("position", "absolute");
				writer.AddStyleAttribute("display", "none");
				writer.AddStyleAttribute("background-color", "#f6f6f6");
				writer.AddStyleAttribute("border", "1px solid #888");
				// Left and Top are taken as bare numbers, and px is appended to them.
				if (Left != null) writer.AddStyleAttribute("left", Left + "px");
				if (Top != null) writer.AddStyleAttribute("top", Top + "px");
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// CssFile is written into href as given, without resolving a "~" path.
			if (CssVisible && CssFile != null && CssFile != "")
				writer.Write("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + CssFile + "\" />");
			base.Render(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			foreach (Control c in Controls)
			{
				WebMenuItem item = c as WebMenuItem;
				if (item == null) continue;
				// Horizontal is set here just before each item renders; an item rendered outside a
				// WebMenu keeps its own value, false by default.
				item.Horizontal = IsHorz;
				item.RenderControl(writer);
			}
		}
	}

	/// <summary>
	/// 菜单项：点击时执行 ClientScript；子控件中的 WebMenuItem 为下级菜单。
	/// </summary>
	[ParseChildren(false)]
	public class WebMenuItem : WebControl
	{
		internal bool Horizontal;

		public WebMenuItem() : base(HtmlTextWriterTag.Div)
		{
		}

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

		public ItemStyle MenuItemStyle
		{
			get { object o = ViewState["MenuItemStyle"]; return o == null ? ItemStyle.Command : (ItemStyle)o; }
			set { ViewState["MenuItemStyle"] = value; }
		}

		/// <summary>下级菜单项：子控件中的 WebMenuItem，以及子控件中的 WebMenu 的各项。</summary>
		private System.Collections.ArrayList SubItems
		{
			get
			{
				System.Collections.ArrayList a = new System.Collections.ArrayList();
				foreach (Control c in Controls)
				{
					// Items of a nested WebMenu are flattened into this item's submenu, and that
					// WebMenu's own settings are not applied. The list is rebuilt on each access.
					if (c is WebMenuItem) a.Add(c);
					else if (c is WebMenu) foreach (Control d in c.Controls) if (d is WebMenuItem) a.Add(d);
				}
				return a;
			}
		}

		private bool HasSubItems
		{
			get { return SubItems.Count > 0; }
		}

		protected override void Render(HtmlTextWriter writer)
		{
			if (MenuItemStyle == ItemStyle.Separator)
			{
				// A separator renders no id, attributes or children.
				writer.Write(Horizontal ? "<span class=\"FetchMenuSeparator\"> | </span>" : "<hr class=\"FetchMenuSeparator\" />");
				return;
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			if (Horizontal)
			{
				writer.AddStyleAttribute("display", "inline-block");
				writer.AddStyleAttribute("position", "relative");
			}
			writer.AddStyleAttribute("padding", "2px 8px");
			writer.AddStyleAttribute("cursor", "pointer");
			if (CssClass != "") writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
			foreach (string k in Attributes.Keys) writer.AddAttribute(k, Attributes[k]);
			if (HasSubItems)
			{
				// The handlers use lastChild, which is the submenu div because it is written last
				// inside this div.
				writer.AddAttribute("onmouseover", "var s=this.lastChild;if(s&&s.style)s.style.display='block';");
				writer.AddAttribute("onmouseout", "var s=this.lastChild;if(s&&s.style)s.style.display='none';");
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// The click script sits on the text span only. The submenu is a sibling of the span,
			// so clicking a sub item does not run this item's script.
			writer.AddAttribute("onclick", (ClientScript == null ? "" : ClientScript));
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			writer.WriteEncodedText(Text);
			writer.RenderEndTag();
			if (HasSubItems)
			{
				writer.AddStyleAttribute("display", "none");
				writer.AddStyleAttribute("position", "absolute");
				writer.AddStyleAttribute("background-color", "#f6f6f6");
				writer.AddStyleAttribute("border", "1px solid #888");
				writer.AddStyleAttribute("min-width", "120px");
				writer.AddStyleAttribute("z-index", "1000");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				foreach (WebMenuItem sub in SubItems)
				{
					// Sub items inside a dropdown always render vertically.
					sub.Horizontal = false;
					sub.RenderControl(writer);
				}
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}
}
