/*
 * Builds an error page inside a posting form: a read-only multi-line text box that fills its cell,
 * then a row of three buttons captioned "report to administrator", "retry" and "give up". The
 * constructor loads shared markup text and a one-file dependency list once per type.
 * FrameworkInitialize registers the text and calls __BuildControlTree, which takes the page head
 * from one slice of that text and the form's opening layout from another. The text box and buttons
 * are stored in inherited members.
 */
namespace ASPX.common
{
	#pragma warning disable 1591
	#pragma warning disable 1573
	#pragma warning disable 414
	
    using System.Web.Security;
    using System.Web;
    using System.Web.SessionState;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Collections;
    using System.ComponentModel;
    using System.Web.UI.WebControls;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Runtime.CompilerServices;
    using Fetch.WebControls;

    /// <summary>
    /// Implementing IRequiresSessionState gives this page read-write access to session state.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class exceptiondisplay_aspx : Salary.Web.Common.ExceptionDisplay, System.Web.SessionState.IRequiresSessionState {
        
        #region ".ascx declarations" generated controls
        /// <summary>
        /// Form1 control.
        /// </summary>

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        #endregion

        private static object __stringResource;
        private static bool __initialized = false;
        private static System.Collections.ArrayList __fileDependencies;
        public exceptiondisplay_aspx() {
            // Only the first instance fills the static fields; later instances reuse them.
            if ((__initialized == false)) {
                __stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(exceptiondisplay_aspx), 3771, 116);
                global::System.Collections.ArrayList dependencies;
                dependencies = new global::System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Common\\" +
                        "ExceptionDisplay.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // The script timeout is 30,000,000 seconds, about 347 days, set on each construction.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Handlers such as Page_Load are not bound by method name; they run only if wired in code.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common");
            }
        }
        #region ".ascx control declarations" generated methods
        /// <summary>
        /// The text box is read-only, so its text can be read and selected but not edited.
        /// MultiLine with 10 rows renders it as a text area, sized to 100% of its table cell in
        /// both directions.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTxtError() {
            global::System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.TextBox();
            // TxtError is not declared in this class, so this assignment fills the inherited
            // member.
            this.TxtError = __ctrl;
            __ctrl.ID = "TxtError";
            __ctrl.ReadOnly = true;
            __ctrl.Rows = 10;
            __ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        /// <summary>
        /// The three buttons share a size of 87px by 25px and centred text. Each one passes its
        /// caption as a literal to the TextButton's parser; this one reads "report to
        /// administrator".
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnSend() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnSend = __ctrl;
            __ctrl.ID = "BtnSend";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("87px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes["style"] = " TEXT-ALIGN: center";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("报告管理员"));
            return __ctrl;
        }

        /// <summary>
        /// This is the "retry" button; its caption has a space between its two characters.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnRetry() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnRetry = __ctrl;
            __ctrl.ID = "BtnRetry";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("87px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes["style"] = " TEXT-ALIGN: center";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("重 试"));
            return __ctrl;
        }

        /// <summary>
        /// This is the "give up" button, with the same spaced caption style.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnCancel() {
            global::Fetch.WebControls.TextButton __ctrl;
            __ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnCancel = __ctrl;
            __ctrl.ID = "BtnCancel";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("87px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes["style"] = " TEXT-ALIGN: center";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("放 弃"));
            return __ctrl;
        }

        /// <summary>
        /// The form's content in render order: the opening layout from characters 0 to 362 of the
        /// markup text, then TxtError, then markup that closes that row and opens a second row 10%
        /// high, then the three buttons, then the closing tags of both tables.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The true argument marks this 363-character slice as ASCII only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 363, true));
            global::System.Web.UI.Control __ctrl1 = this.__BuildControlTxtError();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t<tr height=\"10%\" width=\"100%\">\r\n\t\t\t\t" +
                        "\t\t\t\t<td vAlign=\"top\" align=\"center\" width=\"100%\" height=\"100%\">"));
            global::System.Web.UI.Control __ctrl2 = this.__BuildControlBtnSend();
            __parser.AddParsedSubObject(__ctrl2);
            // Six non-breaking spaces keep the buttons apart on one line; the same spacer follows
            // the retry button.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;"));
            global::System.Web.UI.Control __ctrl3 = this.__BuildControlBtnRetry();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;\r\n\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.Control __ctrl4 = this.__BuildControlBtnCancel();
            __parser.AddParsedSubObject(__ctrl4);
            // Closes the button cell, the inner table, and the outer table's cell and row.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t</table>\r\n\t\t\t\t\t</td>" +
                        "\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return __ctrl;
        }

        private void __BuildControlTree(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The page head, characters 363 to 863, is stored after the form's opening slice in
            // the text.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(363, 501, false));
            global::System.Web.UI.Control __ctrl1 = this.__BuildControlForm1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        #endregion

        protected override void FrameworkInitialize() {
            // 864 is 363 plus 501, the end of the last slice, so both reads fall within the
            // registered text. This call must come before __BuildControlTree.
            this.SetStringResourcePointer(__stringResource, 864);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            // View state is signed with a MAC, so altered view state fails validation on postback.
            this.EnableViewStateMac = true;
        }

        public override int GetTypeHashCode() {
            // This fixed type number goes into the view state MAC; changing it breaks postback
            // from pages rendered before the change.
            return 464463696;
        }
    }
}
#pragma warning restore 1591
