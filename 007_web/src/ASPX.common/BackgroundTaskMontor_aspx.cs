/*
 * Builds a posting form that centres a background task monitor user control in a full-size table.
 * The constructor loads shared markup text and a three-entry file list once per type.
 * FrameworkInitialize then registers the text and calls __BuildControlTree, which places the form
 * built by __BuildControlForm1 between two slices of that text.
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
    public class backgroundtaskmontor_aspx : Salary.Web.Common.BackgroundTaskMontor, System.Web.SessionState.IRequiresSessionState {
        
        #region ".ascx declarations" generated controls
        /// <summary>
        /// Form1 control.
        /// </summary>

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        #endregion

        private static object __stringResource;
        private static bool __initialized = false;
        private static System.Collections.ArrayList __fileDependencies;
        public backgroundtaskmontor_aspx() {
            // Only the first instance fills the static fields; later instances reuse them.
            if ((__initialized == false)) {
                __stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(backgroundtaskmontor_aspx), 3771, 114);
                global::System.Collections.ArrayList dependencies;
                dependencies = new global::System.Collections.ArrayList();
                // The list names the page markup, the user control it hosts and an assembly; all
                // three are handed to FileDependencies.
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Common\\" +
                        "BackgroundTaskMontor.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Common\\" +
                        "BackgroundTaskMonitor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\bin\\Sal" +
                        "ary.Web.DLL");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // The script timeout is 30,000,000 seconds, about 347 days, set on every construction.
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
        #region ".ascx control declarations" generated methods
        /// <summary>
        /// Creates the user control, stores it in the inherited BackgroundTaskMonitor1 member, then
        /// calls InitializeAsUserControl with this page so the control builds its own child tree.
        /// The ID is set afterwards.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBackgroundTaskMonitor1() {
            ASPX.common.backgroundtaskmonitor_ascx __ctrl;
            __ctrl = new ASPX.common.backgroundtaskmonitor_ascx();
            this.BackgroundTaskMonitor1 = __ctrl;
            ((global::System.Web.UI.UserControl)(this.BackgroundTaskMonitor1)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "BackgroundTaskMonitor1";
            return __ctrl;
        }

        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // Opens a table that fills the form, with one centred cell holding the monitor.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t<table style=\"WIDTH: 100%; HEIGHT: 100%\">\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td align=" +
                        "\"center\" valign=\"center\">\r\n\t\t\t\t\t\t"));
            global::System.Web.UI.Control __ctrl1 = this.__BuildControlBackgroundTaskMonitor1();
            __parser.AddParsedSubObject(__ctrl1);
            // Characters 0 to 582 of the markup text complete the form's content after the
            // monitor. The true argument marks that slice as ASCII only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 583, true));
            return __ctrl;
        }

        private void __BuildControlTree(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The page's opening markup comes from characters 583 to 1013, stored after the form's
            // slice.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(583, 431, false));
            global::System.Web.UI.Control __ctrl1 = this.__BuildControlForm1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        #endregion

        protected override void FrameworkInitialize() {
            // 1014 is the sum of both slices, 583 plus 431, so every offset read falls inside the
            // registered text.
            this.SetStringResourcePointer(__stringResource, 1014);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            // View state is signed with a MAC, so altered view state fails validation on postback.
            this.EnableViewStateMac = true;
        }

        public override int GetTypeHashCode() {
            // This fixed type number goes into the view state MAC; changing it invalidates view
            // state rendered earlier.
            return 1816731886;
        }
    }
}
#pragma warning restore 1591
