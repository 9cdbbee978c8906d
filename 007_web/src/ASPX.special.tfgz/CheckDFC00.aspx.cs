/*
 * Builds the control tree of a page with a form holding an absolutely positioned DIV, a caption, a
 * text box and a text button. The constructor loads a string resource and file dependency list
 * once per type. FrameworkInitialize points the page at that resource and builds the tree:
 * resource markup, then Form1 with divFile, then the closing tags.
 */
namespace ASPX.special.tfgz
{
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

	using Salary.Web.Special.TFGZ;

	/// <summary>
	/// Implementing IRequiresSessionState gives the page read-write session access on top of
	/// CheckDFC00.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScope()]
    public class checkdfc00_aspx : Salary.Web.Special.TFGZ.CheckDFC00, System.Web.SessionState.IRequiresSessionState
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
        public checkdfc00_aspx()
        {
            // Loads the shared resource and dependency list only on the first construction; later
            // instances reuse both.
            if ((__initialized == false))
            {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(checkdfc00_aspx), 3771, 248);
                System.Collections.ArrayList dependencies;
                dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Special" +
                        "\\TFGZ\\CheckDFC00.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Runs on every construction: 30,000,000 seconds is about 347 days of script timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false stops methods named like Page_Load from being bound to page events by
        /// name.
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
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
        // TextButton1
        private System.Web.UI.Control __BuildControlTextButton1()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            // TextButton1 is not declared here, so this fills the inherited member.
            this.TextButton1 = __ctrl;
            __ctrl.ID = "TextButton1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 440px; POSITION: absolute; TOP: 112px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            // The client script calls MasterDispWait inside try/catch, so a page where that
            // function is undefined does not raise a script error.
            __ctrl.ClientScript = "try{MasterDispWait(\'正在读取数据，请等待...\');}catch(e){}";
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The caption "保存站点" is added as child content of the button.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存站点"));
            return __ctrl;
        }
        
        // txbSysInfo
        private System.Web.UI.Control __BuildControltxbSysInfo()
        {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            // The text box fills the inherited txbSysInfo member and sits beside the button at the
            // same top offset of 112px.
            this.txbSysInfo = __ctrl;
            __ctrl.ID = "txbSysInfo";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 103; LEFT: 176px; POSITION: absolute; TOP: 112px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("256px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Creates divFile, a server-side DIV. It holds the static "站点信息：" caption, TextButton1 and
        /// txbSysInfo, in that render order.
        /// </summary>
        private System.Web.UI.Control __BuildControldivFile()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("DIV");
            this.divFile = __ctrl;
            __ctrl.ID = "divFile";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 10.5pt; Z-INDEX: 100; LEFT: 0px; WIDTH: 750px; POSITION: absolute; TOP: 0px" +
                    "; HEIGHT: 504px");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n\t\t\t\t<DIV style=\"DISPLAY: inline; Z-INDEX: 101; LEFT: 72px; WIDTH: 101px; POSITION:" +
                        " absolute; TOP: 112px; HEIGHT: 16px\"\r\n\t\t\t\t\talign=\"right\" ms_positioning=\"F" +
                        "lowLayout\">站点信息：\r\n\t\t\t\t</DIV>\r\n\t\t\t\t"));
            // Each control is built right before it is added, because the build call is what fills
            // the member being added.
            this.__BuildControlTextButton1();
            __parser.AddParsedSubObject(this.TextButton1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.__BuildControltxbSysInfo();
            __parser.AddParsedSubObject(this.txbSysInfo);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlForm1()
        {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControldivFile();
            __parser.AddParsedSubObject(this.divFile);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The page's opening markup is the resource slice from 0 to 855, the same 855 passed
            // to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 855, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            // Closes body and HTML after an empty script block.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<script>\r\n\t\t</script>\r\n\t</body>\r\n</HTML>\r\n"));
        }

		protected override void FrameworkInitialize()
		{
			// Must come before __BuildControlTree, which reads its opening markup from this
			// resource.
			SetStringResourcePointer(__stringResource, 855);
			__BuildControlTree(this);
			FileDependencies = __fileDependencies;
			// Posted view state is checked against a message authentication code.
			EnableViewStateMac = true;
		}
        
        public override int GetTypeHashCode()
        {
            // Returns a fixed value, so the page type's hash is the same in every process.
            return -1518452429;
        }
        /// <summary>
        /// Set by the first constructor call once the static fields are filled.
        /// </summary>
        private static bool __initialized = false;
    }
}
