/*
 * Builds the server-side control tree of a page that edits a list of rows, each with a code and a
 * name, in a grid. FrameworkInitialize points the base class at a cached string resource and then
 * builds the tree from static markup slices of that resource, a form with an add and a save
 * toolbar button, four text boxes and the grid. The grid has three template columns, each with a
 * display and an edit template that the grid instantiates per row. Their data-binding handlers
 * copy the row's ID and Name fields into the row controls. The one-time static setup in the
 * constructor is shared by every instance.
 */
namespace ASPX.special.tfgz
{
    using Fetch.WebControls;
    using Salary.Web.Special.TFGZ;
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Fields such as lbtAdd, BtnSave, TxtName, TxtTable, TxtCategory, TextBox1 and dgrItems are
    /// assigned below but not declared here, so they come from XZLTFilesEditForm. Implementing
    /// IRequiresSessionState gives each request read-write session access.
    /// </summary>
    [CompilerGlobalScope]
    public class xzltfileseditform_aspx : XZLTFilesEditForm, IRequiresSessionState
    {
        /// <summary>
        /// Set by __BuildControlForm1, which fills it with the toolbar, the text boxes and the grid
        /// before __BuildControlTree adds it between two static markup slices.
        /// </summary>
        protected HtmlForm Form1;
        /// <summary>
        /// These statics are shared by every instance in the application domain. The flag makes
        /// only the first construction load the string resource and the dependency list.
        /// </summary>
        private static bool __initialized;
        private static object __stringResource;
        private static ArrayList __fileDependencies;
        /// <summary>
        /// These hold column styles and row-level controls. A row-template field is reassigned each
        /// time a row's template is instantiated, so after binding it refers only to the control of
        /// the last row built.
        /// </summary>
        private TableItemStyle __control12;
        private TableItemStyle __control13;
        private TableItemStyle __control19;
        private TableItemStyle __control2;
        private TableItemStyle __control20;
        private TextButton __control25;
        private TableItemStyle __control3;
        private TableItemStyle __control30;
        private TableItemStyle __control31;
        private TableItemStyle __control4;
        private TableItemStyle __control5;
        private DataGridColumnCollection __control6;
        private TemplateColumn __control7;
        private TextButton __control9;
        private TextButton __control16;
        private TextBox __control11;
        private TextBox __control18;
        private TemplateColumn __control14;
        private TextButton __control23;
        private TextButton __control24;
        private TextButton __control26;
        private TextButton __control28;
        private TextButton __control29;
        private TemplateColumn __control21;

        /// <summary>
        /// The first construction caches the string resource and the file-dependency list in
        /// statics. Later constructions skip that block and only set the timeout.
        /// </summary>
        public xzltfileseditform_aspx()
        {
            if (!__initialized)
            {
                // The cached resource is handed to the base class in FrameworkInitialize, and
                // CreateResourceBasedLiteralControl later cuts the static markup from it.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(xzltfileseditform_aspx), 0xebb, 0x119);
                ArrayList list = new ArrayList();
                list.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\user1\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\XZLTFilesEditForm.aspx");
                // FrameworkInitialize assigns this list to FileDependencies for every instance.
                __fileDependencies = list;
                __initialized = true;
            }
            // ScriptTimeout is measured in seconds. 0x1c9c380 is 30,000,000 seconds, about 347
            // days, and it is set on every instance, not just the first.
            base.Server.ScriptTimeout = 0x1c9c380;
        }

        /// <summary>
        /// Returning false stops handlers such as Page_Load from being wired by their names, so any
        /// page event handler has to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Edit template of the code column. It wraps txtCode in a FONT element and runs once for
        /// each row the grid creates in edit mode.
        /// </summary>
        private void __BuildControl__control10(Control __ctrl)
        {
            IParserAccessor accessor = __ctrl;
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            // The builder has to run before the add because it is what creates the TextBox and
            // stores it in __control11.
            this.__BuildControl__control11();
            accessor.AddParsedSubObject(this.__control11);
            accessor.AddParsedSubObject(new LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private Control __BuildControl__control11()
        {
            TextBox box = new TextBox();
            this.__control11 = box;
            box.ID = "txtCode";
            box.Width = Unit.Parse("100%", CultureInfo.InvariantCulture);
            box.Height = Unit.Parse("100%", CultureInfo.InvariantCulture);
            // When the grid binds, this handler fills the box from the row's ID.
            box.DataBinding += new EventHandler(this.__DataBind__control11);
            return box;
        }

        /// <summary>
        /// Header style of the code column. Its 50px width equals the item width set in
        /// __BuildControl__control13, so the header lines up with the cells.
        /// </summary>
        private void __BuildControl__control12(TableItemStyle __ctrl)
        {
            __ctrl.Width = Unit.Parse("50px", CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control13(TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = HorizontalAlign.Center;
            __ctrl.Width = Unit.Parse("50px", CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Name column. In display mode it shows a button captioned with the row's Name, and in
        /// edit mode a text box holding the same value.
        /// </summary>
        private void __BuildControl__control14()
        {
            TemplateColumn column = new TemplateColumn();
            this.__control14 = column;
            column.HeaderText = "名称";
            // No template content is created here. The grid calls these builders for each row it
            // creates and uses EditItemTemplate only for the row at its edit index.
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControl__control15));
            column.EditItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControl__control17));
            this.__BuildControl__control19(column.HeaderStyle);
            this.__BuildControl__control20(column.ItemStyle);
        }

        private void __BuildControl__control15(Control __ctrl)
        {
            IParserAccessor accessor = __ctrl;
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control16();
            accessor.AddParsedSubObject(this.__control16);
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Display-mode button of the name column, captioned from Name by __DataBind__control16.
        /// </summary>
        private Control __BuildControl__control16()
        {
            TextButton button = new TextButton();
            this.__control16 = button;
            button.ID = "Textbutton1";
            button.Attributes["style"] = "Z-INDEX: 104";
            button.ToolTip = "修改当前记录";
            button.CssClass = "button";
            button.Width = Unit.Parse("100%", CultureInfo.InvariantCulture);
            // Edit is one of DataGrid's built-in command names, which the grid turns into its edit
            // event when a row control bubbles that command.
            button.CommandName = "Edit";
            button.DataBinding += new EventHandler(this.__DataBind__control16);
            return button;
        }

        private void __BuildControl__control17(Control __ctrl)
        {
            IParserAccessor accessor = __ctrl;
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control18();
            accessor.AddParsedSubObject(this.__control18);
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Edit-mode box for the name. DataGridItem is a naming container, so every row can hold
        /// its own txtText without an ID clash, and a lookup has to search within the row.
        /// </summary>
        private Control __BuildControl__control18()
        {
            TextBox box = new TextBox();
            this.__control18 = box;
            box.ID = "txtText";
            box.Height = Unit.Parse("100%", CultureInfo.InvariantCulture);
            box.Width = Unit.Parse("100%", CultureInfo.InvariantCulture);
            box.DataBinding += new EventHandler(this.__DataBind__control18);
            return box;
        }

        private void __BuildControl__control19(TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        /// <summary>
        /// Style of the selected row. This style and the next three are applied to the grid in
        /// __BuildControldgrItems.
        /// </summary>
        private void __BuildControl__control2(TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "SelectItem";
        }

        private void __BuildControl__control20(TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Action column, with no header text. Display mode shows move-up, move-down, insert-before
        /// and delete buttons, and edit mode shows OK and cancel buttons.
        /// </summary>
        private void __BuildControl__control21()
        {
            TemplateColumn column = new TemplateColumn();
            this.__control21 = column;
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControl__control22));
            column.EditItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControl__control27));
            this.__BuildControl__control30(column.HeaderStyle);
            this.__BuildControl__control31(column.ItemStyle);
        }

        private void __BuildControl__control22(Control __ctrl)
        {
            IParserAccessor accessor = __ctrl;
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control23();
            accessor.AddParsedSubObject(this.__control23);
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control24();
            accessor.AddParsedSubObject(this.__control24);
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control25();
            accessor.AddParsedSubObject(this.__control25);
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control26();
            accessor.AddParsedSubObject(this.__control26);
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// The button's content is one literal character drawn in the font named by its style
        /// rather than bound text, so changing the style changes what the user sees.
        /// </summary>
        private Control __BuildControl__control23()
        {
            TextButton button = new TextButton();
            this.__control23 = button;
            button.ID = "lbtUp";
            button.Attributes["style"] = "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 3'; TEXT-ALIGN: center";
            button.CssClass = "button";
            button.ToolTip = "前移";
            // MoveUp, MoveDown and Insert are not DataGrid built-in command names, so handlers
            // receive them only through the grid's ItemCommand event, compared as exact strings.
            button.CommandName = "MoveUp";
            IParserAccessor accessor = button;
            accessor.AddParsedSubObject(new LiteralControl("#"));
            return button;
        }

        private Control __BuildControl__control24()
        {
            TextButton button = new TextButton();
            this.__control24 = button;
            button.ID = "lbtDown";
            button.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 3'; TEXT-ALIGN: center";
            button.CssClass = "button";
            button.ToolTip = "后移";
            button.CommandName = "MoveDown";
            IParserAccessor accessor = button;
            accessor.AddParsedSubObject(new LiteralControl("$"));
            return button;
        }

        private Control __BuildControl__control25()
        {
            TextButton button = new TextButton();
            this.__control25 = button;
            button.ID = "Textbutton11";
            button.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 3'; TEXT-ALIGN: center";
            button.CssClass = "button";
            button.ToolTip = "在本条前插入一条";
            button.CommandName = "Insert";
            button.Attributes["ClicentScript"] = "";
            IParserAccessor accessor = button;
            accessor.AddParsedSubObject(new LiteralControl("O"));
            return button;
        }

        private Control __BuildControl__control26()
        {
            TextButton button = new TextButton();
            this.__control26 = button;
            button.ID = "lbtDelete";
            button.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center";
            button.CssClass = "button";
            button.ToolTip = "删除";
            button.CommandName = "Delete";
            // The prompt asks the user to confirm the deletion, and the script returns early when
            // the user declines.
            button.ClientScript = "if(!window.confirm('确实要删除吗？'))return";
            IParserAccessor accessor = button;
            accessor.AddParsedSubObject(new LiteralControl("3"));
            return button;
        }

        private void __BuildControl__control27(Control __ctrl)
        {
            IParserAccessor accessor = __ctrl;
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control28();
            accessor.AddParsedSubObject(this.__control28);
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control29();
            accessor.AddParsedSubObject(this.__control29);
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private Control __BuildControl__control28()
        {
            TextButton button = new TextButton();
            this.__control28 = button;
            button.ID = "lbtOK";
            button.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center";
            button.CssClass = "button";
            button.ToolTip = "确定";
            // OK and Cancle differ from DataGrid's built-in Update and Cancel names, so they too
            // arrive only through ItemCommand and must be matched by these exact strings.
            button.CommandName = "OK";
            IParserAccessor accessor = button;
            accessor.AddParsedSubObject(new LiteralControl("P"));
            return button;
        }

        private Control __BuildControl__control29()
        {
            TextButton button = new TextButton();
            this.__control29 = button;
            button.ID = "lbtCancle";
            button.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center";
            button.CssClass = "button";
            button.ToolTip = "取消";
            button.CommandName = "Cancle";
            IParserAccessor accessor = button;
            accessor.AddParsedSubObject(new LiteralControl("O"));
            return button;
        }

        private void __BuildControl__control3(TableItemStyle __ctrl)
        {
            __ctrl.Font.Size = FontUnit.Parse("10pt", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Header of the action column, 160px wide to match the item width in
        /// __BuildControl__control31.
        /// </summary>
        private void __BuildControl__control30(TableItemStyle __ctrl)
        {
            __ctrl.Width = Unit.Parse("160px", CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control31(TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = HorizontalAlign.Center;
            __ctrl.Width = Unit.Parse("160px", CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }

        private void __BuildControl__control4(TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }

        private void __BuildControl__control5(TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        /// <summary>
        /// The order of the adds is the on-screen column order and the index order in Columns: code
        /// at 0, name at 1, actions at 2.
        /// </summary>
        private void __BuildControl__control6(DataGridColumnCollection __ctrl)
        {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control14();
            __ctrl.Add(this.__control14);
            this.__BuildControl__control21();
            __ctrl.Add(this.__control21);
        }

        private void __BuildControl__control7()
        {
            TemplateColumn column = new TemplateColumn();
            this.__control7 = column;
            column.HeaderText = "代码";
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControl__control8));
            column.EditItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControl__control10));
            this.__BuildControl__control12(column.HeaderStyle);
            this.__BuildControl__control13(column.ItemStyle);
        }

        private void __BuildControl__control8(Control __ctrl)
        {
            IParserAccessor accessor = __ctrl;
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control9();
            accessor.AddParsedSubObject(this.__control9);
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private Control __BuildControl__control9()
        {
            TextButton button = new TextButton();
            this.__control9 = button;
            button.ID = "Textbutton2";
            button.Attributes["style"] = "Z-INDEX: 104";
            button.Width = Unit.Parse("100%", CultureInfo.InvariantCulture);
            button.CssClass = "button";
            button.ToolTip = "修改当前记录";
            button.CommandName = "Edit";
            button.DataBinding += new EventHandler(this.__DataBind__control9);
            return button;
        }

        private Control __BuildControlForm1()
        {
            HtmlForm form = new HtmlForm();
            this.Form1 = form;
            form.ID = "Form1";
            form.Method = "post";
            IParserAccessor accessor = form;
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t<SPAN class=\"toolBarContainer\">\r\n\t\t\t\t"));
            this.__BuildControllbtAdd();
            accessor.AddParsedSubObject(this.lbtAdd);
            this.__BuildControlToolBarSeparation2();
            accessor.AddParsedSubObject(this.ToolBarSeparation2);
            this.__BuildControlBtnSave();
            accessor.AddParsedSubObject(this.BtnSave);
            this.__BuildControlToolBarSeparation4();
            accessor.AddParsedSubObject(this.ToolBarSeparation4);
            accessor.AddParsedSubObject(new LiteralControl("</SPAN>"));
            this.__BuildControlTextBox1();
            accessor.AddParsedSubObject(this.TextBox1);
            // Each slice is an offset and a length in the page's string resource: (0, 357) here
            // and (357, 961) further down. Together with the two slices in __BuildControlTree they
            // cover 0 to 3723 (0xe8b) with no gap.
            accessor.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0, 0x165, true));
            this.__BuildControlTxtName();
            accessor.AddParsedSubObject(this.TxtName);
            this.__BuildControlTxtTable();
            accessor.AddParsedSubObject(this.TxtTable);
            this.__BuildControlTxtCategory();
            accessor.AddParsedSubObject(this.TxtCategory);
            accessor.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0x165, 0x3c1, false));
            this.__BuildControldgrItems();
            accessor.AddParsedSubObject(this.dgrItems);
            accessor.AddParsedSubObject(new LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return form;
        }

        /// <summary>
        /// AutoGenerateColumns is false, so no column is added per data field and the grid shows
        /// only the three template columns built in __BuildControl__control6.
        /// </summary>
        private Control __BuildControldgrItems()
        {
            DataGrid grid = new DataGrid();
            this.dgrItems = grid;
            grid.ID = "dgrItems";
            grid.CssClass = "TableStyle";
            grid.Width = Unit.Parse("100%", CultureInfo.InvariantCulture);
            grid.BorderWidth = Unit.Parse("0px", CultureInfo.InvariantCulture);
            grid.CellSpacing = 0;
            grid.CellPadding = 2;
            grid.AutoGenerateColumns = false;
            // The rendered table carries the name dgrEnum while its ID is dgrItems, so a lookup by
            // name has to use dgrEnum.
            grid.Attributes["name"] = "dgrEnum";
            this.__BuildControl__control2(grid.SelectedItemStyle);
            this.__BuildControl__control3(grid.EditItemStyle);
            this.__BuildControl__control4(grid.ItemStyle);
            this.__BuildControl__control5(grid.HeaderStyle);
            this.__BuildControl__control6(grid.Columns);
            return grid;
        }

        /// <summary>
        /// Toolbar add button, 71px wide with a fixed 21px height. BtnSave sets only a width of
        /// 51px.
        /// </summary>
        private Control __BuildControllbtAdd()
        {
            ImageTextButton button = new ImageTextButton();
            this.lbtAdd = button;
            button.ID = "lbtAdd";
            button.Attributes["style"] = "Z-INDEX: 105; font-color: black";
            button.Height = Unit.Parse("21px", CultureInfo.InvariantCulture);
            button.Text = "新增项";
            button.ImageUrl = "/images/new.gif";
            button.ToolTip = "新增项值";
            button.CssClass = "btnImgInToolBar";
            button.Width = Unit.Parse("71px", CultureInfo.InvariantCulture);
            return button;
        }

        private Control __BuildControlToolBarSeparation2()
        {
            ToolBarSeparation separation = new ToolBarSeparation();
            this.ToolBarSeparation2 = separation;
            separation.ID = "ToolBarSeparation2";
            return separation;
        }

        private Control __BuildControlBtnSave()
        {
            ImageTextButton button = new ImageTextButton();
            this.BtnSave = button;
            button.ID = "BtnSave";
            button.Attributes["style"] = "Z-INDEX: 105; font-color: black";
            button.Text = "保存";
            button.ImageUrl = "/images/save.png";
            button.ToolTip = "保存信息代码";
            button.CssClass = "btnImgInToolBar";
            button.Width = Unit.Parse("51px", CultureInfo.InvariantCulture);
            return button;
        }

        private Control __BuildControlToolBarSeparation4()
        {
            ToolBarSeparation separation = new ToolBarSeparation();
            this.ToolBarSeparation4 = separation;
            separation.ID = "ToolBarSeparation4";
            return separation;
        }

        /// <summary>
        /// TextBox1 gets an ID and nothing else, so it renders with default size and no positioning
        /// style.
        /// </summary>
        private Control __BuildControlTextBox1()
        {
            TextBox box = new TextBox();
            this.TextBox1 = box;
            box.ID = "TextBox1";
            return box;
        }

        /// <summary>
        /// TxtCategory sits at 117px,14px and is 405px wide, so it reaches 522px and spans above
        /// both TxtName (117px,43px) and TxtTable (370px,43px).
        /// </summary>
        private Control __BuildControlTxtCategory()
        {
            TextBox box = new TextBox();
            this.TxtCategory = box;
            box.ID = "TxtCategory";
            box.Attributes["style"] = "Z-INDEX: 102; LEFT: 117px; POSITION: absolute; TOP: 14px";
            box.Width = Unit.Parse("405px", CultureInfo.InvariantCulture);
            box.Font.Size = FontUnit.Parse("10pt", CultureInfo.InvariantCulture);
            return box;
        }

        private Control __BuildControlTxtName()
        {
            TextBox box = new TextBox();
            this.TxtName = box;
            box.ID = "TxtName";
            box.Attributes["style"] = "Z-INDEX: 101; LEFT: 117px; POSITION: absolute; TOP: 43px";
            box.Font.Size = FontUnit.Parse("10pt", CultureInfo.InvariantCulture);
            return box;
        }

        private Control __BuildControlTxtTable()
        {
            TextBox box = new TextBox();
            this.TxtTable = box;
            box.ID = "TxtTable";
            box.Attributes["style"] = "Z-INDEX: 102; LEFT: 370px; POSITION: absolute; TOP: 43px";
            box.Font.Size = FontUnit.Parse("10pt", CultureInfo.InvariantCulture);
            return box;
        }

        /// <summary>
        /// Root of the page: a static slice at 0x526 (1318, length 2077), then Form1, then a slice
        /// at 0xd43 (3395, length 328). These slices lie after the ones Form1 uses, even though
        /// they render around it.
        /// </summary>
        private void __BuildControlTree(Control __ctrl)
        {
            IParserAccessor accessor = __ctrl;
            accessor.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0x526, 0x81d, false));
            this.__BuildControlForm1();
            accessor.AddParsedSubObject(this.Form1);
            accessor.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0xd43, 0x148, true));
        }

        /// <summary>
        /// Casting BindingContainer to DataGridItem ties this handler to controls inside a DataGrid
        /// row. Used anywhere else, the cast throws InvalidCastException.
        /// </summary>
        public void __DataBind__control11(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            DataGridItem bindingContainer = (DataGridItem)box.BindingContainer;
            // DataBinder.Eval reads the ID field of the row's data item and throws if no such
            // field exists. Convert.ToString turns null or DBNull into an empty string.
            box.Text = Convert.ToString(DataBinder.Eval(bindingContainer.DataItem, "ID"));
        }

        /// <summary>
        /// Gives the name column's display button the row's Name as its caption.
        /// </summary>
        public void __DataBind__control16(object sender, EventArgs e)
        {
            TextButton button = (TextButton)sender;
            DataGridItem bindingContainer = (DataGridItem)button.BindingContainer;
            button.Text = Convert.ToString(DataBinder.Eval(bindingContainer.DataItem, "Name"));
        }

        /// <summary>
        /// Edit-mode counterpart of __DataBind__control16. It puts the same Name value into
        /// txtText, so editing starts from the current text.
        /// </summary>
        public void __DataBind__control18(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            DataGridItem bindingContainer = (DataGridItem)box.BindingContainer;
            box.Text = Convert.ToString(DataBinder.Eval(bindingContainer.DataItem, "Name"));
        }

        /// <summary>
        /// Gives the code column's display button the row's ID as its caption.
        /// </summary>
        public void __DataBind__control9(object sender, EventArgs e)
        {
            TextButton button = (TextButton)sender;
            DataGridItem bindingContainer = (DataGridItem)button.BindingContainer;
            button.Text = Convert.ToString(DataBinder.Eval(bindingContainer.DataItem, "ID"));
        }

        /// <summary>
        /// SetStringResourcePointer has to come before __BuildControlTree, because the tree's
        /// literals are cut from that resource. 0xe8b (3723) is exactly where the last slice ends.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.SetStringResourcePointer(__stringResource, 0xe8b);
            this.__BuildControlTree(this);
            base.FileDependencies = __fileDependencies;
            // With EnableViewStateMac set, posted view state carries a hash that the page checks
            // on postback.
            base.EnableViewStateMac = true;
        }

        /// <summary>
        /// Returns a fixed constant rather than computing one, so every instance reports the same
        /// value.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return -288656210;
        }

        /// <summary>
        /// Base directory for resolving this page's relative URLs. RuntimeUtils expands
        /// Special/TFGZ into a full virtual path.
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get
            {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
    }
}
