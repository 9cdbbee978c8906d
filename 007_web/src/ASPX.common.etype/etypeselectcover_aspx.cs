/*
 * Builds the page that inherits EtypeSelectCover. The page holds a leading markup slice read from
 * a shared string resource, then an empty post-back form Form1, then the closing body and HTML
 * tags. The first instance loads the string resource and the source-file dependency list into
 * static fields, and every later instance reuses them. FrameworkInitialize sets the resource
 * pointer before it builds the tree, because the leading slice is read from that resource.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.WebControls;
using Fetch.WebControls.WebMenu;
using WebApp.Web.Compilation.Runtime;
namespace ASPX.common.etype
{
	[CompilerGlobalScope]
	public class etypeselectcover_aspx : Salary.Web.Common.Etype.EtypeSelectCover, IRequiresSessionState
	{
		protected HtmlForm Form1;
		private static object __stringResource;
		private static ArrayList __fileDependencies;
		private static bool __initialized = false;

		public etypeselectcover_aspx()
		{
			if (__initialized == false)
			{
				__stringResource = CompiledControlManager.ReadStringResource(typeof(etypeselectcover_aspx), 3771, 135);
				ArrayList dependencies = new ArrayList();
				dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Etype\EtypeSelectCover.aspx");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			// ScriptTimeout is measured in seconds, so this raises the request time limit far
			// beyond any normal request. It is set on every instance, not only the first.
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

		private Control __BuildControlForm1()
		{
			HtmlForm __ctrl = new HtmlForm();
			this.Form1 = __ctrl;
			__ctrl.ID = "Form1";
			__ctrl.Method = "post";
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
			return __ctrl;
		}

		private void __BuildControlTree(Control __ctrl)
		{
			IParserAccessor __parser = (IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1452, false));
			this.__BuildControlForm1();
			__parser.AddParsedSubObject(this.Form1);
			__parser.AddParsedSubObject(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}

		protected override void FrameworkInitialize()
		{
			// The 1452 equals the end of the only slice read below (0 + 1452), so that slice lies
			// inside the pointer's range.
			SetStringResourcePointer(__stringResource, 1452);
			__BuildControlTree(this);
			FileDependencies = __fileDependencies;
			EnableViewStateMac = true;
		}

		public override int GetTypeHashCode()
		{
			return -654372195;
		}
	}
}
