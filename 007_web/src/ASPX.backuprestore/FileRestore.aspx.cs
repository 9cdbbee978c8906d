/*
 * Builds the server-side control tree of a page that lists backups in a grid with per-row
 * download, restore and delete buttons, plus a submit button, hidden fields and a hidden
 * background-task monitor. FrameworkInitialize first points the page at a shared markup resource,
 * then runs __BuildControlTree, which places static markup chunks around the form. The form holds
 * the buttons, hidden inputs, monitor and DataGrid in render order. The grid's three template
 * columns create fresh controls for every row, and two labels fill themselves from BackupDate and
 * BackupFileName when the row is data-bound.
 */
namespace ASPX.backuprestore {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Salary.Web;
    using System.Web.UI;
    using System.Web.SessionState;
    using Fetch.WebControls;
    using Salary.Web.BackupRestore;
    using Salary.Web.Common;
    
    /// <summary>
    /// The base class declares the fields (BtnSubmit, dg_BackupHistory, the hidden inputs,
    /// BackgroundTaskMonitor1) that the build methods assign. IRequiresSessionState is a marker
    /// interface that makes the runtime give each request read-write session state.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class filerestore_aspx : Salary.Web.BackupRestore.FileRestore, System.Web.SessionState.IRequiresSessionState {
                
        /// <summary>
        /// Holds the single server form; it is assigned in __BuildControlForm1 and placed between
        /// markup chunks in __BuildControlTree.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by every instance. It is filled in the constructor and handed to
        /// SetStringResourcePointer, so that CreateResourceBasedLiteralControl can cut static
        /// markup out of it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Assigned to FileDependencies in FrameworkInitialize, so every page object refers to this
        /// same ArrayList instance.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Guards the static setup, so the resource read and the dependency list are built by an
        /// instance created while the flag is false rather than on every request.
        /// </summary>
        private static bool __initialized = false;
        
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// Points to the date label of the most recently built grid row, because
        /// __BuildControl__control9 overwrites this field each time the template runs for a row.
        /// </summary>
        private System.Web.UI.WebControls.Label __control9;
        
        private System.Web.UI.WebControls.TableItemStyle __control10;
        
        private System.Web.UI.WebControls.TableItemStyle __control11;
        
        /// <summary>
        /// Column objects are created once per page build, unlike the controls inside their
        /// templates, which are created again for each row.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control7;
        
        /// <summary>
        /// Like the date label field, this holds only the file-name label of the last row built.
        /// </summary>
        private System.Web.UI.WebControls.Label __control14;
        
        private System.Web.UI.WebControls.TableItemStyle __control15;
        
        private System.Web.UI.WebControls.TableItemStyle __control16;
        
        private System.Web.UI.WebControls.TemplateColumn __control12;
        
        /// <summary>
        /// Each run of the action-cell template replaces these three fields, so after binding they
        /// refer to the last row's download, restore and delete buttons.
        /// </summary>
        private Fetch.WebControls.TextButton __control19;
        
        private Fetch.WebControls.TextButton __control20;
        
        private Fetch.WebControls.TextButton __control21;
        
        private System.Web.UI.WebControls.TableItemStyle __control22;
        
        private System.Web.UI.WebControls.TemplateColumn __control17;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;

        /// <summary>
        /// The constructor runs once per request, since each request gets a new page object. Static
        /// setup happens only while __initialized is false, while the timeout is set on every
        /// instance.
        /// </summary>
        public filerestore_aspx() {
            if ((global::ASPX.backuprestore.filerestore_aspx.__initialized == false)) {
                // Reads the static markup resource for this page type. The build methods later
                // slice this object by the offset and length pairs they pass.
                global::ASPX.backuprestore.filerestore_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.backuprestore.filerestore_aspx), 3771U, 110U);
                // Source files whose list is later exposed through FileDependencies.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\we" +
                        "b\\BackupRestore\\FileRestore.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\we" +
                        "b\\Common\\BackgroundTaskProgress.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\we" +
                        "b\\Common\\BackgroundTaskMonitor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\we" +
                        "b\\bin\\Salary.Web.DLL");
                global::ASPX.backuprestore.filerestore_aspx.__fileDependencies = dependencies;
                // Set last, after both static fields hold their values.
                global::ASPX.backuprestore.filerestore_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds. 30000000 / 86400 is about 347 days, so a long
            // operation started from this page is not cut short by the request timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off the automatic wiring of methods such as Page_Load by name.
        /// Page events then reach only handlers that are attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths used by controls on this page resolve against the BackupRestore virtual
        /// directory returned by GetFullVirtualPath.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("BackupRestore");
            }
        }
        
        /// <summary>
        /// Creates the button and stores it in the inherited BtnSubmit field. The onclick attribute
        /// calls the client-side copyFile() function, and type submit makes the button post Form1.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSubmit() {
            System.Web.UI.HtmlControls.HtmlInputButton __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.BtnSubmit = __ctrl;
            __ctrl.ID = "BtnSubmit";
            __ctrl.Attributes["onclick"] = "copyFile()";
            __ctrl.Attributes["type"] = "submit";
            __ctrl.Value = "确定";
            return __ctrl;
        }
        
        /// <summary>
        /// The hidden inputs carry values between client script and the server on postback. Each is
        /// stored in an inherited field, so page code can read its Value.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBoxHiddenTwo() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.TextBoxHiddenTwo = __ctrl;
            __ctrl.ID = "TextBoxHiddenTwo";
            __ctrl.Attributes["type"] = "hidden";
            __ctrl.Name = "TextBoxHiddenTwo";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlHiddenForCheck() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.HiddenForCheck = __ctrl;
            __ctrl.ID = "HiddenForCheck";
            __ctrl.Attributes["type"] = "hidden";
            __ctrl.Name = "Hidden1";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlHidden1() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.Hidden1 = __ctrl;
            __ctrl.ID = "Hidden1";
            __ctrl.Attributes["type"] = "hidden";
            __ctrl.Name = "Hidden1";
            return __ctrl;
        }
        
        /// <summary>
        /// The monitor is a user control. InitializeAsUserControl ties it to this Page so it can
        /// build its own children before it joins the form.
        /// </summary>
        private System.Web.UI.Control __BuildControlBackgroundTaskMonitor1() {
            global::ASPX.common.backgroundtaskmonitor_ascx __ctrl;
            __ctrl = new global::ASPX.common.backgroundtaskmonitor_ascx();
            this.BackgroundTaskMonitor1 = __ctrl;
            this.BackgroundTaskMonitor1.InitializeAsUserControl(this.Page);
            __ctrl.ID = "BackgroundTaskMonitor1";
            // Starts hidden. With Visible false it renders nothing until page code sets it to
            // true.
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// The style helpers receive a style object that already belongs to the grid or a column.
        /// They only set its properties and create nothing.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Parsing with the invariant culture makes "10pt" read the same whatever the server's
            // regional settings are.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Builds the date label for one row. The template calls this once per DataGridItem, so
        /// each row gets its own label instance.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control9 = __ctrl;
            __ctrl.ID = "lblBackTime";
            __ctrl.Attributes["style"] = "TEXT-ALIGN: center";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // Hooking DataBinding means the text is filled only when the grid's DataBind runs, not
            // when the row is created.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return __ctrl;
        }
        
        public void __DataBind__control9(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            // BindingContainer is the DataGridItem that owns the template instance. The cast
            // throws InvalidCastException if the label ever sits in a different binding container.
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // DataBinder.Eval looks up BackupDate on the row's data item, and a missing property
            // makes binding throw. Convert.ToString turns a null value into an empty string, so a
            // row with no date shows a blank label.
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "BackupDate"));
        }
        
        /// <summary>
        /// This is the template body for the date column. The whitespace literals around the label
        /// are rendered as-is and only shape the HTML output.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control10(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("20%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the date column. Header text and styles are set on the column itself, while the
        /// ItemTemplate wraps __BuildControl__control8, which the grid calls for each row's
        /// container.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = __ctrl;
            __ctrl.HeaderText = "备份时间";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            this.__BuildControl__control10(((System.Web.UI.WebControls.DataGridColumn)(__ctrl)).HeaderStyle);
            this.__BuildControl__control11(((System.Web.UI.WebControls.DataGridColumn)(__ctrl)).ItemStyle);
        }
        
        /// <summary>
        /// This is the file-name counterpart of __BuildControl__control9, with the same per-row
        /// instance and deferred binding.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control14() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control14 = __ctrl;
            __ctrl.ID = "lbtBackPath";
            __ctrl.Attributes["style"] = "TEXT-ALIGN: center";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control14);
            return __ctrl;
        }
        
        public void __DataBind__control14(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // Uses the same lookup and null handling as the date binding, but reads
            // BackupFileName.
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "BackupFileName"));
        }
        
        /// <summary>
        /// This is the template body for the file column: the whitespace literals surround a new
        /// file-name label.
        /// </summary>
        private void __BuildControl__control13(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control14();
            __parser.AddParsedSubObject(this.__control14);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the file column the same way as the date column, with the template body taken
        /// from __BuildControl__control13.
        /// </summary>
        private void __BuildControl__control12() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control12 = __ctrl;
            __ctrl.HeaderText = "备份文件";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            this.__BuildControl__control15(((System.Web.UI.WebControls.DataGridColumn)(__ctrl)).HeaderStyle);
            this.__BuildControl__control16(((System.Web.UI.WebControls.DataGridColumn)(__ctrl)).ItemStyle);
        }
        
        /// <summary>
        /// Builds the download button. Its visible text is one character drawn in the symbol font
        /// named in the style attribute, and the tooltip describes the action. The CommandName
        /// "Down" is what tells this button apart from the other two in the same cell.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control19() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control19 = __ctrl;
            __ctrl.ID = "lbtDown";
            __ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 3\'; TEXT-ALIGN: center";
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "下载该备份";
            __ctrl.BackColor = System.Drawing.Color.Transparent;
            __ctrl.CommandName = "Down";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(","));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control20() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control20 = __ctrl;
            __ctrl.ID = "Textbutton1";
            __ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 3\'; TEXT-ALIGN: center";
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "恢复该备份";
            __ctrl.BackColor = System.Drawing.Color.Transparent;
            __ctrl.CommandName = "Restore";
            // This is a client-side guard. The confirm dialog warns that restoring will overwrite
            // the current database data and cannot be undone. If the user cancels, the script
            // returns before the rest of the click handling runs.
            __ctrl.ClientScript = "if(!window.confirm(\'恢复该备份后，现数据库中的数据将无法还原。确实要进行恢复吗？\'))return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Q"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control21() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control21 = __ctrl;
            __ctrl.ID = "lbtDelete";
            __ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "删除备份文件";
            __ctrl.BackColor = System.Drawing.Color.Transparent;
            __ctrl.CommandName = "Delete";
            // The delete button uses the same guard pattern, with a shorter confirmation question,
            // and the command name "Delete".
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return __ctrl;
        }
        
        /// <summary>
        /// This is the template for the action cell. The buttons are added in download, restore,
        /// delete order, which is also the order they render, with whitespace literals between
        /// them.
        /// </summary>
        private void __BuildControl__control18(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control19();
            __parser.AddParsedSubObject(this.__control19);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control20();
            __parser.AddParsedSubObject(this.__control20);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control21();
            __parser.AddParsedSubObject(this.__control21);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Action cells are centred and fixed at 80px wide, so the symbol buttons line up in every
        /// row.
        /// </summary>
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// No HeaderText is set, so the action column's header cell renders empty.
        /// </summary>
        private void __BuildControl__control17() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control17 = __ctrl;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            this.__BuildControl__control22(((System.Web.UI.WebControls.DataGridColumn)(__ctrl)).ItemStyle);
        }
        
        /// <summary>
        /// The Add order fixes the column layout: date, then file, then actions. Each column must
        /// be built before it is added, because the build method is what assigns the field being
        /// added.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
            this.__BuildControl__control17();
            __ctrl.Add(this.__control17);
        }
        
        /// <summary>
        /// Builds the backup history grid and stores it in the inherited dg_BackupHistory field.
        /// Row data comes only from whatever page code binds to it.
        /// </summary>
        private System.Web.UI.Control __BuildControldg_BackupHistory() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.dg_BackupHistory = __ctrl;
            __ctrl.ID = "dg_BackupHistory";
            __ctrl.Attributes["name"] = "dg_BackupHistory";
            __ctrl.CssClass = "TableStyle";
            // With auto-generation off, only the three columns added here appear, whatever
            // properties the bound items have.
            __ctrl.AutoGenerateColumns = false;
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the post form. The order of the AddParsedSubObject calls is the order in which
        /// markup and controls render inside it.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Static markup is sliced from the shared resource. The pairs (0,458), (458,277),
            // (735,583) and (1318,3546) in __BuildControlTree follow one another without gaps,
            // because each start equals the previous start plus its length. The last one ends at
            // 1318 + 3546 = 4864, the number given to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 458, false));
            this.__BuildControlBtnSubmit();
            __parser.AddParsedSubObject(this.BtnSubmit);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t<P>"));
            this.__BuildControlTextBoxHiddenTwo();
            __parser.AddParsedSubObject(this.TextBoxHiddenTwo);
            this.__BuildControlHiddenForCheck();
            __parser.AddParsedSubObject(this.HiddenForCheck);
            this.__BuildControlHidden1();
            __parser.AddParsedSubObject(this.Hidden1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(458, 277, true));
            this.__BuildControlBackgroundTaskMonitor1();
            __parser.AddParsedSubObject(this.BackgroundTaskMonitor1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(735, 583, false));
            this.__BuildControldg_BackupHistory();
            __parser.AddParsedSubObject(this.dg_BackupHistory);
            // This closing markup ends the containers opened in the earlier resource chunks. It
            // has to stay after the grid so the grid renders inside them.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t</table>\r\n\t\t\t</div>" +
                        "\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Root build: page-level markup comes first, then the form, then the closing body and HTML
        /// tags. Moving the form call would move the whole form in the output.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1318, 3546, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// Runs while the page object is being set up, before the Init event, so every control
        /// field is assigned by the time page events run.
        /// </summary>
        protected override void FrameworkInitialize() {
            // This call must come before __BuildControlTree, because
            // CreateResourceBasedLiteralControl reads from the pointer it sets.
            this.SetStringResourcePointer(global::ASPX.backuprestore.filerestore_aspx.__stringResource, 4864);
            this.__BuildControlTree(this);
            // Every instance receives the shared static list built in the constructor.
            this.FileDependencies = global::ASPX.backuprestore.filerestore_aspx.__fileDependencies;
            // View state is sent with a MAC, so view state changed on the client is rejected on
            // postback.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// This constant identifies the page type, and the framework mixes it into view-state
        /// validation. Changing it makes view state from pages that were already rendered fail to
        /// load.
        /// </summary>
        public override int GetTypeHashCode() {
            return 621742902;
        }
    }
}
