/*
 * Builds the control tree of a user control that shows a hidden pop-up panel for choosing items
 * from a tree. A hidden iframe and the panel PnlMain come first. The panel holds the TreeView
 * TvEtype, a resource-based markup slice and two text buttons. TvEtype holds the WebMenu PopMenu
 * with six items, and each item writes a command word into the client element TvEtype_Command and
 * submits Form1, so the server handles each choice after post-back. Each builder stores its
 * control in its inherited field before the parent adds it, so every field is set once
 * FrameworkInitialize returns.
 */
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using Fetch.WebControls;
using Fetch.WebControls.WebMenu;
using WebApp.Web.Compilation.Runtime;
namespace ASPX.common.etype
{
	[CompilerGlobalScope]
	public class etypeselecter_ascx : Salary.Web.Common.Etype.EtypeSelecter
	{
		private static object __stringResource;
		private static bool __initialized = false;

		/// <summary>
		/// Only the first instance reads the string resource, and later instances reuse the static
		/// copy. No file-dependency list is kept here, unlike the page classes.
		/// </summary>
		public etypeselecter_ascx()
		{
			if (__initialized == false)
			{
				__stringResource = CompiledControlManager.ReadStringResource(typeof(etypeselecter_ascx), 3771, 138);
				__initialized = true;
			}
		}

		/// <summary>
		/// False turns off name-based wiring of handlers such as Page_Load, so any handler has to
		/// be attached explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// This is the base directory used when relative URLs of this control are resolved, for
		/// example through ResolveUrl.
		/// </summary>
		public override string TemplateSourceDirectory
		{
			get
			{
				return RuntimeUtils.GetFullVirtualPath("Common/Etype");
			}
		}

		/// <summary>
		/// The iframe renders hidden, with a blank source and no border or scrollbars. At 447 by
		/// 487 pixels it nearly matches PnlMain's 448 by 487. Both start hidden, so neither shows
		/// until client script changes its visibility.
		/// </summary>
		private Control __BuildControlifr_DivParent()
		{
			HtmlGenericControl __ctrl = new HtmlGenericControl("iframe");
			this.ifr_DivParent = __ctrl;
			__ctrl.ID = "ifr_DivParent";
			((IAttributeAccessor)__ctrl).SetAttribute("src", "about:blank");
			((IAttributeAccessor)__ctrl).SetAttribute("style", "VISIBILITY:hidden;POSITION:absolute;BACKGROUND-COLOR:transparent");
			((IAttributeAccessor)__ctrl).SetAttribute("frameborder", "no");
			((IAttributeAccessor)__ctrl).SetAttribute("scrolling", "no");
			((IAttributeAccessor)__ctrl).SetAttribute("width", "447");
			((IAttributeAccessor)__ctrl).SetAttribute("height", "487");
			((IAttributeAccessor)__ctrl).SetAttribute("noresize", "");
			((IAttributeAccessor)__ctrl).SetAttribute("marginheight", "0");
			((IAttributeAccessor)__ctrl).SetAttribute("marginwidth", "0");
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new LiteralControl("\r\n"));
			return __ctrl;
		}

		/// <summary>
		/// All six menu builders follow one pattern: store the item in its field, give it an ID and
		/// a caption, and give it a client script that puts a command word into TvEtype_Command and
		/// posts Form1. This item sends AddAll, and the others send AddSelf, RmAll, RmSelf, Clear
		/// and ClearAll. That word is all the server receives to tell the items apart.
		/// </summary>
		private Control __BuildControlWebMenuItemAddAll()
		{
			Fetch.WebControls.WebMenu.WebMenuItem __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
			this.WebMenuItemAddAll = __ctrl;
			__ctrl.ID = "WebMenuItemAddAll";
			__ctrl.Text = "选择本类及子类";
			__ctrl.ClientScript = "TvEtype_Command.value='AddAll';Form1.submit();";
			return __ctrl;
		}

		private Control __BuildControlWebmenuitemAdd()
		{
			Fetch.WebControls.WebMenu.WebMenuItem __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
			this.WebmenuitemAdd = __ctrl;
			__ctrl.ID = "WebmenuitemAdd";
			__ctrl.Text = "选择本类";
			__ctrl.ClientScript = "TvEtype_Command.value='AddSelf';Form1.submit();";
			return __ctrl;
		}

		private Control __BuildControlWebmenuitemRmAll()
		{
			Fetch.WebControls.WebMenu.WebMenuItem __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
			this.WebmenuitemRmAll = __ctrl;
			__ctrl.ID = "WebmenuitemRmAll";
			__ctrl.Text = "不选本类及子类";
			__ctrl.ClientScript = "TvEtype_Command.value='RmAll';Form1.submit();";
			return __ctrl;
		}

		private Control __BuildControlWebmenuitemRm()
		{
			Fetch.WebControls.WebMenu.WebMenuItem __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
			this.WebmenuitemRm = __ctrl;
			__ctrl.ID = "WebmenuitemRm";
			__ctrl.Text = "不选本类";
			__ctrl.ClientScript = "TvEtype_Command.value='RmSelf';Form1.submit();";
			return __ctrl;
		}

		private Control __BuildControlWebmenuitem1()
		{
			Fetch.WebControls.WebMenu.WebMenuItem __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
			this.Webmenuitem1 = __ctrl;
			__ctrl.ID = "Webmenuitem1";
			__ctrl.Text = "清除本类状态";
			__ctrl.ClientScript = "TvEtype_Command.value='Clear';Form1.submit();";
			return __ctrl;
		}

		private Control __BuildControlWebmenuitem2()
		{
			Fetch.WebControls.WebMenu.WebMenuItem __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
			this.Webmenuitem2 = __ctrl;
			__ctrl.ID = "Webmenuitem2";
			__ctrl.Text = "清除本类及子类状态";
			__ctrl.ClientScript = "TvEtype_Command.value='ClearAll';Form1.submit();";
			return __ctrl;
		}

		/// <summary>
		/// The menu is 180px wide with z-index 800, above the tree (100) and the buttons (103,
		/// 104), so it draws over them. Items are added in menu order with whitespace literals
		/// between them.
		/// </summary>
		private Control __BuildControlPopMenu()
		{
			Fetch.WebControls.WebMenu.WebMenu __ctrl = new Fetch.WebControls.WebMenu.WebMenu();
			this.PopMenu = __ctrl;
			__ctrl.ID = "PopMenu";
			__ctrl.Width = Unit.Parse("180px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssVisible = false;
			__ctrl.CssFile = "/css/c1menus_OfficeXP.css";
			__ctrl.ZIndex = 800;
			__ctrl.Visible = true;
			__ctrl.Top = "0";
			__ctrl.Left = "0";
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
			this.__BuildControlWebMenuItemAddAll();
			__parser.AddParsedSubObject(this.WebMenuItemAddAll);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
			this.__BuildControlWebmenuitemAdd();
			__parser.AddParsedSubObject(this.WebmenuitemAdd);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
			this.__BuildControlWebmenuitemRmAll();
			__parser.AddParsedSubObject(this.WebmenuitemRmAll);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
			this.__BuildControlWebmenuitemRm();
			__parser.AddParsedSubObject(this.WebmenuitemRm);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
			this.__BuildControlWebmenuitem1();
			__parser.AddParsedSubObject(this.Webmenuitem1);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
			this.__BuildControlWebmenuitem2();
			__parser.AddParsedSubObject(this.Webmenuitem2);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
			return __ctrl;
		}

		/// <summary>
		/// The tree sits 24px below the panel top and is 418px high, so its bottom is at 24 + 418 =
		/// 442px, above the buttons at 455px. PopMenu is added as the tree's child control.
		/// </summary>
		private Control __BuildControlTvEtype()
		{
			Fetch.WebControls.TreeView __ctrl = new Fetch.WebControls.TreeView();
			this.TvEtype = __ctrl;
			__ctrl.ID = "TvEtype";
			((IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 100; LEFT: -1px; OVERFLOW: auto; POSITION: absolute; TOP: 24px");
			__ctrl.BorderWidth = Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.BorderColor = System.Drawing.Color.DimGray;
			__ctrl.BorderStyle = BorderStyle.Solid;
			__ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
			__ctrl.Height = Unit.Parse("418px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Width = Unit.Parse("446px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.LeftStep = 20;
			__ctrl.BeginLeft = 1;
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
			this.__BuildControlPopMenu();
			__parser.AddParsedSubObject(this.PopMenu);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t"));
			return __ctrl;
		}

		/// <summary>
		/// The confirm button starts at left 132px and is 77px wide, so it ends at 209px. The
		/// cancel button starts at 238px, which leaves a 29px gap. No click handler is attached
		/// here.
		/// </summary>
		private Control __BuildControlTextButton1()
		{
			Fetch.WebControls.TextButton __ctrl = new Fetch.WebControls.TextButton();
			this.TextButton1 = __ctrl;
			__ctrl.ID = "TextButton1";
			((IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 103; LEFT: 132px; POSITION: absolute; TOP: 455px; TEXT-ALIGN: center");
			__ctrl.Width = Unit.Parse("77px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Text = "确  认";
			return __ctrl;
		}

		private Control __BuildControlTextButton2()
		{
			Fetch.WebControls.TextButton __ctrl = new Fetch.WebControls.TextButton();
			this.TextButton2 = __ctrl;
			__ctrl.ID = "TextButton2";
			((IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 104; LEFT: 238px; POSITION: absolute; TOP: 455px; TEXT-ALIGN: center");
			__ctrl.Width = Unit.Parse("77px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Text = "取  消";
			return __ctrl;
		}

		/// <summary>
		/// The panel is 448 by 487 pixels at left 29px and top 14px, and it starts hidden. It uses
		/// the PopWin CSS class with a 2px outset border, and its 10pt font applies to any contents
		/// that do not set their own.
		/// </summary>
		private Control __BuildControlPnlMain()
		{
			System.Web.UI.WebControls.Panel __ctrl = new System.Web.UI.WebControls.Panel();
			this.PnlMain = __ctrl;
			__ctrl.ID = "PnlMain";
			((IAttributeAccessor)__ctrl).SetAttribute("style", "LEFT:29px;VISIBILITY:hidden;POSITION:absolute;TOP:14px");
			__ctrl.Width = Unit.Parse("448px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Font.Size = FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Height = Unit.Parse("487px", System.Globalization.CultureInfo.InvariantCulture);
			((IAttributeAccessor)__ctrl).SetAttribute("MS_POSITIONING", "GridLayout");
			__ctrl.CssClass = "PopWin";
			__ctrl.BorderStyle = BorderStyle.Outset;
			__ctrl.BorderColor = System.Drawing.Color.DimGray;
			__ctrl.BorderWidth = Unit.Parse("2px", System.Globalization.CultureInfo.InvariantCulture);
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t"));
			this.__BuildControlTvEtype();
			__parser.AddParsedSubObject(this.TvEtype);
			// This markup slice, offset 0 and length 422, sits between the tree and the first
			// button.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 422, false));
			this.__BuildControlTextButton1();
			__parser.AddParsedSubObject(this.TextButton1);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t"));
			this.__BuildControlTextButton2();
			__parser.AddParsedSubObject(this.TextButton2);
			__parser.AddParsedSubObject(new LiteralControl("\r\n"));
			return __ctrl;
		}

		private void __BuildControlTree(Control __ctrl)
		{
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			// The stylesheet link is written as plain text with a relative path, so the browser
			// resolves it against the URL of the hosting page, not against this control's
			// directory.
			__parser.AddParsedSubObject(new LiteralControl("\r\n<LINK href=\"../../css/button.css\" rel=\"stylesheet\">\r\n"));
			this.__BuildControlifr_DivParent();
			__parser.AddParsedSubObject(this.ifr_DivParent);
			__parser.AddParsedSubObject(new LiteralControl("\r\n"));
			this.__BuildControlPnlMain();
			__parser.AddParsedSubObject(this.PnlMain);
			__parser.AddParsedSubObject(new LiteralControl("\r\n"));
		}

		protected override void FrameworkInitialize()
		{
			// 422 is the end of the only resource slice read (0 + 422).
			SetStringResourcePointer(__stringResource, 422);
			__BuildControlTree(this);
		}
	}
}
