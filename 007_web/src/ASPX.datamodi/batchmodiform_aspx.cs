/*
 * Assembles the page's whole control tree on top of the BatchModiForm base page. The tree holds a
 * toolbar, a filter panel (employee type, name, unit, department and other conditions), a grid of
 * employees with check boxes, and a grid of items with field, expression, reorder and delete
 * buttons, plus several dialogs that start hidden. Control flows from FrameworkInitialize to
 * __BuildControlTree, then to __BuildControlForm1, which calls one builder per control and adds
 * each result in the order the HTML renders. The first constructor fills three static fields that
 * every later instance shares. Grid templates run later, once per row, when the grids are
 * data-bound, and their DataBinding handlers fill each row's buttons from that row's data item.
 */
namespace ASPX.datamodi {
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Salary.Common.Expression;
    using Salary.Common.Context;
    
    
    /// <summary>
    /// Derives from the BatchModiForm page class. The fields it assigns, such as BtnSave and DgEmp,
    /// come from that base class, so the base class sees the same instances built here.
    /// IRequiresSessionState gives the request read/write session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class batchmodiform_aspx : Salary.Web.DataModi.BatchModiForm, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// The style, column and template-control fields below exist only so the builder methods
        /// can store what they create and then hand it to its parent collection. Template-control
        /// fields are overwritten each time a row template runs.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        private System.Web.UI.WebControls.TableItemStyle __control8;
        
        private System.Web.UI.WebControls.TableItemStyle __control9;
        
        private System.Web.UI.WebControls.BoundColumn __control7;
        
        private System.Web.UI.WebControls.TableItemStyle __control11;
        
        private System.Web.UI.WebControls.TableItemStyle __control12;
        
        private System.Web.UI.WebControls.BoundColumn __control10;
        
        private System.Web.UI.WebControls.TableItemStyle __control14;
        
        private System.Web.UI.WebControls.TableItemStyle __control15;
        
        private System.Web.UI.WebControls.BoundColumn __control13;
        
        private System.Web.UI.WebControls.TableItemStyle __control17;
        
        private System.Web.UI.WebControls.TableItemStyle __control18;
        
        private System.Web.UI.WebControls.BoundColumn __control16;
        
        /// <summary>
        /// Holds the header check box after the header template of the employee grid's selection
        /// column runs. There is one header per grid, so this is a single control.
        /// </summary>
        private System.Web.UI.WebControls.CheckBox __control21;
        
        /// <summary>
        /// Holds a row check box. The item template runs once per employee row, so after binding
        /// this points only at the check box of the last row built.
        /// </summary>
        private System.Web.UI.WebControls.CheckBox __control23;
        
        private System.Web.UI.WebControls.TableItemStyle __control24;
        
        private System.Web.UI.WebControls.TableItemStyle __control25;
        
        private System.Web.UI.WebControls.TemplateColumn __control19;
        
        /// <summary>
        /// Column collection of the employee grid, filled in the fixed order hidden id, employee
        /// type, unit, name, selection.
        /// </summary>
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        private System.Web.UI.WebControls.TableItemStyle __control26;
        
        private System.Web.UI.WebControls.TableItemStyle __control27;
        
        private System.Web.UI.WebControls.TableItemStyle __control28;
        
        private System.Web.UI.WebControls.TableItemStyle __control29;
        
        private Fetch.WebControls.TextButton __control33;
        
        private System.Web.UI.WebControls.TableItemStyle __control34;
        
        private System.Web.UI.WebControls.TableItemStyle __control35;
        
        private System.Web.UI.WebControls.TemplateColumn __control31;
        
        private Fetch.WebControls.TextButton __control38;
        
        private System.Web.UI.WebControls.TableItemStyle __control39;
        
        private System.Web.UI.WebControls.TableItemStyle __control40;
        
        private System.Web.UI.WebControls.TemplateColumn __control36;
        
        private Fetch.WebControls.TextButton __control43;
        
        private Fetch.WebControls.TextButton __control44;
        
        private Fetch.WebControls.TextButton __control45;
        
        private System.Web.UI.WebControls.TableItemStyle __control46;
        
        private System.Web.UI.WebControls.TableItemStyle __control47;
        
        private System.Web.UI.WebControls.TemplateColumn __control41;
        
        /// <summary>
        /// Column collection of the item grid, filled in the order field, expression, action
        /// buttons.
        /// </summary>
        private System.Web.UI.WebControls.DataGridColumnCollection __control30;
        
        /// <summary>
        /// Time-scope user control, declared here rather than inherited. It is built hidden at the
        /// end of the form.
        /// </summary>
        protected ASPX.common.time.timescopemodule_ascx TimeScopeModule1;
        
        /// <summary>
        /// The single server form, which wraps every interactive control so that postbacks carry
        /// their state.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// String resource shared by all instances. CreateResourceBasedLiteralControl slices the
        /// static markup out of it, so it must be set before any tree is built.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Absolute paths of the page markup, three user controls and two assemblies, handed to
        /// each instance in FrameworkInitialize.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Guards the one-time static setup in the constructor. Once it is true, later instances
        /// reuse the resource and the dependency list.
        /// </summary>
        private static bool __initialized = false;
        
        /// <summary>
        /// Runs for every request's page instance. Only the first instance pays for reading the
        /// resource and building the dependency list.
        /// </summary>
        public batchmodiform_aspx() {
            if ((__initialized == false)) {
                // Reads the shared string resource for this type. The numeric arguments are passed
                // through unchanged, and the same resource serves every later instance.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(batchmodiform_aspx), 3771, 158);
                // Builds the list in a local variable and publishes it to the static field only
                // when it is complete, just before the flag is raised.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Field\\FieldSelect2.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Time\\TimeScopeModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Expression\\ExpressionEditor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\DataModi\\BatchModiForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                __fileDependencies = dependencies;
                // Set last, so a constructor that throws partway leaves the flag false and the
                // next instance retries the whole setup.
                __initialized = true;
            }
            // Runs on every instance, outside the one-time block, so each request gets a script
            // timeout of 30000000 seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of handlers by method name, so page events
        /// fire only for handlers attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths and URLs resolved by this page are resolved against the virtual directory
        /// built from "DataModi".
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        
        /// <summary>
        /// Each builder below creates one control, stores it in its field before any use, sets its
        /// ID and properties, and returns it. __BuildControlForm1 relies on the field being set as
        /// soon as the builder returns.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation1() {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation1 = __ctrl;
            __ctrl.ID = "ToolBarSeparation1";
            return __ctrl;
        }
        
        /// <summary>
        /// The Save toolbar button, with both an icon and a text label ("保存").
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSave() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnSave = __ctrl;
            __ctrl.ID = "BtnSave";
            __ctrl.ToolTip = "保存";
            __ctrl.ImageUrl = "/images/save.png";
            __ctrl.Text = "保存";
            __ctrl.CssClass = "btnImgInToolBar";
            return __ctrl;
        }
        
        /// <summary>
        /// The Save As button. Unlike its neighbours it is an ImageButton with no text, so only the
        /// icon and tooltip show.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSaveAs() {
            Fetch.WebControls.ImageButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageButton();
            this.BtnSaveAs = __ctrl;
            __ctrl.ID = "BtnSaveAs";
            __ctrl.ToolTip = "另存为";
            __ctrl.ImageUrl = "/images/saveas.png";
            __ctrl.CssClass = "btnImgInToolBar";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnNew() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnNew = __ctrl;
            __ctrl.ID = "BtnNew";
            __ctrl.ToolTip = "另存为";
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.Text = "新建修改";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnDelete() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnDelete = __ctrl;
            __ctrl.ID = "BtnDelete";
            __ctrl.ToolTip = "另存为";
            __ctrl.ImageUrl = "/images/delete2.gif";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.Text = "删除修改";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlToolBarSeparation2() {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = __ctrl;
            __ctrl.ID = "ToolBarSeparation2";
            __ctrl.Attributes["DESIGNTIMEDRAGDROP"] = "549";
            return __ctrl;
        }
        
        /// <summary>
        /// The toolbar button that opens the list of saved batch modifications.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnBatchList() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnBatchList = __ctrl;
            __ctrl.ID = "BtnBatchList";
            __ctrl.ToolTip = "批量修改列表";
            __ctrl.ImageUrl = "/images/export.gif";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.Text = "批量修改列表";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlToolbarseparation3() {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation3 = __ctrl;
            __ctrl.ID = "Toolbarseparation3";
            return __ctrl;
        }
        
        /// <summary>
        /// The toolbar button that adds one modification item; its text says "增加一条修改项目".
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnAddItem() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnAddItem = __ctrl;
            __ctrl.ID = "BtnAddItem";
            __ctrl.ToolTip = "新增一条修改项目";
            __ctrl.Text = "增加一条修改项目";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/edit.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Hidden input that round-trips a value in the posted form. Its ID "GridScroll" makes it
        /// reachable from server code after postback.
        /// </summary>
        private System.Web.UI.Control __BuildControlGridScroll() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.GridScroll = __ctrl;
            __ctrl.ID = "GridScroll";
            __ctrl.Attributes["type"] = "hidden";
            __ctrl.Name = "GridScroll";
            return __ctrl;
        }
        
        /// <summary>
        /// A second hidden input. Server code reaches it through the ID "Hidden1", while the Name
        /// property is set to "ItemGridScroll".
        /// </summary>
        private System.Web.UI.Control __BuildControlHidden1() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.Hidden1 = __ctrl;
            __ctrl.ID = "Hidden1";
            __ctrl.Attributes["type"] = "hidden";
            __ctrl.Name = "ItemGridScroll";
            return __ctrl;
        }
        
        /// <summary>
        /// The caption label in front of the batch name box. Its view state is off because its text
        /// is fixed markup rebuilt on every request.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = __ctrl;
            __ctrl.ID = "Label1";
            __ctrl.CssClass = "TextStyle";
            __ctrl.EnableViewState = false;
            // Unit parsing uses the invariant culture, so "40px" parses the same on a server with
            // any regional settings.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The caption text is added as a literal child control rather than through the Text
            // property, so it renders inside the label's span.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("名称："));
            return __ctrl;
        }
        
        /// <summary>
        /// The batch name box. AutoPostBack makes the browser post the form as soon as the text
        /// changes and focus leaves the box.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtBatchName() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtBatchName = __ctrl;
            __ctrl.ID = "TxtBatchName";
            __ctrl.CssClass = "TextStyle";
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }
        
        /// <summary>
        /// The full-width text button that selects the employee type. Its label is added as a
        /// literal child, like the other filter buttons.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnEtype2() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnEtype2 = __ctrl;
            __ctrl.ID = "BtnEtype2";
            __ctrl.Attributes["style"] = "Z-INDEX: 108; TEXT-ALIGN: left";
            __ctrl.CssClass = "buttonU";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("选择人员类型…"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlLabel2() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = __ctrl;
            __ctrl.ID = "Label2";
            __ctrl.CssClass = "TextStyle";
            __ctrl.EnableViewState = false;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("姓名："));
            return __ctrl;
        }
        
        /// <summary>
        /// The employee name filter box. Like TxtBatchName, it posts back on change.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtEmpName() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtEmpName = __ctrl;
            __ctrl.ID = "TxtEmpName";
            __ctrl.CssClass = "TextStyle";
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }
        
        /// <summary>
        /// The unit picker button. It shares one table row at 50% width with BtnSec2, the
        /// department picker.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDept2() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnDept2 = __ctrl;
            __ctrl.ID = "BtnDept2";
            __ctrl.Attributes["style"] = "Z-INDEX: 104; TEXT-ALIGN: left";
            __ctrl.CssClass = "buttonU";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("指定单位…"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnSec2() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnSec2 = __ctrl;
            __ctrl.ID = "BtnSec2";
            __ctrl.Attributes["style"] = "Z-INDEX: 107; TEXT-ALIGN: left";
            __ctrl.CssClass = "buttonU";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("指定部门…"));
            return __ctrl;
        }
        
        /// <summary>
        /// The "other conditions" button. Unlike the unit and department buttons it gets a 1px
        /// border width but no border style.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCondition2() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnCondition2 = __ctrl;
            __ctrl.ID = "BtnCondition2";
            __ctrl.Attributes["style"] = "Z-INDEX: 105; TEXT-ALIGN: left";
            __ctrl.CssClass = "buttonU";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("其他条件…"));
            return __ctrl;
        }
        
        /// <summary>
        /// Style builders such as this one receive a style object the grid already owns and only
        /// change its properties; they create nothing.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control9(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Employee id column. It is bound to emp_id but hidden, so the id stays out of the
        /// rendered table while it keeps column index 0.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control7 = __ctrl;
            // Hiding the column rather than leaving it out keeps every later column's index fixed;
            // for example, the selection column stays at index 4.
            __ctrl.Visible = false;
            __ctrl.DataField = "emp_id";
            __ctrl.HeaderText = "id";
            this.__BuildControl__control8(__ctrl.HeaderStyle);
            this.__BuildControl__control9(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Employee-type column bound to etype_name, 70px wide in both header and cells so they
        /// line up.
        /// </summary>
        private void __BuildControl__control10() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control10 = __ctrl;
            __ctrl.DataField = "etype_name";
            __ctrl.HeaderText = "人员类型";
            this.__BuildControl__control11(__ctrl.HeaderStyle);
            this.__BuildControl__control12(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Unit column bound to dept_name. It has no fixed width, so it takes whatever space the
        /// fixed-width columns leave.
        /// </summary>
        private void __BuildControl__control13() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control13 = __ctrl;
            __ctrl.DataField = "dept_name";
            __ctrl.HeaderText = "单位";
            this.__BuildControl__control14(__ctrl.HeaderStyle);
            this.__BuildControl__control15(__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Name column bound to emp_name, 50px wide.
        /// </summary>
        private void __BuildControl__control16() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control16 = __ctrl;
            __ctrl.DataField = "emp_name";
            __ctrl.HeaderText = "姓名";
            this.__BuildControl__control17(__ctrl.HeaderStyle);
            this.__BuildControl__control18(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Builds the header check box with ID "chkAll". AutoPostBack posts the form as soon as it
        /// is clicked, and view state keeps its checked state across postbacks.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control21() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.__control21 = __ctrl;
            __ctrl.ID = "chkAll";
            __ctrl.AutoPostBack = true;
            __ctrl.EnableViewState = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Header template body for the selection column. It runs when the grid creates its header
        /// row and places chkAll between whitespace literals.
        /// </summary>
        private void __BuildControl__control20(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control21();
            __parser.AddParsedSubObject(this.__control21);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Builds one row check box with ID "chkOne". Every row uses the same ID, which stays
        /// distinct on the client because each DataGridItem is a naming container.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control23() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.__control23 = __ctrl;
            __ctrl.ID = "chkOne";
            __ctrl.AutoPostBack = true;
            __ctrl.EnableViewState = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Item template body for the selection column. It runs once per data row, so each call
        /// builds a new chkOne and overwrites __control23.
        /// </summary>
        private void __BuildControl__control22(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control23();
            __parser.AddParsedSubObject(this.__control23);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// The header and item styles of the selection column share the 25px width and centre
        /// alignment, so the check boxes line up in one column.
        /// </summary>
        private void __BuildControl__control24(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control25(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The selection column. It has both header and item templates, and each
        /// CompiledTemplateBuilder calls its method whenever the grid instantiates that template.
        /// </summary>
        private void __BuildControl__control19() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control19 = __ctrl;
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control20));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control22));
            this.__BuildControl__control24(__ctrl.HeaderStyle);
            this.__BuildControl__control25(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Column order here fixes the cell index of each field. Inserting or reordering a column
        /// shifts every index after it, including the hidden emp_id at 0.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control10();
            __ctrl.Add(this.__control10);
            this.__BuildControl__control13();
            __ctrl.Add(this.__control13);
            this.__BuildControl__control16();
            __ctrl.Add(this.__control16);
            this.__BuildControl__control19();
            __ctrl.Add(this.__control19);
        }
        
        /// <summary>
        /// The employee grid. AutoGenerateColumns is off, so only the five columns added below
        /// appear, whatever fields the bound data has.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgEmp() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgEmp = __ctrl;
            __ctrl.ID = "DgEmp";
            __ctrl.CssClass = "TableStyle";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoGenerateColumns = false;
            __ctrl.CellPadding = 2;
            // The four grid-level styles are applied before the columns are added. Per-column
            // styles set in the column builders are then applied on top for each column's cells.
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        private void __BuildControl__control26(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control27(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control29(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Builds the per-row field button "btnPro". CommandName "SelectFld" lets the row action be
        /// told apart from the other buttons in the same row.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control33() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control33 = __ctrl;
            __ctrl.ID = "btnPro";
            __ctrl.Attributes["style"] = "Z-INDEX: 104";
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssFile = "/css/button.css";
            __ctrl.CommandName = "SelectFld";
            __ctrl.Attributes["ClicentScript"] = "";
            // The text and tooltip are filled only when the row is data-bound, through the
            // DataBinding handler. Without binding the button shows no field.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control33);
            return __ctrl;
        }
        
        /// <summary>
        /// DataBinding handler for the field button. It reads the row's data item from the
        /// DataGridItem that contains the button.
        /// </summary>
        public void __DataBind__control33(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem BindingContainer;
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            // BindingContainer is the row, and the cast to DataGridItem holds because the button
            // is built only inside the item template of a DataGrid column.
            BindingContainer = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // DataBinder.Eval follows the dotted path, taking the ItemField property and then its
            // FieldDesc, so the button shows the field's description.
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "ItemField.FieldDesc"));
            // The tooltip takes the field's FieldName by the same two-step property path.
            target.ToolTip = System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "ItemField.FieldName"));
        }
        
        private void __BuildControl__control32(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control33();
            __parser.AddParsedSubObject(this.__control33);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control34(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control35(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// The "项目" column of the item grid. It has only an item template, so its header shows
        /// plain header text, 80px wide.
        /// </summary>
        private void __BuildControl__control31() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control31 = __ctrl;
            __ctrl.HeaderText = "项目";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control32));
            this.__BuildControl__control34(__ctrl.HeaderStyle);
            this.__BuildControl__control35(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Builds the per-row expression button "btnExp", with command name "SelectExp".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control38() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control38 = __ctrl;
            __ctrl.ID = "btnExp";
            __ctrl.Attributes["style"] = "Z-INDEX: 104";
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssFile = "/css/button.css";
            __ctrl.CommandName = "SelectExp";
            __ctrl.Attributes["ClicentScript"] = "";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control38);
            return __ctrl;
        }
        
        /// <summary>
        /// DataBinding handler for the expression button. It fills the visible text and the tooltip
        /// from two views of the row's ItemExpression.
        /// </summary>
        public void __DataBind__control38(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem BindingContainer;
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            BindingContainer = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // The text is the ItemExpression.Exp value, converted with ToString and passed through
            // the page's translater.
            target.Text = System.Convert.ToString(this.translater.Translate(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "ItemExpression.Exp").ToString()));
            // The tooltip casts ItemExpression to Expression and renders it through ToSql with a
            // WebContext built from this page, so hovering shows the SQL form of the expression.
            target.ToolTip = System.Convert.ToString(((Expression)(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "ItemExpression"))).ToSql(new WebContext(this.Page)));
        }
        
        private void __BuildControl__control37(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control38();
            __parser.AddParsedSubObject(this.__control38);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control39(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control40(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// The "表达式" column. Its item style is set before its header style, which is harmless
        /// because the two are separate style objects.
        /// </summary>
        private void __BuildControl__control36() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control36 = __ctrl;
            __ctrl.HeaderText = "表达式";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control37));
            this.__BuildControl__control39(__ctrl.ItemStyle);
            this.__BuildControl__control40(__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// The "move earlier" button (tooltip "前移"). The literal "#" is drawn in the Wingdings 3
        /// font named in the inline style, and its command name is "MovePre".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control43() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control43 = __ctrl;
            __ctrl.Attributes["style"] = "Z-INDEX: 104;FONT-FAMILY: \'Wingdings 3\';FONT-SIZE: 12pt;Height: 22px;text-align: center";
            __ctrl.ToolTip = "前移";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("17px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "MovePre";
            __ctrl.Attributes["ClicentScript"] = "";
            __ctrl.CssClass = "button2";
            __ctrl.ID = "Textbutton5";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("#"));
            return __ctrl;
        }
        
        /// <summary>
        /// The "move later" button (tooltip "后移"), with the literal "$" in Wingdings 3 and command
        /// name "MoveNext".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control44() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control44 = __ctrl;
            __ctrl.Attributes["style"] = "Z-INDEX: 104;FONT-FAMILY: \'Wingdings 3\';FONT-SIZE: 12pt;Height: 22px;text-align: center";
            __ctrl.ToolTip = "后移";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("17px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "MoveNext";
            __ctrl.Attributes["ClicentScript"] = "";
            __ctrl.CssClass = "button2";
            __ctrl.ID = "Textbutton6";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("$"));
            return __ctrl;
        }
        
        /// <summary>
        /// The delete button (tooltip "删除"), with the literal "3" in Wingdings 2 and command name
        /// "Delete".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control45() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control45 = __ctrl;
            __ctrl.ID = "Textbutton10";
            __ctrl.Attributes["style"] = "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            __ctrl.CssClass = "button2";
            __ctrl.ToolTip = "删除";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("17px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            // The client script asks for confirmation and returns early when the user declines.
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            __ctrl.CommandName = "Delete";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return __ctrl;
        }
        
        /// <summary>
        /// Item template body for the action column. It builds the three buttons in the order
        /// earlier, later, delete on every row, and each call overwrites the three fields.
        /// </summary>
        private void __BuildControl__control42(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control43();
            __parser.AddParsedSubObject(this.__control43);
            this.__BuildControl__control44();
            __parser.AddParsedSubObject(this.__control44);
            this.__BuildControl__control45();
            __parser.AddParsedSubObject(this.__control45);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control46(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control47(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The action column. It has no header text, and only its width and centre alignment show
        /// in the header cell.
        /// </summary>
        private void __BuildControl__control41() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control41 = __ctrl;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control42));
            this.__BuildControl__control46(__ctrl.HeaderStyle);
            this.__BuildControl__control47(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Fixes the item grid's cell indexes: field button at 0, expression button at 1, action
        /// buttons at 2.
        /// </summary>
        private void __BuildControl__control30(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control31();
            __ctrl.Add(this.__control31);
            this.__BuildControl__control36();
            __ctrl.Add(this.__control36);
            this.__BuildControl__control41();
            __ctrl.Add(this.__control41);
        }
        
        /// <summary>
        /// The item grid. It is configured like DgEmp, with manual columns, the same CSS classes
        /// and a cell padding of 2.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgBatchItem() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgBatchItem = __ctrl;
            __ctrl.ID = "DgBatchItem";
            __ctrl.CssClass = "TableStyle";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoGenerateColumns = false;
            __ctrl.CellPadding = 2;
            this.__BuildControl__control26(__ctrl.SelectedItemStyle);
            this.__BuildControl__control27(__ctrl.EditItemStyle);
            this.__BuildControl__control28(__ctrl.ItemStyle);
            this.__BuildControl__control29(__ctrl.HeaderStyle);
            this.__BuildControl__control30(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// The Execute button at the foot of the page. Its client script calls Query() and then
        /// returns.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnExecute() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnExecute = __ctrl;
            __ctrl.ID = "BtnExecute";
            __ctrl.ImageUrl = "/images/run.png";
            __ctrl.Text = "执行";
            __ctrl.CssClass = "btnImgInPage";
            __ctrl.ClientScript = "Query();return";
            __ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
            return __ctrl;
        }
        
        /// <summary>
        /// Field picker user control. InitializeAsUserControl ties it to this page before its ID is
        /// set, and it starts hidden, so it renders nothing until server code shows it.
        /// </summary>
        private System.Web.UI.Control __BuildControlFieldSelect() {
            ASPX.common.field.fieldselect2_ascx TemplateControl;
            TemplateControl = new ASPX.common.field.fieldselect2_ascx();
            this.FieldSelect = TemplateControl;
            TemplateControl.InitializeAsUserControl(this.Page);
            TemplateControl.ID = "FieldSelect";
            TemplateControl.Visible = false;
            return TemplateControl;
        }
        
        /// <summary>
        /// Modal dialog host. It is hidden from the start, like the other overlays built after the
        /// main table.
        /// </summary>
        private System.Web.UI.Control __BuildControlModalDialog1() {
            Fetch.WebControls.ModalDialog __ctrl;
            __ctrl = new Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = __ctrl;
            __ctrl.ID = "ModalDialog1";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Expression editor user control, absolutely placed by its inline style and hidden at
        /// start. Its ZIndex of 500 is below the time-scope module's 999.
        /// </summary>
        private System.Web.UI.Control __BuildControlExpressionEditor1() {
            ASPX.common.expression.expressioneditor_ascx TemplateControl;
            TemplateControl = new ASPX.common.expression.expressioneditor_ascx();
            this.ExpressionEditor1 = TemplateControl;
            TemplateControl.InitializeAsUserControl(this.Page);
            TemplateControl.ID = "ExpressionEditor1";
            TemplateControl.Attributes["style"] = "LEFT: 209px; TOP: 52px";
            TemplateControl.Visible = false;
            TemplateControl.ZIndex = "500";
            return TemplateControl;
        }
        
        /// <summary>
        /// Time-scope user control. It is given a fixed Top and Left position, and NeedCenter is
        /// false.
        /// </summary>
        private System.Web.UI.Control __BuildControlTimeScopeModule1() {
            ASPX.common.time.timescopemodule_ascx TemplateControl;
            TemplateControl = new ASPX.common.time.timescopemodule_ascx();
            this.TimeScopeModule1 = TemplateControl;
            TemplateControl.InitializeAsUserControl(this.Page);
            TemplateControl.ID = "TimeScopeModule1";
            TemplateControl.Attributes["style"] = "LEFT: 10px; TOP: 81px";
            TemplateControl.Visible = false;
            TemplateControl.ZIndex = "999";
            TemplateControl.Top = "138";
            TemplateControl.Left = "200";
            TemplateControl.NeedCenter = false;
            return TemplateControl;
        }
        
        /// <summary>
        /// Builds the form and everything in it. The order of AddParsedSubObject calls is the
        /// rendered HTML order, so literals and controls must stay interleaved exactly as they are.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Opens the toolbar span. The matching closing tag arrives in the literal added after
            // BtnAddItem.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<span class=\"ToolBarContainer\">\r\n\t\t\t\t"));
            // Each builder is called just before its field is added; adding the field first would
            // add null, because the field is set only inside the builder.
            this.__BuildControlToolBarSeparation1();
            __parser.AddParsedSubObject(this.ToolBarSeparation1);
            this.__BuildControlBtnSave();
            __parser.AddParsedSubObject(this.BtnSave);
            this.__BuildControlBtnSaveAs();
            __parser.AddParsedSubObject(this.BtnSaveAs);
            this.__BuildControlBtnNew();
            __parser.AddParsedSubObject(this.BtnNew);
            this.__BuildControlBtnDelete();
            __parser.AddParsedSubObject(this.BtnDelete);
            this.__BuildControlToolBarSeparation2();
            __parser.AddParsedSubObject(this.ToolBarSeparation2);
            this.__BuildControlBtnBatchList();
            __parser.AddParsedSubObject(this.BtnBatchList);
            this.__BuildControlToolbarseparation3();
            __parser.AddParsedSubObject(this.Toolbarseparation3);
            this.__BuildControlBtnAddItem();
            __parser.AddParsedSubObject(this.BtnAddItem);
            // Closes the toolbar and opens the full-height layout table that holds the filters,
            // the two grids and the footer row.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</span>\r\n\t\t\t<table style=\"LEFT: 0px; WIDTH: 100%; POSITION: absolute; TOP: 0px; HEIGHT: 100%\" cellSpacing=\"0\"\r\n\t\t\t\tcellPadding=\"0\" border=\"0\">\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td colSpan=\"2\" height=\"33\">"));
            this.__BuildControlGridScroll();
            __parser.AddParsedSubObject(this.GridScroll);
            this.__BuildControlHidden1();
            __parser.AddParsedSubObject(this.Hidden1);
            // Static markup is taken from the shared resource in slices. The offset-and-length
            // pairs (0,469), (469,375), (844,379), (1223,1054) and (2277,362) run back to back,
            // and the last ends at 2277+362=2639.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 469, false));
            this.__BuildControlLabel1();
            __parser.AddParsedSubObject(this.Label1);
            this.__BuildControlTxtBatchName();
            __parser.AddParsedSubObject(this.TxtBatchName);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td height=\"25\" colspan=\"2\" width=\"100%\">"));
            this.__BuildControlBtnEtype2();
            __parser.AddParsedSubObject(this.BtnEtype2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td colspan=2 height=\"25\">"));
            this.__BuildControlLabel2();
            __parser.AddParsedSubObject(this.Label2);
            this.__BuildControlTxtEmpName();
            __parser.AddParsedSubObject(this.TxtEmpName);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td height=\"25\" width=\"50%\">"));
            this.__BuildControlBtnDept2();
            __parser.AddParsedSubObject(this.BtnDept2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t<td height=\"25\" width=\"50%\">"));
            this.__BuildControlBtnSec2();
            __parser.AddParsedSubObject(this.BtnSec2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td height=\"25\" colspan=\"2\" width=\"100%\">"));
            this.__BuildControlBtnCondition2();
            __parser.AddParsedSubObject(this.BtnCondition2);
            // The flag passed to CreateResourceBasedLiteralControl is true here and false for the
            // slice at offset 0.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(469, 375, true));
            this.__BuildControlDgEmp();
            __parser.AddParsedSubObject(this.DgEmp);
            // This slice separates the employee grid from the item grid. Its offset 844 is
            // 469+375, where the previous slice ended.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(844, 379, true));
            this.__BuildControlDgBatchItem();
            __parser.AddParsedSubObject(this.DgBatchItem);
            // Closes the grids' nested containers and opens the footer cell that holds the Execute
            // button.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr height=\"30\">\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 10px; BORDER-TOP: #d7dce0 1px solid; PADDING-LEFT: 10px; POSITION: relative\"\r\n\t\t\t\t\t\tcolSpan=\"2\" MS_POSITIONING=\"GridLayout\" valign=\"middle\">"));
            this.__BuildControlBtnExecute();
            __parser.AddParsedSubObject(this.BtnExecute);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
            // The overlays are added after the layout table is closed, so they render outside the
            // table, at the end of the form.
            this.__BuildControlFieldSelect();
            __parser.AddParsedSubObject(this.FieldSelect);
            this.__BuildControlModalDialog1();
            __parser.AddParsedSubObject(this.ModalDialog1);
            this.__BuildControlExpressionEditor1();
            __parser.AddParsedSubObject(this.ExpressionEditor1);
            this.__BuildControlTimeScopeModule1();
            __parser.AddParsedSubObject(this.TimeScopeModule1);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the page root: resource markup before the form, the form itself, then resource
        /// markup after it.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // This slice starts at 1223, where the last slice used inside the form ended, so the
            // slices inside and outside the form tile the resource without overlap.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1223, 1054, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2277, 362, true));
        }
        
        /// <summary>
        /// Called by ASP.NET before the page lifecycle begins. It must point at the string resource
        /// first, because building the tree reads literal slices from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            // 2639 matches where the last literal slice ends (2277+362), so every slice requested
            // in the tree falls within this bound.
            this.SetStringResourcePointer(__stringResource, 2639);
            // Builds the full control tree onto the page itself, so every control exists before
            // Init and view-state loading.
            this.__BuildControlTree(this);
            // Every instance gets the same static dependency list that the first constructor
            // filled.
            this.FileDependencies = batchmodiform_aspx.__fileDependencies;
            // Posted view state is checked against a message authentication code before it is
            // loaded.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed value, so every instance of this page reports the same type hash code.
        /// ASP.NET uses this hash when it handles view state for the page.
        /// </summary>
        public override int GetTypeHashCode() {
            return -780473338;
        }
    }
}
