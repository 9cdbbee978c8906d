/*
 * Builds the control tree for the CYXMManageEditForm page on top of its base class. The tree is a
 * posted form holding a toolbar with add, save and publish buttons, four text boxes, and a
 * three-column data grid whose rows switch between a view template and an edit template.
 * FrameworkInitialize points the page at its static string resource, then calls
 * __BuildControlTree, which builds Form1, which builds each toolbar button, text box and the grid
 * in render order. Grid template methods run once per row, and their DataBinding handlers fill
 * each row from the bound item's ID and Name members. Static fields shared by all instances hold
 * the string resource and the file dependency list, and the first instance constructed fills them.
 */
namespace ASPX.special.tfgz {
    using Fetch.WebControls;
    using Salary.Web.Special.TFGZ;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using WebApp.Web.Compilation.Runtime;
    
    
    /// <summary>
    /// Page class for the form. It derives from CYXMManageEditForm, fills that class's inherited
    /// control fields (lbtAdd, BtnSave, dgrItems and others), and implements IRequiresSessionState
    /// so the request gets read/write session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class cyxmmanageeditform_aspx : CYXMManageEditForm, IRequiresSessionState {
        
        /// <summary>
        /// These style fields are not what gets configured: each style is set up by passing the
        /// grid's or a column's own style property into its __BuildControl__controlN method.
        /// </summary>
        private global::System.Web.UI.WebControls.TableItemStyle __control2;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control3;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control4;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control5;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control12;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control13;
        
        /// <summary>
        /// Holds the code column once __BuildControl__control7 builds it, so
        /// __BuildControl__control6 can add it to the grid's Columns from this field.
        /// </summary>
        private global::System.Web.UI.WebControls.TemplateColumn __control7;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control19;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control20;
        
        /// <summary>
        /// Holds the name column built by __BuildControl__control14, added to the grid from this
        /// field.
        /// </summary>
        private global::System.Web.UI.WebControls.TemplateColumn __control14;
        
        /// <summary>
        /// Each text button field is reassigned every time its build method runs, and that happens
        /// once for each grid row that instantiates the template, so the field refers only to the
        /// button of the most recently built row.
        /// </summary>
        private global::Fetch.WebControls.TextButton __control23;
        
        private global::Fetch.WebControls.TextButton __control24;
        
        private global::Fetch.WebControls.TextButton __control25;
        
        private global::Fetch.WebControls.TextButton __control26;
        
        private global::Fetch.WebControls.TextButton __control28;
        
        private global::Fetch.WebControls.TextButton __control29;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control30;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control31;
        
        /// <summary>
        /// Holds the action column built by __BuildControl__control21, the last of the three grid
        /// columns.
        /// </summary>
        private global::System.Web.UI.WebControls.TemplateColumn __control21;
        
        private global::System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        /// <summary>
        /// Only the first instance reads the string resource and records the source file, because
        /// the results go into static fields that later instances reuse; the script timeout below
        /// is set on every construction.
        /// </summary>
        public cyxmmanageeditform_aspx() {
            if ((__initialized == false)) {
                // FrameworkInitialize hands this resource to SetStringResourcePointer, and every
                // CreateResourceBasedLiteralControl call takes its literal markup from it.
                __stringResource = CompiledControlManager.ReadStringResource(typeof(cyxmmanageeditform_aspx), 3771, 249);
                System.Collections.ArrayList _fileDependencies = new System.Collections.ArrayList();
                // The list holds the page's .aspx source path; FrameworkInitialize copies it into
                // the page's FileDependencies.
                _fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\user1\Salary.net\Salary.net\web\Special\TFGZ\CYXMManageEditForm.aspx");
                __fileDependencies = _fileDependencies;
                // Set only after both statics are filled, so an instance that sees true finds both
                // already assigned.
                __initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 allows a request to run about 347 days
            // (30000000 / 86400) before it is stopped.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off wiring of page event handlers by method name, so a
        /// Page_Load-style method is only called if it is attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths in the page resolve against the Special/TFGZ folder, expanded to a full
        /// virtual path by RuntimeUtils.GetFullVirtualPath.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
/// <summary>
/// The posted form that contains every other server control on the page; __BuildControlForm1
/// assigns it.
/// </summary>
protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        #pragma warning disable 1591
        /// <summary>
        /// Creates the toolbar's add button and stores it in the inherited lbtAdd field so the base
        /// page can use it. Sizes are parsed with the invariant culture so pixel strings read the
        /// same on any server locale.
        /// </summary>
        private global::System.Web.UI.Control __BuildControllbtAdd() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            // Assigned before any property is set. __BuildControlForm1 ignores the return value
            // and adds this.lbtAdd, so this assignment is what puts the button on the page.
            base.lbtAdd = @__ctrl;
            @__ctrl.ID = "lbtAdd";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "105";
            @__ctrl.Attributes.CssStyle["font-color"] = "black";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("71px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "btnImgInToolBar";
            // Tooltip and caption are user-visible text; the icon is loaded from the site-root
            // /images folder.
            @__ctrl.ToolTip = "新增项值";
            @__ctrl.ImageUrl = "/images/new.gif";
            @__ctrl.Text = "新增项";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("21px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first toolbar separator, which renders between the add and save buttons
        /// because of the order used in __BuildControlForm1.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlToolBarSeparation2() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            base.ToolBarSeparation2 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the save button into the inherited BtnSave field. Unlike the add button it gets
        /// no height here, so its height comes from the btnImgInToolBar class or the control's
        /// default.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnSave() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            base.BtnSave = @__ctrl;
            @__ctrl.ID = "BtnSave";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "105";
            @__ctrl.Attributes.CssStyle["font-color"] = "black";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("51px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ToolTip = "保存信息代码";
            @__ctrl.ImageUrl = "/images/save.png";
            @__ctrl.Text = "保存";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second separator, which sits between the save and publish buttons.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlToolBarSeparation4() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            base.ToolBarSeparation4 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the third toolbar button into the inherited Btn_SaveAs field, at 75px wide.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtn_SaveAs() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            base.Btn_SaveAs = @__ctrl;
            @__ctrl.ID = "Btn_SaveAs";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "105";
            @__ctrl.Attributes.CssStyle["font-color"] = "black";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("75px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ToolTip = "发布各种标准";
            @__ctrl.ImageUrl = "/images/saveas.png";
            @__ctrl.Text = "发布标准";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a plain text box with no styling; it renders right after the toolbar span closes.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTextBox1() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            base.TextBox1 = @__ctrl;
            @__ctrl.ID = "TextBox1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Absolutely positioned at 117px left and 43px top, in 10pt type.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTxtName() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            base.TxtName = @__ctrl;
            @__ctrl.ID = "TxtName";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "101";
            @__ctrl.Attributes.CssStyle["LEFT"] = "117px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "43px";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shares TxtName's 43px top but sits at 370px left, so the two boxes appear on one line.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTxtTable() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            base.TxtTable = @__ctrl;
            @__ctrl.ID = "TxtTable";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "102";
            @__ctrl.Attributes.CssStyle["LEFT"] = "370px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "43px";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Placed above the other two boxes at 14px top. With a 405px width starting at 117px left,
        /// it spans to 522px.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTxtCategory() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            base.TxtCategory = @__ctrl;
            @__ctrl.ID = "TxtCategory";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "102";
            @__ctrl.Attributes.CssStyle["LEFT"] = "117px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "14px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("405px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Grid-level style for the selected row; only the CSS class is set.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        /// <summary>
        /// Edit-mode rows get only a 10pt font here; no CSS class is set for them.
        /// </summary>
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Normal data rows use the TableItem class.
        /// </summary>
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The grid header row uses the TableHeader class.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Builds the code column's view-mode button for one grid row. Its caption is filled at
        /// bind time from the row's ID, and its CommandName of Edit is how a grid command handler
        /// tells it apart.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control9() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control9 = @__ctrl;
            // The ID only needs to be unique within one row, because each DataGridItem is a naming
            // container and prefixes the IDs of the controls inside it.
            @__ctrl.ID = "Textbutton2";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "104";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "修改当前记录";
            @__ctrl.CommandName = "Edit";
            // The caption stays empty until the grid's DataBind reaches this row and raises
            // DataBinding on the button.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return @__ctrl;
        }
        
        /// <summary>
        /// Finds the button's row through BindingContainer, reads the row item's ID with
        /// DataBinder.Eval and shows it as the caption. Convert.ToString turns null or DBNull into
        /// an empty string, so a row without a value shows a blank button.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));
            // The cast needs the button to sit directly in a DataGridItem's template; anywhere
            // else it throws InvalidCastException.
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // Eval throws if the bound item has no member named ID.
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ID"));
        }
        
        
        private global::Fetch.WebControls.TextButton __control9;
        
        /// <summary>
        /// Item template of the code column, called with each row's cell as __ctrl. It wraps a
        /// newly built ID button in whitespace literals.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            // Must come before the next line, because AddParsedSubObject takes the button from the
            // field that this call sets.
            this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Builds the code column's edit box txtCode, sized to fill its cell, and binds its text to
        /// the row's ID.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control11() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.__control11 = @__ctrl;
            @__ctrl.ID = "txtCode";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control11);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same lookup as the view-mode button: the edit box starts out holding the row's current
        /// ID, or empty if the item has none.
        /// </summary>
        public void __DataBind__control11(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.TextBox target = ((global::System.Web.UI.WebControls.TextBox)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ID"));
        }
        
        
        private global::System.Web.UI.WebControls.TextBox __control11;
        
        /// <summary>
        /// Edit template of the code column. The FONT tag's opening and closing markup are split
        /// across the two literals so that they wrap the text box.
        /// </summary>
        private void __BuildControl__control10(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control11();
            __parser.AddParsedSubObject(this.__control11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Code column header fixed at 50px.
        /// </summary>
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Code column cells are 50px wide and centred.
        /// </summary>
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the code column, headed 代码. Normal rows use the ID button template, and the row
        /// at the grid's EditItemIndex uses the txtCode template.
        /// </summary>
        private void __BuildControl__control7() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = @__ctrl;
            @__ctrl.HeaderText = "代码";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
            // The column's own HeaderStyle and ItemStyle objects are passed in and changed in
            // place.
            this.__BuildControl__control12(@__ctrl.HeaderStyle);
            this.__BuildControl__control13(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Builds the name column's view-mode button, also with CommandName Edit, captioned at bind
        /// time from the row's Name.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control16() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control16 = @__ctrl;
            @__ctrl.ID = "Textbutton1";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "104";
            @__ctrl.ToolTip = "修改当前记录";
            @__ctrl.CssClass = "button";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "Edit";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control16);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as the code button but reads Name; a null or DBNull name gives an empty
        /// caption, and a missing Name member makes Eval throw.
        /// </summary>
        public void __DataBind__control16(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Name"));
        }
        
        
        private global::Fetch.WebControls.TextButton __control16;
        
        /// <summary>
        /// Item template of the name column: whitespace, then the Name button, then whitespace.
        /// </summary>
        private void __BuildControl__control15(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control16();
            __parser.AddParsedSubObject(this.__control16);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Builds the name column's edit box txtText, filling its cell.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control18() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.__control18 = @__ctrl;
            @__ctrl.ID = "txtText";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control18);
            return @__ctrl;
        }
        
        /// <summary>
        /// Puts the row's current Name in the edit box, or an empty string for null or DBNull.
        /// </summary>
        public void __DataBind__control18(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.TextBox target = ((global::System.Web.UI.WebControls.TextBox)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Name"));
        }
        
        
        private global::System.Web.UI.WebControls.TextBox __control18;
        
        /// <summary>
        /// Edit template of the name column; unlike the code column, it has no FONT wrapper.
        /// </summary>
        private void __BuildControl__control17(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control18();
            __parser.AddParsedSubObject(this.__control18);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Name column header gets only a class; unlike the 50px and 160px columns, it has no fixed
        /// width.
        /// </summary>
        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Name cells are centred and use TableItem.
        /// </summary>
        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the name column, headed 名称, which switches between the Name button and txtText in
        /// the same way as the code column.
        /// </summary>
        private void __BuildControl__control14() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control14 = @__ctrl;
            @__ctrl.HeaderText = "名称";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control15));
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control17));
            this.__BuildControl__control19(@__ctrl.HeaderStyle);
            this.__BuildControl__control20(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Builds the move-up button for one row. Its face is a single literal character drawn in
        /// the Wingdings 3 font, so what the user sees depends on that font on the client. The row
        /// it acts on is the row the command comes from, so no data binding is needed.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control23() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control23 = @__ctrl;
            @__ctrl.ID = "lbtUp";
            @__ctrl.Attributes.CssStyle["FONT-SIZE"] = "12pt";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "104";
            @__ctrl.Attributes.CssStyle["FONT-FAMILY"] = "\'Wingdings 3\'";
            @__ctrl.Attributes.CssStyle["TEXT-ALIGN"] = "center";
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "前移";
            @__ctrl.CommandName = "MoveUp";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("#"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Move-down button with CommandName MoveDown. Unlike lbtUp it sets no Z-INDEX.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control24() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control24 = @__ctrl;
            @__ctrl.ID = "lbtDown";
            @__ctrl.Attributes.CssStyle["FONT-SIZE"] = "12pt";
            @__ctrl.Attributes.CssStyle["FONT-FAMILY"] = "\'Wingdings 3\'";
            @__ctrl.Attributes.CssStyle["TEXT-ALIGN"] = "center";
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "后移";
            @__ctrl.CommandName = "MoveDown";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("$"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Insert button with CommandName Insert; its tooltip describes inserting a new entry
        /// before the current one.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control25() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control25 = @__ctrl;
            @__ctrl.ID = "Textbutton11";
            @__ctrl.Attributes.CssStyle["FONT-SIZE"] = "12pt";
            @__ctrl.Attributes.CssStyle["FONT-FAMILY"] = "\'Wingdings 3\'";
            @__ctrl.Attributes.CssStyle["TEXT-ALIGN"] = "center";
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "在本条前插入一条";
            @__ctrl.CommandName = "Insert";
            @__ctrl.Attributes["ClicentScript"] = "";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Delete button with CommandName Delete, drawn in Wingdings 2 instead of Wingdings 3.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control26() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control26 = @__ctrl;
            @__ctrl.ID = "lbtDelete";
            @__ctrl.Attributes.CssStyle["FONT-SIZE"] = "12pt";
            @__ctrl.Attributes.CssStyle["FONT-FAMILY"] = "\'Wingdings 2\'";
            @__ctrl.Attributes.CssStyle["TEXT-ALIGN"] = "center";
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "删除";
            @__ctrl.CommandName = "Delete";
            // JavaScript that asks the user to confirm the deletion and returns if they decline.
            @__ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template of the action column: up, down, insert and delete buttons in that order,
        /// separated by whitespace literals.
        /// </summary>
        private void __BuildControl__control22(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control23();
            __parser.AddParsedSubObject(this.__control23);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control24();
            __parser.AddParsedSubObject(this.__control24);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control25();
            __parser.AddParsedSubObject(this.__control25);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control26();
            __parser.AddParsedSubObject(this.__control26);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Confirm button, shown only in the edit row, with CommandName OK.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control28() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control28 = @__ctrl;
            @__ctrl.ID = "lbtOK";
            @__ctrl.Attributes.CssStyle["FONT-SIZE"] = "12pt";
            @__ctrl.Attributes.CssStyle["FONT-FAMILY"] = "\'Wingdings 2\'";
            @__ctrl.Attributes.CssStyle["TEXT-ALIGN"] = "center";
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "确定";
            @__ctrl.CommandName = "OK";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel button for the edit row. A handler must compare against the CommandName string
        /// exactly as written here.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control29() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control29 = @__ctrl;
            @__ctrl.ID = "lbtCancle";
            @__ctrl.Attributes.CssStyle["FONT-SIZE"] = "12pt";
            @__ctrl.Attributes.CssStyle["FONT-FAMILY"] = "\'Wingdings 2\'";
            @__ctrl.Attributes.CssStyle["TEXT-ALIGN"] = "center";
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "取消";
            @__ctrl.CommandName = "Cancle";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Edit template of the action column. It holds only the confirm and cancel buttons, so a
        /// row in edit mode has no move, insert or delete buttons.
        /// </summary>
        private void __BuildControl__control27(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control28();
            __parser.AddParsedSubObject(this.__control28);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control29();
            __parser.AddParsedSubObject(this.__control29);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Action column header fixed at 160px.
        /// </summary>
        private void __BuildControl__control30(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Action cells are 160px wide and centred, to fit four glyph buttons side by side.
        /// </summary>
        private void __BuildControl__control31(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the action column. No HeaderText is set, so its header cell is empty.
        /// </summary>
        private void __BuildControl__control21() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control21 = @__ctrl;
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control22));
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control27));
            this.__BuildControl__control30(@__ctrl.HeaderStyle);
            this.__BuildControl__control31(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Adds the columns in display order: code, name, actions. Each one is built into its field
        /// first and then added from that field.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control14();
            __ctrl.Add(this.__control14);
            this.__BuildControl__control21();
            __ctrl.Add(this.__control21);
        }
        
        /// <summary>
        /// Builds the grid into the inherited dgrItems field, 100% wide with no border or cell
        /// spacing.
        /// </summary>
        private global::System.Web.UI.Control __BuildControldgrItems() {
            global::System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            base.dgrItems = @__ctrl;
            @__ctrl.ID = "dgrItems";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableStyle";
            // Rendered as an HTML name attribute on the grid's element. Its value differs from the
            // ID, so client script that looks the grid up by name must use dgrEnum.
            @__ctrl.Attributes["name"] = "dgrEnum";
            // Turned off so that only the three template columns appear, whatever members the
            // bound items have.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.CellPadding = 2;
            @__ctrl.CellSpacing = 0;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            // Grid-level row styles are applied before the columns are added; each column's own
            // styles are set inside its builder.
            this.__BuildControl__control2(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(@__ctrl.EditItemStyle);
            this.__BuildControl__control4(@__ctrl.ItemStyle);
            this.__BuildControl__control5(@__ctrl.HeaderStyle);
            this.__BuildControl__control6(@__ctrl.Columns);
            return @__ctrl;
        }

        #pragma warning restore 1591

        #pragma warning disable 1591


		#pragma warning restore 1591
        /// <summary>
        /// Builds the form and its contents in render order: the toolbar span, TextBox1, a resource
        /// literal, the three positioned boxes, another resource literal, the grid, and closing
        /// markup.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the toolbar span; the literal added after Btn_SaveAs closes it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<SPAN class=\"toolBarContainer\">\r\n\t\t\t\t"));
            // Each build call sets the inherited field, and the next line adds that field to the
            // form, so the call must come first.
            this.__BuildControllbtAdd();
            __parser.AddParsedSubObject(this.lbtAdd);
            this.__BuildControlToolBarSeparation2();
            __parser.AddParsedSubObject(this.ToolBarSeparation2);
            this.__BuildControlBtnSave();
            __parser.AddParsedSubObject(this.BtnSave);
            this.__BuildControlToolBarSeparation4();
            __parser.AddParsedSubObject(this.ToolBarSeparation4);
            this.__BuildControlBtn_SaveAs();
            __parser.AddParsedSubObject(this.Btn_SaveAs);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</SPAN>"));
            this.__BuildControlTextBox1();
            __parser.AddParsedSubObject(this.TextBox1);
            // Adds 357 characters of the string resource starting at offset 0; the final true
            // marks that range as ASCII only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 357, true));
            this.__BuildControlTxtName();
            __parser.AddParsedSubObject(this.TxtName);
            this.__BuildControlTxtTable();
            __parser.AddParsedSubObject(this.TxtTable);
            this.__BuildControlTxtCategory();
            __parser.AddParsedSubObject(this.TxtCategory);
            // Offset 357 continues where the previous range ended, and its 961 characters end at
            // 1318, where __BuildControlTree's first range begins.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(357, 961, false));
            this.__BuildControldgrItems();
            __parser.AddParsedSubObject(this.dgrItems);
            // Closing markup after the grid, added as an inline literal rather than read from the
            // resource.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the page's outer markup around the form. The ranges run on from each other: 1318 +
        /// 2077 = 3395, and 3395 + 328 = 3723. Together with the form's two ranges, they cover the
        /// resource from 0 to 3723 with no gap.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1318, 2077, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3395, 328, true));
        }
        
        /// <summary>
        /// Runs once per page instance before the page lifecycle begins, and builds the whole
        /// control tree into the page itself.
        /// </summary>
        protected override void FrameworkInitialize() {
            // Must run before __BuildControlTree, because every CreateResourceBasedLiteralControl
            // call reads through this pointer; 3723 is the end of the last range used.
            base.SetStringResourcePointer(__stringResource, 3723);
            this.__BuildControlTree(this);
            // Copies the statically recorded dependency list to this instance.
            this.FileDependencies = __fileDependencies;
            // Posted view state is checked against a message authentication code before the page
            // uses it.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed value for this page type. The framework uses it when checking posted
        /// view state, so it must stay the same from one request to the next.
        /// </summary>
        public override int GetTypeHashCode() {
            return 2100482869;
        }

        #pragma warning restore 1591

        /// <summary>
        /// String resource shared by all instances; the first constructor sets it.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Dependency list shared by all instances, built once in the constructor.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Marks whether the two statics above are filled; once it becomes true, later constructors
        /// skip the resource read.
        /// </summary>
        private static bool __initialized = false;
    }
}
