/*
 * Builds, in code, a page for restoring deleted employee records. The page has a name box, a
 * deletion-date range, action buttons, a sort drop-down, report and export buttons, a grid of
 * deleted records with a checkbox per row, and previous/next links. The first instance loads a
 * shared string resource and a file-dependency list into static fields. FrameworkInitialize points
 * the page at that resource, then __BuildControlTree builds Form1, whose builder creates every
 * control in page order. Each control is stored in a member of the base page, with literal markup
 * slices placed between the controls. Later instances reuse the statics, so only the control tree
 * is rebuilt per request.
 */
namespace ASPX.backuprestore {
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class restoreemp_aspx : Salary.Web.BackupRestore.RestoreDeletedEmp, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// The four ListItem fields hold the sort options. Each is replaced whenever its builder
        /// runs, and __BuildControl__control2 adds them to DDLSort in the order 3, 4, 5, 6.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __control3;
        
        private System.Web.UI.WebControls.ListItem __control4;
        
        private System.Web.UI.WebControls.ListItem __control5;
        
        private System.Web.UI.WebControls.ListItem __control6;
        
        private System.Web.UI.WebControls.ListItemCollection __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control7;
        
        private System.Web.UI.WebControls.TableItemStyle __control8;
        
        private System.Web.UI.WebControls.TableItemStyle __control9;
        
        private System.Web.UI.WebControls.TableItemStyle __control10;
        
        private System.Web.UI.WebControls.TableItemStyle __control13;
        
        private System.Web.UI.WebControls.TableItemStyle __control14;
        
        /// <summary>
        /// Hidden column bound to emp_id. It is built by __BuildControl__control12 and placed first
        /// in the grid's column list.
        /// </summary>
        private System.Web.UI.WebControls.BoundColumn __control12;
        
        private System.Web.UI.WebControls.TableItemStyle __control16;
        
        private System.Web.UI.WebControls.TableItemStyle __control17;
        
        private System.Web.UI.WebControls.BoundColumn __control15;
        
        private System.Web.UI.WebControls.TableItemStyle __control19;
        
        private System.Web.UI.WebControls.TableItemStyle __control20;
        
        private System.Web.UI.WebControls.BoundColumn __control18;
        
        private System.Web.UI.WebControls.TableItemStyle __control22;
        
        private System.Web.UI.WebControls.TableItemStyle __control23;
        
        private System.Web.UI.WebControls.BoundColumn __control21;
        
        private System.Web.UI.WebControls.TableItemStyle __control25;
        
        private System.Web.UI.WebControls.TableItemStyle __control26;
        
        private System.Web.UI.WebControls.BoundColumn __control24;
        
        private System.Web.UI.WebControls.TableItemStyle __control28;
        
        private System.Web.UI.WebControls.TableItemStyle __control29;
        
        private System.Web.UI.WebControls.BoundColumn __control27;
        
        /// <summary>
        /// Holds a row checkbox. The item template builder runs once per grid row, so after binding
        /// this field refers only to the checkbox of the last row built.
        /// </summary>
        private System.Web.UI.WebControls.CheckBox __control33;
        
        private System.Web.UI.WebControls.TableItemStyle __control35;
        
        private System.Web.UI.WebControls.TableItemStyle __control36;
        
        private System.Web.UI.WebControls.TemplateColumn __control30;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control11;
        
        /// <summary>
        /// The page's only server form. Every interactive control below is added inside it, so they
        /// all post back through this form.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by all instances of this page. CreateResourceBasedLiteralControl cuts static
        /// markup out of this resource once SetStringResourcePointer has been called in
        /// FrameworkInitialize.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Guards the one-time fill of the two static fields in the constructor. It is set only
        /// after both are assigned.
        /// </summary>
        private static bool __initialized = false;
        
        /// <summary>
        /// List of source files handed to FileDependencies on every instance in
        /// FrameworkInitialize. The same list object is shared, not copied.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Fills the shared statics on first construction, then sets the script timeout for this
        /// request's server object.
        /// </summary>
        public restoreemp_aspx() {
            if ((__initialized == false)) {
                // Loads the resource that every later literal slice is read from. If this is
                // skipped, the slices taken in the builders have nothing to read.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(restoreemp_aspx), 3771, 112);
                // Collects the markup, user-control and assembly paths this page depends on, in a
                // fresh list assigned to the static only when complete.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Time\\TimeScopeMod" +
                        "ule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\BackupRestore\\Res" +
                        "toreEmp.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls" +
                        ".DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Expression\\Exp" +
                        "ressionEditor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                __fileDependencies = dependencies;
                // Set last, so a later instance sees the flag only after both static fields hold
                // values.
                __initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 allows roughly 347 days (30000000 / 86400).
            // Long restores or exports are not cut off by the request timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false stops the framework from hooking up handlers by method name, such as
        /// Page_Load. Every event handler must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs on this page resolve against the BackupRestore folder, via the runtime
        /// helper that turns it into a full virtual path.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("BackupRestore");
            }
        }
        
        /// <summary>
        /// Creates the employee-name box and stores it in the base page's TxtEmpName, so page logic
        /// reads the same instance that is placed in the form.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtEmpName() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtEmpName = __ctrl;
            __ctrl.ID = "TxtEmpName";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 112px; POSITION: absolute; TOP: 16px");
            // Any edit posts the form back as soon as the box loses focus, without waiting for the
            // search button.
            __ctrl.AutoPostBack = true;
            // Parsing with the invariant culture keeps "122px" interpreted the same on servers
            // with any regional settings.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("122px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TextStyle";
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the caption label reading 姓名 (name) placed left of TxtEmpName. Its text is a
        /// literal child control, not the Text property.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel3() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label3 = __ctrl;
            __ctrl.ID = "Label3";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "PADDING-LEFT: 10px; Z-INDEX: 102; LEFT: 20px; POSITION: absolute; TOP: 20px");
            __ctrl.CssClass = "TitleText";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("姓名："));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 删除时间 (deletion time) caption, 24px below the name row, which introduces the
        /// date-range boxes.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblTime() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblTime = __ctrl;
            __ctrl.ID = "LblTime";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "PADDING-LEFT: 10px; Z-INDEX: 103; LEFT: 16px; POSITION: absolute; TOP: 44px");
            __ctrl.CssClass = "TitleText";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("删除时间："));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the start box of the deletion-date range. Like the name box, it posts back on
        /// change.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtTime1() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtTime1 = __ctrl;
            __ctrl.ID = "TxtTime1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104; LEFT: 112px; POSITION: absolute; TOP: 40px");
            __ctrl.AutoPostBack = true;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("122px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TextStyle";
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 至 (to) label placed between the two date boxes, at left 248px.
        /// </summary>
        private System.Web.UI.Control __BuildControllblto() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.lblto = __ctrl;
            __ctrl.ID = "lblto";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX:105;  LEFT:248px;  POSITION:absolute;  TOP:44px");
            __ctrl.CssClass = "TitleText";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("至"));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the end box of the deletion-date range, at left 276px. It posts back on change.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtTime2() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtTime2 = __ctrl;
            __ctrl.ID = "TxtTime2";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX:106;  LEFT:276px;  POSITION:absolute;  TOP:40px");
            __ctrl.AutoPostBack = true;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("122px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TextStyle";
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 查找 (search) button at left 410px, on the same line as the date range.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSearch() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnSearch = __ctrl;
            __ctrl.ID = "BtnSearch";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 107; LEFT: 410px; POSITION: absolute; TOP: 40px; TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("查找"));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 刷新 (refresh) button. It carries only centred text alignment, so it flows
        /// inline in the second table row instead of being absolutely placed.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnRefresh() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnRefresh = __ctrl;
            __ctrl.ID = "BtnRefresh";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("刷新"));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 清空 (clear) button, placed inline after refresh.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnClear() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnClear = __ctrl;
            __ctrl.ID = "BtnClear";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("清空"));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 确认 (confirm) button, placed inline after clear.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnOk() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnOk = __ctrl;
            __ctrl.ID = "BtnOk";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确认"));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 取消 (cancel) button, placed inline after confirm.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCancel() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnCancel = __ctrl;
            __ctrl.ID = "BtnCancel";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取消"));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 删除日期 (deletion date) sort option.
        /// </summary>
        private void __BuildControl__control3() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control3 = __ctrl;
            // Value and display text are identical for every sort option, so SelectedValue and
            // SelectedItem.Text return the same string.
            __ctrl.Value = "删除日期";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("删除日期"));
        }
        
        private void __BuildControl__control4() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control4 = __ctrl;
            __ctrl.Value = "姓名";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("姓名"));
        }
        
        private void __BuildControl__control5() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control5 = __ctrl;
            __ctrl.Value = "单位";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("单位"));
        }
        
        private void __BuildControl__control6() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control6 = __ctrl;
            __ctrl.Value = "部门";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("部门"));
        }
        
        /// <summary>
        /// Fills the sort list in the order deletion date, name, unit, department. No item is
        /// marked Selected, so on a first load index 0, deletion date, is the one selected.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            this.__BuildControl__control3();
            __ctrl.Add(this.__control3);
            this.__BuildControl__control4();
            __ctrl.Add(this.__control4);
            this.__BuildControl__control5();
            __ctrl.Add(this.__control5);
            this.__BuildControl__control6();
            __ctrl.Add(this.__control6);
        }
        
        /// <summary>
        /// Creates the sort drop-down at left 468px and fills its Items collection before returning
        /// it.
        /// </summary>
        private System.Web.UI.Control __BuildControlDDLSort() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DDLSort = __ctrl;
            __ctrl.ID = "DDLSort";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 100; LEFT: 468px; POSITION: absolute; TOP: 8px");
            // Choosing another sort option posts back immediately.
            __ctrl.AutoPostBack = true;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("102px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control2(__ctrl.Items);
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 打印审批表 (print approval form) button at left 800px. It shares z-index 105 with
        /// lblto.
        /// </summary>
        private System.Web.UI.Control __BuildControlbtnReport() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.btnReport = __ctrl;
            __ctrl.ID = "btnReport";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 800px; POSITION: absolute; TOP: 8px; TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("打印审批表"));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the 导出列表 (export list) button at left 900px, 100px right of the report button.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnOutput() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnOutput = __ctrl;
            __ctrl.ID = "BtnOutput";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 108; LEFT: 900px; POSITION: absolute; TOP: 8px; TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("导出列表"));
            return __ctrl;
        }
        
        /// <summary>
        /// The style builders write into style objects owned by the grid or a column. They create
        /// nothing, they only set class names, widths and alignment.
        /// </summary>
        private void __BuildControl__control7(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // A 10pt font applies only to a row in edit mode.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control9(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control10(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the first column. It is bound to emp_id and hidden, so the key sits at column
        /// index 0 without being shown.
        /// </summary>
        private void __BuildControl__control12() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control12 = __ctrl;
            __ctrl.Visible = false;
            __ctrl.DataField = "emp_id";
            this.__BuildControl__control13(__ctrl.HeaderStyle);
            this.__BuildControl__control14(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the deletion-date column bound to end_date. It is at index 1 with the header
        /// 删除日期.
        /// </summary>
        private void __BuildControl__control15() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control15 = __ctrl;
            __ctrl.DataField = "end_date";
            __ctrl.HeaderText = "删除日期";
            this.__BuildControl__control16(__ctrl.HeaderStyle);
            this.__BuildControl__control17(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the unit column bound to dept_name, at index 2.
        /// </summary>
        private void __BuildControl__control18() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control18 = __ctrl;
            __ctrl.DataField = "dept_name";
            __ctrl.HeaderText = "单位";
            this.__BuildControl__control19(__ctrl.HeaderStyle);
            this.__BuildControl__control20(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Header and item styles of the department column both fix 100px, so the heading and
            // the cells stay the same width.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control23(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the department column bound to sec_name, at index 3.
        /// </summary>
        private void __BuildControl__control21() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control21 = __ctrl;
            __ctrl.DataField = "sec_name";
            __ctrl.HeaderText = "部门";
            this.__BuildControl__control22(__ctrl.HeaderStyle);
            this.__BuildControl__control23(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control25(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control26(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the name column bound to emp_name. It is at index 4 and 100px wide.
        /// </summary>
        private void __BuildControl__control24() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control24 = __ctrl;
            __ctrl.DataField = "emp_name";
            __ctrl.HeaderText = "姓名";
            this.__BuildControl__control25(__ctrl.HeaderStyle);
            this.__BuildControl__control26(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control29(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the personnel-type column bound to etype_name, at index 5.
        /// </summary>
        private void __BuildControl__control27() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control27 = __ctrl;
            __ctrl.DataField = "etype_name";
            __ctrl.HeaderText = "人员类型";
            this.__BuildControl__control28(__ctrl.HeaderStyle);
            this.__BuildControl__control29(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Header template content: the 选择 (select) caption in a font tag, added as a single
        /// literal.
        /// </summary>
        private void __BuildControl__control31(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">选择</FONT>\r\n\t\t\t\t\t\t\t\t" +
                        "\t\t\t"));
        }
        
        /// <summary>
        /// Creates one row's checkbox with ID chkOne. Each grid item is a naming container, so the
        /// repeated ID stays unique per row when rendered.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control33() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.__control33 = __ctrl;
            __ctrl.ID = "chkOne";
            // View state keeps each row's checked state across postbacks, so selections survive
            // until the confirm or report buttons post.
            __ctrl.EnableViewState = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Item template. It runs once per data row and wraps a fresh chkOne checkbox in whitespace
        /// literals.
        /// </summary>
        private void __BuildControl__control32(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl1 = this.__BuildControl__control33();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit template holding only an empty font tag. A row switched to edit mode shows no
        /// checkbox.
        /// </summary>
        private void __BuildControl__control34(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header of the checkbox column: centred and 30px wide, matching the item style below.
        /// </summary>
        private void __BuildControl__control35(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control36(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the checkbox column at index 6. Each of its three templates points at a builder
        /// method that the grid calls when it instantiates that part.
        /// </summary>
        private void __BuildControl__control30() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control30 = __ctrl;
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control31));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control32));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control34));
            this.__BuildControl__control35(__ctrl.HeaderStyle);
            this.__BuildControl__control36(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Column order fixes cell indexes: 0 emp_id, 1 end_date, 2 dept_name, 3 sec_name, 4
        /// emp_name, 5 etype_name, 6 checkbox. Code that reads cells by index depends on this
        /// order.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
            this.__BuildControl__control15();
            __ctrl.Add(this.__control15);
            this.__BuildControl__control18();
            __ctrl.Add(this.__control18);
            this.__BuildControl__control21();
            __ctrl.Add(this.__control21);
            this.__BuildControl__control24();
            __ctrl.Add(this.__control24);
            this.__BuildControl__control27();
            __ctrl.Add(this.__control27);
            this.__BuildControl__control30();
            __ctrl.Add(this.__control30);
        }
        
        /// <summary>
        /// Creates the results grid at full width with no border, styling it before adding the
        /// columns.
        /// </summary>
        private System.Web.UI.Control __BuildControlDataGrid1() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DataGrid1 = __ctrl;
            __ctrl.ID = "DataGrid1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableStyle";
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            // With automatic columns off, only the seven columns added by
            // __BuildControl__control11 appear, whatever fields the bound data contains.
            __ctrl.AutoGenerateColumns = false;
            __ctrl.CellPadding = 2;
            // Ten rows per page applies only if paging is turned on for the grid. The grid's
            // paging switch is not set here.
            __ctrl.PageSize = 10;
            this.__BuildControl__control7(__ctrl.SelectedItemStyle);
            this.__BuildControl__control8(__ctrl.EditItemStyle);
            this.__BuildControl__control9(__ctrl.ItemStyle);
            this.__BuildControl__control10(__ctrl.HeaderStyle);
            this.__BuildControl__control11(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the &lt;&lt; link. Its CommandName "Pre" is what a command handler can test for.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnPre() {
            System.Web.UI.WebControls.LinkButton __ctrl;
            __ctrl = new System.Web.UI.WebControls.LinkButton();
            this.BtnPre = __ctrl;
            __ctrl.ID = "BtnPre";
            __ctrl.CommandName = "Pre";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<<"));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the empty label between the two paging links. Its text is left to page logic.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblCount() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblCount = __ctrl;
            __ctrl.ID = "LblCount";
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the &gt;&gt; link with CommandName "Next", placed after the count label and a
        /// non-breaking space.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnNext() {
            System.Web.UI.WebControls.LinkButton __ctrl;
            __ctrl = new System.Web.UI.WebControls.LinkButton();
            this.BtnNext = __ctrl;
            __ctrl.ID = "BtnNext";
            __ctrl.CommandName = "Next";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(">>"));
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the form and its children in the order they render. Literal strings and resource
        /// slices supply the table markup between controls.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Opening markup comes from resource characters 0 to 525. The next slice starts at
            // 525, so the slices follow one another with no gap.
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0, 525, false));
            this.__BuildControlTxtEmpName();
            __parser.AddParsedSubObject(this.TxtEmpName);
            this.__BuildControlLabel3();
            __parser.AddParsedSubObject(this.Label3);
            this.__BuildControlLblTime();
            __parser.AddParsedSubObject(this.LblTime);
            this.__BuildControlTxtTime1();
            __parser.AddParsedSubObject(this.TxtTime1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControllblto();
            __parser.AddParsedSubObject(this.lblto);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlTxtTime2();
            __parser.AddParsedSubObject(this.TxtTime2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlBtnSearch();
            __parser.AddParsedSubObject(this.BtnSearch);
            // Closes the first row's positioned div and cell, then opens a 30px row whose cell
            // uses grid layout for the buttons that follow.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr height=\"3" +
                        "0\">\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 10px; PADDING-LEFT: 10px; WIDTH: 975p" +
                        "x; POSITION: relative; HEIGHT: 39px\"\r\n\t\t\t\t\t\tMS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t" +
                        "\t"));
            this.__BuildControlBtnRefresh();
            __parser.AddParsedSubObject(this.BtnRefresh);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlBtnClear();
            __parser.AddParsedSubObject(this.BtnClear);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlBtnOk();
            __parser.AddParsedSubObject(this.BtnOk);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlBtnCancel();
            __parser.AddParsedSubObject(this.BtnCancel);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlDDLSort();
            __parser.AddParsedSubObject(this.DDLSort);
            // Inline caption 选择排序 (choose sort), placed at left 396px just before the drop-down at
            // 468px.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t<DIV style=\"DISPLAY: inline; Z-INDEX: 101; LEFT: 396px; WIDTH" +
                        ": 70px; POSITION: absolute; TOP: 12px; HEIGHT: 15px\"\r\n\t\t\t\t\t\t\tms_positionin" +
                        "g=\"FlowLayout\">选择排序：</DIV>\t\r\n\t\t\t\t\t\t"));
            this.__BuildControlbtnReport();
            __parser.AddParsedSubObject(this.btnReport);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlBtnOutput();
            __parser.AddParsedSubObject(this.BtnOutput);
            // Markup between the buttons and the grid is resource characters 525 to 997 (525 +
            // 472).
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(525, 472, true));
            this.__BuildControlDataGrid1();
            __parser.AddParsedSubObject(this.DataGrid1);
            // Closes the grid's containers and opens a 22px row for the paging links.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr " +
                        "height=\"22\">\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 10px; PADDING-LEFT: 20px; POSIT" +
                        "ION: relative\">"));
            this.__BuildControlBtnPre();
            __parser.AddParsedSubObject(this.BtnPre);
            this.__BuildControlLblCount();
            __parser.AddParsedSubObject(this.LblCount);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            this.__BuildControlBtnNext();
            __parser.AddParsedSubObject(this.BtnNext);
            // Closes the last row and the layout table inside the form.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the page's top-level children: markup before the form, the form itself, and
        /// markup after it.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Leading markup is characters 997 to 3472 (997 + 2475), continuing where the form's
            // last slice ended.
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(997, 2475, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            // Trailing markup is characters 3472 to 3809 (3472 + 337). That end matches the size
            // of 3809 passed to SetStringResourcePointer.
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(3472, 337, true));
        }
        
        /// <summary>
        /// Runs early in the page life cycle. The resource pointer must be set before the tree is
        /// built, because building reads slices from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            // The slices used here run 0–525, 525–997, 997–3472 and 3472–3809, so the whole range
            // up to 3809 is covered with no gaps.
            this.SetStringResourcePointer(__stringResource, 3809);
            this.__BuildControlTree(this);
            // Attaches the shared dependency list that the first instance filled in the
            // constructor.
            this.FileDependencies = __fileDependencies;
            // Enables the integrity check on view state, so posted view state that fails
            // validation is rejected.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// A fixed value for this page type. It takes part in view-state validation, so changing it
        /// makes view state from pages already sent to browsers fail.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1995789146;
        }
    }
}
