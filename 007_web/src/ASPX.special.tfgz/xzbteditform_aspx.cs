/*
 * Builds the control tree of a form for maintaining subsidy types: a toolbar with add and publish
 * buttons, a text box, and a data grid whose five template columns show each row's ID and Name,
 * switch them to text boxes in edit mode and carry named commands. FrameworkInitialize runs first
 * in the page life cycle: it points the page at a shared string resource, then __BuildControlTree
 * adds fixed markup slices around Form1, which builds the toolbar and dgrItems. The grid's
 * templates run later, once per row, when data is bound, and their data-binding handlers copy the
 * row's ID or Name into button and text box text. Static resource and dependency state is filled
 * by the first instance and shared by all later ones.
 */
namespace ASPX.special.tfgz {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using Infragistics.WebUI.UltraWebListbar;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Fetch.WebControls;
    using Salary.DataModi;
    using Salary.Common;
    using Salary.Rule;
    using Salary.Purview;
    using System.Data.OleDb;
    using Jordao.MasterPages;


    /// <summary>
    /// Derives from the page's code-behind class, whose fields such as lbtAdd, BtnSave, TextBox1
    /// and dgrItems are assigned here; IRequiresSessionState gives requests for this page read and
    /// write access to session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class xzbteditform_aspx : Salary.Web.Special.TFGZ.XZBTEditForm, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Becomes true once a constructor has loaded the string resource and the dependency list,
        /// so later instances skip that work and reuse the two statics.
        /// </summary>
        private static bool __initialized = false;

        /// <summary>
        /// Shared by every instance; FrameworkInitialize hands it to the page, and each
        /// resource-based literal reads its own slice of it.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Single-entry list holding the markup file's path, assigned to FileDependencies on every
        /// request.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;

        private System.Web.UI.WebControls.TableItemStyle __control2;

        private System.Web.UI.WebControls.TableItemStyle __control3;

        private System.Web.UI.WebControls.TableItemStyle __control4;

        private System.Web.UI.WebControls.TableItemStyle __control5;

        /// <summary>
        /// This field and the other template-built control fields are overwritten each time a
        /// template is instantiated for a row, so after binding they reference only the control
        /// from the most recently built row; reach a specific row's control through its
        /// DataGridItem instead.
        /// </summary>
        private Fetch.WebControls.TextButton __control9;

        private System.Web.UI.WebControls.TextBox __control11;

        private System.Web.UI.WebControls.TableItemStyle __control12;

        private System.Web.UI.WebControls.TableItemStyle __control13;

        /// <summary>
        /// Column objects are built once per page by __BuildControl__control6 and kept in these
        /// fields; unlike the template controls, they are not rebuilt per row.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control7;

        private Fetch.WebControls.TextButton __control16;

        private System.Web.UI.WebControls.TextBox __control18;

        private System.Web.UI.WebControls.TableItemStyle __control19;

        private System.Web.UI.WebControls.TableItemStyle __control20;

        private System.Web.UI.WebControls.TemplateColumn __control14;

        private Fetch.WebControls.TextButton __control23;

        private Fetch.WebControls.TextButton __control25;

        private Fetch.WebControls.TextButton __control26;

        private System.Web.UI.WebControls.TableItemStyle __control27;

        private System.Web.UI.WebControls.TableItemStyle __control28;

        private System.Web.UI.WebControls.TemplateColumn __control21;

        private Fetch.WebControls.TextButton __control31;

        private System.Web.UI.WebControls.TableItemStyle __control32;

        private System.Web.UI.WebControls.TableItemStyle __control33;

        private System.Web.UI.WebControls.TemplateColumn __control29;

        private Fetch.WebControls.TextButton __control36;

        private System.Web.UI.WebControls.TableItemStyle __control37;

        private System.Web.UI.WebControls.TableItemStyle __control38;

        private System.Web.UI.WebControls.TemplateColumn __control34;

        private System.Web.UI.WebControls.DataGridColumnCollection __control6;

        /// <summary>
        /// Created by __BuildControlForm1; it contains the toolbar and the grid and posts back with
        /// the post method.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// Fills the shared statics on the first construction only, then sets the script timeout
        /// for this instance.
        /// </summary>
        public xzbteditform_aspx() {
            if ((__initialized == false)) {
                // Loads this page type's string resource once; the two numbers are passed to the
                // resource reader exactly as shown.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.special.tfgz.xzbteditform_aspx), 3771, 279);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Spec" +
                        "ial\\TFGZ\\XZBTEditForm.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Runs for every instance, not only the first. ScriptTimeout is in seconds, so
            // 30,000,000 s is about 347 days, which keeps ASP.NET from ending a long request;
            // ASP.NET applies it only when debug compilation is off.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false stops ASP.NET from wiring handlers such as Page_Load by their names, so
        /// any page event handler has to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Relative URLs and control paths on this page resolve against the Special/TFGZ virtual
        /// directory, as returned by the runtime helper.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }

        /// <summary>
        /// Each toolbar builder creates its control, stores it in the inherited field, sets its ID
        /// and returns it; __BuildControlForm1 adds the field rather than the return value, so the
        /// field assignment must stay.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolbarseparation3() {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation3 = __ctrl;
            __ctrl.ID = "Toolbarseparation3";
            return __ctrl;
        }

        /// <summary>
        /// Toolbar button for adding a subsidy type, per its tooltip; sizes are parsed with the
        /// invariant culture, so "21px" and "100px" read the same under any server locale.
        /// </summary>
        private System.Web.UI.Control __BuildControllbtAdd() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.lbtAdd = __ctrl;
            __ctrl.ID = "lbtAdd";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 105; font-color: black";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("21px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "新增补贴种类";
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.ToolTip = "新增一种补贴类型";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlToolbarseparation1() {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation1 = __ctrl;
            __ctrl.ID = "Toolbarseparation1";
            return __ctrl;
        }

        /// <summary>
        /// Toolbar button whose text and tooltip speak of publishing the subsidy standard; unlike
        /// lbtAdd it sets no height, so its height comes from the btnImgInToolBar class or the
        /// browser.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSave() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnSave = __ctrl;
            __ctrl.ID = "BtnSave";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 105; font-color: black";
            __ctrl.Text = "发布标准";
            __ctrl.ImageUrl = "/images/save.png";
            __ctrl.ToolTip = "发布行政补贴标准";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("75px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlToolbarseparation2() {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation2 = __ctrl;
            __ctrl.ID = "Toolbarseparation2";
            return __ctrl;
        }

        /// <summary>
        /// TextBox1 follows the toolbar span and sits outside the grid; only its ID is set.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBox1() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox1 = __ctrl;
            __ctrl.ID = "TextBox1";
            return __ctrl;
        }

        /// <summary>
        /// Applied to the grid's SelectedItemStyle, so only the row at the grid's SelectedIndex
        /// gets class SelectItem.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }

        /// <summary>
        /// Applied to EditItemStyle, so only the row at EditItemIndex renders its text at 10pt.
        /// </summary>
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Grid-wide ItemStyle; each column's own ItemStyle is applied on top of it for that
        /// column's cells.
        /// </summary>
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }

        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }

        /// <summary>
        /// Item-template button of the code column; its text is set per row by
        /// __DataBind__control9, and its CommandName Edit is the value an item-command handler
        /// compares against. When that command reaches the grid, DataGrid raises EditCommand as
        /// well as ItemCommand, because Edit is one of its built-in names.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control9 = __ctrl;
            __ctrl.ID = "Textbutton2";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 104";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改当前记录";
            __ctrl.CommandName = "Edit";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return __ctrl;
        }

        /// <summary>
        /// Runs when the row's data binding reaches this button: BindingContainer is the
        /// DataGridItem for the row, and DataBinder.Eval reads the row's ID field. A row with ID 12
        /// shows a button reading 12; a null or DBNull ID yields an empty string through
        /// Convert.ToString. The cast throws if the button ends up outside a DataGrid item, and
        /// Eval throws when the bound data has no ID field.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ID"));
        }

        /// <summary>
        /// Item template of the code column, called once per row not in edit mode; the whitespace
        /// literals keep the rendered markup's layout, and __BuildControl__control9 must run first
        /// because the next line adds the field it sets.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Edit-mode text box filling its cell; code that saves the edit can find it by the ID
        /// txtCode inside the edited DataGridItem.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control11() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.__control11 = __ctrl;
            __ctrl.ID = "txtCode";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control11);
            return __ctrl;
        }

        /// <summary>
        /// Puts the row's stored ID into txtCode when the edit row binds, so editing starts from
        /// the current value; null and DBNull become an empty box, as with the item button.
        /// </summary>
        public void __DataBind__control11(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ID"));
        }

        /// <summary>
        /// Edit template of the code column; it wraps txtCode in a FONT element that sets a
        /// typeface, with literals on either side of the box.
        /// </summary>
        private void __BuildControl__control10(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control11();
            __parser.AddParsedSubObject(this.__control11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Fixes the code column's header at 50px; grid-wide HeaderStyle supplies the rest.
        /// </summary>
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Code column: the ItemTemplate shows the ID as a button, and the EditItemTemplate
        /// replaces it with txtCode on the row at EditItemIndex. Each CompiledTemplateBuilder wraps
        /// a build method that runs once for every row it renders.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = __ctrl;
            __ctrl.HeaderText = "代码";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control8);
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control10);
            this.__BuildControl__control12(__ctrl.HeaderStyle);
            this.__BuildControl__control13(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Same pattern as the code column's button but bound to Name; both buttons carry Edit, so
        /// a handler cannot tell from the command name which of the two columns was clicked.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control16() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control16 = __ctrl;
            __ctrl.ID = "Textbutton1";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 104";
            __ctrl.ToolTip = "修改当前记录";
            __ctrl.CssClass = "button";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "Edit";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control16);
            return __ctrl;
        }

        /// <summary>
        /// Copies the row's Name into the button: a Name of "A" shows A, and null or DBNull shows
        /// an empty button.
        /// </summary>
        public void __DataBind__control16(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Name"));
        }

        private void __BuildControl__control15(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control16();
            __parser.AddParsedSubObject(this.__control16);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Edit-mode text box txtText for the Name value, filling its cell like txtCode.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control18() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.__control18 = __ctrl;
            __ctrl.ID = "txtText";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control18);
            return __ctrl;
        }

        /// <summary>
        /// Puts the row's stored Name into txtText when the edit row binds.
        /// </summary>
        public void __DataBind__control18(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Name"));
        }

        private void __BuildControl__control17(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control18();
            __parser.AddParsedSubObject(this.__control18);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Column headed by the category of units that receive the subsidy; it shows Name as a
        /// button normally and as txtText on the edit row.
        /// </summary>
        private void __BuildControl__control14() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control14 = __ctrl;
            __ctrl.HeaderText = "享受补贴单位的分类";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control15);
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control17);
            this.__BuildControl__control19(__ctrl.HeaderStyle);
            this.__BuildControl__control20(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Button with fixed text and no data binding, carrying command EditDept; since every row
        /// shows the same text, a handler must take the row from the item the command came from.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control23() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control23 = __ctrl;
            __ctrl.ID = "Textbutton4";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 104";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改享受当前类型补贴的单位";
            __ctrl.Text = "单位补贴设置";
            __ctrl.CommandName = "EditDept";
            return __ctrl;
        }

        private void __BuildControl__control22(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control23();
            __parser.AddParsedSubObject(this.__control23);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Confirm button for the edit row: its content is the literal "P" added as a child, drawn
        /// in the Wingdings 2 symbol font so it displays as a symbol rather than a letter; the
        /// tooltip gives its meaning.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control25() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control25 = __ctrl;
            __ctrl.ID = "lbtOK";
            __ctrl.Attributes.CssStyle.Value = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "确定";
            __ctrl.CommandName = "OK";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));
            return __ctrl;
        }

        /// <summary>
        /// Cancel button for the edit row, carrying command Cancle; that name is not one DataGrid
        /// maps to its own events, so only ItemCommand is raised for it, and a handler has to match
        /// this exact spelling.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control26() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control26 = __ctrl;
            __ctrl.ID = "lbtCancle";
            __ctrl.Attributes.CssStyle.Value = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "取消";
            __ctrl.CommandName = "Cancle";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return __ctrl;
        }

        /// <summary>
        /// Edit template of the unit-subsidy column: on the edit row the EditDept button is
        /// replaced by the confirm and cancel pair, so this column is where an edit is accepted or
        /// abandoned.
        /// </summary>
        private void __BuildControl__control24(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control25();
            __parser.AddParsedSubObject(this.__control25);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control26();
            __parser.AddParsedSubObject(this.__control26);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control27(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Unit-subsidy column: EditDept button normally, confirm and cancel buttons on the edit
        /// row.
        /// </summary>
        private void __BuildControl__control21() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control21 = __ctrl;
            __ctrl.HeaderText = "单位补贴信息";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control22);
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control24);
            this.__BuildControl__control27(__ctrl.HeaderStyle);
            this.__BuildControl__control28(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Button with fixed text carrying command EditDetail, for the detailed subsidy settings of
        /// the row's type per its tooltip.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control31() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control31 = __ctrl;
            __ctrl.ID = "Textbutton3";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 104";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改当前类型详细补贴";
            __ctrl.Text = "补贴设置";
            __ctrl.CommandName = "EditDetail";
            return __ctrl;
        }

        private void __BuildControl__control30(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control31();
            __parser.AddParsedSubObject(this.__control31);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control32(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control33(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// No EditItemTemplate is set, so on the edit row the TemplateColumn falls back to
        /// ItemTemplate and the EditDetail button stays visible.
        /// </summary>
        private void __BuildControl__control29() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control29 = __ctrl;
            __ctrl.HeaderText = "补贴类型信息";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control30);
            this.__BuildControl__control32(__ctrl.HeaderStyle);
            this.__BuildControl__control33(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Delete button shown as a Wingdings 2 symbol with a transparent background; Delete is a
        /// built-in DataGrid name, so the grid raises DeleteCommand as well as ItemCommand when the
        /// command reaches it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control36() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control36 = __ctrl;
            __ctrl.ID = "lbtDelete";
            __ctrl.Attributes.CssStyle.Value = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            __ctrl.ToolTip = "删除该类型";
            __ctrl.CssClass = "button";
            __ctrl.CommandName = "Delete";
            __ctrl.BackColor = System.Drawing.Color.Transparent;
            // Script text that returns early when the user dismisses the browser's confirm dialog
            // asking whether to delete.
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return __ctrl;
        }

        private void __BuildControl__control35(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control36();
            __parser.AddParsedSubObject(this.__control36);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control37(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control38(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Delete column: it has no header text and no edit template, so the delete button also
        /// shows on the row being edited.
        /// </summary>
        private void __BuildControl__control34() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control34 = __ctrl;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control35);
            this.__BuildControl__control37(__ctrl.HeaderStyle);
            this.__BuildControl__control38(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Adds the five columns in display order; with AutoGenerateColumns off these are the only
        /// columns, so code reading cells by index depends on this order: 0 code, 1 name, 2 unit
        /// subsidy, 3 detail, 4 delete.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control14();
            __ctrl.Add(this.__control14);
            this.__BuildControl__control21();
            __ctrl.Add(this.__control21);
            this.__BuildControl__control29();
            __ctrl.Add(this.__control29);
            this.__BuildControl__control34();
            __ctrl.Add(this.__control34);
        }

        /// <summary>
        /// Builds the grid and stores it in the inherited dgrItems field; styles and columns are
        /// set now, but rows and their templates appear only when the grid is bound to data.
        /// </summary>
        private System.Web.UI.Control __BuildControldgrItems() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.dgrItems = __ctrl;
            __ctrl.ID = "dgrItems";
            __ctrl.CssClass = "TableStyle";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // Renders a name attribute of dgrEnum beside the id dgrItems; client script that finds
            // the table by name must use dgrEnum.
            __ctrl.Attributes["name"] = "dgrEnum";
            // Off, so bound data fields add no columns after the five template columns.
            __ctrl.AutoGenerateColumns = false;
            __ctrl.CellPadding = 2;
            __ctrl.CellSpacing = 0;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            // The four grid styles are filled in place on the grid's own style objects before the
            // columns are added.
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }

        /// <summary>
        /// Builds the post-back form; children are added in rendering order, so the sequence below
        /// is the order of the markup sent to the browser.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Opens the toolbar span, which holds three separators around the add and publish
            // buttons and is closed before TextBox1.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<SPAN class=\"toolBarContainer\">\r\n\t\t\t\t"));
            this.__BuildControlToolbarseparation3();
            __parser.AddParsedSubObject(this.Toolbarseparation3);
            this.__BuildControllbtAdd();
            __parser.AddParsedSubObject(this.lbtAdd);
            this.__BuildControlToolbarseparation1();
            __parser.AddParsedSubObject(this.Toolbarseparation1);
            this.__BuildControlBtnSave();
            __parser.AddParsedSubObject(this.BtnSave);
            this.__BuildControlToolbarseparation2();
            __parser.AddParsedSubObject(this.Toolbarseparation2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</SPAN>"));
            this.__BuildControlTextBox1();
            __parser.AddParsedSubObject(this.TextBox1);
            // Literal read from the shared resource: 767 characters starting at offset 0, with the
            // flag marking that slice as ASCII only; it sits between TextBox1 and the grid.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 767, true));
            this.__BuildControldgrItems();
            __parser.AddParsedSubObject(this.dgrItems);
            // Closes the markup opened by the resource slice above, so the two must stay paired.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// Adds the markup before the form (offset 767, length 2077), Form1, and the markup after
        /// it (offset 2844, length 328). The slices are contiguous: 0 + 767 = 767, 767 + 2077 =
        /// 2844, and 2844 + 328 = 3172, the limit passed in FrameworkInitialize.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(767, 2077, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2844, 328, true));
        }

        /// <summary>
        /// SetStringResourcePointer must come before __BuildControlTree, because every
        /// CreateResourceBasedLiteralControl call reads through that pointer; 3172 is where the
        /// last slice ends (2844 + 328).
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(__stringResource, 3172);
            this.__BuildControlTree(this);
            // Assigned on every request from the static list filled in the constructor.
            this.FileDependencies = __fileDependencies;
            // Makes ASP.NET check a message authentication code on posted view state, so view
            // state that was altered fails validation instead of loading.
            this.EnableViewStateMac = true;
        }

        /// <summary>
        /// Constant ASP.NET uses to tie view state to this page type; changing it stops view state
        /// posted from pages rendered under the old value from loading.
        /// </summary>
        public override int GetTypeHashCode() {
            return -516613337;
        }
    }
}
