/*
 * Provides the page shell for ActionAfterUpdateExeForm with an empty control tree, so the markup
 * adds no controls and any output or work comes from the base class. The first constructor call
 * records the single source-file dependency in static state, and FrameworkInitialize attaches it
 * on each request.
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
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class actionafterupdateexeform_aspx : Salary.Web.Special.TFGZ.ActionAfterUpdateExeForm, System.Web.SessionState.IRequiresSessionState {
        
        public actionafterupdateexeform_aspx() {
			// Only the first instance builds the list; no string resource is read, because this
			// page uses no resource literals.
			if ((__initialized == false)) {
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\ActionAfterUpdateExeForm.aspx");
				__fileDependencies = dependencies;
				__initialized = true;
			}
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
        /// <summary>
        /// Adds nothing, so the page starts with zero child controls.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        }
        protected override void FrameworkInitialize() {
            __BuildControlTree(this);
            FileDependencies = __fileDependencies;
            EnableViewStateMac = true;
        }
        public override int GetTypeHashCode() {
            // Fixed per-type constant used in place of a computed hash.
            return 5381;
        }
        private static bool __initialized = false;
        private static System.Collections.ArrayList __fileDependencies;
    }
}
