/*
 * Builds the control tree of a settings form with a site-name text box, a site-level drop-down, a
 * version text box and two buttons, each placed by absolute CSS coordinates. The constructor fills
 * shared static state once per type: the markup text and the file dependency list. It also sets a
 * long script timeout. FrameworkInitialize then registers that markup text and calls
 * __BuildControlTree, which puts the form built by __BuildControlForm1 between two pieces of
 * markup. Each __BuildControl method creates one control, stores it in a member and returns it or
 * leaves it in its field for its caller.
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
    public class applicationparameter_aspx : Salary.Web.Common.ApplicationParameter, System.Web.SessionState.IRequiresSessionState {
        
        #region ".ascx declarations" generated controls
        /// <summary>
        /// These list items of the site-level drop-down are kept in fields so that
        /// __BuildControl__control2 can add each one right after its builder fills it in.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __control3;

        private global::System.Web.UI.WebControls.ListItem __control4;

        private global::System.Web.UI.WebControls.ListItem __control5;

        private global::System.Web.UI.WebControls.ListItem __control6;

        private global::System.Web.UI.WebControls.ListItemCollection __control2;

        /// <summary>
        /// Form1 control.
        /// </summary>

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        #endregion

        /// <summary>
        /// These static fields are shared by every instance of this page type. They hold the markup
        /// text that CreateResourceBasedLiteralControl slices, a flag so the constructor loads that
        /// state only once, and the list of files the page depends on.
        /// </summary>
        private static object __stringResource;
        private static bool __initialized = false;
        private static System.Collections.ArrayList __fileDependencies;
        public applicationparameter_aspx() {
            // Only the first instance fills the static fields; later instances skip this block and
            // reuse them, so FrameworkInitialize on any instance finds them already set.
            if ((__initialized == false)) {
                // Reads the page's static markup text. FrameworkInitialize registers it with
                // length 451, and __BuildControlTree takes characters 0 to 450 from it.
                __stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(applicationparameter_aspx), 3771, 113);
                global::System.Collections.ArrayList dependencies;
                dependencies = new global::System.Collections.ArrayList();
                // This is the path of the markup file the page's layout comes from. It is later
                // handed to FileDependencies.
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Common\\" +
                        "ApplicationParameter.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // This runs on every construction, outside the once-only block. 30,000,000 seconds is
            // about 347 days, so the request time limit in practice never ends a request to this
            // page.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false means handlers such as Page_Load are not bound by method name; only
        /// handlers wired explicitly in code run.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// This is the base directory used to resolve relative URLs in this page's controls,
        /// computed by the runtime helper from the Common folder name.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common");
            }
        }
        #region ".ascx control declarations" generated methods
        /// <summary>
        /// Each label builder sets the ID, absolute position and width, then passes a literal,
        /// which the Label takes as its Text. Here the text reads "Site name:", and the label sits
        /// at top 20px beside TxtSiteName at top 16px.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlLabel1() {
            global::System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.Label();
            // Label1 is not declared in this class, so this assignment fills the inherited member
            // that the page logic reads.
            this.Label1 = __ctrl;
            __ctrl.ID = "Label1";
            __ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 24px; POSITION: absolute; TOP: 20px";
            // Parsing with the invariant culture keeps the reading of "104px" independent of the
            // server's regional settings.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("104px", System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("站点名称："));
            return __ctrl;
        }

        /// <summary>
        /// This is the "System version:" label, at top 68px in line with TxtVersion at top 64px. It
        /// is built second although it is the third row, because absolute positioning, not order in
        /// the tree, decides where it appears.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlLabel3() {
            global::System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label3 = __ctrl;
            __ctrl.ID = "Label3";
            __ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 24px; POSITION: absolute; TOP: 68px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("104px", System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("系统版本："));
            return __ctrl;
        }

        /// <summary>
        /// This is the "Site level:" label, at top 44px beside DdlSiteLevel at top 40px.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlLabel2() {
            global::System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label2 = __ctrl;
            __ctrl.ID = "Label2";
            __ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 24px; POSITION: absolute; TOP: 44px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("104px", System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("站点级别："));
            return __ctrl;
        }

        /// <summary>
        /// The literal passed to this text box becomes its initial Text, so the box shows that
        /// sample value until a postback or the page's code replaces it.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTxtSiteName() {
            global::System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.TxtSiteName = __ctrl;
            __ctrl.ID = "TxtSiteName";
            __ctrl.Attributes["style"] = "Z-INDEX: 104; LEFT: 136px; POSITION: absolute; TOP: 16px";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("示例单位"));
            return __ctrl;
        }

        /// <summary>
        /// Each item builder sets Value and passes the same string as a literal, which the ListItem
        /// takes as its Text, so display text and value are equal. Here both mean "not set".
        /// </summary>
        private void __BuildControl__control3() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control3 = __ctrl;
            __ctrl.Value = "未设置";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("未设置"));
        }

        /// <summary>
        /// Same pattern: value and text both name the main control site.
        /// </summary>
        private void __BuildControl__control4() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control4 = __ctrl;
            __ctrl.Value = "主控站点";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("主控站点"));
        }

        /// <summary>
        /// Same pattern for the sub-control site item.
        /// </summary>
        private void __BuildControl__control5() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control5 = __ctrl;
            __ctrl.Value = "分控站点";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("分控站点"));
        }

        /// <summary>
        /// Same pattern for the unit site item.
        /// </summary>
        private void __BuildControl__control6() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control6 = __ctrl;
            __ctrl.Value = "单位站点";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("单位站点"));
        }

        /// <summary>
        /// Builds and adds the four items in a fixed order, which is the order the drop-down shows.
        /// With no selection made, the first item, "not set", is the selected one. Each builder
        /// must run before its Add, because Add reads the field that builder assigns.
        /// </summary>
        private void __BuildControl__control2(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
            this.__BuildControl__control3();
            __ctrl.Add(this.__control3);
            this.__BuildControl__control4();
            __ctrl.Add(this.__control4);
            this.__BuildControl__control5();
            __ctrl.Add(this.__control5);
            this.__BuildControl__control6();
            __ctrl.Add(this.__control6);
        }

        /// <summary>
        /// The drop-down is 152px wide at left 136px and top 40px. Its Items collection is filled
        /// before the control is returned to the form.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDdlSiteLevel() {
            global::System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DdlSiteLevel = __ctrl;
            __ctrl.ID = "DdlSiteLevel";
            __ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 136px; POSITION: absolute; TOP: 40px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("152px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control2(__ctrl.Items);
            return __ctrl;
        }

        /// <summary>
        /// The version text box gets no width and no initial text, so it renders empty at the
        /// browser's default size.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTxtVersion() {
            global::System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.TxtVersion = __ctrl;
            __ctrl.ID = "TxtVersion";
            __ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 136px; POSITION: absolute; TOP: 64px";
            return __ctrl;
        }

        /// <summary>
        /// This is the "Save" button at left 56px and top 104px. Only its appearance is set here,
        /// and no click handler is attached in this class.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlButton1() {
            global::System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.Button();
            this.Button1 = __ctrl;
            __ctrl.ID = "Button1";
            __ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 56px; POSITION: absolute; TOP: 104px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("68px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "保存";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        /// <summary>
        /// This is the "Reset" button at left 180px, on the same row as Button1.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlButton2() {
            global::System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.Button();
            this.Button2 = __ctrl;
            __ctrl.ID = "Button2";
            __ctrl.Attributes["style"] = "Z-INDEX: 108; LEFT: 180px; POSITION: absolute; TOP: 104px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("72px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "重置";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds the posting form and adds its children in the order they render: the three
        /// labels, TxtSiteName, DdlSiteLevel, TxtVersion, Button1 and Button2, separated by
        /// whitespace literals. The "&amp;nbsp;" after Label2 is the only visible spacer.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            // Form1 is declared in this class and is set here so the rest of the page can reach
            // the form.
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.Control __ctrl1 = this.__BuildControlLabel1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.Control __ctrl2 = this.__BuildControlLabel3();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.Control __ctrl3 = this.__BuildControlLabel2();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("&nbsp;\r\n\t\t\t"));
            global::System.Web.UI.Control __ctrl4 = this.__BuildControlTxtSiteName();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.Control __ctrl5 = this.__BuildControlDdlSiteLevel();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.Control __ctrl6 = this.__BuildControlTxtVersion();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.Control __ctrl7 = this.__BuildControlButton1();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.Control __ctrl8 = this.__BuildControlButton2();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// The page's top level gets three children: characters 0 to 450 of the markup text
        /// (everything before the form), the form itself, then the closing body and HTML tags.
        /// </summary>
        private void __BuildControlTree(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The false argument marks this slice as not limited to ASCII characters.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 451, false));
            global::System.Web.UI.Control __ctrl1 = this.__BuildControlForm1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        #endregion

        /// <summary>
        /// The string resource pointer must be set before __BuildControlTree runs, because
        /// CreateResourceBasedLiteralControl reads from it. The length 451 matches the single slice
        /// the tree takes: offset 0 plus length 451.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(__stringResource, 451);
            this.__BuildControlTree(this);
            // Hands the page the file list that the constructor built once.
            this.FileDependencies = __fileDependencies;
            // View state is signed with a MAC, so view state that was altered before a postback
            // fails validation.
            this.EnableViewStateMac = true;
        }

        /// <summary>
        /// This fixed number for the page type goes into the view state MAC, so changing it makes
        /// view state rendered before the change fail validation on postback.
        /// </summary>
        public override int GetTypeHashCode() {
            return 709019136;
        }
    }
}
#pragma warning restore 1591
