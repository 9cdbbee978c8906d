/*
 * Builds the multi-choice selection dialog page. After a leading markup slice comes Form1, which
 * holds two hidden inputs, a markup slice, the TreeView TvEtype with its six-item pop-up menu, and
 * a trailing markup slice; the closing body and HTML tags follow. Menu items post back through
 * Form1 after they write a command word into TvEtype_Command, and the hidden inputs travel with
 * each post. The first instance fills the static fields that hold the string resource and the
 * source dependency list. FrameworkInitialize sets the resource pointer before it builds the tree,
 * because three slices are read from that resource.
 */
using System.Collections;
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
	public class etypeselectiondialog_aspx : Salary.Web.Common.Etype.EtypeSelectionDialog, IRequiresSessionState
	{
		protected HtmlForm Form1;
		private static object __stringResource;
		private static ArrayList __fileDependencies;
		private static bool __initialized = false;

		public etypeselectiondialog_aspx()
		{
			if (__initialized == false)
			{
				__stringResource = CompiledControlManager.ReadStringResource(typeof(etypeselectiondialog_aspx), 3771, 136);
				ArrayList dependencies = new ArrayList();
				dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Etype\EtypeSelectionDialog.aspx");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			// Server.ScriptTimeout is measured in seconds, and it is applied on every request, not
			// only the first.
			this.Server.ScriptTimeout = 30000000;
		}

		protected override bool SupportAutoEvents
		{
			get
			{
				return false;
			}
		}

		public override string TemplateSourceDirectory
		{
			get
			{
				return RuntimeUtils.GetFullVirtualPath("Common/Etype");
			}
		}

		/// <summary>
		/// As a hidden input inside Form1, its value is posted back with every submission of the
		/// form, including the submissions the menu items trigger.
		/// </summary>
		private Control __BuildControlreturn_etype_string()
		{
			HtmlInputHidden __ctrl = new HtmlInputHidden();
			this.return_etype_string = __ctrl;
			((IAttributeAccessor)__ctrl).SetAttribute("type", "hidden");
			__ctrl.ID = "return_etype_string";
			__ctrl.Name = "return_etype_string";
			return __ctrl;
		}

		/// <summary>
		/// SaveError is a second hidden input posted with the form, placed right after
		/// return_etype_string.
		/// </summary>
		private Control __BuildControlSaveError()
		{
			HtmlInputHidden __ctrl = new HtmlInputHidden();
			this.SaveError = __ctrl;
			((IAttributeAccessor)__ctrl).SetAttribute("type", "hidden");
			__ctrl.ID = "SaveError";
			__ctrl.Name = "SaveError";
			return __ctrl;
		}

		/// <summary>
		/// These are the same six command items as in the selector control: AddAll here, then
		/// AddSelf, RmAll, RmSelf, Clear and ClearAll. Each writes its word into TvEtype_Command
		/// before Form1 is submitted.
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
		/// The menu is 180px wide with z-index 800, so it draws above the tree at z-index 101.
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
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
			this.__BuildControlWebMenuItemAddAll();
			__parser.AddParsedSubObject(this.WebMenuItemAddAll);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
			this.__BuildControlWebmenuitemAdd();
			__parser.AddParsedSubObject(this.WebmenuitemAdd);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
			this.__BuildControlWebmenuitemRmAll();
			__parser.AddParsedSubObject(this.WebmenuitemRmAll);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
			this.__BuildControlWebmenuitemRm();
			__parser.AddParsedSubObject(this.WebmenuitemRm);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
			this.__BuildControlWebmenuitem1();
			__parser.AddParsedSubObject(this.Webmenuitem1);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
			this.__BuildControlWebmenuitem2();
			__parser.AddParsedSubObject(this.Webmenuitem2);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
			return __ctrl;
		}

		/// <summary>
		/// The tree is 440 by 421 pixels at the top-left of its container with a grooved border.
		/// Besides whitespace, its only child control is the pop-up menu.
		/// </summary>
		private Control __BuildControlTvEtype()
		{
			Fetch.WebControls.TreeView __ctrl = new Fetch.WebControls.TreeView();
			this.TvEtype = __ctrl;
			__ctrl.ID = "TvEtype";
			((IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX:101;LEFT:0px;OVERFLOW:auto;POSITION:absolute;TOP:0px");
			__ctrl.LeftStep = 20;
			__ctrl.BeginLeft = 1;
			__ctrl.Width = Unit.Parse("440px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Height = Unit.Parse("421px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.BorderColor = System.Drawing.Color.DimGray;
			__ctrl.BorderStyle = BorderStyle.Groove;
			__ctrl.BorderWidth = Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
			this.__BuildControlPopMenu();
			__parser.AddParsedSubObject(this.PopMenu);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t"));
			return __ctrl;
		}

		private Control __BuildControlForm1()
		{
			HtmlForm __ctrl = new HtmlForm();
			this.Form1 = __ctrl;
			__ctrl.ID = "Form1";
			__ctrl.Method = "post";
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
			this.__BuildControlreturn_etype_string();
			__parser.AddParsedSubObject(this.return_etype_string);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
			this.__BuildControlSaveError();
			__parser.AddParsedSubObject(this.SaveError);
			// The slices 0–263 and 263–733 of the resource wrap the tree, and the first ends where
			// the second starts. The third argument marks the first slice as ASCII-only.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 263, true));
			this.__BuildControlTvEtype();
			__parser.AddParsedSubObject(this.TvEtype);
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(263, 470, false));
			return __ctrl;
		}

		private void __BuildControlTree(Control __ctrl)
		{
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			// This slice starts at 733, right where the form's closing slice ends (263 + 470 =
			// 733), and runs 1327 characters.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(733, 1327, false));
			// Form1 gets all of its children before it is attached, so the whole form subtree
			// enters the page in one step.
			this.__BuildControlForm1();
			__parser.AddParsedSubObject(this.Form1);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}

		protected override void FrameworkInitialize()
		{
			// 2060 is the end of the furthest slice read (733 + 1327), so every slice lies inside
			// the pointer's range.
			SetStringResourcePointer(__stringResource, 2060);
			__BuildControlTree(this);
			FileDependencies = __fileDependencies;
			// Posted view state is checked against a MAC, so view state that was altered is
			// rejected.
			EnableViewStateMac = true;
		}

		public override int GetTypeHashCode()
		{
			// The value is fixed, so every instance of this page reports the same type hash.
			return -1714660446;
		}
	}
}
