/*
 * Builds the control tree for the multi-department picker page on top of MultiDeptTreeModule. One
 * posting form holds a bordered panel, a quick-find text box, a department tree carrying a
 * six-item pop-up menu, a hidden return field, and OK and Cancel buttons, joined by literal HTML.
 * Each menu item's client script stores a command name in TVDept_Command and submits Form1, so
 * every menu choice arrives as a postback. The constructor reads the static resource text once per
 * type. FrameworkInitialize must set the resource pointer before building the tree, because the
 * page's first and last chunks come from that resource.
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
    /// The class the runtime instantiates for the multi-department picker. It adds only control
    /// construction and page setup to MultiDeptTreeModule, and its requests get read-write session
    /// access through IRequiresSessionState.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
public class multidepttreemodule_aspx : Salary.Web.Common.Runtime.MultiDeptTreeModule, System.Web.SessionState.IRequiresSessionState {
    
    #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
    /// <summary>
    /// The posting form that every menu script and the OK button path submit by the name Form1. It
    /// is assigned in __BuildControlForm1.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    
    #line default
    
    /// <summary>
    /// These statics are shared across all instances of this page type and set only by the first
    /// constructor call, while __initialized is still false.
    /// </summary>
    private static Object __stringResource;
    private static System.Collections.ArrayList __fileDependencies;
    private static bool __initialized = false;
    
    public multidepttreemodule_aspx() {
        if ((__initialized == false)) {
            // Loads the page's static text once per type. The two chunks read from it later in
            // __BuildControlTree together cover 1570 characters.
            __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(multidepttreemodule_aspx), 3771, 145);
            System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
            dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Runtime\\MultiDeptTreeModule.aspx");
            __fileDependencies = dependencies;
            __initialized = true;
        }
        // Set on every instance. ScriptTimeout counts seconds, so 30000000 is about 347 days.
        base.Server.ScriptTimeout = 30000000;
    }
    
    /// <summary>
    /// False disables automatic wiring of handler methods by name, so events must be hooked up
    /// explicitly.
    /// </summary>
    protected override bool SupportAutoEvents {
        get {
            return false;
        }
    }
    
    /// <summary>
    /// Controls on this page resolve relative and ~ URLs against the Common/Runtime folder.
    /// </summary>
    public override string TemplateSourceDirectory {
        get {
            return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Runtime");
        }
    }
    
    /// <summary>
    /// Creates a bordered, absolutely positioned panel with no children. Its only role here is
    /// visual framing at the given position and size.
    /// </summary>
    private System.Web.UI.Control __BuildControlPanel1() {
        System.Web.UI.WebControls.Panel __ctrl;
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new System.Web.UI.WebControls.Panel();
        
        #line default
        
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.Panel1 = ((System.Web.UI.WebControls.Panel)(__ctrl));
        
        #line default
        
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "Panel1";
        
        #line default
        
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 328px; PADDING-TOP: 4px; POSITION: absolute; TOP: 16px");
        
        #line default
        
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // TabIndex is a short, hence the cast; 10 places the panel in the keyboard tab order.
        __ctrl.TabIndex = ((short)(10));
        
        #line default
        
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("392px", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // The invariant culture makes "18.49%" parse as a percentage of 18.49 even where the
        // server culture uses a comma decimal separator.
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("18.49%", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Creates the quick-find text box that sits under the caption emitted by the form's literal
    /// markup.
    /// </summary>
    private System.Web.UI.Control __BuildControlTxtDeptName() {
        System.Web.UI.WebControls.TextBox __ctrl;
        
        #line 67 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new System.Web.UI.WebControls.TextBox();
        
        #line default
        
        
        #line 67 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.TxtDeptName = ((System.Web.UI.WebControls.TextBox)(__ctrl));
        
        #line default
        
        
        #line 67 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "TxtDeptName";
        
        #line default
        
        
        #line 67 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("104px", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// First pop-up menu item; each menu builder follows the same create, store in field, set ID,
    /// set script, set text pattern.
    /// </summary>
    private System.Web.UI.Control __BuildControlWebMenuItemAddAll() {
        Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
        
        #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
        
        #line default
        
        
        #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.WebMenuItemAddAll = ((Fetch.WebControls.WebMenu.WebMenuItem)(__ctrl));
        
        #line default
        
        
        #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "WebMenuItemAddAll";
        
        #line default
        
        
        #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Sets the value of TVDept_Command to AddAll and posts the form. The six items differ only
        // in the command name written here and their caption.
        __ctrl.ClientScript = "TVDept_Command.value=\'AddAll\';Form1.submit();";
        
        #line default
        
        
        #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Text = "选择本本单位及下属单位";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Menu item that posts the AddSelf command.
    /// </summary>
    private System.Web.UI.Control __BuildControlWebmenuitemAdd() {
        Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
        
        #line 70 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
        
        #line default
        
        
        #line 70 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.WebmenuitemAdd = ((Fetch.WebControls.WebMenu.WebMenuItem)(__ctrl));
        
        #line default
        
        
        #line 70 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "WebmenuitemAdd";
        
        #line default
        
        
        #line 70 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Posts AddSelf, the single-unit counterpart of AddAll.
        __ctrl.ClientScript = "TVDept_Command.value=\'AddSelf\';Form1.submit();";
        
        #line default
        
        
        #line 70 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Text = "选择本单位";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Menu item that posts the RmAll command.
    /// </summary>
    private System.Web.UI.Control __BuildControlWebmenuitemRmAll() {
        Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
        
        #line 71 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
        
        #line default
        
        
        #line 71 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.WebmenuitemRmAll = ((Fetch.WebControls.WebMenu.WebMenuItem)(__ctrl));
        
        #line default
        
        
        #line 71 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "WebmenuitemRmAll";
        
        #line default
        
        
        #line 71 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Posts RmAll, the counterpart of AddAll for deselecting a unit together with its
        // subordinate units.
        __ctrl.ClientScript = "TVDept_Command.value=\'RmAll\';Form1.submit();";
        
        #line default
        
        
        #line 71 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Text = "不选本单位及下属单位";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Menu item that posts the RmSelf command.
    /// </summary>
    private System.Web.UI.Control __BuildControlWebmenuitemRm() {
        Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
        
        #line 72 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
        
        #line default
        
        
        #line 72 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.WebmenuitemRm = ((Fetch.WebControls.WebMenu.WebMenuItem)(__ctrl));
        
        #line default
        
        
        #line 72 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "WebmenuitemRm";
        
        #line default
        
        
        #line 72 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Posts RmSelf, the single-unit counterpart of RmAll.
        __ctrl.ClientScript = "TVDept_Command.value=\'RmSelf\';Form1.submit();";
        
        #line default
        
        
        #line 72 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Text = "不选本单位";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Menu item that posts the Clear command.
    /// </summary>
    private System.Web.UI.Control __BuildControlWebmenuitem1() {
        Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
        
        #line default
        
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.Webmenuitem1 = ((Fetch.WebControls.WebMenu.WebMenuItem)(__ctrl));
        
        #line default
        
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "Webmenuitem1";
        
        #line default
        
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Posts Clear, which the caption ties to clearing the status of the current unit only.
        __ctrl.ClientScript = "TVDept_Command.value=\'Clear\';Form1.submit();";
        
        #line default
        
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Text = "清除本单位状态";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Menu item that posts the ClearAll command.
    /// </summary>
    private System.Web.UI.Control __BuildControlWebmenuitem2() {
        Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.WebMenu.WebMenuItem();
        
        #line default
        
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.Webmenuitem2 = ((Fetch.WebControls.WebMenu.WebMenuItem)(__ctrl));
        
        #line default
        
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "Webmenuitem2";
        
        #line default
        
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Posts ClearAll, the counterpart of Clear that also covers subordinate units.
        __ctrl.ClientScript = "TVDept_Command.value=\'ClearAll\';Form1.submit();";
        
        #line default
        
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Text = "清除本单位及下属单位状态";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Creates the pop-up menu and nests the six items under it. The items are added in caption
    /// order with newline literals between them, and that order is the order they appear in the
    /// menu.
    /// </summary>
    private System.Web.UI.Control __BuildControlPopMenu() {
        Fetch.WebControls.WebMenu.WebMenu __ctrl;
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.WebMenu.WebMenu();
        
        #line default
        
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.PopMenu = ((Fetch.WebControls.WebMenu.WebMenu)(__ctrl));
        
        #line default
        
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "PopMenu";
        
        #line default
        
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("200px", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Left and Top are strings on this menu type, both "0".
        __ctrl.Left = "0";
        
        #line default
        
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Top = "0";
        
        #line default
        
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Visible = true;
        
        #line default
        
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // 900 equals the z-index in the tree's style attribute.
        __ctrl.ZIndex = 900;
        
        #line default
        
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // The stylesheet path starts at the site root, so it does not depend on
        // TemplateSourceDirectory.
        __ctrl.CssFile = "/css/c1menus_OfficeXP.css";
        
        #line default
        
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.CssVisible = false;
        
        #line default
        
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        
        #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Runs the item builder for its side effect of filling WebMenuItemAddAll; the next line
        // adds that field, not the discarded return value.
        __BuildControlWebMenuItemAddAll();
        
        #line default
        
        #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.WebMenuItemAddAll);
        
        #line default
        
        #line 69 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        
        #line default
        
        #line 70 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlWebmenuitemAdd();
        
        #line default
        
        #line 70 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.WebmenuitemAdd);
        
        #line default
        
        #line 70 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        
        #line default
        
        #line 71 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlWebmenuitemRmAll();
        
        #line default
        
        #line 71 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.WebmenuitemRmAll);
        
        #line default
        
        #line 71 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        
        #line default
        
        #line 72 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlWebmenuitemRm();
        
        #line default
        
        #line 72 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.WebmenuitemRm);
        
        #line default
        
        #line 72 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        
        #line default
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlWebmenuitem1();
        
        #line default
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.Webmenuitem1);
        
        #line default
        
        #line 73 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        
        #line default
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlWebmenuitem2();
        
        #line default
        
        #line 74 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.Webmenuitem2);
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Creates the department tree; its only parsed child is the pop-up menu, so PopMenu lives
    /// inside TVDept in the control tree.
    /// </summary>
    private System.Web.UI.Control __BuildControlTVDept() {
        Fetch.WebControls.TreeView __ctrl;
        
        #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.TreeView();
        
        #line default
        
        
        #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // TVDept is assigned before PopMenu is built, so the field already holds the tree when its
        // child menu is constructed.
        this.TVDept = ((Fetch.WebControls.TreeView)(__ctrl));
        
        #line default
        
        
        #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // The ID TVDept is the prefix of the TVDept_Command name that the menu scripts write to.
        __ctrl.ID = "TVDept";
        
        #line default
        
        
        #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 900; OVERFLOW: auto; BACKGROUND-COLOR: transparent");
        
        #line default
        
        
        #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.BeginLeft = 0;
        
        #line default
        
        
        #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("440px", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        
        #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Width 100% fills the surrounding div from the form markup, and the 440px height matches
        // that div's height; OVERFLOW auto lets the tree scroll inside it.
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Building the menu inside the tree builder makes the menu a child of the tree, not of the
        // form.
        __BuildControlPopMenu();
        
        #line default
        
        #line 68 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.PopMenu);
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Creates a hidden input whose posted value arrives under the key return_string.
    /// </summary>
    private System.Web.UI.Control __BuildControlreturn_string() {
        System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
        
        #line 26 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
        
        #line default
        
        
        #line 26 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.return_string = ((System.Web.UI.HtmlControls.HtmlInputHidden)(__ctrl));
        
        #line default
        
        
        #line 26 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "return_string";
        
        #line default
        
        
        #line 26 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
        
        #line default
        
        
        #line 26 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Name is set to the same text as ID, so the posted field key is exactly return_string.
        __ctrl.Name = "return_string";
        
        #line default
        return __ctrl;
    }
    
    /// <summary>
    /// Creates the OK button; its ClientScript calls the client function ppp, and the literal child
    /// supplies the caption.
    /// </summary>
    private System.Web.UI.Control __BuildControlBtnOK() {
        Fetch.WebControls.TextButton __ctrl;
        
        #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.TextButton();
        
        #line default
        
        
        #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.BtnOK = ((Fetch.WebControls.TextButton)(__ctrl));
        
        #line default
        
        
        #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "BtnOK";
        
        #line default
        
        
        #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
        
        #line default
        
        
        #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("92px", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        
        #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ClientScript = "ppp();return";
        
        #line default
        
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        
        // The button caption is passed in as a literal child rather than through a Text property.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确定"));
        return __ctrl;
    }
    
    /// <summary>
    /// Creates the Cancel button, a twin of BtnOK in style and width but with a different script
    /// and caption.
    /// </summary>
    private System.Web.UI.Control __BuildControlBtnCancel() {
        Fetch.WebControls.TextButton __ctrl;
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new Fetch.WebControls.TextButton();
        
        #line default
        
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.BtnCancel = ((Fetch.WebControls.TextButton)(__ctrl));
        
        #line default
        
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "BtnCancel";
        
        #line default
        
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104");
        
        #line default
        
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("92px", System.Globalization.CultureInfo.InvariantCulture);
        
        #line default
        
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // Closes the browser window on the client without posting the form.
        __ctrl.ClientScript = "window.close();return;";
        
        #line default
        
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取消"));
        return __ctrl;
    }
    
    /// <summary>
    /// Children are added in render order: panel, quick-find caption and text box, the tree and
    /// hidden field inside an absolutely positioned div, then the two buttons in a centred span.
    /// The literals open and close spans and the div around the controls, so moving a control
    /// between literals changes which element it sits in.
    /// </summary>
    private System.Web.UI.Control __BuildControlForm1() {
        System.Web.UI.HtmlControls.HtmlForm __ctrl;
        
        #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
        
        #line default
        
        
        #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.Form1 = ((System.Web.UI.HtmlControls.HtmlForm)(__ctrl));
        
        #line default
        
        
        #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.ID = "Form1";
        
        #line default
        
        
        #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __ctrl.Method = "post";
        
        #line default
        
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlPanel1();
        
        #line default
        
        #line 62 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.Panel1);
        
        #line default
        
        // Emits an empty font tag, then opens the absolutely positioned span that holds the
        // quick-find caption. The span stays open for TxtDeptName.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<FONT face=\"宋体\"></FONT><SPAN \r\nstyle=\"Z-INDEX: 800; LEFT: 312px; WIDTH: 124px; PADDING-TOP: 4px; POSITION: absolute; TOP: 392px; HEIGHT: 44px\"><SPAN \r\nstyle=\"FONT-SIZE: 10pt\">&nbsp;快速查找：</SPAN><BR>\r\n"));
        
        #line 67 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlTxtDeptName();
        
        #line default
        
        #line 67 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.TxtDeptName);
        
        #line default
        
        // Closes the quick-find span and opens the div that frames the tree and hidden field.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</SPAN>\r\n<DIV \r\nstyle=\"Z-INDEX: 103; OVERFLOW: hidden; WIDTH: 100%; PADDING-TOP: 4px; BORDER-BOTTOM: 1px solid; POSITION: absolute; HEIGHT: 440px; BACKGROUND-COLOR: transparent\">\r\n"));
        
        #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlTVDept();
        
        #line default
        
        #line 64 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.TVDept);
        
        #line default
        
        #line 26 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        // The hidden field is added after the tree and before the closing literal, so it renders
        // inside the tree's div.
        __BuildControlreturn_string();
        
        #line default
        
        #line 26 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.return_string);
        
        #line default
        
        // Closes the tree div and opens the centred button span.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV><SPAN \r\nstyle=\"Z-INDEX: 100; WIDTH: 492px; PADDING-TOP: 4px; POSITION: absolute; TOP: 441px; HEIGHT: 24px; TEXT-ALIGN: center\">"));
        
        #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlBtnOK();
        
        #line default
        
        #line 76 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.BtnOK);
        
        #line default
        
        // Non-breaking spaces separate the two buttons.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;&nbsp; \r\n"));
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __BuildControlBtnCancel();
        
        #line default
        
        #line 77 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.BtnCancel);
        
        #line default
        
        // Closes the button span, the last content inside the form.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;&nbsp;&nbsp;</SPAN>"));
        return __ctrl;
    }
    
    /// <summary>
    /// Assembles the whole page as resource prefix, then the form, then resource suffix. Unlike
    /// MonthSelect, the closing markup also comes from the resource.
    /// </summary>
    private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

        // The prefix covers offset 0 with length 985, ending where the suffix chunk starts.
        __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 985, false));
        
        #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        this.__BuildControlForm1();
        
        #line default
        
        #line 14 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Runtime\MultiDeptTreeModule.aspx"
        __parser.AddParsedSubObject(this.Form1);
        
        #line default

        // The suffix runs from 985 for 585 characters, ending at 1570, the size passed to
        // SetStringResourcePointer.
        __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(985, 585, false));
    }
    
    protected override void FrameworkInitialize() {
        // This must come before __BuildControlTree, since both resource-based literals read
        // through this pointer.
        base.SetStringResourcePointer(__stringResource, 1570);
        this.__BuildControlTree(this);
        this.FileDependencies = __fileDependencies;
        // View state is MAC-protected, so altered view state posted back fails validation.
        this.EnableViewStateMac = true;
    }
    
    /// <summary>
    /// A fixed value per page type used in view state handling, which must stay stable for issued
    /// view state to match.
    /// </summary>
    public override int GetTypeHashCode() {
        return 1567081929;
    }
}
}
