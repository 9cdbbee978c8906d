/*
 * Builds a minimal page: one post form holding a single absolutely positioned button captioned for
 * generating a key file that converts subordinate-level data. The leading markup is one
 * 431-character slice of a string resource. The first constructor call loads that resource and the
 * single-file dependency list into statics. FrameworkInitialize sets the resource pointer to 431,
 * builds the tree and attaches the dependencies.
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
    
    
    /// <summary>
    /// IRequiresSessionState gives each request read-write session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class buildconvertkey_aspx : Salary.Web.Special.TFGZ.BuildConvertKey, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        public buildconvertkey_aspx() {
			// Only the first instance loads the resource and builds the list.
			if ((__initialized == false)) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.special.tfgz.buildconvertkey_aspx), 3771, 246);
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\BuildConvertKey.aspx");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			 // Runs on every construction.
			 Server.ScriptTimeout = 30000000;
		}
        /// <summary>
        /// False disables name-based binding of Page_Load-style methods.
        /// </summary>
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
        private System.Web.UI.Control __BuildControlButton1() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            // Stored in the inherited Button1 field; no click handler is attached here, so any
            // click handling must be attached outside this class.
            Button1 = __ctrl;
            __ctrl.ID = "Button1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("176px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "生成下级数据转换Key文件";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 16px; POSITION: absolute; TOP: 8px");
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            // Build before add: the build method fills Button1, so appending first would add null.
            __BuildControlButton1();
            __parser.AddParsedSubObject(Button1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The one resource slice, offset 0, length 431; true marks it ASCII-only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 431, true));
            __BuildControlForm1();
            __parser.AddParsedSubObject(Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        protected override void FrameworkInitialize() {
            // 431 is the end of the only slice (0+431) and must be set before the tree is built.
            SetStringResourcePointer(__stringResource, 431);
            __BuildControlTree(this);
            FileDependencies = __fileDependencies;
            EnableViewStateMac = true;
        }
        public override int GetTypeHashCode() {
            // Fixed per-type constant used in place of a computed hash.
            return 9655155;
        }
        private static bool __initialized = false;
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
    }
}
