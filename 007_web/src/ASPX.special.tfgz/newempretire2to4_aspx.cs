/*
 * Builds the control tree and page settings for a retirement-pay page. On first construction it
 * caches a string resource and a one-entry file-dependency list in static fields.
 * FrameworkInitialize then points the page at that resource and calls __BuildControlTree. That
 * method emits leading markup and Form1, which __BuildControlForm1 fills by calling one builder
 * per control in render order. Each builder creates a control, stores it in the inherited field of
 * the same name, sets its ID, absolute-position style, size and initial text, and returns it,
 * while literal markup between controls supplies three fieldsets and spacing.
 */
namespace ASPX.special.tfgz {
    using System.Collections;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Data.SqlClient;
    using Fetch.WebControls;
    
    
    /// <summary>
    /// Derives from NewEmpRetire2to4, which declares every control field assigned below (Form1,
    /// lbl_Infomation, Button_Confirm and the rest), since none is declared here. This class
    /// supplies the layout, request timeout and view-state settings. Implementing the
    /// IRequiresSessionState marker gives requests for this page read-write access to session
    /// state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class newempretire2to4_aspx : Salary.Web.Special.TFGZ.NewEmpRetire2to4, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Holds the string resource read once in the constructor. SetStringResourcePointer hands
        /// it to the page, and every CreateResourceBasedLiteralControl call then cuts its markup
        /// from it.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// One list shared by all instances of the page. FrameworkInitialize assigns it to
        /// FileDependencies on each request instead of building a new list each time.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Runs once per request. The first instance fills both static fields, and every instance
        /// sets the script timeout.
        /// </summary>
        public newempretire2to4_aspx() {
            // __initialized is a static field declared at the end of the class and starts false.
            // The first instance enters this block, and later instances see true and reuse the
            // cached resource and dependency list.
            if ((__initialized == false)) {
                // The type and the two fixed integer arguments identify which resource to load.
                // The result is kept as an opaque object and only ever passed to
                // SetStringResourcePointer.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(newempretire2to4_aspx), 3771, 259);
                // The list is built in a local variable and published to the static field only
                // once complete, so no instance picks up a half-filled list.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                // The single entry is an absolute path to the page's markup file, so the page's
                // dependency is tied to that one file location.
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Special\TFGZ\NewEmpRetire2to4.aspx");
                __fileDependencies = dependencies;
                // Set after both static fields are assigned, so an instance that sees true also
                // finds both fields populated.
                __initialized = true;
            }
            // ScriptTimeout is measured in seconds. 30,000,000 seconds is about 347 days
            // (30,000,000 / 86,400 ≈ 347.2). It sits outside the once-only block, so it applies to
            // every request, not just the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false stops methods such as Page_Load from being bound to page events by their
        /// names. Any handler for this page must be attached to its event explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs and paths used by the page resolve against the directory this returns for
        /// "Special/TFGZ", whatever folder the request arrived through.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                // The path string is fixed, so moving the page to another folder also requires
                // changing this literal.
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }

        /// <summary>
        /// Builds the single server form and fills it. Labels, text boxes, buttons and literal
        /// markup are added in the order written. That order decides only the HTML order, because
        /// nearly every control carries its own absolute position.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // The field is assigned before any children are added, so Form1 already refers to this
            // form while the rest of the tree is built.
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            // With method post, the buttons and the auto-posting CheckBox1 send their postbacks as
            // form posts to this same page.
            @__ctrl.Method = "post";
            // AddParsedSubObject on the form appends each object to its Controls collection, so
            // the call sequence below is the HTML output sequence.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace literals such as this one only keep the rendered markup indented.
            // Removing them changes no behaviour.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            // Each control follows the same two-step pattern: the builder runs first and stores
            // the new control in its field, then that field is added. Reversing a pair would add
            // the field's earlier value instead of the new control.
            this.__BuildControllbl_Infomation();
            @__parser.AddParsedSubObject(this.lbl_Infomation);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            // The modal dialog is added right after the message label but starts hidden, so it
            // renders nothing until some code makes it visible.
            this.__BuildControlModalDialog2();
            @__parser.AddParsedSubObject(this.ModalDialog2);
            // Opens a relatively positioned div at left 492px, 304px wide and 32px high. It holds
            // the confirm button, the checkbox, the print button and the transfer button added
            // next.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<div style=\"FONT-SIZE: 10pt; Z-INDEX: 101; LEFT: 492px; WIDTH: 304px; " +
                    "POSITION: relative; TOP: 0px; HEIGHT: 32px\">"));
            // Button_Confirm, captioned as a calculate-retirement-pay action, is the only one of
            // the four action controls not built disabled.
            this.__BuildControlButton_Confirm();
            @__parser.AddParsedSubObject(this.Button_Confirm);
            // A SimSun-font non-breaking space separates the confirm button from the checkbox. The
            // same spacer appears again between Button1 and btnlt, but not between CheckBox1 and
            // Button1.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<FONT face=\"宋体\">&nbsp;</FONT>\r\n\t\t\t\t"));
            this.__BuildControlCheckBox1();
            @__parser.AddParsedSubObject(this.CheckBox1);
            this.__BuildControlButton1();
            @__parser.AddParsedSubObject(this.Button1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<FONT face=\"宋体\">&nbsp;</FONT>\r\n\t\t\t\t"));
            this.__BuildControlbtnlt();
            @__parser.AddParsedSubObject(this.btnlt);
            // This is the first segment cut from the string resource: offset 0, size 318. The next
            // segment starts at 318, so the pieces line up end to end.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 318, false));
            // The controls from here to ltxlb form the personal-detail group, placed by absolute
            // coordinates rather than add order. Rows sit at top 8px (hidden code), 48px (name,
            // post or grade), 80px (birth and work-start dates), 120px (retirement date,
            // continuous service), about 160px (retirement category, target department) and about
            // 190px (benefit type).
            this.__BuildControlLabel2();
            @__parser.AddParsedSubObject(this.Label2);
            this.__BuildControlLabel3();
            @__parser.AddParsedSubObject(this.Label3);
            this.__BuildControlLabel4();
            @__parser.AddParsedSubObject(this.Label4);
            this.__BuildControlLabel6();
            @__parser.AddParsedSubObject(this.Label6);
            this.__BuildControlTextBox_rybm();
            @__parser.AddParsedSubObject(this.TextBox_rybm);
            this.__BuildControlTextbox_xm();
            @__parser.AddParsedSubObject(this.Textbox_xm);
            this.__BuildControlTextbox_csny();
            @__parser.AddParsedSubObject(this.Textbox_csny);
            this.__BuildControlTextbox_cjgzsj();
            @__parser.AddParsedSubObject(this.Textbox_cjgzsj);
            this.__BuildControlTextbox_ltxsj();
            @__parser.AddParsedSubObject(this.Textbox_ltxsj);
            this.__BuildControllbl_Dep();
            @__parser.AddParsedSubObject(this.lbl_Dep);
            this.__BuildControlDDLSection();
            @__parser.AddParsedSubObject(this.DDLSection);
            this.__BuildControlLabel1();
            @__parser.AddParsedSubObject(this.Label1);
            this.__BuildControlLabel5();
            @__parser.AddParsedSubObject(this.Label5);
            this.__BuildControlLabel26();
            @__parser.AddParsedSubObject(this.Label26);
            this.__BuildControlTextBox_lxgl();
            @__parser.AddParsedSubObject(this.TextBox_lxgl);
            this.__BuildControlLabel27();
            @__parser.AddParsedSubObject(this.Label27);
            this.__BuildControlLabel22();
            @__parser.AddParsedSubObject(this.Label22);
            this.__BuildControlltxzw();
            @__parser.AddParsedSubObject(this.ltxzw);
            this.__BuildControlxsltxdy();
            @__parser.AddParsedSubObject(this.xsltxdy);
            this.__BuildControlltxlb();
            @__parser.AddParsedSubObject(this.ltxlb);
            // The closing tag ends the personal-detail group. The next fieldset, id feeinfo, is
            // placed absolutely at left 384px and top 0, 424px wide and 325px high, and is
            // captioned as information for computing basic retirement pay.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FIELDSET>\r\n\t\t\t\t\t<FIELDSET id=\"feeinfo\" style=\"FONT-SIZE: 10pt; Z-INDEX: 1" +
                    "02; LEFT: 384px; WIDTH: 424px; POSITION: absolute; TOP: 0px; HEIGHT: 325px\"\r\n\t\t\t\t" +
                    "\t\tMS_POSITIONING=\"GridLayout\"><LEGEND>计发基本离退休(职)费信息</LEGEND>"));
            // Feeinfo rows: top 24px holds post pay and salary-grade pay; top 64-68px holds the
            // retained variable-pay amount and the add-one-grade box; top 160-168px holds three
            // ratio boxes, each followed by a percent label; a horizontal rule sits at 240px; and
            // 264-280px holds basic retirement pay and the provincial living allowance.
            this.__BuildControlLabel15();
            @__parser.AddParsedSubObject(this.Label15);
            this.__BuildControlLabel18();
            @__parser.AddParsedSubObject(this.Label18);
            this.__BuildControlTextbox_gwgz();
            @__parser.AddParsedSubObject(this.Textbox_gwgz);
            this.__BuildControlTextbox_xjgz();
            @__parser.AddParsedSubObject(this.Textbox_xjgz);
            this.__BuildControlLabel8();
            @__parser.AddParsedSubObject(this.Label8);
            this.__BuildControlTextbox_jfbl();
            @__parser.AddParsedSubObject(this.Textbox_jfbl);
            this.__BuildControlLabel10();
            @__parser.AddParsedSubObject(this.Label10);
            this.__BuildControlTextbox_jbltxf();
            @__parser.AddParsedSubObject(this.Textbox_jbltxf);
            this.__BuildControlLabel7();
            @__parser.AddParsedSubObject(this.Label7);
            this.__BuildControlLabel23();
            @__parser.AddParsedSubObject(this.Label23);
            this.__BuildControlTextBox1();
            @__parser.AddParsedSubObject(this.TextBox1);
            // The rule at top 240px splits the ratio inputs above it (160-192px) from the two
            // amount boxes below it at 280px. Moving either group past 240px makes it cross the
            // line.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t<HR style=\"Z-INDEX: 114; LEFT: 16px; WIDTH: 88.81%; POSITION: ab" +
                    "solute; TOP: 240px; HEIGHT: 8px\"\r\n\t\t\t\t\t\t\twidth=\"88.81%\" SIZE=\"8\">\r\n\t\t\t\t\t\t"));
            this.__BuildControlLabel13();
            @__parser.AddParsedSubObject(this.Label13);
            this.__BuildControlLabel16();
            @__parser.AddParsedSubObject(this.Label16);
            this.__BuildControlTextBox4();
            @__parser.AddParsedSubObject(this.TextBox4);
            this.__BuildControlLabel19();
            @__parser.AddParsedSubObject(this.Label19);
            this.__BuildControlLabel20();
            @__parser.AddParsedSubObject(this.Label20);
            this.__BuildControltxtSTXBZF();
            @__parser.AddParsedSubObject(this.txtSTXBZF);
            this.__BuildControlLabel21();
            @__parser.AddParsedSubObject(this.Label21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlTextBox2();
            @__parser.AddParsedSubObject(this.TextBox2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlLabel11();
            @__parser.AddParsedSubObject(this.Label11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControltxtTeShu();
            @__parser.AddParsedSubObject(this.txtTeShu);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlLabel25();
            @__parser.AddParsedSubObject(this.Label25);
            // Closes feeinfo and opens the original-salary fieldset at left 8px and top 232px,
            // 372px wide and 152px high. It sits under the personal-detail controls, whose lowest
            // row is near 192px.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FIELDSET>\r\n\t\t\t\t\t<FIELDSET style=\"FONT-SIZE: 10pt; Z-INDEX: 103; LEF" +
                    "T: 8px; WIDTH: 372px; POSITION: absolute; TOP: 232px; HEIGHT: 152px\"\r\n\t\t\t\t\t\tMS" +
                    "_POSITIONING=\"GridLayout\"><LEGEND>原工资信息</LEGEND>"));
            // Textbox20 is added first in this group but placed off-screen, so it keeps no visible
            // slot in the fieldset.
            this.__BuildControlTextbox20();
            @__parser.AddParsedSubObject(this.Textbox20);
            // Rows in this fieldset: top 16-24px holds the hidden living allowance and the
            // regional wage allowance; 48-56px the nursing fee and the hidden transport fee;
            // 80-88px the wage-reform retained part and other retained pay; 112-120px the teaching
            // or nursing seniority allowance and the DropDownList_shbtys choice.
            this.__BuildControlTextbox_dqc();
            @__parser.AddParsedSubObject(this.Textbox_dqc);
            this.__BuildControlLabel24();
            @__parser.AddParsedSubObject(this.Label24);
            this.__BuildControlLabel14();
            @__parser.AddParsedSubObject(this.Label14);
            this.__BuildControlTextbox_hlf();
            @__parser.AddParsedSubObject(this.Textbox_hlf);
            this.__BuildControlLabel17();
            @__parser.AddParsedSubObject(this.Label17);
            this.__BuildControlTextbox_jtf();
            @__parser.AddParsedSubObject(this.Textbox_jtf);
            this.__BuildControlLabel_SHBTJE();
            @__parser.AddParsedSubObject(this.Label_SHBTJE);
            this.__BuildControlTextBox_shbtje();
            @__parser.AddParsedSubObject(this.TextBox_shbtje);
            // The second resource segment starts at 318, where the first one (0 + 318) ended, and
            // runs for 335, ending at 653.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(318, 335, false));
            this.__BuildControlTextBox_qtblgz();
            @__parser.AddParsedSubObject(this.TextBox_qtblgz);
            // DropDownList_shbtys and TextBox_qtblgz have no Label control of their own here.
            // TextBox_qtblgz is identified to the user only by its tooltip.
            this.__BuildControlDropDownList_shbtys();
            @__parser.AddParsedSubObject(this.DropDownList_shbtys);
            this.__BuildControlLabel12();
            @__parser.AddParsedSubObject(this.Label12);
            this.__BuildControlTextBox3();
            @__parser.AddParsedSubObject(this.TextBox3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlLabel9();
            @__parser.AddParsedSubObject(this.Label9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlTextbox_jfljt();
            @__parser.AddParsedSubObject(this.Textbox_jfljt);
            // Closes the original-salary fieldset. The two controls that follow sit outside every
            // fieldset.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FIELDSET>\r\n\t\t\t\t\t"));
            // Label30 is placed at top 336px and yfzje at 328px, just below feeinfo, which ends at
            // 0 + 325 = 325px. Both sit to the right of left 384px, under that fieldset.
            this.__BuildControlLabel30();
            @__parser.AddParsedSubObject(this.Label30);
            this.__BuildControlyfzje();
            @__parser.AddParsedSubObject(this.yfzje);
            // The third segment runs from 653 (318 + 335) for 301, ending at 954. Its last
            // argument is true, which marks this piece as ASCII-only text, unlike the two earlier
            // segments.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(653, 301, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the message label at the top-left of the form. It is the first control added, and
        /// it is red, bold and 12pt, so text placed in it stands out above everything else.
        /// </summary>
        private System.Web.UI.Control __BuildControllbl_Infomation() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl_Infomation = @__ctrl;
            @__ctrl.ID = "lbl_Infomation";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 8px; POSITION: absolute; TOP: 8px");
            // Parsing with the invariant culture makes "480px" read the same way whatever culture
            // the server runs under.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("480px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("8px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("12pt", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Font.Bold = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the ModalDialog control with only an ID. Hidden from the start, it emits no
        /// output until its Visible property is set to true.
        /// </summary>
        private System.Web.UI.Control __BuildControlModalDialog2() {
            Fetch.WebControls.ModalDialog @__ctrl;
            @__ctrl = new Fetch.WebControls.ModalDialog();
            this.ModalDialog2 = @__ctrl;
            @__ctrl.ID = "ModalDialog2";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the calculate button. It is 104px wide and 28px high and has no position style,
        /// so it flows inside the relatively positioned div.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton_Confirm() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button_Confirm = @__ctrl;
            @__ctrl.ID = "Button_Confirm";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("104px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "计算离退休费用";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the confirm-transfer checkbox. It posts back as soon as it is toggled, but only
        /// once it is enabled.
        /// </summary>
        private System.Web.UI.Control __BuildControlCheckBox1() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.CheckBox1 = @__ctrl;
            @__ctrl.ID = "CheckBox1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("108px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "确定转离退休";
            // AutoPostBack makes a change to the box submit the form at once, so its handling runs
            // on that request rather than when a button is pressed.
            @__ctrl.AutoPostBack = true;
            // Starting disabled means the user cannot tick the box, and so cannot trigger its
            // postback, until some code sets Enabled to true.
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the print-approval-form button. Like the checkbox, it starts disabled.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            @__ctrl.ID = "Button1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("104px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "打印审批表";
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the active-to-retired transfer button. It starts disabled and is 108px wide,
        /// matching the checkbox rather than the 104px of the other two buttons.
        /// </summary>
        private System.Web.UI.Control __BuildControlbtnlt() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnlt = @__ctrl;
            @__ctrl.ID = "btnlt";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("108px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "在职转离退休";
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the work-start date. At left 176px with width 80px it ends at 256px, 8px
        /// before Textbox_cjgzsj at 264px on the same 80px row.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = @__ctrl;
            @__ctrl.ID = "Label2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 176px; POSITION: absolute; TOP: 80px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            // Only this label and Label6 set a 10pt font. The other captions keep the default
            // size.
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("参加工作时间"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as birth year and month. At left 12px with width 52px it ends at 64px, 8px
        /// before Textbox_csny at 72px on the 80px row.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel3() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label3 = @__ctrl;
            @__ctrl.ID = "Label3";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 103; LEFT: 12px; POSITION: absolute; TOP: 80px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("出生年月"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the retirement date, and paired with Textbox_ltxsj on the 120px row. 8px +
        /// 72px = 80px, exactly where the box begins.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel4() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label4 = @__ctrl;
            @__ctrl.ID = "Label4";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 104; LEFT: 8px; POSITION: absolute; TOP: 120px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("72px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("离退休时间"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the name. At left 16px with width 32px it ends at 48px, the exact left edge
        /// of Textbox_xm.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel6() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label6 = @__ctrl;
            @__ctrl.ID = "Label6";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 106; LEFT: 16px; POSITION: absolute; TOP: 48px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("32px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("姓名"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the personnel-code box at top 8px. It is read-only, shaded and not visible.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBox_rybm() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_rybm = @__ctrl;
            @__ctrl.ID = "TextBox_rybm";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 107; LEFT: 136px; POSITION: absolute; TOP: 8px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            // The menu system colour combined with ReadOnly is the shading convention this page
            // uses for display-only fields. An editable field reusing this colour would look
            // locked to the user.
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            @__ctrl.ReadOnly = true;
            // Invisible controls send no HTML to the browser but remain in the tree, so the server
            // side can still set and read their Text.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the read-only name box on the 48px row, to the right of Label6.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_xm() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_xm = @__ctrl;
            @__ctrl.ID = "Textbox_xm";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 111; LEFT: 48px; POSITION: absolute; TOP: 48px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the read-only birth-date box. Its tooltip repeats the caption of Label3.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_csny() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_csny = @__ctrl;
            @__ctrl.ID = "Textbox_csny";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 108; LEFT: 72px; POSITION: absolute; TOP: 80px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("93px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            @__ctrl.ReadOnly = true;
            // The tooltip renders as the element's title, shown when the pointer rests on the box.
            @__ctrl.ToolTip = "出生年月";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the read-only work-start-date box on the 80px row, at left 264px.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_cjgzsj() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_cjgzsj = @__ctrl;
            @__ctrl.ID = "Textbox_cjgzsj";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 109; LEFT: 264px; POSITION: absolute; TOP: 80px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the read-only retirement-date box at left 80px on the 120px row.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_ltxsj() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_ltxsj = @__ctrl;
            @__ctrl.ID = "Textbox_ltxsj";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 110; LEFT: 80px; POSITION: absolute; TOP: 120px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the department to transfer to, and paired with DDLSection. 184px + 56px =
        /// 240px, leaving a 16px gap before the list at 256px.
        /// </summary>
        private System.Web.UI.Control __BuildControllbl_Dep() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl_Dep = @__ctrl;
            @__ctrl.ID = "lbl_Dep";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 112; LEFT: 184px; POSITION: absolute; TOP: 160px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("转到部门"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the department drop-down with no items. It offers nothing to choose until items
        /// are added to it.
        /// </summary>
        private System.Web.UI.Control __BuildControlDDLSection() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DDLSection = @__ctrl;
            @__ctrl.ID = "DDLSection";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 113; LEFT: 256px; POSITION: absolute; TOP: 160px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the personnel code. Hidden like TextBox_rybm, so neither the caption nor
        /// its box appears, and the top 8px row of the group stays empty.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ID = "Label1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 80px; POSITION: absolute; TOP: 8px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = false;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("人员编码"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as post (grade) at retirement. It spans 120px to 237px, 11px before ltxzw at
        /// 248px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel5() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label5 = @__ctrl;
            @__ctrl.ID = "Label5";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 120px; POSITION: absolute; TOP: 48px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("117px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("离退休时职务(等级)"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as continuous years of service. Its height is 8px while neighbouring captions
        /// use 16px, so the text may overflow that box visually.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel26() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label26 = @__ctrl;
            @__ctrl.ID = "Label26";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 114; LEFT: 184px; POSITION: absolute; TOP: 120px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("8px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("连续工龄"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the continuous-service box. Unlike the other personal-detail boxes, it is neither
        /// read-only nor shaded, so the user can edit it. It sets a width but no height.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBox_lxgl() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_lxgl = @__ctrl;
            @__ctrl.ID = "TextBox_lxgl";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 115; LEFT: 256px; POSITION: absolute; TOP: 120px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the category at retirement. It spans 8px to 88px, 4px before ltxlb at 92px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel27() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label27 = @__ctrl;
            @__ctrl.ID = "Label27";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 116; LEFT: 8px; POSITION: absolute; TOP: 160px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("离退休时类别"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the retirement benefit type, paired with xsltxdy. 8px + 96px = 104px, 8px
        /// before the box at 112px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel22() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label22 = @__ctrl;
            @__ctrl.ID = "Label22";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 117; LEFT: 8px; POSITION: absolute; TOP: 192px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("享受离退休待遇"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the read-only post or grade box on the 48px row.
        /// </summary>
        private System.Web.UI.Control __BuildControlltxzw() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.ltxzw = @__ctrl;
            @__ctrl.ID = "ltxzw";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 118; LEFT: 248px; POSITION: absolute; TOP: 48px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the read-only benefit-type box at top 188px, 4px above its 192px caption, so the
        /// two align visually.
        /// </summary>
        private System.Web.UI.Control __BuildControlxsltxdy() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.xsltxdy = @__ctrl;
            @__ctrl.ID = "xsltxdy";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 119; LEFT: 112px; POSITION: absolute; TOP: 188px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("124px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the read-only retirement-category box at top 156px, next to Label27.
        /// </summary>
        private System.Web.UI.Control __BuildControlltxlb() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.ltxlb = @__ctrl;
            @__ctrl.ID = "ltxlb";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 120; LEFT: 92px; POSITION: absolute; TOP: 156px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("76px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as salary-grade pay. It spans 248px to 305px, and Textbox_xjgz starts at
        /// 304px, so the caption's box overlaps the text box by 1px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel15() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label15 = @__ctrl;
            @__ctrl.ID = "Label15";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 104; LEFT: 248px; POSITION: absolute; TOP: 24px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("57px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("薪级工资"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as post pay. It spans 36px to 88px, 4px before Textbox_gwgz at 92px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel18() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label18 = @__ctrl;
            @__ctrl.ID = "Label18";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 36px; POSITION: absolute; TOP: 24px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("岗位工资"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the post-pay box. It is shaded like the read-only fields but not read-only, so
        /// the user can still type in it.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_gwgz() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_gwgz = @__ctrl;
            @__ctrl.ID = "Textbox_gwgz";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 106; LEFT: 92px; POSITION: absolute; TOP: 24px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the salary-grade pay box, shaded but editable, starting at "0".
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_xjgz() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_xjgz = @__ctrl;
            @__ctrl.ID = "Textbox_xjgz";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 107; LEFT: 304px; POSITION: absolute; TOP: 24px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = System.Drawing.SystemColors.Menu;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the payout ratio. It sits at 168px, 8px below the 160px top of
        /// Textbox_jfbl, to centre it against that taller box.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel8() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label8 = @__ctrl;
            @__ctrl.ID = "Label8";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 16px; POSITION: absolute; TOP: 168px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("计发比例"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the payout-ratio box, 32px wide and starting at "0". 72px + 32px = 104px, exactly
        /// where its percent sign Label13 starts.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_jfbl() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_jfbl = @__ctrl;
            @__ctrl.ID = "Textbox_jfbl";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 108; LEFT: 72px; POSITION: absolute; TOP: 160px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("32px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("26px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// A percent label placed at left -32000px and top -31984px, so it renders but far outside
        /// the visible page. The visible percent sign for the ratio is Label13.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel10() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label10 = @__ctrl;
            @__ctrl.ID = "Label10";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 110; LEFT: -32000px; POSITION: absolute; TOP: -31984px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("12px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("%"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the basic retirement pay box with no initial text, so it starts empty, unlike the
        /// "0"-seeded inputs above it.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_jbltxf() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_jbltxf = @__ctrl;
            @__ctrl.ID = "Textbox_jbltxf";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 109; LEFT: 120px; POSITION: absolute; TOP: 280px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as basic retirement pay, ending at 32px + 80px = 112px, 8px before
        /// Textbox_jbltxf on the 280px row.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel7() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label7 = @__ctrl;
            @__ctrl.ID = "Label7";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 32px; POSITION: absolute; TOP: 280px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("基本离退休费"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as adding one salary-grade step. It spans 192px to 320px and overlaps
        /// TextBox1, which starts at 304px four pixels higher.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel23() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label23 = @__ctrl;
            @__ctrl.ID = "Label23";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 112; LEFT: 192px; POSITION: absolute; TOP: 68px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("128px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("增加一级薪级工资"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the add-one-grade box, 48px wide with no set height, starting at "0".
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBox1() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox1 = @__ctrl;
            @__ctrl.ID = "TextBox1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 113; LEFT: 304px; POSITION: absolute; TOP: 64px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("48px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// The percent sign after the payout ratio, 16px square at 168px, aligned with Label8
        /// rather than with the box top.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel13() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label13 = @__ctrl;
            @__ctrl.ID = "Label13";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 115; LEFT: 104px; POSITION: absolute; TOP: 168px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("%"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the provincial retirement living-allowance ratio. It is 56px wide and 32px
        /// high, so the long caption wraps to two lines beside TextBox4.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel16() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label16 = @__ctrl;
            @__ctrl.ID = "Label16";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 116; LEFT: 144px; POSITION: absolute; TOP: 160px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("32px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("省退休生活补贴比例"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the allowance-ratio box, starting at "0". 200px + 32px = 232px, where Label19's
        /// percent sign begins.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBox4() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox4 = @__ctrl;
            @__ctrl.ID = "TextBox4";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 117; LEFT: 200px; POSITION: absolute; TOP: 160px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("32px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("26px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// The percent sign after the allowance ratio.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel19() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label19 = @__ctrl;
            @__ctrl.ID = "Label19";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 118; LEFT: 232px; POSITION: absolute; TOP: 168px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("%"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the provincial retirement living allowance. It is 50px wide and 40px high,
        /// so it wraps beside txtSTXBZF, which starts 16px lower at 280px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel20() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label20 = @__ctrl;
            @__ctrl.ID = "Label20";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 119; LEFT: 256px; POSITION: absolute; TOP: 264px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("省退休生活补贴"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the provincial allowance amount box. It sets only a width and no initial text, so
        /// it starts empty.
        /// </summary>
        private System.Web.UI.Control __BuildControltxtSTXBZF() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSTXBZF = @__ctrl;
            @__ctrl.ID = "txtSTXBZF";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 120; LEFT: 304px; POSITION: absolute; TOP: 280px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("72px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the special-contribution extra ratio. It is hidden, together with txtTeShu
        /// and Label25, so that whole third ratio stays off the page.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel21() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label21 = @__ctrl;
            @__ctrl.ID = "Label21";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 121; LEFT: 280px; POSITION: absolute; TOP: 160px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("32px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = false;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("特殊贡献加发比例"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the retained variable-pay box with no initial text. It sits at 96px, right after
        /// Label11, which spans 32px to 96px.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBox2() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox2 = @__ctrl;
            @__ctrl.ID = "TextBox2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 122; LEFT: 96px; POSITION: absolute; TOP: 64px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("26px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("73px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the retained variable-pay amount, on the 64px row of feeinfo.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel11() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label11 = @__ctrl;
            @__ctrl.ID = "Label11";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 123; LEFT: 32px; POSITION: absolute; TOP: 64px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("活工资保留额"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the special-contribution ratio box, starting at "0". It is both hidden and
        /// disabled, so it neither renders nor accepts input while hidden.
        /// </summary>
        private System.Web.UI.Control __BuildControltxtTeShu() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtTeShu = @__ctrl;
            @__ctrl.ID = "txtTeShu";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 124; LEFT: 320px; POSITION: absolute; TOP: 160px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = false;
            @__ctrl.Enabled = false;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// The percent sign for the special-contribution ratio. 320px + 24px = 344px, its left
        /// edge, and it is hidden with the box.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel25() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label25 = @__ctrl;
            @__ctrl.ID = "Label25";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 125; LEFT: 344px; POSITION: absolute; TOP: 168px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = false;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("%"));
            return @__ctrl;
        }
        
        /// <summary>
        /// A read-only box placed at left -32000px, out of view. Its Text can still be set on the
        /// server and is rendered off-screen.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox20() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox20 = @__ctrl;
            @__ctrl.ID = "Textbox20";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 104; LEFT: -32000px; POSITION: absolute; TOP: -31992px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the regional wage allowance box at 272px on the 16px row, starting at "0".
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_dqc() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_dqc = @__ctrl;
            @__ctrl.ID = "Textbox_dqc";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 272px; POSITION: absolute; TOP: 16px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the regional wage allowance. It spans 208px to 260px, 12px before
        /// Textbox_dqc.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel24() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label24 = @__ctrl;
            @__ctrl.ID = "Label24";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 106; LEFT: 208px; POSITION: absolute; TOP: 16px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("地区工资补贴"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the nursing fee. At 56px it sits 8px below the top of Textbox_hlf at 48px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel14() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label14 = @__ctrl;
            @__ctrl.ID = "Label14";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 100; LEFT: 32px; POSITION: absolute; TOP: 56px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("护理费"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the nursing-fee box, 56px wide, starting at "0".
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_hlf() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_hlf = @__ctrl;
            @__ctrl.ID = "Textbox_hlf";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 103; LEFT: 88px; POSITION: absolute; TOP: 48px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the transport fee. It is hidden, as is its box Textbox_jtf, so the 48px row
        /// shows only the nursing fee.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel17() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label17 = @__ctrl;
            @__ctrl.ID = "Label17";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 208px; POSITION: absolute; TOP: 56px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = false;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("交通费"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden transport-fee box, starting at "0".
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_jtf() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_jtf = @__ctrl;
            @__ctrl.ID = "Textbox_jtf";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 272px; POSITION: absolute; TOP: 48px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = false;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the living allowance. It is hidden along with TextBox_shbtje, leaving only
        /// the regional allowance visible on the top row.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel_SHBTJE() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label_SHBTJE = @__ctrl;
            @__ctrl.ID = "Label_SHBTJE";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 107; LEFT: 24px; POSITION: absolute; TOP: 24px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("14px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ToolTip = "生活补贴";
            @__ctrl.Visible = false;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("生活补贴"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden living-allowance amount box, starting at "0". Its tooltip would
        /// describe it as the allowance amount if it were shown.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBox_shbtje() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_shbtje = @__ctrl;
            @__ctrl.ID = "TextBox_shbtje";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 108; LEFT: 88px; POSITION: absolute; TOP: 16px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ToolTip = "生活补贴金额";
            @__ctrl.Visible = false;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the other-retained-pay box at 288px on the 80px row, starting at "0". Its tooltip
        /// is the only caption it is given.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBox_qtblgz() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_qtblgz = @__ctrl;
            @__ctrl.ID = "TextBox_qtblgz";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 112; LEFT: 288px; POSITION: absolute; TOP: 80px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ToolTip = "其他保留工资";
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a drop-down at 288px on the 112px row with no items of its own, 65px wide to
        /// match the column of TextBox_qtblgz above it.
        /// </summary>
        private System.Web.UI.Control __BuildControlDropDownList_shbtys() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_shbtys = @__ctrl;
            @__ctrl.ID = "DropDownList_shbtys";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 113; LEFT: 288px; POSITION: absolute; TOP: 112px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("65px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the portion retained from the wage reform, paired with TextBox3 on the
        /// 80-88px row.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel12() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label12 = @__ctrl;
            @__ctrl.ID = "Label12";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 114; LEFT: 8px; POSITION: absolute; TOP: 88px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("工改保留部分"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the wage-reform retained box, starting at "0". 88px + 56px = 144px is its right
        /// edge, which matches Textbox_hlf above it.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBox3() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox3 = @__ctrl;
            @__ctrl.ID = "TextBox3";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 115; LEFT: 88px; POSITION: absolute; TOP: 80px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the teaching or nursing seniority allowance, placed at 120px beside
        /// Textbox_jfljt at 112px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel9() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label9 = @__ctrl;
            @__ctrl.ID = "Label9";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 116; LEFT: 16px; POSITION: absolute; TOP: 120px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("73px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("教护龄津贴"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the seniority allowance box, starting at "0", at the same 88px left edge as the
        /// other boxes in this fieldset.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbox_jfljt() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.Textbox_jfljt = @__ctrl;
            @__ctrl.ID = "Textbox_jfljt";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 117; LEFT: 88px; POSITION: absolute; TOP: 112px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("81px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("0"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Captioned as the total amount payable, excluding earlier retirement-pay increases. It is
        /// bold in a smaller-than-normal font so the long caption fits its 144px width.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel30() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label30 = @__ctrl;
            @__ctrl.ID = "Label30";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 104; LEFT: 392px; POSITION: absolute; TOP: 336px");
            @__ctrl.Font.Bold = true;
            // "Smaller" is a relative named size, so the result depends on the enclosing font
            // rather than a fixed point value.
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("Smaller", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("144px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("应发总金额（不含历次增加离退休费）"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the total-payable box with no initial text. 392px + 144px = 536px, so it starts
        /// 8px after its caption at 544px.
        /// </summary>
        private System.Web.UI.Control __BuildControlyfzje() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.yfzje = @__ctrl;
            @__ctrl.ID = "yfzje";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 544px; POSITION: absolute; TOP: 328px");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Receives the page itself and gives it three top-level children, in order: the markup
        /// before the form, Form1, and the closing body and HTML tags.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The fourth resource segment starts at 954, where the third ended (653 + 301), and
            // runs for 585, ending at 1539. That is exactly the bound passed to
            // SetStringResourcePointer.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(954, 585, false));
            // The form is built, and its field set, before it is added, in the same
            // builder-then-add pattern Form1 uses for its children.
            this.__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// Runs before the page's own initialisation events. The order matters: the resource
        /// pointer must be set before the tree is built, because every
        /// CreateResourceBasedLiteralControl call reads from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            // 1539 is the end of the last segment that is cut (954 + 585), so every offset and
            // size used above stays inside this bound.
            base.SetStringResourcePointer(__stringResource, 1539);
            this.__BuildControlTree(this);
            // Every instance shares the one static list filled by the first constructor.
            this.FileDependencies = __fileDependencies;
            // With this on, the page signs its view state, and posted view state that fails the
            // check is rejected instead of being loaded into the controls.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a constant, so every instance reports the same value, and view state is
        /// validated against this page type rather than against a per-instance number.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1860834274;
        }

        /// <summary>
        /// Starts false for the process and is set once by the first constructor. It guards both
        /// static caches above.
        /// </summary>
        private static bool __initialized = false;
    }
}
