/*
 * Builds the control tree of a post-back page on top of Salary.Web.UIP.DownloadText. The form
 * holds a hidden TxtXml field, a btnSend TextButton whose client script calls Save(), and a
 * DataIsland literal placed between markup text from a shared string resource and a closing </XML>
 * tag. The constructor fills the static resource and dependency fields once per type.
 * FrameworkInitialize then points the page at that resource before building the tree, because the
 * resource-based literals read from it.
 */
namespace ASPX.uip
{
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class downloadtext_aspx : Salary.Web.UIP.DownloadText, System.Web.SessionState.IRequiresSessionState
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		private static object __stringResource;
		private static System.Collections.ArrayList __fileDependencies;
		public downloadtext_aspx()
		{
			// The static fields are filled only on the first construction; later instances reuse
			// the same resource and dependency list.
			if ((__initialized == false)) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(downloadtext_aspx), 3771, 286);
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\UIP\\DownloadT" +
					"ext.aspx");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			// Set on every instance, not only the first; the value is in seconds, so requests to
			// this page practically never time out.
			this.Server.ScriptTimeout = 30000000;
		}
		/// <summary>
		/// False means page events are not wired to handlers by method name.
		/// </summary>
		protected override bool SupportAutoEvents {
			get {
				return false;
			}
		}
		public override string TemplateSourceDirectory {
			get {
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("UIP");
			}
		}
		private System.Web.UI.Control __BuildControlTxtXml()
		{
			 System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
			__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
			// The field is assigned before returning because the caller adds this.TxtXml to the
			// form, not the returned value.
			this.TxtXml = __ctrl;
			__ctrl.ID = "TxtXml";
			((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
			__ctrl.Name = "TxtXml";
			return __ctrl;
		}
		private System.Web.UI.Control __BuildControlbtnSend()
		{
			 Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.btnSend = __ctrl;
			__ctrl.ID = "btnSend";
			((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 17px; POSITION: absolute; TOP: 18px; TEXT-ALIGN: center");
			// Parsed with the invariant culture so the width does not depend on the server's
			// culture settings.
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("124px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.ClientScript = "Save();return";
			return __ctrl;
		}
		private System.Web.UI.Control __BuildControlDataIsland()
		{
			 System.Web.UI.WebControls.Literal __ctrl;
			__ctrl = new System.Web.UI.WebControls.Literal();
			this.DataIsland = __ctrl;
			__ctrl.ID = "DataIsland";
			((System.Web.UI.Control)(__ctrl)).EnableViewState = false;
			return __ctrl;
		}
		private System.Web.UI.Control __BuildControlForm1()
		{
			 System.Web.UI.HtmlControls.HtmlForm __ctrl;
			__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = __ctrl;
			__ctrl.ID = "Form1";
			__ctrl.Method = "post";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
			System.Web.UI.Control __ctrl2;
			__ctrl2 = this.__BuildControlTxtXml();
			__parser.AddParsedSubObject(this.TxtXml);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
			__ctrl2 = this.__BuildControlbtnSend();
			__parser.AddParsedSubObject(this.btnSend);
			// Takes the first 903 characters of the string resource. Together with the outer
			// literal at offset 903, length 798, the two cover exactly the 1701 characters set in
			// FrameworkInitialize.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 903, false));
			__ctrl2 = this.__BuildControlDataIsland();
			__parser.AddParsedSubObject(this.DataIsland);
			// Closes the XML block, so whatever DataIsland renders lands inside it.
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</XML>\r\n\t\t"));
			return __ctrl;
		}
		private void __BuildControlTree(System.Web.UI.Control __ctrl)
		{
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(903, 798, false));
			System.Web.UI.Control __ctrl1;
			__ctrl1 = this.__BuildControlForm1();
			__parser.AddParsedSubObject(this.Form1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}
		protected override void FrameworkInitialize()
		{
			// Must run before __BuildControlTree, since CreateResourceBasedLiteralControl reads
			// from this resource.
			this.SetStringResourcePointer(__stringResource, 1701);
			this.__BuildControlTree(this);
			this.FileDependencies = __fileDependencies;
			// View state posted back is checked against a MAC, so altered view state is rejected.
			this.EnableViewStateMac = true;
		}
		public override int GetTypeHashCode()
		{
			return 753778913;
		}
		private static bool __initialized = false;
	}
}
