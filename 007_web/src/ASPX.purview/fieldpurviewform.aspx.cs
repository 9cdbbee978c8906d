/*
 * Builds the control tree for a page that lists read and write permissions per field in a DataGrid
 * and lets a user filter, edit, bulk-set or clear them. FrameworkInitialize points the page at a
 * shared string resource, then builds the tree. The tree holds a form with four auto-posting
 * filter drop-downs and the grid. The grid's six template columns are wired to per-row DataBinding
 * handlers that read properties of each DataItem. Command names on the row and header buttons are
 * how clicks reach the grid's event handlers. The constructor fills static state once, and every
 * later instance reuses it.
 */
namespace ASPX.purview {
    using System;
    using System.Collections;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.SessionState;
    
    
    /// <summary>
    /// The page class inherits the filter and grid fields it assigns (DdlFieldScope, DdlFieldDesc,
    /// DdlFieldName, DdlEtype, DgFieldPurview) and the _Purviews list from FieldPurviewForm.
    /// Implementing IRequiresSessionState gives the request read/write session access.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class fieldpurviewform_aspx : global::Salary.Web.Purview.FieldPurviewForm, global::System.Web.SessionState.IRequiresSessionState {
        /// <summary>
        /// Each private control field holds the instance built by the matching builder method. For
        /// controls created inside a row template, every row overwrites the field, so after data
        /// binding it refers only to the last row built, not to a particular row.
        /// </summary>
        private global::System.Web.UI.WebControls.TableItemStyle __control2;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control3;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control4;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// Refers to the scope label of whichever row was instantiated most recently; read the
        /// label through a specific DataGridItem instead of this field when a particular row
        /// matters.
        /// </summary>
        private global::System.Web.UI.WebControls.Label __control9;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control10;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control11;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control7;
        
        private global::System.Web.UI.WebControls.Label __control14;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control15;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control16;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control12;
        
        private global::System.Web.UI.WebControls.Label __control19;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control20;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control21;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control17;
        
        private global::Fetch.WebControls.TextButton __control24;
        
        private global::Fetch.WebControls.TextButton __control26;
        
        private global::System.Web.UI.WebControls.DropDownList __control28;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control29;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control30;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control22;
        
        private global::Fetch.WebControls.TextButton __control33;
        
        private global::Fetch.WebControls.TextButton __control35;
        
        private global::System.Web.UI.WebControls.DropDownList __control37;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control38;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control39;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control31;
        
        private global::Fetch.WebControls.TextButton __control42;
        
        private global::Fetch.WebControls.TextButton __control44;
        
        private global::Fetch.WebControls.TextButton __control45;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control46;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control47;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control40;
        
        private global::System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        /// <summary>
        /// Assigned by __BuildControlForm1; it is the only server form, so every postback control
        /// on the page must be added beneath it.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// The first instance in the AppDomain loads the shared string resource and the dependency
        /// list into static fields. Every later instance finds __initialized set and only sets the
        /// script timeout.
        /// </summary>
        public fieldpurviewform_aspx() {
            // The guard is a plain static flag with no lock, so two first requests arriving
            // together may both run the block; each run assigns the same kind of values.
            if ((global::ASPX.purview.fieldpurviewform_aspx.__initialized == false)) {
                // The string resource read here is stored statically and later handed to
                // SetStringResourcePointer in FrameworkInitialize. The
                // CreateResourceBasedLiteralControl calls then slice their markup from it, so it
                // must be loaded before any tree is built.
                global::ASPX.purview.fieldpurviewform_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.purview.fieldpurviewform_aspx), 3771, 197);
                // Collects the five files this page is built from: two user controls, the page
                // markup and two assemblies. FrameworkInitialize then assigns the list to the
                // page's FileDependencies.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Field\FieldSelect2.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Purview\FieldPurviewForm.aspx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Expression\ExpressionEditor.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Fetch.WebControls.DLL");
                global::ASPX.purview.fieldpurviewform_aspx.__fileDependencies = dependencies;
                // The flag is set only after both static fields are filled, so a later instance
                // never sees it true while the fields are still empty.
                global::ASPX.purview.fieldpurviewform_aspx.__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 seconds is roughly 347 days (30,000,000 /
            // 86,400 ≈ 347.2), which lets long operations on this page run without the normal
            // request timeout. It is set again on every instance.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false stops the page framework from hooking up methods such as Page_Load by
        /// their name, so any page event handler has to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Relative URLs resolved by controls on this page are taken against the virtual path
        /// returned here for the "Purview" folder, not against the folder of the request.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Purview");
            }
        }

        /// <summary>
        /// Creates the scope filter list and stores it in the inherited DdlFieldScope field before
        /// returning it, so the form builder can add it and the base class can read it. Items are
        /// not added here; the list starts empty.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDdlFieldScope() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DdlFieldScope = @__ctrl;
            @__ctrl.ID = "DdlFieldScope";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            // With AutoPostBack on, changing the selection submits the form at once, so the server
            // sees each filter change as its own postback. The same holds for the other three
            // filter lists.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the description filter list, the second of the four lists, with the same fixed
        /// width and auto-postback as the scope list.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDdlFieldDesc() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DdlFieldDesc = @__ctrl;
            @__ctrl.ID = "DdlFieldDesc";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the name filter list; like the others it is assigned to its inherited field
        /// before the form adds it.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDdlFieldName() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DdlFieldName = @__ctrl;
            @__ctrl.ID = "DdlFieldName";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the personnel-type filter list, the last control placed before the grid in the
        /// form.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDdlEtype() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DdlEtype = @__ctrl;
            @__ctrl.ID = "DdlEtype";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }

        /// <summary>
        /// Applied to the grid's SelectedItemStyle; only the CSS class is set, so all other look
        /// comes from the stylesheet.
        /// </summary>
        private void __BuildControl__control2(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "SelectItem";
        }

        private void __BuildControl__control3(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            // Applied to EditItemStyle, so the row currently in edit mode uses a 10pt font while
            // other rows keep their stylesheet size.
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gives normal grid rows the TableItem class; column-level ItemStyle settings below add
        /// widths and alignment per column.
        /// </summary>
        private void __BuildControl__control4(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Gives the grid header the TableHeader class; each column's HeaderStyle sets the same
        /// class again and adds widths.
        /// </summary>
        private void __BuildControl__control5(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }

        /// <summary>
        /// Creates the scope label for one row. This runs once per row because the template method
        /// that calls it is invoked every time the ItemTemplate is instantiated.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control9() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.__control9 = @__ctrl;
            @__ctrl.ID = "Label5";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = true;
            // The label's text is not known when it is built; it is filled when the grid's
            // DataBind reaches this row and raises DataBinding on the label.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the scope label from the row's data object. The grid row is found through
        /// BindingContainer rather than Parent, because the template's cell sits between the label
        /// and the DataGridItem.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.Label target = ((global::System.Web.UI.WebControls.Label)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // DataBinder.Eval resolves the ScopeName property on the row's DataItem by reflection
            // at run time, so a renamed property fails only when the page is bound.
            // Convert.ToString turns a null result into an empty string.
            target.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.ScopeName"));
        }

        /// <summary>
        /// Fills one cell of the scope column. The leading and trailing LiteralControls carry
        /// markup whitespace and a closing tag from the template, and the label goes between them
        /// in that order.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control9();
            @__parser.AddParsedSubObject(this.__control9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control10(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control11(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Builds the first grid column, headed by a fixed caption. Its ItemTemplate delegates to
        /// __BuildControl__control8, so cells are created lazily per row, while header and item
        /// styles are set once on the column.
        /// </summary>
        private void __BuildControl__control7() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = @__ctrl;
            @__ctrl.HeaderText = "范围";
            // CompiledTemplateBuilder wraps the method in an ITemplate; the grid calls
            // InstantiateIn once per data row, and that runs the delegate against the new cell.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            this.__BuildControl__control10(@__ctrl.HeaderStyle);
            this.__BuildControl__control11(@__ctrl.ItemStyle);
        }

        /// <summary>
        /// Creates the personnel-type label of a row. Unlike the scope and item-name labels it
        /// leaves Visible at its default, which is also true.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control14() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.__control14 = @__ctrl;
            @__ctrl.ID = "Label4";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control14);
            return @__ctrl;
        }
        
        /// <summary>
        /// Reads a nested path: the row's Etype object, then its Name. Eval walks the path one
        /// property at a time.
        /// </summary>
        public void __DataBind__control14(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.Label target = ((global::System.Web.UI.WebControls.Label)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.Etype.Name"));
        }

        /// <summary>
        /// Per-row cell builder for the personnel-type column; it differs from the scope cell
        /// builder only in its closing literal.
        /// </summary>
        private void __BuildControl__control13(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control14();
            @__parser.AddParsedSubObject(this.__control14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control15(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control16(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Second column, the personnel type of each row, styled with the shared header and item
        /// classes.
        /// </summary>
        private void __BuildControl__control12() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control12 = @__ctrl;
            @__ctrl.HeaderText = "人员类型";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            this.__BuildControl__control15(@__ctrl.HeaderStyle);
            this.__BuildControl__control16(@__ctrl.ItemStyle);
        }

        /// <summary>
        /// Creates the label that shows the field description of one row.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control19() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.__control19 = @__ctrl;
            @__ctrl.ID = "Label6";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = true;
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control19);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the label from the row's FieldDesc property; like the other label handlers it
        /// relies on BindingContainer being the DataGridItem.
        /// </summary>
        public void __DataBind__control19(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.Label target = ((global::System.Web.UI.WebControls.Label)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.FieldDesc"));
        }

        /// <summary>
        /// Fills one cell of the item-name column with its label and surrounding whitespace
        /// literals.
        /// </summary>
        private void __BuildControl__control18(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control19();
            @__parser.AddParsedSubObject(this.__control19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control20(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control21(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Third column, which shows each row's field description under a fixed caption.
        /// </summary>
        private void __BuildControl__control17() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control17 = @__ctrl;
            @__ctrl.HeaderText = "项目名称";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            this.__BuildControl__control20(@__ctrl.HeaderStyle);
            this.__BuildControl__control21(@__ctrl.ItemStyle);
        }

        /// <summary>
        /// Header button of the read column. Its command name, SetAllRead, is not a name the
        /// DataGrid handles itself, so the click reaches code only through the grid's ItemCommand
        /// event, raised for the header item.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control24() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control24 = @__ctrl;
            @__ctrl.ID = "Textbutton1";
            // Position, font and size are written as a raw style attribute. Height and Width below
            // are set as typed properties and are rendered alongside it.
            @__ctrl.Attributes.Add("style", "MARGIN-TOP: 3px; FONT-WEIGHT: normal; FONT-SIZE: 14pt; Z-INDEX: 110; LEFT: 85px; FONT-FAMILY: \'Wingdings 3\'; TEXT-ALIGN: center");
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "buttonInTableHeader";
            @__ctrl.ToolTip = "批量修改读权限";
            @__ctrl.Text = "i";
            @__ctrl.CssFile = "/css/button.css";
            @__ctrl.CommandName = "SetAllRead";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Besides setting Text, the same single character is added as a parsed child literal,
            // so the button's content appears both as its property and as its child.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("i"));
            return @__ctrl;
        }

        /// <summary>
        /// Header cell of the read column: a fixed caption in a literal, followed by the bulk-set
        /// button. Because the column uses a HeaderTemplate, HeaderText is not needed.
        /// </summary>
        private void __BuildControl__control23(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t读权限\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control24();
            @__parser.AddParsedSubObject(this.__control24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Per-row button in the read column whose caption is the row's current read permission, so
        /// the user clicks the value itself to change it.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control26() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control26 = @__ctrl;
            @__ctrl.ID = "TextButton12";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "修改读权限";
            @__ctrl.CssFile = "/css/button.css";
            // The DataGrid treats the command name "Edit" as its own, raising EditCommand with
            // this row, so whatever handler sets EditItemIndex decides which row switches to the
            // edit template.
            @__ctrl.CommandName = "Edit";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control26);
            return @__ctrl;
        }
        
        public void __DataBind__control26(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // Shows DataItem.Read.Name as the button text, so Read must be an object carrying a
            // Name property.
            target.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.Read.Name"));
        }

        private void __BuildControl__control25(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control26();
            @__parser.AddParsedSubObject(this.__control26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Edit-mode list of permissions for the read column. Each item's text comes from a Name
        /// property and its value from an ID property of the entries in _Purviews.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control28() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.__control28 = @__ctrl;
            @__ctrl.ID = "Dropdownlist2";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataTextField = "Name";
            @__ctrl.DataValueField = "ID";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control28);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs before the list builds its items: ListControl raises DataBinding first and only
        /// then reads DataSource, so assigning the data source inside this handler still fills the
        /// list.
        /// </summary>
        public void __DataBind__control28(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.DropDownList target = ((global::System.Web.UI.WebControls.DropDownList)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // SelectedValue is set while the list is still empty; ListControl keeps the value and
            // applies it once the items from _Purviews exist. If ReadID matches no ID in
            // _Purviews, data binding throws because the value is not in the list.
            target.SelectedValue = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.ReadID"));
            // Every row's list binds to the same inherited _Purviews collection, so all rows offer
            // the same choices and it must be filled before the grid is data bound.
            target.DataSource = this._Purviews;
        }

        /// <summary>
        /// Edit-mode cell builder for the read column; it is used only for the row whose index
        /// equals the grid's EditItemIndex.
        /// </summary>
        private void __BuildControl__control27(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control28();
            @__parser.AddParsedSubObject(this.__control28);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Fixes the read column header at 100px. The item style below repeats the same width so
        /// the header and cells line up.
        /// </summary>
        private void __BuildControl__control29(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control30(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Fourth column, read permission, built from three templates: a header with the bulk
        /// button, an item showing the current value, and an edit cell with a drop-down. It shows
        /// the value in a button instead of a BoundColumn.
        /// </summary>
        private void __BuildControl__control22() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control22 = @__ctrl;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control23));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control25));
            // The grid picks EditItemTemplate only for the row at EditItemIndex; every other row
            // uses the ItemTemplate.
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control27));
            this.__BuildControl__control29(@__ctrl.HeaderStyle);
            this.__BuildControl__control30(@__ctrl.ItemStyle);
        }

        /// <summary>
        /// Header bulk-set button for the write column. It mirrors the read column's header button
        /// except for its command name, SetAllWrite, which likewise arrives only through
        /// ItemCommand.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control33() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control33 = @__ctrl;
            @__ctrl.ID = "Textbutton7";
            @__ctrl.Attributes.Add("style", "MARGIN-TOP: 3px; FONT-WEIGHT: normal; FONT-SIZE: 14pt; Z-INDEX: 110; LEFT: 85px; FONT-FAMILY: \'Wingdings 3\'; TEXT-ALIGN: center");
            @__ctrl.CssClass = "buttonInTableHeader";
            @__ctrl.Text = "i";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssFile = "/css/button.css";
            @__ctrl.CommandName = "SetAllWrite";
            @__ctrl.ToolTip = "批量修改写权限";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("i"));
            return @__ctrl;
        }

        /// <summary>
        /// Header cell of the write column: caption literal, then the SetAllWrite button.
        /// </summary>
        private void __BuildControl__control32(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t写权限\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control33();
            @__parser.AddParsedSubObject(this.__control33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Per-row button showing the write permission. It shares the "Edit" command with the read
        /// button, so either one puts the whole row into edit mode, and both drop-downs appear
        /// together.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control35() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control35 = @__ctrl;
            @__ctrl.ID = "Textbutton13";
            @__ctrl.CssClass = "button";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssFile = "/css/button.css";
            @__ctrl.CommandName = "Edit";
            @__ctrl.ToolTip = "修改写权限";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control35);
            return @__ctrl;
        }
        
        /// <summary>
        /// Takes the text from DataItem.Write.Name, the write counterpart of the read button's
        /// binding.
        /// </summary>
        public void __DataBind__control35(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.Write.Name"));
        }

        private void __BuildControl__control34(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control35();
            @__parser.AddParsedSubObject(this.__control35);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Edit-mode write list, configured like the read list with Name as the text field and ID
        /// as the value field.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control37() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.__control37 = @__ctrl;
            @__ctrl.ID = "Dropdownlist3";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataTextField = "Name";
            @__ctrl.DataValueField = "ID";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control37);
            return @__ctrl;
        }
        
        public void __DataBind__control37(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.DropDownList target = ((global::System.Web.UI.WebControls.DropDownList)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // Preselects the row's WriteID. The same rule applies as for ReadID: a value absent
            // from _Purviews makes binding fail.
            target.SelectedValue = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.WriteID"));
            target.DataSource = this._Purviews;
        }

        /// <summary>
        /// Edit-mode cell builder for the write column.
        /// </summary>
        private void __BuildControl__control36(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control37();
            @__parser.AddParsedSubObject(this.__control37);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// The write column is 150px wide against the read column's 100px; header and item styles
        /// both carry the width to keep them aligned.
        /// </summary>
        private void __BuildControl__control38(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control39(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Fifth column, write permission, built the same way as the read column, with a header
        /// button, an item button and an edit drop-down.
        /// </summary>
        private void __BuildControl__control31() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control31 = @__ctrl;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control32));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control34));
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control36));
            this.__BuildControl__control38(@__ctrl.HeaderStyle);
            this.__BuildControl__control39(@__ctrl.ItemStyle);
        }

        /// <summary>
        /// Per-row clear button. "Delete" is a DataGrid command name, so a click raises
        /// DeleteCommand for this row.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control42() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control42 = @__ctrl;
            @__ctrl.ID = "Textbutton8";
            @__ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "Delete";
            // The client script shows a confirm prompt and returns early when the user declines
            // it.
            @__ctrl.ClientScript = "if(!window.confirm(\'确实要清除吗？\'))return";
            @__ctrl.ToolTip = "删除读写权限";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return @__ctrl;
        }

        private void __BuildControl__control41(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control42();
            @__parser.AddParsedSubObject(this.__control42);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Confirm button shown only in edit mode. "EditOK" is not a built-in grid command, so
        /// saving the chosen drop-down values has to be handled from ItemCommand by checking this
        /// name.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control44() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control44 = @__ctrl;
            @__ctrl.ID = "Textbutton9";
            @__ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "EditOK";
            @__ctrl.ToolTip = "确定";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));
            return @__ctrl;
        }

        /// <summary>
        /// Cancel button of the edit row. Its "EditCancel" name, like "EditOK", only reaches
        /// handlers through ItemCommand, so ending edit mode is left to that handler.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control45() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control45 = @__ctrl;
            @__ctrl.ID = "Textbutton10";
            @__ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "EditCancel";
            @__ctrl.ToolTip = "取消";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return @__ctrl;
        }

        /// <summary>
        /// Edit-mode action cell: the confirm button, a whitespace literal, then the cancel button,
        /// rendered side by side in that order.
        /// </summary>
        private void __BuildControl__control43(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control44();
            @__parser.AddParsedSubObject(this.__control44);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control45();
            @__parser.AddParsedSubObject(this.__control45);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// The action column has no header template or text, so this style only sizes and classes
        /// an empty header cell at 60px.
        /// </summary>
        private void __BuildControl__control46(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableHeader";
        }

        /// <summary>
        /// Action cells are centred both ways so the single-character buttons sit in the middle of
        /// the 60px cell.
        /// </summary>
        private void __BuildControl__control47(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableItem";
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }

        /// <summary>
        /// Sixth column holding row actions. Normal rows show the delete button; the row in edit
        /// mode shows confirm and cancel instead.
        /// </summary>
        private void __BuildControl__control40() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control40 = @__ctrl;
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control41));
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control43));
            this.__BuildControl__control46(@__ctrl.HeaderStyle);
            this.__BuildControl__control47(@__ctrl.ItemStyle);
        }

        /// <summary>
        /// Adds the columns in a fixed order: scope, personnel type, item name, read, write,
        /// actions. Code that finds a cell by column index, such as Cells[3] for read, depends on
        /// this order.
        /// </summary>
        private void __BuildControl__control6(global::System.Web.UI.WebControls.DataGridColumnCollection @__ctrl) {
            this.__BuildControl__control7();
            @__ctrl.Add(this.__control7);
            this.__BuildControl__control12();
            @__ctrl.Add(this.__control12);
            this.__BuildControl__control17();
            @__ctrl.Add(this.__control17);
            this.__BuildControl__control22();
            @__ctrl.Add(this.__control22);
            this.__BuildControl__control31();
            @__ctrl.Add(this.__control31);
            this.__BuildControl__control40();
            @__ctrl.Add(this.__control40);
        }

        /// <summary>
        /// Builds the permission grid, assigns it to the inherited DgFieldPurview field and
        /// configures it. Data is not bound here; rows appear only once DataBind is called on it.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDgFieldPurview() {
            global::System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.DgFieldPurview = @__ctrl;
            @__ctrl.ID = "DgFieldPurview";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = true;
            @__ctrl.CssClass = "TableStyle";
            // With automatic columns turned off, only the six template columns added below are
            // rendered, whatever properties the bound objects have.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellPadding = 2;
            // Renders header cells as th elements with a column scope, so the header row is marked
            // up as headings.
            @__ctrl.UseAccessibleHeader = true;
            // Grid-wide styles are applied before the columns are added. Column HeaderStyle and
            // ItemStyle then refine them per column.
            this.__BuildControl__control2(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(@__ctrl.EditItemStyle);
            this.__BuildControl__control4(@__ctrl.ItemStyle);
            this.__BuildControl__control5(@__ctrl.HeaderStyle);
            this.__BuildControl__control6(@__ctrl.Columns);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the form and its contents in document order. Each control is built and assigned
        /// to its field before it is added between the literal markup pieces, so later code can
        /// reach it through the field.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            // Form values are sent in the request body, which is what the auto-posting filter
            // lists and the grid buttons submit through.
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Markup before the first filter list comes from the shared string resource, not from
            // an inline literal.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 415, false));
            // The four filter lists are built and added in the order scope, description, name and
            // personnel type, each preceded by its caption literal.
            this.__BuildControlDdlFieldScope();
            @__parser.AddParsedSubObject(this.DdlFieldScope);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp; \r\n\t\t\t\t\t\t\t\t\t标题:\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlDdlFieldDesc();
            @__parser.AddParsedSubObject(this.DdlFieldDesc);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp; \r\n\t\t\t\t\t\t\t\t\t名称:\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlDdlFieldName();
            @__parser.AddParsedSubObject(this.DdlFieldName);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp; \r\n\t\t\t\t\t\t\t\t\t人员类型:\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlDdlEtype();
            @__parser.AddParsedSubObject(this.DdlEtype);
            // The markup between the filters and the grid is again taken from the string resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(415, 257, true));
            this.__BuildControlDgFieldPurview();
            @__parser.AddParsedSubObject(this.DgFieldPurview);
            // Closes the containers that the resource-based markup opened around the grid.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t</TABLE>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t"));
            return @__ctrl;
        }

        /// <summary>
        /// Root of the page tree: leading markup from the resource, the form, then trailing markup.
        /// It is run once per request from FrameworkInitialize.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(672, 1179, false));
            this.__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1851, 337, true));
        }

        /// <summary>
        /// Runs during page construction, before any life-cycle event. The order matters: the
        /// resource pointer has to be set before __BuildControlTree, whose resource-based literals
        /// read from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            // Points this instance at the string resource loaded in the constructor; the
            // constructor must already have filled __stringResource.
            this.SetStringResourcePointer(global::ASPX.purview.fieldpurviewform_aspx.__stringResource, 2188);
            this.__BuildControlTree(this);
            // Assigns the static dependency list filled by the constructor; every instance shares
            // the same list.
            this.FileDependencies = global::ASPX.purview.fieldpurviewform_aspx.__fileDependencies;
            // With the MAC check on, posted view state that has been altered or was produced for a
            // different page type is rejected.
            this.EnableViewStateMac = true;
        }

        /// <summary>
        /// The constant identifies this page type for view state, so changing it makes view state
        /// from pages rendered earlier fail validation on postback.
        /// </summary>
        public override int GetTypeHashCode() {
            return 513406667;
        }

        /// <summary>
        /// Once this is true, constructors skip loading the resource and dependencies; it stays
        /// true for the life of the AppDomain.
        /// </summary>
        private static bool __initialized = false;

        /// <summary>
        /// Shared by every instance after the first constructor runs; FrameworkInitialize passes it
        /// to SetStringResourcePointer.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Shared list of files the page was built from; it is filled once and then assigned to
        /// each instance's FileDependencies.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
    }
}
