/*
 * Builds the server control tree for a page that lists subsidy entries in a DataGrid and lets the
 * user edit them in place. The inherited page class declares the named controls (BtnNew,
 * BtnReturn, DgScale and the separators), and the builders here create and assign them.
 * FrameworkInitialize first points the page at a shared string resource and then builds the tree.
 * The tree is page markup, then Form1 with a toolbar and the grid, then more markup. The grid's
 * five template columns are turned into controls once per row when the grid binds. Their
 * DataBinding handlers copy the BTZLName, BTSuoShu and scale_disp fields of each row's data item
 * into buttons, a text box and a drop-down. Row buttons report clicks back to the grid through
 * their CommandName strings.
 */
namespace ASPX.special.tfgz {
    
    
    /// <summary>
    /// The page type derives from the subsidy edit form. Because it implements
    /// IRequiresSessionState, ASP.NET loads session state with read and write access for every
    /// request to this page.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class xzbtxxeditform_aspx : Salary.Web.Special.TFGZ.XZBTXXEditForm, global::System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Each __controlN field holds the object its builder created most recently. Builders
        /// inside row templates run once for every row, so after binding these fields point at the
        /// last row's control, not at any particular row.
        /// </summary>
        private global::System.Web.UI.WebControls.TableItemStyle __control2;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control3;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control4;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// The button that shows a row's BTZLName value. It is recreated for each row by the first
        /// column's item template.
        /// </summary>
        private global::Fetch.WebControls.TextButton __control9;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control10;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control11;
        
        /// <summary>
        /// A TemplateColumn field holds one column definition for the whole grid. By contrast, the
        /// controls inside the column's templates are rebuilt for each row.
        /// </summary>
        private global::System.Web.UI.WebControls.TemplateColumn __control7;
        
        private global::Fetch.WebControls.TextButton __control14;
        
        /// <summary>
        /// The six entries of the type drop-down are new ListItem objects each time the edit
        /// template is instantiated, so every edit row gets its own copies.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __control18;
        
        private global::System.Web.UI.WebControls.ListItem __control19;
        
        private global::System.Web.UI.WebControls.ListItem __control20;
        
        private global::System.Web.UI.WebControls.ListItem __control21;
        
        private global::System.Web.UI.WebControls.ListItem __control22;
        
        private global::System.Web.UI.WebControls.ListItem __control23;
        
        private global::System.Web.UI.WebControls.ListItemCollection __control17;
        
        /// <summary>
        /// The drop-down exists only in the row that is in edit mode, because only the second
        /// column's EditItemTemplate builds it.
        /// </summary>
        private global::System.Web.UI.WebControls.DropDownList __control16;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control24;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control25;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control12;
        
        private global::Fetch.WebControls.TextButton __control28;
        
        private global::System.Web.UI.WebControls.TextBox __control30;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control31;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control32;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control26;
        
        private global::Fetch.WebControls.TextButton __control35;
        
        private global::Fetch.WebControls.TextButton __control36;
        
        private global::Fetch.WebControls.TextButton __control37;
        
        private global::Fetch.WebControls.TextButton __control38;
        
        private global::Fetch.WebControls.TextButton __control40;
        
        private global::Fetch.WebControls.TextButton __control41;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control42;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control43;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control33;
        
        private global::Fetch.WebControls.TextButton __control46;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control47;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control48;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control44;
        
        private global::System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        /// <summary>
        /// The single server-side form. Every button and the grid sit inside it, so all postbacks
        /// from this page are posted through it.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// The static markup text shared by all instances. It is loaded once in the constructor and
        /// handed to each page in FrameworkInitialize, where CreateResourceBasedLiteralControl
        /// takes slices from it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// One static list shared by every instance. FrameworkInitialize assigns this same list
        /// object to each page's FileDependencies.
        /// </summary>
        private static global::System.Collections.ArrayList __fileDependencies;
        
        public xzbtxxeditform_aspx() {
            // The first construction fills the two static fields and sets the static flag, so
            // later instances skip this block and reuse the resource and the dependency list.
            if ((__initialized == false)) {
                __stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(xzbtxxeditform_aspx), 3771, 280);
                global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
                // The only dependency recorded is the absolute path of the page's markup file.
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\XZBTXXEditF" +
                        "orm.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // HttpServerUtility.ScriptTimeout is measured in seconds, so 30000000 allows about 347
            // days (30000000 / 86400 ≈ 347.2). The line sits outside the guard, so it runs on
            // every construction and applies to the current request each time.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off automatic event wiring. Methods such as Page_Load on the base
        /// class are therefore not hooked up by name, and any handler has to be attached
        /// explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs on this page resolve against the "Special/TFGZ" directory, expanded to a
        /// full virtual path by RuntimeUtils.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
        /// <summary>
        /// Each separator builder stores the new control in the inherited field before returning
        /// it. Form1's builder then adds that field, so the order assign-then-add matters.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlToolbarseparation3() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation3 = __ctrl;
            __ctrl.ID = "Toolbarseparation3";
            return __ctrl;
        }
        
        /// <summary>
        /// Assigning this.BtnNew before the button joins the form gives the base class a reference
        /// to it for event handling. The style is set through IAttributeAccessor, so it is written
        /// straight into the rendered tag rather than merged into the control's Style.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnNew() {
            global::Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnNew = __ctrl;
            __ctrl.ID = "BtnNew";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 105; font-color: black");
            __ctrl.Text = "增加补贴";
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ToolTip = "增加一种补贴类型";
            return __ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlToolbarseparation4() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation4 = __ctrl;
            __ctrl.ID = "Toolbarseparation4";
            return __ctrl;
        }
        
        /// <summary>
        /// Sizes are parsed with the invariant culture so that "24px" and "110px" read the same
        /// whatever culture the server runs under.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnReturn() {
            global::Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnReturn = __ctrl;
            __ctrl.ID = "BtnReturn";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 105; font-color: black");
            __ctrl.Text = "返回设置补贴种类";
            __ctrl.ImageUrl = "/images/infragistics/go.gif";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ToolTip = "返回补贴种类设置";
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("24px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("110px", global::System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlToolBarSeparation2() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = __ctrl;
            __ctrl.ID = "ToolBarSeparation2";
            return __ctrl;
        }
        
        /// <summary>
        /// The style builders change the style object the grid or column passes in and return
        /// nothing. They must therefore be called with the grid's own SelectedItemStyle,
        /// EditItemStyle, ItemStyle or HeaderStyle.
        /// </summary>
        private void __BuildControl__control2(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Only the row being edited gets an explicit 10pt font. Other rows take their look
            // from the TableItem class.
            __ctrl.Font.Size = global::System.Web.UI.WebControls.FontUnit.Parse("10pt", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control4(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// This button has no CommandName, so a click on it does not raise any of the DataGrid's
        /// named commands such as EditCommand. Its text comes from the data item during binding,
        /// not from markup.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control9() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control9 = __ctrl;
            __ctrl.ID = "Textbutton7";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改补贴种类名称";
            __ctrl.ClientScript = "return;";
            __ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control9);
            return __ctrl;
        }
        
        /// <summary>
        /// Runs when the grid binds each row. The button's BindingContainer is the DataGridItem for
        /// its row, so Eval reads BTZLName from that row's DataItem. Convert.ToString turns a null
        /// into an empty string, but DataBinder.Eval throws if the data item has no BTZLName
        /// property.
        /// </summary>
        public void __DataBind__control9(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.BTZLName"));
        }
        
        /// <summary>
        /// The first column's item template, called by CompiledTemplateBuilder once per row with
        /// that row's cell as __ctrl. It adds whitespace literals around the name button.
        /// </summary>
        private void __BuildControl__control8(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t</asp:Label>\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t</asp:Label>\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control10(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("120px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control11(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Column index 0, headed by the subsidy-category label. It has no EditItemTemplate, so the
        /// row in edit mode keeps showing the BTZLName button. The header cell is fixed at 120px.
        /// </summary>
        private void __BuildControl__control7() {
            global::System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = __ctrl;
            __ctrl.HeaderText = "补贴种类";
            __ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            this.__BuildControl__control10(__ctrl.HeaderStyle);
            this.__BuildControl__control11(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// CommandName "Edit" is one of the DataGrid's built-in commands. A click therefore raises
        /// the grid's EditCommand for this button's row, as well as ItemCommand.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control14() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control14 = __ctrl;
            __ctrl.ID = "Textbutton8";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "补贴所属类型";
            __ctrl.CommandName = "Edit";
            __ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control14);
            return __ctrl;
        }
        
        /// <summary>
        /// Same lookup as the BTZLName handler, but it reads BTSuoShu from the row's data item. A
        /// missing property makes Eval throw.
        /// </summary>
        public void __DataBind__control14(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.BTSuoShu"));
        }
        
        private void __BuildControl__control13(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control14();
            __parser.AddParsedSubObject(this.__control14);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t</asp:Label>\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// The first entry is blank, with no text, and sits at index 0 ahead of the five named
        /// types.
        /// </summary>
        private void __BuildControl__control18() {
            global::System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control18 = __ctrl;
            __ctrl.Value = "";
        }
        
        private void __BuildControl__control19() {
            global::System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control19 = __ctrl;
            // The LiteralControl passed to AddParsedSubObject becomes the ListItem's Text. Value
            // and Text are identical for all five named types, so either can be used to find an
            // entry.
            __ctrl.Value = "行政物价性补贴";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("行政物价性补贴"));
        }
        
        private void __BuildControl__control20() {
            global::System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control20 = __ctrl;
            __ctrl.Value = "行政岗位性补贴";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("行政岗位性补贴"));
        }
        
        private void __BuildControl__control21() {
            global::System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control21 = __ctrl;
            __ctrl.Value = "行政福利性补贴";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("行政福利性补贴"));
        }
        
        private void __BuildControl__control22() {
            global::System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control22 = __ctrl;
            __ctrl.Value = "行政奖金";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("行政奖金"));
        }
        
        private void __BuildControl__control23() {
            global::System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control23 = __ctrl;
            __ctrl.Value = "行政其他补贴";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("行政其他补贴"));
        }
        
        /// <summary>
        /// Items are added in display order: index 0 is the blank entry and indexes 1 to 5 follow
        /// the calls below. Reordering the calls changes which index each type occupies.
        /// </summary>
        private void __BuildControl__control17(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
            this.__BuildControl__control18();
            __ctrl.Add(this.__control18);
            this.__BuildControl__control19();
            __ctrl.Add(this.__control19);
            this.__BuildControl__control20();
            __ctrl.Add(this.__control20);
            this.__BuildControl__control21();
            __ctrl.Add(this.__control21);
            this.__BuildControl__control22();
            __ctrl.Add(this.__control22);
            this.__BuildControl__control23();
            __ctrl.Add(this.__control23);
        }
        
        /// <summary>
        /// The ID "DdlistType" repeats in every edit-mode row without clashing, because each
        /// DataGridItem is a naming container.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control16() {
            global::System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.__control16 = __ctrl;
            __ctrl.ID = "DdlistType";
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control17(__ctrl.Items);
            __ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control16);
            return __ctrl;
        }
        
        /// <summary>
        /// Only an HTML attribute named SelectedText is set, taken from the row's scale_disp value.
        /// The list's selected item is not changed here. With the six fixed items, the initial
        /// selection stays whatever the DropDownList picks by default.
        /// </summary>
        public void __DataBind__control16(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.DropDownList target = ((global::System.Web.UI.WebControls.DropDownList)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            ((global::System.Web.UI.IAttributeAccessor)(target)).SetAttribute("SelectedText", global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.scale_disp")));
        }
        
        /// <summary>
        /// The second column's edit template wraps the drop-down in FONT tags given as literal
        /// text. The opening and closing literals must stay paired around the control.
        /// </summary>
        private void __BuildControl__control15(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control16();
            __parser.AddParsedSubObject(this.__control16);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control24(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("150px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control25(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Column index 1. Normal rows show the BTSuoShu button, and the row in edit mode shows the
        /// type drop-down instead.
        /// </summary>
        private void __BuildControl__control12() {
            global::System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control12 = __ctrl;
            __ctrl.HeaderText = "补贴所属类型";
            __ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            __ctrl.EditItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control15));
            this.__BuildControl__control24(__ctrl.HeaderStyle);
            this.__BuildControl__control25(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Also raises the grid's built-in Edit command. Clicking either the BTSuoShu button or
        /// this scale_disp button puts the row into edit mode the same way.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control28() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control28 = __ctrl;
            __ctrl.ID = "Textbutton2";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改当前详细补贴名称";
            __ctrl.CommandName = "Edit";
            __ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control28);
            return __ctrl;
        }
        
        public void __DataBind__control28(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.scale_disp"));
        }
        
        private void __BuildControl__control27(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control28();
            __parser.AddParsedSubObject(this.__control28);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t</asp:Label>\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// TxtDisp replaces the scale_disp button in the edit row. scale_disp feeds three controls:
        /// this box, the column-2 button and the drop-down's SelectedText attribute.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control30() {
            global::System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.__control30 = __ctrl;
            __ctrl.ID = "TxtDisp";
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control30);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the text box from the row's scale_disp value when the edit row binds. A null value
        /// gives an empty box.
        /// </summary>
        public void __DataBind__control30(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.TextBox target = ((global::System.Web.UI.WebControls.TextBox)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.scale_disp"));
        }
        
        /// <summary>
        /// The edit template for column index 2 wraps the text box in FONT literals, the same way
        /// as the drop-down template.
        /// </summary>
        private void __BuildControl__control29(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control30();
            __parser.AddParsedSubObject(this.__control30);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control31(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control32(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Column index 2. It shows the scale_disp value as a button normally and as an editable
        /// text box in the edit row.
        /// </summary>
        private void __BuildControl__control26() {
            global::System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control26 = __ctrl;
            __ctrl.HeaderText = "补贴类型名称";
            __ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control27));
            __ctrl.EditItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control29));
            this.__BuildControl__control31(__ctrl.HeaderStyle);
            this.__BuildControl__control32(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// The four person-group buttons use the custom command names EditGWY, EditJG, EditPG and
        /// EditXCJ. These are not built-in DataGrid commands, so they arrive only through
        /// ItemCommand and must be told apart by exact CommandName. Their text is fixed, with no
        /// binding.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control35() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control35 = __ctrl;
            __ctrl.ID = "lbtGWY";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改公务员该类补贴";
            __ctrl.CommandName = "EditGWY";
            __ctrl.Text = "公务员补贴";
            return __ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControl__control36() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control36 = __ctrl;
            __ctrl.ID = "lbtJG";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改技术工人该类补贴";
            __ctrl.CommandName = "EditJG";
            __ctrl.Text = "技术工人补贴";
            return __ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControl__control37() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control37 = __ctrl;
            __ctrl.ID = "lbtPG";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改普通工人该类补贴";
            __ctrl.CommandName = "EditPG";
            __ctrl.Text = "普通工人";
            return __ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControl__control38() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control38 = __ctrl;
            __ctrl.ID = "lbtXCJ";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改新参加人员该类补贴";
            __ctrl.CommandName = "EditXCJ";
            __ctrl.Text = "新参加人员";
            return __ctrl;
        }
        
        /// <summary>
        /// Puts all four person-group buttons into one cell, separated by whitespace literals. The
        /// template is built once for every row that is not in edit mode.
        /// </summary>
        private void __BuildControl__control34(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control35();
            __parser.AddParsedSubObject(this.__control35);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control36();
            __parser.AddParsedSubObject(this.__control36);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control37();
            __parser.AddParsedSubObject(this.__control37);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control38();
            __parser.AddParsedSubObject(this.__control38);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// "OK" is a custom command, so it surfaces only through the grid's ItemCommand. The
        /// button's single-character text is displayed in the Wingdings 2 font set in its style, so
        /// changing that character changes the symbol shown.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control40() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control40 = __ctrl;
            __ctrl.ID = "lbtOK";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "确定";
            __ctrl.CommandName = "OK";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("P"));
            return __ctrl;
        }
        
        /// <summary>
        /// This button carries the custom command name "Cancle", not the built-in "Cancel". The
        /// grid raises only ItemCommand for it, never CancelCommand, so a handler must compare
        /// against this exact spelling.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control41() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control41 = __ctrl;
            __ctrl.ID = "lbtCancle";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "取消";
            __ctrl.CommandName = "Cancle";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("O"));
            return __ctrl;
        }
        
        private void __BuildControl__control39(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control40();
            __parser.AddParsedSubObject(this.__control40);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control41();
            __parser.AddParsedSubObject(this.__control41);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\t\t\t\t\t\t\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control42(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control43(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Column index 3. Normal rows show the four person-group buttons, and the row in edit mode
        /// shows the OK and "Cancle" buttons instead. An edit is therefore confirmed or abandoned
        /// from this column.
        /// </summary>
        private void __BuildControl__control33() {
            global::System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control33 = __ctrl;
            __ctrl.HeaderText = "修改各类人员补贴";
            __ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control34));
            __ctrl.EditItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control39));
            this.__BuildControl__control42(__ctrl.HeaderStyle);
            this.__BuildControl__control43(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// "Delete" is a built-in DataGrid command, so a click raises DeleteCommand for the row.
        /// The ClientScript text asks for confirmation and returns when the dialog is declined. The
        /// visible character is again drawn in Wingdings 2.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control46() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.__control46 = __ctrl;
            __ctrl.ID = "lbtDelete";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.ToolTip = "删除该补贴";
            __ctrl.CssClass = "button";
            __ctrl.CommandName = "Delete";
            __ctrl.BackColor = global::System.Drawing.Color.Transparent;
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("3"));
            return __ctrl;
        }
        
        private void __BuildControl__control45(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control46();
            __parser.AddParsedSubObject(this.__control46);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control47(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control48(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Column index 4 has no header text and no EditItemTemplate. The delete button therefore
        /// stays visible even in the row being edited.
        /// </summary>
        private void __BuildControl__control44() {
            global::System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control44 = __ctrl;
            __ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control45));
            this.__BuildControl__control47(__ctrl.HeaderStyle);
            this.__BuildControl__control48(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Add order fixes the column indexes: 0 category name, 1 type, 2 scale_disp, 3
        /// person-group actions, 4 delete. Any lookup by column index follows this order.
        /// </summary>
        private void __BuildControl__control6(global::System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
            this.__BuildControl__control26();
            __ctrl.Add(this.__control26);
            this.__BuildControl__control33();
            __ctrl.Add(this.__control33);
            this.__BuildControl__control44();
            __ctrl.Add(this.__control44);
        }
        
        /// <summary>
        /// The grid is assigned to the inherited DgScale field so the base class can bind data to
        /// it and handle its commands. With AutoGenerateColumns false, only the five template
        /// columns appear, and other fields in the data source are not shown.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDgScale() {
            global::System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.DgScale = __ctrl;
            __ctrl.ID = "DgScale";
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoGenerateColumns = false;
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = global::System.Web.UI.WebControls.Unit.Parse("0px", global::System.Globalization.CultureInfo.InvariantCulture);
            // Each grid-level style object is passed by reference to its builder, which sets its
            // class or font in place.
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Children are added in render order: opening markup, the toolbar (separator, BtnNew,
        /// separator, BtnReturn, separator), a markup slice from the resource, the grid, then
        /// closing tags. Method "post" sends every toolbar and grid postback as a form post.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t<SPAN class=\"toolBarContainer\">\r\n\t\t\t\t"));
            this.__BuildControlToolbarseparation3();
            __parser.AddParsedSubObject(this.Toolbarseparation3);
            this.__BuildControlBtnNew();
            __parser.AddParsedSubObject(this.BtnNew);
            this.__BuildControlToolbarseparation4();
            __parser.AddParsedSubObject(this.Toolbarseparation4);
            this.__BuildControlBtnReturn();
            __parser.AddParsedSubObject(this.BtnReturn);
            this.__BuildControlToolBarSeparation2();
            __parser.AddParsedSubObject(this.ToolBarSeparation2);
            // Takes 537 characters starting at offset 0 of the string resource. The true argument
            // marks this slice as ASCII-only text.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 537, true));
            this.__BuildControlDgScale();
            __parser.AddParsedSubObject(this.DgScale);
            // These closing tags end elements opened in the resource slice before the grid, so the
            // two pieces must be changed together to keep the HTML balanced.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t</TBODY>\r\n\t\t\t</table>\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Wraps Form1 between two more resource slices. Offsets 537 + 2146 = 2683 and 2683 + 327 =
        /// 3010 make the three slices (0–537, 537–2683, 2683–3010) back to back, ending at the 3010
        /// given to SetStringResourcePointer. Resizing one slice means shifting the offsets after
        /// it.
        /// </summary>
        private void __BuildControlTree(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The slice before the form is passed false, so it is not treated as ASCII-only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(537, 2146, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2683, 327, true));
        }
        
        /// <summary>
        /// The resource pointer is set before the tree is built because every
        /// CreateResourceBasedLiteralControl call reads from it. Calling __BuildControlTree first
        /// would leave the literal slices with no text to read.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(__stringResource, 3010);
            this.__BuildControlTree(this);
            // Every instance receives the same static list built once in the constructor.
            this.FileDependencies = __fileDependencies;
            // Turns on MAC checking of view state, so view state posted back with this page is
            // checked against its signature before it is used.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed number that the page's view-state handling uses. Changing it would make
        /// view state posted from pages rendered with the old value fail to match.
        /// </summary>
        public override int GetTypeHashCode() {
            return 814467719;
        }
        
        /// <summary>
        /// Starts false for the type and is set once by the first constructor call. From then on,
        /// every instance reuses the static resource and dependency list.
        /// </summary>
        private static bool __initialized = false;
    }
}
