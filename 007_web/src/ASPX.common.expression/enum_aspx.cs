/*
 * Sets up the page built on Salary.Web.Common.Expression.Enum in the same way as
 * copypastexpression_aspx. It adds no child controls, fills a shared dependency list once, sets a
 * long script timeout and turns on view state MAC checking.
 */
namespace ASPX.common.expression {
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class enum_aspx : Salary.Web.Common.Expression.Enum, System.Web.SessionState.IRequiresSessionState {
        
        private static System.Collections.ArrayList __fileDependencies;
        
        public enum_aspx() {
            // Only the first instance builds the list, which then stays shared by every later
            // instance through the static field.
            if ((__initialized == false)) {
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\E" +
                        "xpression\\Enum.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // In seconds, 30000000 is roughly 347 days.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false keeps the framework from wiring up handlers such as Page_Load by their
        /// names.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Expression");
            }
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        }
        
        protected override void FrameworkInitialize() {
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        public override int GetTypeHashCode() {
            return 5381;
        }
        
        private static bool __initialized = false;
    }
}
