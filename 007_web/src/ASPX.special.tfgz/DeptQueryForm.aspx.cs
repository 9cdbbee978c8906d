/*
 * Builds the server-side control tree for a department query page. The page is a posted form
 * holding a label and five absolutely positioned buttons, and each button is stored in a field of
 * the base class so the base class's code works with the same instances. The constructor fills
 * shared static state once per type: the string resource and the file dependency list.
 * FrameworkInitialize then points the page at that resource before building the tree, because the
 * leading markup is read from it.
 */
namespace ASPX.special.tfgz
{
    using System.Collections;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Services;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Fetch.WebControls;
    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.UltraWebListbar;
    using WebApp.Web.Compilation.Runtime;

    /// <summary>
    /// Implementing IRequiresSessionState gives the page read-write session access on each request.
    /// </summary>
    [CompilerGlobalScope]
    public class deptqueryform_aspx : Salary.Web.Special.TFGZ.DeptQueryForm, IRequiresSessionState
    {
        /// <summary>
        /// Assigned in __BuildControlForm1, so it is null until FrameworkInitialize has built the
        /// tree.
        /// </summary>
        protected HtmlForm Form1;
        /// <summary>
        /// The static fields are shared by every instance and filled by the first constructor that
        /// finds __initialized false.
        /// </summary>
        private static object __stringResource;
        private static bool __initialized;
        private static ArrayList __fileDependencies;

        public deptqueryform_aspx()
        {
            // The guard keeps later instances from reading the resource again or replacing the
            // dependency list.
            if (!__initialized) {
                __stringResource = CompiledControlManager.ReadStringResource(typeof(deptqueryform_aspx), 0xebb, 250);
                ArrayList list = new ArrayList();
                list.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Special\TFGZ\DeptQueryForm.aspx");
                __fileDependencies = list;
                __initialized = true;
            }
            // This runs for every instance, unlike the static setup above it.
            base.Server.ScriptTimeout = 0x1c9c380;
        }

        private System.Web.UI.Control __BuildControlBtnCancel()
        {
            Button button = new Button();
            // The button is stored in the base field before it is configured, and the caller reads
            // that field rather than the return value.
            base.BtnCancel = button;
            button.ID = "BtnCancel";
            ((IAttributeAccessor)button).SetAttribute("style", "Z-INDEX: 106; LEFT: 24px; POSITION: absolute; TOP: 160px");
            button.Width = Unit.Parse("236px", CultureInfo.InvariantCulture);
            button.Text = "取 消";
            return button;
        }

        private System.Web.UI.Control __BuildControlBtnLTXNo()
        {
            Button button = new Button();
            base.BtnLTXNo = button;
            button.ID = "BtnLTXNo";
            ((IAttributeAccessor)button).SetAttribute("style", "Z-INDEX: 102; LEFT: 24px; POSITION: absolute; TOP: 104px");
            button.Width = Unit.Parse("108px", CultureInfo.InvariantCulture);
            button.Text = "离退未生成单位";
            return button;
        }

        private System.Web.UI.Control __BuildControlBtnLTXYes()
        {
            Button button = new Button();
            base.BtnLTXYes = button;
            button.ID = "BtnLTXYes";
            ((IAttributeAccessor)button).SetAttribute("style", "Z-INDEX: 104; LEFT: 152px; POSITION: absolute; TOP: 104px");
            button.Width = Unit.Parse("108px", CultureInfo.InvariantCulture);
            button.Text = "离退已生成单位";
            return button;
        }

        private System.Web.UI.Control __BuildControlBtnZZNo()
        {
            Button button = new Button();
            base.BtnZZNo = button;
            button.ID = "BtnZZNo";
            ((IAttributeAccessor)button).SetAttribute("style", "Z-INDEX: 107; LEFT: 24px; POSITION: absolute; TOP: 56px");
            button.Width = Unit.Parse("108px", CultureInfo.InvariantCulture);
            button.Text = "在职未生成单位";
            return button;
        }

        private System.Web.UI.Control __BuildControlBtnZZYes()
        {
            Button button = new Button();
            base.BtnZZYes = button;
            button.ID = "BtnZZYes";
            ((IAttributeAccessor)button).SetAttribute("style", "Z-INDEX: 101; LEFT: 152px; POSITION: absolute; TOP: 56px");
            button.Width = Unit.Parse("108px", CultureInfo.InvariantCulture);
            button.Text = "在职已生成单位";
            return button;
        }

        private System.Web.UI.Control __BuildControlForm1()
        {
            HtmlForm form = new HtmlForm();
            this.Form1 = form;
            form.ID = "Form1";
            form.Method = "post";
            IParserAccessor accessor = form;
            // Whitespace literals keep the rendered markup shaped like the page source.
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            // Each builder's return value is ignored. The following line adds the control through
            // the base field the builder just set, so the two must refer to the same control.
            this.__BuildControlBtnZZNo();
            accessor.AddParsedSubObject(base.BtnZZNo);
            this.__BuildControlBtnCancel();
            accessor.AddParsedSubObject(base.BtnCancel);
            this.__BuildControlBtnLTXYes();
            accessor.AddParsedSubObject(base.BtnLTXYes);
            this.__BuildControlBtnLTXNo();
            accessor.AddParsedSubObject(base.BtnLTXNo);
            this.__BuildControlBtnZZYes();
            accessor.AddParsedSubObject(base.BtnZZYes);
            this.__BuildControlLabel1();
            // The label is added last, yet the TOP: 16px in its style still places it above the
            // buttons.
            accessor.AddParsedSubObject(base.Label1);
            return form;
        }

        private System.Web.UI.Control __BuildControlLabel1()
        {
            Label label = new Label();
            this.Label1 = label;
            label.ID = "Label1";
            ((IAttributeAccessor)label).SetAttribute("style", "Z-INDEX: 105; LEFT: 28px; POSITION: absolute; TOP: 16px");
            label.Width = Unit.Parse("348px", CultureInfo.InvariantCulture);
            ((IParserAccessor)label).AddParsedSubObject(new LiteralControl("请选择要查询的单位"));
            return label;
        }

        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            IParserAccessor accessor = __ctrl;
            // The opening markup is taken from the string resource that FrameworkInitialize
            // registers, so this call fails if that step has not run.
            accessor.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0, 0x1ad, true));
            this.__BuildControlForm1();
            accessor.AddParsedSubObject(this.Form1);
            // The closing body and HTML tags follow the form as plain literal text.
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }

        protected override void FrameworkInitialize()
        {
            // This must come before __BuildControlTree, which reads from this resource.
            base.SetStringResourcePointer(__stringResource, 0x1ad);
            this.__BuildControlTree(this);
            base.FileDependencies = __fileDependencies;
            // View state posted back is checked against a MAC before the page uses it.
            base.EnableViewStateMac = true;
        }

        public override int GetTypeHashCode()
        {
            // A fixed value, so every instance reports the same type hash.
            return -1896494157;
        }

        protected override bool SupportAutoEvents
        {
            get
            {
                // Returning false turns off automatic wiring of Page_ event methods, so handlers
                // must be attached explicitly.
                return false;
            }
        }

        public override string TemplateSourceDirectory
        {
            get
            {
                // Relative URLs in the page resolve against the Special/TFGZ virtual directory.
                return RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
    }
}
