/*
 * Defines a page whose whole markup is a single literal, an empty FONT element between line
 * breaks. Anything else it outputs must come from the inherited XMLAccept class. The constructor
 * records the page's markup file as its only dependency, once. There is no string resource.
 */
namespace ASPX.common {
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class xmlaccept_aspx : Salary.Web.Common.XMLAccept, System.Web.SessionState.IRequiresSessionState {
        private static System.Collections.ArrayList __fileDependencies;
        
        private static bool __initialized = false;
        
        public xmlaccept_aspx() {
            if ((__initialized == false)) {
                System.Collections.ArrayList dependencies;
                dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                        "\\Common\\XMLAccept.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Runs on every construction, in seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common");
            }
        }
        
        /// <summary>
        /// The only child control is this one literal, which renders no visible text.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<FONT face=\"宋体\"></FONT>\r\n"));
        }
        
        /// <summary>
        /// No resource pointer is set, because the one literal is built inline.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        public override int GetTypeHashCode() {
            return 2141278421;
        }
    }
}
