/*
 * Builds the control tree of a web form page that lists allowance entries in a grid and lets a
 * row's three yes/no flags be edited, on top of the SYBTNaRuEditForm base class.
 * FrameworkInitialize sets the shared string resource and then BuildControlTree nests the form,
 * toolbar, labels and grid in render order. Each builder stores its control in an inherited field,
 * so base-class code can reach the controls after construction. Grid cells come from templates
 * that are run once per row, and their text is filled in only when DataBind runs on the grid.
 */
namespace ASPX.special.tfgz
{
    using Fetch.WebControls;
    using System;
    using System.Globalization;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using WebApp.Web.Compilation.Runtime;

    public class sybtnarueditform_aspx : Salary.Web.Special.TFGZ.SYBTNaRuEditForm, IRequiresSessionState
    {
        /// <summary>
        /// Loaded once per AppDomain by the first constructor call and shared by every instance;
        /// the resource-based literals are read from it.
        /// </summary>
        private static object stringResource;
        private static bool initialized = false;

        protected HtmlForm Form1;

        public sybtnarueditform_aspx()
        {
            // Only the first construction loads the resource; later instances reuse the static
            // value.
            if (!initialized)
            {
                stringResource = CompiledControlManager.ReadStringResource(typeof(sybtnarueditform_aspx), 3771, 270);
                initialized = true;
            }
            base.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false means ASP.NET does not wire handlers such as Page_Load by name, so
        /// events must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get { return false; }
        }

        public override string TemplateSourceDirectory
        {
            // Relative URLs in this page resolve against Special/TFGZ, whatever path the request
            // came in on.
            get { return RuntimeUtils.GetFullVirtualPath("Special/TFGZ"); }
        }

        protected override void FrameworkInitialize()
        {
            // The pointer must be set before BuildControlTree, because
            // CreateResourceBasedLiteralControl reads its text from this resource.
            base.SetStringResourcePointer(stringResource, 3231);
            BuildControlTree(this);
            base.EnableViewStateMac = true;
        }

        /// <summary>
        /// Returns a fixed value instead of computing one; ASP.NET uses this hash when checking
        /// view state against the page type.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return 92696858;
        }

        /// <summary>
        /// InvariantCulture makes "24px" or "100%" parse the same way under any server culture.
        /// </summary>
        private static Unit ParseUnit(string value)
        {
            return Unit.Parse(value, CultureInfo.InvariantCulture);
        }

        private void BuildControlTree(Control page)
        {
            // Children are appended in render order: leading markup, the form, trailing markup.
            IParserAccessor parser = page;
            parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(827, 2076, false));
            parser.AddParsedSubObject(BuildForm());
            parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(2903, 328, true));
        }

        private Control BuildForm()
        {
            HtmlForm form = new HtmlForm();
            Form1 = form;
            form.ID = "Form1";
            form.Method = "post";
            IParserAccessor parser = form;
            // Controls and literal markup alternate here, and the order of the calls is the order
            // they render in, so moving a call moves the element on the page.
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t<SPAN class=\"toolBarContainer\">\r\n\t\t\t\t"));
            Toolbarseparation4 = new ToolBarSeparation();
            Toolbarseparation4.ID = "Toolbarseparation4";
            parser.AddParsedSubObject(Toolbarseparation4);
            parser.AddParsedSubObject(BuildReturnButton());
            ToolBarSeparation2 = new ToolBarSeparation();
            ToolBarSeparation2.ID = "ToolBarSeparation2";
            parser.AddParsedSubObject(ToolBarSeparation2);
            parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0, 359, true));
            parser.AddParsedSubObject(BuildNameLabel());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t"));
            parser.AddParsedSubObject(BuildCaptionLabel());
            parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(359, 468, false));
            parser.AddParsedSubObject(BuildItemsGrid());
            parser.AddParsedSubObject(new LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return form;
        }

        private Control BuildReturnButton()
        {
            ImageTextButton button = new ImageTextButton();
            // Assigned before configuration so the inherited field refers to the instance that is
            // actually added to the form.
            BtnReturn = button;
            button.ID = "BtnReturn";
            ((IAttributeAccessor)button).SetAttribute("style", "Z-INDEX: 105; font-color: black");
            button.Text = "返回设置补贴种类";
            button.ImageUrl = "/images/infragistics/go.gif";
            button.CssClass = "btnImgInToolBar";
            button.ToolTip = "返回设置其他补贴";
            button.Height = ParseUnit("24px");
            button.Width = ParseUnit("110px");
            return button;
        }

        private Control BuildNameLabel()
        {
            Label label = new Label();
            lbBTName = label;
            label.ID = "lbBTName";
            ((IAttributeAccessor)label).SetAttribute("style", "Z-INDEX: 101; LEFT: 75px; POSITION: absolute; TOP: 10px");
            label.Width = ParseUnit("300px");
            // The label's text is set only when DataBind reaches it; before that it renders empty.
            label.DataBinding += new EventHandler(BindNameLabel);
            return label;
        }

        public void BindNameLabel(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.Text = Convert.ToString(Page);
        }

        private Control BuildCaptionLabel()
        {
            Label label = new Label();
            Label1 = label;
            label.ID = "Label1";
            ((IAttributeAccessor)label).SetAttribute("style", "Z-INDEX: 102; LEFT: 10px; POSITION: absolute; TOP: 10px");
            label.Width = ParseUnit("70px");
            ((IParserAccessor)label).AddParsedSubObject(new LiteralControl("补贴名称："));
            return label;
        }

        private Control BuildItemsGrid()
        {
            System.Web.UI.WebControls.DataGrid grid = new System.Web.UI.WebControls.DataGrid();
            // The grid is exposed through the inherited dgrItems field, which is what base-class
            // code binds and handles commands on.
            dgrItems = grid;
            grid.ID = "dgrItems";
            grid.CssClass = "TableStyle";
            grid.Width = ParseUnit("100%");
            ((IAttributeAccessor)grid).SetAttribute("name", "dgrEnum");
            // With auto-generation off, only the five columns added below appear, left to right in
            // the order they are added.
            grid.AutoGenerateColumns = false;
            grid.CellPadding = 2;
            grid.CellSpacing = 0;
            grid.BorderWidth = ParseUnit("0px");
            grid.SelectedItemStyle.CssClass = "SelectItem";
            grid.EditItemStyle.Font.Size = FontUnit.Parse("10pt", CultureInfo.InvariantCulture);
            grid.ItemStyle.CssClass = "TableItem";
            grid.HeaderStyle.CssClass = "TableHeader";
            grid.Columns.Add(BuildTypeColumn());
            // One helper builds all three flag columns; for example this call gives a column whose
            // normal cell is a TextButton "Textbutton5" with command EditNRYF showing the row's
            // NRYF value, and whose edit cell is a drop-down with ID "NRYF".
            grid.Columns.Add(BuildFlagColumn("是否纳入应发合计", "Textbutton5", "EditNRYF", "NRYF"));
            grid.Columns.Add(BuildFlagColumn("是否纳入养老金", "Textbutton1", "EditNRYL", "NRYL"));
            grid.Columns.Add(BuildFlagColumn("是否纳入公积金", "Textbutton3", "EditNRGJJ", "NRGJJ"));
            grid.Columns.Add(BuildCommandColumn());
            return grid;
        }

        private DataGridColumn BuildTypeColumn()
        {
            TemplateColumn column = new TemplateColumn();
            column.HeaderText = "类型";
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildTypeItem));
            column.HeaderStyle.CssClass = "TableHeader";
            column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            column.ItemStyle.CssClass = "TableItem";
            return column;
        }

        private void BuildTypeItem(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            // Unlike the flag buttons this one has no CommandName, so clicking it raises no grid
            // command.
            TextButton button = new TextButton();
            button.ID = "Textbutton2";
            ((IAttributeAccessor)button).SetAttribute("style", "Z-INDEX: 104");
            button.Width = ParseUnit("100%");
            button.CssClass = "button";
            button.ToolTip = "补贴类型";
            button.ClientScript = "return;";
            // The lambda defers reading BTLX until the row is data bound, when the DataItem
            // exists.
            button.DataBinding += (sender, e) => BindButtonText((TextButton)sender, "BTLX");
            parser.AddParsedSubObject(button);
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private DataGridColumn BuildFlagColumn(string headerText, string buttonId, string commandName, string field)
        {
            TemplateColumn column = new TemplateColumn();
            column.HeaderText = headerText;
            // The lambdas capture the arguments, so every row built from this template uses this
            // column's button ID, command and field.
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(container => BuildFlagItem(container, buttonId, commandName, field)));
            column.EditItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(container => BuildFlagEditItem(container, field)));
            column.HeaderStyle.CssClass = "TableHeader";
            column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            column.ItemStyle.CssClass = "TableItem";
            return column;
        }

        private void BuildFlagItem(Control container, string buttonId, string commandName, string field)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            TextButton button = new TextButton();
            button.ID = buttonId;
            ((IAttributeAccessor)button).SetAttribute("style", "Z-INDEX: 104");
            button.Width = ParseUnit("100%");
            button.CssClass = "button";
            button.ToolTip = "修改当前记录";
            // The CommandName is what the grid passes to its ItemCommand handler, telling it which
            // flag column was clicked in which row.
            button.CommandName = commandName;
            button.DataBinding += (sender, e) => BindButtonText((TextButton)sender, field);
            parser.AddParsedSubObject(button);
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void BuildFlagEditItem(Control container, string field)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            DropDownList list = new DropDownList();
            // The list's ID is the field name, so the three edit lists in one row get distinct
            // IDs.
            list.ID = field;
            list.Width = ParseUnit("100%");
            // Text and value are the same, so either one carries the choice back on postback.
            list.Items.Add(new ListItem("是", "是"));
            list.Items.Add(new ListItem("否", "否"));
            list.DataBinding += (sender, e) =>
            {
                DropDownList bound = (DropDownList)sender;
                // This cast holds only when the list sits in a DataGrid row; any other binding
                // container throws InvalidCastException.
                DataGridItem item = (DataGridItem)bound.BindingContainer;
                ((IAttributeAccessor)bound).SetAttribute("SelectedText", Convert.ToString(DataBinder.Eval(item.DataItem, field)));
            };
            parser.AddParsedSubObject(list);
            parser.AddParsedSubObject(new LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Shared by the type and flag buttons; the field name picks which column of the row's
        /// DataItem becomes the button text.
        /// </summary>
        private static void BindButtonText(TextButton button, string field)
        {
            DataGridItem item = (DataGridItem)button.BindingContainer;
            button.Text = Convert.ToString(DataBinder.Eval(item.DataItem, field));
        }

        private DataGridColumn BuildCommandColumn()
        {
            TemplateColumn column = new TemplateColumn();
            // The command column has no header, and outside edit mode its cells hold only
            // whitespace.
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildCommandItem));
            column.EditItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildCommandEditItem));
            return column;
        }

        private void BuildCommandItem(Control container)
        {
            ((IParserAccessor)container).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void BuildCommandEditItem(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            // The OK and Cancel buttons appear only in the row being edited, and they reach the
            // grid as the commands "OK" and "Cancle", spelled as written.
            parser.AddParsedSubObject(BuildSymbolButton("lbtOK", "确定", "OK", "P"));
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            parser.AddParsedSubObject(BuildSymbolButton("lbtCancle", "取消", "Cancle", "O"));
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private static Control BuildSymbolButton(string id, string toolTip, string commandName, string symbol)
        {
            TextButton button = new TextButton();
            button.ID = id;
            ((IAttributeAccessor)button).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center");
            button.CssClass = "button";
            button.ToolTip = toolTip;
            button.CommandName = commandName;
            ((IParserAccessor)button).AddParsedSubObject(new LiteralControl(symbol));
            return button;
        }
    }
}
