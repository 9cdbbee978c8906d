/*
 * Builds the runtime-information page on top of RuntimeInfoForm almost entirely from static text.
 * The page prefix, the whole body of the posting form and the page suffix are three chunks of one
 * string resource, with Form1 as the only server control. The constructor loads that resource once
 * per type and raises the request timeout. FrameworkInitialize sets the resource pointer, builds
 * the tree and turns on view state MAC.
 */
using System;
using Salary.Web.Common.Runtime;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.WebControls;
namespace ASPX.common.runtime{
using System.Runtime.CompilerServices;
    
    [CompilerGlobalScopeAttribute()]
public class runtimeinfoform_aspx : Salary.Web.Common.Runtime.RuntimeInfoForm, System.Web.SessionState.IRequiresSessionState {
    
    #line 13 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\RuntimeInfoForm.aspx"
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    
    #line default
    
    private static Object __stringResource;
    private static System.Collections.ArrayList __fileDependencies;
    private static bool __initialized = false;
    
    public runtimeinfoform_aspx() {
        if ((__initialized == false)) {
            // Read once per type; the three chunks later taken from it add up to 12702 characters.
            __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(runtimeinfoform_aspx), 3771, 146);
            System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
            dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Runtime\\RuntimeInfoForm.aspx");
            __fileDependencies = dependencies;
            __initialized = true;
        }
        // Set on every instance; 30000000 seconds is about 347 days.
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
    
    private System.Web.UI.Control __BuildControlForm1() {
        System.Web.UI.HtmlControls.HtmlForm __ctrl;
        
        #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\RuntimeInfoForm.aspx"
        __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
        
        #line default
        
        
        #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\RuntimeInfoForm.aspx"
        this.Form1 = ((System.Web.UI.HtmlControls.HtmlForm)(__ctrl));
        
        #line default
        
        
        #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\RuntimeInfoForm.aspx"
        __ctrl.ID = "Form1";
        
        #line default
        
        
        #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\RuntimeInfoForm.aspx"
        __ctrl.Method = "post";
        
        #line default
        
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

        // The form's entire content is resource characters 0 to 8418. It renders after the page
        // prefix even though it comes first in the resource, so resource order and render order
        // differ here.
        __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 8419, false));
        return __ctrl;
    }
    
    private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

        // The page prefix starts at offset 8419 with length 2635, so it ends at 11054, where the
        // suffix chunk starts.
        __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8419, 2635, false));
        
        #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\RuntimeInfoForm.aspx"
        this.__BuildControlForm1();
        
        #line default
        
        #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\RuntimeInfoForm.aspx"
        __parser.AddParsedSubObject(this.Form1);
        
        #line default

        // 11054 + 1648 = 12702, the size given to SetStringResourcePointer, so the three chunks
        // cover the resource with no gap or overlap.
        __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11054, 1648, false));
    }
    
    protected override void FrameworkInitialize() {
        // This must run before __BuildControlTree, because every literal in the tree reads through
        // this pointer.
        base.SetStringResourcePointer(__stringResource, 12702);
        this.__BuildControlTree(this);
        this.FileDependencies = __fileDependencies;
        this.EnableViewStateMac = true;
    }
    
    public override int GetTypeHashCode() {
        return -654372195;
    }
}
}
