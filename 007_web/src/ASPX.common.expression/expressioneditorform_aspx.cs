/*
 * Builds the page that hosts the expression editor: a block of markup read from the string
 * resource, then a post form holding one expressioneditor_ascx instance, then closing body and
 * HTML tags. The first instance loads the string resource and a list of four file dependencies
 * into static fields that later instances share. FrameworkInitialize sets the resource pointer,
 * builds the tree, and attaches the dependencies with view state MAC checking on.
 */
namespace ASPX.common.expression {
    using System.Collections;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    using System.Runtime.CompilerServices;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class expressioneditorform_aspx : Salary.Web.Common.Expression.ExpressionEditorForm, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Set by __BuildControlForm1 to the post form that contains the editor.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        private static object __stringResource;
        
        private static System.Collections.ArrayList __fileDependencies;
        
        public expressioneditorform_aspx() {
            // Only the first instance loads the string resource and builds the dependency list of
            // four entries: the page, the editor control and two assemblies; later instances reuse
            // both static fields.
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(expressioneditorform_aspx), 3771, 139);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\E" +
                        "xpression\\ExpressionEditorForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Fetch" +
                        ".WebControls.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\E" +
                        "xpression\\ExpressionEditor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Salar" +
                        "y.Web.DLL");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // In seconds, so 30000000 allows about 347 days.
            this.Server.ScriptTimeout = 30000000;
        }
        
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Expression");
            }
        }
        
        /// <summary>
        /// Creates the editor user control and calls InitializeAsUserControl with this page before
        /// setting its ID, which runs the control's FrameworkInitialize so its own tree is built at
        /// this point.
        /// </summary>
        private System.Web.UI.Control __BuildControlExpressionEditor1() {
            expressioneditor_ascx @__ctrl;
            @__ctrl = new expressioneditor_ascx();
            this.ExpressionEditor1 = @__ctrl;
            ((System.Web.UI.UserControl)(this.ExpressionEditor1)).InitializeAsUserControl(((System.Web.UI.Control)(this)).Page);
            @__ctrl.ID = "ExpressionEditor1";
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            // Posts the form, so the editor's fields, including its hidden inputs, return to the
            // server.
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlExpressionEditor1();
            __parser.AddParsedSubObject(this.ExpressionEditor1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Render order is the resource block at offset 0 with length 562, then Form1, then the
        /// closing body and HTML tags.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 562, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        protected override void FrameworkInitialize() {
            // 562 equals 0 + 562, the end of the only resource block; it must be set before the
            // tree is built.
            this.SetStringResourcePointer(__stringResource, 562);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        public override int GetTypeHashCode() {
            return -1146390109;
        }
        
        private static bool __initialized = false;
    }
}
