/*
 * Builds the error-cover page on the WebDialogErrorCover base class. FrameworkInitialize sets the
 * shared string resource, then __BuildControlTree adds one resource literal, a post form, and
 * closing markup. The form contains only literal markup, including hidden ErrorMessage and
 * ErrorTitle inputs. It has no server controls, so the page declares no fields for them. The
 * resource and dependency statics are filled on the first construction and shared afterwards.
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
    public class webdialogerrorcover_aspx : Salary.Web.Common.Dialog.WebDialogErrorCover, System.Web.SessionState.IRequiresSessionState
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        #region CompiledColtrolManager Definition
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
        public webdialogerrorcover_aspx()
        {
            if (!__initialized)
            {
                // This load happens only while __initialized is false, so later instances reuse
                // the same resource and list.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(webdialogerrorcover_aspx), 3771, 129);
                System.Collections.ArrayList fileDependencies_aspx = new System.Collections.ArrayList();
                fileDependencies_aspx.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\wqt\Salary.net\Salary.net\web\Common\Dialog\WebDialogErrorCover.aspx");
                __fileDependencies = fileDependencies_aspx;
                __initialized = true;
            }
            // This line runs on every construction, not only the first.
            Server.ScriptTimeout = 30000000;
        }
        protected override bool SupportAutoEvents
        {
            get
            {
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
        private System.Web.UI.Control __BuildControlForm1()
        {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
            // The hidden inputs are plain markup, not server controls. They post under the names
            // ErrorMessage and ErrorTitle but have no field on the page.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
			<input type=""hidden"" name=""ErrorMessage"" id=""ErrorMessage""> <input type=""hidden"" name=""ErrorTitle"" id=""ErrorTitle"">
			<FONT face=""宋体"" color=""#3300ff"" size=""24""></FONT>
		"));
            return __ctrl;
        }
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
            // Offset 0 with length 2322 equals the size given in FrameworkInitialize, so this
            // single literal consumes the whole resource.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 2322, false));
            __BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
	</body>
</HTML>
"));
        }
        protected override void FrameworkInitialize()
        {
            // This must run before __BuildControlTree so that the resource-based literal can read
            // from the pointer.
            SetStringResourcePointer(__stringResource, 2322);
            __BuildControlTree(this);
            FileDependencies = __fileDependencies;
            // Posted view state is checked against a keyed hash before it is used.
            EnableViewStateMac = true;
        }
        public override int GetTypeHashCode()
        {
            return -654372195;
        }
        private static bool __initialized = false;
        #endregion

    }
}
