/*
 * Builds the page that lists code entries in a data grid on top of Salary.Web.Enum.EnumListForm,
 * assigning the base class's LblCaption, Labelxx, ddlCategory, lbtAdd and dgrEnum fields as it
 * creates each control. FrameworkInitialize points the page at a shared text resource, then
 * __BuildControlTree adds static HTML slices around the form, whose builder chains into the
 * caption, category dropdown, add button and grid builders. The grid has five template columns,
 * and each pairs a read-mode template with an edit-mode template. Each bound control copies one
 * field of its row's data item during DataBinding. The constructor fills the static resource and
 * dependency fields once and every instance shares them, while the grid's buttons only carry
 * command names and nothing here handles those commands.
 */
namespace ASPX._enum {
    using WebApp.Web.Compilation.Runtime;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Caching;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Util;
    
    
    /// <summary>
    /// Page class for the code-list form; IRequiresSessionState gives it read-write session state,
    /// and the private fields below keep the most recently built instance of each template control,
    /// column and style object.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class enumlistform_aspx : Salary.Web.Enum.EnumListForm, System.Web.SessionState.IRequiresSessionState {
        
        #pragma warning disable 1914, 1998
        /// <summary>
        /// The dropdown's single built-in entry, created by __BuildControl__control3 when the
        /// dropdown is built.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __control3;
        
        private System.Web.UI.WebControls.ListItemCollection __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        private System.Web.UI.WebControls.TableItemStyle __control6;
        
        private System.Web.UI.WebControls.TableItemStyle __control7;
        
        /// <summary>
        /// Row-level controls like this one are created again each time the grid instantiates their
        /// template for a row, so the field ends up holding only the last row's control; to reach a
        /// particular row's control, call FindControl with its ID on that DataGridItem.
        /// </summary>
        private System.Web.UI.WebControls.Label __control11;
        
        private System.Web.UI.WebControls.Label __control13;
        
        private System.Web.UI.WebControls.TableItemStyle __control14;
        
        private System.Web.UI.WebControls.TableItemStyle __control15;
        
        private System.Web.UI.WebControls.TemplateColumn __control9;
        
        private System.Web.UI.WebControls.Label __control18;
        
        private System.Web.UI.WebControls.TextBox __control20;
        
        private System.Web.UI.WebControls.TableItemStyle __control21;
        
        private System.Web.UI.WebControls.TableItemStyle __control22;
        
        private System.Web.UI.WebControls.TemplateColumn __control16;
        
        private Fetch.WebControls.TextButton __control25;
        
        private System.Web.UI.WebControls.TextBox __control27;
        
        private System.Web.UI.WebControls.TableItemStyle __control28;
        
        private System.Web.UI.WebControls.TableItemStyle __control29;
        
        private System.Web.UI.WebControls.TemplateColumn __control23;
        
        private System.Web.UI.WebControls.Label __control32;
        
        private System.Web.UI.WebControls.TextBox __control34;
        
        private System.Web.UI.WebControls.TableItemStyle __control35;
        
        private System.Web.UI.WebControls.TableItemStyle __control36;
        
        private System.Web.UI.WebControls.TemplateColumn __control30;
        
        private Fetch.WebControls.TextButton __control39;
        
        private Fetch.WebControls.TextButton __control40;
        
        private Fetch.WebControls.TextButton __control42;
        
        private Fetch.WebControls.TextButton __control43;
        
        private System.Web.UI.WebControls.TableItemStyle __control44;
        
        private System.Web.UI.WebControls.TableItemStyle __control45;
        
        private System.Web.UI.WebControls.TemplateColumn __control37;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control8;
        
        /// <summary>
        /// Assigned by __BuildControlForm1 to the server-side form that contains every interactive
        /// control; it posts back with method post.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared text resource holding the page's static HTML, read once by the constructor and
        /// passed to SetStringResourcePointer on every request so CreateResourceBasedLiteralControl
        /// can cut slices out of it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// List handed to FileDependencies in FrameworkInitialize, naming the page's markup file as
        /// a dependency of this page.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        #pragma warning restore 1914, 1998
        
        /// <summary>
        /// The check on __initialized lets the first construction fill both shared statics; the
        /// flag is set only after both are assigned, so later instances skip straight to the
        /// timeout.
        /// </summary>
        public enumlistform_aspx() {
            if ((ASPX._enum.enumlistform_aspx.__initialized == false)) {
                // Reads this type's literal text resource; the result is stored statically and
                // reused by every instance instead of being read per request.
                ASPX._enum.enumlistform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(enumlistform_aspx), 3771, 296);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\_Enum\EnumListForm.aspx");
                ASPX._enum.enumlistform_aspx.__fileDependencies = dependencies;
                ASPX._enum.enumlistform_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 lets a request run about 347 days
            // (30000000 / 86400) before ASP.NET ends it; this line runs on every construction, not
            // just the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false stops ASP.NET from wiring methods such as Page_Load by name, so page
        /// events reach base-class code only through overrides or handlers it attaches itself.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Virtual paths for this page resolve against the folder that
        /// RuntimeUtils.GetFullVirtualPath builds from _Enum; the root-relative image URL on lbtAdd
        /// does not depend on it.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return RuntimeUtils.GetFullVirtualPath("_Enum");
            }
        }
        
        #pragma warning disable 1914, 1998
        /// <summary>
        /// Stores the new title label in LblCaption before configuring it, then gives it a literal
        /// child that the Label turns into its Text; the caller, __BuildControlForm1, adds it to
        /// the form.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblCaption() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblCaption = __ctrl;
            __ctrl.ID = "LblCaption";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 1003");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TitleText";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("信息代码"));
            return __ctrl;
        }
        
        /// <summary>
        /// Same pattern for the 80px prompt label, which shares a table cell with the category
        /// dropdown and sits directly before it.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabelxx() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Labelxx = __ctrl;
            __ctrl.ID = "Labelxx";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 1003");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("按类型查看："));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the dropdown entry meaning "all", with Value set explicitly to the same word;
        /// the literal child becomes the item's Text.
        /// </summary>
        private void __BuildControl__control3() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control3 = __ctrl;
            __ctrl.Value = "全部";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("全部"));
        }
        
        /// <summary>
        /// Fills the dropdown's Items with that one entry, so a freshly built list holds exactly
        /// one item until other code adds more.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            this.__BuildControl__control3();
            __ctrl.Add(this.__control3);
        }
        
        /// <summary>
        /// AutoPostBack makes the browser submit the form as soon as the user picks a different
        /// category, so a selection change reaches the server on its own post instead of waiting
        /// for a button.
        /// </summary>
        private System.Web.UI.Control __BuildControlddlCategory() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlCategory = __ctrl;
            __ctrl.ID = "ddlCategory";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("240px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoPostBack = true;
            this.__BuildControl__control2(__ctrl.Items);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the add button with an image and the text "新增"; unlike the grid buttons it has no
        /// CommandName and is reachable through the lbtAdd field.
        /// </summary>
        private System.Web.UI.Control __BuildControllbtAdd() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.lbtAdd = __ctrl;
            __ctrl.ID = "lbtAdd";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 105; font-color: black");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("51px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ToolTip = "新增一个信息代码";
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.Text = "新增";
            return __ctrl;
        }
        
        /// <summary>
        /// These four builders tune the grid-level style objects passed in by
        /// __BuildControldgrEnum: the selected row, the row in edit mode (10pt, centered), ordinary
        /// rows and the header, mostly by CSS class name.
        /// </summary>
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        private void __BuildControl__control6(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control7(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Read-mode label for the ID column; it has no text of its own until its DataBinding
        /// handler fills it from the row.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control11() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control11 = __ctrl;
            __ctrl.ID = "lblEnum_Id";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "text-align:center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control11);
            return __ctrl;
        }
        
        /// <summary>
        /// Runs when the grid binds a row: the label's BindingContainer is the DataGridItem, whose
        /// DataItem is that row's source object, and DataBinder.Eval reads its ID member by
        /// reflection. A null value becomes an empty string through Convert.ToString, a missing
        /// member makes Eval throw, and a label placed outside a DataGridItem makes the cast throw.
        /// </summary>
        public void __DataBind__control11(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ID"));
        }
        
        /// <summary>
        /// Read-mode template for the ID column: whitespace, the label, whitespace. The grid calls
        /// it through CompiledTemplateBuilder once for every row shown in read mode, so each row
        /// gets its own label.
        /// </summary>
        private void __BuildControl__control10(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control11();
            __parser.AddParsedSubObject(this.__control11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// The edit-mode ID is also a Label, not a TextBox, so a row in edit mode shows its ID but
        /// offers no field to change it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control13() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control13 = __ctrl;
            __ctrl.ID = "lblEdit_Enum_Id";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control13);
            return __ctrl;
        }
        
        public void __DataBind__control13(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ID"));
        }
        
        /// <summary>
        /// The FONT tag is split across two literals, opened in the first and closed in the last;
        /// both must be kept together or the cell's HTML is left unbalanced.
        /// </summary>
        private void __BuildControl__control12(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control13();
            __parser.AddParsedSubObject(this.__control13);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header and item styles both use 50px, so the header cell and the data cells in this
        /// column line up.
        /// </summary>
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Assembles the ID column: header text, the read template for ordinary rows, the edit
        /// template for the row at the grid's EditItemIndex, then header and item styles.
        /// </summary>
        private void __BuildControl__control9() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control9 = __ctrl;
            __ctrl.HeaderText = "代码ID";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control12));
            this.__BuildControl__control14(__ctrl.HeaderStyle);
            this.__BuildControl__control15(__ctrl.ItemStyle);
        }
        
        private System.Web.UI.Control __BuildControl__control18() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control18 = __ctrl;
            __ctrl.ID = "lblEnum_Name";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "text-align:center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control18);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the name label from the row's Name member in the same way as the ID handler, with
        /// null becoming an empty string.
        /// </summary>
        public void __DataBind__control18(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Name"));
        }
        
        private void __BuildControl__control17(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control18();
            __parser.AddParsedSubObject(this.__control18);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// The edit box carries the ID txtEnum_Name and is bound to the same Name member, so a row
        /// switched into edit mode opens with its current name already in the box.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control20() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.__control20 = __ctrl;
            __ctrl.ID = "txtEnum_Name";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control20);
            return __ctrl;
        }
        
        public void __DataBind__control20(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.TextBox target = ((System.Web.UI.WebControls.TextBox)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Name"));
        }
        
        private void __BuildControl__control19(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control20();
            __parser.AddParsedSubObject(this.__control20);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The name column sets no width in either style, so it takes whatever remains of the
        /// grid's 100% width after the 50, 180, 140 and 55 pixel columns.
        /// </summary>
        private void __BuildControl__control16() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control16 = __ctrl;
            __ctrl.HeaderText = "代码名称";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control17));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control19));
            this.__BuildControl__control21(__ctrl.HeaderStyle);
            this.__BuildControl__control22(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Shows the table name as a TextButton whose CommandName Show identifies the click;
        /// CausesValidation false keeps validators on the page from checking input when it is
        /// clicked.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control25() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control25 = __ctrl;
            __ctrl.ID = "lbtEnum_Table";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ToolTip = "查看信息代码";
            __ctrl.CssClass = "button";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ButtonClass", "button");
            __ctrl.CommandName = "Show";
            __ctrl.CausesValidation = false;
            __ctrl.BackColor = System.Drawing.Color.Transparent;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control25);
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the button text from the row's Table member, so the visible caption is the table
        /// name itself.
        /// </summary>
        public void __DataBind__control25(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton target = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Table"));
        }
        
        private void __BuildControl__control24(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control25();
            __parser.AddParsedSubObject(this.__control25);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit-mode box for the table name; it has no width, unlike the name box, so its size
        /// comes from the browser default and CSS.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control27() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.__control27 = __ctrl;
            __ctrl.ID = "txtEnum_Table";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control27);
            return __ctrl;
        }
        
        public void __DataBind__control27(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.TextBox target = ((System.Web.UI.WebControls.TextBox)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Table"));
        }
        
        private void __BuildControl__control26(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control27();
            __parser.AddParsedSubObject(this.__control27);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("180px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control29(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("180px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Table-name column, 180px wide in both header and cells, with the clickable name in read
        /// mode and a text box in edit mode.
        /// </summary>
        private void __BuildControl__control23() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control23 = __ctrl;
            __ctrl.HeaderText = "表名";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control24));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control26));
            this.__BuildControl__control28(__ctrl.HeaderStyle);
            this.__BuildControl__control29(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Read-mode label for the owning category; like the other read labels it is centered
        /// inline and filled only by binding.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control32() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control32 = __ctrl;
            __ctrl.ID = "lblEnum_Category";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "text-align:center");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control32);
            return __ctrl;
        }
        
        public void __DataBind__control32(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Category"));
        }
        
        private void __BuildControl__control31(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control32();
            __parser.AddParsedSubObject(this.__control32);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private System.Web.UI.Control __BuildControl__control34() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.__control34 = __ctrl;
            __ctrl.ID = "txtEnum_Category";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control34);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the edit box from the Category member, so the owning category can be retyped in
        /// edit mode rather than picked from the dropdown.
        /// </summary>
        public void __DataBind__control34(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.TextBox target = ((System.Web.UI.WebControls.TextBox)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Category"));
        }
        
        private void __BuildControl__control33(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control34();
            __parser.AddParsedSubObject(this.__control34);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control35(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("140px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control36(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("140px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Category column, 140px wide in header and cells.
        /// </summary>
        private void __BuildControl__control30() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control30 = __ctrl;
            __ctrl.HeaderText = "所属类型名";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control31));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control33));
            this.__BuildControl__control35(__ctrl.HeaderStyle);
            this.__BuildControl__control36(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Each action button shows one character in the Wingdings 2 font as its icon, supplied as
        /// the literal child, with the tooltip giving its meaning. Edit is one of DataGrid's
        /// built-in command names, so a bubbled click raises EditCommand as well as ItemCommand.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control39() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control39 = __ctrl;
            __ctrl.ID = "lbtEdit";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.ToolTip = "修改信息代码";
            __ctrl.CssClass = "button";
            __ctrl.CommandName = "Edit";
            __ctrl.BackColor = System.Drawing.Color.Transparent;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("#"));
            return __ctrl;
        }
        
        /// <summary>
        /// Delete is also a built-in DataGrid name and maps to DeleteCommand. ClientScript holds
        /// script that shows a confirmation prompt and returns early when the user declines it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control40() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control40 = __ctrl;
            __ctrl.ID = "lbtDelete";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.ToolTip = "删除信息代码";
            __ctrl.CssClass = "button";
            __ctrl.CommandName = "Delete";
            __ctrl.BackColor = System.Drawing.Color.Transparent;
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return __ctrl;
        }
        
        /// <summary>
        /// Read-mode action cell: Edit, then Delete, separated by whitespace literals and built
        /// again for every row.
        /// </summary>
        private void __BuildControl__control38(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control39();
            __parser.AddParsedSubObject(this.__control39);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control40();
            __parser.AddParsedSubObject(this.__control40);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// OK is not one of DataGrid's built-in command names, so a bubbled click appears only as
        /// ItemCommand carrying this exact string.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control42() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control42 = __ctrl;
            __ctrl.ID = "lbtOK";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.ToolTip = "确定";
            __ctrl.CssClass = "button";
            __ctrl.CommandName = "OK";
            __ctrl.BackColor = System.Drawing.Color.Transparent;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));
            return __ctrl;
        }
        
        /// <summary>
        /// Cancle, spelled as shown, is not the built-in Cancel name, so it does not raise the
        /// grid's CancelCommand; any code comparing command names has to use this exact spelling.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control43() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control43 = __ctrl;
            __ctrl.ID = "lbtCancle";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.ToolTip = "取消";
            __ctrl.CssClass = "button";
            __ctrl.CommandName = "Cancle";
            __ctrl.BackColor = System.Drawing.Color.Transparent;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return __ctrl;
        }
        
        /// <summary>
        /// Edit-mode action cell replaces Edit and Delete with OK and Cancle, so only the row being
        /// edited shows these two buttons.
        /// </summary>
        private void __BuildControl__control41(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control42();
            __parser.AddParsedSubObject(this.__control42);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control43();
            __parser.AddParsedSubObject(this.__control43);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Action column is 55px wide in both header and cells.
        /// </summary>
        private void __BuildControl__control44(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("55px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control45(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("55px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The action column sets no HeaderText, so its header cell is empty.
        /// </summary>
        private void __BuildControl__control37() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control37 = __ctrl;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control38));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control41));
            this.__BuildControl__control44(__ctrl.HeaderStyle);
            this.__BuildControl__control45(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Adds the columns in display order: ID, name, table, category, actions. This order is the
        /// left-to-right order on screen and also each cell's index in a DataGridItem's Cells
        /// collection.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control9();
            __ctrl.Add(this.__control9);
            this.__BuildControl__control16();
            __ctrl.Add(this.__control16);
            this.__BuildControl__control23();
            __ctrl.Add(this.__control23);
            this.__BuildControl__control30();
            __ctrl.Add(this.__control30);
            this.__BuildControl__control37();
            __ctrl.Add(this.__control37);
        }
        
        /// <summary>
        /// AutoGenerateColumns false means only the five template columns appear, whatever members
        /// the data source has. The style builders receive the grid's existing style objects and
        /// change them rather than replacing them.
        /// </summary>
        private System.Web.UI.Control __BuildControldgrEnum() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.dgrEnum = __ctrl;
            __ctrl.ID = "dgrEnum";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("name", "dgrEnum");
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellSpacing = 0;
            this.__BuildControl__control4(__ctrl.SelectedItemStyle);
            this.__BuildControl__control5(__ctrl.EditItemStyle);
            this.__BuildControl__control6(__ctrl.ItemStyle);
            this.__BuildControl__control7(__ctrl.HeaderStyle);
            this.__BuildControl__control8(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// The order of AddParsedSubObject calls is the render order: a resource slice, the
        /// caption, a closing and opening cell, the prompt label and dropdown, another cell, the
        /// add button, a second slice, the grid and the closing tags. Each builder runs before its
        /// field is added because it is what assigns that field.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Resource slices are (offset, length) pairs laid end to end: 0+332=332 starts the
            // second slice, 332+452=784 starts the one in __BuildControlTree, 784+2068=2852, and
            // 2852+322=3174, the size given to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 332, true));
            this.__BuildControlLblCaption();
            __parser.AddParsedSubObject(this.LblCaption);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t<td class=\"textStyleRight\" vAlign=\"middle\" align=\"left\">"));
            this.__BuildControlLabelxx();
            __parser.AddParsedSubObject(this.Labelxx);
            this.__BuildControlddlCategory();
            __parser.AddParsedSubObject(this.ddlCategory);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t<td vAlign=\"middle\" align=\"right\">"));
            this.__BuildControllbtAdd();
            __parser.AddParsedSubObject(this.lbtAdd);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(332, 452, true));
            this.__BuildControldgrEnum();
            __parser.AddParsedSubObject(this.dgrEnum);
            // Closes the two DIVs, the cell, the row and the table opened by the resource slices;
            // HTML edited on either side must keep these tags balanced.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Page-level tree: a leading slice, the form, then a trailing slice. The third argument
        /// tells CreateResourceBasedLiteralControl whether a slice is pure ASCII, and the leading
        /// slice is marked as not pure ASCII.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(784, 2068, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2852, 322, true));
        }
        
        /// <summary>
        /// SetStringResourcePointer has to run before __BuildControlTree, because every
        /// resource-based literal reads its text through the pointer it sets; 3174 is where the
        /// last slice ends.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(ASPX._enum.enumlistform_aspx.__stringResource, 3174);
            this.__BuildControlTree(this);
            this.FileDependencies = ASPX._enum.enumlistform_aspx.__fileDependencies;
            // With EnableViewStateMac on, ASP.NET signs the view state it renders and rejects
            // posted view state whose signature does not match.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Fixed value identifying this page type to ASP.NET, which uses it when validating posted
        /// view state; changing it stops view state from pages rendered earlier from matching.
        /// </summary>
        public override int GetTypeHashCode() {
            return -951068122;
        }
        #pragma warning restore 1914, 1998
        
        #pragma warning disable 1591
        /// <summary>
        /// Guard for the constructor's one-time setup; being static, it is shared by every instance
        /// of this page in the application domain.
        /// </summary>
        static bool __initialized = false;
        #pragma warning restore 1591
    }
}
