/*
 * Builds a page whose form holds only a background-task monitor user control and a short script.
 * The script sets two client callbacks, progressFinishCallback and progressExceptionCallback, and
 * both submit Form1. The page therefore posts back whether the tracked work finishes or fails. The
 * first constructor call loads the string resource and dependency list into statics.
 * FrameworkInitialize sets the resource pointer, builds the tree and applies the dependencies.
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
    public class bankfileform_aspx : Salary.Web.Special.TFGZ.BankFileForm, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        public bankfileform_aspx() {
			// Runs once; the statics serve every later instance.
			if ((__initialized == false)) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.special.tfgz.bankfileform_aspx), 3771, 245);
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\BankFileForm.aspx");
				// Listing the monitor's .ascx makes a change to that control count as a change to
				// this page.
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\BackgroundTaskMonitor.ascx");
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			 // Applies to every instance, not only the first.
			 Server.ScriptTimeout = 30000000;
		}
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
        private System.Web.UI.Control __BuildControlBackgroundTaskMonitor1() {
            // Created directly from the user control's page class, not loaded by path.
            ASPX.common.backgroundtaskmonitor_ascx __ctrl = new ASPX.common.backgroundtaskmonitor_ascx();
            BackgroundTaskMonitor1 = __ctrl;
            ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "BackgroundTaskMonitor1";
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __BuildControlBackgroundTaskMonitor1();
            __parser.AddParsedSubObject(BackgroundTaskMonitor1);
            // Both callbacks do the same thing: on completion or on error the form is submitted,
            // which causes a postback.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n\t\t<script>\r\n\t\tprogressFinishCallback=function(){\r\n\t\t\tForm1.submit();\r\n\t\t}\r\n\t\tprogressExceptionCallback=function(){\r\n\t\t\tForm1.submit();\r\n\t\t}\r\n\t\t</script>\r\n\t\t"));
            return __ctrl;
        }
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Slice 0–449 of the resource is the markup before the form; the pointer maximum in
            // FrameworkInitialize is also 449.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 449, false));
            __BuildControlForm1();
            __parser.AddParsedSubObject(Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        protected override void FrameworkInitialize() {
            // Set before building, because the resource literal reads through this pointer.
            SetStringResourcePointer(__stringResource, 449);
            __BuildControlTree(this);
            FileDependencies = __fileDependencies;
            EnableViewStateMac = true;
        }
        public override int GetTypeHashCode() {
            // Fixed per-type constant used in place of a computed hash.
            return 1816731886;
        }
        private static bool __initialized = false;
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
    }
}
