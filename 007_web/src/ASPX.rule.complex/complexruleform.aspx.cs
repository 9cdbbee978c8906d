/*
 * Builds the server-side control tree of the complex-rule editing page and supplies the page's
 * fixed settings. The first constructor call fills two static fields that every instance then
 * shares: a string resource and a list of file dependencies. FrameworkInitialize points the page
 * at that resource, calls __BuildControlTree, and attaches the dependency list. __BuildControlTree
 * wraps Form1, whose builder calls the per-control __BuildControl methods in markup order; each
 * one stores its new control in the matching field and is appended between literal HTML fragments,
 * so the order of these calls is the order in which the page renders.
 */
#pragma warning disable 1591

namespace ASPX.rule.complex
{
    
    
    /// <summary>
    /// Derives from the rule-form base page, which must declare the control fields assigned below
    /// because this class declares only Form1. Implementing IRequiresSessionState gives each
    /// request read-write session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class complexruleform_aspx : global::Salary.Web.Rule.Complex.ComplexRuleForm, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Holds the first drop-down option, built by __BuildControl__control3 and added to
        /// drdAccessMode's Items.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __control3;
        
        /// <summary>
        /// Holds the second drop-down option, built by __BuildControl__control4 and added after
        /// __control3.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __control4;
        
        private global::System.Web.UI.WebControls.ListItemCollection __control2;
        
        /// <summary>
        /// Assigned in __BuildControlForm1. Because the page is the only naming container above it,
        /// the form and the controls inside it keep their IDs as client IDs.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by all instances and set only once, in the first constructor call.
        /// FrameworkInitialize passes it to SetStringResourcePointer before any resource-based
        /// literal is created.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Shared by all instances and filled once in the constructor. Every page instance gets
        /// this same list object through FileDependencies.
        /// </summary>
        private static global::System.Collections.ArrayList __fileDependencies;
        
        public complexruleform_aspx() {
            // The static flag gates the one-time setup, so later constructions skip the resource
            // read and the rebuilding of the path list.
            if ((global::ASPX.rule.complex.complexruleform_aspx.__initialized == false)) {
                // The two numbers are handed straight to the helper. The resulting object is what
                // FrameworkInitialize registers as the page's string resource.
                global::ASPX.rule.complex.complexruleform_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.rule.complex.complexruleform_aspx), 3771, 229);
                global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
                // Each entry is the absolute path of the page markup, a user control it embeds, or
                // an assembly it builds on. The list is handed to FileDependencies in
                // FrameworkInitialize.
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.D" +
                        "LL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Rule\\Complex" +
                        "\\ComplexRuleForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Salary.Rule." +
                        "DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\Expression" +
                        "\\ExpressionEditor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Fetch.Commo" +
                        "n.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\Time\\TimeM" +
                        "oduleStyle2.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebCont" +
                        "rols.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\Field\\Field" +
                        "Select2.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\Time\\TimeM" +
                        "odule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Rule\\RuleDataMod" +
                        "ule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Rule\\Complex\\Sear" +
                        "chParameteTable.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Salary.Common" +
                        ".DLL");
                // The static field is assigned only after every path has been added, so the list
                // is never published half-filled.
                global::ASPX.rule.complex.complexruleform_aspx.__fileDependencies = dependencies;
                // The flag is set last. If anything above throws, the flag stays false and the
                // next construction repeats the setup.
                global::ASPX.rule.complex.complexruleform_aspx.__initialized = true;
            }
            // Runs on every construction, not only the first. ScriptTimeout is measured in
            // seconds, so a long-running request on this page is not cut off by the usual limit.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of Page_Load-style handlers by name. Any
        /// event handler for this page has to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs and paths used by the page and its children are resolved against the
        /// directory returned here.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule/Complex");
            }
        }
        
        /// <summary>
        /// Each __BuildControl method follows one pattern: create the control, store it in its
        /// field, set the ID, then set properties. The caller relies on the field, not only on the
        /// returned value, when it appends the control.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlToolBarSeparation1() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation1 = @__ctrl;
            this.ToolBarSeparation1.ID = "ToolBarSeparation1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Save button of the toolbar. CssClass, ImageUrl and ToolTip are fixed here; click
        /// handling is attached elsewhere, since auto-wiring is off.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnSave() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnSave = @__ctrl;
            this.BtnSave.ID = "BtnSave";
            @__ctrl.Text = "保存";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/save.png";
            @__ctrl.ToolTip = "保存";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same image-button pattern as BtnSave, with its own icon and label.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnSaveAs() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnSaveAs = @__ctrl;
            this.BtnSaveAs.ID = "BtnSaveAs";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/saveas.png";
            @__ctrl.ToolTip = "另存为";
            @__ctrl.Text = "另存为";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlBtnNew() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnNew = @__ctrl;
            this.BtnNew.ID = "BtnNew";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/new.gif";
            @__ctrl.ToolTip = "另存为";
            @__ctrl.Text = "新建公式";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlBtnDelete() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnDelete = @__ctrl;
            this.BtnDelete.ID = "BtnDelete";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/delete2.gif";
            @__ctrl.ToolTip = "另存为";
            @__ctrl.Text = "删除公式";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlToolBarSeparation2() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = @__ctrl;
            this.ToolBarSeparation2.ID = "ToolBarSeparation2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Button for the employee-type setting; the tooltip and text are fixed literals.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnEtype() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnEtype = @__ctrl;
            this.BtnEtype.ID = "BtnEtype";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/groupH16.png";
            @__ctrl.ToolTip = "设置适用的人员类型";
            @__ctrl.Text = "人员类型";
            return @__ctrl;
        }
        
        /// <summary>
        /// Toolbar button with its own icon, tooltip and label, built like the other image buttons.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnRuleData() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnRuleData = @__ctrl;
            this.BtnRuleData.ID = "BtnRuleData";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/export.gif";
            @__ctrl.ToolTip = "修改所属计算方法的资料";
            @__ctrl.Text = "基本";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlToolBarSeparation3() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation3 = @__ctrl;
            this.ToolBarSeparation3.ID = "ToolBarSeparation3";
            return @__ctrl;
        }
        
        /// <summary>
        /// BtnAddItem and BtnAddTable share the same icon and CSS class and differ only in ID and
        /// text.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnAddItem() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnAddItem = @__ctrl;
            this.BtnAddItem.ID = "BtnAddItem";
            @__ctrl.Text = "增加项目";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ToolTip = "新增项目";
            @__ctrl.ImageUrl = "/images/edit.gif";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlBtnAddTable() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnAddTable = @__ctrl;
            this.BtnAddTable.ID = "BtnAddTable";
            @__ctrl.Text = "增加参数表";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ToolTip = "新增参数表";
            @__ctrl.ImageUrl = "/images/edit.gif";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlToolBarSeparation4() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation4 = @__ctrl;
            this.ToolBarSeparation4.ID = "ToolBarSeparation4";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlBtnDescription() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnDescription = @__ctrl;
            this.BtnDescription.ID = "BtnDescription";
            @__ctrl.ToolTip = "方法说明";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "方法说明";
            @__ctrl.ImageUrl = "/images/alias.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Unlike the toolbar's image buttons, this is a TextButton. Besides Text, it receives a
        /// literal child through IParserAccessor, the same way content written between its markup
        /// tags would be added.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlbtnExport() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.btnExport = @__ctrl;
            this.btnExport.ID = "btnExport";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "版本";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("导出"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Absolute CSS positioning places the label at fixed page coordinates. Unit.Parse uses
        /// InvariantCulture so that "244px" and "18px" parse the same under any server culture.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlLblRuleName() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.LblRuleName = @__ctrl;
            this.LblRuleName.ID = "LblRuleName";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 101; LEFT: 8px; POSITION: absolute; TOP: 33px";
            @__ctrl.CssClass = "TitleText";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("244px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("18px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// AddParsedSubObject with a LiteralControl gives the ListItem its display text. The item
        /// has value "2".
        /// </summary>
        private void __BuildControl__control3() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control3 = @__ctrl;
            @__ctrl.Value = "2";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("求和"));
        }
        
        /// <summary>
        /// Built the same way as __control3, but with value "1".
        /// </summary>
        private void __BuildControl__control4() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control4 = @__ctrl;
            @__ctrl.Value = "1";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("查询"));
        }
        
        /// <summary>
        /// Adds __control3 before __control4, so the list shows value "2" first. With no explicit
        /// selection, a DropDownList selects its first item, so "2" is the default posted value.
        /// </summary>
        private void __BuildControl__control2(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
            this.__BuildControl__control3();
            __ctrl.Add(this.__control3);
            this.__BuildControl__control4();
            __ctrl.Add(this.__control4);
        }
        
        /// <summary>
        /// The options are filled by passing this control's own Items collection to
        /// __BuildControl__control2, after the size and position styles are set.
        /// </summary>
        private global::System.Web.UI.Control __BuildControldrdAccessMode() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.drdAccessMode = @__ctrl;
            this.drdAccessMode.ID = "drdAccessMode";
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 102; LEFT: 75px; POSITION: absolute; TOP: 55px; TEXT-ALIGN: left";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("176px", global::System.Globalization.CultureInfo.InvariantCulture);
            // The options are added here, at build time, so they exist before view state is loaded
            // and are present on every request.
            this.__BuildControl__control2(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl ties the user control to this page before its ID and properties
        /// are set. Top and Left are passed as strings with units.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTimeModule1() {
            global::ASPX.common.time.timemodulestyle2_ascx @__ctrl;
            @__ctrl = new global::ASPX.common.time.timemodulestyle2_ascx();
            this.TimeModule1 = @__ctrl;
            this.TimeModule1.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "TimeModule1";
            @__ctrl.Top = "0px";
            @__ctrl.Left = "0px";
            return @__ctrl;
        }
        
        /// <summary>
        /// Full-width text button in the rule header table. Its 25px height fits the 28px table
        /// cell that the surrounding literals open for it.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnCondition() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnCondition = @__ctrl;
            this.BtnCondition.ID = "BtnCondition";
            @__ctrl.Attributes.CssStyle.Value = "MARGIN-LEFT: -1px; TEXT-ALIGN: left";
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sized and placed like BtnCondition in the next table row.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnWhere() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnWhere = @__ctrl;
            this.BtnWhere.ID = "BtnWhere";
            @__ctrl.Attributes.CssStyle.Value = "MARGIN-LEFT: -1px; TEXT-ALIGN: left";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes["ssClass"] = "buttonU";
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts with no rows and only styling. The closing script looks this table up as
        /// Form1.all.ComplexItems, so its ID must stay "ComplexItems".
        /// </summary>
        private global::System.Web.UI.Control __BuildControlComplexItems() {
            global::System.Web.UI.WebControls.Table @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Table();
            this.ComplexItems = @__ctrl;
            this.ComplexItems.ID = "ComplexItems";
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellSpacing = 0;
            @__ctrl.CellPadding = 2;
            return @__ctrl;
        }
        
        /// <summary>
        /// Styled like ComplexItems and also looked up by ID in the closing script, so the ID
        /// "ComplexTable" has to stay unchanged.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlComplexTable() {
            global::System.Web.UI.WebControls.Table @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Table();
            this.ComplexTable = @__ctrl;
            this.ComplexTable.ID = "ComplexTable";
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellSpacing = 0;
            @__ctrl.CellPadding = 2;
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts hidden and is not rendered until server code makes it visible. Its ZIndex is a
        /// string, "210".
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect() {
            global::ASPX.common.field.fieldselect2_ascx @__ctrl;
            @__ctrl = new global::ASPX.common.field.fieldselect2_ascx();
            this.FieldSelect = @__ctrl;
            this.FieldSelect.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "FieldSelect";
            @__ctrl.ZIndex = "210";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// ExpressionEditor1 and ExpressionEditor2 get identical position and z-index and both
        /// start hidden. Only the ID tells the two instances apart.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlExpressionEditor1() {
            global::ASPX.common.expression.expressioneditor_ascx @__ctrl;
            @__ctrl = new global::ASPX.common.expression.expressioneditor_ascx();
            this.ExpressionEditor1 = @__ctrl;
            this.ExpressionEditor1.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ExpressionEditor1";
            @__ctrl.Left = "10px";
            @__ctrl.ZIndex = "200";
            @__ctrl.Visible = false;
            @__ctrl.Top = "10px";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlExpressionEditor2() {
            global::ASPX.common.expression.expressioneditor_ascx @__ctrl;
            @__ctrl = new global::ASPX.common.expression.expressioneditor_ascx();
            this.ExpressionEditor2 = @__ctrl;
            this.ExpressionEditor2.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ExpressionEditor2";
            @__ctrl.Left = "10px";
            @__ctrl.ZIndex = "200";
            @__ctrl.Visible = false;
            @__ctrl.Top = "10px";
            return @__ctrl;
        }
        
        /// <summary>
        /// The modal dialog starts hidden and produces no output until it is made visible.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlModalDialog1() {
            global::Fetch.WebControls.ModalDialog @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = @__ctrl;
            this.ModalDialog1.ID = "ModalDialog1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden user control, initialized against this page like the other embedded user
        /// controls.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlRuleDataModule1() {
            global::ASPX.rule.ruledatamodule_ascx @__ctrl;
            @__ctrl = new global::ASPX.rule.ruledatamodule_ascx();
            this.RuleDataModule1 = @__ctrl;
            this.RuleDataModule1.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "RuleDataModule1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden at build time like the other popup user controls placed after the main table.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlSearchParameteTable1() {
            global::ASPX.rule.complex.searchparametetable_ascx @__ctrl;
            @__ctrl = new global::ASPX.rule.complex.searchparametetable_ascx();
            this.SearchParameteTable1 = @__ctrl;
            this.SearchParameteTable1.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "SearchParameteTable1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Each hidden input is posted back with the form. That lets client script and server code
        /// pass values such as deletions and expressions between requests.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDelPE() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.DelPE = @__ctrl;
            this.DelPE.ID = "DelPE";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "DelPE";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlShowPro() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ShowPro = @__ctrl;
            this.ShowPro.ID = "ShowPro";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "ShowPro";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlShowExpr() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ShowExpr = @__ctrl;
            this.ShowExpr.ID = "ShowExpr";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "ShowExpr";
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts with value "0", so the first request posts 0 unless client script changes it.
        /// </summary>
        private global::System.Web.UI.Control __BuildControldgGridScroll() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.dgGridScroll = @__ctrl;
            this.dgGridScroll.ID = "dgGridScroll";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Value = "0";
            @__ctrl.Name = "GridScroll";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlDelComplex() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.DelComplex = @__ctrl;
            this.DelComplex.ID = "DelComplex";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "DelComplex";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlComplexTableAlias() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ComplexTableAlias = @__ctrl;
            this.ComplexTableAlias.ID = "ComplexTableAlias";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "ComplexTableAlias";
            return @__ctrl;
        }
        
        /// <summary>
        /// The last hidden input inside the form; only a whitespace literal follows it before the
        /// form closes.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlComplexExpression() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ComplexExpression = @__ctrl;
            this.ComplexExpression.ID = "ComplexExpression";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "ComplexExpression";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the only form on the page, posting with method "post". Every control built above
        /// is appended to it in the order below.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            this.Form1.ID = "Form1";
            @__ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the toolbar span. The separators and buttons appended next sit inside it until
            // a later literal closes it.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t<span class=\"ToolBarContainer\">\r\n\t\t\t\t"));
            // Each build call must run before its AddParsedSubObject, because the field it fills
            // is what gets appended.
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
            this.__BuildControlBtnAddItem();
            @__parser.AddParsedSubObject(this.BtnAddItem);
            this.__BuildControlBtnAddTable();
            @__parser.AddParsedSubObject(this.BtnAddTable);
            this.__BuildControlToolBarSeparation4();
            @__parser.AddParsedSubObject(this.ToolBarSeparation4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlBtnDescription();
            @__parser.AddParsedSubObject(this.BtnDescription);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlbtnExport();
            @__parser.AddParsedSubObject(this.btnExport);
            // CreateResourceBasedLiteralControl takes an offset, a length and an ASCII-only flag
            // into the string resource. This fragment covers offsets 0 to 517 and is followed
            // directly by LblRuleName and drdAccessMode.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 518, true));
            this.__BuildControlLblRuleName();
            @__parser.AddParsedSubObject(this.LblRuleName);
            this.__BuildControldrdAccessMode();
            @__parser.AddParsedSubObject(this.drdAccessMode);
            // Starts at 518, where the previous fragment ended (0 + 518). It spans 556 characters,
            // so the next resource fragment begins at 518 + 556 = 1074.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(518, 556, false));
            this.__BuildControlTimeModule1();
            @__parser.AddParsedSubObject(this.TimeModule1);
            // Closes the container around TimeModule1 and opens the cell that holds BtnCondition.
            // The tags here must match the ones opened in the resource fragment before it.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<" +
                        "td colSpan=\"2\" height=\"28\">"));
            this.__BuildControlBtnCondition();
            @__parser.AddParsedSubObject(this.BtnCondition);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td colSpan=\"2\" hei" +
                        "ght=\"28\">"));
            this.__BuildControlBtnWhere();
            @__parser.AddParsedSubObject(this.BtnWhere);
            // Offset 1074 with length 612 ends at 1686, which is exactly where the next fragment
            // starts. The markup between BtnWhere and ComplexItems comes from this range.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1074, 612, true));
            this.__BuildControlComplexItems();
            @__parser.AddParsedSubObject(this.ComplexItems);
            // Offset 1686 with length 436 ends at 2122, the offset used by the opening fragment in
            // __BuildControlTree.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1686, 436, true));
            this.__BuildControlComplexTable();
            @__parser.AddParsedSubObject(this.ComplexTable);
            // Closes the containers and tables opened around ComplexTable, so the popup controls
            // that follow sit outside the main layout table but still inside the form.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t" +
                        "\t\t</table>\r\n\t\t\t\t\t<TD></TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr style=\"HEIGHT: 5px" +
                        "\">\r\n\t\t\t\t\t<td colSpan=\"3\"></td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t\t"));
            // The popup user controls and the modal dialog are appended after the layout table.
            // All of them start hidden.
            this.__BuildControlFieldSelect();
            @__parser.AddParsedSubObject(this.FieldSelect);
            this.__BuildControlExpressionEditor1();
            @__parser.AddParsedSubObject(this.ExpressionEditor1);
            this.__BuildControlExpressionEditor2();
            @__parser.AddParsedSubObject(this.ExpressionEditor2);
            this.__BuildControlModalDialog1();
            @__parser.AddParsedSubObject(this.ModalDialog1);
            this.__BuildControlRuleDataModule1();
            @__parser.AddParsedSubObject(this.RuleDataModule1);
            this.__BuildControlSearchParameteTable1();
            @__parser.AddParsedSubObject(this.SearchParameteTable1);
            // The hidden inputs come last, separated only by whitespace literals that do not
            // affect layout.
            this.__BuildControlDelPE();
            @__parser.AddParsedSubObject(this.DelPE);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlShowPro();
            @__parser.AddParsedSubObject(this.ShowPro);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" "));
            this.__BuildControlShowExpr();
            @__parser.AddParsedSubObject(this.ShowExpr);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControldgGridScroll();
            @__parser.AddParsedSubObject(this.dgGridScroll);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlDelComplex();
            @__parser.AddParsedSubObject(this.DelComplex);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" "));
            this.__BuildControlComplexTableAlias();
            @__parser.AddParsedSubObject(this.ComplexTableAlias);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlComplexExpression();
            @__parser.AddParsedSubObject(this.ComplexExpression);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Receives the page itself as __ctrl and appends, in order: the opening markup from the
        /// resource, the form, and a trailing script.
        /// </summary>
        private void __BuildControlTree(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // Offset 2122 with length 2019 ends at 4141, the maximum offset given to
            // SetStringResourcePointer. The five resource fragments therefore cover 0 to 4141 with
            // no gap or overlap.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2122, 2019, false));
            this.__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            // Placed after the form, so the tables it refers to already exist in the browser's
            // document when the script runs.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t<script language=\"javascript\">\r\n\r\nLockHead(Form1.all.ComplexItems,1);\r\nLockH" +
                        "ead(Form1.all.ComplexTable,1);\r\n\r\n\t\r\n\t\t</script>\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// The steps run in a required order. The resource pointer must be set before
        /// __BuildControlTree, because the resource-based literals read from it during the build.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(global::ASPX.rule.complex.complexruleform_aspx.__stringResource, 4141);
            this.__BuildControlTree(this);
            // Attaches the shared static list, which the constructor has already filled.
            this.FileDependencies = global::ASPX.rule.complex.complexruleform_aspx.__fileDependencies;
            // Turns on the view state MAC, so posted view state is checked against a hash before
            // it is used.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// The fixed value identifies this page type. Changing it would cause view state posted
        /// from pages rendered with the old value to fail validation.
        /// </summary>
        public override int GetTypeHashCode() {
            return -54772345;
        }
        
        /// <summary>
        /// Starts false, so the first instance constructed fills the shared resource and dependency
        /// fields.
        /// </summary>
        private static bool __initialized = false;
    }
}

#pragma warning restore 1591
