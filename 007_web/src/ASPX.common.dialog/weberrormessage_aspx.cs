/*
 * Builds the error-message page on the WebErrorMessage base class. FrameworkInitialize sets the
 * shared string resource, then __BuildControlTree adds a resource literal, a post form holding a
 * single Panel, and closing markup. The panel is stored in the inherited Panel1 field as it is
 * built, so base-class code works with the same instance that appears in the form. The resource
 * and dependency statics are filled on the first construction and reused by later instances.
 */
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ASPX.common.dialog
{
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class weberrormessage_aspx : Salary.Web.Common.Dialog.WebErrorMessage, System.Web.SessionState.IRequiresSessionState
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        #region CompiledColtrolManager Definition
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
        public weberrormessage_aspx()
        {
            if (!__initialized)
            {
                // This block runs only while __initialized is false, so the resource read and the
                // dependency list happen once per type.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(weberrormessage_aspx), 3771, 130);
                System.Collections.ArrayList fileDependencies_aspx = new System.Collections.ArrayList();
                fileDependencies_aspx.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\wqt\Salary.net\Salary.net\web\Common\Dialog\WebErrorMessage.aspx");
                __fileDependencies = fileDependencies_aspx;
                __initialized = true;
            }
            // This line runs for every instance and sets the timeout of the current request.
            Server.ScriptTimeout = 30000000;
        }
        protected override bool SupportAutoEvents
        {
            get
            {
                // Handlers are not hooked up by method name, since this returns false.
                return false;
            }
        }
        public override string TemplateSourceDirectory
        {
            get
            {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Dialog");
            }
        }
        private System.Web.UI.Control __BuildControlPanel1()
        {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            // Panel1 is not declared in this class, so this fills the inherited field. Base-class
            // code then reaches the panel that is placed in the form.
            this.Panel1 = __ctrl;
            __ctrl.ID = "Panel1";
            // The inline style pins the panel absolutely at the top-left with z-index 101.
            // Together with 100% width and height, it spans the page area above lower-stacked
            // content.
            __ctrl.Attributes.Add("style", "Z-INDEX: 101; LEFT: 0px; POSITION: absolute; TOP: 0px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlForm1()
        {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
			"));
            // The panel must be built first, because the next line adds whatever this.Panel1 holds
            // at that moment.
            __BuildControlPanel1();
            __parser.AddParsedSubObject(this.Panel1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
		"));
            return __ctrl;
        }
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
            // Offset 0 with length 449 equals the size set in FrameworkInitialize, so this literal
            // uses the entire resource.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 449, false));
            __BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
	</body>
</HTML>
"));
        }
        protected override void FrameworkInitialize()
        {
            // The pointer must be set before the tree is built, because the resource literal reads
            // from it.
            SetStringResourcePointer(__stringResource, 449);
            __BuildControlTree(this);
            FileDependencies = __fileDependencies;
            // Posted view state is checked against a keyed hash before it is accepted.
            EnableViewStateMac = true;
        }
        public override int GetTypeHashCode()
        {
            // Returns a constant per page type, not a value computed from instance state.
            return 1772634964;
        }
        private static bool __initialized = false;
        #endregion

    }
}
