/*
 * Builds the department management page: a posted form with a name text box and an add button
 * above a department tree. The tree's pop-up menu posts one of four command strings back through
 * Form1, and a hidden cover module sits in the same cell as the tree. The constructor loads the
 * shared string resource and the dependency list once per type. FrameworkInitialize then points
 * the page at that resource before __BuildControlTree runs, because the resource-based literals
 * read from it. Each __BuildControl method creates one control, stores it in the field of the same
 * name, sets its properties and adds its children in render order.
 */
namespace ASPX.datamodi {
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// IRequiresSessionState gives every request of this page read-write access to session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class deptmanagerform_aspx : Salary.Web.DataModi.DataManagerForm, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Holds the text behind the resource-based literals. It is read once per type and shared
        /// by every instance through SetStringResourcePointer.
        /// </summary>
        private static object __stringResource;
        
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Because this flag is static, only the first constructed instance fills __stringResource
        /// and __fileDependencies; later instances reuse them.
        /// </summary>
        private static bool __initialized = false;
        
        public deptmanagerform_aspx() {
            if ((global::ASPX.datamodi.deptmanagerform_aspx.__initialized == false)) {
                global::ASPX.datamodi.deptmanagerform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.datamodi.deptmanagerform_aspx), 3771, 161);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\DataModi\\SingleFormCoverModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\DataModi\\SingleFormModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\DataModi\\DeptManagerForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\bin\\Fetch.WebControls.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\Common\\SelectItems.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                    "\\bin\\Salary.Web.DLL");
                global::ASPX.datamodi.deptmanagerform_aspx.__fileDependencies = dependencies;
                global::ASPX.datamodi.deptmanagerform_aspx.__initialized = true;
            }
            // This runs for every instance, unlike the block above. ScriptTimeout is in seconds,
            // so 30000000 s is about 347 days and in practice no request of this page is stopped
            // by the timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not hooked up by name, so any event
        /// handling has to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths used by this page and its controls resolve against the directory that
        /// RuntimeUtils.GetFullVirtualPath returns for DataModi.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        
        private System.Web.UI.Control __BuildControlTxtDeptName() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            // The field is set before returning so that __BuildControlForm1 can add
            // this.TxtDeptName and other members of the class reach the same instance. Each
            // builder below follows this pattern.
            this.TxtDeptName = __ctrl;
            __ctrl.ID = "TxtDeptName";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnAdd() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnAdd = __ctrl;
            __ctrl.ID = "BtnAdd";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The button's caption arrives as a literal child control rather than through a Text
            // property.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("增加单位"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlWebmenuitem1() {
            Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
            __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
            this.Webmenuitem1 = __ctrl;
            __ctrl.ID = "Webmenuitem1";
            __ctrl.Text = "修改基本信息";
            // This runs only in the browser: it writes BaseInfo into the page element
            // TreeView1_Command and submits Form1. The posted command string is what tells this
            // item apart from the other three.
            __ctrl.ClientScript = "TreeView1_Command.value=\'BaseInfo\';Form1.submit();";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlWebmenuitem5() {
            Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
            __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
            this.Webmenuitem5 = __ctrl;
            __ctrl.ID = "Webmenuitem5";
            __ctrl.Text = "增加下属单位";
            // Same pattern with AddDepartment. If two items shared a command string, their
            // postbacks could not be told apart.
            __ctrl.ClientScript = "TreeView1_Command.value=\'AddDepartment\';Form1.submit();";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlWebmenuitem6() {
            Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
            __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
            this.Webmenuitem6 = __ctrl;
            __ctrl.ID = "Webmenuitem6";
            __ctrl.Text = "部门管理";
            __ctrl.ClientScript = "TreeView1_Command.value=\'SectionManager\';Form1.submit();";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlWebmenuitem2() {
            Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
            __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
            this.Webmenuitem2 = __ctrl;
            __ctrl.ID = "Webmenuitem2";
            __ctrl.Text = "删除";
            // When window.confirm returns false, the script returns before TreeView1_Command is
            // set or Form1 submitted, so cancelling the prompt posts nothing.
            __ctrl.ClientScript = "if(!window.confirm(\'是否确认删除该单位？\'))return;TreeView1_Command.value=\'Remove\';Form1.subm" +
                "it();";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlPopMenu() {
            Fetch.WebControls.WebMenu.WebMenu __ctrl;
            __ctrl = new Fetch.WebControls.WebMenu.WebMenu();
            this.PopMenu = __ctrl;
            __ctrl.ID = "PopMenu";
            // With view state off, the menu's settings come from this builder on every request
            // rather than from the previous postback.
            __ctrl.EnableViewState = false;
            __ctrl.Left = "0";
            __ctrl.Top = "0";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("190px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = true;
            // A value of 800 keeps the menu above the cover module (ZIndex 400) and the tree
            // (Z-INDEX 101), which share its cell.
            __ctrl.ZIndex = 800;
            __ctrl.CssFile = "/css/c1menus_OfficeXP.css";
            __ctrl.CssVisible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Items go in between whitespace literals in the order BaseInfo, AddDepartment,
            // SectionManager, Remove. That is the order in which the menu receives them.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlWebmenuitem1();
            __parser.AddParsedSubObject(this.Webmenuitem1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlWebmenuitem5();
            __parser.AddParsedSubObject(this.Webmenuitem5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlWebmenuitem6();
            __parser.AddParsedSubObject(this.Webmenuitem6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlWebmenuitem2();
            __parser.AddParsedSubObject(this.Webmenuitem2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTreeView1() {
            Fetch.WebControls.TreeView __ctrl;
            __ctrl = new Fetch.WebControls.TreeView();
            this.TreeView1 = __ctrl;
            __ctrl.ID = "TreeView1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 0px; OVERFLOW: auto; PADDING-TOP: 10px; POSITION: relative; T" +
                    "OP: 0px");
            // Node text is read from the Title column, and each node's key from dept_id, of
            // whatever data the tree is bound to.
            __ctrl.TextField = "Title";
            __ctrl.KeyField = "dept_id";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            // The pop-up menu is a child of the tree, not of the form, so it is built only as part
            // of building the tree.
            this.__BuildControlPopMenu();
            __parser.AddParsedSubObject(this.PopMenu);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlSingleFormCoverModule1() {
            global::ASPX.datamodi.singleformcovermodule_ascx __ctrl;
            __ctrl = new global::ASPX.datamodi.singleformcovermodule_ascx();
            this.SingleFormCoverModule1 = __ctrl;
            ((System.Web.UI.UserControl)(this.SingleFormCoverModule1)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "SingleFormCoverModule1";
            __ctrl.ZIndex = "400";
            // The cover module starts hidden, so it renders only if Visible is set to true after
            // construction.
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Uses 371 characters starting at offset 0 of the shared string resource as the form's
            // opening markup. __BuildControlTree's own resource span starts right after, at offset
            // 371.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 371, false));
            this.__BuildControlTxtDeptName();
            __parser.AddParsedSubObject(this.TxtDeptName);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;"));
            this.__BuildControlBtnAdd();
            __parser.AddParsedSubObject(this.BtnAdd);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t<td></td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td colSpa" +
                        "n=\"3\">"));
            // The tree and the cover module share the colSpan=3 cell, with the cover module added
            // after the tree.
            this.__BuildControlTreeView1();
            __parser.AddParsedSubObject(this.TreeView1);
            this.__BuildControlSingleFormCoverModule1();
            __parser.AddParsedSubObject(this.SingleFormCoverModule1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // This span covers offsets 371 to 1070 (371 + 699) and ends exactly at the limit
            // passed to SetStringResourcePointer. Together with the form's span it covers the
            // resource from 0 to 1070 without overlap.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(371, 699, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        protected override void FrameworkInitialize() {
            // This call must come before __BuildControlTree, since
            // CreateResourceBasedLiteralControl reads from the resource set here; 1070 is the
            // highest offset those literals reach.
            this.SetStringResourcePointer(global::ASPX.datamodi.deptmanagerform_aspx.__stringResource, 1070);
            this.__BuildControlTree(this);
            // Every instance gets the same static list that the first constructor call built.
            this.FileDependencies = global::ASPX.datamodi.deptmanagerform_aspx.__fileDependencies;
            // View state is signed, so a posted view state that fails the check is rejected
            // instead of being restored.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Reports a fixed number for this page type, which the framework uses to match posted view
        /// state with the page.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1731993994;
        }
    }
}
