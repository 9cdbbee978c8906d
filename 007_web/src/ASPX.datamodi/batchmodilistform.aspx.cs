/*
 * Builds the control tree for a batch-modification list page: a posted form with an Add button, a
 * DataGrid of batch rows and a hidden modal dialog, all stored into members inherited from
 * BatchModiListForm. FrameworkInitialize first points the page at a shared string resource and
 * then builds the tree. Static markup comes from slices of that resource, mixed with literal HTML
 * strings and the server controls. Each grid row gets a name button bound to the row's Name, a
 * delete button and a hidden label bound to the row's id. Loading the resource and recording the
 * file dependency happen once per AppDomain, guarded by a static flag.
 */
namespace ASPX.datamodi {
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Fetch.WebControls;
    using Salary.Web;
    
    
    /// <summary>
    /// The page derives from BatchModiListForm, which supplies btnAdd, dgBatchs and ModalDialog1,
    /// so event logic for these controls lives there. IRequiresSessionState gives the page read and
    /// write access to session state.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class batchmodilistform_aspx : global::Salary.Web.DataModi.BatchModiListForm, global::System.Web.SessionState.IRequiresSessionState {
        
        private global::System.Web.UI.WebControls.TableItemStyle __control2;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control3;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control4;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// Each grid row builds its own name button, so this field refers only to the button of the
        /// row instantiated most recently.
        /// </summary>
        private global::Fetch.WebControls.TextButton __control9;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control10;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control11;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control7;
        
        private global::Fetch.WebControls.TextButton __control14;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control15;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control16;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control12;
        
        /// <summary>
        /// Like the name button field, this refers only to the id label of the last row built.
        /// </summary>
        private global::System.Web.UI.WebControls.Label __control19;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control17;
        
        private global::System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        /// <summary>
        /// The server form that contains every interactive control on the page; it is built in
        /// __BuildControlForm1.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by all instances and set on the first construction; FrameworkInitialize hands it
        /// to the page before any resource-based literal is created.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// One list shared across instances; FrameworkInitialize assigns it to the page's
        /// FileDependencies on every request.
        /// </summary>
        private static global::System.Collections.ArrayList __fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public batchmodilistform_aspx() {
            // Only the first instance fills the static resource and dependency list; later
            // instances reuse them, so changes to this block take effect only after the AppDomain
            // restarts.
            if ((global::ASPX.datamodi.batchmodilistform_aspx.__initialized == false)) {
                global::ASPX.datamodi.batchmodilistform_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(batchmodilistform_aspx), 3771, 159);
                global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\DataModi\BatchModiListForm.aspx");
                global::ASPX.datamodi.batchmodilistform_aspx.__fileDependencies = dependencies;
                global::ASPX.datamodi.batchmodilistform_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30,000,000 lets a request run for about 347
            // days, in effect with no timeout. It is set on every construction, not only the
            // first.
            base.Server.ScriptTimeout = 30000000;
        }
        
        #region Framework Support
        /// <summary>
        /// Returning false turns off automatic wiring of handlers such as Page_Load, so any handler
        /// must be attached explicitly to run.
        /// </summary>
        protected override bool SupportAutoEvents {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs on the page resolve against the virtual path returned here for the
        /// DataModi folder.
        /// </summary>
        public override string TemplateSourceDirectory {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        #endregion
        
        #region Control Tree Construction
        /// <summary>
        /// Builds the Add button, stores it in the inherited btnAdd, and uses the parsed literal
        /// "新增" ("Add") as its content.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlbtnAdd() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.btnAdd = @__ctrl;
            @__ctrl.ID = "btnAdd";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("新增"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Applied to the grid's SelectedItemStyle, so a row shows the SelectItem class only while
        /// it is the grid's selected item.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "SelectItem";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control3(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            // The invariant culture makes "10pt" parse the same way whatever the server's regional
            // settings are.
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control4(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Creates one row's name button. Its "Select" command name is the DataGrid's built-in
        /// selection command, and its text is filled in only during data binding.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control9() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control9 = @__ctrl;
            @__ctrl.ID = "TxtBtnName";
            @__ctrl.CssClass = "button";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssFile = "/css/button.css";
            @__ctrl.CommandName = "Select";
            // The button's text stays empty unless DataBind runs on the grid after a data source
            // is set.
            @__ctrl.DataBinding += this.__DataBind__control9;
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs during row data binding and copies the bound item's Name onto the button.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBind__control9(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));
            // BindingContainer is the DataGridItem that holds the template, so this cast throws
            // InvalidCastException if the button is ever placed outside a grid row.
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(((global::System.Web.UI.Control)(target)).BindingContainer));
            // DataBinder.Eval resolves "DataItem.Name" by reflection and throws if the item has no
            // Name member. Convert.ToString turns null into an empty string, and DBNull also
            // becomes empty text.
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Name"));
        }
        
        /// <summary>
        /// The ItemTemplate calls this once per row, passing that row's cell container. It creates
        /// a new button each time and wraps it in the whitespace from the markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control8(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            // The button is built before it is added, because the build call is what assigns
            // __control9 and the next line reads that field.
            this.__BuildControl__control9();
            @__parser.AddParsedSubObject(this.__control9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control10(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control11(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// First grid column (index 0). Its header reads "批量修改数据名称" ("batch-modification data
        /// name"), and each cell holds a name button.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = @__ctrl;
            @__ctrl.HeaderText = "批量修改数据名称";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            this.__BuildControl__control10(@__ctrl.HeaderStyle);
            this.__BuildControl__control11(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Creates one row's delete button. "Delete" is the DataGrid command name that maps to the
        /// grid's DeleteCommand event.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control14() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control14 = @__ctrl;
            @__ctrl.ID = "Textbutton5";
            // The visible label is the single character "3" drawn in the Wingdings 2 font, centred
            // by the inline style.
            @__ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "Delete";
            // The script text returns early when the user cancels the "确实要删除吗？" ("Are you sure you
            // want to delete?") confirm box.
            @__ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("3"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Template build method for the delete column; it runs once per row and places a fresh
        /// delete button between the whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control13(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control14();
            @__parser.AddParsedSubObject(this.__control14);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control15(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control16(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            // The 35px width and centring keep the delete column narrow; the column sets no
            // HeaderText, so its header cell is blank.
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("35px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Second grid column (index 1), which holds the delete button of each row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control12() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control12 = @__ctrl;
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            this.__BuildControl__control15(@__ctrl.HeaderStyle);
            this.__BuildControl__control16(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Creates a row's id label; its text is set only during data binding.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control19() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.__control19 = @__ctrl;
            @__ctrl.ID = "LblBatchID";
            @__ctrl.DataBinding += this.__DataBind__control19;
            return @__ctrl;
        }
        
        /// <summary>
        /// Copies the lower-case "id" member of the bound item into the label. Eval throws if the
        /// item has no member by that name, and null values become an empty string.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBind__control19(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.Label target = ((global::System.Web.UI.WebControls.Label)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(((global::System.Web.UI.Control)(target)).BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.id"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control18(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control19();
            @__parser.AddParsedSubObject(this.__control19);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Third grid column (index 2). Visible = false stops the DataGrid from rendering these
        /// cells, but the template still runs, so each row's label keeps its id on the server.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control17() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control17 = @__ctrl;
            @__ctrl.Visible = false;
            @__ctrl.HeaderText = "ID";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
        }
        
        /// <summary>
        /// Column order fixes the cell indexes: name is 0, delete is 1 and hidden id is 2. Any code
        /// that reads cells by index depends on this order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(global::System.Web.UI.WebControls.DataGridColumnCollection @__ctrl) {
            this.__BuildControl__control7();
            @__ctrl.Add(this.__control7);
            this.__BuildControl__control12();
            @__ctrl.Add(this.__control12);
            this.__BuildControl__control17();
            @__ctrl.Add(this.__control17);
        }
        
        /// <summary>
        /// Builds the batch grid, stores it in the inherited dgBatchs member and applies its row,
        /// header, selected and edit styles before adding the columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControldgBatchs() {
            global::System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.dgBatchs = @__ctrl;
            @__ctrl.ID = "dgBatchs";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes["name"] = "dgBatchs";
            // With automatic columns turned off, only the three template columns added in
            // __BuildControl__control6 appear, whatever fields the data source has.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellPadding = 2;
            @__ctrl.CellSpacing = 0;
            @__ctrl.CssClass = "TableStyle";
            this.__BuildControl__control2(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(@__ctrl.EditItemStyle);
            this.__BuildControl__control4(@__ctrl.ItemStyle);
            this.__BuildControl__control5(@__ctrl.HeaderStyle);
            this.__BuildControl__control6(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// The dialog starts invisible, so it renders nothing until code sets Visible to true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlModalDialog1() {
            global::Fetch.WebControls.ModalDialog @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = @__ctrl;
            @__ctrl.ID = "ModalDialog1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the form content in document order: the opening table markup, the Add button,
        /// a resource slice, the grid, the closing markup and the dialog.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t<table height=\"100%\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\" border=\"0\">\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td align=\"right\" height=\"30\" style=\"PADDING-RIGHT: 15px\">\r\n\t\t\t\t\t\t"));
            this.__BuildControlbtnAdd();
            @__parser.AddParsedSubObject(this.btnAdd);
            // Adds characters 0 to 424 of the string resource as a literal. The true flag marks
            // that slice as ASCII-only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 425, true));
            this.__BuildControldgBatchs();
            @__parser.AddParsedSubObject(this.dgBatchs);
            // The page markup is split across several literals, so the closing div tags here must
            // match tags opened in the earlier pieces; change them together to keep the nesting.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
            this.__BuildControlModalDialog1();
            @__parser.AddParsedSubObject(this.ModalDialog1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole page: a resource slice before the form, the form itself, and a resource
        /// slice after it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The three slices are contiguous: 0+425 = 425, 425+1055 = 1480, and 1480+329 = 1809,
            // which equals the size passed to SetStringResourcePointer.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(425, 1055, false));
            this.__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1480, 329, true));
        }
        #endregion
        
        #region ASP.NET Page Framework Methods
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The resource pointer has to be set before __BuildControlTree, because each
            // resource-based literal reads its text through it.
            base.SetStringResourcePointer(global::ASPX.datamodi.batchmodilistform_aspx.__stringResource, 1809);
            this.__BuildControlTree(this);
            base.FileDependencies = global::ASPX.datamodi.batchmodilistform_aspx.__fileDependencies;
            // With the view state MAC on, the framework rejects posted view state that fails its
            // integrity check.
            base.EnableViewStateMac = true;
        }
        #endregion
        
        #region Object Factory Methods
        /// <summary>
        /// The framework uses this constant to recognise view state produced by this page type, so
        /// changing it makes earlier posted view state fail to match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1626427223;
        }
        #endregion
        
        /// <summary>
        /// Static flag read by the constructor so the shared resource and dependency list are
        /// loaded once, not on every request.
        /// </summary>
        private static bool __initialized = false;
    }
}
