// Stand-in for Infragistics NetAdvantage UltraWebListbar (commercial; not served by any registry).
// A list bar of groups of items: each group renders as a header and, when expanded, its items;
// an item with TargetUrl is a link, any other item posts back and raises ItemClicked.
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.UltraWebListbar
{
	public enum AllowGroupMoving { No, OnClient, OnServer }
	public enum ItemIconStyle { Large, Small, CheckboxIcons, CommonStatusIcons }
	public enum ViewType { Standard, OutlookView, ExplorerBar }

	public class HeaderStyle
	{
		private string _left, _right, _indicator;
		private Infragistics.WebUI.Shared.Style _style = new Infragistics.WebUI.Shared.Style();

		public string LeftCornerImage { get { return _left; } set { _left = value; } }
		public string RightCornerImage { get { return _right; } set { _right = value; } }
		public string ExpansionIndicatorImage { get { return _indicator; } set { _indicator = value; } }
		public Infragistics.WebUI.Shared.Style Style { get { return _style; } set { _style = value; } }
	}

	public class HeaderAppearance
	{
		private HeaderStyle _collapsed = new HeaderStyle(), _expanded = new HeaderStyle();

		public HeaderStyle CollapsedAppearance { get { return _collapsed; } set { _collapsed = value; } }
		public HeaderStyle ExpandedAppearance { get { return _expanded; } set { _expanded = value; } }
	}

	public class ClientSideEvents
	{
		private string _afterItemSelected;

		/// <summary>Name of a client function called as f(listbarId, itemKey) before an item's default action.</summary>
		public string AfterItemSelected { get { return _afterItemSelected; } set { _afterItemSelected = value; } }
	}

	public class AutoPostBack
	{
		private bool _clicked, _expanded, _collapsed;

		public bool GroupClicked { get { return _clicked; } set { _clicked = value; } }
		public bool GroupExpanded { get { return _expanded; } set { _expanded = value; } }
		public bool GroupCollapsed { get { return _collapsed; } set { _collapsed = value; } }
	}

	public class Item : KeyedObjectBase
	{
		private string _text = "", _targetUrl;

		public string Text { get { return _text; } set { _text = value; } }
		public string TargetUrl { get { return _targetUrl; } set { _targetUrl = value; } }
	}

	/// <summary>Items of a group; enumerating walks a copy, so items can be removed meanwhile.</summary>
	public class Items : IEnumerable
	{
		private ArrayList _list = new ArrayList();

		public int Count { get { return _list.Count; } }
		public Item this[int index] { get { return (Item)_list[index]; } set { _list[index] = value; } }
		public Item Add(Item item) { _list.Add(item); return item; }
		public void Remove(Item item) { _list.Remove(item); }
		public IEnumerator GetEnumerator() { return ((ArrayList)_list.Clone()).GetEnumerator(); }
	}

	public class Group : KeyedObjectBase
	{
		private string _text = "", _itemAlign, _textAlign;
		private bool _expanded = true;
		private ItemIconStyle _iconStyle;
		private Items _items = new Items();
		private HeaderAppearance _header = new HeaderAppearance();

		public string Text { get { return _text; } set { _text = value; } }
		public string ItemAlign { get { return _itemAlign; } set { _itemAlign = value; } }
		public string TextAlign { get { return _textAlign; } set { _textAlign = value; } }
		public bool Expanded { get { return _expanded; } set { _expanded = value; } }
		public ItemIconStyle ItemIconStyle { get { return _iconStyle; } set { _iconStyle = value; } }
		public Items Items { get { return _items; } }
		public HeaderAppearance HeaderAppearance { get { return _header; } set { _header = value; } }
	}

	public class Groups : IEnumerable
	{
		private ArrayList _list = new ArrayList();

		public int Count { get { return _list.Count; } }
		public Group this[int index] { get { return (Group)_list[index]; } }
		public Group Add(Group g) { _list.Add(g); return g; }
		public void Remove(Group g) { _list.Remove(g); }
		public IEnumerator GetEnumerator() { return ((ArrayList)_list.Clone()).GetEnumerator(); }
	}

	public class WebListbarItemEvent : EventArgs
	{
		private Item _item;
		private Group _group;

		public WebListbarItemEvent(Group group, Item item) { _group = group; _item = item; }
		public Item Item { get { return _item; } }
		public Group Group { get { return _group; } }
	}

	public delegate void ItemClickedEventHandler(object sender, WebListbarItemEvent e);

	public class UltraWebListbar : WebControl, IPostBackEventHandler
	{
		private Groups _groups = new Groups();
		private ClientSideEvents _clientSideEvents = new ClientSideEvents();
		private AutoPostBack _autoPostBack = new AutoPostBack();
		private AllowGroupMoving _allowGroupMoving;
		private bool _mergeStyles;
		private ItemIconStyle _iconStyle;
		private Unit _groupSpacing, _barWidth;
		private ViewType _viewType;
		private Infragistics.WebUI.Shared.Style _groupStyle, _itemStyle, _itemHoverStyle, _itemSelectedStyle;
		private HeaderAppearance _headerAppearance = new HeaderAppearance();

		public event ItemClickedEventHandler ItemClicked;

		public UltraWebListbar() : base(HtmlTextWriterTag.Div)
		{
		}

		public Groups Groups { get { return _groups; } }
		public ClientSideEvents ClientSideEvents { get { return _clientSideEvents; } }
		public AutoPostBack AutoPostBack { get { return _autoPostBack; } }
		public AllowGroupMoving AllowGroupMoving { get { return _allowGroupMoving; } set { _allowGroupMoving = value; } }
		public bool MergeStyles { get { return _mergeStyles; } set { _mergeStyles = value; } }
		public ItemIconStyle ItemIconStyle { get { return _iconStyle; } set { _iconStyle = value; } }
		public Unit GroupSpacing { get { return _groupSpacing; } set { _groupSpacing = value; } }
		public Unit BarWidth { get { return _barWidth; } set { _barWidth = value; } }
		public ViewType ViewType { get { return _viewType; } set { _viewType = value; } }
		public Infragistics.WebUI.Shared.Style DefaultGroupStyle { get { return _groupStyle; } set { _groupStyle = value; } }
		public Infragistics.WebUI.Shared.Style DefaultItemStyle { get { return _itemStyle; } set { _itemStyle = value; } }
		public Infragistics.WebUI.Shared.Style DefaultItemHoverStyle { get { return _itemHoverStyle; } set { _itemHoverStyle = value; } }
		public Infragistics.WebUI.Shared.Style DefaultItemSelectedStyle { get { return _itemSelectedStyle; } set { _itemSelectedStyle = value; } }
		public HeaderAppearance DefaultGroupHeaderAppearance { get { return _headerAppearance; } set { _headerAppearance = value; } }

		/// <summary>eventArgument is "groupIndex:itemIndex".</summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			string[] p = eventArgument.Split(':');
			int g, i;
			if (p.Length != 2 || !int.TryParse(p[0], out g) || !int.TryParse(p[1], out i)) return;
			if (g < 0 || g >= _groups.Count || i < 0 || i >= _groups[g].Items.Count) return;
			if (ItemClicked != null) ItemClicked(this, new WebListbarItemEvent(_groups[g], _groups[g].Items[i]));
		}

		/// <summary>
		/// Group headers only toggle on the client with fixed colours. Styles, header appearances,
		/// ViewType, BarWidth, GroupSpacing and the AutoPostBack settings are stored but never read
		/// when rendering, unlike Infragistics' UltraWebListbar, which draws with them.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			for (int g = 0; g < _groups.Count; g++)
			{
				Group group = _groups[g];
				string body = ClientID + "_g" + g;
				writer.Write("<div class=\"ListbarGroup\" style=\"cursor:pointer;font-weight:bold;padding:3px;background-color:#8fbada;color:#fff\" onclick=\"var b=document.getElementById('" + body + "');b.style.display=b.style.display=='none'?'block':'none';\">");
				writer.WriteEncodedText(group.Text);
				writer.Write("</div><div id=\"" + body + "\" style=\"display:" + (group.Expanded ? "block" : "none") + "\">");
				for (int i = 0; i < group.Items.Count; i++)
				{
					Item item = group.Items[i];
					string before = ClientSideEvents.AfterItemSelected;
					string pre = (before == null || before == "") ? "" :
						"if(window." + before + "&&" + before + "('" + ClientID + "','" + HttpUtility.HtmlAttributeEncode(item.Key) + "')===false)return false;";
					string href = item.TargetUrl != null && item.TargetUrl != "" ? ResolveUrl(item.TargetUrl)
						: "javascript:" + Page.ClientScript.GetPostBackEventReference(this, g + ":" + i);
					writer.Write("<div class=\"ListbarItem\" style=\"padding:2px 8px\"><a href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\" onclick=\"" + HttpUtility.HtmlAttributeEncode(pre) + "\">");
					writer.WriteEncodedText(item.Text);
					writer.Write("</a></div>");
				}
				writer.Write("</div>");
			}
		}
	}
}
