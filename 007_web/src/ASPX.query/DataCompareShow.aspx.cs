/*
 * Builds a page whose markup is one block of text from a string resource, then an empty post-back
 * form, then the closing body and HTML tags; everything else about the page comes from the
 * Salary.Web.Query.DataCompareShow base class. The first instance loads the string resource and
 * the file-dependency list into statics. FrameworkInitialize must point the page at that resource
 * before it builds the tree, because the text block is read from it by offset.
 */
namespace ASPX.query {
    using System;
    using System.Collections;
    using Fetch.Common;
    using System.Web;
    using System.Web.Security;
    using Salary.Common;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using WebApp.Web.Compilation.Runtime;


    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class datacompareshow_aspx : Salary.Web.Query.DataCompareShow, global::System.Web.SessionState.IRequiresSessionState
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Guards the one-time static setup in the constructor; once it is true, later instances
        /// reuse the resource and dependency list stored by the first instance.
        /// </summary>
        private static bool @__initialized = false;
        
        private static global::System.Object @__stringResource;
        
        private static global::System.Collections.ArrayList @__fileDependencies;
        
        public datacompareshow_aspx()
        {
            if ((@__initialized == false))
            {
                @__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(datacompareshow_aspx), 3771, 210);
                global::System.Collections.ArrayList dependencies;
                dependencies = new global::System.Collections.ArrayList();
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Query\DataCompareShow.aspx");
                @__fileDependencies = dependencies;
                @__initialized = true;
            }
            // Runs for every instance, not just inside the one-time block, so each request served
            // by this page gets the raised script timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not wired up by method name; the
        /// base class has to attach any page events itself.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }

        public override string TemplateSourceDirectory
        {
            get
            {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Query");
            }
        }
        
        private global::System.Web.UI.Control @__BuildControlForm1()
        {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private void @__BuildControlTree(System.Web.UI.Control @__ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 449, false));
            this.@__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        protected override void FrameworkInitialize()
        {
            // Has to come before the tree build: the literal at offset 0 with length 449 reads
            // from this resource, and 0 + 449 equals the 449 registered here, so that one block
            // covers the whole resource.
            this.SetStringResourcePointer(@__stringResource, 449);
            this.@__BuildControlTree(this);
            this.FileDependencies = @__fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        public override int GetTypeHashCode()
        {
            return -654372195;
        }
    }
}
