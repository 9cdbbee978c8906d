/*
 * Builds a time range panel: From and To date boxes, a view point box, a checkbox and two buttons,
 * placed in a grey panel that starts hidden, next to a hidden iframe of matching size. The whole
 * control is wrapped in a full-size table at Z-INDEX 1000. FrameworkInitialize calls
 * __BuildControlTree, which adds the iframe and then the panel; the panel builder calls each
 * control builder in render order. No control here has a DataBinding or click handler, and nothing
 * in this type makes the iframe or the panel visible.
 */
namespace ASPX.common.time {
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebApp.Web.Compilation.Runtime;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class timescopemodule_ascx : Salary.Web.Common.Time.TimeScopeModule {
        
        private static bool __initialized = false;

        public timescopemodule_ascx() {
            if ((__initialized == false)) {
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of event methods by name, so only explicitly
        /// attached handlers would run.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Reports Common/Time as the control's virtual directory, expanded by
        /// RuntimeUtils.GetFullVirtualPath.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Time");
            }
        }

        /// <summary>
        /// Builds a server-side iframe pointed at about:blank, hidden, borderless and without
        /// scrolling. Its height matches the panel's 23 pixels, and its width is 458px in the style
        /// but 467 in the width attribute.
        /// </summary>
        private System.Web.UI.Control __BuildControlifr_DivParent() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = this.ifr_DivParent = new System.Web.UI.HtmlControls.HtmlGenericControl("iframe");
            this.ifr_DivParent.ID = "ifr_DivParent";
            this.ifr_DivParent.Attributes["src"] = "about:blank";
            this.ifr_DivParent.Attributes["style"] = "VISIBILITY:hidden;WIDTH:458px;POSITION:absolute;HEIGHT:23px;BACKGROUND-COLOR:" +
                "transparent";
            this.ifr_DivParent.Attributes["frameborder"] = "no";
            this.ifr_DivParent.Attributes["scrolling"] = "no";
            this.ifr_DivParent.Attributes["width"] = "467";
            this.ifr_DivParent.Attributes["height"] = "23";
            this.ifr_DivParent.Attributes["noresize"] = "";
            this.ifr_DivParent.Attributes["marginheight"] = "0";
            this.ifr_DivParent.Attributes["marginwidth"] = "0";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The iframe gets only a whitespace literal as content, so it has no markup of its own
            // inside.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n			"));
            return __ctrl;
        }

        /// <summary>
        /// Plain 64 by 19 pixel TextBox for the start of the range; no default text or binding is
        /// set here.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtFromDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = this.TxtFromDate = new System.Web.UI.WebControls.TextBox();
            this.TxtFromDate.ID = "TxtFromDate";
            this.TxtFromDate.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            this.TxtFromDate.Height = System.Web.UI.WebControls.Unit.Parse("19px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Same size as TxtFromDate and placed after the hyphen, so the two boxes read as a from-to
        /// pair.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtToDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = this.TxtToDate = new System.Web.UI.WebControls.TextBox();
            this.TxtToDate.ID = "TxtToDate";
            this.TxtToDate.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            this.TxtToDate.Height = System.Web.UI.WebControls.Unit.Parse("19px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Same 64 by 19 pixel box, shown after the view point label text.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtViewPoint() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = this.TxtViewPoint = new System.Web.UI.WebControls.TextBox();
            this.TxtViewPoint.ID = "TxtViewPoint";
            this.TxtViewPoint.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            this.TxtViewPoint.Height = System.Web.UI.WebControls.Unit.Parse("19px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Starts unchecked on every build; any later checked state comes from postback data or
        /// other code, not from this method.
        /// </summary>
        private System.Web.UI.Control __BuildControlChkRaw() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = this.ChkRaw = new System.Web.UI.WebControls.CheckBox();
            this.ChkRaw.ID = "ChkRaw";
            this.ChkRaw.Checked = false;
            this.ChkRaw.Text = "原始数据";
            return __ctrl;
        }
        
        /// <summary>
        /// Its one-letter text is shown in the Wingdings 2 font at 12pt, and it uses the "button"
        /// CSS class with a light grey background.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnOk() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = this.BtnOk = new Fetch.WebControls.TextButton();
            this.BtnOk.ID = "BtnOk";
            this.BtnOk.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            this.BtnOk.Text = "P";
            this.BtnOk.BackColor = System.Drawing.Color.LightGray;
            this.BtnOk.CssClass = "button";
            return __ctrl;
        }
        
        /// <summary>
        /// Built the same way as BtnOk, with a different letter in the same symbol font.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCancel() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = this.BtnCancel = new Fetch.WebControls.TextButton();
            this.BtnCancel.ID = "BtnCancel";
            this.BtnCancel.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            this.BtnCancel.Text = "O";
            this.BtnCancel.BackColor = System.Drawing.Color.LightGray;
            this.BtnCancel.CssClass = "button";
            return __ctrl;
        }
        
        /// <summary>
        /// The panel's style sets both DISPLAY block and VISIBILITY hidden, so it takes up its 460
        /// by 23 pixel box on the page but cannot be seen until something changes its visibility.
        /// </summary>
        private System.Web.UI.Control __BuildControlDivParent() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = this.DivParent = new System.Web.UI.WebControls.Panel();
            this.DivParent.ID = "DivParent";
            this.DivParent.Attributes["style"] = "DISPLAY: block; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: ligh" +
                "tgrey";
            this.DivParent.Height = System.Web.UI.WebControls.Unit.Parse("23px", System.Globalization.CultureInfo.InvariantCulture);
            this.DivParent.Width = System.Web.UI.WebControls.Unit.Parse("460px", System.Globalization.CultureInfo.InvariantCulture);
            this.DivParent.CssClass = "TextStyle";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The inner DIV fills almost all of the panel at Z-INDEX 401 and is closed by the
            // literal after BtnCancel, so every control added between them renders inside it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n				<DIV class=\"TextStyle\" style=\"Z-INDEX: 401; LEFT: 0px; WIDTH: 99.9" +
                        "4%; POSITION: absolute; TOP: 0px; HEIGHT: 99.81%; BACKGROUND-COLOR: lightgrey\">&nbsp;" +
                        "时间范围:\r\n					"));
            this.__BuildControlTxtFromDate();
            __parser.AddParsedSubObject(this.TxtFromDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("-\r\n					"));
            this.__BuildControlTxtToDate();
            __parser.AddParsedSubObject(this.TxtToDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp; \r\n					观察角度:\r\n					"));
            this.__BuildControlTxtViewPoint();
            __parser.AddParsedSubObject(this.TxtViewPoint);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n					"));
            this.__BuildControlChkRaw();
            __parser.AddParsedSubObject(this.ChkRaw);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n					"));
            this.__BuildControlBtnOk();
            __parser.AddParsedSubObject(this.BtnOk);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n					"));
            this.__BuildControlBtnCancel();
            __parser.AddParsedSubObject(this.BtnCancel);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n			"));
            return __ctrl;
        }

        /// <summary>
        /// Opens a table cell in one literal and closes it in the last, so the iframe and panel
        /// added between them both render inside that single cell.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../../css/Common.css\" rel=\"STYLESHEET\">\r\n<table width=\"100%\" hei" +
                        "ght=\"100%\" style=\"Z-INDEX: 1000; LEFT: 0px; WIDTH: 100%; POSITION: absolute; TO" +
                        "P: 0px; HEIGHT: 100%\">\r\n	<tr>\r\n		<td>\r\n			"));
            this.__BuildControlifr_DivParent();
            __parser.AddParsedSubObject(this.ifr_DivParent);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n			"));
            this.__BuildControlDivParent();
            __parser.AddParsedSubObject(this.DivParent);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n		</td>\r\n	</tr>\r\n</table>\r\n"));
        }
        
        /// <summary>
        /// Builds the full child tree when the framework initialises the control, so all fields are
        /// set before later page stages use them.
        /// </summary>
        protected override void FrameworkInitialize() {
            __BuildControlTree(this);
        }
    }
}
