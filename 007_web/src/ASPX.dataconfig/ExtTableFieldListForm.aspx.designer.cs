using System;
using System.Drawing;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fetch.WebControls;

namespace ASPX.dataconfig {
    
    
    public class exttablefieldlistform_aspx : Salary.Web.DataConfig.ExtTableFieldListForm, IRequiresSessionState {

        private const string TemplateOpening = "\r\n\t\t\t\t\t\t\t\t\t\t";
        private const string TemplateClosing = "\r\n\t\t\t\t\t\t\t\t\t";
        private const string MoveButtonStyle = "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 3'; TEXT-ALIGN: center";

        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        private static object stringResource;
        private static bool initialized = false;

        public exttablefieldlistform_aspx() {
            if (!initialized) {
                stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(exttablefieldlistform_aspx), 3771, 153);
                initialized = true;
            }
            Server.ScriptTimeout = 30000000;
        }

        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        public override string TemplateSourceDirectory { 
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataConfig");
            }
        }

        protected override void FrameworkInitialize() {
            SetStringResourcePointer(stringResource, 604);
            BuildPage(this);
            EnableViewStateMac = true;
        }

        public override int GetTypeHashCode() {
            return 1866929632;
        }

        private void BuildPage(Control page) {
            IParserAccessor parser = page;
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 604, false));
            parser.AddParsedSubObject(BuildForm());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }

        private HtmlForm BuildForm() {
            HtmlForm form = new HtmlForm();
            Form1 = form;
            form.ID = "Form1";
            form.Method = "post";

            IParserAccessor parser = form;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" height=\"100%\" width=\"100%\">\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td height=\"110\" class=\"TextStyleRight\">\r\n\t\t\t\t\t\t"));
            parser.AddParsedSubObject(BuildTypeList());
            parser.AddParsedSubObject(BuildSortList());
            parser.AddParsedSubObject(Label5 = CreateLabel("Label5", "Z-INDEX: 110; LEFT: 33px; POSITION: absolute; TOP: 52px", 77, "textStyleRight", "类型："));
            parser.AddParsedSubObject(Label4 = CreateLabel("Label4", "Z-INDEX: 109; LEFT: 300px; POSITION: absolute; TOP: 84px", 132, "textStyleRight", "是否按键排序："));
            parser.AddParsedSubObject(Label3 = CreateLabel("Label3", "Z-INDEX: 108; LEFT: 344px; POSITION: absolute; TOP: 52px", 88, "textStyleRight", "是否编辑："));
            parser.AddParsedSubObject(Label2 = CreateLabel("Label2", "Z-INDEX: 107; LEFT: 25px; POSITION: absolute; TOP: 84px", 85, "textStyleRight", "关键字段："));
            parser.AddParsedSubObject(BuildSaveButton());
            parser.AddParsedSubObject(BuildTableNameBox());
            parser.AddParsedSubObject(LblTableName = CreateLabel("LblTableName", "Z-INDEX: 102; LEFT: 112px; POSITION: absolute; TOP: 15px", 154, "textStyle", null));
            parser.AddParsedSubObject(Label1 = CreateLabel("Label1", "Z-INDEX: 103; LEFT: 9px; POSITION: absolute; TOP: 17px", 101, "textStyleRight", "扩展属性名："));
            parser.AddParsedSubObject(BuildTableStateLabel());
            parser.AddParsedSubObject(BuildEditModule());
            parser.AddParsedSubObject(BuildFieldBox());
            parser.AddParsedSubObject(BuildEditList());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\"\r\n\t\t\t\t\t\tvalign=\"top\">\r\n\t\t\t\t\t\t"));
            parser.AddParsedSubObject(BuildFieldGrid());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return form;
        }

        private DropDownList BuildTypeList() {
            DropDownList list = new DropDownList();
            ddlType = list;
            list.ID = "ddlType";
            list.Attributes["style"] = "Z-INDEX: 114; LEFT: 112px; POSITION: absolute; TOP: 50px";
            list.Width = Unit.Pixel(113);
            list.Height = Unit.Pixel(28);
            AddItem(list.Items, "1", "随机", false);
            AddItem(list.Items, "2", "每月1条", false);
            AddItem(list.Items, "3", "每年1条", false);
            AddItem(list.Items, "4", "每月若干条", false);
            AddItem(list.Items, "5", "键相等", false);
            AddItem(list.Items, "6", "单条", false);
            return list;
        }

        private DropDownList BuildSortList() {
            DropDownList list = new DropDownList();
            ddlUp = list;
            list.ID = "ddlUp";
            list.Attributes["style"] = "Z-INDEX: 113; LEFT: 436px; POSITION: absolute; TOP: 82px";
            list.Width = Unit.Pixel(72);
            AddItem(list.Items, "1", "是", false);
            AddItem(list.Items, "0", "否", true);
            return list;
        }

        private DropDownList BuildEditList() {
            DropDownList list = new DropDownList();
            ddlEdit = list;
            list.ID = "ddlEdit";
            list.Attributes["style"] = "Z-INDEX: 111; LEFT: 436px; POSITION: absolute; TOP: 50px";
            list.Width = Unit.Pixel(72);
            AddItem(list.Items, "0", "不可修改", false);
            AddItem(list.Items, "1", "可以修改", true);
            AddItem(list.Items, "-1", "不可读", false);
            return list;
        }

        private static void AddItem(ListItemCollection items, string value, string text, bool selected) {
            ListItem item = new ListItem(text, value);
            if (selected) {
                item.Selected = true;
            }
            items.Add(item);
        }

        private static Label CreateLabel(string id, string style, int width, string cssClass, string text) {
            Label label = new Label();
            label.ID = id;
            label.Attributes["style"] = style;
            label.Width = Unit.Pixel(width);
            label.CssClass = cssClass;
            if (text != null) {
                label.Text = text;
            }
            return label;
        }

        private ImageTextButton BuildSaveButton() {
            ImageTextButton button = new ImageTextButton();
            BtnSave = button;
            button.ID = "BtnSave";
            button.Attributes["style"] = "Z-INDEX: 105; LEFT: 456px; POSITION: absolute; TOP: 14px";
            button.BackColor = SystemColors.Menu;
            button.Text = "保存";
            button.CssClass = "btnImgU";
            button.ToolTip = "保存";
            button.ImageUrl = "/images/save.png";
            return button;
        }

        private TextBox BuildTableNameBox() {
            TextBox box = new TextBox();
            TxtTableName = box;
            box.ID = "TxtTableName";
            box.Attributes["style"] = "Z-INDEX: 101; LEFT: 110px; POSITION: absolute; TOP: 15px";
            return box;
        }

        private Label BuildTableStateLabel() {
            Label label = CreateLabel("LblTableState", "Z-INDEX: 104; LEFT: 252px; POSITION: absolute; TOP: 16px", 67, "textStyleRight", "表未创建");
            LblTableState = label;
            label.ForeColor = Color.Red;
            label.Visible = false;
            return label;
        }

        private Control BuildEditModule() {
            exttablefieldeditmodule_ascx module = new exttablefieldeditmodule_ascx();
            ExtTableFieldEditModule1 = module;
            module.InitializeAsUserControl(Page);
            module.ID = "ExtTableFieldEditModule1";
            module.Visible = false;
            module.ZIndex = "400";
            return module;
        }

        private TextBox BuildFieldBox() {
            TextBox box = new TextBox();
            txtField = box;
            box.ID = "txtField";
            box.Attributes["style"] = "Z-INDEX: 106; LEFT: 112px; POSITION: absolute; TOP: 81px";
            box.Width = Unit.Pixel(112);
            box.Height = Unit.Pixel(22);
            return box;
        }

        private DataGrid BuildFieldGrid() {
            DataGrid grid = new DataGrid();
            dgFields = grid;
            grid.ID = "dgFields";
            grid.Attributes["style"] = "Z-INDEX: 100";
            grid.Width = Unit.Percentage(100);
            grid.AutoGenerateColumns = false;
            grid.CssClass = "TableStyle";
            grid.CellPadding = 2;
            grid.CellSpacing = 0;
            grid.BorderWidth = Unit.Pixel(0);
            grid.SelectedItemStyle.CssClass = "SelectItem";
            grid.EditItemStyle.Font.Size = FontUnit.Point(10);
            grid.ItemStyle.CssClass = "TableItem";
            grid.HeaderStyle.CssClass = "TableHeader";

            grid.Columns.Add(CreateBoundColumn("项目名", "TextButton1", "DataItem.Name", Unit.Pixel(60)));
            grid.Columns.Add(CreateBoundColumn("标题", "Textbutton2", "DataItem.Desc", Unit.Empty));
            grid.Columns.Add(CreateBoundColumn("数据类型", "Textbutton3", "DataItem.DataType.FullNameInZH", Unit.Pixel(80)));
            grid.Columns.Add(CreateCommandColumn());
            return grid;
        }

        private static TemplateColumn CreateBoundColumn(string headerText, string buttonId, string expression, Unit width) {
            TemplateColumn column = new TemplateColumn();
            column.HeaderText = headerText;
            column.ItemTemplate = new CompiledTemplateBuilder(container => BuildBoundCell(container, buttonId, expression));
            if (!width.IsEmpty) {
                column.HeaderStyle.Width = width;
            }
            column.HeaderStyle.CssClass = "TableHeader";
            if (!width.IsEmpty) {
                column.ItemStyle.Width = width;
            }
            column.ItemStyle.CssClass = "TableItem";
            return column;
        }

        private static void BuildBoundCell(Control container, string buttonId, string expression) {
            TextButton button = new TextButton();
            button.ID = buttonId;
            button.Width = Unit.Percentage(100);
            button.CssFile = "/css/button.css";
            button.CssClass = "button";
            button.CommandName = "Select";
            button.DataBinding += (sender, e) => {
                TextButton boundButton = (TextButton)sender;
                DataGridItem item = (DataGridItem)boundButton.BindingContainer;
                boundButton.Text = Convert.ToString(DataBinder.Eval(item, expression));
            };

            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl(TemplateOpening));
            parser.AddParsedSubObject(button);
            parser.AddParsedSubObject(new LiteralControl(TemplateClosing));
        }

        private static TemplateColumn CreateCommandColumn() {
            TemplateColumn column = new TemplateColumn();
            column.HeaderTemplate = new CompiledTemplateBuilder(BuildAddFieldHeader);
            column.ItemTemplate = new CompiledTemplateBuilder(BuildMoveButtons);
            column.HeaderStyle.Width = Unit.Pixel(80);
            column.HeaderStyle.CssClass = "TableHeader";
            column.ItemStyle.Width = Unit.Pixel(80);
            column.ItemStyle.CssClass = "TableItem";
            column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            return column;
        }

        private static void BuildAddFieldHeader(Control container) {
            TextButton button = new TextButton();
            button.ID = "BtnAddField";
            button.Attributes["style"] = "TEXT-ALIGN: center";
            button.CssClass = "buttonInTableHeader";
            button.Width = Unit.Percentage(100);
            button.CommandName = "Add";
            button.Text = "增加项目";

            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl(TemplateOpening));
            parser.AddParsedSubObject(button);
            parser.AddParsedSubObject(new LiteralControl(TemplateClosing));
        }

        private static void BuildMoveButtons(Control container) {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl(TemplateOpening));
            parser.AddParsedSubObject(CreateMoveButton("Textbutton7", "前移", "MovePre", "#"));
            parser.AddParsedSubObject(new LiteralControl(TemplateOpening));
            parser.AddParsedSubObject(CreateMoveButton("Textbutton8", "后移", "MoveNext", "$"));
            parser.AddParsedSubObject(new LiteralControl(TemplateClosing));
        }

        private static TextButton CreateMoveButton(string id, string toolTip, string commandName, string text) {
            TextButton button = new TextButton();
            button.ID = id;
            button.Attributes["style"] = MoveButtonStyle;
            button.CssClass = "button2";
            button.Width = Unit.Pixel(20);
            button.Height = Unit.Pixel(22);
            button.ToolTip = toolTip;
            button.CommandName = commandName;
            button.Attributes["ClicentScript"] = "";
            button.Text = text;
            return button;
        }
    }
}
