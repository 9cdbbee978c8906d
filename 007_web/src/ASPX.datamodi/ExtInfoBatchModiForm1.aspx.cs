/*
 * Builds the control tree for a page that edits extended information in batches, and hands that
 * tree to the page runtime. The first instance created fills two statics: the shared string
 * resource and a list of file dependencies. On each request FrameworkInitialize points the page at
 * that resource and calls __BuildControlTree. That method adds Form1, whose builder calls one
 * builder per child in render order: a toolbar, an edit panel, three hidden panels, a row of four
 * buttons, a hidden dialog and a hidden expression editor. Each builder stores its control in a
 * page field and returns it to its parent.
 */
namespace ASPX.datamodi {
    using Salary.Common;
    using Salary.Common.Context;
    using Salary.Common.Expression;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using WebApp.Web.Compilation.Runtime;
    
    
    /// <summary>
    /// The page class derives from Salary.Web.DataModi.ExtInfoBatchModiForm. Most fields that the
    /// builders fill (DdlExtInfo, PnlMain, DgDiv and the rest) are not declared in this class, so
    /// they must be inherited. IRequiresSessionState makes the ASP.NET runtime give each request
    /// read-write access to session state.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class extinfobatchmodiform1_aspx : Salary.Web.DataModi.ExtInfoBatchModiForm, IRequiresSessionState {
        
        private TableItemStyle __control2;
        
        private TableItemStyle __control3;
        
        private TableItemStyle __control4;
        
        private TableItemStyle __control5;
        
        private TableItemStyle __control8;
        
        private TableItemStyle __control9;
        
        /// <summary>
        /// Holds the "col_name" bound column between two calls. __BuildControl__control7 creates
        /// and configures it, then __BuildControl__control6 adds it to the grid's column
        /// collection. That is why the column is kept in a field instead of being returned.
        /// </summary>
        private BoundColumn __control7;
        
        /// <summary>
        /// Holds the text button from the most recent row template instance.
        /// __BuildControl__control12 runs once per grid row and overwrites this field each time.
        /// After binding, it refers to the last row's button, not to any particular row.
        /// </summary>
        private Fetch.WebControls.TextButton __control12;
        
        private TableItemStyle __control13;
        
        private TableItemStyle __control14;
        
        /// <summary>
        /// Holds the "值" template column between its creation in __BuildControl__control10 and its
        /// addition to the grid columns in __BuildControl__control6.
        /// </summary>
        private TemplateColumn __control10;
        
        private DataGridColumnCollection __control6;
        
        /// <summary>
        /// Unlike the other controls, the form field is declared in this class. It is set in
        /// __BuildControlForm1 and is not null once FrameworkInitialize has built the tree.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by every instance of the page. The constructor reads it once, and
        /// FrameworkInitialize passes it to SetStringResourcePointer on each request, so that the
        /// resource-based literal controls can read their markup from it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Shared list of five file paths. The constructor builds it once, and FrameworkInitialize
        /// assigns it to FileDependencies for each request.
        /// </summary>
        private static ArrayList __fileDependencies;
        
        /// <summary>
        /// Runs once per request, because the runtime creates a new page instance for every
        /// request. The static set-up inside runs only while __initialized is still false, so in
        /// practice it happens once per application domain. The timeout assignment after it runs
        /// for every instance.
        /// </summary>
        public extinfobatchmodiform1_aspx() {
            // __initialized starts false and is set true only at the end of this block. Later
            // instances skip the resource read and the list building.
            if ((global::ASPX.datamodi.extinfobatchmodiform1_aspx.__initialized == false)) {
                // Loads the string resource for this page type through CompiledControlManager.
                // FrameworkInitialize later registers it, and CreateResourceBasedLiteralControl
                // takes its literal markup from it.
                global::ASPX.datamodi.extinfobatchmodiform1_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(extinfobatchmodiform1_aspx), 3771, 164);
                // The five paths are collected into a new list. Only once the list is complete is
                // it published to the static field.
                ArrayList dependencies = new ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Common\\Field\\FieldSelect2.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Common\\Expression\\ExpressionEditor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\DataModi\\ExtInfoBatchModiForm1.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                // The list is published before the flag is set. Any instance that sees
                // __initialized as true therefore also finds __fileDependencies and
                // __stringResource assigned.
                global::ASPX.datamodi.extinfobatchmodiform1_aspx.__fileDependencies = dependencies;
                // Set last, so that any exception thrown by ReadStringResource or while building
                // the list leaves the flag false. The next instance then retries the set-up.
                global::ASPX.datamodi.extinfobatchmodiform1_aspx.__initialized = true;
            }
            // Server.ScriptTimeout is measured in seconds. 30,000,000 seconds is about 347 days,
            // so a request to this page is in effect not cut off by the runtime's script timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false stops the runtime from wiring up methods such as Page_Load by name. Any
        /// handler this page needs must be attached explicitly in code.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                // A handler named after the Page_ convention would not run unless this returned
                // true.
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths inside the page resolve against the directory returned here.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                // The directory is the full virtual path that RuntimeUtils.GetFullVirtualPath
                // builds from "DataModi".
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }

        /// <summary>
        /// Creates the first drop-down list in the toolbar, stores it in the inherited DdlExtInfo
        /// field and returns it. __BuildControlForm1 adds it to the form.
        /// </summary>
        private Control __BuildControlDdlExtInfo() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // A new instance is made on every call. Because this method runs once per request,
            // each request gets its own control.
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line default
            #line hidden
            // The field is assigned before any property is set. The page's logic and the control
            // tree therefore share one instance, so anything the page sets through DdlExtInfo
            // shows up in the rendered page.
            this.DdlExtInfo = __ctrl;
            
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Posted values and view state are matched to the control through names derived from
            // its ID. Renaming the ID stops post-backs from pages rendered earlier from restoring
            // into this control.
            __ctrl.ID = "DdlExtInfo";
            
            #line default
            #line hidden
            
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Parsing with InvariantCulture gives a width of 200 pixels whatever culture the
            // server thread runs under.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("200px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            // The control only appears in the page once the caller adds it as a child. Setting the
            // field alone does not render it.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the second toolbar drop-down in the same way as DdlExtInfo: it stores the control
        /// in DdlSavedModi, sets the ID and sets a fixed width.
        /// </summary>
        private Control __BuildControlDdlSavedModi() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            
            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line default
            #line hidden
            // Assigning the field first lets the page's logic fill or read this list once the tree
            // is built.
            this.DdlSavedModi = __ctrl;
            
            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "DdlSavedModi";
            
            #line default
            #line hidden
            
            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // At 168 pixels, this list is narrower than the 200-pixel DdlExtInfo.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("168px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the toolbar separator that sits between the two drop-down lists and the four
        /// buttons. It sets only the field and the ID, so its look is left to the separator
        /// control's own defaults.
        /// </summary>
        private Control __BuildControlToolBarSeparation1() {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            
            #line 34 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            
            #line default
            #line hidden
            
            #line 34 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Here the field is assigned before the ID, the same order the other builders use.
            this.ToolBarSeparation1 = __ctrl;
            
            #line default
            #line hidden
            
            #line 34 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "ToolBarSeparation1";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the first toolbar button, an ImageTextButton that shows both an image and a text
        /// caption.
        /// </summary>
        private Control __BuildControlBtnSave() {
            Fetch.WebControls.ImageTextButton __ctrl;
            
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();
            
            #line default
            #line hidden
            // The inherited BtnSave field lets the page's logic attach its click handling to this
            // instance.
            this.BtnSave = __ctrl;
            
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtnSave";
            
            #line default
            #line hidden
            
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The "btnImgInToolBar" class is shared by all four toolbar buttons, so changing that
            // style class changes all four.
            __ctrl.CssClass = "btnImgInToolBar";
            
            #line default
            #line hidden
            
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The same string is also set as the tooltip below, so caption and hover text match.
            __ctrl.Text = "保存";
            
            #line default
            #line hidden
            
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The image path begins with a slash. It therefore points from the site root and does
            // not depend on the DataModi directory returned by TemplateSourceDirectory.
            __ctrl.ImageUrl = "/images/save.png";
            
            #line default
            #line hidden
            
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ToolTip = "保存";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the "save as" button. Unlike the other three toolbar buttons it is a plain
        /// ImageButton with no Text, so it shows only its image and tooltip.
        /// </summary>
        private Control __BuildControlBtnSaveAs() {
            Fetch.WebControls.ImageButton __ctrl;
            
            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.ImageButton();
            
            #line default
            #line hidden
            // Stored in the inherited BtnSaveAs field so the page's logic can handle its clicks.
            this.BtnSaveAs = __ctrl;
            
            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtnSaveAs";
            
            #line default
            #line hidden
            
            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Uses the same toolbar class as the image-and-text buttons, so all four buttons share
            // one look.
            __ctrl.CssClass = "btnImgInToolBar";
            
            #line default
            #line hidden
            
            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Like the other toolbar images, this one is addressed from the site root.
            __ctrl.ImageUrl = "/images/saveas.png";
            
            #line default
            #line hidden
            
            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ToolTip = "另存为";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the "新建" toolbar button. It is configured the same way as BtnSave: class, image,
        /// tooltip and caption.
        /// </summary>
        private Control __BuildControlBtnNew() {
            Fetch.WebControls.ImageTextButton __ctrl;
            
            #line 38 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();
            
            #line default
            #line hidden
            // The inherited BtnNew field is the handle through which the page's logic reacts to
            // this button.
            this.BtnNew = __ctrl;
            
            #line 38 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtnNew";
            
            #line default
            #line hidden
            
            #line 38 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.CssClass = "btnImgInToolBar";
            
            #line default
            #line hidden
            
            #line 38 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // This button's image is a .gif, whereas the two save buttons use .png files.
            __ctrl.ImageUrl = "/images/new.gif";
            
            #line default
            #line hidden
            
            #line 38 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ToolTip = "另存为";
            
            #line default
            #line hidden
            
            #line 38 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The caption is set after the tooltip. The order does not matter, because both are
            // plain property assignments.
            __ctrl.Text = "新建";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the "删除" toolbar button, the last control inside the toolbar span.
        /// </summary>
        private Control __BuildControlBtnDelete() {
            Fetch.WebControls.ImageTextButton __ctrl;
            
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.ImageTextButton();
            
            #line default
            #line hidden
            // Stored in the inherited BtnDelete field before its properties are set.
            this.BtnDelete = __ctrl;
            
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtnDelete";
            
            #line default
            #line hidden
            
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.CssClass = "btnImgInToolBar";
            
            #line default
            #line hidden
            
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The image path is again absolute from the site root.
            __ctrl.ImageUrl = "/images/delete2.gif";
            
            #line default
            #line hidden
            
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ToolTip = "另存为";
            
            #line default
            #line hidden
            
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // This caption is the visible text shown next to the image.
            __ctrl.Text = "删除";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a 664-by-28-pixel panel directly below the toolbar. It has no child controls, so
        /// it renders as an empty block that takes up space above PnlMain.
        /// </summary>
        private Control __BuildControlPanel1() {
            System.Web.UI.WebControls.Panel __ctrl;
            
            #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.Panel();
            
            #line default
            #line hidden
            // Stored in the inherited Panel1 field so the page's logic can reach it.
            this.Panel1 = __ctrl;
            
            #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "Panel1";
            
            #line default
            #line hidden
            
            #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Relative positioning makes the panel the reference box for any absolutely positioned
            // content placed inside it.
            __ctrl.Attributes["style"] = "POSITION: relative";
            
            #line default
            #line hidden
            
            #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 664 pixels is the width shared by every panel on the page: Panel1, PnlMain,
            // PnlCommon, PnlFormula, PnlParameter and Panel5.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("664px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Entries in the Attributes collection are written into the rendered tag as plain HTML
            // attributes, so this one is passed to the browser unchanged.
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            
            #line default
            #line hidden
            
            #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The height is set last, after the layout attribute. Each property is independent, so
            // the order has no effect.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            // Returned to __BuildControlForm1, which adds it right after the closing toolbar span.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the name text box at the top of PnlMain.
        /// </summary>
        private Control __BuildControlTxtName() {
            System.Web.UI.WebControls.TextBox __ctrl;
            
            #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line default
            #line hidden
            // Stored in the inherited TxtName field, so the page's logic can read the name the
            // user types.
            this.TxtName = __ctrl;
            
            #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "TxtName";
            
            #line default
            #line hidden
            
            #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Placed at left 100px, top 12px. The label DIV added after it in PnlMain starts at
            // left 24px and is 70px wide, ending at 94px, which leaves a 6-pixel gap before the
            // text box. Both sit at top 12px, so label and box line up.
            __ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 100px; POSITION: absolute; TOP: 12px";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the tallest field in PnlMain, a 528-by-48-pixel text button at top 112px, below
        /// the two text boxes and BtnEtype.
        /// </summary>
        private Control __BuildControlBtnCondition() {
            Fetch.WebControls.TextButton __ctrl;
            
            #line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.TextButton();
            
            #line default
            #line hidden
            // Stored in the inherited BtnCondition field for the page's logic to use.
            this.BtnCondition = __ctrl;
            
            #line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtnCondition";
            
            #line default
            #line hidden
            
            #line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Absolutely positioned inside PnlMain. Its vertical place comes from TOP, not from
            // its position in the child list.
            __ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 100px; POSITION: absolute; TOP: 112px";
            
            #line default
            #line hidden
            
            #line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 528 pixels, the same width as BtnEtype, so their left and right edges line up at
            // 100px and 628px.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("528px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 59 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // At 48 pixels it is twice the height of BtnEtype, which gives this control room for
            // more than one line.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("48px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a 528-by-24-pixel text button at top 76px, between TxtDesc at 44px and
        /// BtnCondition at 112px.
        /// </summary>
        private Control __BuildControlBtnEtype() {
            Fetch.WebControls.TextButton __ctrl;
            
            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.TextButton();
            
            #line default
            #line hidden
            // Stored in the inherited BtnEtype field.
            this.BtnEtype = __ctrl;
            
            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtnEtype";
            
            #line default
            #line hidden
            
            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // z-index 107 puts it above the other PnlMain children, whose values run from 101 to
            // 106, if any of them overlap.
            __ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 100px; POSITION: absolute; TOP: 76px";
            
            #line default
            #line hidden
            
            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("528px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 65 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Only 24 pixels high. Spaced from 76px, it ends at 100px, 12 pixels above
            // BtnCondition.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the description text box at top 44px in PnlMain.
        /// </summary>
        private Control __BuildControlTxtDesc() {
            System.Web.UI.WebControls.TextBox __ctrl;
            
            #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line default
            #line hidden
            // Stored in the inherited TxtDesc field, so the page can read and fill the
            // description.
            this.TxtDesc = __ctrl;
            
            #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "TxtDesc";
            
            #line default
            #line hidden
            
            #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Left 100px and top 44px line it up with the description label DIV at left 24px,
            // width 70px and top 44px.
            __ctrl.Attributes["style"] = "Z-INDEX: 108; LEFT: 100px; POSITION: absolute; TOP: 44px";
            
            #line default
            #line hidden
            
            #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 532 pixels, 4 pixels wider than the two text buttons below it.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("532px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the main edit panel, 664 by 419 pixels. Its children go in this order: TxtName,
        /// its label, BtnCondition, a literal taken from the string resource, BtnEtype, TxtDesc and
        /// TxtDesc's label. Every input is absolutely positioned, so this order fixes tree and
        /// render order but not where each control appears.
        /// </summary>
        private Control __BuildControlPnlMain() {
            System.Web.UI.WebControls.Panel __ctrl;
            
            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.Panel();
            
            #line default
            #line hidden
            // Stored in the inherited PnlMain field. The page's logic can show or hide the whole
            // edit area through it.
            this.PnlMain = __ctrl;
            
            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "PnlMain";
            
            #line default
            #line hidden
            
            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Relative positioning makes the absolute LEFT and TOP values of TxtName, TxtDesc,
            // BtnEtype and BtnCondition count from this panel's corner.
            __ctrl.Attributes["style"] = "POSITION: relative";
            
            #line default
            #line hidden
            
            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("664px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            
            #line default
            #line hidden
            
            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // At 419 pixels it is taller than the 338-pixel hidden panels.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("419px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // The name box is built first and added right after a whitespace literal, so it
            // becomes the panel's second child.
            Control __ctrl1;
            // The builder both returns the text box and sets the TxtName field. The panel and the
            // field therefore hold the same instance.
            __ctrl1 = this.__BuildControlTxtName();
            
            #line 52 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 54 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t<DIV style=\"DISPLAY: inline; FONT-SIZE: x-small; Z-INDEX: 104; LEFT: 24px; WIDTH: 70px; POSITION: absolute; TOP: 12px; HEIGHT: 15px; TEXT-ALIGN: right\"\r" +
                        "\n\t\t\t\t\tms_positioning=\"FlowLayout\">名称:</DIV>\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // BtnCondition is added before BtnEtype even though it is drawn lower. Its absolute
            // TOP of 112px decides its screen position.
            Control __ctrl2;
            // Built here and added to PnlMain. A resource-based literal follows it.
            __ctrl2 = this.__BuildControlBtnCondition();
            
            #line 60 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 429, false));
            
            #line default
            #line hidden
            // Comes after the literal made from the first span of the string resource. That span
            // starts at offset 0 and is 429 characters long, so it must be read from the resource
            // registered in FrameworkInitialize.
            Control __ctrl3;
            // Built and added as the next child of PnlMain.
            __ctrl3 = this.__BuildControlBtnEtype();
            
            #line 67 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl3);
            
            #line default
            #line hidden
            
            #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // The description box is added after BtnEtype and a whitespace literal. The
            // description label DIV follows it.
            Control __ctrl4;
            // The builder stores the same instance in TxtDesc that it returns here.
            __ctrl4 = this.__BuildControlTxtDesc();
            
            #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl4);
            
            #line default
            #line hidden
            
            #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t<DIV style=\"DISPLAY: inline; FONT-SIZE: x-small; Z-INDEX: 105; LEFT: 24px; WIDTH: 70px; POSITION: absolute; TOP: 44px; HEIGHT: 15px; TEXT-ALIGN: right\"\r" +
                        "\n\t\t\t\t\tms_positioning=\"FlowLayout\">说明:</DIV>\r\n\t\t\t"));
            
            #line default
            #line hidden
            // Returned to __BuildControlForm1, which adds it right after Panel1.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the list box on the left of the hidden PnlCommon panel, next to the grid.
        /// </summary>
        private Control __BuildControlListBox1() {
            System.Web.UI.WebControls.ListBox __ctrl;
            
            #line 78 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.ListBox();
            
            #line default
            #line hidden
            // Stored in the inherited ListBox1 field. It is built and reachable even while
            // PnlCommon is hidden.
            this.ListBox1 = __ctrl;
            
            #line 78 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "ListBox1";
            
            #line default
            #line hidden
            
            #line 78 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Placed at left 12px, top 20px inside PnlCommon.
            __ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 12px; POSITION: absolute; TOP: 20px";
            
            #line default
            #line hidden
            
            #line 78 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 172 pixels wide, so its right edge is at 12 + 172 = 184px. The grid starts at 192px,
            // leaving an 8-pixel gap.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("172px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 78 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 282 pixels high, so it ends at 20 + 282 = 302px, inside the 338-pixel panel.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("282px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Styles the grid's selected row. __BuildControlDgDiv passes in the grid's own
        /// SelectedItemStyle, so this method changes that object in place and returns nothing.
        /// </summary>
        private void __BuildControl__control2(TableItemStyle __ctrl) {
            
            #line 88 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Only the CSS class is set, so the look of a selected row comes entirely from the
            // "SelectItem" style sheet rule.
            __ctrl.CssClass = "SelectItem";
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Styles the grid's row in edit mode. It receives the grid's EditItemStyle object and
        /// changes it in place.
        /// </summary>
        private void __BuildControl__control3(TableItemStyle __ctrl) {
            
            #line 86 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 10pt is parsed with InvariantCulture, so the font size does not depend on the server
            // culture.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Styles the grid's ordinary rows, using the object passed in from DgDiv.ItemStyle.
        /// </summary>
        private void __BuildControl__control4(TableItemStyle __ctrl) {
            
            #line 84 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The grid-level "TableItem" class is also set on the template column's item style, so
            // both levels agree.
            __ctrl.CssClass = "TableItem";
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Styles the grid's header row, using the object passed in from DgDiv.HeaderStyle.
        /// </summary>
        private void __BuildControl__control5(TableItemStyle __ctrl) {
            
            #line 82 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The grid-level header class matches the class set on both columns' header styles.
            __ctrl.CssClass = "TableHeader";
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Styles the header cell of the "项目" bound column. Column styles are merged over the
        /// grid's HeaderStyle, so the 150-pixel width applies only to this column.
        /// </summary>
        private void __BuildControl__control8(TableItemStyle __ctrl) {
            
            #line 92 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Fixes the first column at 150 pixels. In the 456-pixel grid, the template column
            // gets the rest.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 90 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Sets the same class as the grid header, so the merged header cell keeps the
            // "TableHeader" look.
            __ctrl.CssClass = "TableHeader";
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Styles the data cells of the "项目" bound column. It receives that column's ItemStyle.
        /// </summary>
        private void __BuildControl__control9(TableItemStyle __ctrl) {
            
            #line 96 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Matches the header width of 150 pixels, so the header and the data cells of the
            // first column line up.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 94 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Keeps the grid-level item class on this column's cells.
            __ctrl.CssClass = "TableItem";
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the first grid column. A BoundColumn is not a Control, so it is not returned as
        /// one. It goes into __control7, and __BuildControl__control6 picks it up from there.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            
            #line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // A new column is created on each call. __BuildControl__control6 calls this method
            // once per tree build.
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            
            #line default
            #line hidden
            // Assigned before configuration, so the column in the field is the one that gets
            // configured and added.
            this.__control7 = __ctrl;
            
            #line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // When the grid binds, each row's data item must expose a "col_name" field or
            // property. DataBinder throws an HttpException if it cannot find one.
            __ctrl.DataField = "col_name";
            
            #line default
            #line hidden
            
            #line 89 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The header text is what the first column shows above its cells.
            __ctrl.HeaderText = "项目";
            
            #line default
            #line hidden
            // Passes the column's own HeaderStyle object for configuration, so the changes go
            // straight into this column.
            this.__BuildControl__control8(__ctrl.HeaderStyle);
            // Passes the column's own ItemStyle object in the same way for the data cells.
            this.__BuildControl__control9(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Creates one text button for a single grid row. It is called through
        /// __BuildControl__control11 each time the template column's ItemTemplate is applied to a
        /// row.
        /// </summary>
        private Control __BuildControl__control12() {
            Fetch.WebControls.TextButton __ctrl;
            
            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // A fresh button is made for each row. Rows never share an instance.
            __ctrl = new Fetch.WebControls.TextButton();
            
            #line default
            #line hidden
            // Overwritten by each row, so after binding this field holds only the last row's
            // button.
            this.__control12 = __ctrl;
            
            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Every row's button gets the same ID. This works because each grid item is a naming
            // container, so the unique IDs the framework builds differ by the row prefix.
            __ctrl.ID = "Textbutton1";
            
            #line default
            #line hidden
            
            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The "button" class styles the in-row button separately from the toolbar buttons.
            __ctrl.CssClass = "button";
            
            #line default
            #line hidden
            
            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 100% makes the button fill its grid cell, so its width follows the template column's
            // width.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Added to the rendered tag as a literal NAME attribute, set to the same text as the
            // ID.
            __ctrl.Attributes["NAME"] = "Textbutton1";
            
            #line default
            #line hidden
            // The handler runs when data binding reaches this row's button. That happens after the
            // grid's DataBind is called, not while the tree is being built.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control12);
            // Returned to __BuildControl__control11, which adds it between two whitespace
            // literals.
            return __ctrl;
        }
        
        /// <summary>
        /// Fills one row's button from that row's data item. The tooltip comes from the item's SQL
        /// form and the caption from the translated "Exp" value. It needs the row's DataItem to be
        /// a Salary.Common.Expression.Expression, and ExpressionEditor1 to be built already, which
        /// FrameworkInitialize ensures before any binding.
        /// </summary>
        public void __DataBind__control12(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton _ctrl;
            // The sender is the TextButton that raised DataBinding, because this handler is
            // attached only to buttons made in __BuildControl__control12.
            _ctrl = ((Fetch.WebControls.TextButton)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            // The binding container of a control built from a DataGrid item template is the
            // DataGridItem for that row. That is how the handler reaches the row's data item.
            Container = ((System.Web.UI.WebControls.DataGridItem)(((Control)(_ctrl)).BindingContainer));
            
            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The data item is cast to Expression. Any other type makes this cast throw
            // InvalidCastException and stops binding. ToSql receives a WebContext built from this
            // page.
            _ctrl.ToolTip = System.Convert.ToString(((Salary.Common.Expression.Expression)(System.Web.UI.DataBinder.Eval(Container, "DataItem"))).ToSql(new Salary.Common.Context.WebContext(this.Page)));
            
            #line default
            #line hidden
            
            #line 100 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // "Exp" is read from the data item and turned to a string. A null value makes ToString
            // throw, so every item needs a non-null Exp. The string is then run through
            // ExpressionEditor1's Translater to give the caption.
            _ctrl.Text = System.Convert.ToString(ExpressionEditor1.Translater.Translate(System.Web.UI.DataBinder.Eval(Container.DataItem, "Exp").ToString()));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the contents of one template cell. The template builder calls it once per row
        /// with that row's cell as the container, and it adds a whitespace literal, the row's text
        /// button and a second whitespace literal.
        /// </summary>
        private void __BuildControl__control11(Control __ctrl) {
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            // The button is added between the two literals, so it is the second child of each
            // cell.
            Control __ctrl1;
            // Each call builds a new button and hooks its DataBinding handler, so every row binds
            // on its own.
            __ctrl1 = this.__BuildControl__control12();
            
            #line 101 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Styles the template column's header cell, using the object passed in from that column's
        /// HeaderStyle.
        /// </summary>
        private void __BuildControl__control13(TableItemStyle __ctrl) {
            
            #line 103 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.CssClass = "TableHeader";
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Styles the template column's data cells, using the object passed in from that column's
        /// ItemStyle.
        /// </summary>
        private void __BuildControl__control14(TableItemStyle __ctrl) {
            
            #line 106 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.CssClass = "TableItem";
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the second grid column, the template column that shows the expression buttons. It
        /// is kept in __control10 for __BuildControl__control6 to add.
        /// </summary>
        private void __BuildControl__control10() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            
            #line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            
            #line default
            #line hidden
            // Assigned before configuration so the configured column is the one added to the grid.
            this.__control10 = __ctrl;
            
            #line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Header text for the second column. No width is set here, so the column takes
            // whatever the 456-pixel grid has left after the 150-pixel first column.
            __ctrl.HeaderText = "值";
            
            #line default
            #line hidden
            
            #line 99 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The builder delegate is only stored here. __BuildControl__control11 runs later, once
            // for each row the grid creates, not during tree building.
            __ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control11);
            
            #line default
            #line hidden
            // Column-level header style, merged over the grid header style.
            this.__BuildControl__control13(__ctrl.HeaderStyle);
            // Column-level item style, merged over the grid item style.
            this.__BuildControl__control14(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Fills the grid's column collection. Columns render left to right in the order they are
        /// added here.
        /// </summary>
        private void __BuildControl__control6(DataGridColumnCollection __ctrl) {
            // The bound column must be built before it is added, because it is read back from
            // __control7.
            this.__BuildControl__control7();
            
            #line 88 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Added first, so "col_name" becomes the leftmost column.
            __ctrl.Add(this.__control7);
            
            #line default
            #line hidden
            // Builds the template column into __control10 before it is added.
            this.__BuildControl__control10();
            
            #line 103 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Added second, so the expression buttons appear to the right of the names.
            __ctrl.Add(this.__control10);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the grid inside PnlCommon. It sets position and table layout, configures four row
        /// styles on the grid's own style objects, then fills its columns.
        /// </summary>
        private Control __BuildControlDgDiv() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            
            #line 79 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            
            #line default
            #line hidden
            // Stored in the inherited DgDiv field, so the page's logic can set its data source and
            // call DataBind on it.
            this.DgDiv = __ctrl;
            
            #line 79 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "DgDiv";
            
            #line default
            #line hidden
            
            #line 79 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Left 192px places it 8 pixels to the right of ListBox1, which ends at 184px.
            __ctrl.Attributes["style"] = "Z-INDEX: 104; LEFT: 192px; POSITION: absolute; TOP: 24px";
            
            #line default
            #line hidden
            
            #line 79 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 456 pixels wide, so it ends at 192 + 456 = 648px, inside the 664-pixel panel.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("456px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 79 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.CssClass = "TableStyle";
            
            #line default
            #line hidden
            
            #line 79 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // With automatic generation turned off, the grid shows only the two columns added in
            // __BuildControl__control6. Otherwise it would add a column for each public property
            // of the data items.
            __ctrl.AutoGenerateColumns = false;
            
            #line default
            #line hidden
            
            #line 79 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The zero-pixel border leaves the table outline to the "TableStyle" CSS class.
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 79 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 2 pixels of padding inside each cell.
            __ctrl.CellPadding = 2;
            
            #line default
            #line hidden
            
            #line 79 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // No spacing between cells, so adjacent cells touch.
            __ctrl.CellSpacing = 0;
            
            #line default
            #line hidden
            // Passes the grid's SelectedItemStyle object to be changed in place.
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            // Passes the grid's EditItemStyle object to be changed in place.
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            // Passes the grid's ItemStyle object, which column item styles are later merged over.
            this.__BuildControl__control4(__ctrl.ItemStyle);
            // Passes the grid's HeaderStyle object, which column header styles are later merged
            // over.
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            // Columns are added after the styles. Each column carries its own style objects, so
            // this order does not change the merge.
            this.__BuildControl__control6(__ctrl.Columns);
            // Returned to __BuildControlPnlCommon, which adds the grid after ListBox1.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a 664-by-338-pixel panel that starts hidden and holds ListBox1 and the grid
        /// DgDiv, separated by whitespace literals.
        /// </summary>
        private Control __BuildControlPnlCommon() {
            System.Web.UI.WebControls.Panel __ctrl;
            
            #line 83 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.Panel();
            
            #line default
            #line hidden
            // Stored in the inherited PnlCommon field. Showing this panel is how the list and grid
            // become visible.
            this.PnlCommon = __ctrl;
            
            #line 83 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "PnlCommon";
            
            #line default
            #line hidden
            
            #line 83 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Attributes["style"] = "POSITION: relative";
            
            #line default
            #line hidden
            
            #line 83 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("664px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 83 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            
            #line default
            #line hidden
            
            #line 83 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("338px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 83 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // A hidden panel renders no markup for itself or its children. They are still built,
            // though, so ListBox1 and DgDiv are never null once the tree exists and can be bound
            // while hidden.
            __ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 85 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // The list box comes first among the panel's controls.
            Control __ctrl5;
            // The builder also sets ListBox1, so the field and this child are one instance.
            __ctrl5 = this.__BuildControlListBox1();
            
            #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl5);
            
            #line default
            #line hidden
            
            #line 87 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // The grid comes second, after a whitespace literal.
            Control __ctrl6;
            // Building the grid also builds its two columns and their styles.
            __ctrl6 = this.__BuildControlDgDiv();
            
            #line 105 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl6);
            
            #line default
            #line hidden
            
            #line 116 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            // Returned to __BuildControlForm1, which adds it after PnlMain.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a second hidden 664-by-338-pixel panel. No children are added here, so anything
        /// it shows must be added by other code.
        /// </summary>
        private Control __BuildControlPnlFormula() {
            System.Web.UI.WebControls.Panel __ctrl;
            
            #line 117 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.Panel();
            
            #line default
            #line hidden
            // Stored in the inherited PnlFormula field.
            this.PnlFormula = __ctrl;
            
            #line 117 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "PnlFormula";
            
            #line default
            #line hidden
            
            #line 117 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Attributes["style"] = "POSITION: relative";
            
            #line default
            #line hidden
            
            #line 117 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("664px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 117 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            
            #line default
            #line hidden
            
            #line 117 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("338px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 117 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Starts hidden and renders nothing until its Visible is set to true.
            __ctrl.Visible = false;
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a third hidden 664-by-338-pixel panel, with no children of its own.
        /// </summary>
        private Control __BuildControlPnlParameter() {
            System.Web.UI.WebControls.Panel __ctrl;
            
            #line 118 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.Panel();
            
            #line default
            #line hidden
            // Stored in the inherited PnlParameter field.
            this.PnlParameter = __ctrl;
            
            #line 118 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "PnlParameter";
            
            #line default
            #line hidden
            
            #line 118 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Attributes["style"] = "POSITION: relative";
            
            #line default
            #line hidden
            
            #line 118 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("664px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 118 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            
            #line default
            #line hidden
            
            #line 118 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("338px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 118 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Starts hidden like PnlCommon and PnlFormula. Setting Visible brings it in.
            __ctrl.Visible = false;
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the first of four text buttons in Panel5. It is the only one whose caption is
        /// added here, as a literal child rather than through a Text property.
        /// </summary>
        private Control __BuildControlBtgnMain() {
            Fetch.WebControls.TextButton __ctrl;
            
            #line 147 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.TextButton();
            
            #line default
            #line hidden
            // Stored in the inherited BtgnMain field.
            this.BtgnMain = __ctrl;
            
            #line 147 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtgnMain";
            
            #line default
            #line hidden
            
            #line 147 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Left 12px, top 8px. The next buttons follow left to right with 16-pixel gaps.
            __ctrl.Attributes["style"] = "Z-INDEX: 100; LEFT: 12px; POSITION: absolute; TOP: 8px";
            
            #line default
            #line hidden
            
            #line 147 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 88 pixels wide, so it ends at 12 + 88 = 100px. The 92-pixel buttons that follow step
            // through 116, 224 and 332.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 147 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 147 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("主页面"));
            
            #line default
            #line hidden
            // Returned to __BuildControlPanel5.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the second button in Panel5. It is given position and size only, with no caption.
        /// </summary>
        private Control __BuildControlBtnCommon() {
            Fetch.WebControls.TextButton __ctrl;
            
            #line 148 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.TextButton();
            
            #line default
            #line hidden
            // Stored in the inherited BtnCommon field.
            this.BtnCommon = __ctrl;
            
            #line 148 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtnCommon";
            
            #line default
            #line hidden
            
            #line 148 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Left 116px is 100px, where BtgnMain ends, plus a 16-pixel gap.
            __ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 116px; POSITION: absolute; TOP: 8px";
            
            #line default
            #line hidden
            
            #line 148 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("92px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 148 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            // Returned to __BuildControlPanel5.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the third button in Panel5, set up with position and size in the same way as
        /// BtnCommon.
        /// </summary>
        private Control __BuildControlBtnFormula() {
            Fetch.WebControls.TextButton __ctrl;
            
            #line 149 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.TextButton();
            
            #line default
            #line hidden
            // Stored in the inherited BtnFormula field.
            this.BtnFormula = __ctrl;
            
            #line 149 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtnFormula";
            
            #line default
            #line hidden
            
            #line 149 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Left 224px is 116 + 92 + 16: BtnCommon's start, plus its width, plus the same gap.
            __ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 224px; POSITION: absolute; TOP: 8px";
            
            #line default
            #line hidden
            
            #line 149 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("92px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 149 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            // Returned to __BuildControlPanel5.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the fourth and last button in Panel5.
        /// </summary>
        private Control __BuildControlBtnParameter() {
            Fetch.WebControls.TextButton __ctrl;
            
            #line 150 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.TextButton();
            
            #line default
            #line hidden
            // Stored in the inherited BtnParameter field.
            this.BtnParameter = __ctrl;
            
            #line 150 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "BtnParameter";
            
            #line default
            #line hidden
            
            #line 150 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Left 332px is 224 + 92 + 16, so it ends at 424px, well inside the 664-pixel panel.
            __ctrl.Attributes["style"] = "Z-INDEX: 104; LEFT: 332px; POSITION: absolute; TOP: 8px";
            
            #line default
            #line hidden
            
            #line 150 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("92px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 150 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            // Returned to __BuildControlPanel5.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the 664-by-38-pixel strip that holds the four text buttons, with whitespace
        /// literals between them.
        /// </summary>
        private Control __BuildControlPanel5() {
            System.Web.UI.WebControls.Panel __ctrl;
            
            #line 141 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.WebControls.Panel();
            
            #line default
            #line hidden
            // Stored in the inherited Panel5 field.
            this.Panel5 = __ctrl;
            
            #line 141 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "Panel5";
            
            #line default
            #line hidden
            
            #line 141 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Attributes["style"] = "POSITION: relative";
            
            #line default
            #line hidden
            
            #line 141 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("664px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 141 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            
            #line default
            #line hidden
            
            #line 141 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // 38 pixels fits the 22-pixel buttons placed at top 8px. They end at 30px, leaving 8
            // pixels below.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("38px", System.Globalization.CultureInfo.InvariantCulture);
            
            #line default
            #line hidden
            
            #line 142 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // Buttons are added from left to right: BtgnMain, BtnCommon, BtnFormula, BtnParameter.
            Control __ctrl7;
            // Each builder call both returns the button and sets its field.
            __ctrl7 = this.__BuildControlBtgnMain();
            
            #line 149 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl7);
            
            #line default
            #line hidden
            
            #line 149 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // Second button, added after a whitespace literal.
            Control __ctrl8;
            __ctrl8 = this.__BuildControlBtnCommon();
            
            #line 150 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl8);
            
            #line default
            #line hidden
            
            #line 150 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // Third button.
            Control __ctrl9;
            __ctrl9 = this.__BuildControlBtnFormula();
            
            #line 151 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl9);
            
            #line default
            #line hidden
            
            #line 151 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // Fourth button, followed by a closing whitespace literal.
            Control __ctrl10;
            __ctrl10 = this.__BuildControlBtnParameter();
            
            #line 152 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl10);
            
            #line default
            #line hidden
            
            #line 152 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            // Returned to __BuildControlForm1, which adds it after the three hidden panels.
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a ModalDialog from Fetch.WebControls and leaves it hidden.
        /// </summary>
        private Control __BuildControlModalDialog1() {
            Fetch.WebControls.ModalDialog __ctrl;
            
            #line 154 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new Fetch.WebControls.ModalDialog();
            
            #line default
            #line hidden
            // Stored in the inherited ModalDialog1 field, so the page's logic can show it by
            // changing Visible.
            this.ModalDialog1 = __ctrl;
            
            #line 154 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "ModalDialog1";
            
            #line default
            #line hidden
            
            #line 154 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Starts hidden, so it renders nothing until made visible.
            __ctrl.Visible = false;
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the expression editor user control. The grid's row binding later uses this
        /// control's Translater, so it must exist before any DataBind call.
        /// </summary>
        private Control __BuildControlExpressionEditor1() {
            ASPX.common.expression.expressioneditor_ascx __ctrl;
            
            #line 155 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The user control type comes from the ExpressionEditor.ascx file listed among the
            // page's dependencies.
            __ctrl = new ASPX.common.expression.expressioneditor_ascx();
            
            #line default
            #line hidden
            // The field is assigned before set-up, so __DataBind__control12 reaches this same
            // instance through ExpressionEditor1.
            this.ExpressionEditor1 = __ctrl;
            
            #line default
            #line hidden
            ((global::System.Web.UI.UserControl)(this.ExpressionEditor1)).InitializeAsUserControl(this.Page);
            
            #line 155 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The ID is set after InitializeAsUserControl has run on the control.
            __ctrl.ID = "ExpressionEditor1";
            
            #line default
            #line hidden
            
            #line 155 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // Hidden from the start. It is still built and added to the form, so its Translater
            // exists for row binding.
            __ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 155 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // ZIndex is a string property of this user control, set to "400".
            __ctrl.ZIndex = "400";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the post-back form and all of its children in render order. Its first child is a
        /// toolbar span with two drop-down lists, a separator and four buttons. After that come
        /// Panel1, PnlMain, PnlCommon, PnlFormula, PnlParameter, Panel5, ModalDialog1 and
        /// ExpressionEditor1.
        /// </summary>
        private Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            
            #line 13 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
            #line default
            #line hidden
            // The Form1 field declared in this class is set here.
            this.Form1 = __ctrl;
            
            #line 13 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            __ctrl.ID = "Form1";
            
            #line default
            #line hidden
            
            #line 13 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            // The form posts back with the POST method. View state and control values travel in
            // the request body.
            __ctrl.Method = "post";
            
            #line default
            #line hidden
            
            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t\t\t<span class=\"ToolBarContainer\">\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // The toolbar controls go inside the literal opening span added just before them. The
            // toolbar is closed by the "</span>" literal after BtnDelete.
            Control __ctrl11;
            // DdlExtInfo becomes the first control in the toolbar.
            __ctrl11 = this.__BuildControlDdlExtInfo();
            
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl11);
            
            #line default
            #line hidden
            // DdlSavedModi comes right after DdlExtInfo, with no literal between them.
            Control __ctrl12;
            __ctrl12 = this.__BuildControlDdlSavedModi();
            
            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl12);
            
            #line default
            #line hidden
            Control __ctrl13;
            __ctrl13 = this.__BuildControlToolBarSeparation1();
            
            #line 34 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl13);
            
            #line default
            #line hidden
            Control __ctrl14;
            __ctrl14 = this.__BuildControlBtnSave();
            
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl14);
            
            #line default
            #line hidden
            Control __ctrl15;
            __ctrl15 = this.__BuildControlBtnSaveAs();
            
            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl15);
            
            #line default
            #line hidden
            Control __ctrl16;
            __ctrl16 = this.__BuildControlBtnNew();
            
            #line 38 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl16);
            
            #line default
            #line hidden
            Control __ctrl17;
            __ctrl17 = this.__BuildControlBtnDelete();
            
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl17);
            
            #line default
            #line hidden
            
            #line 43 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("</span>"));
            
            #line default
            #line hidden
            // Panel1 comes after the closing span, so it lies outside the toolbar.
            Control __ctrl18;
            __ctrl18 = this.__BuildControlPanel1();
            
            #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl18);
            
            #line default
            #line hidden
            // The main edit panel follows Panel1.
            Control __ctrl19;
            __ctrl19 = this.__BuildControlPnlMain();
            
            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl19);
            
            #line default
            #line hidden
            Control __ctrl20;
            __ctrl20 = this.__BuildControlPnlCommon();
            
            #line 83 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl20);
            
            #line default
            #line hidden
            Control __ctrl21;
            __ctrl21 = this.__BuildControlPnlFormula();
            
            #line 117 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl21);
            
            #line default
            #line hidden
            Control __ctrl22;
            __ctrl22 = this.__BuildControlPnlParameter();
            
            #line 118 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl22);
            
            #line default
            #line hidden
            Control __ctrl23;
            __ctrl23 = this.__BuildControlPanel5();
            
            #line 141 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl23);
            
            #line default
            #line hidden
            // The hidden dialog is added after the button strip.
            Control __ctrl24;
            __ctrl24 = this.__BuildControlModalDialog1();
            
            #line 154 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl24);
            
            #line default
            #line hidden
            // The expression editor is the last child of the form. Because the whole tree is built
            // during FrameworkInitialize, it already exists when the grid rows are bound.
            Control __ctrl25;
            __ctrl25 = this.__BuildControlExpressionEditor1();
            
            #line 155 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl25);
            
            #line default
            #line hidden
            // Returned to __BuildControlTree, which puts it between the leading resource literal
            // and the closing body and HTML tags.
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the page itself with three children: markup read from the string resource, then
        /// Form1 with everything inside it, then the closing body and HTML tags.
        /// </summary>
        private void __BuildControlTree(Control __ctrl) {
            
            #line 10 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(this.CreateResourceBasedLiteralControl(429, 585, false));
            
            #line default
            #line hidden
            // Comes after the resource literal that starts at offset 429 and runs for 585
            // characters, ending at 429 + 585 = 1014. That is the same limit FrameworkInitialize
            // passes to SetStringResourcePointer.
            Control __ctrl1;
            // Building the form builds the entire server control tree beneath it.
            __ctrl1 = this.__BuildControlForm1();
            
            #line 13 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 344 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\DataModi\ExtInfoBatchModiForm1.aspx"
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Runs once per request, before the page's Init stage. It registers the string resource,
        /// builds the whole control tree, then sets file dependencies and view-state signing.
        /// </summary>
        protected override void FrameworkInitialize() {
            // This must come before __BuildControlTree. The tree's resource-based literals, the
            // spans 0+429 and 429+585, read from this resource, and 1014 is exactly where the
            // second span ends.
            SetStringResourcePointer(global::ASPX.datamodi.extinfobatchmodiform1_aspx.__stringResource, 1014);
            // The page itself is the root container. Every builder below runs inside this one
            // call.
            this.__BuildControlTree(this);
            // Hands the static list of five paths, built by the first constructor, to the page's
            // FileDependencies.
            this.FileDependencies = global::ASPX.datamodi.extinfobatchmodiform1_aspx.__fileDependencies;
            // With the view-state MAC turned on, ASP.NET signs the view state and rejects a
            // post-back whose view state fails the check.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed number that the page framework uses as this page type's hash when it
        /// handles view state.
        /// </summary>
        public override int GetTypeHashCode() {
            // Changing the value can make view state posted from pages rendered with the old value
            // fail validation.
            return -518210946;
        }
        
        /// <summary>
        /// False until the first constructor finishes filling __stringResource and
        /// __fileDependencies. Once it is true, later instances skip that set-up.
        /// </summary>
        private static bool __initialized = false;
    }
}
#pragma warning restore 1591
