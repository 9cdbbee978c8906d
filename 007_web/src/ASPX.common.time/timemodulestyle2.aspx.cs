/*
 * Builds a second layout of the time picker on the same TimeModule base: a wider drop-down, begin
 * and end date boxes with the image button on one row, and implement and disable dates on a second
 * row. FrameworkInitialize calls __BuildControlTree, which calls __BuildControlMainDiv, which
 * calls each per-control builder in render order and adds the result through the inherited field
 * that builder sets. The four date controls fill themselves from the inherited _TimeObject when
 * data binding runs, so _TimeObject must be set before DataBind. The drop-down gets no value
 * field, text field or binding handler here.
 */
namespace ASPX.common.time {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebApp.Web.Compilation.Runtime;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class timemodulestyle2_ascx : Salary.Web.Common.Time.TimeModule {
        
        private static bool __initialized = false;

        public timemodulestyle2_ascx() {
            if ((__initialized == false)) {
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of page event methods by name; only
        /// explicitly attached handlers, such as the DataBinding ones below, run.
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
        /// Unlike the other layout, this drop-down is given no DataValueField, DataTextField or
        /// DataBinding handler, so this type neither chooses which fields feed its items nor
        /// selects the current time object. AutoPostBack still posts the form on every change.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlTimeObjects() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = this.DdlTimeObjects = new System.Web.UI.WebControls.DropDownList();
            this.DdlTimeObjects.ID = "DdlTimeObjects";
            this.DdlTimeObjects.Attributes["style"] = "Z-INDEX: 103; LEFT: 2px; SCROLLBAR-BASE-COLOR: #eaeaea; POSITION: absolute; TOP: " +
                "2px";
            this.DdlTimeObjects.AutoPostBack = true;
            this.DdlTimeObjects.Width = System.Web.UI.WebControls.Unit.Parse("307px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        /// <summary>
        /// An editable TextBox despite the Lbl prefix; 64 by 19 pixels, filled on data binding.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblBgnDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = this.LblBgnDate = new System.Web.UI.WebControls.TextBox();
            this.LblBgnDate.ID = "LblBgnDate";
            this.LblBgnDate.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblBgnDate.Height = System.Web.UI.WebControls.Unit.Parse("19px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblBgnDate.DataBinding += new System.EventHandler(this.__DataBindLblBgnDate);
            return __ctrl;
        }
        
        /// <summary>
        /// Passes Bgn_Date with the pattern yyyyMMdd: four digits of year, then two each of month
        /// and day, with no separators.
        /// </summary>
        public void __DataBindLblBgnDate(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(target.BindingContainer));
            target.Text = System.Convert.ToString(Fetch.Common.DateFormat.Format(this._TimeObject.Bgn_Date, "yyyyMMdd"));
        }

        private System.Web.UI.Control __BuildControlLblEndDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = this.LblEndDate = new System.Web.UI.WebControls.TextBox();
            this.LblEndDate.ID = "LblEndDate";
            this.LblEndDate.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblEndDate.Height = System.Web.UI.WebControls.Unit.Parse("19px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblEndDate.DataBinding += new System.EventHandler(this.__DataBindLblEndDate);
            return __ctrl;
        }
        
        /// <summary>
        /// Same eight-digit pattern as the begin date, so both ends of the range read alike around
        /// the hyphen.
        /// </summary>
        public void __DataBindLblEndDate(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(target.BindingContainer));
            target.Text = System.Convert.ToString(Fetch.Common.DateFormat.Format(this._TimeObject.End_Date, "yyyyMMdd"));
        }

        /// <summary>
        /// Sets only appearance, position and tooltip; no click or DataBinding handler is attached
        /// here. Its style has no Z-INDEX, and it is placed at LEFT 229px inside the first inner
        /// row, after the end date.
        /// </summary>
        private System.Web.UI.Control __BuildControlImageButton1() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = this.ImageButton1 = new Fetch.WebControls.ImageTextButton();
            this.ImageButton1.Width = System.Web.UI.WebControls.Unit.Parse("71px", System.Globalization.CultureInfo.InvariantCulture);
            this.ImageButton1.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            this.ImageButton1.ID = "ImageButton1";
            this.ImageButton1.ImageUrl = "/images/quick.gif";
            this.ImageButton1.ToolTip = "将起效和实施时间设为当前时间";
            this.ImageButton1.Text = "设置时间";
            this.ImageButton1.Attributes["style"] = "LEFT:229px;POSITION:absolute;TOP:1px";
            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlLblImplementDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = this.LblImplementDate = new System.Web.UI.WebControls.TextBox();
            this.LblImplementDate.ID = "LblImplementDate";
            this.LblImplementDate.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblImplementDate.Height = System.Web.UI.WebControls.Unit.Parse("19px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblImplementDate.DataBinding += new System.EventHandler(this.__DataBindLblImplementDate);
            return __ctrl;
        }
        
        /// <summary>
        /// The implement date uses the same yyyyMMdd pattern as the range boxes.
        /// </summary>
        public void __DataBindLblImplementDate(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(target.BindingContainer));
            target.Text = System.Convert.ToString(Fetch.Common.DateFormat.Format(this._TimeObject.Implement_Date, "yyyyMMdd"));
        }

        /// <summary>
        /// A read-only Label, narrowed to 58 pixels here, against 96 in the single-row layout.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblDisableDate() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = this.LblDisableDate = new System.Web.UI.WebControls.Label();
            this.LblDisableDate.ID = "LblDisableDate";
            this.LblDisableDate.Width = System.Web.UI.WebControls.Unit.Parse("58px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblDisableDate.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblDisableDate.DataBinding += new System.EventHandler(this.__DataBindLblDisableDate);
            return __ctrl;
        }
        
        /// <summary>
        /// Uses yyyy-MM-dd with hyphens, a different pattern from the eight-digit text boxes.
        /// </summary>
        public void __DataBindLblDisableDate(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(target.BindingContainer));
            target.Text = System.Convert.ToString(Fetch.Common.DateFormat.Format(this._TimeObject.Disable_Date, "yyyy-MM-dd"));
        }

        /// <summary>
        /// Adds literals and controls to the div in the exact order they render. The first inner
        /// DIV opens in one literal and closes in the literal after the image button, and the
        /// second opens in that same literal and closes in the last one. A control added between a
        /// pair renders inside that row, so moving a call can move a control to the other row.
        /// </summary>
        private System.Web.UI.Control __BuildControlMainDiv() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = this.MainDiv = new System.Web.UI.HtmlControls.HtmlGenericControl("DIV");
            this.MainDiv.ID = "MainDiv";
            this.MainDiv.Attributes["style"] = " WIDTH: 310px; POSITION: relative; HEIGHT: 85px";
            this.MainDiv.Attributes["ms_positioning"] = "GridLayout";
            this.MainDiv.Attributes["class"] = "TextStyle";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n	"));
            this.__BuildControlDdlTimeObjects();
            __parser.AddParsedSubObject(this.DdlTimeObjects);
            // The first row starts at TOP 27px under the drop-down, and the second row at TOP
            // 53px; together they fit the outer div's 85px height.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n	<DIV style=\"Z-INDEX: 104; LEFT: 4px; OVERFLOW: hidden; WIDTH: 304px; POSITION: " +
                        "absolute; TOP: 27px; HEIGHT: 24px\"\r\n		noWrap ms_positioning=\"GridLayout\">" +
                        "起效时段:\r\n		"));
            this.__BuildControlLblBgnDate();
            __parser.AddParsedSubObject(this.LblBgnDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("-\r\n		"));
            this.__BuildControlLblEndDate();
            __parser.AddParsedSubObject(this.LblEndDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n		"));
            this.__BuildControlImageButton1();
            __parser.AddParsedSubObject(this.ImageButton1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n	</DIV>\r\n	<DIV style=\"Z-INDEX: 104; LEFT: 4px; OVERFLOW: hidden; WIDTH: 300px; POS" +
                        "ITION: absolute; TOP: 53px; HEIGHT: 25px\"\r\n		noWrap>\r\n		实施时间:\r\n		"));
            this.__BuildControlLblImplementDate();
            __parser.AddParsedSubObject(this.LblImplementDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("废止时间:\r\n		"));
            this.__BuildControlLblDisableDate();
            __parser.AddParsedSubObject(this.LblDisableDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n	</DIV>\r\n"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Links both the shared Common.css and a button.css stylesheet, then adds the main
            // div; the relative paths are written into the output as is.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../../css/Common.css\" rel=\"STYLESHEET\">\r\n<LINK href=\"../css/butt" +
                        "on.css\" rel=\"stylesheet\">\r\n"));
            this.__BuildControlMainDiv();
            __parser.AddParsedSubObject(this.MainDiv);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Builds the full child tree at framework initialisation, so the fields and DataBinding
        /// handlers exist before any DataBind call.
        /// </summary>
        protected override void FrameworkInitialize() {
            __BuildControlTree(this);
        }
    }
}
