/*
 * Builds the server-side control tree for a retirement-pay page. The tree is a post-back form
 * holding two buttons and three fieldsets, each fieldset pairing caption labels with text boxes:
 * basic personal data, previous salary data and fee data. FrameworkInitialize is the entry point:
 * it first points the page at a shared string resource, then __BuildControlTree adds a
 * resource-backed literal, the form from __BuildControlForm1 and the closing markup, in that
 * order. The form builder calls one builder per child, and each builder stores its control in the
 * inherited field of the same name so the page's logic can reach it. The static string resource,
 * file-dependency list and initialized flag are filled by the constructor and shared by every
 * instance.
 */
namespace ASPX.special.tfgz {
    
    
    /// <summary>
    ///EMPRETIRE1TO3 的源代码
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class empretire1to3_aspx : Salary.Web.Special.TFGZ.EmpRetire1to3, global::System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Set by __BuildControlForm1 on every page instance; until FrameworkInitialize has run it
        /// is null.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Static, so one string resource object serves every instance; FrameworkInitialize hands
        /// it to the page before any resource-backed literal is created.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Static list of files the page depends on, filled once by the constructor and given to
        /// each page instance in FrameworkInitialize.
        /// </summary>
        private static global::System.Collections.ArrayList @__fileDependencies;
        
        /// <summary>
        /// Fills the shared static state on a construction that finds __initialized false and skips
        /// that work on later ones; the timeout assignment below runs for every instance
        /// regardless.
        /// </summary>
        public empretire1to3_aspx() {
            if ((global::ASPX.special.tfgz.empretire1to3_aspx.__initialized == false)) {
                // Loads the page's string resource through
                // CompiledControlManager.ReadStringResource for this type; the two numeric
                // arguments are passed through unchanged.
                @__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(empretire1to3_aspx), 3771, 251);
                // Builds a fresh list holding the page's markup file path and publishes it to the
                // static field only after the Add, so the field never refers to an empty list.
                System.Collections.ArrayList @__dependencies = new System.Collections.ArrayList();
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\user1\Salary.net\Salary.net\web\Special\TFGZ\EmpRetire1to3.aspx");
                @__fileDependencies = @__dependencies;
                // Set last, after both static fields have values, so a construction that sees true
                // can rely on them being filled.
                global::ASPX.special.tfgz.empretire1to3_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 allows roughly 347 days (30,000,000 /
            // 86,400) before the request is cut off; this is set on each new page object, not just
            // the first.
            base.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not bound by method name, so any
        /// event handler for this page has to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths used by the page resolve against the full virtual path that
        /// RuntimeUtils.GetFullVirtualPath returns for the fixed folder Special/TFGZ.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
        /// <summary>
        /// Confirm button (caption 确定), 28 by 74 px with no position style of its own; the div that
        /// __BuildControlForm1 wraps around it places it. It starts disabled, so it cannot be
        /// clicked until other page logic sets Enabled to true.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlButton1() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            @__ctrl.ID = "Button1";
            // Parsing with the invariant culture reads "28px" the same way whatever the server's
            // regional settings, which is why every size in this class is parsed this way.
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "确定";
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Calculate button (caption 计算), enabled from the start and absolutely placed at left 568
        /// px, top 0; at 74 px wide it ends at 642 px, before the div at 652 px that holds Button1.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlButton2() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.Button2 = @__ctrl;
            @__ctrl.ID = "Button2";
            @__ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 568px; POSITION: absolute; TOP: 0px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "计算";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 人员编码 (person code) at left 16, top 36 in the basic-info fieldset; it labels
        /// TextBox1, which sits to its right at left 80, top 32.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel1() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ID = "Label1";
            @__ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 16px; POSITION: absolute; TOP: 36px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // A Label given a single literal child takes that text as its caption, so the string
            // added here is what the label renders.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("人员编码"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 参加工作时间 (date started work) at left 12, top 136; its value box is Textbox5 at
        /// left 80, top 132 in the same fieldset.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel2() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label2 = @__ctrl;
            @__ctrl.ID = "Label2";
            @__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 12px; POSITION: absolute; TOP: 136px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("参加工作时间"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 出生年月 (birth year and month) at left 12, top 84; its value box is Textbox3 at
        /// left 80, top 80.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel3() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label3 = @__ctrl;
            @__ctrl.ID = "Label3";
            @__ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 12px; POSITION: absolute; TOP: 84px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("出生年月"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 离退休时间 (retirement date) at left 180, top 136 in the right column; its value box
        /// is Textbox6 at left 244, top 132.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel4() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label4 = @__ctrl;
            @__ctrl.ID = "Label4";
            @__ctrl.Attributes["style"] = "Z-INDEX: 104; LEFT: 180px; POSITION: absolute; TOP: 136px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("离退休时间"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 职级 (rank) at left 180, top 84; its value box is Textbox4 at left 244, top 80.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel5() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label5 = @__ctrl;
            @__ctrl.ID = "Label5";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 180px; POSITION: absolute; TOP: 84px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("职级"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 姓名 (name) at left 180, top 36; its value box is Textbox2 at left 244, top 32.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel6() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label6 = @__ctrl;
            @__ctrl.ID = "Label6";
            @__ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 180px; POSITION: absolute; TOP: 36px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("姓名"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Person-code box beside Label1, 20 by 84 px; ReadOnly stops the user typing into it, so
        /// what it shows comes from the page's code rather than from input.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextBox1() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.TextBox1 = @__ctrl;
            @__ctrl.ID = "TextBox1";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 80px; POSITION: absolute; TOP: 32px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only name box beside Label6 in the right column, same 20 by 84 px size as every box
        /// in the three fieldsets.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox2() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox2 = @__ctrl;
            @__ctrl.ID = "Textbox2";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 244px; POSITION: absolute; TOP: 32px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only birth year-and-month box beside Label3, in the left column's middle row.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox3() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox3 = @__ctrl;
            @__ctrl.ID = "Textbox3";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 80px; POSITION: absolute; TOP: 80px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only rank box beside Label5, in the right column's middle row.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox4() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox4 = @__ctrl;
            @__ctrl.ID = "Textbox4";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 244px; POSITION: absolute; TOP: 80px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only start-of-work date box beside Label2, in the left column's bottom row.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox5() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox5 = @__ctrl;
            @__ctrl.ID = "Textbox5";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 80px; POSITION: absolute; TOP: 132px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only retirement date box beside Label4, in the right column's bottom row; with it
        /// all six basic-info boxes are read-only.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox6() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox6 = @__ctrl;
            @__ctrl.ID = "Textbox6";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 244px; POSITION: absolute; TOP: 132px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 基本工资 (base salary) for Textbox7. Its left 16, top 36 repeats Label1's values
        /// without overlapping it, because each fieldset is position: relative and absolute offsets
        /// are measured from the nearest positioned ancestor, here the second fieldset.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel7() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label7 = @__ctrl;
            @__ctrl.ID = "Label7";
            @__ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 16px; POSITION: absolute; TOP: 36px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("基本工资"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 计发比例 (payout ratio) at left 12, top 136; its value box is Textbox11, followed by
        /// the % sign of Label10.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel8() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label8 = @__ctrl;
            @__ctrl.ID = "Label8";
            @__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 12px; POSITION: absolute; TOP: 136px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("计发比例"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 地区工资 (regional salary) at left 12, top 84; its value box is Textbox9 at left 80,
        /// top 80.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel9() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label9 = @__ctrl;
            @__ctrl.ID = "Label9";
            @__ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 12px; POSITION: absolute; TOP: 84px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("地区工资"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 警衔津贴 (police-rank allowance) at left 180, top 84; its value box is the editable
        /// Textbox10 at left 244, top 80.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel11() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label11 = @__ctrl;
            @__ctrl.ID = "Label11";
            @__ctrl.Attributes["style"] = "Z-INDEX: 104; LEFT: 180px; POSITION: absolute; TOP: 84px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("警衔津贴"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 级别工资附加额 (grade salary supplement) at left 180, top 36; its value box is Textbox8
        /// at left 244, top 32.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel12() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label12 = @__ctrl;
            @__ctrl.ID = "Label12";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 180px; POSITION: absolute; TOP: 36px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("级别工资附加额"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only base-salary box beside Label7 in the previous-salary fieldset.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox7() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox7 = @__ctrl;
            @__ctrl.ID = "Textbox7";
            @__ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 80px; POSITION: absolute; TOP: 32px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only grade-supplement box beside Label12, in the right column's top row.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox8() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox8 = @__ctrl;
            @__ctrl.ID = "Textbox8";
            @__ctrl.Attributes["style"] = "Z-INDEX: 110; LEFT: 244px; POSITION: absolute; TOP: 32px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Read-only regional-salary box beside Label9; Textbox7 to Textbox9 are the only read-only
        /// boxes in the previous-salary fieldset.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox9() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox9 = @__ctrl;
            @__ctrl.ID = "Textbox9";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 80px; POSITION: absolute; TOP: 80px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Police-rank allowance box beside Label11; it has no ReadOnly setting, so the user can
        /// type into it.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox10() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox10 = @__ctrl;
            @__ctrl.ID = "Textbox10";
            @__ctrl.Attributes["style"] = "Z-INDEX: 108; LEFT: 244px; POSITION: absolute; TOP: 80px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Payout-ratio box beside Label8, editable; it spans left 80 to 164 px, and Label10 at
        /// left 172 puts a % sign just after it, so an entry of 80 shows as 80 %.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox11() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox11 = @__ctrl;
            @__ctrl.ID = "Textbox11";
            @__ctrl.Attributes["style"] = "Z-INDEX: 109; LEFT: 80px; POSITION: absolute; TOP: 132px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The % sign, 12 px wide at left 172, top 136, on the same row as Textbox11; it is added
        /// after the other controls of the previous-salary fieldset, just before that fieldset
        /// closes.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel10() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label10 = @__ctrl;
            @__ctrl.ID = "Label10";
            @__ctrl.Attributes["style"] = "Z-INDEX: 111; LEFT: 172px; POSITION: absolute; TOP: 136px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("12px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("%"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 基本离退休费 (basic retirement pay) at left 16, top 36 in the fee fieldset; its value
        /// box is Textbox13.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel13() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label13 = @__ctrl;
            @__ctrl.ID = "Label13";
            @__ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 16px; POSITION: absolute; TOP: 36px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("基本离退休费"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 护理费 (nursing fee) at left 12, top 136; its value box is Textbox17 at left 80,
        /// top 132.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel14() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label14 = @__ctrl;
            @__ctrl.ID = "Label14";
            @__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 12px; POSITION: absolute; TOP: 136px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("护理费"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 原职务岗位补贴 (former-post allowance) at left 12, top 84; its value box is Textbox15
        /// at left 80, top 80.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel15() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label15 = @__ctrl;
            @__ctrl.ID = "Label15";
            @__ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 12px; POSITION: absolute; TOP: 84px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("原职务岗位补贴"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 其它费 (other fees) at left 180, top 136; its value box is Textbox18 at left 244,
        /// top 132.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel16() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label16 = @__ctrl;
            @__ctrl.ID = "Label16";
            @__ctrl.Attributes["style"] = "Z-INDEX: 104; LEFT: 180px; POSITION: absolute; TOP: 136px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("其它费"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 交通费 (transport fee) at left 180, top 84; its value box is Textbox16 at left 244,
        /// top 80.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel17() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label17 = @__ctrl;
            @__ctrl.ID = "Label17";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 180px; POSITION: absolute; TOP: 84px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("交通费"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption 生活物价性补贴 (cost-of-living subsidy) at left 180, top 36; its value box is Textbox14
        /// at left 244, top 32.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLabel18() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label18 = @__ctrl;
            @__ctrl.ID = "Label18";
            @__ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 180px; POSITION: absolute; TOP: 36px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("生活物价性补贴"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Basic retirement pay box beside Label13; all six boxes of the fee fieldset are editable.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox13() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox13 = @__ctrl;
            @__ctrl.ID = "Textbox13";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 80px; POSITION: absolute; TOP: 32px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Cost-of-living subsidy box beside Label18, in the fee fieldset's right column, top row.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox14() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox14 = @__ctrl;
            @__ctrl.ID = "Textbox14";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 244px; POSITION: absolute; TOP: 32px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Former-post allowance box beside Label15, in the left column's middle row.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox15() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox15 = @__ctrl;
            @__ctrl.ID = "Textbox15";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 80px; POSITION: absolute; TOP: 80px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Transport fee box beside Label17, in the right column's middle row.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox16() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox16 = @__ctrl;
            @__ctrl.ID = "Textbox16";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 244px; POSITION: absolute; TOP: 80px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Nursing fee box beside Label14, in the left column's bottom row.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox17() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox17 = @__ctrl;
            @__ctrl.ID = "Textbox17";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 80px; POSITION: absolute; TOP: 132px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Other-fees box beside Label16, in the right column's bottom row; it is the last control
        /// added to the fee fieldset.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTextbox18() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.Textbox18 = @__ctrl;
            @__ctrl.ID = "Textbox18";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 244px; POSITION: absolute; TOP: 132px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the post-back form and fills it in rendering order: the div holding Button1,
        /// Button2, then three fieldsets. Each builder must run before its field is passed to
        /// AddParsedSubObject, because the builder is what assigns that field; reversing the two
        /// lines would pass the field before it holds the new control.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens a 74 by 28 px div, relatively positioned at left 652 px, that places Button1
            // since the button carries no style of its own.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
			<div style=""FONT-SIZE: 10pt; Z-INDEX: 100; LEFT: 652px; WIDTH: 74px; POSITION: relative; TOP: 0px; HEIGHT: 28px"">"));
            this.@__BuildControlButton1();
            @__parser.AddParsedSubObject(this.Button1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</div>
			"));
            // Button2 is added straight to the form, between the Button1 div and the fieldset div,
            // and relies on its own absolute style for placement.
            this.@__BuildControlButton2();
            @__parser.AddParsedSubObject(this.Button2);
            // Opens the div holding the fieldsets and the basic-info fieldset; its position:
            // relative is what the absolute offsets of the labels and boxes below are measured
            // from.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
			<div>
				<FIELDSET style=""FONT-SIZE: 10pt; WIDTH: 372px; POSITION: relative; HEIGHT: 172px"" MS_POSITIONING=""GridLayout""><LEGEND>基本信息</LEGEND>"));
            this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(this.Label1);
            this.@__BuildControlLabel2();
            @__parser.AddParsedSubObject(this.Label2);
            this.@__BuildControlLabel3();
            @__parser.AddParsedSubObject(this.Label3);
            this.@__BuildControlLabel4();
            @__parser.AddParsedSubObject(this.Label4);
            this.@__BuildControlLabel5();
            @__parser.AddParsedSubObject(this.Label5);
            this.@__BuildControlLabel6();
            @__parser.AddParsedSubObject(this.Label6);
            this.@__BuildControlTextBox1();
            @__parser.AddParsedSubObject(this.TextBox1);
            this.@__BuildControlTextbox2();
            @__parser.AddParsedSubObject(this.Textbox2);
            this.@__BuildControlTextbox3();
            @__parser.AddParsedSubObject(this.Textbox3);
            this.@__BuildControlTextbox4();
            @__parser.AddParsedSubObject(this.Textbox4);
            this.@__BuildControlTextbox5();
            @__parser.AddParsedSubObject(this.Textbox5);
            this.@__BuildControlTextbox6();
            @__parser.AddParsedSubObject(this.Textbox6);
            // Closes the basic-info fieldset and opens the previous-salary fieldset with the same
            // 372 by 172 px size, so the two show as matching panels.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</FIELDSET>
				<FIELDSET style=""FONT-SIZE: 10pt; WIDTH: 372px; POSITION: relative; HEIGHT: 172px"" MS_POSITIONING=""GridLayout""><LEGEND>原工资信息</LEGEND>"));
            this.@__BuildControlLabel7();
            @__parser.AddParsedSubObject(this.Label7);
            this.@__BuildControlLabel8();
            @__parser.AddParsedSubObject(this.Label8);
            this.@__BuildControlLabel9();
            @__parser.AddParsedSubObject(this.Label9);
            this.@__BuildControlLabel11();
            @__parser.AddParsedSubObject(this.Label11);
            this.@__BuildControlLabel12();
            @__parser.AddParsedSubObject(this.Label12);
            this.@__BuildControlTextbox7();
            @__parser.AddParsedSubObject(this.Textbox7);
            this.@__BuildControlTextbox8();
            @__parser.AddParsedSubObject(this.Textbox8);
            this.@__BuildControlTextbox9();
            @__parser.AddParsedSubObject(this.Textbox9);
            this.@__BuildControlTextbox10();
            @__parser.AddParsedSubObject(this.Textbox10);
            this.@__BuildControlTextbox11();
            @__parser.AddParsedSubObject(this.Textbox11);
            // Whitespace literal kept between Textbox11 and the % label, so the markup keeps the
            // same spacing it had in the source page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
					"));
            this.@__BuildControlLabel10();
            @__parser.AddParsedSubObject(this.Label10);
            // Opens the fee fieldset with id feeinfo and VISIBILITY: hidden; unlike display: none,
            // this keeps its 172 px of space in the layout while showing nothing until its style
            // is changed.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</FIELDSET>
				<FIELDSET id=""feeinfo"" style=""FONT-SIZE: 10pt; VISIBILITY: hidden; WIDTH: 372px; POSITION: relative; HEIGHT: 172px""
					MS_POSITIONING=""GridLayout""><LEGEND>计发费用信息</LEGEND>"));
            this.@__BuildControlLabel13();
            @__parser.AddParsedSubObject(this.Label13);
            this.@__BuildControlLabel14();
            @__parser.AddParsedSubObject(this.Label14);
            this.@__BuildControlLabel15();
            @__parser.AddParsedSubObject(this.Label15);
            this.@__BuildControlLabel16();
            @__parser.AddParsedSubObject(this.Label16);
            this.@__BuildControlLabel17();
            @__parser.AddParsedSubObject(this.Label17);
            this.@__BuildControlLabel18();
            @__parser.AddParsedSubObject(this.Label18);
            this.@__BuildControlTextbox13();
            @__parser.AddParsedSubObject(this.Textbox13);
            this.@__BuildControlTextbox14();
            @__parser.AddParsedSubObject(this.Textbox14);
            this.@__BuildControlTextbox15();
            @__parser.AddParsedSubObject(this.Textbox15);
            this.@__BuildControlTextbox16();
            @__parser.AddParsedSubObject(this.Textbox16);
            this.@__BuildControlTextbox17();
            @__parser.AddParsedSubObject(this.Textbox17);
            this.@__BuildControlTextbox18();
            @__parser.AddParsedSubObject(this.Textbox18);
            // Closes the fee fieldset and the div around all three fieldsets; the form's own
            // closing tag comes from HtmlForm rendering, not from this literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</FIELDSET>
			</div>
		"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the page in three steps: the opening markup from the string resource, the form,
        /// then the closing body and HTML tags, so the document is emitted in that order.
        /// </summary>
        private void @__BuildControlTree(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Reads 613 characters starting at offset 0 of the string resource set in
            // FrameworkInitialize; this works only after SetStringResourcePointer has run.
            @__parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0, 613, false));
            this.@__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            // Closing tags as a plain literal; their body and HTML start tags come from the
            // resource-backed literal added first.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
	</body>
</HTML>
"));
        }
        
        /// <summary>
        /// Called by the framework while the page starts up; the order inside matters, because
        /// building the tree needs the resource pointer already set.
        /// </summary>
        protected override void FrameworkInitialize() {
            // Sets the resource pointer with a limit of 613; the literal in __BuildControlTree
            // reads offset 0 with size 613, which stays within that bound.
            base.SetStringResourcePointer(@__stringResource, 613);
            this.@__BuildControlTree(this);
            // Hands each instance the dependency list the constructor built, so the page is tied
            // to its markup file.
            base.FileDependencies = @__fileDependencies;
            // Enables the message authentication check on view state, so a post-back whose view
            // state fails the check is rejected instead of being restored into the controls.
            base.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns one fixed value for every instance of this page type; ASP.NET mixes the type
        /// hash into view-state validation, so changing it makes view state from earlier responses
        /// fail the check enabled above.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1705487418;
        }
        
        /// <summary>
        /// Shared by all instances and false until the first construction fills the static resource
        /// and dependency fields; every constructor call checks it first.
        /// </summary>
        private static bool @__initialized = false;
    }
}
