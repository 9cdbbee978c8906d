/*
 * Builds the error dialog page on top of the WebDialogMessage base class. FrameworkInitialize
 * first points the page at a shared string resource, then __BuildControlTree adds a leading
 * resource literal, the form, and a closing script literal. The form, built by
 * __BuildControlForm1, interleaves literal markup with two controls: a Message literal and a
 * read-only multiline TxtError box. Each control is stored in an inherited field as it is created.
 * The resource and the file dependency list sit in static fields that the first constructor run
 * loads and later instances reuse.
 */
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ASPX.common.dialog
{
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class webdialogerror_aspx : Salary.Web.Common.Dialog.WebDialogMessage, System.Web.SessionState.IRequiresSessionState
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        #region CompiledColtrolManager Definition
        /// <summary>
        /// Shared by all instances of this page type. It is handed to SetStringResourcePointer in
        /// FrameworkInitialize, so every CreateResourceBasedLiteralControl offset indexes into this
        /// one resource.
        /// </summary>
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
        public webdialogerror_aspx()
        {
            // The __initialized check means the resource read and the dependency list are built
            // only on the first construction.
            if (!__initialized)
            {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(webdialogerror_aspx), 3771, 128);
                System.Collections.ArrayList fileDependencies_aspx = new System.Collections.ArrayList();
                fileDependencies_aspx.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\wqt\Salary.net\Salary.net\web\Common\Dialog\WebDialogError.aspx");
                __fileDependencies = fileDependencies_aspx;
                __initialized = true;
            }
            // This line sits outside the guard, so it runs on every construction and sets the
            // timeout for the request that creates this instance.
            Server.ScriptTimeout = 30000000;
        }
        protected override bool SupportAutoEvents
        {
            get
            {
                // Returning false turns off automatic wiring of page event handlers by method
                // name.
                return false;
            }
        }
        public override string TemplateSourceDirectory
        {
            get
            {
                // Relative paths in the page resolve against the Common/Dialog virtual directory.
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Dialog");
            }
        }
        private System.Web.UI.Control __BuildControlMessage()
        {
            System.Web.UI.WebControls.Literal __ctrl;
            __ctrl = new System.Web.UI.WebControls.Literal();
            // Message is assigned before its ID is set and before the control is returned, so
            // base-class code reads and writes this same instance.
            this.Message = __ctrl;
            __ctrl.ID = "Message";
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlTxtError()
        {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtError = __ctrl;
            __ctrl.ID = "TxtError";
            // The box is read-only, multiline and 10 rows tall. Its size is parsed with the
            // invariant culture, so "423px" and "160px" are read the same under any server locale.
            __ctrl.ReadOnly = true;
            __ctrl.Rows = 10;
            __ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("423px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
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
            // This call takes offset 0, length 521 of the resource. The outer tree starts its
            // slice at 521, so the two slices sit back to back.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 521, true));
            // The build call must come before AddParsedSubObject because it is what fills
            // this.Message; reversing the two would add a null control.
            __BuildControlMessage();
            __parser.AddParsedSubObject(this.Message);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</TD>
				</TR>
				<TR>
					<TD style=""HEIGHT: 160px"" colSpan=""2"" class=""TextStyle"">"));
            __BuildControlTxtError();
            __parser.AddParsedSubObject(this.TxtError);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</TD>
				</TR>
				<tr style=""HEIGHT: 5px"">
					<td></td>
					<td></td>
				</tr>
			</TABLE>
			<input id=""TxtTitle"" type=""hidden"" name=""TxtTitle"">
		"));
            return __ctrl;
        }
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
            // Offset 521 plus length 587 ends at 1108, the size passed to
            // SetStringResourcePointer, so this slice is the resource's tail.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(521, 587, false));
            __BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
		<script>
		//  document.all.TxtError.value=""kkkkk"";
		</script>
	</body>
</HTML>
"));
        }
        protected override void FrameworkInitialize()
        {
            // This must run before __BuildControlTree, because the resource-based literals read
            // from the pointer set here.
            SetStringResourcePointer(__stringResource, 1108);
            __BuildControlTree(this);
            FileDependencies = __fileDependencies;
            // With the MAC enabled, ASP.NET checks posted view state against a keyed hash and
            // rejects it if it was altered.
            EnableViewStateMac = true;
        }
        public override int GetTypeHashCode()
        {
            // Returns a constant that identifies this page type, the same for every instance.
            return -432029944;
        }
        private static bool __initialized = false;
        #endregion

    }
}
