/*
 * Builds the server-side control tree of the parameter rule form and binds its controls to the
 * rule object that the base class ParamRuleForm exposes as PR. FrameworkInitialize drives the
 * build. It first points the page at a shared string resource. It then calls __BuildControlTree,
 * which adds a leading literal and the form, and the form builder creates the toolbar buttons,
 * title label, condition button, two drop-down lists, two grids and the hidden user controls in
 * the order they render, with literal markup in between. Each builder stores its control in an
 * inherited field, and several attach DataBinding handlers that fill text, tooltips and selections
 * from PR once DataBind runs after the tree exists. The first instance constructed fills the
 * static string resource, dependency list and init flag, and every later instance reuses them.
 */
namespace ASPX.rule.param
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Salary.Web.Rule.Param;
    using System.Web.SessionState;
    
    /// <summary>
    /// Page class for the rule form. The fields assigned through this. below but not declared here
    /// (BtnSave, DgDiv, ExpressionEditor1 and the rest) are inherited from ParamRuleForm, where the
    /// page logic lives. IRequiresSessionState gives each request read/write access to session
    /// state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class paramruleform_aspx : Salary.Web.Rule.Param.ParamRuleForm, IRequiresSessionState
    {
        /// <summary>
        /// The two fixed options of DdlMethodStyle, filled by __BuildControl__control3 and
        /// __BuildControl__control4.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __control3;
        private System.Web.UI.WebControls.ListItem __control4;
        private System.Web.UI.WebControls.ListItemCollection __control2;
        private System.Web.UI.WebControls.TableItemStyle __control5;
        private System.Web.UI.WebControls.TableItemStyle __control6;
        private System.Web.UI.WebControls.TableItemStyle __control7;
        private System.Web.UI.WebControls.TableItemStyle __control8;
        private System.Web.UI.WebControls.TableItemStyle __control11;
        private System.Web.UI.WebControls.TableItemStyle __control12;
        /// <summary>
        /// Bound "Name" column of DgDiv; it is set once per page instance by
        /// __BuildControl__control10.
        /// </summary>
        private System.Web.UI.WebControls.BoundColumn __control10;
        /// <summary>
        /// Expression button in each DgDiv row. The row template rebuilds it once per row and
        /// reassigns this field each time, so after binding the field holds only the last row's
        /// button.
        /// </summary>
        private Fetch.WebControls.TextButton __control15;
        private System.Web.UI.WebControls.TableItemStyle __control16;
        private System.Web.UI.WebControls.TableItemStyle __control17;
        /// <summary>
        /// Template column of DgDiv that hosts the per-row expression button.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control13;
        private System.Web.UI.WebControls.DataGridColumnCollection __control9;
        private System.Web.UI.WebControls.TableItemStyle __control18;
        private System.Web.UI.WebControls.TableItemStyle __control19;
        private System.Web.UI.WebControls.TableItemStyle __control20;
        private System.Web.UI.WebControls.TableItemStyle __control21;
        private System.Web.UI.WebControls.TableItemStyle __control24;
        private System.Web.UI.WebControls.TableItemStyle __control25;
        /// <summary>
        /// Bound "Text" column of DgVal.
        /// </summary>
        private System.Web.UI.WebControls.BoundColumn __control23;
        /// <summary>
        /// SetItem button of each DgVal row; like __control15, it is overwritten once per row.
        /// </summary>
        private Fetch.WebControls.TextButton __control28;
        private System.Web.UI.WebControls.TableItemStyle __control29;
        private System.Web.UI.WebControls.TableItemStyle __control30;
        /// <summary>
        /// Template column of DgVal that hosts the SetItem button.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control26;
        /// <summary>
        /// ClearItem button of each DgVal row, also overwritten once per row.
        /// </summary>
        private Fetch.WebControls.TextButton __control33;
        private System.Web.UI.WebControls.TableItemStyle __control34;
        private System.Web.UI.WebControls.TableItemStyle __control35;
        /// <summary>
        /// Narrow "clear" template column of DgVal.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control31;
        private System.Web.UI.WebControls.DataGridColumnCollection __control22;
        /// <summary>
        /// Server form that contains every control on the page except the leading and trailing
        /// literals added by __BuildControlTree.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// String resource shared by all instances. It is read once in the constructor and handed
        /// to SetStringResourcePointer in FrameworkInitialize, and the resource-based literals
        /// slice their markup out of it.
        /// </summary>
        private static object __stringResource;
        /// <summary>
        /// Dependency list shared by all instances, filled once and assigned to FileDependencies in
        /// FrameworkInitialize.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        /// <summary>
        /// The static setup runs only while __initialized is false, so the first construction pays
        /// for it and later requests skip straight to the timeout line.
        /// </summary>
        public paramruleform_aspx() {
            if ((global::ASPX.rule.param.paramruleform_aspx.__initialized == false)) {
                // The two numbers are passed to the runtime helper as they stand. The object it
                // returns must stay alive in the static, because every resource-based literal
                // built later reads through the pointer set from it.
                global::ASPX.rule.param.paramruleform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.rule.param.paramruleform_aspx), 3771, 239);
                // Lists the markup file, the user-control files and the assemblies this page is
                // built from.
                System.Collections.ArrayList __dependencies = new System.Collections.ArrayList();
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Rule\\Param\\ParamRuleForm.aspx");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Salary.Rule.DLL");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Common\\Expression\\ExpressionEditor.ascx");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Fetch.Common.DLL");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Common\\Time\\TimeModuleStyle2.ascx");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Common\\Field\\FieldSelect2.ascx");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Common\\Time\\TimeModule.ascx");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Rule\\RuleDataModule.ascx");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Salary.Common.DLL");
                // The list is published before the flag is set. Any instance that sees
                // __initialized as true therefore also finds __fileDependencies assigned.
                global::ASPX.rule.param.paramruleform_aspx.__fileDependencies = __dependencies;
                global::ASPX.rule.param.paramruleform_aspx.__initialized = true;
            }
            // Runs on every construction, not only the first. ScriptTimeout is in seconds, so
            // 30000000 is roughly 347 days (30000000 / 86400 ≈ 347.2).
            this.Server.ScriptTimeout = 30000000;
        }
        /// <summary>
        /// Returning false stops the framework from wiring Page_Load-style methods by name. Any
        /// page event handler must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        /// <summary>
        /// Base directory the framework uses to resolve relative and ~ paths for controls on this
        /// page, built from "Rule/Param" by the runtime helper. The toolbar image URLs start with
        /// "/", so they do not depend on it.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule/Param");
            }
        }
        /// <summary>
        /// Each builder follows the same pattern: create the control, store it in the inherited
        /// field, set ID and properties, then return it. __BuildControlForm1 adds the stored field,
        /// not the return value.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation1() {
            Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation1 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Save button ("保存" means save), with the same text and tooltip. The image path is rooted
        /// at the site root.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSave() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnSave = @__ctrl;
            @__ctrl.ID = "BtnSave";
            @__ctrl.Text = "保存";
            @__ctrl.CssClass = "btnImgInToolbar";
            @__ctrl.ImageUrl = "/images/save.png";
            @__ctrl.ToolTip = "保存";
            return @__ctrl;
        }
        
        /// <summary>
        /// "Save as" button; text and tooltip are both "另存为".
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSaveAs() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnSaveAs = @__ctrl;
            @__ctrl.ID = "BtnSaveAs";
            @__ctrl.CssClass = "btnImgInToolbar";
            @__ctrl.ImageUrl = "/images/saveas.png";
            @__ctrl.ToolTip = "另存为";
            @__ctrl.Text = "另存为";
            return @__ctrl;
        }
        
        /// <summary>
        /// "New" button; unlike Save, it sets no tooltip.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnNew() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnNew = @__ctrl;
            @__ctrl.ID = "BtnNew";
            @__ctrl.CssClass = "btnImgInToolbar";
            @__ctrl.ImageUrl = "/images/new.gif";
            @__ctrl.Text = "新建";
            return @__ctrl;
        }
        
        /// <summary>
        /// "Delete" button; it also sets no tooltip.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDelete() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnDelete = @__ctrl;
            @__ctrl.ID = "BtnDelete";
            @__ctrl.CssClass = "btnImgInToolbar";
            @__ctrl.ImageUrl = "/images/delete2.gif";
            @__ctrl.Text = "删除";
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControlToolBarSeparation2() {
            Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Text "人员类型" means personnel type; the tooltip asks the user to set the applicable
        /// personnel types.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnEtype() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnEtype = @__ctrl;
            @__ctrl.ID = "BtnEtype";
            @__ctrl.CssClass = "btnImgInToolbar";
            @__ctrl.ImageUrl = "/images/groupH16.png";
            @__ctrl.ToolTip = "设置适用的人员类型";
            @__ctrl.Text = "人员类型";
            return @__ctrl;
        }
        
        /// <summary>
        /// Text "基本" means basic; the tooltip says it edits the data of the calculation method the
        /// rule belongs to.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnRuleData() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnRuleData = @__ctrl;
            @__ctrl.ID = "BtnRuleData";
            @__ctrl.CssClass = "btnImgInToolbar";
            @__ctrl.ImageUrl = "/images/export.gif";
            @__ctrl.ToolTip = "修改所属计算方法的资料";
            @__ctrl.Text = "基本";
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControlToolBarSeparation3() {
            Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation3 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation3";
            return @__ctrl;
        }
        
        /// <summary>
        /// "Method description" button. Its CssClass is written "btnImgInToolBar", with a different
        /// case from the other toolbar buttons.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDescription() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnDescription = @__ctrl;
            @__ctrl.ID = "BtnDescription";
            @__ctrl.ToolTip = "方法说明";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "方法说明";
            @__ctrl.ImageUrl = "/images/alias.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Text is set to "版本" (version), and a literal "导出" (export) is then passed in as parsed
        /// content. The button type decides which of the two is rendered.
        /// </summary>
        private System.Web.UI.Control __BuildControlbtnExport() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.btnExport = @__ctrl;
            @__ctrl.ID = "btnExport";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "版本";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("导出"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Title label. The style string goes out as a raw HTML style attribute, while CssClass and
        /// Height are typed properties; the text itself comes only from the DataBinding handler.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblRuleName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LblRuleName = @__ctrl;
            @__ctrl.ID = "LblRuleName";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "PADDING-LEFT: 4px; Z-INDEX: 107; PADDING-TOP: 2px");
            @__ctrl.CssClass = "TitleText";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBindLblRuleName);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs only when DataBind reaches the label. PR and PR.Rule must already be set by then,
        /// otherwise the property chain throws a NullReferenceException.
        /// </summary>
        public void __DataBindLblRuleName(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.PR.Rule.RuleName);
        }
        
        /// <summary>
        /// InitializeAsUserControl attaches the time user control to this page before ID and Left
        /// are set, so its own child controls are initialized against the page.
        /// </summary>
        private System.Web.UI.Control __BuildControlTimeModule1() {
            ASPX.common.time.timemodulestyle2_ascx @__ctrl;
            @__ctrl = new ASPX.common.time.timemodulestyle2_ascx();
            this.TimeModule1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "TimeModule1";
            @__ctrl.Left = "0px";
            return @__ctrl;
        }
        
        /// <summary>
        /// Full-width button showing the rule's run condition. Its text and tooltip are filled only
        /// at binding time.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCondition() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnCondition = @__ctrl;
            @__ctrl.ID = "BtnCondition";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 107; TEXT-ALIGN: left");
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBindBtnCondition);
            return @__ctrl;
        }
        
        /// <summary>
        /// Text is "运行条件：" ("run condition:") followed by the translated PR.Condition.Exp. The
        /// tooltip is the SQL that PR.Condition.ToSql produces for a new WebContext built on this
        /// page, so the button shows the readable form and hovering shows the SQL. A null
        /// PR.Condition throws here.
        /// </summary>
        public void __DataBindBtnCondition(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = ((Fetch.WebControls.TextButton)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(("运行条件：" + this.translater.Translate(this.PR.Condition.Exp)));
            @__ctrl.ToolTip = System.Convert.ToString(this.PR.Condition.ToSql(new Salary.Common.Context.WebContext(this.Page)));
        }
        
        /// <summary>
        /// Parameter list. Each data source row supplies its display text from "Name" and its value
        /// from "ID". AutoPostBack posts the form as soon as the selection changes; the data source
        /// itself is assigned outside this builder.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlParam() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlParam = @__ctrl;
            @__ctrl.ID = "DdlParam";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 106");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("289px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataTextField = "Name";
            @__ctrl.DataValueField = "ID";
            @__ctrl.AutoPostBack = true;
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBindDdlParam);
            return @__ctrl;
        }
        
        /// <summary>
        /// Selects the item whose value equals PR.ParamID as a string. For example, a ParamID of 5
        /// selects the row whose ID field is 5.
        /// </summary>
        public void __DataBindDdlParam(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.DropDownList)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(@__ctrl.BindingContainer));
            @__ctrl.SelectedValue = System.Convert.ToString(this.PR.ParamID);
        }
        
        /// <summary>
        /// Option value "1", text "查询" (query). It is selected by default, and its text arrives as
        /// a parsed literal rather than through the Text property.
        /// </summary>
        private void __BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control3 = @__ctrl;
            @__ctrl.Value = "1";
            @__ctrl.Selected = true;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("查询"));
        }
        
        /// <summary>
        /// Option value "2", text "求和" (sum).
        /// </summary>
        private void __BuildControl__control4() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control4 = @__ctrl;
            @__ctrl.Value = "2";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("求和"));
        }
        
        /// <summary>
        /// Adds the two options in order, so index 0 is value "1" and index 1 is value "2". Each
        /// item is stored in its field before it is added.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            this.__BuildControl__control3();
            @__ctrl.Add(this.__control3);
            this.__BuildControl__control4();
            @__ctrl.Add(this.__control4);
        }
        
        /// <summary>
        /// Method-style list, 61px wide. Its items are fixed here rather than loaded from a data
        /// source, and binding only changes the selection.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlMethodStyle() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlMethodStyle = @__ctrl;
            @__ctrl.ID = "DdlMethodStyle";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 103");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("61px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control2(@__ctrl.Items);
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBindDdlMethodStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Casts the CallType enum to its int value and uses that as the selected value. For
        /// example, an underlying value of 2 becomes "2" and selects "求和"; 1 selects "查询".
        /// </summary>
        public void __DataBindDdlMethodStyle(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.DropDownList)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(@__ctrl.BindingContainer));
            @__ctrl.SelectedValue = System.Convert.ToString(((int)(this.PR.CallType)));
        }
        
        /// <summary>
        /// These style helpers edit a style object that already belongs to the grid or column
        /// passed in; they create nothing themselves.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control6(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            // Font size for DgDiv rows in edit mode.
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control7(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Header style of the Name column. The column-level 150px width and class are applied on
        /// top of the grid-wide header style.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Item style of the Name column, also 150px wide, so the header and the cells line up.
        /// </summary>
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Bound column reading "Name" from each DgDiv data item with the header "标题栏" (title
        /// column). An item without a Name property makes binding fail.
        /// </summary>
        private void __BuildControl__control10() {
            System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control10 = @__ctrl;
            @__ctrl.DataField = "Name";
            @__ctrl.HeaderText = "标题栏";
            this.__BuildControl__control11(@__ctrl.HeaderStyle);
            this.__BuildControl__control12(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// The row template builds this button once per row. Every row gets the ID "Textbutton1",
        /// which does not clash because each DataGridItem is its own naming container.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control15() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.__control15 = @__ctrl;
            @__ctrl.ID = "Textbutton1";
            @__ctrl.CssClass = "button";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("NAME", "Textbutton1");
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control15);
            return @__ctrl;
        }
        
        /// <summary>
        /// The container must be a DataGridItem, and its DataItem must be an Expression object; any
        /// other type throws an InvalidCastException. The tooltip is that expression's SQL from
        /// ToSql. The text is its "Exp" value translated by ExpressionEditor1.Translater.
        /// ExpressionEditor1 is added to the form after the grids, but binding runs only after the
        /// whole tree exists, so the field is already assigned by then.
        /// </summary>
        public void __DataBind__control15(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = ((Fetch.WebControls.TextButton)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(@__ctrl.BindingContainer));
            Container = ((System.Web.UI.WebControls.DataGridItem)(BindingContainer));
            @__ctrl.ToolTip = System.Convert.ToString(((Salary.Common.Expression.Expression)(System.Web.UI.DataBinder.Eval(Container, "DataItem"))).ToSql(new Salary.Common.Context.WebContext(this.Page)));
            @__ctrl.Text = System.Convert.ToString(this.ExpressionEditor1.Translater.Translate(System.Web.UI.DataBinder.Eval(Container.DataItem, "Exp").ToString()));
        }
        
        private void __BuildControl__control14(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control15();
            @__parser.AddParsedSubObject(this.__control15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Column headed "项目" (item). Its template delegate gives each row its own freshly built
        /// button.
        /// </summary>
        private void __BuildControl__control13() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control13 = @__ctrl;
            @__ctrl.HeaderText = "项目";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control14));
            this.__BuildControl__control16(@__ctrl.HeaderStyle);
            this.__BuildControl__control17(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Column order sets the cell indexes: index 0 is the Name column and index 1 is the
        /// expression button column.
        /// </summary>
        private void __BuildControl__control9(System.Web.UI.WebControls.DataGridColumnCollection @__ctrl) {
            this.__BuildControl__control10();
            @__ctrl.Add(this.__control10);
            this.__BuildControl__control13();
            @__ctrl.Add(this.__control13);
        }
        
        /// <summary>
        /// AutoGenerateColumns is false, so only the two columns added by __BuildControl__control9
        /// appear, whatever properties the data items have.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgDiv() {
            System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgDiv = @__ctrl;
            @__ctrl.ID = "DgDiv";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellSpacing = 0;
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.CellPadding = 2;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control5(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control6(@__ctrl.EditItemStyle);
            this.__BuildControl__control7(@__ctrl.ItemStyle);
            this.__BuildControl__control8(@__ctrl.HeaderStyle);
            this.__BuildControl__control9(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// DgVal's style helpers repeat DgDiv's classes and sizes, so the two grids look alike.
        /// </summary>
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// The value column's header is 150px wide, but __BuildControl__control25 sets no width on
        /// its cells, unlike DgDiv's Name column.
        /// </summary>
        private void __BuildControl__control24(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control25(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Bound column reading "Text" from each DgVal item with the header "值" (value). The same
        /// items must also expose Value, which the SetItem button reads.
        /// </summary>
        private void __BuildControl__control23() {
            System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control23 = @__ctrl;
            @__ctrl.DataField = "Text";
            @__ctrl.HeaderText = "值";
            this.__BuildControl__control24(@__ctrl.HeaderStyle);
            this.__BuildControl__control25(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// The CommandName "SetItem" is what tells this row button apart from the ClearItem button
        /// in the next column when the row's command is handled. The ButtonClass attribute is
        /// rendered exactly as given.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control28() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.__control28 = @__ctrl;
            @__ctrl.ID = "TextButton3";
            @__ctrl.CssClass = "button";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("NAME", "Textbutton1");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ButtonClass", "button");
            @__ctrl.CommandName = "SetItem";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control28);
            return @__ctrl;
        }
        
        /// <summary>
        /// Text comes from the "DataItem.Value" evaluation path. For example, an item whose Value
        /// is 3 shows "3", and a null Value gives an empty string because Convert.ToString of a
        /// null object returns empty.
        /// </summary>
        public void __DataBind__control28(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = ((Fetch.WebControls.TextButton)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(@__ctrl.BindingContainer));
            Container = ((System.Web.UI.WebControls.DataGridItem)(BindingContainer));
            @__ctrl.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Value"));
        }
        
        /// <summary>
        /// Per-row template body for the SetItem column: whitespace literal, button, whitespace
        /// literal.
        /// </summary>
        private void __BuildControl__control27(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control28();
            @__parser.AddParsedSubObject(this.__control28);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control29(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control30(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// This column is also headed "项目", the same header as DgDiv's expression column.
        /// </summary>
        private void __BuildControl__control26() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control26 = @__ctrl;
            @__ctrl.HeaderText = "项目";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control27));
            this.__BuildControl__control29(@__ctrl.HeaderStyle);
            this.__BuildControl__control30(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// The text "Q" is styled with the Wingdings 2 font, so it shows as a glyph of that font.
        /// With no DataBinding handler attached, the button is identical in every row and only its
        /// CommandName "ClearItem" tells it apart.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control33() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.__control33 = @__ctrl;
            @__ctrl.ID = "Textbutton2";
            @__ctrl.Text = "Q";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 2';");
            @__ctrl.CssClass = "button";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("NAME", "Textbutton1");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ButtonClass", "button");
            @__ctrl.CommandName = "ClearItem";
            return @__ctrl;
        }
        
        /// <summary>
        /// Per-row template body for the clear column.
        /// </summary>
        private void __BuildControl__control32(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control33();
            @__parser.AddParsedSubObject(this.__control33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control34(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control35(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Column headed "清除" (clear). The 22px width is set directly on ItemStyle, and
        /// __BuildControl__control35 then adds the CssClass to that same ItemStyle object, so both
        /// settings are kept.
        /// </summary>
        private void __BuildControl__control31() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control31 = @__ctrl;
            @__ctrl.HeaderText = "清除";
            @__ctrl.ItemStyle.Width = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control32));
            this.__BuildControl__control34(@__ctrl.HeaderStyle);
            this.__BuildControl__control35(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Column indexes of DgVal are 0 for Text, 1 for SetItem and 2 for ClearItem.
        /// </summary>
        private void __BuildControl__control22(System.Web.UI.WebControls.DataGridColumnCollection @__ctrl) {
            this.__BuildControl__control23();
            @__ctrl.Add(this.__control23);
            this.__BuildControl__control26();
            @__ctrl.Add(this.__control26);
            this.__BuildControl__control31();
            @__ctrl.Add(this.__control31);
        }
        
        /// <summary>
        /// DgVal has the same layout settings as DgDiv, plus an explicit Visible = true.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgVal() {
            System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgVal = @__ctrl;
            @__ctrl.ID = "DgVal";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105");
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellSpacing = 0;
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.CellPadding = 2;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = true;
            this.__BuildControl__control18(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control19(@__ctrl.EditItemStyle);
            this.__BuildControl__control20(@__ctrl.ItemStyle);
            this.__BuildControl__control21(@__ctrl.HeaderStyle);
            this.__BuildControl__control22(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Field-selection user control. It starts hidden and is placed with a z-index of "400",
        /// passed as a string.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlFieldSelect() {
            ASPX.common.field.fieldselect2_ascx @__ctrl;
            @__ctrl = new ASPX.common.field.fieldselect2_ascx();
            this.PnlFieldSelect = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "PnlFieldSelect";
            @__ctrl.Visible = false;
            @__ctrl.ZIndex = "400";
            return @__ctrl;
        }
        
        /// <summary>
        /// Rule-data user control, also hidden at start with z-index "400".
        /// </summary>
        private System.Web.UI.Control __BuildControlRuleDataModule1() {
            ASPX.rule.ruledatamodule_ascx @__ctrl;
            @__ctrl = new ASPX.rule.ruledatamodule_ascx();
            this.RuleDataModule1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "RuleDataModule1";
            @__ctrl.Visible = false;
            @__ctrl.ZIndex = "400";
            return @__ctrl;
        }
        
        /// <summary>
        /// Modal dialog control, hidden at start.
        /// </summary>
        private System.Web.UI.Control __BuildControlModalDialog1() {
            Fetch.WebControls.ModalDialog @__ctrl;
            @__ctrl = new Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = @__ctrl;
            @__ctrl.ID = "ModalDialog1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// The expression editor is hidden but still built and initialized, so its Translater can
        /// be used by DgDiv's row binding even while the editor is invisible.
        /// </summary>
        private System.Web.UI.Control __BuildControlExpressionEditor1() {
            ASPX.common.expression.expressioneditor_ascx @__ctrl;
            @__ctrl = new ASPX.common.expression.expressioneditor_ascx();
            this.ExpressionEditor1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ExpressionEditor1";
            @__ctrl.Visible = false;
            @__ctrl.ZIndex = "400";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the post-back form. The order of the AddParsedSubObject calls is the render
        /// order, so a new control must be inserted at the point in the markup where it belongs.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the toolbar span that holds the buttons and separators.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<SPAN class=\"ToolBarContainer\">\r\n\t\t\t\t"));
            this.__BuildControlToolBarSeparation1();
            @__parser.AddParsedSubObject(this.ToolBarSeparation1);
            this.__BuildControlBtnSave();
            @__parser.AddParsedSubObject(this.BtnSave);
            this.__BuildControlBtnSaveAs();
            @__parser.AddParsedSubObject(this.BtnSaveAs);
            this.__BuildControlBtnNew();
            @__parser.AddParsedSubObject(this.BtnNew);
            this.__BuildControlBtnDelete();
            @__parser.AddParsedSubObject(this.BtnDelete);
            this.__BuildControlToolBarSeparation2();
            @__parser.AddParsedSubObject(this.ToolBarSeparation2);
            this.__BuildControlBtnEtype();
            @__parser.AddParsedSubObject(this.BtnEtype);
            this.__BuildControlBtnRuleData();
            @__parser.AddParsedSubObject(this.BtnRuleData);
            this.__BuildControlToolBarSeparation3();
            @__parser.AddParsedSubObject(this.ToolBarSeparation3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.__BuildControlBtnDescription();
            @__parser.AddParsedSubObject(this.BtnDescription);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.__BuildControlbtnExport();
            @__parser.AddParsedSubObject(this.btnExport);
            // Resource literals take consecutive slices of the shared string: this one covers
            // 0–378, the next starts at 378 with length 334 and so ends at 712, and the later ones
            // start at 712, 1024 and 1297.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 378, true));
            this.__BuildControlLblRuleName();
            @__parser.AddParsedSubObject(this.LblRuleName);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(378, 334, true));
            this.__BuildControlTimeModule1();
            @__parser.AddParsedSubObject(this.TimeModule1);
            // Closes the title row and opens the full-width row that holds the condition button.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr width=\"100%\">\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 5px; PADDING-LEFT: 5px\" vAlign=\"middle\" align=\"center\" width=\"100%\"\r\n\t\t\t\t\t\tcolSpan=\"2\" height=\"30\">"));
            this.__BuildControlBtnCondition();
            @__parser.AddParsedSubObject(this.BtnCondition);
            // Slice 712 + 312 ends at 1024, where the next slice begins.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(712, 312, false));
            this.__BuildControlDdlParam();
            @__parser.AddParsedSubObject(this.DdlParam);
            // Slice 1024 + 273 ends at 1297, the offset used in __BuildControlTree.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1024, 273, false));
            this.__BuildControlDdlMethodStyle();
            @__parser.AddParsedSubObject(this.DdlMethodStyle);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td style=\"PADDING-RIGHT: 5px; PADDING-LEFT: 5px\" vAlign=\"top\" align=\"left\" width=\"55%\">\r\n\t\t\t\t\t\t\t\t\t"));
            // DgDiv sits in the 55% left cell and DgVal in the 45% right cell of the same row.
            this.__BuildControlDgDiv();
            @__parser.AddParsedSubObject(this.DgDiv);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t<td style=\"PADDING-RIGHT: 5px; PADDING-LEFT: 5px\" vAlign=\"top\" align=\"left\" width=\"45%\">"));
            this.__BuildControlDgVal();
            @__parser.AddParsedSubObject(this.DgVal);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t</table>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t\t"));
            // The hidden user controls and the dialog are added after the main table closes,
            // outside the layout table.
            this.__BuildControlPnlFieldSelect();
            @__parser.AddParsedSubObject(this.PnlFieldSelect);
            this.__BuildControlRuleDataModule1();
            @__parser.AddParsedSubObject(this.RuleDataModule1);
            this.__BuildControlModalDialog1();
            @__parser.AddParsedSubObject(this.ModalDialog1);
            this.__BuildControlExpressionEditor1();
            @__parser.AddParsedSubObject(this.ExpressionEditor1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page root: a resource literal for the markup before the form, the form
        /// itself, and a literal that closes body and html.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Last slice: 1297 + 647 = 1944, which matches the length given to
            // SetStringResourcePointer.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1297, 647, false));
            this.__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// Order matters here. The string pointer must be set before the tree is built, because the
        /// resource literals read from it; the dependencies and the view-state MAC setting follow.
        /// </summary>
        protected override void FrameworkInitialize() {
            // 1944 is where the final slice ends (1297 + 647), so every
            // CreateResourceBasedLiteralControl range falls inside it.
            base.SetStringResourcePointer(global::ASPX.rule.param.paramruleform_aspx.__stringResource, 1944);
            this.__BuildControlTree(this);
            this.FileDependencies = global::ASPX.rule.param.paramruleform_aspx.__fileDependencies;
            // Turns on the view-state MAC check for this page, whatever the application
            // configuration says.
            this.EnableViewStateMac = true;
        }
        /// <summary>
        /// Returns a fixed constant rather than computing a hash, so the value stays the same
        /// across application restarts.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1834556214;
        }
        /// <summary>
        /// Set to true by the first constructor once the string resource and dependency list are
        /// stored.
        /// </summary>
        private static bool __initialized = false;
        #endregion    
    }
}
