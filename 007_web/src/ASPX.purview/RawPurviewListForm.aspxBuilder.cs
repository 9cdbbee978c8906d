/*
 * Builds the control tree of a page that lists raw purview records in a DataGrid inside a
 * scrollable form, where each row shows an ID, a name, a mapped purview and edit buttons.
 * FrameworkInitialize points the page at its string resource, then __BuildControlTree builds the
 * form, the form builds the grid, and the grid builds its style objects and four columns in order.
 * Template columns hold CompiledTemplateBuilder delegates, so their row controls are created
 * later, once per row, and their DataBinding handlers fill text and selection from each row's
 * DataItem. The string resource and the file dependency list are static, filled by the first
 * constructed instance and shared by all later ones.
 */
namespace ASPX.purview {
    using System;
    using System.Collections;
    using System.Web.SessionState;
    using System.Runtime.CompilerServices;
    using Fetch.WebControls;
    using Salary.Web.Purview;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Derives from RawPurviewListForm, whose dgRawPurviews and _Purviews members this class
    /// assigns and reads; IRequiresSessionState gives requests for this page read-write session
    /// state.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class rawpurviewlistform_aspx : Salary.Web.Purview.RawPurviewListForm, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Style and column objects are kept in fields so that one builder method can hand them to
        /// the next; they are set once per page instance while the grid is built.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        private System.Web.UI.WebControls.TableItemStyle __control8;
        
        private System.Web.UI.WebControls.TableItemStyle __control9;
        
        private System.Web.UI.WebControls.BoundColumn __control7;
        
        /// <summary>
        /// __control12, __control17, __control19, __control24, __control26 and __control27 are
        /// template controls whose builders run once per grid row, so each field holds only the
        /// control built for the most recent row, not one per row.
        /// </summary>
        private System.Web.UI.WebControls.Label __control12;
        
        private System.Web.UI.WebControls.TableItemStyle __control13;
        
        private System.Web.UI.WebControls.TableItemStyle __control14;
        
        private System.Web.UI.WebControls.TemplateColumn __control10;
        
        private Fetch.WebControls.TextButton __control17;
        
        private System.Web.UI.WebControls.DropDownList __control19;
        
        private System.Web.UI.WebControls.TableItemStyle __control20;
        
        private System.Web.UI.WebControls.TableItemStyle __control21;
        
        private System.Web.UI.WebControls.TemplateColumn __control15;
        
        private Fetch.WebControls.TextButton __control24;
        
        private Fetch.WebControls.TextButton __control26;
        
        private Fetch.WebControls.TextButton __control27;
        
        private System.Web.UI.WebControls.TableItemStyle __control28;
        
        private System.Web.UI.WebControls.TableItemStyle __control29;
        
        private System.Web.UI.WebControls.TemplateColumn __control22;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        /// <summary>
        /// Assigned by __BuildControlForm1 while the tree is built; it is null before
        /// FrameworkInitialize has run.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Holds the shared string resource, read once and passed to every instance in
        /// FrameworkInitialize before literal controls are built from it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Holds the single page source path; FrameworkInitialize assigns this same list to each
        /// instance's FileDependencies.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Guards the one-time static setup in the constructor; it is set only after both static
        /// fields are assigned, so later constructions skip the setup.
        /// </summary>
        private static bool __initialized = false;
        
        /// <summary>
        /// The first construction reads the string resource and records the page source as a file
        /// dependency; every construction sets the script timeout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public rawpurviewlistform_aspx() {
            if ((ASPX.purview.rawpurviewlistform_aspx.__initialized == false)) {
                ASPX.purview.rawpurviewlistform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.purview.rawpurviewlistform_aspx), 3771
                            , 201);
                // Capacity 1 matches the single path added below.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList(1);
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\builder\\Salary.net\\Salary.net\\web\\Purview\\RawPurviewListFor" +
                        "m.aspx");
                ASPX.purview.rawpurviewlistform_aspx.__fileDependencies = dependencies;
                ASPX.purview.rawpurviewlistform_aspx.__initialized = true;
            }
            // Runs on every construction, not only the first, and sets the request's script
            // timeout, in seconds, through Server.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of handlers by method name, such as
        /// Page_Load, so the base class has to subscribe to page events itself.
        /// </summary>
        protected override bool SupportAutoEvents {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs inside the page resolve against this directory, which
        /// RuntimeUtils.GetFullVirtualPath derives from "Purview".
        /// </summary>
        public override string TemplateSourceDirectory {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Purview");
            }
        }
        
        /// <summary>
        /// Selected-row style, applied to the grid's SelectedItemStyle. Each style builder only
        /// sets properties on a style object the grid already owns, so it has to be called with
        /// that object and not with a new one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // FontUnit.Parse with InvariantCulture reads "10pt" the same way whatever the server's
            // culture is; this style applies to the row in edit mode.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// ID column cell style; the header style below uses the same 30px width, which keeps
        /// header and cells aligned.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Read-only bound column that shows each DataItem's ID field; ReadOnly keeps the cell as
        /// plain text even when its row is in edit mode, where an editable BoundColumn would render
        /// a TextBox.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.BoundColumn __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control7 = __ctrl;
            __ctrl.DataField = "ID";
            __ctrl.HeaderText = "ID";
            __ctrl.ReadOnly = true;
            this.__BuildControl__control8(__ctrl.ItemStyle);
            this.__BuildControl__control9(__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// Called once per row by the name column's item template; the Label fills itself from the
        /// row when the grid data-binds, through __DataBind__control12.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.Control __BuildControl__control12() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.__control12 = __ctrl;
            __ctrl.ID = "Label1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control12);
            return __ctrl;
        }
        
        /// <summary>
        /// Runs when the row binds. The BindingContainer of a control inside a DataGrid template is
        /// its DataGridItem, so the cast yields the row, and it would throw if the Label were
        /// placed elsewhere. DataBinder.Eval walks DataItem and then Name by reflection, and
        /// Convert.ToString turns a null result into an empty string: a row whose Name is null
        /// shows a blank label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBind__control12(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(((System.Web.UI.Control)(__ctrl)).BindingContainer));
            __ctrl.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Name"));
        }
        
        /// <summary>
        /// Template instantiation method that fills the given cell with a freshly built Label
        /// between two whitespace literals; AddParsedSubObject appends in call order, which fixes
        /// that layout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control11(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control12();
            __parser.AddParsedSubObject(this.__control12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("220px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("220px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Name column. It has no edit template, so a row in edit mode falls back to ItemTemplate
        /// and keeps showing the label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control10() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control10 = __ctrl;
            __ctrl.HeaderText = "系统权限名称";
            // CompiledTemplateBuilder wraps the method so the grid can call it once per row
            // through InstantiateIn.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control11));
            this.__BuildControl__control13(__ctrl.ItemStyle);
            this.__BuildControl__control14(__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// Display button for the mapped purview in a normal row. Its CommandName is Edit, the same
        /// as the edit button in the last column, so a click on the purview name that reaches the
        /// grid acts like that button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.Control __BuildControl__control17() {
            Fetch.WebControls.TextButton __ctrl = new Fetch.WebControls.TextButton();
            this.__control17 = __ctrl;
            __ctrl.ID = "TextButton2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssFile = "/css/button.css";
            __ctrl.CssClass = "button";
            __ctrl.CommandName = "Edit";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control17);
            return __ctrl;
        }
        
        /// <summary>
        /// Same row lookup as the Label handler, but the text follows the nested path
        /// DataItem.Purview.Name, one reflection step for each dotted part.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBind__control17(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton __ctrl = ((Fetch.WebControls.TextButton)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(((System.Web.UI.Control)(__ctrl)).BindingContainer));
            __ctrl.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Purview.Name"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control16(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control17();
            __parser.AddParsedSubObject(this.__control17);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit-mode list for one row. It shows each purview's Name and carries its ID as the item
        /// value, so after a postback the chosen ID is read from SelectedValue.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.Control __BuildControl__control19() {
            System.Web.UI.WebControls.DropDownList __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.__control19 = __ctrl;
            __ctrl.ID = "Dropdownlist2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataTextField = "Name";
            __ctrl.DataValueField = "ID";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control19);
            return __ctrl;
        }
        
        /// <summary>
        /// SelectedValue is set while the list still has no items; the list holds the value and
        /// applies it once its items are bound, so the row's current PurviewID comes up
        /// preselected, and a PurviewID missing from the bound items makes binding throw
        /// ArgumentOutOfRangeException. DataSource can be assigned here because this handler runs
        /// as the list starts binding, before it reads its data; every row's list binds the same
        /// _Purviews collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBind__control19(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DropDownList __ctrl = ((System.Web.UI.WebControls.DropDownList)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(((System.Web.UI.Control)(__ctrl)).BindingContainer));
            __ctrl.SelectedValue = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.PurviewID"));
            __ctrl.DataSource = this._Purviews;
        }
        
        /// <summary>
        /// Edit template for the mapped-purview column; it builds the dropdown only for the row
        /// that is in edit mode.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control18(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control19();
            __parser.AddParsedSubObject(this.__control19);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Mapped-purview column. Rows show the button from __BuildControl__control16 normally and
        /// the dropdown from __BuildControl__control18 when the row is the grid's edit item; this
        /// column gets no fixed width.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control15() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control15 = __ctrl;
            __ctrl.HeaderText = "映射的权限";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control16));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            this.__BuildControl__control20(__ctrl.ItemStyle);
            this.__BuildControl__control21(__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// Edit button for a normal row. Its only content is the literal "#", shown in the font
        /// named in the style attribute; SetAttribute writes that style string into the rendered
        /// tag as given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.Control __BuildControl__control24() {
            Fetch.WebControls.TextButton __ctrl = new Fetch.WebControls.TextButton();
            this.__control24 = __ctrl;
            __ctrl.ID = "Textbutton8";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button";
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "Edit";
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("#"));
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control23(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control24();
            __parser.AddParsedSubObject(this.__control24);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Confirm button in the edit row. EditOK is not one of the DataGrid's built-in command
        /// names such as Edit, Update or Cancel, so the grid raises no UpdateCommand for it, and
        /// only a handler that checks CommandName, such as one on ItemCommand, can act on it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.Control __BuildControl__control26() {
            Fetch.WebControls.TextButton __ctrl = new Fetch.WebControls.TextButton();
            this.__control26 = __ctrl;
            __ctrl.ID = "Textbutton9";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button";
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "EditOK";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));
            return __ctrl;
        }
        
        /// <summary>
        /// Cancel button shown beside the confirm button; like EditOK, EditCancel is a custom name,
        /// so no CancelCommand is raised and the click is seen only through ItemCommand.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.Control __BuildControl__control27() {
            Fetch.WebControls.TextButton __ctrl = new Fetch.WebControls.TextButton();
            this.__control27 = __ctrl;
            __ctrl.ID = "Textbutton10";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button";
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "EditCancel";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return __ctrl;
        }
        
        /// <summary>
        /// Edit-mode cell with the confirm button and then the cancel button, separated by
        /// whitespace literals; swapping the two AddParsedSubObject calls would swap their rendered
        /// order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control25(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control26();
            __parser.AddParsedSubObject(this.__control26);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control27();
            __parser.AddParsedSubObject(this.__control27);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control29(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Button column with no header text; its item and header styles both fix the width at
        /// 60px.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control22() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control22 = __ctrl;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control23));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control25));
            this.__BuildControl__control28(__ctrl.ItemStyle);
            this.__BuildControl__control29(__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// Adds the four columns in a fixed order: ID, name, mapped purview, buttons. With
        /// AutoGenerateColumns off these are the only columns, and their positions are the cell
        /// indexes in each DataGridItem, so reordering them shifts any Cells[i] lookup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control10();
            __ctrl.Add(this.__control10);
            this.__BuildControl__control15();
            __ctrl.Add(this.__control15);
            this.__BuildControl__control22();
            __ctrl.Add(this.__control22);
        }
        
        /// <summary>
        /// Builds the grid and stores it in the inherited dgRawPurviews field first, so the base
        /// class can reach it once FrameworkInitialize has run. Styles are applied before columns,
        /// and the Z-INDEX style goes through SetAttribute as a raw attribute.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.Control __BuildControldgRawPurviews() {
            System.Web.UI.WebControls.DataGrid __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.dgRawPurviews = __ctrl;
            __ctrl.ID = "dgRawPurviews";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101");
            // Off, so only the columns from __BuildControl__control6 appear and other fields of
            // the data items are not shown.
            __ctrl.AutoGenerateColumns = false;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CellPadding = 2;
            __ctrl.CellSpacing = 0;
            __ctrl.UseAccessibleHeader = true;
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "TableStyle";
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Server form that posts back to the page. The grid sits inside two divs sized at 100%,
        /// and the inner one uses OVERFLOW auto so that a long list scrolls inside its container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<div class=\"ScrollAbleDiv\" id=\"GridDiv\" style=\"WIDTH: 100%; HEIGHT: 100%\">" +
                        "\r\n\t\t\t\t<DIV style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%\">\r\n\t\t\t\t\t"));
            // The grid is built before it is added, because AddParsedSubObject takes the instance
            // stored in dgRawPurviews by this call.
            this.__BuildControldgRawPurviews();
            __parser.AddParsedSubObject(this.dgRawPurviews);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t</div>\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Root of the tree: a block of markup read from the string resource, then the form, then
        /// the closing body and HTML tags. CreateResourceBasedLiteralControl reads through the
        /// resource pointer, so SetStringResourcePointer has to be called before this method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1071, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// ASP.NET calls this while it sets up the page, before its lifecycle events. The resource
        /// pointer is set before the tree that reads it is built. FileDependencies receives the
        /// shared static list, and EnableViewStateMac makes ASP.NET check a MAC on posted view
        /// state and raise an error when it does not match.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(ASPX.purview.rawpurviewlistform_aspx.__stringResource, 1071);
            this.__BuildControlTree(this);
            base.FileDependencies = ASPX.purview.rawpurviewlistform_aspx.__fileDependencies;
            base.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed value for this page type. ASP.NET uses the type hash when it validates
        /// view state, so changing this value makes view state rendered before the change fail
        /// validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1105423120;
        }
    }
}
