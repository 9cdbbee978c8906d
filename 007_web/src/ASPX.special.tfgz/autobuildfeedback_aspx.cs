/*
 * Builds the page for choosing a feedback type and generating report data. Its post form holds an
 * absolutely positioned drop-down list, a hidden text button and a hidden modal dialog, wrapped in
 * HTML from a shared string resource and inline literals. The first constructor call loads that
 * resource and a dependency list naming the page, three user controls and two assemblies.
 * FrameworkInitialize sets the resource pointer, builds the tree through __BuildControlForm1, and
 * ends it with a script defining ttt0, which the button's client script calls.
 */
namespace ASPX.special.tfgz {
    using System.Collections;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using WebApp.Web.Compilation.Runtime;
    
    
    /// <summary>
    /// IRequiresSessionState gives each request read-write session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class autobuildfeedback_aspx : Salary.Web.Special.TFGZ.BuildeFeedbackForm, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        public autobuildfeedback_aspx() {
			// Statics are shared, so this block runs once; later instances reuse the loaded
			// resource and list.
			if ((__initialized == false)) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.special.tfgz.autobuildfeedback_aspx), 3771, 244);
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\AutoBuildFeedback.aspx");
				// Every listed file counts as a dependency of this page, so a change to any of
				// these user controls or assemblies is tracked as a change to the page.
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\SelectItems.ascx");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Etype\\EtypeSelecter.ascx");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\SelectItemCover.ascx");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			 // Runs for every instance, outside the one-time block.
			 Server.ScriptTimeout = 30000000;
		}
        /// <summary>
        /// False disables automatic binding of Page_Load-style methods by name.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        private System.Web.UI.Control __BuildControlFeedbackFrameList() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            // Stored in the inherited FeedbackFrameList field; this method only sizes and places
            // it, and adds no items.
            FeedbackFrameList = __ctrl;
            __ctrl.ID = "FeedbackFrameList";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("240px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 103; LEFT: 140px; POSITION: absolute; TOP: 88px");
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlTextButton1() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            TextButton1 = __ctrl;
            __ctrl.ID = "TextButton1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", System.Globalization.CultureInfo.InvariantCulture);
            // Hidden at creation; it renders only if something later sets Visible to true.
            __ctrl.Visible = false;
            // Calls ttt0, then shows a wait message; the try/catch swallows any error, so a
            // missing function does not stop the click.
            __ctrl.ClientScript = "try{ttt0();MasterDispWait(\'正在生成数据，请等待...\');}catch(e){};";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 384px; POSITION: absolute; TOP: 88px");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The literal child becomes the button's caption.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("生成上报数据"));
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlModalDialog2() {
            Fetch.WebControls.ModalDialog __ctrl;
            __ctrl = new Fetch.WebControls.ModalDialog();
            ModalDialog2 = __ctrl;
            __ctrl.ID = "ModalDialog2";
            // Also hidden from the start; nothing in this class makes it visible.
            __ctrl.Visible = false;
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<FONT face=\"宋体\">&nbsp; <SPAN style=\"Z-INDEX: 104; LEFT: 44px; WIDTH: 96px; POSITION: absolute; TOP: 92px; HEIGHT: 18px\">\r\n\t\t\t\t\t<FONT size=\"2\">选择上报类型：</FONT></SPAN>\r\n\t\t\t\t"));
            // Each build runs before its AddParsedSubObject, because the build method fills the
            // field being appended.
            __BuildControlFeedbackFrameList();
            __parser.AddParsedSubObject(FeedbackFrameList);
            __BuildControlTextButton1();
            __parser.AddParsedSubObject(TextButton1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            __BuildControlModalDialog2();
            __parser.AddParsedSubObject(ModalDialog2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>"));
            return __ctrl;
        }
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Slice 0–449 holds the markup before the form; 449 matches the pointer maximum set in
            // FrameworkInitialize.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 449, false));
            __BuildControlForm1();
            __parser.AddParsedSubObject(Form1);
            // Closes the page and defines ttt0, which tests whether the client variable taskId is
            // a non-empty string.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<script>\r\n\tfunction ttt0()\r\n\t{\r\n\t\tif(taskId!=\"\")\r\n\t\t{\r\n\t\t\t//window.showModelessDialog(ApplicationRootPath+\"/Common/BackgroundTaskMontor.aspx?btaskId=\"+taskId,\"\",\"status:no;scroll=no;help=no;edge=sunken;\")\r\n\t\t}\r\n\t}\r\n\t\t</script>\r\n\t</body>\r\n</HTML>\r\n"));
        }
        protected override void FrameworkInitialize() {
            // Must come before the tree is built, because the resource literal reads through this
            // pointer.
            SetStringResourcePointer(__stringResource, 449);
            __BuildControlTree(this);
            FileDependencies = __fileDependencies;
            EnableViewStateMac = true;
        }
        public override int GetTypeHashCode() {
            return 1961577746;
        }
        private static bool __initialized = false;
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
    }
}
