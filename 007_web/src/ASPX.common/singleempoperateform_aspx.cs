/*
 * Builds a page whose form holds a borderless full-size table. The left cell holds a
 * RuntimeInfoModule user control, and the right cell holds an employee info label followed by a
 * large block of resource markup. The constructor loads the string resource and a three-item
 * dependency list once: the page, the user control and Salary.Web.DLL. FrameworkInitialize
 * registers the resource before building the tree, because two literals are cut from it by offset.
 * The user control and label are stored in fields inherited from
 * Salary.Web.Common.SingleEmpOperateForm.
 */
namespace ASPX.common {
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class singleempoperateform_aspx : Salary.Web.Common.SingleEmpOperateForm, System.Web.SessionState.IRequiresSessionState {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        private static object __stringResource;
        
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Guards the one-time load of the two static fields above.
        /// </summary>
        private static bool __initialized = false;
        
        public singleempoperateform_aspx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(singleempoperateform_aspx), 3771, 124);
                System.Collections.ArrayList dependencies;
                dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                        "\\Common\\SingleEmpOperateForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                        "\\Common\\Runtime\\RuntimeInfoModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                        "\\bin\\Salary.Web.DLL");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Runs on every construction. The value is in seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Automatic wiring of handlers by method name is off.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common");
            }
        }
        
        /// <summary>
        /// Creates the user control and ties it to this page through InitializeAsUserControl before
        /// its ID and attributes are set.
        /// </summary>
        private System.Web.UI.Control __BuildControlRuntimeInfoModule1() {
            ASPX.common.runtime.runtimeinfomodule_ascx __ctrl;
            __ctrl = new ASPX.common.runtime.runtimeinfomodule_ascx();
            this.RuntimeInfoModule1 = __ctrl;
            this.RuntimeInfoModule1.InitializeAsUserControl(this.Page);
            __ctrl.ID = "RuntimeInfoModule1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("TextMatchField", "efc02:人员编号");
            return __ctrl;
        }
        
        /// <summary>
        /// The employee info label has 10px left padding through a style attribute and a "Small"
        /// font size.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblEmpInfo() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblEmpInfo = __ctrl;
            __ctrl.ID = "LblEmpInfo";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "PADDING-LEFT: 10px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("Small", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<table border=0 cellpadding=0 cellspacing=0 width=100% height=\"100%\">\r" +
                        "\n\t\t\t<tr>\r\n\t\t\t<td valign=top>\r\n\t\t\t\t"));
            this.__BuildControlRuntimeInfoModule1();
            __parser.AddParsedSubObject(this.RuntimeInfoModule1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t\t<td width=\"100%\">\r\n\t\t\t\t<table width=\"100%\" height" +
                        "=\"100%\" cellpadding=0 cellspacing=0>\r\n\t\t\t\t\t<tr height=\"35px\">\r\n\t\t\t\t\t<t" +
                        "d width=\"1005\">\r\n\t\t\t\t\t"));
            this.__BuildControlLblEmpInfo();
            __parser.AddParsedSubObject(this.LblEmpInfo);
            // Resource characters 0 through 6579 follow the label and supply the rest of the
            // form's markup.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 6580, false));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The markup before the form is characters 6580 through 7135 (offset 6580, length
            // 556). 6580 + 556 = 7136 matches the length passed to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6580, 556, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// Sets the resource pointer, then builds the tree, then assigns dependencies, then enables
        /// the view state check.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(__stringResource, 7136);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        public override int GetTypeHashCode() {
            return 1366717886;
        }
    }
}
