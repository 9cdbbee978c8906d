/*
 * Builds a post-back page on top of Salary.Web.UIP.Task. It has one 449-character literal from a
 * shared string resource, a Form1 containing only an empty FONT element, and the closing body and
 * HTML tags. The first constructor fills the static resource and dependency fields.
 * FrameworkInitialize must set the resource pointer before the tree is built, since the leading
 * literal is read from it.
 */
namespace ASPX.uip
{
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class task_aspx : Salary.Web.UIP.Task, System.Web.SessionState.IRequiresSessionState
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		private static object __stringResource;
		private static System.Collections.ArrayList __fileDependencies;
		public task_aspx()
		{
			// Runs only while the static flag is false, so the first instance loads the resource
			// and later ones share it.
			if ((__initialized == false)) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(task_aspx), 3771, 288);
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\UIP\\Task.aspx");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			// In seconds and set on every instance, so requests to this page practically never
			// time out.
			this.Server.ScriptTimeout = 30000000;
		}
		/// <summary>
		/// Page events are not wired to handlers by method name.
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
		private System.Web.UI.Control __BuildControlForm1()
		{
			 System.Web.UI.HtmlControls.HtmlForm __ctrl;
			__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = __ctrl;
			__ctrl.ID = "Form1";
			__ctrl.Method = "post";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t"));
			return __ctrl;
		}
		private void __BuildControlTree(System.Web.UI.Control __ctrl)
		{
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			// Reads all 449 characters of the resource from offset 0, the same length passed to
			// SetStringResourcePointer.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 449, false));
			System.Web.UI.Control __ctrl1;
			__ctrl1 = this.__BuildControlForm1();
			__parser.AddParsedSubObject(this.Form1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}
		protected override void FrameworkInitialize()
		{
			this.SetStringResourcePointer(__stringResource, 449);
			this.__BuildControlTree(this);
			this.FileDependencies = __fileDependencies;
			// View state posted back is checked against a MAC before it is used.
			this.EnableViewStateMac = true;
		}
		public override int GetTypeHashCode()
		{
			return -654372195;
		}
		private static bool __initialized = false;
	}
}
