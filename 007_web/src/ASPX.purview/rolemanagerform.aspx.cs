/*
 * Builds the control tree of a page that edits a role. The page has a toolbar of save, save-as,
 * new, delete and role-list buttons, name and description text boxes bound to _Role, and a
 * three-tab strip above a panel that hosts the SelectItems1 user control. The first constructor
 * call fills two statics, a string resource and a list of file dependencies, which every instance
 * then shares. FrameworkInitialize sets the resource pointer and then calls __BuildControlTree,
 * which calls __BuildControlForm1, which calls each child builder in render order. Each builder
 * creates a control, stores it in a field, sets its ID and properties, and returns it.
 */
namespace ASPX.purview {
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Security.Cryptography; 
    using System.Runtime.CompilerServices;
     
    using Fetch.WebControls;
     
     
     
    using Jordao.MasterPages;
    using Salary.Common;
    using Salary.Purview;
    using Salary.Rule;
    using Infragistics.WebUI.UltraWebListbar;
    
    
    /// <summary>
    /// Page class over RoleManagerForm, and IRequiresSessionState gives its requests read-write
    /// session access. Form1 is the only control field declared here, so BtnSave, TxtName, _Role
    /// and the rest come from the base class, whose code can use them once the tree is built.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
    public class rolemanagerform_aspx : Salary.Web.Purview.RoleManagerForm, IRequiresSessionState {
        
        /// <summary>
        /// Server-side form that wraps the toolbar, text boxes and tabs. __BuildControlForm1
        /// assigns it and __BuildControlTree adds it to the page.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// Shared source of the large static markup blocks. The first constructor call reads it,
        /// and every FrameworkInitialize call hands it to SetStringResourcePointer.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Paths of the page markup, the SelectItems user control and the web assembly;
        /// FrameworkInitialize assigns the list to FileDependencies on each instance.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        public rolemanagerform_aspx() {
            // Only the first instance fills the two statics and later ones reuse them, so the
            // resource is read once per load of this type.
            if ((global::ASPX.purview.rolemanagerform_aspx.__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.purview.rolemanagerform_aspx), 3771, 203);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Purview\\RoleM" +
                        "anagerForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\SelectItems" +
                        ".ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL" +
                        "");
                __fileDependencies = dependencies;
                // Set last, after both statics hold values, so a later instance never skips the
                // block while they are still unassigned.
                global::ASPX.purview.rolemanagerform_aspx.__initialized = true;
            }
            // Runs for every instance, outside the one-time block. ScriptTimeout is counted in
            // seconds, so a request may run far longer than the default.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// False turns off name-based wiring of Page_Load-style methods, so any page event handler
        /// must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs in the page's controls resolve against the Purview directory that
        /// RuntimeUtils returns.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Purview");
            }
        }
        
        /// <summary>
        /// Separator in the toolbar. ToolBarSeparation2 and ToolBarSeparation4 are built the same
        /// way and sit between button groups.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation1() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation1 = __ctrl;
            __ctrl.ID = "ToolBarSeparation1";
            return __ctrl;
        }
        
        /// <summary>
        /// Save button with image and text. Like each toolbar builder, it stores the control in the
        /// base-class field before returning it, so the base class and the form hold the same
        /// instance.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSave() {
            global::Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnSave = __ctrl;
            __ctrl.ID = "BtnSave";
            __ctrl.Text = "保存";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/save.png";
            __ctrl.ToolTip = "保存";
            return __ctrl;
        }
        
        /// <summary>
        /// Image-only button: with no Text set, only the tooltip 另存为 (save as) labels it.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSaveAs() {
            global::Fetch.WebControls.ImageButton __ctrl;
            __ctrl = new global::Fetch.WebControls.ImageButton();
            this.BtnSaveAs = __ctrl;
            __ctrl.ID = "BtnSaveAs";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/saveas.png";
            __ctrl.ToolTip = "另存为";
            return __ctrl;
        }
        
        /// <summary>
        /// New button. Its Text 新建 (new) is what shows beside the image.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnNew() {
            global::Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnNew = __ctrl;
            __ctrl.ID = "BtnNew";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.ToolTip = "另存为";
            __ctrl.Text = "新建";
            return __ctrl;
        }
        
        /// <summary>
        /// Delete button, labelled 删除 (delete) beside its image.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDelete() {
            global::Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnDelete = __ctrl;
            __ctrl.ID = "BtnDelete";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/delete2.gif";
            __ctrl.ToolTip = "另存为";
            __ctrl.Text = "删除";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlToolBarSeparation2() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = __ctrl;
            __ctrl.ID = "ToolBarSeparation2";
            return __ctrl;
        }
        
        /// <summary>
        /// Role-list button, labelled 角色列表 (role list) in both text and tooltip, placed after the
        /// second separator.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnRoleList() {
            global::Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnRoleList = __ctrl;
            __ctrl.ID = "BtnRoleList";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/export.gif";
            __ctrl.ToolTip = "角色列表";
            __ctrl.Text = "角色列表";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlToolBarSeparation4() {
            global::Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation4 = __ctrl;
            __ctrl.ID = "ToolBarSeparation4";
            return __ctrl;
        }
        
        /// <summary>
        /// Absolutely positioned at left 85px, top 2px, so it overlays the markup placed before it
        /// rather than flowing with it.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtName() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtName = __ctrl;
            __ctrl.ID = "TxtName";
            __ctrl.Attributes["style"] = "Z-INDEX: 108; LEFT: 85px; POSITION: absolute; TOP: 2px";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            // Text is filled only when DataBind reaches this box, not at build time.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBindTxtName);
            return __ctrl;
        }
        
        /// <summary>
        /// Copies _Role.Name into the box. It reads _Role when binding runs, so _Role must be
        /// non-null by then or the property access throws.
        /// </summary>
        public void __DataBindTxtName(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.Control container;
            container = ((System.Web.UI.Control)(target.BindingContainer));
            target.Text = System.Convert.ToString(this._Role.Name);
        }
        
        private System.Web.UI.Control __BuildControlTxtDesc() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtDesc = __ctrl;
            __ctrl.ID = "TxtDesc";
            // Same left edge as TxtName and 26px lower (28 − 2), so the two boxes stack as one
            // column.
            __ctrl.Attributes["style"] = "Z-INDEX: 109; LEFT: 85px; POSITION: absolute; TOP: 28px";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("327px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBindTxtDesc);
            return __ctrl;
        }
        
        /// <summary>
        /// Copies _Role.Desc into the box at bind time, with the same need for a non-null _Role as
        /// __DataBindTxtName.
        /// </summary>
        public void __DataBindTxtDesc(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.Control container;
            container = ((System.Web.UI.Control)(target.BindingContainer));
            target.Text = System.Convert.ToString(this._Role.Desc);
        }
        
        /// <summary>
        /// First tab, 分配权限 (assign permissions). The two builders below make 登录人员管理 (login user
        /// management) and 登录类管理 (login class management) with the same 10pt font.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTabItem1() {
            global::Fetch.WebControls.WebTabItem __ctrl;
            __ctrl = new global::Fetch.WebControls.WebTabItem();
            this.WebTabItem1 = __ctrl;
            __ctrl.ID = "WebTabItem1";
            __ctrl.Text = "分配权限";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlWebTabItem2() {
            global::Fetch.WebControls.WebTabItem __ctrl;
            __ctrl = new global::Fetch.WebControls.WebTabItem();
            this.WebTabItem2 = __ctrl;
            __ctrl.ID = "WebTabItem2";
            __ctrl.Text = "登录人员管理";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlWebtabitem3() {
            global::Fetch.WebControls.WebTabItem __ctrl;
            __ctrl = new global::Fetch.WebControls.WebTabItem();
            this.Webtabitem3 = __ctrl;
            __ctrl.ID = "Webtabitem3";
            __ctrl.Text = "登录类管理";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Tab strip spanning the full width at 22px high. Its items appear in the order they are
        /// added below, and whitespace literals sit between them.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTab1() {
            global::Fetch.WebControls.WebTab __ctrl;
            __ctrl = new global::Fetch.WebControls.WebTab();
            this.WebTab1 = __ctrl;
            __ctrl.ID = "WebTab1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes["nowrap"] = "true";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            // Children go in through IParserAccessor, as parsed markup would, so the tab strip can
            // handle its items however its own parsing logic does.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlWebTabItem1();
            @__parser.AddParsedSubObject(this.WebTabItem1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlWebTabItem2();
            @__parser.AddParsedSubObject(this.WebTabItem2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlWebtabitem3();
            @__parser.AddParsedSubObject(this.Webtabitem3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl ties the control to this page so that its own setup runs, since
        /// it is created in code and not parsed from markup.
        /// </summary>
        private System.Web.UI.Control __BuildControlSelectItems1() {
            global::ASPX.common.selectitems_ascx __ctrl;
            __ctrl = new global::ASPX.common.selectitems_ascx();
            this.SelectItems1 = __ctrl;
            this.SelectItems1.InitializeAsUserControl(Page);
            __ctrl.ID = "SelectItems1";
            return __ctrl;
        }
        
        /// <summary>
        /// Inner panel, absolutely positioned 5px by 4px inside Pnl and sized to fill it, that
        /// carries only the SelectItems1 control.
        /// </summary>
        private System.Web.UI.Control __BuildControlPanel1() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.Panel1 = __ctrl;
            __ctrl.ID = "Panel1";
            __ctrl.Attributes["style"] = "Z-INDEX: 100; LEFT: 5px; POSITION: absolute; TOP: 4px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlSelectItems1();
            @__parser.AddParsedSubObject(this.SelectItems1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Outer content panel below the tabs. Relative positioning makes it the reference box for
        /// Panel1's absolute offsets.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnl() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.Pnl = __ctrl;
            __ctrl.ID = "Pnl";
            __ctrl.CssClass = "WebTabContentPanel";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            __ctrl.Attributes["style"] = "POSITION: relative";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlPanel1();
            @__parser.AddParsedSubObject(this.Panel1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the posted form in render order: toolbar, text boxes, tab strip, then the content
        /// panel.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<span class=\"toolBarContainer\">\r\n\t\t\t\t"));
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
            this.__BuildControlBtnRoleList();
            @__parser.AddParsedSubObject(this.BtnRoleList);
            this.__BuildControlToolBarSeparation4();
            @__parser.AddParsedSubObject(this.ToolBarSeparation4);
            // Static markup from the shared resource goes between the toolbar and TxtName.
            // Together with the next resource block it opens the table cells that the literal
            // strings below close.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 430, true));
            this.__BuildControlTxtName();
            @__parser.AddParsedSubObject(this.TxtName);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlTxtDesc();
            @__parser.AddParsedSubObject(this.TxtDesc);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(430, 531, false));
            this.__BuildControlWebTab1();
            @__parser.AddParsedSubObject(this.WebTab1);
            // This literal closes the cell and row holding WebTab1 and opens the cell for Pnl.
            // Moving the tab strip or the panel without moving these strings breaks the HTML
            // nesting.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; " +
                    "PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\">"));
            this.__BuildControlPnl();
            @__parser.AddParsedSubObject(this.Pnl);
            // Closes the content cell, adds a 5px spacer row and ends the table that the resource
            // markup opened.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr height=\"5\">\r\n\t\t\t\t\t<td></td>\r\n\t\t\t\t</tr>\r\n" +
                    "\t\t\t</TABLE>\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Top of the tree: leading page markup from the resource, then the form, then the closing
        /// body and HTML tags.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Leading markup comes from the resource, so it needs the pointer that
            // FrameworkInitialize sets before calling this method.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(961, 576, false));
            this.__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// The order is required. The resource pointer must be set before the tree is built,
        /// because CreateResourceBasedLiteralControl reads from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(__stringResource, 1537);
            this.__BuildControlTree(this);
            // Ties this instance to the shared path list, so a change to any listed file marks the
            // page out of date.
            this.FileDependencies = __fileDependencies;
            // View state is signed and checked on postback, so altered view state is rejected.
            this.EnableViewStateMac = true;
        }

        /// <summary>
        /// Fixed value that identifies this page type. The view-state check mixes it in, so view
        /// state from another page type does not validate here.
        /// </summary>
        public override int GetTypeHashCode() {
            return 61740069;
        }

        /// <summary>
        /// Guards the one-time fill in the constructor. It starts false for each load of the type.
        /// </summary>
        private static bool __initialized = false;
    }
}
