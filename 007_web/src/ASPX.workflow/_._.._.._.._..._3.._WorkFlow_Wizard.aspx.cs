/*
 * Assembles the wizard page from the same pieces as the not-mastered wizard page, but it reads its
 * own string resource and lists Wizard.aspx as a dependency. On first construction the static
 * resource and dependency list are filled once. FrameworkInitialize then sets the resource
 * pointer, builds a head literal, a post-back form holding the wizard user control, and a closing
 * literal, and attaches the dependency list.
 */
namespace ASPX.workflow {
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Collections;
    using System.Resources;
    using WebApp.Web.Compilation.Runtime;
    using Infragistics.WebUI.UltraWebListbar;
    


[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
public class wizard_aspx : Salary.Web.WorkFlow.Wizard1, System.Web.SessionState.IRequiresSessionState {
    
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    
    /// <summary>
    /// Holds the resource string shared by all instances. The head literal is cut from it.
    /// </summary>
    private static object __stringResource;
    
    private static System.Collections.ArrayList __fileDependencies;
    
    /// <summary>
    /// This flag is checked and set only in the constructor. Once true, it keeps the static
    /// resource and dependency list from being rebuilt.
    /// </summary>
    private static bool __initialized = false;
    
    public wizard_aspx() {
        if ((__initialized == false)) {
            __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.workflow.wizard_aspx), 3771, 292);
            System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
            dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\WorkFlow\\Wizard.ascx");
            dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\WorkFlow\\Wizard.aspx");
            dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
            __fileDependencies = dependencies;
            __initialized = true;
        }
        // This runs for each new page object, and the value is counted in seconds.
        this.Server.ScriptTimeout = 30000000;
    }
    
    protected override bool SupportAutoEvents {
        get {
            return false;
        }
    }
    
    public override string TemplateSourceDirectory {
        get {
            return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("WorkFlow");
        }
    }
    
    /// <summary>
    /// Creates the user control and publishes it through the inherited WizardControl member.
    /// InitializeAsUserControl binds it to this page before the ID is assigned.
    /// </summary>
    private System.Web.UI.Control __BuildControlWizardControl() {
        ASPX.workflow.wizard_ascx __ctrl;
        __ctrl = new ASPX.workflow.wizard_ascx();
        this.WizardControl = __ctrl;
        ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
        __ctrl.ID = "WizardControl";
        return __ctrl;
    }
    
    private System.Web.UI.Control __BuildControlForm1() {
        System.Web.UI.HtmlControls.HtmlForm __ctrl;
        __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
        this.Form1 = __ctrl;
        __ctrl.ID = "Form1";
        __ctrl.Method = "post";
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        // The literal before and the literal after the wizard control wrap it in one FONT element
        // inside the form.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t"));
        this.__BuildControlWizardControl();
        __parser.AddParsedSubObject(this.WizardControl);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>"));
        return __ctrl;
    }
    
    private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        // This literal takes the first 475 characters of the shared resource, the same length
        // given to SetStringResourcePointer below.
        __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 475, false));
        this.__BuildControlForm1();
        __parser.AddParsedSubObject(this.Form1);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
    }
    
    protected override void FrameworkInitialize() {
        // The resource pointer has to be set before __BuildControlTree, which reads from it.
        this.SetStringResourcePointer(ASPX.workflow.wizard_aspx.__stringResource, 475);
        this.__BuildControlTree(this);
        // The page is pointed at the static list built in the constructor, so all instances share
        // one list.
        this.FileDependencies = ASPX.workflow.wizard_aspx.__fileDependencies;
        this.EnableViewStateMac = true;
    }
    
    public override int GetTypeHashCode() {
        return 290551289;
    }
}
}
