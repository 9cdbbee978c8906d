/*
 * Sets up a page deriving from FileDownload that needs session state and adds no markup of its
 * own. The constructor records one file dependency and raises the script timeout, and
 * FrameworkInitialize hands those dependencies to the page and turns on view-state MAC checking.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Caching;
using Salary.Web.Rule;
using WebApp.Web.Compilation.Runtime;
using WebApp.Web;
using System.Security;
namespace ASPX.rule {
    [CompilerGlobalScopeAttribute()]
    public class filedownload_aspx : Salary.Web.Rule.FileDownload, System.Web.SessionState.IRequiresSessionState {

        static private ArrayList __fileDependencies;

        static private bool __initialized = false;

        /// <summary>
        /// Only the first construction builds the dependency list, which is then shared by all
        /// instances through the static field.
        /// </summary>
        public filedownload_aspx() {
            if ((__initialized == false)) {
                ArrayList dependencies = new ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Rule" +
                        "\\FileDownload.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 is about 347 days; it is set on every
            // construction, not only the first.
            this.Server.ScriptTimeout = 30000000;
        }

        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        public override string TemplateSourceDirectory {
            get {
                return RuntimeUtils.GetFullVirtualPath("Rule");
            }
        }

        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        }

        protected override void FrameworkInitialize() {
            __BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }

        public override int GetTypeHashCode() {
            return 5381;
        }
    }
}
