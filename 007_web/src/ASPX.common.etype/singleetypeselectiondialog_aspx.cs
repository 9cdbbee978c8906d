/*
 * Builds a single-selection dialog page. A leading markup slice comes first, then Form1, which
 * holds one hidden input and a table whose only cell contains the TreeView TvEtype. A click on a
 * tree node sets a client variable Command to 'select' and submits Form1, and no pop-up menu is
 * attached. The first instance sets the static fields that hold the string resource and the
 * source-file dependency list.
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
using WebApp.Web.Compilation.Runtime;
namespace ASPX.common.etype
{
	[CompilerGlobalScope]
	public class singleetypeselectiondialog_aspx : Salary.Web.Common.Etype.SingleEtypeSelectionDialog, IRequiresSessionState
	{
		protected HtmlForm Form1;
		private static object __stringResource;
		private static ArrayList __fileDependencies;
		private static bool __initialized = false;

		public singleetypeselectiondialog_aspx()
		{
			if (__initialized == false)
			{
				__stringResource = CompiledControlManager.ReadStringResource(typeof(singleetypeselectiondialog_aspx), 3771, 137);
				ArrayList dependencies = new ArrayList();
				dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Etype\SingleEtypeSelectionDialog.aspx");
				__fileDependencies = dependencies;
				__initialized = true;
			}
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
		/// This hidden input is posted back with Form1 on every tree click, carrying whatever value
		/// it holds at that moment.
		/// </summary>
		private Control __BuildControlreturn_etype_string()
		{
			HtmlInputHidden __ctrl = new HtmlInputHidden();
			this.return_etype_string = __ctrl;
			__ctrl.ID = "return_etype_string";
			((IAttributeAccessor)__ctrl).SetAttribute("type", "hidden");
			__ctrl.Name = "return_etype_string";
			return __ctrl;
		}

		private Control __BuildControlTvEtype()
		{
			Fetch.WebControls.TreeView __ctrl = new Fetch.WebControls.TreeView();
			this.TvEtype = __ctrl;
			__ctrl.ID = "TvEtype";
			((IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 101; LEFT: 0px; OVERFLOW: auto; POSITION: absolute; TOP: 0px");
			__ctrl.BorderWidth = Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.BorderStyle = BorderStyle.Groove;
			// Unlike the menu-driven dialogs, the click script assigns a script variable named
			// Command rather than a form field's value, then submits Form1. PopMenuId is empty, so
			// the tree gets no menu id.
			__ctrl.ClientOnClick = "Command='select';Form1.submit();";
			__ctrl.PopMenuId = "";
			__ctrl.BorderColor = System.Drawing.Color.DimGray;
			// The 100% height fills the enclosing cell, whose table is also 100% high, and the
			// 439px width fits inside the 440px table.
			__ctrl.Height = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Width = Unit.Parse("439px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.BeginLeft = 1;
			__ctrl.LeftStep = 20;
			return __ctrl;
		}

		private Control __BuildControlForm1()
		{
			HtmlForm __ctrl = new HtmlForm();
			this.Form1 = __ctrl;
			__ctrl.ID = "Form1";
			__ctrl.Method = "post";
			this.__BuildControlreturn_etype_string();
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(this.return_etype_string);
			__parser.AddParsedSubObject(new LiteralControl(" \r\n<TABLE id=Table1 \r\nstyle=\"Z-INDEX: 101; LEFT: 0px; OVERFLOW: hidden; POSITION: absolute; TOP: 0px\" \r\nheight=100% cellSpacing=0 cellPadding=0 width=440 border=0 >\r\n  <TR>\r\n    <TD>"));
			this.__BuildControlTvEtype();
			__parser.AddParsedSubObject(this.TvEtype);
			__parser.AddParsedSubObject(new LiteralControl("</TD></TR></TABLE>"));
			return __ctrl;
		}

		private void __BuildControlTree(Control __ctrl)
		{
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			// Only one slice (0 to 998) is read, which matches the 998 passed to
			// SetStringResourcePointer.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 998, false));
			this.__BuildControlForm1();
			__parser.AddParsedSubObject(this.Form1);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}

		protected override void FrameworkInitialize()
		{
			SetStringResourcePointer(__stringResource, 998);
			__BuildControlTree(this);
			FileDependencies = __fileDependencies;
			// This enables MAC checking of posted view state, as in the other dialog pages.
			EnableViewStateMac = true;
		}

		public override int GetTypeHashCode()
		{
			return 373364353;
		}
	}
}
