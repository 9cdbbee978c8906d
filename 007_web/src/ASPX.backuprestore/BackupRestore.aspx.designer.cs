using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fetch.WebControls;
using WebApp.Web.Compilation.Runtime;

namespace ASPX.backuprestore {
    
    
    /// <summary>
    /// backuprestore_aspx 页面。
    /// </summary>
    public class backuprestore_aspx : Salary.Web.BackupRestore.BackupRestoreAspx, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Form1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        private Label lblBackTime;
        private Label lbtBackPath;
        private TextButton lbtDown;
        private TextButton lbtDelete;

        private static object stringResource;
        private static bool initialized = false;

        public backuprestore_aspx() {
            if (!initialized) {
                stringResource = CompiledControlManager.ReadStringResource(typeof(backuprestore_aspx), 3771, 109);
                initialized = true;
            }
            Server.ScriptTimeout = 30000000;
        }

        protected override bool SupportAutoEvents {
            get { return false; }
        }

        public override string TemplateSourceDirectory {
            get { return RuntimeUtils.GetFullVirtualPath("BackupRestore"); }
        }

        protected override void FrameworkInitialize() {
            SetStringResourcePointer(stringResource, 3871);
            BuildControlTree(this);
            EnableViewStateMac = true;
        }

        private void BuildControlTree(Control page) {
            IParserAccessor parser = page;
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(1033, 2481, false));
            parser.AddParsedSubObject(BuildForm());
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(3514, 357, true));
        }

        private HtmlForm BuildForm() {
            Form1 = new HtmlForm();
            Form1.ID = "Form1";
            Form1.Method = "post";
            IParserAccessor parser = Form1;
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 339, false));
            parser.AddParsedSubObject(BuildBakFileNameTextBox());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
            parser.AddParsedSubObject(BuildBackupButton());
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(339, 395, false));
            parser.AddParsedSubObject(BuildBackupHistoryGrid());
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(734, 299, true));
            parser.AddParsedSubObject(BuildBackgroundTaskMonitor());
            parser.AddParsedSubObject(new LiteralControl("</SPAN>"));
            return Form1;
        }

        private TextBox BuildBakFileNameTextBox() {
            txt_BakFileName = new TextBox();
            txt_BakFileName.ID = "txt_BakFileName";
            txt_BakFileName.Width = Unit.Pixel(229);
            return txt_BakFileName;
        }

        private Button BuildBackupButton() {
            btnBackup = new Button();
            btnBackup.ID = "btnBackup";
            btnBackup.Text = "备份";
            return btnBackup;
        }

        private DataGrid BuildBackupHistoryGrid() {
            dg_BackupHistory = new DataGrid();
            dg_BackupHistory.ID = "dg_BackupHistory";
            dg_BackupHistory.Attributes["name"] = "dg_BackupHistory";
            dg_BackupHistory.Width = Unit.Percentage(100);
            dg_BackupHistory.CssClass = "TableStyle";
            dg_BackupHistory.AutoGenerateColumns = false;
            dg_BackupHistory.CellPadding = 2;
            dg_BackupHistory.BorderWidth = Unit.Pixel(0);
            dg_BackupHistory.SelectedItemStyle.CssClass = "SelectItem";
            dg_BackupHistory.EditItemStyle.Font.Size = FontUnit.Point(10);
            dg_BackupHistory.EditItemStyle.HorizontalAlign = HorizontalAlign.Center;
            dg_BackupHistory.ItemStyle.CssClass = "TableItem";
            dg_BackupHistory.HeaderStyle.CssClass = "TableHeader";
            dg_BackupHistory.Columns.Add(BuildBackupTimeColumn());
            dg_BackupHistory.Columns.Add(BuildBackupFileColumn());
            dg_BackupHistory.Columns.Add(BuildOperationColumn());
            return dg_BackupHistory;
        }

        private TemplateColumn BuildBackupTimeColumn() {
            TemplateColumn column = new TemplateColumn();
            column.HeaderText = "备份时间";
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildBackupTimeTemplate));
            column.HeaderStyle.Width = Unit.Percentage(20);
            column.HeaderStyle.CssClass = "TableHeader";
            column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            column.ItemStyle.CssClass = "TableItem";
            return column;
        }

        private void BuildBackupTimeTemplate(Control container) {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            lblBackTime = new Label();
            lblBackTime.ID = "lblBackTime";
            lblBackTime.Attributes["style"] = "TEXT-ALIGN: center";
            lblBackTime.Width = Unit.Percentage(100);
            lblBackTime.DataBinding += new EventHandler(BindBackTime);
            parser.AddParsedSubObject(lblBackTime);
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        public void BindBackTime(object sender, EventArgs e) {
            Label label = (Label)sender;
            DataGridItem item = (DataGridItem)label.BindingContainer;
            label.Text = Convert.ToString(DataBinder.Eval(item.DataItem, "BackupDate"));
        }

        private TemplateColumn BuildBackupFileColumn() {
            TemplateColumn column = new TemplateColumn();
            column.HeaderText = "备份文件";
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildBackupFileTemplate));
            column.HeaderStyle.CssClass = "TableHeader";
            column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            column.ItemStyle.CssClass = "TableItem";
            return column;
        }

        private void BuildBackupFileTemplate(Control container) {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            lbtBackPath = new Label();
            lbtBackPath.ID = "lbtBackPath";
            lbtBackPath.Attributes["style"] = "TEXT-ALIGN: center";
            lbtBackPath.Width = Unit.Percentage(100);
            lbtBackPath.DataBinding += new EventHandler(BindBackPath);
            parser.AddParsedSubObject(lbtBackPath);
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        public void BindBackPath(object sender, EventArgs e) {
            Label label = (Label)sender;
            DataGridItem item = (DataGridItem)label.BindingContainer;
            label.Text = Convert.ToString(DataBinder.Eval(item.DataItem, "BackupFileName"));
        }

        private TemplateColumn BuildOperationColumn() {
            TemplateColumn column = new TemplateColumn();
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildOperationTemplate));
            column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            column.ItemStyle.CssClass = "TableItem";
            column.ItemStyle.Width = Unit.Pixel(80);
            return column;
        }

        private void BuildOperationTemplate(Control container) {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            parser.AddParsedSubObject(BuildDownButton());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            parser.AddParsedSubObject(BuildDeleteButton());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private TextButton BuildDownButton() {
            lbtDown = new TextButton();
            lbtDown.ID = "lbtDown";
            lbtDown.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 3'; TEXT-ALIGN: center";
            lbtDown.CssClass = "button";
            lbtDown.ToolTip = "下载该备份";
            lbtDown.BackColor = Color.Transparent;
            lbtDown.CommandName = "Down";
            ((IParserAccessor)lbtDown).AddParsedSubObject(new LiteralControl(","));
            return lbtDown;
        }

        private TextButton BuildDeleteButton() {
            lbtDelete = new TextButton();
            lbtDelete.ID = "lbtDelete";
            lbtDelete.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center";
            lbtDelete.CssClass = "button";
            lbtDelete.ToolTip = "删除备份文件";
            lbtDelete.BackColor = Color.Transparent;
            lbtDelete.CommandName = "Delete";
            lbtDelete.ClientScript = "if(!window.confirm('确实要删除吗？'))return";
            ((IParserAccessor)lbtDelete).AddParsedSubObject(new LiteralControl("3"));
            return lbtDelete;
        }

        private Control BuildBackgroundTaskMonitor() {
            ASPX.common.backgroundtaskmonitor_ascx monitor = new ASPX.common.backgroundtaskmonitor_ascx();
            BackgroundTaskMonitor1 = monitor;
            monitor.InitializeAsUserControl(Page);
            monitor.ID = "BackgroundTaskMonitor1";
            monitor.Visible = false;
            return monitor;
        }
    }
}
