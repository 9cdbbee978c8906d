/*
 * Builds the whole control tree of the extended-property rule page and fills in the page's layout,
 * toolbar and editors on top of the behaviour inherited from ExtPropertyRuleForm. On the first
 * construction the constructor loads a shared string resource and a list of dependency paths into
 * static fields, and every later instance reuses them. FrameworkInitialize then points the page at
 * that resource, calls __BuildControlTree, which calls __BuildControlForm1, which calls one
 * builder per control, and finally attaches the dependencies and turns on view-state signing. Each
 * builder creates one control, stores it in the field of the same name, sets its properties and
 * returns it. The caller adds the controls in document order, so the order of the calls is the
 * render order.
 */
#pragma warning disable 1591

namespace ASPX.rule.extproperty
{
    
    
    /// <summary>
    ///extpropertyruleform 的类。
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class extpropertyruleform_aspx : global::Salary.Web.Rule.ExtProperty.ExtPropertyRuleForm, global::System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// The six ListItem fields __control3 to __control8 hold the options of the drdAccessMode
        /// drop-down list, and they are filled by __BuildControl__control3 to
        /// __BuildControl__control8.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem @__control3;
        
        private global::System.Web.UI.WebControls.ListItem @__control4;
        
        private global::System.Web.UI.WebControls.ListItem @__control5;
        
        private global::System.Web.UI.WebControls.ListItem @__control6;
        
        private global::System.Web.UI.WebControls.ListItem @__control7;
        
        private global::System.Web.UI.WebControls.ListItem @__control8;
        
        private global::System.Web.UI.WebControls.ListItemCollection @__control2;
        
        /// <summary>
        /// The page's single server-side form; __BuildControlForm1 assigns it, and every
        /// interactive control on the page is added inside it.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Holds the page's shared string resource, read once per application domain in the
        /// constructor. Both SetStringResourcePointer and CreateResourceBasedLiteralControl read
        /// from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the shared list of paths loaded once in the constructor. FrameworkInitialize hands
        /// this same list to every instance as FileDependencies.
        /// </summary>
        private static global::System.Collections.ArrayList @__fileDependencies;
        
        /// <summary>
        ///extpropertyruleform 的构造函数。
        ///</summary>
        public extpropertyruleform_aspx() {
            // Only the first construction fills the two static fields, and __initialized is set
            // last so the check stays true until then. Every later instance skips the block and
            // reuses the stored resource and list.
            if ((global::ASPX.rule.extproperty.extpropertyruleform_aspx.@__initialized == false)) {
                global::ASPX.rule.extproperty.extpropertyruleform_aspx.@__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.rule.extproperty.extpropertyruleform_aspx), 3771, 231);
                // The list is created with capacity 12 and receives 11 paths, so it never has to
                // grow.
                global::System.Collections.ArrayList @__dependencies = new global::System.Collections.ArrayList(12);
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\bin\Salary.Rule.DLL");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Common\Expression\ExpressionEditor.ascx");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\bin\Fetch.Common.DLL");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Common\Time\TimeModuleStyle2.ascx");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Rule\ExtProperty\ExtPropertyRuleForm.aspx");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\bin\Fetch.WebControls.DLL");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Common\Field\FieldSelect2.ascx");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Common\Time\TimeModule.ascx");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Rule\RuleDataModule.ascx");
                @__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\bin\Salary.Common.DLL");
                global::ASPX.rule.extproperty.extpropertyruleform_aspx.@__fileDependencies = @__dependencies;
                global::ASPX.rule.extproperty.extpropertyruleform_aspx.@__initialized = true;
            }
            // HttpServerUtility.ScriptTimeout is in seconds, so 30,000,000 seconds is about 347
            // days. A request to this page is therefore in effect never cut off by the request
            // timeout. It is set on every instance, outside the one-time block.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        ///获取一个值，该值指示是否应通过调用 AutoHandlers 来连接页事件。
        ///</summary>
        protected override bool SupportAutoEvents {
            // Returning false means methods such as Page_Load are not bound to page events by
            // their names. Only handlers that are subscribed explicitly run.
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs in this page and its child controls resolve against the virtual path that
        /// the helper returns for "Rule/ExtProperty".
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule/ExtProperty");
            }
        }

        /// <summary>
        /// The separator builders (Toolbarseparation5 to Toolbarseparation8) only create the
        /// separator and set its ID. Their position between the buttons comes entirely from the
        /// order of the calls in __BuildControlForm1.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlToolbarseparation5() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation5 = @__ctrl;
            @__ctrl.ID = "Toolbarseparation5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Each toolbar button builder creates an ImageTextButton with the shared "btnImgInToolBar"
        /// CSS class, a label, an icon URL and a tooltip. The button is stored in the inherited
        /// field, so code in the base class can attach its click handling to it. The icon paths
        /// start with "/", so they resolve from the site root, not from TemplateSourceDirectory.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlbtnSave() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.btnSave = @__ctrl;
            @__ctrl.ID = "btnSave";
            @__ctrl.Text = "保存";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/save.png";
            @__ctrl.ToolTip = "保存";
            return @__ctrl;
        }
        
        /// <summary>
        /// The "save as" button is built like btnSave but has its own ID, label and icon. The base
        /// class therefore sees the two buttons as separate controls.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlbtnSaveAs() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.btnSaveAs = @__ctrl;
            @__ctrl.ID = "btnSaveAs";
            @__ctrl.Text = "另存为";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/saveas.png";
            @__ctrl.ToolTip = "另存为";
            return @__ctrl;
        }
        
        /// <summary>
        /// The "new" button sets its text last, after the tooltip. The order of property
        /// assignments on these buttons has no effect on the result.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlbtnNew() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.btnNew = @__ctrl;
            @__ctrl.ID = "btnNew";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/new.gif";
            @__ctrl.ToolTip = "新建";
            @__ctrl.Text = "新建";
            return @__ctrl;
        }
        
        /// <summary>
        /// The delete button's tooltip names what is deleted, an extended property, while its label
        /// is only "删除".
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlbtnDelete() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.btnDelete = @__ctrl;
            @__ctrl.ID = "btnDelete";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/delete2.gif";
            @__ctrl.ToolTip = "删除扩展属性";
            @__ctrl.Text = "删除";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlToolbarseparation6() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation6 = @__ctrl;
            @__ctrl.ID = "Toolbarseparation6";
            return @__ctrl;
        }
        
        /// <summary>
        /// The "人员类型" button sets which employee types apply. It is grouped with btnRule between
        /// separators 6 and 7.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlbtnEtype() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.btnEtype = @__ctrl;
            @__ctrl.ID = "btnEtype";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/groupH16.png";
            @__ctrl.ToolTip = "设置适用的人员类型";
            @__ctrl.Text = "人员类型";
            return @__ctrl;
        }
        
        /// <summary>
        /// The btnRule button edits the details of the calculation method this property belongs to.
        /// It is labelled "基本" but reuses the export icon.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlbtnRule() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.btnRule = @__ctrl;
            @__ctrl.ID = "btnRule";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/export.gif";
            @__ctrl.ToolTip = "修改所属计算方法的资料";
            @__ctrl.Text = "基本";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlToolbarseparation7() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation7 = @__ctrl;
            @__ctrl.ID = "Toolbarseparation7";
            return @__ctrl;
        }
        
        /// <summary>
        /// The button that appends one extended item row. Its result would show in the ExtPItems
        /// table built further down.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlbtnAddOneExt() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.btnAddOneExt = @__ctrl;
            @__ctrl.ID = "btnAddOneExt";
            @__ctrl.Text = "增加一条扩展项目";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ToolTip = "新增一条扩展项目";
            @__ctrl.ImageUrl = "/images/edit.gif";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlToolbarseparation8() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation8 = @__ctrl;
            @__ctrl.ID = "Toolbarseparation8";
            return @__ctrl;
        }
        
        /// <summary>
        /// The method-description button is the last image button, and it is placed after separator
        /// 8.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnDescription() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnDescription = @__ctrl;
            @__ctrl.ID = "BtnDescription";
            @__ctrl.ToolTip = "方法说明";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "方法说明";
            @__ctrl.ImageUrl = "/images/alias.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// A TextButton, not an ImageTextButton, so it has no icon. It is given both Text "版本" and
        /// a child literal "导出". How the two combine when rendered is decided by TextButton.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlbtnExport() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.btnExport = @__ctrl;
            @__ctrl.ID = "btnExport";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "版本";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("导出"));
            return @__ctrl;
        }
        
        /// <summary>
        /// The title label is absolutely positioned at 8px,29px and is 244px wide. Its text is not
        /// set here, so it renders empty until other code fills it.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLblRuleName() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.LblRuleName = @__ctrl;
            @__ctrl.ID = "LblRuleName";
            @__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 8px; POSITION: absolute; TOP: 29px";
            @__ctrl.CssClass = "TitleText";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("18px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("244px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The table selector sits at 75px,45px, to the right of the "选择表名:" caption that is added
        /// right after it. Its items are not set here.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControldrdTable() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.drdTable = @__ctrl;
            @__ctrl.ID = "drdTable";
            @__ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 75px; POSITION: absolute; TOP: 45px; TEXT-ALIGN: left";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("176px", global::System.Globalization.CultureInfo.InvariantCulture);
            // With AutoPostBack on, changing the selected table posts the form back at once.
            // drdAccessMode does not do this, so its choice is only sent with the next postback.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Each access-mode option builder sets Value explicitly and passes the display text as a
        /// parsed literal. ListItem takes that literal as its Text. For example, value "1" shows
        /// "求和,没有时清零".
        /// </summary>
        private void @__BuildControl__control3() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.@__control3 = @__ctrl;
            @__ctrl.Value = "1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("求和,没有时清零"));
        }
        
        private void @__BuildControl__control4() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.@__control4 = @__ctrl;
            @__ctrl.Value = "2";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("键最大时值,没有时清零"));
        }
        
        private void @__BuildControl__control5() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.@__control5 = @__ctrl;
            @__ctrl.Value = "3";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("键最小时值,没有时清零"));
        }
        
        private void @__BuildControl__control6() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.@__control6 = @__ctrl;
            @__ctrl.Value = "4";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("求和"));
        }
        
        private void @__BuildControl__control7() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.@__control7 = @__ctrl;
            @__ctrl.Value = "5";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("键最大时值"));
        }
        
        private void @__BuildControl__control8() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.@__control8 = @__ctrl;
            @__ctrl.Value = "6";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("键最小时值"));
        }
        
        /// <summary>
        /// Adds the six options in a fixed order, so the item at index i has value i+1. For
        /// example, SelectedIndex 3 gives value "4" ("求和"). Options 1–3 are the variants of 4–6
        /// that also clear the value to zero when nothing matches. Inserting or reordering items
        /// changes that index-to-value mapping.
        /// </summary>
        private void @__BuildControl__control2(global::System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            this.@__BuildControl__control3();
            @__ctrl.Add(this.@__control3);
            this.@__BuildControl__control4();
            @__ctrl.Add(this.@__control4);
            this.@__BuildControl__control5();
            @__ctrl.Add(this.@__control5);
            this.@__BuildControl__control6();
            @__ctrl.Add(this.@__control6);
            this.@__BuildControl__control7();
            @__ctrl.Add(this.@__control7);
            this.@__BuildControl__control8();
            @__ctrl.Add(this.@__control8);
        }
        
        /// <summary>
        /// The access-mode list sits 20px below drdTable and is just as wide, at 176px. Its items
        /// are filled in place through its Items collection, not assigned as a new collection.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControldrdAccessMode() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.drdAccessMode = @__ctrl;
            @__ctrl.ID = "drdAccessMode";
            @__ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 75px; POSITION: absolute; TOP: 65px; TEXT-ALIGN: left";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("176px", global::System.Globalization.CultureInfo.InvariantCulture);
            this.@__BuildControl__control2(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// A multi-line text box 211px wide for the extended property's name. MultiLine renders a
        /// textarea, so the text can wrap over the 34px height.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTxtExtPropertyName() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.TxtExtPropertyName = @__ctrl;
            @__ctrl.ID = "TxtExtPropertyName";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 41px; POSITION: absolute; TOP: 87px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("34px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("211px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            return @__ctrl;
        }
        
        /// <summary>
        /// Embeds the time-module user control. InitializeAsUserControl(this.Page) is called right
        /// after construction, before any property is set, so the child can use the page it belongs
        /// to.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTimeModule1() {
            ASPX.common.time.timemodulestyle2_ascx @__ctrl;
            @__ctrl = new ASPX.common.time.timemodulestyle2_ascx();
            this.TimeModule1 = @__ctrl;
            this.TimeModule1.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "TimeModule1";
            @__ctrl.Top = "px";
            @__ctrl.Left = "0px";
            return @__ctrl;
        }
        
        /// <summary>
        /// BtnCondition and BtnFilet are full-width, 25px-high text buttons. Each fills its own
        /// table row and is stored for the base class to handle. Neither sets Text here.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnCondition() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnCondition = @__ctrl;
            @__ctrl.ID = "BtnCondition";
            @__ctrl.Attributes["style"] = "MARGIN-LEFT: -1px; TEXT-ALIGN: left";
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlBtnFilet() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnFilet = @__ctrl;
            @__ctrl.ID = "BtnFilet";
            @__ctrl.Attributes["style"] = "MARGIN-LEFT: -1px; TEXT-ALIGN: left";
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The table of extended items gets no rows here. Any rows come from code elsewhere, for
        /// example when btnAddOneExt is used.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlExtPItems() {
            global::System.Web.UI.WebControls.Table @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Table();
            this.ExtPItems = @__ctrl;
            @__ctrl.ID = "ExtPItems";
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellPadding = 2;
            @__ctrl.CellSpacing = 0;
            return @__ctrl;
        }
        
        /// <summary>
        /// The field picker is hidden at first and given z-index 210. That puts it above the
        /// expression editors at 200 whenever both are shown.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlFieldSelect() {
            ASPX.common.field.fieldselect2_ascx @__ctrl;
            @__ctrl = new ASPX.common.field.fieldselect2_ascx();
            this.FieldSelect = @__ctrl;
            this.FieldSelect.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "FieldSelect";
            @__ctrl.ZIndex = "210";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// The two expression editors are built with identical settings, both hidden at 10px,10px
        /// with z-index 200. They differ only by ID, so code has to pick one by its field.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlExpressionEditor2() {
            ASPX.common.expression.expressioneditor_ascx @__ctrl;
            @__ctrl = new ASPX.common.expression.expressioneditor_ascx();
            this.ExpressionEditor2 = @__ctrl;
            this.ExpressionEditor2.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ExpressionEditor2";
            @__ctrl.Left = "10px";
            @__ctrl.ZIndex = "200";
            @__ctrl.Visible = false;
            @__ctrl.Top = "10px";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlExpressionEditor1() {
            ASPX.common.expression.expressioneditor_ascx @__ctrl;
            @__ctrl = new ASPX.common.expression.expressioneditor_ascx();
            this.ExpressionEditor1 = @__ctrl;
            this.ExpressionEditor1.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ExpressionEditor1";
            @__ctrl.Left = "10px";
            @__ctrl.ZIndex = "200";
            @__ctrl.Visible = false;
            @__ctrl.Top = "10px";
            return @__ctrl;
        }
        
        /// <summary>
        /// The modal dialog and RuleDataModule1 both start hidden. They are part of the tree on
        /// every request but only render once something sets Visible to true.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlModalDialog1() {
            global::Fetch.WebControls.ModalDialog @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = @__ctrl;
            @__ctrl.ID = "ModalDialog1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlRuleDataModule1() {
            ruledatamodule_ascx @__ctrl;
            @__ctrl = new ruledatamodule_ascx();
            this.RuleDataModule1 = @__ctrl;
            this.RuleDataModule1.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "RuleDataModule1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// DelPE, ShowPro and ShowExpr are hidden inputs with no starting value. They carry values
        /// between the browser and the server on postback.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlDelPE() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.DelPE = @__ctrl;
            @__ctrl.ID = "DelPE";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "DelPE";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlShowPro() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ShowPro = @__ctrl;
            @__ctrl.ID = "ShowPro";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "ShowPro";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlShowExpr() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ShowExpr = @__ctrl;
            @__ctrl.ID = "ShowExpr";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "ShowExpr";
            return @__ctrl;
        }
        
        /// <summary>
        /// The scroll-position hidden field starts at "0", so without a posted value the grid
        /// starts at the top.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControldgGridScroll() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.dgGridScroll = @__ctrl;
            @__ctrl.ID = "dgGridScroll";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Value = "0";
            @__ctrl.Name = "GridScroll";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form and its children in document order, mixing literal HTML fragments with
        /// the controls built above. Each builder call has to come before the AddParsedSubObject
        /// call that reads the field it fills. Otherwise a null would be added.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The toolbar's opening span is a literal. The buttons and separators that follow
            // render inside it, and the matching close comes later from the resource text.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t<span class=\"ToolBarContainer\">\r\n\t\t\t\t"));
            this.@__BuildControlToolbarseparation5();
            @__parser.AddParsedSubObject(this.Toolbarseparation5);
            this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(this.btnSave);
            this.@__BuildControlbtnSaveAs();
            @__parser.AddParsedSubObject(this.btnSaveAs);
            this.@__BuildControlbtnNew();
            @__parser.AddParsedSubObject(this.btnNew);
            this.@__BuildControlbtnDelete();
            @__parser.AddParsedSubObject(this.btnDelete);
            this.@__BuildControlToolbarseparation6();
            @__parser.AddParsedSubObject(this.Toolbarseparation6);
            this.@__BuildControlbtnEtype();
            @__parser.AddParsedSubObject(this.btnEtype);
            this.@__BuildControlbtnRule();
            @__parser.AddParsedSubObject(this.btnRule);
            this.@__BuildControlToolbarseparation7();
            @__parser.AddParsedSubObject(this.Toolbarseparation7);
            this.@__BuildControlbtnAddOneExt();
            @__parser.AddParsedSubObject(this.btnAddOneExt);
            this.@__BuildControlToolbarseparation8();
            @__parser.AddParsedSubObject(this.Toolbarseparation8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlBtnDescription();
            @__parser.AddParsedSubObject(this.BtnDescription);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            this.@__BuildControlbtnExport();
            @__parser.AddParsedSubObject(this.btnExport);
            // Takes the first slice of the string resource, offset 0 and length 370, as literal
            // markup. The slices used across the page follow each other without gaps: 0+370=370,
            // 370+550=920, 920+485=1405, 1405+1578=2983, and 2983+329=3312.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 370, true));
            this.@__BuildControlLblRuleName();
            @__parser.AddParsedSubObject(this.LblRuleName);
            this.@__BuildControldrdTable();
            @__parser.AddParsedSubObject(this.drdTable);
            // The "选择表名:" caption is plain HTML, not a server control, so server code cannot
            // change it.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t<DIV class=\"TextStyle\" style=\"DISPLAY: inline; Z-INDEX: 104; LEFT: 11px; WIDTH: 59px; POSITION: absolute; TOP: 48px; HEIGHT: 16px\"\r\n\t\t\t\t\t\t\t\t\t\t\tms_positioning=\"FlowLayout\">选择表名:</DIV>\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.@__BuildControldrdAccessMode();
            @__parser.AddParsedSubObject(this.drdAccessMode);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t<DIV class=\"TextStyle\" style=\"DISPLAY: inline; Z-INDEX: 104; LEFT: 11px; WIDTH: 59px; POSITION: absolute; TOP: 68px; HEIGHT: 16px\"\r\n\t\t\t\t\t\t\t\t\t\t\tms_positioning=\"FlowLayout\">处理方式:</DIV>\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.@__BuildControlTxtExtPropertyName();
            @__parser.AddParsedSubObject(this.TxtExtPropertyName);
            // The next slice starts at offset 370, where the one at the start of the form ended,
            // and runs for 550.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(370, 550, false));
            this.@__BuildControlTimeModule1();
            @__parser.AddParsedSubObject(this.TimeModule1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t<td colSpan=\"2\" height=\"25\">"));
            this.@__BuildControlBtnCondition();
            @__parser.AddParsedSubObject(this.BtnCondition);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t<td align=\"left\" colSpan=\"2\" height=\"25\">"));
            this.@__BuildControlBtnFilet();
            @__parser.AddParsedSubObject(this.BtnFilet);
            // This slice starts at offset 920, which is 370+550, and is 485 long. It ends at 1405,
            // where __BuildControlTree's first slice begins.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(920, 485, true));
            this.@__BuildControlExtPItems();
            @__parser.AddParsedSubObject(this.ExtPItems);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t</TBODY>\r\n\t\t\t</TABLE>\r\n\t\t\t"));
            // The overlay controls (field picker, both expression editors, dialog and data module)
            // are added after the main table, so they come later in the markup. Their z-index
            // values also keep them on top.
            this.@__BuildControlFieldSelect();
            @__parser.AddParsedSubObject(this.FieldSelect);
            this.@__BuildControlExpressionEditor2();
            @__parser.AddParsedSubObject(this.ExpressionEditor2);
            this.@__BuildControlExpressionEditor1();
            @__parser.AddParsedSubObject(this.ExpressionEditor1);
            this.@__BuildControlModalDialog1();
            @__parser.AddParsedSubObject(this.ModalDialog1);
            this.@__BuildControlRuleDataModule1();
            @__parser.AddParsedSubObject(this.RuleDataModule1);
            this.@__BuildControlDelPE();
            @__parser.AddParsedSubObject(this.DelPE);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.@__BuildControlShowPro();
            @__parser.AddParsedSubObject(this.ShowPro);
            this.@__BuildControlShowExpr();
            @__parser.AddParsedSubObject(this.ShowExpr);
            this.@__BuildControldgGridScroll();
            @__parser.AddParsedSubObject(this.dgGridScroll);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Places Form1 between a leading slice (offset 1405, length 1578) and a trailing slice
        /// (offset 2983, length 329). These two slices hold the page markup outside the form.
        /// </summary>
        private void @__BuildControlTree(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1405, 1578, false));
            this.@__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2983, 329, true));
        }
        
        /// <summary>
        /// The string resource pointer has to be set before the tree is built, because every
        /// CreateResourceBasedLiteralControl call reads from it. FileDependencies is assigned the
        /// shared static list, not a copy.
        /// </summary>
        protected override void FrameworkInitialize() {
            // The length 3312 matches the end of the last slice used (2983+329), so every slice
            // falls inside the resource.
            base.SetStringResourcePointer(@__stringResource, 3312);
            this.@__BuildControlTree(this);
            this.FileDependencies = @__fileDependencies;
            // With the MAC enabled, view state is signed. A postback whose view state was changed
            // on the client is rejected and not loaded.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed value that identifies this page type. View state is checked against it,
        /// so changing it makes view state issued earlier fail to match on postback.
        /// </summary>
        public override int GetTypeHashCode() {
            return -770764401;
        }
        
        /// <summary>
        /// Stays false until the constructor's one-time block finishes. It is shared by all
        /// instances in the application domain.
        /// </summary>
        private static bool @__initialized = false;
    }
}
#pragma warning restore 1591
