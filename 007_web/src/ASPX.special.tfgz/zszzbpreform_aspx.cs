/*
 * Builds the page's server control tree: a hidden modal dialog, a label, two fixed buttons, a
 * hidden date-range panel and a report grid, all placed inside a posting form. The page extends
 * Salary.Web.Special.TFGZ.ZZBPreForm, which declares the fields such as DgReports, DDLBegin and
 * Button2 that the builders fill. FrameworkInitialize drives the work: it points the page at a
 * shared string resource, then __BuildControlTree adds the leading markup and the form. Each
 * builder creates a control, stores it in its field and returns it, and its parent then appends
 * that field in markup order. The grid's three template columns run their builders once per row
 * when the grid binds, and their DataBinding handlers copy fields from each row's DataItem into
 * the new controls.
 */
namespace ASPX.special.tfgz {
    using System;
    using System.Collections;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.Compilation;
    
    
    /// <summary>
    /// Implementing IRequiresSessionState gives this page read and write access to session state
    /// during its requests.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class zszzbpreform_aspx : Salary.Web.Special.TFGZ.ZZBPreForm, System.Web.SessionState.IRequiresSessionState {
        
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// Holds only the label from the most recent template run: __BuildControl__control9
        /// overwrites it for every grid row, so it does not name one row's label.
        /// </summary>
        private System.Web.UI.WebControls.Label __control9;
        
        private System.Web.UI.WebControls.TemplateColumn __control7;
        
        /// <summary>
        /// Like __control9, this is reassigned each time a row's unit-column template runs, so
        /// after binding it refers to the last row's button.
        /// </summary>
        private Fetch.WebControls.TextButton __control12;
        
        private System.Web.UI.WebControls.TableItemStyle __control13;
        
        private System.Web.UI.WebControls.TableItemStyle __control14;
        
        private System.Web.UI.WebControls.TemplateColumn __control10;
        
        /// <summary>
        /// Reassigned on every run of the date-column template, so it names only the most recently
        /// built row's button.
        /// </summary>
        private Fetch.WebControls.TextButton __control17;
        
        private System.Web.UI.WebControls.TableItemStyle __control18;
        
        private System.Web.UI.WebControls.TableItemStyle __control19;
        
        private System.Web.UI.WebControls.TemplateColumn __control15;
        
        private System.Web.UI.WebControls.TableItemStyle __control21;
        
        private System.Web.UI.WebControls.TableItemStyle __control22;
        
        private System.Web.UI.WebControls.BoundColumn __control20;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by every instance of the page. The first construction fills it, and
        /// FrameworkInitialize hands it to SetStringResourcePointer.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// A one-item list holding the path of the page's markup file. The first construction fills
        /// it, and FrameworkInitialize assigns it to FileDependencies on every request.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Fills the static string resource and dependency list on the first construction only; the
        /// __initialized flag makes later instances skip this block and reuse the same objects.
        /// </summary>
        public zszzbpreform_aspx() {
            if ((global::ASPX.special.tfgz.zszzbpreform_aspx.__initialized == false)) {
                global::ASPX.special.tfgz.zszzbpreform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.special.tfgz.zszzbpreform_aspx), 3771, 283);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Speci" +
                        "al\\TFGZ\\ZSZZBPreForm.aspx");
                global::ASPX.special.tfgz.zszzbpreform_aspx.__fileDependencies = dependencies;
                global::ASPX.special.tfgz.zszzbpreform_aspx.__initialized = true;
            }
            // Runs for every instance. ScriptTimeout is in seconds, so 30000000 allows about 347
            // days (30,000,000 / 86,400) before a request is cut off.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not hooked up by method name, so
        /// the base class must attach any page event handlers itself.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs in this page are resolved against this directory, which is the value
        /// RuntimeUtils.GetFullVirtualPath returns for Special/TFGZ.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
        /// <summary>
        /// Created hidden, so the dialog produces no output until code sets Visible to true.
        /// </summary>
        private System.Web.UI.Control __BuildControlModalDialog2() {
            Fetch.WebControls.ModalDialog __ctrl;
            __ctrl = new Fetch.WebControls.ModalDialog();
            this.ModalDialog2 = __ctrl;
            __ctrl.ID = "ModalDialog2";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlLbl1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Lbl1 = __ctrl;
            __ctrl.ID = "Lbl1";
            return __ctrl;
        }
        
        /// <summary>
        /// Sets only the ID, caption and width. No Click handler is attached in this builder.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton1() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = __ctrl;
            __ctrl.ID = "Button1";
            __ctrl.Text = "本期录入系统的报表";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlButton3() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button3 = __ctrl;
            __ctrl.ID = "Button3";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("174px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "其他时间录入系统的报表";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlDDLBegin() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DDLBegin = __ctrl;
            __ctrl.ID = "DDLBegin";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlDDLEnd() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DDLEnd = __ctrl;
            __ctrl.ID = "DDLEnd";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlButton2() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button2 = __ctrl;
            __ctrl.ID = "Button2";
            __ctrl.Text = "选择";
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the date-range panel hidden. Its children are added in render order: prompt
        /// text, DDLBegin, the text between them, DDLEnd, then Button2. Each child's builder runs
        /// before that child is added, so its field is already set when AddParsedSubObject receives
        /// it.
        /// </summary>
        private System.Web.UI.Control __BuildControlpnlAdvance() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.pnlAdvance = __ctrl;
            __ctrl.ID = "pnlAdvance";
            __ctrl.Visible = false;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("500px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n请选择报表的录入系统的日期，从 \r\n"));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControlDDLBegin();
            __parser.AddParsedSubObject(this.DDLBegin);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("到 \r\n"));
            System.Web.UI.Control __ctrl2;
            __ctrl2 = this.__BuildControlDDLEnd();
            __parser.AddParsedSubObject(this.DDLEnd);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.Control __ctrl3;
            __ctrl3 = this.__BuildControlButton2();
            __parser.AddParsedSubObject(this.Button2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\t\t\t\t\r\n\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Applied to the grid's SelectedItemStyle, so a selected row uses the SelectItem CSS
        /// class.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        /// <summary>
        /// Applied to the grid's EditItemStyle, which sets a 10pt font for a row in edit mode.
        /// </summary>
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Builds the hidden lblReportID label placed in each row of the first column. Because it
        /// is invisible it renders nothing, but it stays in the row's control tree with the dept_id
        /// value bound into it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control9 = __ctrl;
            __ctrl.ID = "lblReportID";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("87px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = false;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return __ctrl;
        }
        
        /// <summary>
        /// Runs when each row binds. The label's BindingContainer is the row's DataGridItem, and
        /// DataBinder.Eval reads dept_id from that row's DataItem. Convert.ToString turns a null
        /// result into an empty string.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label Label1;
            System.Web.UI.WebControls.DataGridItem Container;
            Label1 = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(((System.Web.UI.Control)(Label1)).BindingContainer));
            Label1.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "dept_id"));
        }
        
        /// <summary>
        /// Template builder for the hidden column, called once per row with that row's cell as
        /// __ctrl. The label must be built before this.__control9 is added, or the previous row's
        /// label would be added.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// The column is invisible, so its cells carry the dept_id label without rendering it.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = __ctrl;
            __ctrl.Visible = false;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
        }
        
        /// <summary>
        /// Builds the deptname button for each row of the unit column. It uses CommandName Detail,
        /// the same name as the date-column button, so both buttons carry the same command.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control12() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control12 = __ctrl;
            __ctrl.ID = "deptname";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.CausesValidation = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ButtonClass", "button");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");
            __ctrl.ToolTip = "生成该报表";
            __ctrl.CommandName = "Detail";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control12);
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the button caption to the row's dept_name, found through the row's DataGridItem. A
        /// null value gives an empty caption.
        /// </summary>
        public void __DataBind__control12(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton Label2;
            System.Web.UI.WebControls.DataGridItem Container;
            Label2 = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(((System.Web.UI.Control)(Label2)).BindingContainer));
            Label2.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "dept_name"));
        }
        
        /// <summary>
        /// Item template for the unit column, run per row. The same order rule as
        /// __BuildControl__control8 applies: build first, then add the field.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControl__control12();
            __parser.AddParsedSubObject(this.__control12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header style of the unit column. The width is 40% of the grid, which is 500px, so about
        /// 200px.
        /// </summary>
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Item style of the unit column, which centres the cell contents both across and down.
        /// </summary>
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Assembles the unit column: header text, a per-row template and styles. The style
        /// builders receive the column's own HeaderStyle and ItemStyle objects and change them in
        /// place.
        /// </summary>
        private void __BuildControl__control10() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control10 = __ctrl;
            __ctrl.HeaderText = "单位";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control11));
            this.__BuildControl__control13(__ctrl.HeaderStyle);
            this.__BuildControl__control14(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Builds the zxrq button for each row of the date column. It uses the same CommandName and
        /// tooltip as the unit-column button.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control17() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control17 = __ctrl;
            __ctrl.ID = "zxrq";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.CausesValidation = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ButtonClass", "button");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");
            __ctrl.ToolTip = "生成该报表";
            __ctrl.CommandName = "Detail";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control17);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the caption by joining nian, 年, yue and 月. Object-plus-string concatenation turns
        /// a null value into an empty string, so when nian is null and yue is 7 the caption is 年7月.
        /// </summary>
        public void __DataBind__control17(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton Label3;
            System.Web.UI.WebControls.DataGridItem Container;
            Label3 = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(((System.Web.UI.Control)(Label3)).BindingContainer));
            Label3.Text = System.Convert.ToString(((((System.Web.UI.DataBinder.Eval(Container.DataItem, "nian") + "年")
                        + System.Web.UI.DataBinder.Eval(Container.DataItem, "yue"))
                        + "月")));
        }
        
        /// <summary>
        /// Item template for the date column, run once per row with that row's cell as __ctrl.
        /// </summary>
        private void __BuildControl__control16(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControl__control17();
            __parser.AddParsedSubObject(this.__control17);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header style of the date column: centred, with a width of 50% of the grid.
        /// </summary>
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Item style of the date column, which centres the cell contents across and down.
        /// </summary>
        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Assembles the date column from its header text, per-row template and the two styles
        /// applied to its HeaderStyle and ItemStyle.
        /// </summary>
        private void __BuildControl__control15() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control15 = __ctrl;
            __ctrl.HeaderText = "工资变动的执行日期";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control16));
            this.__BuildControl__control18(__ctrl.HeaderStyle);
            this.__BuildControl__control19(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Header style of the record-count column: centred, with a width of 50% of the grid.
        /// </summary>
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Item style of the record-count column, which centres the value across and down.
        /// </summary>
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// A bound column that shows the row's num field as text with no template. ReadOnly keeps
        /// the value as plain text when the row is in edit mode.
        /// </summary>
        private void __BuildControl__control20() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control20 = __ctrl;
            __ctrl.DataField = "num";
            __ctrl.HeaderText = "记录数";
            __ctrl.ReadOnly = true;
            this.__BuildControl__control21(__ctrl.HeaderStyle);
            this.__BuildControl__control22(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// The order of the Add calls fixes the cell indexes. Cell 0 is the hidden dept_id column,
        /// cell 1 is the unit, cell 2 is the date and cell 3 is the count. Code that reads cells by
        /// position depends on this order.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control10();
            __ctrl.Add(this.__control10);
            this.__BuildControl__control15();
            __ctrl.Add(this.__control15);
            this.__BuildControl__control20();
            __ctrl.Add(this.__control20);
        }
        
        /// <summary>
        /// Builds the report grid. With AutoGenerateColumns off, only the four columns built here
        /// appear, whatever other fields the data source has. The name attribute is written as a
        /// plain HTML attribute. The styles are applied to the grid's own style objects before the
        /// columns are added.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgReports() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgReports = __ctrl;
            __ctrl.ID = "DgReports";
            __ctrl.CssClass = "TableStyle";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("name", "DgReports");
            __ctrl.AutoGenerateColumns = false;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CellPadding = 2;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("500px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the post form and adds its children in render order. The FONT tag opened in the
        /// literal after ModalDialog2 is closed only after DgReports, so it wraps the label, the
        /// buttons, the panel and the grid.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControlModalDialog2();
            __parser.AddParsedSubObject(this.ModalDialog2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t"));
            System.Web.UI.Control __ctrl2;
            __ctrl2 = this.__BuildControlLbl1();
            __parser.AddParsedSubObject(this.Lbl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.Control __ctrl3;
            __ctrl3 = this.__BuildControlButton1();
            __parser.AddParsedSubObject(this.Button1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.Control __ctrl4;
            __ctrl4 = this.__BuildControlButton3();
            __parser.AddParsedSubObject(this.Button3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.Control __ctrl5;
            __ctrl5 = this.__BuildControlpnlAdvance();
            __parser.AddParsedSubObject(this.pnlAdvance);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.Control __ctrl6;
            __ctrl6 = this.__BuildControlDgReports();
            __parser.AddParsedSubObject(this.DgReports);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>"));
            return __ctrl;
        }
        
        /// <summary>
        /// The leading markup comes from the page's string resource, not from a literal string. The
        /// value 808 matches the value FrameworkInitialize passes to SetStringResourcePointer. The
        /// form follows, then the closing body and HTML tags.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 808, false));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// SetStringResourcePointer must run before __BuildControlTree, because the first literal
        /// in the tree is read from that resource. With EnableViewStateMac set, view state carries
        /// a MAC that is checked on postback.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(global::ASPX.special.tfgz.zszzbpreform_aspx.__stringResource, 808);
            this.__BuildControlTree(this);
            this.FileDependencies = global::ASPX.special.tfgz.zszzbpreform_aspx.__fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed number rather than computing one. ASP.NET uses this value to match
        /// posted view state to this page type, so changing it stops view state already sent to
        /// browsers from matching.
        /// </summary>
        public override int GetTypeHashCode() {
            return 599711346;
        }
        
        /// <summary>
        /// Guards the one-time setup in the constructor. It starts false and is set true after the
        /// statics are filled.
        /// </summary>
        private static bool __initialized = false;
    }
}
