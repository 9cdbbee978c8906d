/*
 * Sets up the RuntimeInfoFormBehind page with no controls and no string resource. The constructor
 * records the markup file dependency once per type and raises the request timeout, and
 * FrameworkInitialize builds an empty tree.
 */
using Salary.Web.Common.Runtime;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace ASPX.common.runtime{
using System.Runtime.CompilerServices;
    
    [CompilerGlobalScopeAttribute()]
public class runtimeinfoformbehind_aspx : Salary.Web.Common.Runtime.RuntimeInfoFormBehind, System.Web.SessionState.IRequiresSessionState {
    /// <summary>
    /// Filled only by the first instance, while __initialized is false.
    /// </summary>
    private static System.Collections.ArrayList __fileDependencies;
    private static bool __initialized = false;
    
    public runtimeinfoformbehind_aspx() {
        if ((__initialized == false)) {
            System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
            dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Runtime\\RuntimeInfoFormBehind.aspx");
            __fileDependencies = dependencies;
            __initialized = true;
        }
        base.Server.ScriptTimeout = 30000000;
    }
    
    protected override bool SupportAutoEvents {
        get {
            return false;
        }
    }
    
    public override string TemplateSourceDirectory {
        get {
            return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Runtime");
        }
    }
    
    /// <summary>
    /// Adds nothing, because the page declares no controls or literal text.
    /// </summary>
    private void __BuildControlTree(System.Web.UI.Control __ctrl) {
    }
    
    protected override void FrameworkInitialize() {
        this.__BuildControlTree(this);
        this.FileDependencies = __fileDependencies;
        this.EnableViewStateMac = true;
    }
    
    /// <summary>
    /// A fixed value for this page type's view state handling, like the other pages' hash codes.
    /// </summary>
    public override int GetTypeHashCode() {
        return 5381;
    }
}
}
