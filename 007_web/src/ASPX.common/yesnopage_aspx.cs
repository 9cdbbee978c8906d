/*
 * Builds a small page with one form holding a label and two buttons, each absolutely positioned.
 * The label is 640px wide at top 24px, and the two buttons sit side by side at top 56px. The
 * constructor loads the string resource and one dependency once. FrameworkInitialize registers the
 * resource before building the tree, which uses the resource's first 449 characters for the markup
 * before the form. The label and buttons are stored in fields inherited from
 * Salary.Web.Common.YesNoPage.
 */
namespace ASPX.common {
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class yesnopage_aspx : Salary.Web.Common.YesNoPage, System.Web.SessionState.IRequiresSessionState {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        private static object __stringResource;
        
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Guards the one-time load of the two static fields above.
        /// </summary>
        private static bool __initialized = false;
        
        public yesnopage_aspx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(yesnopage_aspx), 3771, 125);
                System.Collections.ArrayList dependencies;
                dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                        "\\Common\\YesNoPage.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Runs on every construction. The value is in seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Automatic wiring of handlers by method name is off.
        /// </summary>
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
        /// Builds the label, placed 16px from the left and 24px from the top. It is 24px tall, so
        /// it ends at 48px, above the buttons at 56px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = __ctrl;
            __ctrl.ID = "Label1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 16px; POSITION: absolute; TOP: 24px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("640px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the first button, 56px wide at left 16px, so it spans 16 to 72px. No click
        /// handler is attached here.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton1() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = __ctrl;
            __ctrl.ID = "Button1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 16px; POSITION: absolute; TOP: 56px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "是";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the second button at left 72px, right where the first button ends, and 64px wide.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton2() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button2 = __ctrl;
            __ctrl.ID = "Button2";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 103; LEFT: 72px; POSITION: absolute; TOP: 56px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "否";
            return __ctrl;
        }
        
        /// <summary>
        /// Each child is positioned by absolute style, so only a single leading whitespace literal
        /// is added and nothing follows the last button.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlLabel1();
            __parser.AddParsedSubObject(this.Label1);
            this.__BuildControlButton1();
            __parser.AddParsedSubObject(this.Button1);
            this.__BuildControlButton2();
            __parser.AddParsedSubObject(this.Button2);
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The resource's characters 0 through 448 precede the form. Their length, 449, is the
            // same value passed to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 449, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// The resource pointer has to be registered before the tree is built.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(__stringResource, 449);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        public override int GetTypeHashCode() {
            return 1430299775;
        }
    }
}
