/*
 * Builds the fixed control tree of the formula rule editing page on top of FormulaRuleForm, which
 * supplies the control fields, the _Formula data and the translater used in bindings.
 * FrameworkInitialize first points the page at its string resource, then __BuildControlTree adds
 * the form. The form's builder creates each toolbar button, label, text box, list and dialog,
 * stores it in its inherited field and adds it as a child in markup order. The formula items are
 * shown by a DataList whose display and edit templates each build three table rows per item.
 * Binding handlers fill the rule name, row numbers, descriptions and translated expressions once
 * DataBind runs.
 */
namespace ASPX.rule.formula {
    using Salary.Web.Rule.Formula;
    using System.Web.UI;
    using System.Web.SessionState;
    using System.Collections;
    using System.Web;
    using System;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Fetch.WebControls;
    using Salary.Common;
    using Salary.Common.Expression;
    using Salary.Common.Context;
    
    
    /// <summary>
    /// Page class for one formula rule; IRequiresSessionState gives its requests read-write session
    /// access. It only builds and binds controls: the command names it sets on buttons are raised
    /// by the buttons and the list, and the class itself handles none of them.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class formularuleform_aspx : Salary.Web.Rule.Formula.FormulaRuleForm, IRequiresSessionState {
        
        /// <summary>
        /// Holds the literal inside LblRuleName that receives the rule name on binding; it is
        /// replaced each time __BuildControl__control2 runs.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl __control2;
        
        private System.Web.UI.DataBoundLiteralControl __control4;
        
        /// <summary>
        /// The __controlN fields from here down store the last instance built by the DataList
        /// templates. A template runs once per list item, so after binding each field points at the
        /// control in the last item built, not at one control per row.
        /// </summary>
        private Fetch.WebControls.TextButton __control5;
        
        private Fetch.WebControls.TextButton __control6;
        
        private Fetch.WebControls.TextButton __control7;
        
        private Fetch.WebControls.TextButton __control8;
        
        private Fetch.WebControls.TextButton __control9;
        
        private Fetch.WebControls.TextButton __control10;
        
        private Fetch.WebControls.TextButton __control11;
        
        private Fetch.WebControls.TextButton __control12;
        
        private Fetch.WebControls.TextButton __control13;
        
        /// <summary>
        /// Edit-template literal holding the row number and the opening cells of the edited item's
        /// first row.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl __control15;
        
        /// <summary>
        /// Text box in the edit template where the item's description is typed; its ID is
        /// TxtItemDescription inside each item's naming scope.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __control16;
        
        private Fetch.WebControls.TextButton __control17;
        
        private Fetch.WebControls.TextButton __control18;
        
        private Fetch.WebControls.TextButton __control19;
        
        private Fetch.WebControls.TextButton __control20;
        
        private Fetch.WebControls.TextButton __control21;
        
        private Fetch.WebControls.TextButton __control22;
        
        /// <summary>
        /// Style fields for the list's selected, edit, normal and header item styles; the style
        /// builders below write to the DataList's own style objects passed in as arguments, not to
        /// these fields.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control23;
        
        private System.Web.UI.WebControls.TableItemStyle __control24;
        
        private System.Web.UI.WebControls.TableItemStyle __control25;
        
        private System.Web.UI.WebControls.TableItemStyle __control26;
        
        /// <summary>
        /// Server-side form that contains every visible control; set by __BuildControlForm1 and
        /// then added to the page by __BuildControlTree.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        /// <summary>
        /// String resource shared by all instances of this page; CreateResourceBasedLiteralControl
        /// slices HTML out of it by offset and length.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// List of file paths handed to each instance's FileDependencies; it is built once and then
        /// shared, so it must not be changed per request.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Set by the first constructor call so later instances skip reading the resource and
        /// rebuilding the dependency list.
        /// </summary>
        private static bool __initialized = false;
        
        /// <summary>
        /// Fills the static resource and dependency list on the first construction only, then
        /// applies the script timeout to every instance.
        /// </summary>
        public formularuleform_aspx() {
            if ((global::ASPX.rule.formula.formularuleform_aspx.__initialized == false)) {
                // Reads the string resource bound to this page type through
                // CompiledControlManager; the result is kept untyped and later handed to
                // SetStringResourcePointer in FrameworkInitialize.
                __stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.rule.formula.formularuleform_aspx), 3771, 232);
                // Collects eleven absolute paths: the page markup, the user controls it embeds and
                // the assemblies it uses. The list is assigned to FileDependencies on each
                // instance.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Rule.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Expression\\ExpressionEditor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch.Common.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Time\\TimeModuleStyle2.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Rule\\Formula\\FormulaRuleForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Field\\FieldSelect2.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Time\\TimeModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Rule\\RuleDataModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Common.DLL");
                __fileDependencies = dependencies;
                // Set last, after both statics hold their values, so on the same thread a later
                // instance never sees the flag without the data.
                __initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30,000,000 lets a request on this page run
            // for about 347 days before it is timed out.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of Page_Load-style methods by name, so any
        /// lifecycle handlers for this page must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs and user-control paths inside the page resolve against this directory,
        /// which RuntimeUtils expands from the relative folder Rule/Formula into a full virtual
        /// path.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule/Formula");
            }
        }

        /// <summary>
        /// Creates the first toolbar separator. Like each builder for a named control, it stores
        /// the new control in the inherited field before returning, and __BuildControlForm1 adds
        /// that field rather than the return value.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation1() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;

            #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ToolBarSeparation();

            #line default

            #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ToolBarSeparation1 = ((Fetch.WebControls.ToolBarSeparation)(__ctrl));

            #line default

            #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ToolBarSeparation1.ID = "ToolBarSeparation1";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Save toolbar button, whose text and tooltip are 保存 (save), using the toolbar
        /// image button CSS class.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSave() {
            global::Fetch.WebControls.ImageTextButton __ctrl;

            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();

            #line default

            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnSave = ((Fetch.WebControls.ImageTextButton)(__ctrl));

            #line default

            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnSave.ID = "BtnSave";

            #line default

            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnSave.Text = "保存";

            #line default

            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnSave)).CssClass = "btnImgInToolBar";

            #line default

            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // Root-relative image path, so the icon loads from /images at the site root wherever
            // this page sits.
            this.BtnSave.ImageUrl = "/images/save.png";

            #line default

            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnSave)).ToolTip = "保存";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Save As button (另存为); it shares the toolbar CSS class with the other image
        /// buttons so they line up inside the ToolBarContainer span.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSaveAs() {
            global::Fetch.WebControls.ImageTextButton __ctrl;

            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();

            #line default

            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnSaveAs = ((Fetch.WebControls.ImageTextButton)(__ctrl));

            #line default

            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnSaveAs.ID = "BtnSaveAs";

            #line default

            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnSaveAs)).CssClass = "btnImgInToolBar";

            #line default

            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnSaveAs.ImageUrl = "/images/saveas.png";

            #line default

            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnSaveAs)).ToolTip = "另存为";

            #line default

            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnSaveAs.Text = "另存为";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the New Formula button (新建公式) with its own icon.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnNew() {
            global::Fetch.WebControls.ImageTextButton __ctrl;

            #line 17 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();

            #line default

            #line 17 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnNew = ((Fetch.WebControls.ImageTextButton)(__ctrl));

            #line default

            #line 17 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnNew.ID = "BtnNew";

            #line default

            #line 17 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnNew)).CssClass = "btnImgInToolBar";

            #line default

            #line 17 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnNew.ImageUrl = "/images/new.gif";

            #line default

            #line 17 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnNew)).ToolTip = "另存为";

            #line default

            #line 17 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnNew.Text = "新建公式";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Delete Formula button (删除公式). Unlike the per-item delete button in the list,
        /// it is given no confirmation script here.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDelete() {
            global::Fetch.WebControls.ImageTextButton __ctrl;

            #line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();

            #line default

            #line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnDelete = ((Fetch.WebControls.ImageTextButton)(__ctrl));

            #line default

            #line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnDelete.ID = "BtnDelete";

            #line default

            #line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnDelete)).CssClass = "btnImgInToolBar";

            #line default

            #line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnDelete.ImageUrl = "/images/delete2.gif";

            #line default

            #line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnDelete)).ToolTip = "另存为";

            #line default

            #line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnDelete.Text = "删除公式";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Second separator, placed between the formula buttons and the personnel type and basic
        /// data buttons.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation2() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;

            #line 19 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ToolBarSeparation();

            #line default

            #line 19 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ToolBarSeparation2 = ((Fetch.WebControls.ToolBarSeparation)(__ctrl));

            #line default

            #line 19 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ToolBarSeparation2.ID = "ToolBarSeparation2";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the personnel type button (人员类型); its tooltip reads "set the applicable personnel
        /// types".
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnEtype() {
            global::Fetch.WebControls.ImageTextButton __ctrl;

            #line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();

            #line default

            #line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnEtype = ((Fetch.WebControls.ImageTextButton)(__ctrl));

            #line default

            #line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnEtype.ID = "BtnEtype";

            #line default

            #line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnEtype)).CssClass = "btnImgInToolBar";

            #line default

            #line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnEtype.ImageUrl = "/images/groupH16.png";

            #line default

            #line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnEtype)).ToolTip = "设置适用的人员类型";

            #line default

            #line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnEtype.Text = "人员类型";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Basic button (基本); its tooltip reads "modify the data of the owning
        /// calculation method".
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnRuleData() {
            global::Fetch.WebControls.ImageTextButton __ctrl;

            #line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();

            #line default

            #line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnRuleData = ((Fetch.WebControls.ImageTextButton)(__ctrl));

            #line default

            #line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnRuleData.ID = "BtnRuleData";

            #line default

            #line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnRuleData)).CssClass = "btnImgInToolBar";

            #line default

            #line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnRuleData.ImageUrl = "/images/export.gif";

            #line default

            #line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnRuleData)).ToolTip = "修改所属计算方法的资料";

            #line default

            #line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnRuleData.Text = "基本";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Third separator, setting the add-item button apart from the buttons before it.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation3() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;

            #line 22 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ToolBarSeparation();

            #line default

            #line 22 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ToolBarSeparation3 = ((Fetch.WebControls.ToolBarSeparation)(__ctrl));

            #line default

            #line 22 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ToolBarSeparation3.ID = "ToolBarSeparation3";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Add Formula Item button (增加一条公式项目), which sits alone between the third and
        /// fourth separators.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnAddItem() {
            global::Fetch.WebControls.ImageTextButton __ctrl;

            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();

            #line default

            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnAddItem = ((Fetch.WebControls.ImageTextButton)(__ctrl));

            #line default

            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnAddItem.ID = "BtnAddItem";

            #line default

            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnAddItem.Text = "增加一条公式项目";

            #line default

            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnAddItem)).CssClass = "btnImgInToolBar";

            #line default

            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnAddItem)).ToolTip = "新增一条公式项目";


            #line default

            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnAddItem.ImageUrl = "/images/edit.gif";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Fourth separator, before the method description button.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation4() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;

            #line 24 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ToolBarSeparation();

            #line default

            #line 24 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ToolBarSeparation4 = ((Fetch.WebControls.ToolBarSeparation)(__ctrl));

            #line default

            #line 24 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ToolBarSeparation4.ID = "ToolBarSeparation4";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Method Description button (方法说明); its Text and ToolTip carry the same words.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDescription() {
            global::Fetch.WebControls.ImageTextButton __ctrl;

            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();

            #line default

            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnDescription = ((Fetch.WebControls.ImageTextButton)(__ctrl));

            #line default

            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnDescription.ID = "BtnDescription";

            #line default

            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnDescription)).ToolTip = "方法说明";

            #line default

            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.BtnDescription)).CssClass = "btnImgInToolBar";

            #line default

            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnDescription.Text = "方法说明";

            #line default

            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnDescription.ImageUrl = "/images/alias.gif";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the export button as a plain TextButton rather than an image button, so it is
        /// given no icon; it shares the toolbar CSS class so it aligns with the others.
        /// </summary>
        private System.Web.UI.Control __BuildControlbtnExport() {
            global::Fetch.WebControls.TextButton __ctrl;

			#line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

			#line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.btnExport = ((Fetch.WebControls.TextButton)(__ctrl));

            #line default

			#line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.btnExport.ID = "btnExport";

            #line default

			#line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(this.btnExport)).CssClass = "btnImgInToolBar";

            #line default

			#line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(this.btnExport)).Text = "版本";

            #line default
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
				
				#line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
                __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("导出"));

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the data-bound literal that sits inside LblRuleName and shows the rule name.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control2() {
            System.Web.UI.DataBoundLiteralControl __ctrl;

            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // One static slot and one bound slot; no static string is set, so the rendered output
            // is only the bound value.
            __ctrl = new System.Web.UI.DataBoundLiteralControl(1, 1);

            #line default

            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control2 = __ctrl;

            #line default
            // The handler runs when DataBind reaches this control; until then the literal renders
            // nothing.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control2);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the rule name into the literal's only bound slot. _Formula is inherited; it and
        /// its Rule must be non-null when binding runs, or the property chain throws.
        /// </summary>
        public void __DataBind__control2(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));

            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.Control BindContainer = ((System.Web.UI.Control)(__ctrl.BindingContainer));

            #line default
            #line hidden
            // A null RuleName yields no text, so an unnamed rule shows an empty title.
            __ctrl.SetDataBoundString(0, System.Convert.ToString(_Formula.Rule.RuleName));
        }

        /// <summary>
        /// Builds the title label with the TitleText class and 18px height; its text comes only
        /// from the child literal added below, so the label is blank until the page is data-bound.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblRuleName() {
            global::System.Web.UI.WebControls.Label __ctrl;

            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new System.Web.UI.WebControls.Label();

            #line default

            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.LblRuleName = __ctrl;

            #line default

            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "LblRuleName";

            #line default
            
			#line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 8px; POSITION: static");
            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "TitleText";

            #line default

            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);

            #line default
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // Adding the literal as a child makes the label render it in place of its own Text,
            // which this builder never sets.
            __parser.AddParsedSubObject(this.__BuildControl__control2());

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the button beside the 更新项目 (update item) caption, absolutely placed 80px from the
        /// left and 30px from the top; this builder gives it no text and no command.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnField() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnField = __ctrl;

            #line default

            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "BtnField";

            #line default
            
			#line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 80px; POSITION: absolute; TOP: 30px; TEXT-ALIGN: left");
            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("176px", System.Globalization.CultureInfo.InvariantCulture);

            #line default
            
			#line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ms_positioning", "GridLayout");

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the description box beside the 说明 caption, absolutely placed at 52px left and
        /// 56px top, 204px wide and 34px high.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtFormulaName() {
            global::System.Web.UI.WebControls.TextBox __ctrl;

            #line 31 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new System.Web.UI.WebControls.TextBox();

            #line default

            #line 31 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.TxtFormulaName = __ctrl;

            #line default

            #line 31 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "TxtFormulaName";

            #line default
            
			#line 31 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104; LEFT: 52px; POSITION: absolute; TOP: 56px");
            #line 31 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("34px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

            #line 31 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("204px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

            #line 31 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // MultiLine makes the box render as a textarea, so the description may contain line
            // breaks.
            __ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;

            #line default
            
			#line 31 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ms_positioning", "GridLayout");

            #line default
            return __ctrl;
        }

        
        /// <summary>
        /// Builds the time module user control at the top-left of its container.
        /// InitializeAsUserControl receives the page before the ID and position are set, so the
        /// control holds its page reference before its own properties are touched.
        /// </summary>
        private System.Web.UI.Control __BuildControlTimeModule1() {
            global::ASPX.common.time.timemodulestyle2_ascx __ctrl;

            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new ASPX.common.time.timemodulestyle2_ascx();

            #line default

            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.TimeModule1 = __ctrl;

            #line default

            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.UserControl)(this.TimeModule1)).InitializeAsUserControl(this.Page);

            #line default

            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "TimeModule1";

            #line default
 
			#line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // Top and Left are plain strings on this control type, not Unit values.
            __ctrl.Top = "0px";

            #line default
 
			#line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.Left = "0px";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the full-width run-condition button under the header table; its text and tooltip
        /// come only from the binding handler below.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCondition() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.BtnCondition = __ctrl;

            #line default

            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "BtnCondition";

            #line default
            
			#line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "MARGIN-LEFT: -1px; TEXT-ALIGN: left");
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "buttonU";

            #line default

            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default
            // Without this hook the button would keep an empty text, since nothing else in this
            // builder sets it.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBindBtnCondition);
            return __ctrl;
        }
        
        /// <summary>
        /// Shows the formula's run condition: Text is 运行条件： (run condition) followed by the
        /// condition expression passed through translater, and ToolTip is the SQL from
        /// Condition.ToSql for a WebContext built on this page. For a translated text T the button
        /// reads 运行条件：T. _Formula.Condition must be non-null.
        /// </summary>
        public void __DataBindBtnCondition(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton __ctrl = ((Fetch.WebControls.TextButton)(sender));

            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.Control BindContainer = ((System.Web.UI.Control)(__ctrl.BindingContainer));

            #line default
            #line hidden
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = System.Convert.ToString("运行条件：" + @translater.Translate(@_Formula.Condition.Exp));
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = System.Convert.ToString(_Formula.Condition.ToSql(new Salary.Common.Context.WebContext(this.Page)));
        }
        
        /// <summary>
        /// Builds the display item's opening literal, which starts the item's first table row and
        /// its three-row index cell and shows the one-based row number.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control4() {
            global::System.Web.UI.DataBoundLiteralControl __ctrl;

            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // Two static slots and one bound slot; render order is static 0, bound 0, static 1, so
            // the number lands between the two strings below.
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);

            #line default

            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control4 = __ctrl;

            #line default
            
			#line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // Opens the first row and a 20px index cell that spans the item's three rows; the row
            // number is written right after it.
            __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t\t<TR class=\"TableItem\">\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-RIGHT: gray 1px solid; BORDER-BOTTOM: gray 1px solid\" width=\"20px\"\r\n\t\t\t\t\t\t\t\t\t\t\trowspan=\"3\">");
            
            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // Closes the index cell and opens the header cell spanning two columns, into which the
            // description button is added next.
            __ctrl.SetStaticString(1, "</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD class=\"TableHeader\" colspan=\"2\">\r\n\t\t\t\t\t\t\t\t\t\t\t");

            #line default
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control4);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the row number from the DataListItem that owns this literal; BindingContainer must
        /// be a DataListItem, so the literal works only inside the list's templates.
        /// </summary>
        public void __DataBind__control4(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            
            #line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.WebControls.DataListItem Container = ((System.Web.UI.WebControls.DataListItem)(((System.Web.UI.WebControls.DataListItem)(__ctrl.BindingContainer))));

            #line default
            #line hidden
            // ItemIndex is zero-based, so the first item shows 1 and the item at index 2 shows 3.
            __ctrl.SetDataBoundString(0, System.Convert.ToString(Container.ItemIndex + 1));
        }
        
        /// <summary>
        /// Builds the description button in the item's header cell; it spans the full cell and
        /// raises the EditDesc command when clicked.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control5() {
            global::Fetch.WebControls.TextButton __ctrl;

			#line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

			#line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control5 = __ctrl;

            #line default

			#line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // The same ID is reused for every item; each DataListItem is a naming container, so
            // the rendered IDs still differ per row.
            __ctrl.ID = "Textbutton3";

            #line default 
 
			#line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-WEIGHT: normal; FONT-SIZE: 10pt; Z-INDEX: 104; TEXT-ALIGN: left");

			#line default

			#line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "buttonInTableHeader";

            #line default

			#line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "EditDesc";

            #line default
            // Hooks the handler that copies the item's Description into the button text.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control5);
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the button text to the item's Description through DataBinder.Eval; a null
        /// Description becomes an empty string through Convert.ToString.
        /// </summary>
        public void __DataBind__control5(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton __ctrl = ((Fetch.WebControls.TextButton)(sender));
            
            #line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.WebControls.DataListItem Container = ((System.Web.UI.WebControls.DataListItem)(((System.Web.UI.WebControls.DataListItem)(__ctrl.BindingContainer))));

            #line default
            #line hidden
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = System.Convert.ToString(DataBinder.Eval(Container.DataItem, "Description"));
        }
        
        /// <summary>
        /// Builds the 前移 (move earlier) button, which raises MovePre. Its style sets the Wingdings
        /// 3 font, so the character added below is drawn as a glyph from that font rather than as
        /// an ordinary letter.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control6() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control6 = __ctrl;

            #line default

            #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton5";

            #line default 
 
			#line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 3\'; TEXT-ALIGN: center");

			#line default

			#line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "前移";

            #line default

			#line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

			#line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "MovePre";

            #line default
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
			#line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // A single literal parsed under a LinkButton becomes its text, so this one character
            // is the whole button label.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("#"));

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the 后移 (move later) button, which raises MoveNext; it shares size, font and class
        /// with the move-earlier button so the two stack evenly in their 20px column.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control7() {
            global::Fetch.WebControls.TextButton __ctrl;

			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control7 = __ctrl;

            #line default

			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton6";

            #line default 
 
			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 3\'; TEXT-ALIGN: center");

			#line default

			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "后移";

            #line default

			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "MoveNext";

            #line default
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
			#line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("$"));

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the insert-before-this-item button (在本条前插入一条), which raises Insert; it is 27px
        /// wide to fill the 27px column the literals open for it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control8() {
            global::Fetch.WebControls.TextButton __ctrl;

			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control8 = __ctrl;

            #line default

			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton9";

            #line default 
 
			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 3\'; TEXT-ALIGN: center");

			#line default

			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "在本条前插入一条";

            #line default

			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("27px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "Insert";

            #line default
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
			#line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the per-item delete button (删除), drawn in Wingdings 2 and raising Delete. Delete
        /// is one of the DataList's built-in command names, so besides ItemCommand the list also
        /// raises DeleteCommand for it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9() {
            global::Fetch.WebControls.TextButton __ctrl;

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control9 = __ctrl;

            #line default

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton10";

            #line default
 
			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");

			#line default

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "删除";

            #line default

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("27px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "Delete";

            #line default

			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // The confirm asks 确实要删除吗？ (really delete?), and the script returns early when the
            // user cancels the dialog.
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";

            #line default

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
			#line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the expression marker button with the fixed label ＝ in the second row's 20px
        /// cell; it raises SelectExp like the expression text button beside it, so either click
        /// starts the same command for the item.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control10() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control10 = __ctrl;

            #line default

            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton15";

            #line default 
			
			#line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "编辑表达式";

            #line default
            
			#line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";
            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = "＝";

            #line default
            
			#line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "SelectExp";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the button that shows the item's expression; its text and tooltip are filled per
        /// item by __DataBind__control11.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control11() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control11 = __ctrl;

            #line default

            #line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton1";

            #line default 
			
			#line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            #line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

            #line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default

            #line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

            #line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "SelectExp";

            #line default
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control11);
            return __ctrl;
        }
        
        /// <summary>
        /// Text is the item's Exp.Exp string passed through translater; ToolTip is the SQL from the
        /// item's Exp, cast to Expression and rendered with a WebContext of this page. Exp must be
        /// a non-null Expression and Exp.Exp must be non-null, because the cast, ToSql and ToString
        /// are applied without checks.
        /// </summary>
        public void __DataBind__control11(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton __ctrl = ((Fetch.WebControls.TextButton)(sender));
            
            #line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.WebControls.DataListItem Container = ((System.Web.UI.WebControls.DataListItem)(((System.Web.UI.WebControls.DataListItem)(__ctrl.BindingContainer))));

            #line default
            #line hidden
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = System.Convert.ToString(((Salary.Common.Expression.Expression)(DataBinder.Eval(Container, "DataItem.Exp"))).ToSql(new Salary.Common.Context.WebContext(this.Page)));
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = System.Convert.ToString(@translater.Translate(DataBinder.Eval(Container.DataItem, "Exp.Exp").ToString()));
        }
        
        /// <summary>
        /// Builds the condition marker button with the fixed label ？ in the third row, raising
        /// SelectCondition.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control12() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control12 = __ctrl;

            #line default

            #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton16";

            #line default 
			
			#line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "编辑条件";

            #line default
            
			#line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";
            #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = "？";

            #line default

			#line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "SelectCondition";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the condition text button in the third row; __DataBind__control13 fills it from
        /// the item's Condition.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control13() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control13 = __ctrl;

            #line default

            #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton2";

            #line default 
			
			#line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

			#line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "SelectCondition";

            #line default
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control13);
            return __ctrl;
        }
        
        /// <summary>
        /// Same pattern as the expression handler but reading Condition: ToolTip is Condition.ToSql
        /// for this page's WebContext and Text is the translated Condition.Exp. A null Condition or
        /// Condition.Exp throws here.
        /// </summary>
        public void __DataBind__control13(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton __ctrl = ((Fetch.WebControls.TextButton)(sender));
            
            #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.WebControls.DataListItem Container = ((System.Web.UI.WebControls.DataListItem)(((System.Web.UI.WebControls.DataListItem)(__ctrl.BindingContainer))));

            #line default
            #line hidden
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = System.Convert.ToString(((Salary.Common.Expression.Expression)(DataBinder.Eval(Container, "DataItem.Condition"))).ToSql(new Salary.Common.Context.WebContext(this.Page)));
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = System.Convert.ToString(@translater.Translate(DataBinder.Eval(Container.DataItem, "Condition.Exp").ToString()));
        }
        
        /// <summary>
        /// Builds one display item of RptItems as three table rows: row one holds the row number,
        /// the description button and the move and insert/delete columns spanning all rows; row two
        /// the expression; row three the condition. Children are added in this exact order because
        /// the literals between them open and close the cells, so moving any call breaks the HTML
        /// nesting.
        /// </summary>
        private void __BuildControl__control3(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // The opening literal must come first: it starts the row and the index cell that later
            // literals close.
            __parser.AddParsedSubObject(this.__BuildControl__control4());

            #line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control5());

            #line default
            // Closes the header cell and opens the move column, which spans all three rows.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-LEFT: gray 1px solid; BORDER-BOTTOM: gray 1px solid; HEIGHT: 100%\"\r\n\t\t\t\t\t\t\t\t\t\t\twidth=\"20px\" rowspan=\"3\" valign=\"middle\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control6());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 55 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control7());

            #line default
            // Closes the move column and opens the 27px insert/delete column, also spanning three
            // rows.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid; HEIGHT: 100%\" width=\"27px\" rowspan=\"3\" valign=\"middle\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 57 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control8());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control9());

            #line default
            // Ends the first row and starts the expression row with its 20px marker cell.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\" width=\"20px\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control10());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 66 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control11());

            #line default
            // Ends the expression row and starts the condition row in the same layout.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\" width=\"20px\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control12());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control13());

            #line default
            // Closes the condition row, so the item template ends with no open tags.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Builds the edit template's opening literal: the same row-number cell as the display
        /// item, but followed by an empty 20px cell and a plain cell for the description box
        /// instead of a header cell.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control15() {
            global::System.Web.UI.DataBoundLiteralControl __ctrl;

            #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);

            #line default

            #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control15 = __ctrl;

            #line default
            
			#line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-RIGHT: gray 1px solid; BORDER-BOTTOM: gray 1px solid\" width=\"20px\"\r\n\t\t\t\t\t\t\t\t\t\t\trowspan=\"3\">");
            
            #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.SetStaticString(1, "</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\" width=\"20px\"></TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\">\r\n\t\t\t\t\t\t\t\t\t\t\t");

            #line default
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control15);
            return __ctrl;
        }
        
        /// <summary>
        /// Same numbering as the display item, ItemIndex plus one, so editing the first item still
        /// shows 1.
        /// </summary>
        public void __DataBind__control15(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            
            #line 80 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.WebControls.DataListItem Container = ((System.Web.UI.WebControls.DataListItem)(((System.Web.UI.WebControls.DataListItem)(__ctrl.BindingContainer))));

            #line default
            #line hidden
            __ctrl.SetDataBoundString(0, System.Convert.ToString(Container.ItemIndex + 1));
        }
        
        /// <summary>
        /// Builds the description text box for the item being edited; it fills the cell width.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control16() {
            global::System.Web.UI.WebControls.TextBox __ctrl;

            #line 80 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new System.Web.UI.WebControls.TextBox();

            #line default

            #line 80 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control16 = __ctrl;

            #line default

            #line 80 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "TxtItemDescription";

            #line default

            #line 80 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default
            
			#line 80 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("NAME", "TxtItemDescription");

            #line default
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control16);
            return __ctrl;
        }
        
        /// <summary>
        /// Preloads the box with the item's current Description; a null Description leaves the box
        /// empty.
        /// </summary>
        public void __DataBind__control16(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox __ctrl = ((System.Web.UI.WebControls.TextBox)(sender));
            
            #line 80 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.WebControls.DataListItem Container = ((System.Web.UI.WebControls.DataListItem)(((System.Web.UI.WebControls.DataListItem)(__ctrl.BindingContainer))));

            #line default
            #line hidden
            __ctrl.Text = System.Convert.ToString(DataBinder.Eval(Container.DataItem, "Description"));
        }
        
        /// <summary>
        /// Builds the confirm button (确认) for the description edit, drawn in Wingdings 2 and
        /// raising EditDescOK.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control17() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control17 = __ctrl;

            #line default

            #line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton7";

            #line default 
 
			#line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");

			#line default

			#line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "确认";

            #line default

			#line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

			#line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "EditDescOK";

            #line default
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
			#line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the cancel button (取消), raising EditDescCancel; it shares font, size and class
        /// with the confirm button.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control18() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control18 = __ctrl;

            #line default

            #line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton8";

            #line default 
 
			#line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");

			#line default

			#line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "取消";

            #line default

			#line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

			#line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "EditDescCancel";

            #line default
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
			#line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Expression marker (＝) for the edited item's second row, raising SelectExp like its
        /// counterpart in the display template.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control19() {
            global::Fetch.WebControls.TextButton __ctrl;

			#line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

			#line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control19 = __ctrl;

            #line default

			#line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton13";

            #line default
            			
			#line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            #line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "编辑表达式";

            #line default
            
			#line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";
            #line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = "＝";

            #line default
            
			#line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

            #line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "SelectExp";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Expression text button for the edited item, bound by __DataBind__control20.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control20() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control20 = __ctrl;

            #line default

            #line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton14";

            #line default 
         			
			#line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            #line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

            #line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "SelectExp";

            #line default
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control20);
            return __ctrl;
        }
        
        /// <summary>
        /// Same binding as the display item's expression button, so an item shows identical
        /// expression text and SQL tooltip whether or not it is being edited.
        /// </summary>
        public void __DataBind__control20(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton __ctrl = ((Fetch.WebControls.TextButton)(sender));

			#line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.WebControls.DataListItem Container = ((System.Web.UI.WebControls.DataListItem)(((System.Web.UI.WebControls.DataListItem)(__ctrl.BindingContainer))));

            #line default
            #line hidden
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = System.Convert.ToString(((Salary.Common.Expression.Expression)(DataBinder.Eval(Container, "DataItem.Exp"))).ToSql(new Salary.Common.Context.WebContext(this.Page)));
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = System.Convert.ToString(@translater.Translate(DataBinder.Eval(Container.DataItem, "Exp.Exp").ToString()));
        }
        
        /// <summary>
        /// Condition marker (？) for the edited item's third row, raising SelectCondition.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control21() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control21 = __ctrl;

            #line default

            #line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton17";

            #line default 
			
			#line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
            #line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = "编辑条件";

            #line default
            
			#line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";
            #line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = "？";

            #line default

			#line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

			#line default

			#line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

			#line default

			#line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "SelectCondition";

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Condition text button for the edited item, bound by __DataBind__control22.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control22() {
            global::Fetch.WebControls.TextButton __ctrl;

            #line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.TextButton();

            #line default

            #line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__control22 = __ctrl;

            #line default

            #line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Textbutton18";

            #line default 
 
			#line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");

			#line default

			#line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "button2";

            #line default

			#line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default

			#line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");

            #line default

			#line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).CommandName = "SelectCondition";

            #line default
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control22);
            return __ctrl;
        }
        
        /// <summary>
        /// Mirrors the display item's condition binding, with the same null and type preconditions
        /// on Condition.
        /// </summary>
        public void __DataBind__control22(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton __ctrl = ((Fetch.WebControls.TextButton)(sender));
            
            #line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            System.Web.UI.WebControls.DataListItem Container = ((System.Web.UI.WebControls.DataListItem)(((System.Web.UI.WebControls.DataListItem)(__ctrl.BindingContainer))));

            #line default
            #line hidden
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).ToolTip = System.Convert.ToString(((Salary.Common.Expression.Expression)(DataBinder.Eval(Container, "DataItem.Condition"))).ToSql(new Salary.Common.Context.WebContext(this.Page)));
            ((System.Web.UI.WebControls.LinkButton)(__ctrl)).Text = System.Convert.ToString(@translater.Translate(DataBinder.Eval(Container.DataItem, "Condition.Exp").ToString()));
        }
        
        /// <summary>
        /// Builds the item in edit mode. The layout matches the display template so rows keep their
        /// place when an item enters edit mode, but the header cell becomes a description box with
        /// confirm and cancel buttons, and the insert/delete column stays empty.
        /// </summary>
        private void __BuildControl__control14(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control15());

            #line 80 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control16());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-LEFT: gray 1px solid; BORDER-BOTTOM: gray 1px solid; HEIGHT: 100%\"\r\n\t\t\t\t\t\t\t\t\t\t\twidth=\"20px\" rowspan=\"3\" valign=\"middle\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control17());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control18());

            #line default
            // Closes the confirm/cancel column and emits the 27px column with no buttons, so
            // insert and delete are not offered while an item is edited.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid; HEIGHT: 100%\" width=\"27px\" rowspan=\"3\" valign=\"middle\"></TD>\r\n\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\" width=\"20px\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control19());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control20());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\" width=\"20px\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control21());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD style=\"BORDER-BOTTOM: gray 1px solid\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));

            #line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControl__control22());

            #line default
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Applies the SelectItem class to the list's SelectedItemStyle.
        /// </summary>
        private void __BuildControl__control23(System.Web.UI.WebControls.TableItemStyle __ctrl) {

			#line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.Style)(__ctrl)).CssClass = "SelectItem";

            #line default
        }
        
        /// <summary>
        /// EditItemStyle gets a 10pt font parsed with the invariant culture, so the size string
        /// reads the same on any server locale.
        /// </summary>
        private void __BuildControl__control24(System.Web.UI.WebControls.TableItemStyle __ctrl) {

            #line 42 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.Style)(__ctrl)).Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);

            #line default
        }
        
        /// <summary>
        /// Applies the TableItem class to the list's ItemStyle, matching the class the display
        /// row's first TR also carries.
        /// </summary>
        private void __BuildControl__control25(System.Web.UI.WebControls.TableItemStyle __ctrl) {

            #line 43 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.Style)(__ctrl)).CssClass = "TableItem";

            #line default
        }
        
        
        /// <summary>
        /// Applies the TableHeader class to the list's HeaderStyle.
        /// </summary>
        private void __BuildControl__control26(System.Web.UI.WebControls.TableItemStyle __ctrl) {

            #line 44 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.Style)(__ctrl)).CssClass = "TableHeader";

            #line default
        }
        
        /// <summary>
        /// Builds the formula item list with gray borders on three sides. The DataList renders the
        /// EditItemTemplate for the item whose index equals EditItemIndex and the ItemTemplate for
        /// each other item; templates are stored as builders and run once per item during data
        /// binding.
        /// </summary>
        private System.Web.UI.Control __BuildControlRptItems() {
            global::System.Web.UI.WebControls.DataList __ctrl;

            #line 42 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new System.Web.UI.WebControls.DataList();

            #line default

            #line 42 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.RptItems = __ctrl;

            #line default

            #line 42 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "RptItems";

            #line default

			#line 42 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "BORDER-RIGHT: gray 1px solid; BORDER-TOP: gray 1px solid; BORDER-LEFT: gray 1px solid");

            #line default

			#line 42 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default

            #line 45 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // CompiledTemplateBuilder wraps the builder method, so each instantiation calls
            // __BuildControl__control3 with a fresh DataListItem as the container.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control3));

            #line default

            #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // The edit template is wrapped the same way, so __BuildControl__control14 runs only
            // for the item at EditItemIndex.
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control14));

            #line default

            #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // The style builders receive the list's existing style objects and change them in
            // place; no new style objects are created.
            this.__BuildControl__control23(__ctrl.SelectedItemStyle);

            #line default

            #line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControl__control24(__ctrl.EditItemStyle);

            #line default

            #line 42 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControl__control25(__ctrl.ItemStyle);

            #line default

            #line 43 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControl__control26(__ctrl.HeaderStyle);

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the scrolling panel that hosts RptItems; overflow:auto with 100% size lets a long
        /// list scroll inside the page layout.
        /// </summary>
        private System.Web.UI.Control __BuildControlPanel1() {
            global::System.Web.UI.WebControls.Panel __ctrl;

            #line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new System.Web.UI.WebControls.Panel();

            #line default

            #line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.Panel1 = __ctrl;

            #line default

            #line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Panel1";

            #line default
            
			#line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "OVERFLOW: auto");
            #line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default

            #line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.WebControls.WebControl)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

            #line default
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
			#line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            #line 42 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // RptItems is added between two whitespace literals; here the builder's return value
            // is what gets added.
            __parser.AddParsedSubObject(this.__BuildControlRptItems());

            #line 93 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the field picker dialog, hidden at first. Its ZIndex of 210 is above the
        /// expression editor's 200, so when both are shown the picker appears on top.
        /// </summary>
        private System.Web.UI.Control __BuildControlFieldSelect() {
            global::ASPX.common.field.fieldselect2_ascx __ctrl;

            #line 98 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new ASPX.common.field.fieldselect2_ascx();

            #line default

            #line 98 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.FieldSelect = __ctrl;

            #line default

            #line 98 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.UserControl)(this.FieldSelect)).InitializeAsUserControl(this.Page);

            #line default

            #line 98 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "FieldSelect";

            #line default

			#line 98 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((Fetch.Common.PanleDialogBase)(__ctrl)).ZIndex = "210";

            #line default
            
			#line 98 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.Control)(__ctrl)).Visible = false;

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the expression editor dialog, hidden at first and placed 10px from the top and
        /// left.
        /// </summary>
        private System.Web.UI.Control __BuildControlExpressionEditor1() {
            global::ASPX.common.expression.expressioneditor_ascx __ctrl;

			#line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new ASPX.common.expression.expressioneditor_ascx();

            #line default

			#line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ExpressionEditor1 = __ctrl;

            #line default

			#line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.UserControl)(this.ExpressionEditor1)).InitializeAsUserControl(this.Page);

            #line default

            #line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "ExpressionEditor1";

            #line default

			#line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((Fetch.Common.PanleDialogBase)(__ctrl)).Left = "10px";

            #line default

			#line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((Fetch.Common.PanleDialogBase)(__ctrl)).ZIndex = "200";

            #line default
            
			#line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.Control)(__ctrl)).Visible = false;

            #line default

			#line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((Fetch.Common.PanleDialogBase)(__ctrl)).Top = "10px";

            #line default
            return __ctrl;
        }

        /// <summary>
        /// Builds the modal dialog control, hidden at first; this builder gives it no other
        /// settings.
        /// </summary>
        private System.Web.UI.Control __BuildControlModalDialog1() {
            global::Fetch.WebControls.ModalDialog __ctrl;

            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new Fetch.WebControls.ModalDialog();

            #line default

            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.ModalDialog1 = __ctrl;

            #line default

            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "ModalDialog1";

            #line default
            
			#line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.Control)(__ctrl)).Visible = false;

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the rule data user control, hidden at first.
        /// </summary>
        private System.Web.UI.Control __BuildControlRuleDataModule1() {
            global::ASPX.rule.ruledatamodule_ascx __ctrl;

            #line 101 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // The unqualified type name resolves to ASPX.rule.ruledatamodule_ascx because this
            // class sits in the nested namespace ASPX.rule.formula.
            __ctrl = new ruledatamodule_ascx();

            #line default

            #line 101 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.RuleDataModule1 = __ctrl;

            #line default

            #line 101 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.UserControl)(this.RuleDataModule1)).InitializeAsUserControl(this.Page);

            #line default

            #line 101 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "RuleDataModule1";

            #line default
            
			#line 101 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            ((System.Web.UI.Control)(__ctrl)).Visible = false;

            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the form and all page content in rendering order: the toolbar span, the header
        /// table with title, captions, description box, time module and condition button, the
        /// scrolling item panel, then the four hidden dialogs. Each named control is built by its
        /// builder, which stores it in its field, and that field is then added, so a builder that
        /// stopped setting its field would add null.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;

            #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();

            #line default

            #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.Form1 = __ctrl;

            #line default

            #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __ctrl.ID = "Form1";

            #line default

			#line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // Posting back through this form delivers the button commands and text box values to
            // the server.
            __ctrl.Method = "post";

            #line default
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<span class=\"ToolBarContainer\">\r\n\t\t\t\t"));

            #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            // The return value is discarded; the next call adds ToolBarSeparation1, which the
            // builder has just assigned.
            this.__BuildControlToolBarSeparation1();

            #line default
            __parser.AddParsedSubObject(ToolBarSeparation1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnSave();

            #line default
            __parser.AddParsedSubObject(BtnSave);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnSaveAs();

            #line default
            __parser.AddParsedSubObject(BtnSaveAs);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            #line 17 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnNew();

            #line default
            // From BtnNew through ToolBarSeparation4 no whitespace literals are added between
            // controls, so those toolbar items render directly next to each other.
            __parser.AddParsedSubObject(BtnNew);
            
			#line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnDelete();

            #line default
            __parser.AddParsedSubObject(BtnDelete);
            
			#line 19 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlToolBarSeparation2();

            #line default
            __parser.AddParsedSubObject(ToolBarSeparation2);
            
			#line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnEtype();

            #line default
            __parser.AddParsedSubObject(BtnEtype);
            
			#line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnRuleData();

            #line default
            __parser.AddParsedSubObject(BtnRuleData);
            
			#line 22 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlToolBarSeparation3();

            #line default
            __parser.AddParsedSubObject(ToolBarSeparation3);
            
			#line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnAddItem();

            #line default
            __parser.AddParsedSubObject(BtnAddItem);
            
			#line 24 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlToolBarSeparation4();

            #line default
            __parser.AddParsedSubObject(ToolBarSeparation4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnDescription();

            #line default
            __parser.AddParsedSubObject(BtnDescription);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            #line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlbtnExport();

            #line default
            __parser.AddParsedSubObject(btnExport);
            // Adds markup from the shared string resource at offset 0, length 525. The three
            // resource slices of this page run back to back, 0+525=525, 525+356=881 and
            // 881+616=1497, ending at the bound passed to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 525, true));

            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlLblRuleName();

            #line default
            __parser.AddParsedSubObject(LblRuleName);
            // Caption 更新项目 (update item), absolutely placed to the left of BtnField at the same
            // top offset of 30px.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<DIV class=\"TextStyle\" style=\"DISPLAY: inline; Z-INDEX: 100; LEFT: 10px; POSITION: absolute; TOP: 30px; HEIGHT: 16px\"\r\n\t\t\t\t\t\t\t\t\t\tms_positioning=\"GridLayout\">更新项目:</DIV>\r\n\t\t\t\t\t\t\t\t\t"));

            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnField();

            #line default
            __parser.AddParsedSubObject(BtnField);
            // Caption 说明 (description), placed at 56px from the top to line up with
            // TxtFormulaName.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t<DIV class=\"TextStyle\" style=\"DISPLAY: inline; Z-INDEX: 103; LEFT: 10px; POSITION: absolute; TOP: 56px; HEIGHT: 16px\"\r\n\t\t\t\t\t\t\t\t\t\tms_positioning=\"GridLayout\">说明:</DIV>\r\n\t\t\t\t\t\t\t\t\t"));

            #line 31 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlTxtFormulaName();

            #line default
            __parser.AddParsedSubObject(TxtFormulaName);
            // Second resource slice, offset 525 and length 356, starting right where the first one
            // ended.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(525, 356, true));

            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlTimeModule1();

            #line default
            __parser.AddParsedSubObject(TimeModule1);
            // Closes the time module's container and starts the condition button row, 28px high
            // and spanning two columns.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td colSpan=\"2\" height=\"28\">"));

            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlBtnCondition();

            #line default
            __parser.AddParsedSubObject(BtnCondition);
            // Closes the header table and opens the middle cell of the next row, where the item
            // panel goes.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t</table>\r\n\t\t\t\t\t</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<TR>\r\n\t\t\t\t\t<TD></TD>\r\n\t\t\t\t\t<TD style=\"PADDING-TOP: 3px\">"));

            #line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlPanel1();

            #line default
            __parser.AddParsedSubObject(Panel1);
            // Closes the layout table; the dialogs that follow sit outside it but still inside the
            // form.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t<TD></TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr style=\"HEIGHT: 5px\">\r\n\t\t\t\t\t<td colSpan=\"3\"></td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t\t"));

            #line 98 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlFieldSelect();

            #line default
            __parser.AddParsedSubObject(FieldSelect);
            
			#line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlExpressionEditor1();

            #line default
            __parser.AddParsedSubObject(ExpressionEditor1);
            
			#line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlModalDialog1();

            #line default
            __parser.AddParsedSubObject(ModalDialog1);
            
			#line 101 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlRuleDataModule1();

            #line default
            __parser.AddParsedSubObject(RuleDataModule1);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the page itself: a resource slice before the form, the form, then the closing body
        /// and HTML tags.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Third resource slice, offset 881 and length 616; its last argument is false, unlike
            // the two slices used inside the form.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(881, 616, false));

            #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Formula\FormulaRuleForm.aspx"
            this.__BuildControlForm1();

            #line default
            __parser.AddParsedSubObject(Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// Runs before the page lifecycle; the resource pointer must be set before
        /// __BuildControlTree because the resource-based literals read from it while the tree is
        /// built.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(__stringResource, 1497);
            this.__BuildControlTree(this);
            // Hands the shared static list to this instance, so all instances point at the same
            // list object.
            this.FileDependencies = __fileDependencies;
            // Adds a MAC to view state, so posted view state that was changed on the client fails
            // validation.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page reports the same type hash.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1423691557;
        }
    }
}
