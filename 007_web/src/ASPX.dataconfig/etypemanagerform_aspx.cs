/*
 * Builds the control tree of a post-back page: a form holding a titled table, a tree view inside
 * it, and a menu whose four items each write a command word into the client field TvEtype_Command
 * and submit Form1. The constructor loads a shared string resource and dependency list into static
 * fields once. FrameworkInitialize then registers that resource, builds the tree through nested
 * builder methods and attaches the dependencies. Each builder creates its control, stores it in a
 * field and returns it, and its parent then adds that field as a child, so the builder must run
 * first.
 */
namespace ASPX.dataconfig {
    using System.Drawing;
    using Fetch.WebControls;
    using Salary.Common;
    using System.Web;
    using System.Collections;
    using System.Web.UI;
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class etypemanagerform_aspx : Salary.Web.DataConfig.EtypeManagerForm, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// Shared by all instances; the first constructor fills it, and every initialization hands
        /// it to FileDependencies.
        /// </summary>
        static System.Collections.ArrayList __fileDependencies;
        /// <summary>
        /// Holds the string resource read in the constructor; FrameworkInitialize registers it
        /// before any resource-based literal is created.
        /// </summary>
        private static object __stringResource;

        public etypemanagerform_aspx() {
            // Only the first instance loads the resource and dependency list, and later instances
            // reuse the static fields. The flag is set last, so if the load throws it stays false
            // and the next instance tries again.
            if ((global::ASPX.dataconfig.etypemanagerform_aspx.__initialized == false)) {
                   __stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.dataconfig.etypemanagerform_aspx), 3771, 152);
                
                       global::System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
            dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\DataConfig\EtypeManagerForm.aspx");
            __fileDependencies = dependencies;

                global::ASPX.dataconfig.etypemanagerform_aspx.__initialized = true;
            }
         // Runs for every instance, outside the one-time block. ScriptTimeout is in seconds, so
         // this raises the request limit to 30,000,000 seconds.
         Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off the automatic binding of page events to methods by name.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths in the page resolve against the full virtual path the runtime helper
        /// builds for DataConfig.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataConfig");
            }
        }

        private System.Web.UI.Control __BuildControlWebmenuitem1() {
            
            global::Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
            
            __ctrl = new global::Fetch.WebControls.WebMenu.WebMenuItem();
            this.Webmenuitem1 = __ctrl;
            __ctrl.ID = ("Webmenuitem1");

            __ctrl.Text = "察看项目";
            // The script sets the command field to FieldConfig and posts the form. The other items
            // follow the same pattern with Add, Stop and Rename.
            __ctrl.ClientScript = "TvEtype_Command.value=\'FieldConfig\';Form1.submit();";

            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlWebmenuitemAddSon() {
            
            global::Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
            
            __ctrl = new global::Fetch.WebControls.WebMenu.WebMenuItem();
            this.WebmenuitemAddSon = __ctrl;
            __ctrl.ID = ("WebmenuitemAddSon");

            __ctrl.Text = "增加子类型";
            __ctrl.ClientScript = "TvEtype_Command.value=\'Add\';Form1.submit();";

            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlWebmenuitemStop() {
            
            global::Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
            
            __ctrl = new global::Fetch.WebControls.WebMenu.WebMenuItem();
            this.WebmenuitemStop = __ctrl;
            __ctrl.ID = ("WebmenuitemStop");

            __ctrl.Text = "停用/启用本类型";
            // The confirm check returns before the command is set, so cancelling the dialog posts
            // nothing.
            __ctrl.ClientScript = "if(!window.confirm(\'是否确认停用/启用本类型？\'))return;TvEtype_Command.value=\'Stop\';Form1.submit();";

            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlWebmenuitemRename() {
            
            global::Fetch.WebControls.WebMenu.WebMenuItem __ctrl;
            
            __ctrl = new global::Fetch.WebControls.WebMenu.WebMenuItem();
            this.WebmenuitemRename = __ctrl;
            __ctrl.ID = ("WebmenuitemRename");

            __ctrl.Text = "重名命";
            __ctrl.ClientScript = "TvEtype_Command.value=\'Rename\';Form1.submit();";

            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlWebMenu1() {
            
            global::Fetch.WebControls.WebMenu.WebMenu __ctrl;
            
            __ctrl = new global::Fetch.WebControls.WebMenu.WebMenu();
            this.WebMenu1 = __ctrl;
            __ctrl.ID = ("WebMenu1");
            // Children go in through the parser interface in markup order, with whitespace
            // literals between them, so the menu holds its four items in this sequence.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __ctrl.Left = "0";
            __ctrl.Top = "0";
            __ctrl.CssFile = "/css/c1menus_OfficeXP.css";
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            // The builder must run before the add because it is what assigns Webmenuitem1; adding
            // first would pass null.
            this.__BuildControlWebmenuitem1();
            __parser.AddParsedSubObject(this.Webmenuitem1);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlWebmenuitemAddSon();
            __parser.AddParsedSubObject(this.WebmenuitemAddSon);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlWebmenuitemStop();
            __parser.AddParsedSubObject(this.WebmenuitemStop);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlWebmenuitemRename();
            __parser.AddParsedSubObject(this.WebmenuitemRename);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));

            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlTvEtype() {
            
            global::Fetch.WebControls.TreeView __ctrl;
            
            __ctrl = new global::Fetch.WebControls.TreeView();
            this.TvEtype = __ctrl;
            __ctrl.ID = ("TvEtype");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
            __ctrl.Attributes["style"] = "Z-INDEX:101;LEFT:0px;OVERFLOW:auto;PADDING-TOP:5px;POSITION:relative;TOP:0px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.LeftStep = 20;
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            // The menu is added as a child of the tree view, not of the form.
            this.__BuildControlWebMenu1();
            __parser.AddParsedSubObject(this.WebMenu1);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlForm1() {
            
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
            
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = ("Form1");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __ctrl.Method = "post";
            // Opens the layout table and its title row. The tree view goes into the second row's
            // cell, and the closing tags follow it.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t<table height=\"100%\" width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\">\r\n\t\t" +
                    "\t\t<tr height=\"30\">\r\n\t\t\t\t\t<td style=\"BORDER-BOTTOM: 2px ridge\" class=\"TitleText" +
                    "\" valign=\"bottom\">\r\n\t\t\t\t\t\t&nbsp;人员类型管理\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t" +
                    "\t\t\t<tr>\r\n\t\t\t\t\t<td>\r\n\t\t\t\t\t\t"));
            this.__BuildControlTvEtype();
            __parser.AddParsedSubObject(this.TvEtype);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));

            return __ctrl;
        }

        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // The page's leading markup comes from the registered string resource rather than a
            // literal string, which is why the resource pointer must be set before this tree is
            // built.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 501, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        protected override void FrameworkInitialize() {
 
            // Must come before the tree build, since the first literal in the tree reads from this
            // resource.
            SetStringResourcePointer(global::ASPX.dataconfig.etypemanagerform_aspx.__stringResource, 501); 
            __BuildControlTree(this);
            // Attaches the shared dependency list, which ties the page to the listed source file.
            FileDependencies = global::ASPX.dataconfig.etypemanagerform_aspx.__fileDependencies;
            // Turns on the integrity check of view state posted back by the form.
            EnableViewStateMac = true;
        }
        
        /// <summary>
        /// The same fixed value is returned for every instance.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1745885249;
        }
        
        private static bool __initialized = false;
    }
}
