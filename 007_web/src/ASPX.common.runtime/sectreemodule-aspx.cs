/*
 * Builds the section tree page on top of SecTreeModule. A posting form holds a scrolling tree, a
 * hidden return field and a quick-find text box, between a resource-based page prefix and a
 * literal closing tag. Clicking a tree node runs client script that sets Command to 'select' and
 * submits Form1, so each selection arrives as a postback. The constructor reads the resource once
 * per type and raises the request timeout. FrameworkInitialize must set the resource pointer
 * before building the tree that reads from it.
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
using Fetch.WebControls.WebMenu;
namespace ASPX.common.runtime{
using System.Runtime.CompilerServices;
    
    /// <summary>
    /// The class the runtime instantiates for the section tree page. It adds only control
    /// construction and page setup to SecTreeModule, and its requests get read-write session
    /// access.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
public class sectreemodule_aspx : Salary.Web.Common.Runtime.SecTreeModule, System.Web.SessionState.IRequiresSessionState {
    
    #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
    /// <summary>
    /// The posting form the tree's click script submits by the name Form1.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    
    #line default
    
    /// <summary>
    /// These statics are shared by all instances and set only by the first constructor call.
    /// </summary>
    private static Object __stringResource;
    private static System.Collections.ArrayList __fileDependencies;
    private static bool __initialized = false;
    
    public sectreemodule_aspx() {
        if ((__initialized == false)) {
            __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(sectreemodule_aspx), 3771, 147);
            System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
            dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Runtime\\SecTreeModule.aspx");
            __fileDependencies = dependencies;
            __initialized = true;
        }
        // Set on every instance; ScriptTimeout is in seconds, so this is about 347 days.
        base.Server.ScriptTimeout = 30000000;
    }
    
    /// <summary>
    /// False disables name-based wiring of handler methods.
    /// </summary>
    protected override bool SupportAutoEvents {
        get {
            return false;
        }
    }
    
    /// <summary>
    /// Relative and ~ URLs on this page resolve against Common/Runtime.
    /// </summary>
    public override string TemplateSourceDirectory {
        get {
            return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Runtime");
        }
    }
    
    /// <summary>
    /// Creates the section tree with no child controls; unlike the department tree it carries no
    /// pop-up menu.
    /// </summary>
    private System.Web.UI.Control __BuildControlTVSec() {
        Fetch.WebControls.TreeView __ctrl;
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl = new Fetch.WebControls.TreeView();
        
        #line default
        
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        this.TVSec = ((Fetch.WebControls.TreeView)(__ctrl));
        
        #line default
        
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl.ID = "TVSec";
        
        #line default
        
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "overflow:auto");
        
        #line default
        
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        // The 440px height equals the height of the surrounding div in the form markup, which
        // hides overflow while the tree's own overflow:auto scrolls.
        __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("440px", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl.BeginLeft = 0;
        
        #line default
        
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl.PopMenuId = "";
        
        #line default
        
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        // On a node click, the script assigns 'select' to Command and posts the form.
        __ctrl.ClientOnClick = "Command=\'select\';Form1.submit();";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Creates a hidden input posted under the key return_string.
    /// </summary>
    private System.Web.UI.Control __BuildControlreturn_string() {
        System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
        
        #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
        
        #line default
        
        
        #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        this.return_string = ((System.Web.UI.HtmlControls.HtmlInputHidden)(__ctrl));
        
        #line default
        
        
        #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl.ID = "return_string";
        
        #line default
        
        
        #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
        
        #line default
        
        
        #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        // Name matches ID, so the posted key is exactly return_string.
        __ctrl.Name = "return_string";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Creates the quick-find text box with default size and no style.
    /// </summary>
    private System.Web.UI.Control __BuildControlTxtSecName() {
        System.Web.UI.WebControls.TextBox __ctrl;
        
        #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl = new System.Web.UI.WebControls.TextBox();
        
        #line default
        
        
        #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        this.TxtSecName = ((System.Web.UI.WebControls.TextBox)(__ctrl));
        
        #line default
        
        
        #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl.ID = "TxtSecName";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Children are added in render order: the tree and hidden field inside a fixed-height div,
    /// then the quick-find caption and text box below it. The literals open and close the div, so
    /// their placement decides which controls sit inside it.
    /// </summary>
    private System.Web.UI.Control __BuildControlForm1() {
        System.Web.UI.HtmlControls.HtmlForm __ctrl;
        
        #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
        
        #line default
        
        
        #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        this.Form1 = ((System.Web.UI.HtmlControls.HtmlForm)(__ctrl));
        
        #line default
        
        
        #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl.ID = "Form1";
        
        #line default
        
        
        #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __ctrl.Method = "post";
        
        #line default
        
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        
        // Opens the div that clips the tree to 440px with a bottom border.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<div style=\" OVERFLOW: hidden; padding-top:4px; WIDTH: 100%; BORDER-BOTTOM: 1px solid; HEIGHT: 440px\">\r\n\t\t\t"));
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __BuildControlTVSec();
        
        #line default
        
        #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __parser.AddParsedSubObject(this.TVSec);
        
        #line default
        
        #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __BuildControlreturn_string();
        
        #line default
        
        #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __parser.AddParsedSubObject(this.return_string);
        
        #line default
        
        // Closes the tree div and emits the quick-find caption.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</div>\r\n\t\t<span style=\"font-size:10pt\">&nbsp;输入部门名称快速查找：</span>"));
        
        #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __BuildControlTxtSecName();
        
        #line default
        
        #line 53 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __parser.AddParsedSubObject(this.TxtSecName);
        
        #line default
        
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
        return __ctrl;
    }
    
    /// <summary>
    /// Assembles the page as resource prefix, then the form, then a literal that closes the body
    /// and HTML elements.
    /// </summary>
    private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

        // The prefix is resource offset 0 with length 1184, which is the whole resource.
        __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1184, false));
        
        #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        this.__BuildControlForm1();
        
        #line default
        
        #line 48 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\SecTreeModule.aspx"
        __parser.AddParsedSubObject(this.Form1);
        
        #line default
        
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
    }
    
    protected override void FrameworkInitialize() {
        // 1184 matches the single chunk read in __BuildControlTree (0 + 1184). The pointer has to
        // exist before that literal is created.
        base.SetStringResourcePointer(__stringResource, 1184);
        this.__BuildControlTree(this);
        this.FileDependencies = __fileDependencies;
        // View state is MAC-protected, so altered view state posted back fails validation.
        this.EnableViewStateMac = true;
    }
    
    /// <summary>
    /// A fixed value per page type for view state handling, which must stay stable for issued view
    /// state to match.
    /// </summary>
    public override int GetTypeHashCode() {
        return 1339138615;
    }
}
}
