/*
 * Builds the control tree of a logon page whose behaviour comes from the base class
 * Salary.Web.Special.Tfgz.WebLogon: a form with a login-type radio list, two panels for the two
 * ways of naming the user, a password box and a login button. FrameworkInitialize first points the
 * page at a shared string resource and then calls __BuildControlTree, which adds markup and
 * controls in page order. Each control builder stores its control in the matching inherited field
 * before the control is added, so base-class code can reach it. The string resource and the file
 * dependency list are static, loaded by the first constructor call and reused by every later
 * instance.
 */
#region

using System.Collections;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WebApp.Web.Compilation.Runtime;

#endregion

namespace ASPX.special.tfgz
{
    /// <summary>
    ///		weblogon 的摘要说明。
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScope]
    public class weblogon_aspx : Salary.Web.Special.Tfgz.WebLogon, IRequiresSessionState
    {
        /// <summary>
        /// The two items of rblLoginType, held in fields so __BuildControl__control2 can add them
        /// after their builders run.
        /// </summary>
        private ListItem __control3;
        private ListItem __control4;
        private ListItemCollection __control2;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        /// <summary>
        /// Shared by all instances; written once by the constructor while __initialized is false
        /// and read in FrameworkInitialize.
        /// </summary>
        private static object __stringResource;
        private static ArrayList __fileDependencies;
        private static bool __initialized = false;

        /// <summary>
        /// Fills the static resource and dependency list only on the first construction, then sets
        /// the script timeout for this request.
        /// </summary>
        public weblogon_aspx()
        {
            if (!__initialized)
            {
                __stringResource = CompiledControlManager.ReadStringResource(typeof(weblogon_aspx), 3771, 274);
                var dependencies = new ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\WebLogon.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // This runs on every construction, outside the once-only block; Server.ScriptTimeout
            // is measured in seconds.
            Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false stops the page from binding event handlers by method name, so any
        /// handlers must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get { return false; }
        }

        /// <summary>
        /// Relative paths in the page resolve against Special/TFGZ.
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get { return RuntimeUtils.GetFullVirtualPath("Special/TFGZ"); }
        }

        /// <summary>
        /// Value "1" starts selected, which matches pnl1 starting visible and pnl2 starting hidden.
        /// </summary>
        private void __BuildControl__control3()
        {
            var __ctrl = new ListItem();
            __control3 = __ctrl;
            __ctrl.Value = "1";
            __ctrl.Selected = true;
            IParserAccessor __parser = __ctrl;
            __parser.AddParsedSubObject(new LiteralControl("选择单位用户名"));
        }

        private void __BuildControl__control4()
        {
            var __ctrl = new ListItem();
            __control4 = __ctrl;
            __ctrl.Value = "2";
            IParserAccessor __parser = __ctrl;
            __parser.AddParsedSubObject(new LiteralControl("用户代码"));
        }

        /// <summary>
        /// Items are added in order, so "1" is index 0 and "2" is index 1.
        /// </summary>
        private void __BuildControl__control2(ListItemCollection __ctrl)
        {
            __BuildControl__control3();
            __ctrl.Add(__control3);
            __BuildControl__control4();
            __ctrl.Add(__control4);
        }

        /// <summary>
        /// AutoPostBack makes a change of login type post the form back at once, rather than
        /// waiting for the login button.
        /// </summary>
        private Control __BuildControlrblLoginType()
        {
            var __ctrl = new RadioButtonList();
            rblLoginType = __ctrl;
            __ctrl.ID = "rblLoginType";
            __ctrl.AutoPostBack = true;
            __ctrl.RepeatDirection = RepeatDirection.Horizontal;
            __ctrl.Font.Size = FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            __BuildControl__control2(__ctrl.Items);
            return __ctrl;
        }

        /// <summary>
        /// Choosing a unit posts back straight away, while drpUsers below has no AutoPostBack, so
        /// picking a user only takes effect when the form is submitted.
        /// </summary>
        private Control __BuildControldrpDepts()
        {
            var __ctrl = new DropDownList();
            drpDepts = __ctrl;
            __ctrl.ID = "drpDepts";
            __ctrl.AutoPostBack = true;
            __ctrl.Width = Unit.Parse("265px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        private Control __BuildControldrpUsers()
        {
            var __ctrl = new DropDownList();
            drpUsers = __ctrl;
            __ctrl.ID = "drpUsers";
            __ctrl.Width = Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        /// <summary>
        /// A visible panel that wraps a two-row table: the unit list in the first row and the user
        /// list in the second, with literal markup around each control.
        /// </summary>
        private Control __BuildControlpnl1()
        {
            var __ctrl = new Panel();
            pnl1 = __ctrl;
            __ctrl.ID = "pnl1";
            __ctrl.Visible = true;
            IParserAccessor __parser = __ctrl;
            __parser.AddParsedSubObject(
                new LiteralControl(
                    "\r\n\t\t\t\t\t\t\t\t\t\t<TABLE style=\"FONT-SIZE: 9pt\">\r\n\t\t\t\t\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<TD vAlign=\"middle\" width=\"447\">&nbsp;单&nbsp;&nbsp;位&nbsp;&nbsp;：\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            // The builder must run before the add, because it is what assigns drpDepts; adding
            // first would add a null or stale control.
            __BuildControldrpDepts();
            __parser.AddParsedSubObject(drpDepts);
            __parser.AddParsedSubObject(
                new LiteralControl(
                    "</TD>\r\n\t\t\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<TD vAlign=\"middle\" width=\"447\">&nbsp;用户名&nbsp;&nbsp;：\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControldrpUsers();
            __parser.AddParsedSubObject(drpUsers);
            __parser.AddParsedSubObject(
                new LiteralControl(
                    "</TD>\r\n\t\t\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t\t\t</TABLE>\r\n\t\t\t\t\t\t\t\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// MaxLength 6 limits the user code to six characters in the browser.
        /// </summary>
        private Control __BuildControltbUserID()
        {
            var __ctrl = new TextBox();
            tbUserID = __ctrl;
            __ctrl.ID = "tbUserID";
            __ctrl.Width = Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.MaxLength = 6;
            return __ctrl;
        }

        /// <summary>
        /// Starts hidden; it holds the user-code text box for login type "2".
        /// </summary>
        private Control __BuildControlpnl2()
        {
            var __ctrl = new Panel();
            pnl2 = __ctrl;
            __ctrl.ID = "pnl2";
            __ctrl.Visible = false;
            IParserAccessor __parser = __ctrl;
            __parser.AddParsedSubObject(
                new LiteralControl(
                    "\r\n\t\t\t\t\t\t\t\t\t\t<TABLE style=\"FONT-SIZE: 9pt\">\r\n\t\t\t\t\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<TD>&nbsp;用户代码：\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControltbUserID();
            __parser.AddParsedSubObject(tbUserID);
            __parser.AddParsedSubObject(
                new LiteralControl(
                    "</TD>\r\n\t\t\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t\t\t</TABLE>\r\n\t\t\t\t\t\t\t\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// Password mode keeps the typed text from showing, and TabIndex 1 puts the box first in
        /// tab order.
        /// </summary>
        private Control __BuildControlTxtPassword()
        {
            var __ctrl = new TextBox();
            TxtPassword = __ctrl;
            __ctrl.ID = "TxtPassword";
            __ctrl.TabIndex = 1;
            __ctrl.MaxLength = 16;
            __ctrl.TextMode = TextBoxMode.Password;
            __ctrl.Width = Unit.Parse("100px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        private Control __BuildControlBtnLogin()
        {
            var __ctrl = new Button();
            BtnLogin = __ctrl;
            __ctrl.ID = "BtnLogin";
            __ctrl.Width = Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "登录";
            return __ctrl;
        }

        /// <summary>
        /// Adds the form's parts in page order: leading markup, login type list, pnl1, pnl2,
        /// password row, login button, trailing markup.
        /// </summary>
        private Control __BuildControlForm1()
        {
            var __ctrl = new HtmlForm();
            Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            IParserAccessor __parser = __ctrl;
            // Literal markup taken from the shared string resource by offset and length rather
            // than from an inline string.
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0, 815, false));
            __BuildControlrblLoginType();
            __parser.AddParsedSubObject(rblLoginType);
            __parser.AddParsedSubObject(
                new LiteralControl(
                    "</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td colSpan=\"0\" height=\"10\">\r\n\t\t\t\t\t\t\t\t\t"));
            __BuildControlpnl1();
            __parser.AddParsedSubObject(pnl1);
            __parser.AddParsedSubObject(
                new LiteralControl(
                    "\r\n\t\t\t\t\t\t\t\t\t"));
            __BuildControlpnl2();
            __parser.AddParsedSubObject(pnl2);
            __parser.AddParsedSubObject(
                new LiteralControl(
                    "\r\n\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td>\r\n\t\t\t\t\t\t\t\t\t<TABLE style=\"FONT-SIZE: 9pt\">\r\n\t\t\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t\t\t<td>\r\n\t\t\t\t\t\t\t\t\t&nbsp;密&nbsp;&nbsp;码&nbsp;&nbsp;：\r\n\t\t\t\t\t\t\t\t\t"));
            __BuildControlTxtPassword();
            __parser.AddParsedSubObject(TxtPassword);
            __parser.AddParsedSubObject(
                new LiteralControl(
                    "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;\r\n\t\t\t\t\t\t\t\t\t"));
            __BuildControlBtnLogin();
            __parser.AddParsedSubObject(BtnLogin);
            // This slice starts at 815, right where the first slice (0 + 815) ends.
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(815, 744, false));
            return __ctrl;
        }

        /// <summary>
        /// The page body is leading markup, then Form1, then trailing markup. The resource slices
        /// run end to end: 0+815=815, 815+744=1559, 1559+2486=4045 and 4045+525=4570.
        /// </summary>
        private void __BuildControlTree(Control __ctrl)
        {
            IParserAccessor __parser = __ctrl;
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(1559, 2486, false));
            __BuildControlForm1();
            __parser.AddParsedSubObject(Form1);
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(4045, 525, true));
        }

        /// <summary>
        /// The resource pointer is set before the tree is built, because the resource-based
        /// literals read from it while they are created.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            // 4570 is the end of the last resource slice used in this page.
            base.SetStringResourcePointer(__stringResource, 4570);
            __BuildControlTree(this);
            base.FileDependencies = __fileDependencies;
            // Adds a message authentication check to view state, so view state that was changed on
            // the client is rejected on postback.
            base.EnableViewStateMac = true;
        }

        /// <summary>
        /// Returns a fixed value, so the same number is returned for every instance of this page
        /// type.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return -1307181197;
        }
    }
}
