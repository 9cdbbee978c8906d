/*
 * Renders a user control whose markup is one literal block read from a string resource, with no
 * server controls of its own. The constructor loads the resource into a static field,
 * FrameworkInitialize passes it to the base control, and __BuildControlTree adds a literal that
 * takes its text from it.
 */
namespace ASPX.common.runtime {
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebApp.Web.Compilation.Runtime;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class runtimeinfomodule_ascx : Salary.Web.Common.Runtime.RuntimeInfoModule {
        
        private static object __stringResource;
        
        private static bool __initialized = false;

        /// <summary>
        /// Only the first instance reads the resource; later instances skip the read because the
        /// static flag stays true for the life of the type.
        /// </summary>
        public runtimeinfomodule_ascx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(runtimeinfomodule_ascx), 3771, 151);
                __initialized = true;
            }
        }
        
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Runtime");
            }
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 6216, false));
        }
        
        protected override void FrameworkInitialize() {
            // Has to run before __BuildControlTree, because the literal created there reads its
            // text through the pointer set here.
            SetStringResourcePointer(__stringResource, 6216);
            __BuildControlTree(this);
        }
    }
}
