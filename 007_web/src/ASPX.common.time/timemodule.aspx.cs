/*
 * Builds a time picker control: a drop-down of time objects, text boxes for the begin, end and
 * implement dates, a label for the disable date and an image button, all inside one absolutely
 * laid out div. FrameworkInitialize calls __BuildControlTree, which calls __BuildControlMainDiv,
 * which calls each per-control builder in render order. Each builder stores its control in an
 * inherited field, and most attach a DataBinding handler. When data binding runs, those handlers
 * read the inherited _TimeObject and write its key or dates into their controls, so _TimeObject
 * has to be set before DataBind is called.
 */
namespace ASPX.common.time {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebApp.Web.Compilation.Runtime;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class timemodule_ascx : Salary.Web.Common.Time.TimeModule {
        
        private static bool __initialized = false;

        public timemodule_ascx() {
            if ((__initialized == false)) {
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of page event methods by name, so handlers
        /// only run if attached explicitly, as the DataBinding handlers below are.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Reports the control's virtual directory as Common/Time, expanded to a full virtual path
        /// by RuntimeUtils.GetFullVirtualPath.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Time");
            }
        }
        
        /// <summary>
        /// Assigns the new drop-down to the inherited DdlTimeObjects field before returning it,
        /// because __BuildControlMainDiv adds it through that field, not through the return value.
        /// AutoPostBack posts the form as soon as the selection changes, and bound items take their
        /// value from TimeKeyValue and their text from Display.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlTimeObjects() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = this.DdlTimeObjects = new System.Web.UI.WebControls.DropDownList();
            this.DdlTimeObjects.ID = "DdlTimeObjects";
            this.DdlTimeObjects.Attributes["style"] = "Z-INDEX: 101; LEFT: 2px; POSITION: absolute; TOP: 2px";
            this.DdlTimeObjects.AutoPostBack = true;
            this.DdlTimeObjects.DataValueField = "TimeKeyValue";
            this.DdlTimeObjects.DataTextField = "Display";
            this.DdlTimeObjects.Width = System.Web.UI.WebControls.Unit.Parse("264px", System.Globalization.CultureInfo.InvariantCulture);
            this.DdlTimeObjects.DataBinding += new System.EventHandler(this.__DataBindDdlTimeObjects);
            return __ctrl;
        }
        
        /// <summary>
        /// Selects the item whose value equals _TimeObject.TimeKeyValue as a string, so a key of 42
        /// selects the item with value "42"; the key must match a value among the bound items.
        /// </summary>
        public void __DataBindDdlTimeObjects(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DropDownList target = ((System.Web.UI.WebControls.DropDownList)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(target.BindingContainer));
            target.SelectedValue = System.Convert.ToString(this._TimeObject.TimeKeyValue);
        }

        /// <summary>
        /// Although the field name starts with Lbl, this builds an editable TextBox, 64 by 19
        /// pixels, filled when data binding runs.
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
        /// Passes Bgn_Date with the pattern yyyyMMdd, which asks for eight digits: four for the
        /// year, then two each for month and day, with no separators.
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
        /// Uses the same eight-digit pattern as the begin date, so the two boxes on either side of
        /// the hyphen read alike.
        /// </summary>
        public void __DataBindLblEndDate(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(target.BindingContainer));
            target.Text = System.Convert.ToString(Fetch.Common.DateFormat.Format(this._TimeObject.End_Date, "yyyyMMdd"));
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
        /// The implement date gets the same yyyyMMdd pattern as the begin and end dates.
        /// </summary>
        public void __DataBindLblImplementDate(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(target.BindingContainer));
            target.Text = System.Convert.ToString(Fetch.Common.DateFormat.Format(this._TimeObject.Implement_Date, "yyyyMMdd"));
        }

        /// <summary>
        /// Unlike the three date boxes, the disable date goes into a Label, 96 pixels wide, so the
        /// user cannot edit it.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblDisableDate() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = this.LblDisableDate = new System.Web.UI.WebControls.Label();
            this.LblDisableDate.ID = "LblDisableDate";
            this.LblDisableDate.Width = System.Web.UI.WebControls.Unit.Parse("96px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblDisableDate.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            this.LblDisableDate.DataBinding += new System.EventHandler(this.__DataBindLblDisableDate);
            return __ctrl;
        }
        
        /// <summary>
        /// Uses yyyy-MM-dd with hyphens, a different pattern from the eight-digit text boxes, so
        /// this date shows with separators.
        /// </summary>
        public void __DataBindLblDisableDate(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.Control BindingContainer = ((System.Web.UI.Control)(target.BindingContainer));
            target.Text = System.Convert.ToString(Fetch.Common.DateFormat.Format(this._TimeObject.Disable_Date, "yyyy-MM-dd"));
        }

        /// <summary>
        /// Sets only the button's look, position and tooltip; no click handler and no DataBinding
        /// handler is attached in this type.
        /// </summary>
        private System.Web.UI.Control __BuildControlImageButton1() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = this.ImageButton1 = new Fetch.WebControls.ImageTextButton();
            this.ImageButton1.ID = "ImageButton1";
            this.ImageButton1.Attributes["style"] = "Z-INDEX: 103; LEFT: 274px; POSITION: absolute; TOP: 0px";
            this.ImageButton1.ImageUrl = "/images/quick.png";
            this.ImageButton1.Text = "设置时间";
            this.ImageButton1.Width = System.Web.UI.WebControls.Unit.Parse("71px", System.Globalization.CultureInfo.InvariantCulture);
            this.ImageButton1.ToolTip = "将起效和实施时间设为当前时间";
            return __ctrl;
        }

        /// <summary>
        /// Adds literal HTML and server controls to the div strictly in render order, so moving a
        /// call moves that piece in the output. The inner DIV tag is opened in one literal and
        /// closed in a later one, so every control added between those two literals renders inside
        /// it.
        /// </summary>
        private System.Web.UI.Control __BuildControlMainDiv() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = this.MainDiv = new System.Web.UI.HtmlControls.HtmlGenericControl("DIV");
            this.MainDiv.ID = "MainDiv";
            this.MainDiv.Attributes["style"] = " WIDTH: 488px; POSITION: relative; HEIGHT: 51px";
            this.MainDiv.Attributes["ms_positioning"] = "GridLayout";
            this.MainDiv.Attributes["class"] = "TextStyle";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n	"));
            this.__BuildControlDdlTimeObjects();
            __parser.AddParsedSubObject(this.DdlTimeObjects);
            // The inner row starts at TOP 29px, below the drop-down at TOP 2px, and hides overflow
            // so long content is clipped at 484 pixels.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n	<DIV style=\"Z-INDEX: 102; LEFT: 2px; OVERFLOW: hidden; WIDTH: 484px; POSITION: " +
                        "absolute; TOP: 29px; HEIGHT: 21px\"\r\n		noWrap>起效时段:\r\n		"));
            this.__BuildControlLblBgnDate();
            __parser.AddParsedSubObject(this.LblBgnDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("-\r\n		"));
            this.__BuildControlLblEndDate();
            __parser.AddParsedSubObject(this.LblEndDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n		&nbsp;实施时间:\r\n		"));
            this.__BuildControlLblImplementDate();
            __parser.AddParsedSubObject(this.LblImplementDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("废止时间:\r\n		"));
            this.__BuildControlLblDisableDate();
            __parser.AddParsedSubObject(this.LblDisableDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n	"));
            // The image button is added after the inner DIV closes, so it sits beside the
            // drop-down at LEFT 274px rather than in the date row.
            this.__BuildControlImageButton1();
            __parser.AddParsedSubObject(this.ImageButton1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the stylesheet link and then the main div as the control's top-level children; the
        /// link's relative path is written into the output as is.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../../css/Common.css\" rel=\"STYLESHEET\">\r\n"));
            this.__BuildControlMainDiv();
            __parser.AddParsedSubObject(this.MainDiv);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Builds the whole child tree when the framework initialises the control, so the controls
        /// and their DataBinding handlers exist before any DataBind call.
        /// </summary>
        protected override void FrameworkInitialize() {
            __BuildControlTree(this);
        }
    }
}
