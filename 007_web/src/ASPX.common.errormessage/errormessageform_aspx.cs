/*
 * Builds the server control tree for an error-message list page: a filter bar (sender drop-down,
 * begin and end date boxes, a confirm button and a bulk-delete button), a data grid of errors, a
 * hidden modal dialog and a hidden delete-errors panel. FrameworkInitialize drives all of it. It
 * points the page at the shared string resource, then calls __BuildControlTree, which builds Form1
 * and, through Form1, every other builder. Most controls are stored into inherited fields so the
 * base form's logic can reach them. The grid columns attach their cell contents as template
 * callbacks, so row controls are created later, once per bound row. The constructor's one-time
 * static setup must exist before FrameworkInitialize reads __stringResource.
 */
namespace ASPX.common.errormessage {
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    /// <summary>
    /// Takes its page behaviour from ErrorMessageForm. IRequiresSessionState is a marker that makes
    /// the runtime give each request read-write session access.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class errormessageform_aspx : Salary.Web.Common.ErrorMessage.ErrorMessageForm, System.Web.SessionState.IRequiresSessionState {
        
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// Refers only to the label built most recently. The row template replaces it on every
        /// call, so after data binding it holds the last row's label, not all of them.
        /// </summary>
        private System.Web.UI.WebControls.Label __control9;
        
        private System.Web.UI.WebControls.TableItemStyle __control10;
        
        private System.Web.UI.WebControls.TableItemStyle __control11;
        
        /// <summary>
        /// Assigned once per page by __BuildControl__control7 and then added to the grid's column
        /// collection. The same pattern holds for the other column fields.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control7;
        
        private System.Web.UI.WebControls.TableItemStyle __control13;
        
        private System.Web.UI.WebControls.TableItemStyle __control14;
        
        private System.Web.UI.WebControls.BoundColumn __control12;
        
        private System.Web.UI.WebControls.TableItemStyle __control16;
        
        private System.Web.UI.WebControls.TableItemStyle __control17;
        
        private System.Web.UI.WebControls.BoundColumn __control15;
        
        private System.Web.UI.WebControls.Label __control20;
        
        private System.Web.UI.WebControls.TableItemStyle __control21;
        
        private System.Web.UI.WebControls.TableItemStyle __control22;
        
        private System.Web.UI.WebControls.TemplateColumn __control18;
        
        private Fetch.WebControls.TextButton __control25;
        
        private System.Web.UI.WebControls.TableItemStyle __control26;
        
        private System.Web.UI.WebControls.TableItemStyle __control27;
        
        private System.Web.UI.WebControls.TemplateColumn __control23;
        
        private Fetch.WebControls.TextButton __control30;
        
        private System.Web.UI.WebControls.TableItemStyle __control32;
        
        private System.Web.UI.WebControls.TableItemStyle __control33;
        
        private System.Web.UI.WebControls.TemplateColumn __control28;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by every instance of the page. It is filled once by the constructor and handed to
        /// SetStringResourcePointer, which the resource-based literal controls read their markup
        /// from.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// The runtime treats a change to any listed file as invalidating this compiled page. The
        /// same list object is attached to every instance.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Guards the one-time static setup. Because it is static, only the first instance in the
        /// application domain does the work.
        /// </summary>
        private static bool __initialized = false;

        /// <summary>
        /// Fills the shared statics on first construction. Every construction applies the timeout
        /// setting.
        /// </summary>
        public errormessageform_aspx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(errormessageform_aspx), 3771, 131);
                System.Collections.ArrayList dependencies;
                dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\ErrorMessage\\ErrorMessageForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\ErrorMessage\\DeleteErrors.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                __fileDependencies = dependencies;
                // Set only after both statics are assigned, so later instances skip a setup that
                // has already finished.
                __initialized = true;
            }
            // Sits outside the guard, so it runs for every request. ScriptTimeout is measured in
            // seconds, so a request may run 30000000 seconds before the server aborts it.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false stops the runtime from hooking up handlers by method name, such as
        /// Page_Load. Any page event handling must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Relative virtual paths used by this page and its controls resolve against
        /// Common/ErrorMessage under the application root.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/ErrorMessage");
            }
        }

        /// <summary>
        /// Creates the "sender" caption and stores it in the inherited Label1 field before
        /// returning it to the form builder.
        /// </summary>
        private Control __BuildControlLabel1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = __ctrl;
            __ctrl.ID = "Label1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // A literal added as a parsed child becomes the label's content, so the caption text
            // comes from this literal, not from a Text assignment.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(
                        "发送者："));
            return __ctrl;
        }
        
        /// <summary>
        /// The sender filter list. No items are added here, so its entries must come from page
        /// logic.
        /// </summary>
        private Control __BuildControlDropDownListLogon() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownListLogon = __ctrl;
            __ctrl.ID = "DropDownListLogon";
            // Changing the selection posts the form back immediately, with no need to click the
            // confirm button.
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }
        
        private Control __BuildControlLabel2() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = __ctrl;
            __ctrl.ID = "Label2";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(
                        "发送日期："));
            return __ctrl;
        }
        
        /// <summary>
        /// Start of the date range filter, paired with TxtEndDate by the "-" literal the form
        /// places between them.
        /// </summary>
        private Control __BuildControlTxtBeginDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtBeginDate = __ctrl;
            __ctrl.ID = "TxtBeginDate";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            // Limits typed input in the browser to 8 characters. The server still receives
            // whatever is posted.
            __ctrl.MaxLength = 8;
            return __ctrl;
        }
        
        /// <summary>
        /// End of the date range. Its width and length limit match TxtBeginDate so the two boxes
        /// line up.
        /// </summary>
        private Control __BuildControlTxtEndDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtEndDate = __ctrl;
            __ctrl.ID = "TxtEndDate";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.MaxLength = 8;
            return __ctrl;
        }
        
        /// <summary>
        /// The filter confirm button. Its click handling is not wired here, because
        /// SupportAutoEvents is false.
        /// </summary>
        private Control __BuildControlBtnShow() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.BtnShow = __ctrl;
            __ctrl.ID = "BtnShow";
            __ctrl.Text = "确定";
            return __ctrl;
        }
        
        /// <summary>
        /// Bulk-delete button, 60 by 25 pixels. Its caption comes from a parsed literal child, as
        /// with the labels.
        /// </summary>
        private Control __BuildControllbtDleAll() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.lbtDleAll = __ctrl;
            __ctrl.ID = "lbtDleAll";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(
                        "批量删除"));
            return __ctrl;
        }
        
        /// <summary>
        /// Receives the grid's own SelectedItemStyle instance and changes it in place. The style
        /// object itself is never replaced.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Rows in edit mode use a 10pt font. The delete column's edit template shows no button
            // for those rows.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Grid-wide item and header classes. Each column applies its own styles over these for its
        /// cells.
        /// </summary>
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Creates one error-ID label per row and registers the binding handler. It also overwrites
        /// __control9, as noted on that field.
        /// </summary>
        private Control __BuildControl__control9() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control9 = __ctrl;
            __ctrl.ID = "LblErrorID";
            // The handler runs when the row is data-bound, so the label stays empty until DataBind
            // reaches this row.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return __ctrl;
        }
        
        /// <summary>
        /// Copies the row's ErrorID value into the label. It reads from the data item behind the
        /// DataGridItem that contains the label.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target;
            System.Web.UI.WebControls.DataGridItem Container;
            target = ((System.Web.UI.WebControls.Label)(sender));
            // The label's binding container is the grid row that the template is instantiated in.
            // This cast fails if the template is used anywhere but a DataGrid row.
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // DataBinder.Eval throws when the data item has no ErrorID member. Convert.ToString
            // turns a null value into an empty string.
            target.Text = System.Convert.ToString(DataBinder.Eval(Container.DataItem, "ErrorID"));
        }
        
        /// <summary>
        /// Template callback for the hidden ID column. The grid calls it once for each row cell and
        /// passes that cell in as __ctrl.
        /// </summary>
        private void __BuildControl__control8(Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            // The label must be built before it is added, because AddParsedSubObject takes it from
            // the field that the builder has just set.
            this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control10(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// First grid column, holding the error ID. Visible is false, so the column is hidden from
        /// the rendered grid.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = __ctrl;
            __ctrl.Visible = false;
            __ctrl.HeaderText = "错误ID";
            // Wraps the builder method so the grid can call it for every row instead of building
            // the cell contents once.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control8);
            this.__BuildControl__control10(__ctrl.HeaderStyle);
            this.__BuildControl__control11(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("120px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("120px", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Shows the ShowName field of each data item as plain text, with no template.
        /// </summary>
        private void __BuildControl__control12() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control12 = __ctrl;
            __ctrl.DataField = "ShowName";
            __ctrl.HeaderText = "错误发送者";
            // Header and item cells share the same 120px width, so the column lines up.
            this.__BuildControl__control13(__ctrl.HeaderStyle);
            this.__BuildControl__control14(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Shows each item's Title field, centred in both header and cells.
        /// </summary>
        private void __BuildControl__control15() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control15 = __ctrl;
            __ctrl.DataField = "Title";
            __ctrl.HeaderText = "错误标题";
            this.__BuildControl__control16(__ctrl.HeaderStyle);
            this.__BuildControl__control17(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Creates the per-row label for the send-time column and registers its binding handler.
        /// </summary>
        private Control __BuildControl__control20() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control20 = __ctrl;
            __ctrl.ID = "LblHappenDate";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control20);
            return __ctrl;
        }
        
        /// <summary>
        /// Reaches the same kind of data item as the ID column, but evaluates the path
        /// "DataItem.Date" on the row itself. The Date member is therefore read from the row's
        /// DataItem.
        /// </summary>
        public void __DataBind__control20(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target;
            System.Web.UI.WebControls.DataGridItem Container;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // Converts the value with Convert.ToString and no format, so the text uses the current
            // culture's default formatting for the value's type.
            target.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.Date"));
        }
        
        private void __BuildControl__control19(Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control20();
            __parser.AddParsedSubObject(this.__control20);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Send-time column. Its header and cells share a centred 150px width.
        /// </summary>
        private void __BuildControl__control18() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control18 = __ctrl;
            __ctrl.HeaderText = "错误发送时间";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control19);
            this.__BuildControl__control21(__ctrl.HeaderStyle);
            this.__BuildControl__control22(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Per-row "details" button that fills its cell (width 100%).
        /// </summary>
        private Control __BuildControl__control25() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control25 = __ctrl;
            __ctrl.ID = "TextButton1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            // "Show" is not one of the DataGrid's reserved command names, so a click reaches page
            // code only through the grid's ItemCommand event.
            __ctrl.CommandName = "Show";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(
                        " 详细信息 "));
            return __ctrl;
        }
        
        private void __BuildControl__control24(Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control25();
            __parser.AddParsedSubObject(this.__control25);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control26(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control27(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control23() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control23 = __ctrl;
            // Header text for the view column. The column's cells contain the button from
            // __BuildControl__control25.
            __ctrl.HeaderText = "查看";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control24);
            this.__BuildControl__control26(__ctrl.HeaderStyle);
            this.__BuildControl__control27(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Per-row delete button.
        /// </summary>
        private Control __BuildControl__control30() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control30 = __ctrl;
            __ctrl.ID = "lbtDelete";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button2";
            // Holds a client-side confirm prompt that returns early when the user declines it.
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            // The DataGrid treats "Delete" as a reserved command name, so a click raises
            // DeleteCommand as well as ItemCommand.
            __ctrl.CommandName = "Delete";
            __ctrl.ToolTip = "删除";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(
                        "3"));
            return __ctrl;
        }
        
        private void __BuildControl__control29(Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control30();
            __parser.AddParsedSubObject(this.__control30);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit template for the delete column. It outputs only an empty FONT tag, so a row in edit
        /// mode has no delete button.
        /// </summary>
        private void __BuildControl__control31(Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control32(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control33(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Last grid column, 30px wide. It switches between the delete button and an empty cell,
        /// depending on whether the row is in edit mode.
        /// </summary>
        private void __BuildControl__control28() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control28 = __ctrl;
            __ctrl.HeaderText = "删除";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control29);
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control31);
            this.__BuildControl__control32(__ctrl.HeaderStyle);
            this.__BuildControl__control33(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Fixes the column order: ID (hidden), sender, title, send time, view, delete, at indexes
        /// 0 to 5. Any code that reads row cells by index depends on this order.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
            this.__BuildControl__control15();
            __ctrl.Add(this.__control15);
            this.__BuildControl__control18();
            __ctrl.Add(this.__control18);
            this.__BuildControl__control23();
            __ctrl.Add(this.__control23);
            this.__BuildControl__control28();
            __ctrl.Add(this.__control28);
        }
        
        /// <summary>
        /// The error list grid. Its columns are added only by __BuildControl__control6.
        /// </summary>
        private Control __BuildControldgError() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.dgError = __ctrl;
            __ctrl.ID = "dgError";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("name", "dgError");
            // With auto-generation off, only the six columns added here appear, whatever fields
            // the data source has.
            __ctrl.AutoGenerateColumns = false;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CellPadding = 2;
            __ctrl.CellSpacing = 0;
            __ctrl.CssClass = "TableStyle";
            // Grid-level styles are applied before the columns are built. Column styles set later
            // take precedence for their own cells.
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Starts hidden, so it renders nothing until page logic makes it visible. DialogFeatures
        /// is passed through as a feature string.
        /// </summary>
        private Control __BuildControlModalDialog1() {
            Fetch.WebControls.ModalDialog __ctrl;
            __ctrl = new Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = __ctrl;
            __ctrl.ID = "ModalDialog1";
            __ctrl.Visible = false;
            __ctrl.DialogFeatures = "status:no;scroll=no;help=no;";
            return __ctrl;
        }
        
        /// <summary>
        /// Delete-errors panel, created directly with new rather than loaded from its .ascx path.
        /// </summary>
        private Control __BuildControlDeleteError1() {
            ASPX.common.errormessage.deleteerrors_ascx __ctrl;
            __ctrl = new ASPX.common.errormessage.deleteerrors_ascx();
            this.DeleteError1 = __ctrl;
            ((System.Web.UI.UserControl)(this.DeleteError1)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "DeleteError1";
            __ctrl.Visible = false;
            ((Fetch.Common.PanleDialogBase)(__ctrl)).ZIndex = "400";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the post-back form. The order of the AddParsedSubObject calls is the order the
        /// children render in.
        /// </summary>
        private Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Opens the full-size layout table and the right-aligned cell that holds the filter
            // bar.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<table height=\"100%\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\" border=\"0\">\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 10px; PADDING-LEFT: 10px; POSITION: relative\" vAlign=\"bottom\"\r\n\t\t\t\t\t\talign=\"right\" height=\"30\" class=\"TextStyle\">"));
            this.__BuildControlLabel1();
            __parser.AddParsedSubObject(this.Label1);
            this.__BuildControlDropDownListLogon();
            __parser.AddParsedSubObject(this.DropDownListLogon);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<FONT face=\"宋体\">&nbsp;\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlLabel2();
            __parser.AddParsedSubObject(this.Label2);
            this.__BuildControlTxtBeginDate();
            __parser.AddParsedSubObject(this.TxtBeginDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("-"));
            this.__BuildControlTxtEndDate();
            __parser.AddParsedSubObject(this.TxtEndDate);
            this.__BuildControlBtnShow();
            __parser.AddParsedSubObject(this.BtnShow);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t&nbsp;"));
            this.__BuildControllbtDleAll();
            __parser.AddParsedSubObject(this.lbtDleAll);
            // Inserts resource text from offset 0, 432 characters long. It sits between the
            // bulk-delete button and the grid.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 432, true));
            this.__BuildControldgError();
            __parser.AddParsedSubObject(this.dgError);
            // Closes two DIV elements and the table opened at the top of the form. It must stay
            // paired with the markup emitted before the grid.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
            // The dialog and the delete panel come after the table, as the last children of the
            // form.
            this.__BuildControlModalDialog1();
            __parser.AddParsedSubObject(this.ModalDialog1);
            this.__BuildControlDeleteError1();
            __parser.AddParsedSubObject(this.DeleteError1);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the page's top-level children: resource markup, the form, and more resource
        /// markup.
        /// </summary>
        private void __BuildControlTree(Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The resource slices are contiguous. This one covers 432 to 2509 (432 + 2077). The
            // last covers 2509 to 2847 (2509 + 338), ending at the 2847 passed to
            // SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(432, 2077, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2509, 338, true));
        }
        
        /// <summary>
        /// Runs after the constructor, so the static resource and dependency list already exist.
        /// </summary>
        protected override void FrameworkInitialize() {
            // Must come before __BuildControlTree, because every CreateResourceBasedLiteralControl
            // call reads from the resource set here.
            this.SetStringResourcePointer(__stringResource, 2847);
            this.__BuildControlTree(this);
            // Ties the listed files to this page instance for the runtime's change detection.
            this.FileDependencies = __fileDependencies;
            // View state posted back is checked with a message authentication code, and tampered
            // state is rejected.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// A fixed value that the runtime feeds into view state validation. Changing it makes
        /// previously rendered pages fail validation when they post back.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1113528280;
        }
    }
}
