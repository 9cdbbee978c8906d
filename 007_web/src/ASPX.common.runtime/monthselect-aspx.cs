/*
 * Builds the server control tree for the month-selection page on top of the MonthSelect base
 * class. The tree is a posting form holding a confirm button, a prompt label and an empty
 * drop-down, framed by static markup from a string resource. The constructor fills per-type static
 * state once, meaning the resource and the file dependency list, and raises the request timeout on
 * every instance. FrameworkInitialize then points the page at that resource, builds the tree, and
 * attaches the dependency list and view state MAC. Each build method creates one control, stores
 * it in the inherited field of the same name, and returns it.
 */
using System;
using Salary.Web.Common;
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
    /// The class the runtime instantiates for the month-selection page. It adds only control
    /// construction and page setup to MonthSelect, and IRequiresSessionState gives its requests
    /// read-write session access.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
public class monthselect_aspx : Salary.Web.Common.MonthSelect, System.Web.SessionState.IRequiresSessionState {
    
    #line 8 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
    /// <summary>
    /// Holds the posting form built in __BuildControlForm1; it stays null until FrameworkInitialize
    /// has run.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    
    #line default
    
    /// <summary>
    /// These statics are shared by every instance of this page type and filled only by the first
    /// constructor call, guarded by __initialized. Later instances reuse the same resource object
    /// and dependency list.
    /// </summary>
    private static Object __stringResource;
    private static System.Collections.ArrayList __fileDependencies;
    private static bool __initialized = false;
    
    public monthselect_aspx() {
        if ((__initialized == false)) {
            // Loads the page's static markup text once per type. FrameworkInitialize hands it to
            // the base page before any resource-based literal is created.
            __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(monthselect_aspx), 3771, 144);
            System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
            dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Runtime\\MonthSelect.aspx");
            __fileDependencies = dependencies;
            __initialized = true;
        }
        // Runs on every construction, not just the first. Server.ScriptTimeout is in seconds, so
        // 30000000 allows about 347 days before a request is cut off.
        base.Server.ScriptTimeout = 30000000;
    }
    
    /// <summary>
    /// Returning false turns off automatic wiring of Page_Load-style handler methods by name, so
    /// any handlers must be attached explicitly.
    /// </summary>
    protected override bool SupportAutoEvents {
        get {
            return false;
        }
    }
    
    /// <summary>
    /// Relative and ~ paths used by controls on this page resolve against the Common/Runtime folder
    /// returned here.
    /// </summary>
    public override string TemplateSourceDirectory {
        get {
            return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Runtime");
        }
    }
    
    /// <summary>
    /// Creates the confirm button. Its position comes only from the absolute style attribute, not
    /// from flow layout.
    /// </summary>
    private System.Web.UI.Control __BuildControljz() {
        System.Web.UI.WebControls.Button __ctrl;
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl = new System.Web.UI.WebControls.Button();
        
        #line default
        
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        // The inherited jz field is what the form builder reads. __BuildControlForm1 ignores this
        // method's return value and adds this.jz instead.
        this.jz = ((System.Web.UI.WebControls.Button)(__ctrl));
        
        #line default
        
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl.ID = "jz";
        
        #line default
        
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 424px; POSITION: absolute; TOP: 40px");
        
        #line default
        
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl.Text = "确  认";
        
        #line default
        return __ctrl;
    }
    
    private System.Web.UI.Control __BuildControlLabel1() {
        System.Web.UI.WebControls.Label __ctrl;
        
        #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl = new System.Web.UI.WebControls.Label();
        
        #line default
        
        
        #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        this.Label1 = ((System.Web.UI.WebControls.Label)(__ctrl));
        
        #line default
        
        
        #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl.ID = "Label1";
        
        #line default
        
        
        #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 80px; POSITION: absolute; TOP: 32px");
        
        #line default
        
        
        #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        // Parsing with the invariant culture keeps "128px" readable whatever number format the
        // server culture uses.
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("128px", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        
        // A Label with no child controls turns a parsed literal into its Text, so this prompt
        // becomes Label1.Text rather than a child control.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("请选择工资发放表执行时间："));
        return __ctrl;
    }
    
    private System.Web.UI.Control __BuildControlDdlMonth() {
        System.Web.UI.WebControls.DropDownList __ctrl;
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        // The drop-down is created with no items.
        __ctrl = new System.Web.UI.WebControls.DropDownList();
        
        #line default
        
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        this.DdlMonth = ((System.Web.UI.WebControls.DropDownList)(__ctrl));
        
        #line default
        
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl.ID = "DdlMonth";
        
        #line default
        
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 106; LEFT: 224px; POSITION: absolute; TOP: 40px");
        
        #line default
        
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("175px", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Children are added in render order: whitespace, the button, the label, whitespace, then the
    /// drop-down. Each builder must run before its field is added, or a null control would be
    /// passed to AddParsedSubObject.
    /// </summary>
    private System.Web.UI.Control __BuildControlForm1() {
        System.Web.UI.HtmlControls.HtmlForm __ctrl;
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
        
        #line default
        
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        this.Form1 = ((System.Web.UI.HtmlControls.HtmlForm)(__ctrl));
        
        #line default
        
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl.ID = "Form1";
        
        #line default
        
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __ctrl.Method = "post";
        
        #line default
        
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __BuildControljz();
        
        #line default
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __parser.AddParsedSubObject(this.jz);
        
        #line default
        
        #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __BuildControlLabel1();
        
        #line default
        
        #line 75 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __parser.AddParsedSubObject(this.Label1);
        
        #line default
        
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __BuildControlDdlMonth();
        
        #line default
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __parser.AddParsedSubObject(this.DdlMonth);
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Assembles the whole page in this order: leading markup from the string resource, then the
    /// form, then the closing body and HTML tags as a plain literal.
    /// </summary>
    private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

        // Offset 0, length 429, so the page prefix is resource characters 0 to 428. The true flag
        // marks that chunk as ASCII-only.
        __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 429, true));
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        this.__BuildControlForm1();
        
        #line default
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MonthSelect.aspx"
        __parser.AddParsedSubObject(this.Form1);
        
        #line default
        
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
    }
    
    protected override void FrameworkInitialize() {
        // This must run before the tree is built, because the resource-based literal reads from
        // this pointer. The 429 matches the single chunk read in __BuildControlTree (0 + 429 =
        // 429).
        base.SetStringResourcePointer(__stringResource, 429);
        this.__BuildControlTree(this);
        this.FileDependencies = __fileDependencies;
        // View state carries a message authentication code, so altered view state posted back
        // fails validation.
        this.EnableViewStateMac = true;
    }
    
    /// <summary>
    /// A fixed value per page type used in view state handling. Changing it means view state issued
    /// under the old value no longer matches.
    /// </summary>
    public override int GetTypeHashCode() {
        return 386019731;
    }
}
}
