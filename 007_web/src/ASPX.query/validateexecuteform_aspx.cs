/*
 * Builds a page whose markup is fixed: leading markup from a shared string resource, then a post
 * form holding a background task monitor user control, then the closing body and HTML tags. The
 * first instance constructed loads the string resource and the file dependency list into static
 * fields, and every later instance reuses them. FrameworkInitialize reads those fields, so the
 * constructor must run first.
 */
namespace ASPX.query
{
    using System.Collections;
    using System.Data;
    using System.Resources;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebApp.Web.Compilation.Runtime;
    
    
    /// <summary>
    /// The page's behavior comes from ValidateExecuteForm; IRequiresSessionState gives its requests
    /// read-write session access.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class validateexecuteform_aspx : Salary.Web.Rule.ValidateExecuteForm, global::System.Web.SessionState.IRequiresSessionState {
        
        
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Loaded once by the constructor and handed to SetStringResourcePointer, which leaves the
        /// resource-based literal in __BuildControlTree something to read.
        /// </summary>
        private static object __stringResource;
        
        private static global::System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Guards the static setup so the resource and dependency list are loaded only by the first
        /// instance.
        /// </summary>
        private static bool __initialized = false;

        public validateexecuteform_aspx() {
            
            if ((global::ASPX.query.validateexecuteform_aspx.__initialized == false)) {
                __stringResource =  WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.query.validateexecuteform_aspx), 3771, 222);
                global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Common\BackgroundTaskMonitor.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Query\ValidateExecuteForm.aspx");
                __fileDependencies = dependencies;
                global::ASPX.query.validateexecuteform_aspx.__initialized = true;
            }
            // This runs on every construction, outside the guard; ScriptTimeout is measured in
            // seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not bound by name and must be
        /// attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs on the page resolve against the full virtual path of the Query directory.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath(@"Query");
            }
        }
        
        /// <summary>
        /// The inherited BackgroundTaskMonitor1 field is set before initialization, so the base
        /// page can reach the control.
        /// </summary>
        private System.Web.UI.Control __BuildControlBackgroundTaskMonitor1() {
            ASPX.common.backgroundtaskmonitor_ascx __ctrl;
            __ctrl = new ASPX.common.backgroundtaskmonitor_ascx();
            this.BackgroundTaskMonitor1 = __ctrl;
            ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "BackgroundTaskMonitor1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 106; LEFT: 40px; POSITION: absolute; TOP: 32px");
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            // Children keep the order they are added: whitespace, then the monitor, then
            // whitespace.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            System.Web.UI.Control __ctrl1 = this.__BuildControlBackgroundTaskMonitor1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Takes 692 characters of the string resource, starting at offset 0, as the page's
            // opening markup.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 692, false));
            System.Web.UI.Control __ctrl1 = this.__BuildControlForm1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n\r\n"));
        }
        
        protected override void FrameworkInitialize() {
            // This must come before __BuildControlTree, whose resource literal reads from this
            // pointer.
            this.SetStringResourcePointer(__stringResource, 692);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            // View state is MAC-checked on postback.
            this.EnableViewStateMac = true;
        }

        /// <summary>
        /// Returns a fixed constant rather than computing a hash.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1816731886;
        }
    }
}
