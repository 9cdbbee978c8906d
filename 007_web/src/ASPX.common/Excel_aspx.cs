/*
 * Sets up a page that builds no controls from markup. No markup text is loaded and the tree
 * builder adds nothing, so FrameworkInitialize only attaches the one-file dependency list and
 * turns on the view state MAC. Any response content comes from the page's own code.
 */
namespace ASPX.common
{
	#pragma warning disable 1591
	#pragma warning disable 1573
	#pragma warning disable 414
	
    using System.Web.Security;
    using System.Web;
    using System.Web.SessionState;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Collections;
    using System.Web.UI.WebControls;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Runtime.CompilerServices;
    using Fetch.WebControls;

    /// <summary>
    /// Implementing IRequiresSessionState gives this page read-write access to session state.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class excel_aspx : Salary.Web.Common.Excel, System.Web.SessionState.IRequiresSessionState {

        private static bool __initialized = false;
        private static System.Collections.ArrayList __fileDependencies;
        public excel_aspx() {
            // The static list is filled by the first instance only.
            if ((__initialized == false)) {
                global::System.Collections.ArrayList dependencies;
                dependencies = new global::System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Common\\" +
                        "Excel.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // The script timeout is 30,000,000 seconds, about 347 days, set on each construction.
            this.Server.ScriptTimeout = 30000000;
        }

        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common");
            }
        }
        /// <summary>
        /// This method adds no children, so the page renders no template markup.
        /// </summary>
        private void __BuildControlTree(global::System.Web.UI.Control __ctrl) {
        }

        protected override void FrameworkInitialize() {
            // No SetStringResourcePointer call comes first, because no slice of markup text is
            // read.
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }

        public override int GetTypeHashCode() {
            return 5381;
        }
    }
}
#pragma warning restore 1591
