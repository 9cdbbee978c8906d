/*
 * Builds the logon page's control tree: a post form holding a login-name box, a required-field
 * validator for it, a password box and a login button, placed between HTML fragments cut from a
 * shared string resource. The first constructor call loads that resource and the page's
 * source-file dependency list into static fields. Later instances reuse them. FrameworkInitialize
 * then points the page at the resource before building the tree, because the resource-based
 * literals read through that pointer. Each build method creates one control, stores it in the
 * field the LogonForm base class exposes and sets its properties. __BuildControlForm1 calls them
 * in markup order and appends each result.
 */
namespace ASPX.secure {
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
    /// Page class for the logon form; IRequiresSessionState gives each request read-write session
    /// state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class logon_aspx : Salary.Web.Secure.LogonForm, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Filled by __BuildControlForm1; every input control on the page is a child of this form.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        public logon_aspx() {
			// The statics are shared by all instances, so only the first construction reads the
			// string resource and builds the dependency list; later pages skip this block.
			if ((__initialized == false)) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.secure.logon_aspx), 3771, 243);
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Secure\\Logon.aspx");
				// FrameworkInitialize copies this list into FileDependencies on every request.
				__fileDependencies = dependencies;
				__initialized = true;
			}
			 // Outside the one-time block, so it runs for every instance; ScriptTimeout is
			 // measured in seconds.
			 Server.ScriptTimeout = 30000000;
		}
        /// <summary>
        /// False turns off automatic binding of Page_Load-style methods by name, so any handlers
        /// must be attached another way.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        /// <summary>
        /// Virtual folder used to resolve relative paths for this page's controls.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Secure");
            }
        }
        /// <summary>
        /// Assigns the new box to the inherited TxtLoginName field before returning, so base-class
        /// code and __BuildControlForm1 see the same instance.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtLoginName() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            TxtLoginName = __ctrl;
            __ctrl.ID = "TxtLoginName";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onfocus", "this.select();");
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            RequiredFieldValidator1 = __ctrl;
            __ctrl.ID = "RequiredFieldValidator1";
            __ctrl.ErrorMessage = "请输入用户名";
            // Must match the ID set in __BuildControlTxtLoginName; renaming either side breaks the
            // validator.
            __ctrl.ControlToValidate = "TxtLoginName";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The "*" child becomes the validator's inline text; ErrorMessage holds the longer
            // message.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlTxtPassword() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            TxtPassword = __ctrl;
            __ctrl.ID = "TxtPassword";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            // Password mode masks input, and ASP.NET does not write the value back into the box
            // after a postback.
            __ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            __ctrl.MaxLength = 16;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onfocus", "if(document.all.TxtLoginName.value=='')document.all.TxtLoginName.focus();");
            __ctrl.TabIndex = ((short)(1));
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlBtnLogin() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            BtnLogin = __ctrl;
            __ctrl.ID = "BtnLogin";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "登录";
            // Starts disabled on the server side; submission goes through the onfocus script below
            // rather than a normal click.
            __ctrl.Enabled = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onfocus", "if(document.all.TxtLoginName.value==\'\'){document.all.TxtLoginName.focus();return;}submitform();");
            return __ctrl;
        }
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Slice at offset 0, length 549: the markup before the name box; true marks the slice
            // ASCII-only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 549, true));
            // Each build call must come before its AddParsedSubObject, because the build method
            // fills the field being added; reversing them would add null.
            __BuildControlTxtLoginName();
            __parser.AddParsedSubObject(TxtLoginName);
            __BuildControlRequiredFieldValidator1();
            __parser.AddParsedSubObject(RequiredFieldValidator1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t<td width=\"66\"><IMG height=\"23\" src=\"login_r2_c3.gif\" width=\"66\" galleryimg=\"no\"></td>\r\n\t\t\t\t\t\t\t\t<td bgColor=\"#d1d3d4\">"));
            __BuildControlTxtPassword();
            __parser.AddParsedSubObject(TxtPassword);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t<td vAlign=\"middle\" align=\"center\" width=\"85\" background=\"login_r2_c5.gif\">"));
            __BuildControlBtnLogin();
            __parser.AddParsedSubObject(BtnLogin);
            // Offsets chain on: 0+549 = 549, and this 767-character slice ends at 1316, where the
            // tree's leading slice begins.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(549, 767, false));
            return __ctrl;
        }
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The page-level slices sit after the form's slices in the resource: 1316+1053 = 2369,
            // the start of the closing slice, which runs 521 characters to 2890.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1316, 1053, false));
            __BuildControlForm1();
            __parser.AddParsedSubObject(Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2369, 521, true));
        }
        protected override void FrameworkInitialize() {
            // Must precede __BuildControlTree, since every CreateResourceBasedLiteralControl reads
            // through this pointer; 2890 is the end of the last slice (2369+521).
            SetStringResourcePointer(__stringResource, 2890);
            __BuildControlTree(this);
            FileDependencies = __fileDependencies;
            // Turns on message-authentication checking of this page's view state.
            EnableViewStateMac = true;
        }
        /// <summary>
        /// Fixed per-type constant, so the value stays the same across requests and restarts.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1954733540;
        }
        /// <summary>
        /// Set only in the constructor's first pass and shared by every later instance.
        /// </summary>
        private static bool __initialized = false;
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
    }
}
