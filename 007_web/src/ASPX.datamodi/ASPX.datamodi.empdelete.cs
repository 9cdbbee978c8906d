/*
 * Builds the employee delete page: a posted form with a title label, delete and cancel buttons, a
 * rule, and a scrolling panel holding a data grid. The constructor loads the shared string
 * resource and dependency list once per type. FrameworkInitialize points the page at that resource
 * before __BuildControlTree, whose resource-based literals read from it. Building the grid chains
 * downward: __BuildControlDgList sets the grid's properties and styles, then
 * __BuildControl__control6 builds each BoundColumn, stores it in its field and adds it to Columns
 * in display order. Every builder that creates a control stores it in a field before its parent
 * adds it.
 */
namespace ASPX.datamodi {
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// IRequiresSessionState gives every request of this page read-write access to session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class empdelete_aspx : Salary.Web.DataModi.EmpDelete, System.Web.SessionState.IRequiresSessionState {
        /// <summary>
        /// The column builders fill __control7, __control8, __control11, __control14 and
        /// __control17. The style builders do not create objects; they receive the grid's or a
        /// column's own TableItemStyle as an argument and change it in place.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        private System.Web.UI.WebControls.BoundColumn __control7;
        
        private System.Web.UI.WebControls.TableItemStyle __control9;
        
        private System.Web.UI.WebControls.TableItemStyle __control10;
        
        private System.Web.UI.WebControls.BoundColumn __control8;
        
        private System.Web.UI.WebControls.TableItemStyle __control12;
        
        private System.Web.UI.WebControls.TableItemStyle __control13;
        
        private System.Web.UI.WebControls.BoundColumn __control11;
        
        private System.Web.UI.WebControls.TableItemStyle __control15;
        
        private System.Web.UI.WebControls.TableItemStyle __control16;
        
        private System.Web.UI.WebControls.BoundColumn __control14;
        
        private System.Web.UI.WebControls.TableItemStyle __control18;
        
        private System.Web.UI.WebControls.TableItemStyle __control19;
        
        private System.Web.UI.WebControls.BoundColumn __control17;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        private static object __stringResource;
        
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Because this flag is static, only the first instance loads __stringResource and
        /// __fileDependencies; every later instance reuses them.
        /// </summary>
        private static bool __initialized = false;
        
        public empdelete_aspx() {
            if ((global::ASPX.datamodi.empdelete_aspx.__initialized == false)) {
                global::ASPX.datamodi.empdelete_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.datamodi.empdelete_aspx), 3771, 162);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\bin\\Salary.Web.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\DataModi\\ExtInfoModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\DataModi\\EmpDelete.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\bin\\Fetch.WebControls.DLL");
                global::ASPX.datamodi.empdelete_aspx.__fileDependencies = dependencies;
                global::ASPX.datamodi.empdelete_aspx.__initialized = true;
            }
            // This runs for every instance. ScriptTimeout is in seconds, so 30000000 s is roughly
            // 347 days and in practice the timeout never stops a request here.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means methods such as Page_Load are not bound to events by name, so
        /// handlers have to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths in this page resolve against the directory that
        /// RuntimeUtils.GetFullVirtualPath returns for DataModi.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        
        private System.Web.UI.Control __BuildControlLblEmpInfo() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            // No text is set here, so the label renders empty unless Text is assigned after the
            // tree is built.
            this.LblEmpInfo = __ctrl;
            __ctrl.ID = "LblEmpInfo";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "PADDING-LEFT: 10px");
            __ctrl.CssClass = "TitleText";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnDelete() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnDelete = __ctrl;
            __ctrl.ID = "BtnDelete";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; TEXT-ALIGN: center");
            __ctrl.Text = "删 除";
            // Parsing with the invariant culture makes the unit string read the same under any
            // server culture.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("删 除"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnCancel() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnCancel = __ctrl;
            __ctrl.ID = "BtnCancel";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; TEXT-ALIGN: center");
            __ctrl.Text = "放 弃";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// This is called with the grid's existing SelectedItemStyle, so it sets the class on that
        /// object rather than on a new one.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Only edit-mode rows get the 10pt font; other rows keep whatever the CSS classes give
            // them.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control7 = __ctrl;
            // emp_id stays a column of the grid at index 0 without being shown, so the first
            // visible column has index 1. ReadOnly means a row in edit mode shows no text box for
            // this field.
            __ctrl.Visible = false;
            __ctrl.DataField = "emp_id";
            __ctrl.ReadOnly = true;
        }
        
        private void __BuildControl__control9(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control10(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control8() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control8 = __ctrl;
            __ctrl.DataField = "etype_name";
            __ctrl.HeaderText = "人员类型";
            // Header and item styles are set on separate objects, so the order of these two calls
            // does not matter. The dept_name and sec_name builders call them the other way round
            // with the same result.
            this.__BuildControl__control9(__ctrl.HeaderStyle);
            this.__BuildControl__control10(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control11() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control11 = __ctrl;
            __ctrl.DataField = "emp_name";
            __ctrl.HeaderText = "姓名";
            this.__BuildControl__control12(__ctrl.HeaderStyle);
            this.__BuildControl__control13(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control14() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control14 = __ctrl;
            __ctrl.DataField = "dept_name";
            __ctrl.HeaderText = "单位";
            this.__BuildControl__control15(__ctrl.ItemStyle);
            this.__BuildControl__control16(__ctrl.HeaderStyle);
        }
        
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control17() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control17 = __ctrl;
            __ctrl.DataField = "sec_name";
            __ctrl.HeaderText = "部门";
            this.__BuildControl__control18(__ctrl.ItemStyle);
            this.__BuildControl__control19(__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// The add order fixes the column indices: 0 emp_id (hidden), 1 etype_name, 2 emp_name, 3
        /// dept_name, 4 sec_name. Inserting or moving a column shifts every index after it.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control8();
            __ctrl.Add(this.__control8);
            this.__BuildControl__control11();
            __ctrl.Add(this.__control11);
            this.__BuildControl__control14();
            __ctrl.Add(this.__control14);
            this.__BuildControl__control17();
            __ctrl.Add(this.__control17);
        }
        
        private System.Web.UI.Control __BuildControlDgList() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgList = __ctrl;
            __ctrl.ID = "DgList";
            __ctrl.CssClass = "TableStyle";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = true;
            // With two pixels of padding, no spacing and a zero border, the grid's look is left
            // mainly to the TableStyle, TableHeader and TableItem CSS classes.
            __ctrl.CellPadding = 2;
            __ctrl.CellSpacing = 0;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            // Only the five columns built below appear, even when the bound data has more fields.
            __ctrl.AutoGenerateColumns = false;
            // With view state on, the grid's rows are restored on postback without binding the
            // data again.
            __ctrl.EnableViewState = true;
            // This maps the grid's selected, edit, item and header styles to their CSS classes and
            // font. The columns then get their own header and item classes in
            // __BuildControl__control6.
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlPnlGrid() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlGrid = __ctrl;
            __ctrl.ID = "PnlGrid";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "OVERFLOW: hidden");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = true;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <DIV id=dglistInner style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100" +
                        "%\">\r\n"));
            this.__BuildControlDgList();
            __parser.AddParsedSubObject(this.DgList);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Opens a full-size table whose first row has a 400-pixel cell for LblEmpInfo, then a
            // right-aligned cell for the two buttons.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<TABLE class=bodyMargin id=Table1 style=""Z-INDEX: 110"" height=""100%"" 
cellSpacing=0 cellPadding=0 width=""100%"" border=0>
  <TR style=""HEIGHT: 36px"">
    <td style=""HEIGHT: 36px"" width=400>"));
            this.__BuildControlLblEmpInfo();
            __parser.AddParsedSubObject(this.LblEmpInfo);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</TD>
    <td vAlign=middle align=right>"));
            this.__BuildControlBtnDelete();
            __parser.AddParsedSubObject(this.BtnDelete);
            // A single non-breaking space separates the delete and cancel buttons.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            this.__BuildControlBtnCancel();
            __parser.AddParsedSubObject(this.BtnCancel);
            // Closes the button row, adds a 2-pixel row with a horizontal rule, and opens a padded
            // cell spanning both columns for the grid panel.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</TD></TR>
  <TR style=""HEIGHT: 2px"" vAlign=bottom>
    <td style=""HEIGHT: 2px"" colSpan=2>
      <hr>
    </TD></TR>
  <tr>
    <td 
    style=""PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px"" 
    colSpan=2>"));
            this.__BuildControlPnlGrid();
            __parser.AddParsedSubObject(this.PnlGrid);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD></TR></TABLE>"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Uses 1951 characters from offset 0 of the shared string resource as the markup
            // before the form.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1951, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            // This span starts at 1951 and runs 322 characters to 2273, the limit passed to
            // SetStringResourcePointer. The true argument marks this span as ASCII-only, unlike
            // the first one.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1951, 322, true));
        }
        
        protected override void FrameworkInitialize() {
            // This call must come before __BuildControlTree, because both resource-based literals
            // read from the pointer set here; 2273 is the end of the last span (1951 + 322).
            this.SetStringResourcePointer(global::ASPX.datamodi.empdelete_aspx.__stringResource, 2273);
            this.__BuildControlTree(this);
            this.FileDependencies = global::ASPX.datamodi.empdelete_aspx.__fileDependencies;
            // View state is signed, so a posted view state that fails the check is rejected
            // instead of being restored.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Reports a fixed number for this page type, which the framework uses to match posted view
        /// state with the page.
        /// </summary>
        public override int GetTypeHashCode() {
            return 531714161;
        }
    }
}
