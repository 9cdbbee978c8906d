/*
 * Builds a small page with a label and three absolutely positioned buttons inside a post-back
 * form: two for choosing a staff group (在职人员, 离退人员) and one to finish (完成). The first constructor
 * call loads the shared string resource and dependency list. FrameworkInitialize then points the
 * page at that resource before building the tree: a head literal of length 449 from the resource,
 * the form, then the closing tags.
 */
namespace ASPX.special.tfgz {
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class zzltetypeselect_aspx : Salary.Web.Special.TFGZ.ZZLTEtypeSelect, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        private static object @__stringResource;
        
        private static System.Collections.ArrayList @__fileDependencies;

        
        public zzltetypeselect_aspx() {
            // Only the first instance fills the static resource and dependency list. The flag is
            // set last, and later instances reuse those values.
            if ((ASPX.special.tfgz.zzltetypeselect_aspx.@__initialized == false)) {
                ASPX.special.tfgz.zzltetypeselect_aspx.@__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.special.tfgz.zzltetypeselect_aspx), 3771, 285);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net" +
                        "\\web\\Special\\TFGZ\\ZZLTEtypeSelect.aspx");
                ASPX.special.tfgz.zzltetypeselect_aspx.@__fileDependencies = dependencies;
                ASPX.special.tfgz.zzltetypeselect_aspx.@__initialized = true;
            }
            // 30000000 seconds is about 347 days. This is set for every instance.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// False means no handler is wired by naming convention.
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
        
        /// <summary>
        /// Button1 spans 24px to 122px across at a top of 56px. Button2 starts at 144px, leaving a
        /// 22px gap on the same row.
        /// </summary>
        private System.Web.UI.Control @__BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            @__ctrl.ID = "Button1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 100; LEFT: 24px; POSITION: absolute; TOP: 56px");
            @__ctrl.Text = "在职人员";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("98px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts at 24px with a width of 216px, so it ends at 240px, just short of Button2's right
        /// edge at 242px (144 + 98). This places it under both choice buttons at a top of 104px.
        /// </summary>
        private System.Web.UI.Control @__BuildControlButton3() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button3 = @__ctrl;
            @__ctrl.ID = "Button3";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 24px; POSITION: absolute; TOP: 104px");
            @__ctrl.Text = "完成";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("216px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlButton2() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button2 = @__ctrl;
            @__ctrl.ID = "Button2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 144px; POSITION: absolute; TOP: 56px");
            @__ctrl.Text = "离退人员";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("98px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// No text is set here, so the label renders empty until code assigns it. It sits above the
        /// buttons at a top of 16px.
        /// </summary>
        private System.Web.UI.Control @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ID = "Label1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 32px; POSITION: absolute; TOP: 16px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("368px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The render order here (Button1, Button3, Button2, Label1) does not match the on-screen
        /// layout, because each control's absolute style places it. Reordering the adds therefore
        /// does not move anything visually.
        /// </summary>
        private System.Web.UI.Control @__BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.@__BuildControlButton1();
            @__parser.AddParsedSubObject(this.Button1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.@__BuildControlButton3();
            @__parser.AddParsedSubObject(this.Button3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.@__BuildControlButton2();
            @__parser.AddParsedSubObject(this.Button2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n\t\t\t"));
            this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(this.Label1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private void @__BuildControlTree(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Takes the leading slice of length 449 from the string resource as the head markup.
            // This must match the pointer set in FrameworkInitialize.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 449, false));
            this.@__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// The resource pointer must be set before the tree builder runs, because the first literal
        /// reads from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(ASPX.special.tfgz.zzltetypeselect_aspx.@__stringResource, 449);
            this.@__BuildControlTree(this);
            this.FileDependencies = ASPX.special.tfgz.zzltetypeselect_aspx.@__fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// ASP.NET mixes this constant into its view-state check. Changing it causes earlier view
        /// state to be rejected.
        /// </summary>
        public override int GetTypeHashCode() {
            return 955406113;
        }
        private static bool @__initialized = false;
    }
}
