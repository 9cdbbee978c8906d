/*
 * Builds the fixed control tree of a rule-picker panel on top of the RuleListModule base class.
 * The panel holds a row of grouped, auto-posting radio buttons, a four-column DataGrid of rules, a
 * title literal and a close image button, and an iframe of nearly the same size sits just before
 * it. FrameworkInitialize first points the control at a shared string resource and then calls
 * __BuildControlTree, which calls the per-control builder methods in markup order. Each builder
 * creates its control, stores it in the matching member and returns it so the caller can add it as
 * a parsed child. Grid rows get their content only later, when data binding instantiates the
 * template columns and fires the DataBinding handlers.
 */
namespace ASPX.rule.line {
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebApp.Web.Compilation.Runtime;
    using Salary.Web.Rule.Line;
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class rulelistmodule_ascx : Salary.Web.Rule.Line.RuleListModule {
        
        /// <summary>
        /// Guards the one-time load of __stringResource. Because it is static, only the first
        /// instance constructed in the application domain performs the read, and later instances
        /// skip it.
        /// </summary>
        private static bool __initialized = false;
        
        private TableItemStyle __control2;
        
        private TableItemStyle __control3;
        
        private TableItemStyle __control4;
        
        private TableItemStyle __control5;
        
        private TableItemStyle __control6;
        
        /// <summary>
        /// Holds the hidden ID column once __BuildControl__control8 has run.
        /// </summary>
        private BoundColumn __control8;
        
        /// <summary>
        /// Refers to the row button most recently built by the name column's template. Each row's
        /// instantiation overwrites it, so after binding it points at the last row's button.
        /// </summary>
        private Fetch.WebControls.TextButton __control11;
        
        private TableItemStyle __control12;
        
        private TableItemStyle __control13;
        
        private TemplateColumn __control9;
        
        private Label __control16;
        
        private TableItemStyle __control17;
        
        private TableItemStyle __control18;
        
        private TemplateColumn __control14;
        
        private HyperLink __control21;
        
        private TableItemStyle __control22;
        
        private TableItemStyle __control23;
        
        private TemplateColumn __control19;
        
        private DataGridColumnCollection __control7;
        
        /// <summary>
        /// Shared resource object, read once in the constructor and passed to
        /// SetStringResourcePointer in FrameworkInitialize. Every resource-based literal in the
        /// tree is a slice of it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Loads the string resource only while the static flag is false, passing this type and the
        /// two fixed numbers through unchanged. It then sets the flag so later constructions reuse
        /// the same object.
        /// </summary>
        public rulelistmodule_ascx() {
            if ((global::ASPX.rule.line.rulelistmodule_ascx.__initialized == false)) {
                global::ASPX.rule.line.rulelistmodule_ascx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.rule.line.rulelistmodule_ascx), 3771, 234);
                global::ASPX.rule.line.rulelistmodule_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Returning false means the framework does not hook handlers such as Page_Load to events
        /// by their method names for this control. Any event wiring must therefore be done
        /// explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs inside the control resolve against the full virtual path built from
        /// Rule/Line, not against the page that hosts the control.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule/Line");
            }
        }
        
        /// <summary>
        /// Creates a server-side iframe element, stores it in ifr_DivParent and writes its
        /// attributes verbatim. It starts hidden, absolutely positioned and loaded with
        /// about:blank. At 501 by 398 it is one pixel wider than the 500 by 398 DivParent panel and
        /// the same height, and __BuildControlTree adds that panel right after it.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlifr_DivParent() {
            HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("iframe");
            this.ifr_DivParent = @__ctrl;
            @__ctrl.ID = "ifr_DivParent";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginWidth", "0");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginHeight", "0");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("src", "about:blank");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameBorder", "no");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("noResize", "");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("width", "501");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("scrolling", "no");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("height", "398");
            return @__ctrl;
        }
        
        /// <summary>
        /// Each radio-button builder follows the same steps: create the control, store it in its
        /// member, then set the ID, group name and text. Sharing GroupName RbGrpType makes the
        /// eight buttons one exclusive choice in the browser, and AutoPostBack submits the form as
        /// soon as the selection changes.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlRbAll() {
            RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.RbAll = @__ctrl;
            @__ctrl.ID = "RbAll";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 107");
            @__ctrl.GroupName = "RbGrpType";
            @__ctrl.Text = "全部";
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlRbAgent() {
            RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.RbAgent = @__ctrl;
            @__ctrl.ID = "RbAgent";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 100");
            @__ctrl.GroupName = "RbGrpType";
            @__ctrl.Text = "代理";
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlRbCode() {
            RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.RbCode = @__ctrl;
            @__ctrl.ID = "RbCode";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            @__ctrl.GroupName = "RbGrpType";
            @__ctrl.Text = "代码";
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlRbParam() {
            RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.RbParam = @__ctrl;
            @__ctrl.ID = "RbParam";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105");
            @__ctrl.GroupName = "RbGrpType";
            @__ctrl.Text = "参数表";
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlRbFormula() {
            RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.RbFormula = @__ctrl;
            @__ctrl.ID = "RbFormula";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 103");
            @__ctrl.GroupName = "RbGrpType";
            @__ctrl.Text = "公式";
            @__ctrl.AutoPostBack = true;
            // RbFormula is the only button checked at build time, so it is the default choice on a
            // first request. Posted form data can replace that choice later in the page lifecycle.
            @__ctrl.Checked = true;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlRbLine() {
            RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.RbLine = @__ctrl;
            @__ctrl.ID = "RbLine";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 106");
            @__ctrl.GroupName = "RbGrpType";
            @__ctrl.Text = "队列";
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// RbExt and RbComplex carry no inline style attribute, unlike the six buttons built before
        /// them.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlRbExt() {
            RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.RbExt = @__ctrl;
            @__ctrl.ID = "RbExt";
            @__ctrl.GroupName = "RbGrpType";
            @__ctrl.Text = "扩展属性";
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlRbComplex() {
            RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.RbComplex = @__ctrl;
            @__ctrl.ID = "RbComplex";
            @__ctrl.GroupName = "RbGrpType";
            @__ctrl.Text = "复合参数表";
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Style builders receive a style object owned by the grid or a column and only set
        /// properties on it. The grid passes its SelectedItemStyle here, so the selected row gets
        /// the SelectItem class.
        /// </summary>
        private void __BuildControl__control2(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // The size is parsed with the invariant culture so the string reads the same under any
            // server culture. The result goes to the grid's EditItemStyle.
            __ctrl.Font.Size = global::System.Web.UI.WebControls.FontUnit.Parse("10pt", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control4(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control6(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Footer text colour with red 0, green 0 and blue 102, a dark blue; it is applied to
            // FooterStyle.
            __ctrl.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 102);
        }
        
        /// <summary>
        /// First grid column, bound to the ID field but not visible. Its cells do not render, yet
        /// the column keeps index 0, so the three template columns sit at indices 1 to 3.
        /// </summary>
        private void __BuildControl__control8() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control8 = @__ctrl;
            @__ctrl.Visible = false;
            @__ctrl.DataField = "ID";
            // ReadOnly keeps the ID cell as plain text even if the row is switched to edit mode.
            @__ctrl.ReadOnly = true;
        }
        
        /// <summary>
        /// Builds the button placed in each row of the name column. It stretches to the cell width
        /// and gets its text only at binding time, through __DataBind__control11.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control11() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control11 = @__ctrl;
            @__ctrl.ID = "Textbutton2";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "button";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("NAME", "Textbutton2");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ClicentScript", "");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ButtonClass", "button");
            // Select is the command name DataGrid handles as row selection when a child bubbles
            // it; that updates SelectedIndex and styles the row with SelectedItemStyle.
            // CausesValidation false lets the postback proceed without running page validators.
            @__ctrl.CommandName = "Select";
            @__ctrl.CausesValidation = false;
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control11);
            return @__ctrl;
        }

        /// <summary>
        /// Runs once per row when that row is data-bound. The button's BindingContainer is the
        /// row's DataGridItem, and DataBinder.Eval reads RuleName from its DataItem by reflection.
        /// The data source must expose RuleName, or Eval throws. Convert.ToString turns a null or
        /// DBNull value into an empty string.
        /// </summary>
        public void __DataBind__control11(object sender, System.EventArgs e) {
            global::Fetch.WebControls.TextButton @__ctrl = ((global::Fetch.WebControls.TextButton)(sender));
            DataGridItem Container = ((DataGridItem)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.RuleName"));
        }
        
        /// <summary>
        /// Template method for the name column, called once per grid row with that row's cell as
        /// the container. It adds a whitespace literal, a new button and a second whitespace
        /// literal as children, in that order.
        /// </summary>
        private void __BuildControl__control10(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            // The builder stores the new button in __control11, and the next line reads it back
            // from that field rather than from a return value.
            this.__BuildControl__control11();
            __parser.AddParsedSubObject(this.__control11);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control12(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control13(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the name column. Its template builder wraps __BuildControl__control10 so the grid
        /// can call it for each row, and its header and item cells get the TableHeader and
        /// TableItem classes.
        /// </summary>
        private void __BuildControl__control9() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control9 = @__ctrl;
            @__ctrl.HeaderText = "名称";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
            this.__BuildControl__control12(@__ctrl.HeaderStyle);
            this.__BuildControl__control13(@__ctrl.ItemStyle);
        }
        
        private global::System.Web.UI.Control __BuildControl__control16() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.__control16 = @__ctrl;
            @__ctrl.ID = "Label2";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control16);
            return @__ctrl;
        }

        /// <summary>
        /// Uses the same per-row binding as the name button but reads RuleTypeDesc instead. A
        /// missing member makes Eval throw at bind time.
        /// </summary>
        public void __DataBind__control16(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.Label @__ctrl = ((global::System.Web.UI.WebControls.Label)(sender));
            DataGridItem Container = ((DataGridItem)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.RuleTypeDesc"));
        }
        
        /// <summary>
        /// Template for the type column: whitespace, one label and whitespace, built fresh for each
        /// row.
        /// </summary>
        private void __BuildControl__control15(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control16();
            __parser.AddParsedSubObject(this.__control16);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control17(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Header and item cells of the type column are both fixed at 60px, so the heading
            // lines up with the values below it.
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control18(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the type column, at index 2 once added. Its header text is set directly, and its
        /// cells come from __BuildControl__control15.
        /// </summary>
        private void __BuildControl__control14() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control14 = @__ctrl;
            @__ctrl.HeaderText = "类型";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control15));
            this.__BuildControl__control17(@__ctrl.HeaderStyle);
            this.__BuildControl__control18(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Builds the details link for the last template column. It opens in a new window through
        /// target _blank and shows fixed text taken from its parsed literal child; the tooltip
        /// repeats that same text.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control21() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.__control21 = @__ctrl;
            @__ctrl.CssClass = "button";
            @__ctrl.ID = "HyperLink1";
            @__ctrl.ToolTip = "详细信息";
            @__ctrl.Target = "_blank";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("详细信息"));
            return @__ctrl;
        }
        
        private void __BuildControl__control20(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control21();
            __parser.AddParsedSubObject(this.__control21);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control22(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Setting 70px on both the header and item style keeps the details column at one
            // width. The column sets no HeaderText, so its header cell shows no title.
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("70px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control23(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("70px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control19() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control19 = @__ctrl;
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control20));
            this.__BuildControl__control22(@__ctrl.HeaderStyle);
            this.__BuildControl__control23(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Fills the grid's column collection in display order: hidden ID, name, type, details.
        /// Each column is built into its field and then added. Reordering these pairs changes the
        /// column indices; for example, swapping the first two pairs would move the name column
        /// from index 1 to 0.
        /// </summary>
        private void __BuildControl__control7(global::System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control8();
            __ctrl.Add(this.__control8);
            this.__BuildControl__control9();
            __ctrl.Add(this.__control9);
            this.__BuildControl__control14();
            __ctrl.Add(this.__control14);
            this.__BuildControl__control19();
            __ctrl.Add(this.__control19);
        }
        
        /// <summary>
        /// Builds the rule grid. With AutoGenerateColumns false, only the four columns added by
        /// __BuildControl__control7 appear, whatever fields the bound data has. The style builders
        /// run on the grid's own style objects before the columns are added.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDgRules() {
            DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.DgRules = @__ctrl;
            @__ctrl.ID = "DgRules";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 107");
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            // CellSpacing 0 and a 0px border, with CellPadding 2, give a borderless table whose
            // look comes from the TableStyle class and the per-row classes.
            @__ctrl.CellSpacing = 0;
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.CellPadding = 2;
            @__ctrl.BorderWidth = global::System.Web.UI.WebControls.Unit.Parse("0px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.AutoGenerateColumns = false;
            this.__BuildControl__control2(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(@__ctrl.EditItemStyle);
            this.__BuildControl__control4(@__ctrl.ItemStyle);
            this.__BuildControl__control5(@__ctrl.HeaderStyle);
            this.__BuildControl__control6(@__ctrl.FooterStyle);
            this.__BuildControl__control7(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// A Literal takes the text of a parsed LiteralControl child as its own Text, so the title
        /// shows this fixed string until code changes TitleBar.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTitleBar() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.TitleBar = @__ctrl;
            @__ctrl.ID = "TitleBar";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("选择工资计算方法"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Close image button placed absolutely, 470px from the panel's left and 3px from its top,
        /// within the panel's 500px width. Its image URL is site-rooted, so it does not depend on
        /// TemplateSourceDirectory.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnClose() {
            Fetch.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageButton();
            this.BtnClose = @__ctrl;
            @__ctrl.ID = "BtnClose";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 470px; POSITION: absolute; TOP: 3px");
            @__ctrl.CssClass = "btnImgU2";
            @__ctrl.ImageUrl = "/images/close.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the main container. The order of the AddParsedSubObject calls is the render
        /// order: resource text, the eight radio buttons, resource text, the grid, resource text,
        /// the title, a closing tag, the close button and the final closing tags.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDivParent() {
            Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.DivParent = @__ctrl;
            @__ctrl.ID = "DivParent";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "DISPLAY: block; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent");
            @__ctrl.Font.Size = global::System.Web.UI.WebControls.FontUnit.Parse("10pt", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("500px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("398px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The three resource slices used here are contiguous: 0 for 479 characters ends at
            // 479, 479+324 = 803, and 803+449 = 1252. The tree's own slice continues at 1252.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 479, true));
            this.__BuildControlRbAll();
            __parser.AddParsedSubObject(this.RbAll);
            this.__BuildControlRbAgent();
            __parser.AddParsedSubObject(this.RbAgent);
            this.__BuildControlRbCode();
            __parser.AddParsedSubObject(this.RbCode);
            this.__BuildControlRbParam();
            __parser.AddParsedSubObject(this.RbParam);
            this.__BuildControlRbFormula();
            __parser.AddParsedSubObject(this.RbFormula);
            this.__BuildControlRbLine();
            __parser.AddParsedSubObject(this.RbLine);
            this.__BuildControlRbExt();
            __parser.AddParsedSubObject(this.RbExt);
            this.__BuildControlRbComplex();
            __parser.AddParsedSubObject(this.RbComplex);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(479, 324, true));
            this.__BuildControlDgRules();
            __parser.AddParsedSubObject(this.DgRules);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(803, 449, true));
            this.__BuildControlTitleBar();
            __parser.AddParsedSubObject(this.TitleBar);
            // This plain literal and the one after the close button emit closing tags, so they
            // must stay in step with the markup text around them.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" </DIV>"));
            this.__BuildControlBtnClose();
            __parser.AddParsedSubObject(this.BtnClose);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV></DIV></DIV>\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the build, adding this control's content in markup order: resource text, the
        /// iframe, a line break, the panel, and then literal closing tags for a table cell, row and
        /// table.
        /// </summary>
        private void __BuildControlTree(global::ASPX.rule.line.rulelistmodule_ascx __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // Final resource slice, starting at 1252 where the panel's slices end and running 319
            // characters to 1252+319 = 1571.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1252, 319, true));
            this.__BuildControlifr_DivParent();
            __parser.AddParsedSubObject(this.ifr_DivParent);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlDivParent();
            __parser.AddParsedSubObject(this.DivParent);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t</tr>\r\n</table>\r\n"));
        }
        
        /// <summary>
        /// The string resource pointer must be set before __BuildControlTree runs, because every
        /// CreateResourceBasedLiteralControl call reads its text from that resource by offset and
        /// length. The value 1571 is the combined length of the four slices.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(global::ASPX.rule.line.rulelistmodule_ascx.__stringResource, 1571);
            this.__BuildControlTree(this);
        }
    }
}
