/*
 * Lays out a fixed popup form as a user control deriving from TextOutputDataModule: four text
 * boxes, a title label, six caption labels, two drop-down lists and two buttons, all absolutely
 * positioned inside a hidden panel. FrameworkInitialize calls __BuildControlTree, which writes
 * stylesheet links and a full-size table, then adds a hidden iframe and the panel to one cell.
 * __BuildControlPnlMain calls each per-control builder and appends the result with whitespace
 * literals between them. Each builder stores its control in an inherited field, and callers read
 * that field, not the return value. Nothing here wires events or fills the lists.
 */
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Caching;
using Salary.Web.Query;
using WebApp.Web.Compilation.Runtime;
using WebApp.Web;
using System.Security;
namespace ASPX.query {
    using Fetch.WebControls;
    using System.Web.SessionState;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.UI;
    
    
    [CompilerGlobalScopeAttribute()]
    public class textoutputdatamodule_ascx : Salary.Web.Query.TextOutputDataModule {

        static private bool __initialized = false;

        /// <summary>
        /// The static flag is shared by every instance and flips to true on the first construction
        /// only; no other work in this class depends on it.
        /// </summary>
        public textoutputdatamodule_ascx() {
            if ((__initialized == false)) {
                __initialized = true;
            }
        }

        /// <summary>
        /// Returning false turns off automatic wiring of handlers by method name, such as
        /// Page_Load, so any handler must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// ResolveUrl and similar relative lookups start from this value, which is whatever
        /// RuntimeUtils.GetFullVirtualPath gives for "Query".
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return RuntimeUtils.GetFullVirtualPath("Query");
            }
        }

        /// <summary>
        /// Gives the iframe the same 558 by 420 size, z-index 400 and hidden visibility as PnlMain,
        /// so the two cover the same box once shown; src about:blank keeps it from loading any
        /// content.
        /// </summary>
        private System.Web.UI.Control __BuildControlifr_DivParent() {
            HtmlGenericControl @__ctrl;
            @__ctrl = new HtmlGenericControl("iframe");
            // The field has to be set here because __BuildControlTree ignores the return value and
            // reads ifr_DivParent right after this call; every builder below follows the same
            // pattern.
            ifr_DivParent = @__ctrl;
            @__ctrl.ID = "ifr_DivParent";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "400";
            @__ctrl.Attributes.CssStyle["VISIBILITY"] = "hidden";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["BACKGROUND-COLOR"] = "transparent";
            ((IAttributeAccessor)(@__ctrl)).SetAttribute("marginWidth", "0");
            ((IAttributeAccessor)(@__ctrl)).SetAttribute("marginHeight", "0");
            ((IAttributeAccessor)(@__ctrl)).SetAttribute("src", "about:blank");
            ((IAttributeAccessor)(@__ctrl)).SetAttribute("frameBorder", "no");
            ((IAttributeAccessor)(@__ctrl)).SetAttribute("noResize", "");
            ((IAttributeAccessor)(@__ctrl)).SetAttribute("width", "558");
            ((IAttributeAccessor)(@__ctrl)).SetAttribute("scrolling", "no");
            ((IAttributeAccessor)(@__ctrl)).SetAttribute("height", "420");
            return @__ctrl;
        }

        /// <summary>
        /// Sits at top 48px, left 152px; its caption Label4 starts at left 56px and is 92px wide,
        /// so it ends at 148px, 4px before the box.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtName() {
            TextBox @__ctrl;
            @__ctrl = new TextBox();
            TxtName = @__ctrl;
            @__ctrl.ID = "TxtName";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "100";
            @__ctrl.Attributes.CssStyle["LEFT"] = "152px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "48px";
            // Parsing with InvariantCulture makes "346px" read the same whatever culture the
            // server runs in.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("346px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            // MaxLength becomes the rendered maxlength attribute, which limits what the browser
            // lets the user type.
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }

        private System.Web.UI.Control __BuildControlTxtFormat() {
            TextBox @__ctrl;
            @__ctrl = new TextBox();
            TxtFormat = @__ctrl;
            @__ctrl.ID = "TxtFormat";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "101";
            @__ctrl.Attributes.CssStyle["LEFT"] = "152px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "80px";
            // Positive tab indexes across the form run TxtFormat 1, TxtProvider 3, TxtParameter 5,
            // DrpDefine 6, DrpStoped 7, BtnOk 9, BtnCancel 10; TxtName sets none.
            @__ctrl.TabIndex = ((short)(1));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("346px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }

        /// <summary>
        /// No text is set here, so the title must be supplied elsewhere; with view state off, any
        /// text set from server code is not kept across a postback and has to be set again on each
        /// request.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblTitle() {
            Label @__ctrl;
            @__ctrl = new Label();
            LblTitle = @__ctrl;
            @__ctrl.ID = "LblTitle";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "102";
            @__ctrl.Attributes.CssStyle["LEFT"] = "19px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "23px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TitleText";
            @__ctrl.EnableViewState = false;
            return @__ctrl;
        }

        private System.Web.UI.Control __BuildControlLabel4() {
            Label @__ctrl;
            @__ctrl = new Label();
            Label4 = @__ctrl;
            @__ctrl.ID = "Label4";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "103";
            @__ctrl.Attributes.CssStyle["LEFT"] = "56px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "56px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("92px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            // Label treats a literal child as its Text, so this sets the caption; like the other
            // captions it is fixed markup, and view state is off because it never changes.
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("文本接口名称："));
            return @__ctrl;
        }

        /// <summary>
        /// Caption for TxtFormat: top 88px sits 8px below that box's top of 80px, and left 52px
        /// plus width 96px ends at 148px, before the box at 152px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel5() {
            Label @__ctrl;
            @__ctrl = new Label();
            Label5 = @__ctrl;
            @__ctrl.ID = "Label5";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "104";
            @__ctrl.Attributes.CssStyle["LEFT"] = "52px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "88px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("格式文件路径："));
            return @__ctrl;
        }

        /// <summary>
        /// Caption for TxtProvider: top 120px against the box's 112px, and left 60px plus 85px ends
        /// at 145px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel7() {
            Label @__ctrl;
            @__ctrl = new Label();
            Label7 = @__ctrl;
            @__ctrl.ID = "Label7";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "106";
            @__ctrl.Attributes.CssStyle["LEFT"] = "60px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "120px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("85px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("数据提供者："));
            return @__ctrl;
        }

        /// <summary>
        /// Both buttons share top 284px and width 84px; this one spans 152px to 236px, leaving a
        /// 52px gap to BtnCancel at 288px.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnOk() {
            TextButton @__ctrl;
            @__ctrl = new TextButton();
            BtnOk = @__ctrl;
            @__ctrl.ID = "BtnOk";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "108";
            @__ctrl.Attributes.CssStyle["LEFT"] = "152px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "284px";
            @__ctrl.Attributes.CssStyle["TEXT-ALIGN"] = "center";
            // Tab index 9 and 10 put the two buttons after every input in the form.
            @__ctrl.TabIndex = ((short)(9));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("确认"));
            return @__ctrl;
        }

        private System.Web.UI.Control __BuildControlBtnCancel() {
            TextButton @__ctrl;
            @__ctrl = new TextButton();
            BtnCancel = @__ctrl;
            @__ctrl.ID = "BtnCancel";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "109";
            @__ctrl.Attributes.CssStyle["LEFT"] = "288px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "284px";
            @__ctrl.Attributes.CssStyle["TEXT-ALIGN"] = "center";
            @__ctrl.TabIndex = ((short)(10));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("取消"));
            return @__ctrl;
        }

        /// <summary>
        /// Rows at 48px, 80px and 112px give the single-line boxes a 32px pitch, each box 24px
        /// tall.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtProvider() {
            TextBox @__ctrl;
            @__ctrl = new TextBox();
            TxtProvider = @__ctrl;
            @__ctrl.ID = "TxtProvider";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "111";
            @__ctrl.Attributes.CssStyle["LEFT"] = "152px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "112px";
            @__ctrl.TabIndex = ((short)(3));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("346px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }

        /// <summary>
        /// A 72px-tall box starting at 148px ends at 220px, leaving 12px above the drop-downs at
        /// 232px; it is 348px wide, 2px wider than the single-line boxes.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtParameter() {
            TextBox @__ctrl;
            @__ctrl = new TextBox();
            TxtParameter = @__ctrl;
            @__ctrl.ID = "TxtParameter";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "112";
            @__ctrl.Attributes.CssStyle["LEFT"] = "152px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "148px";
            @__ctrl.TabIndex = ((short)(5));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("348px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("72px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.MaxLength = 250;
            @__ctrl.TextMode = TextBoxMode.MultiLine;
            return @__ctrl;
        }

        /// <summary>
        /// Top 156px puts this caption level with the first line of TxtParameter rather than its
        /// middle.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel2() {
            Label @__ctrl;
            @__ctrl = new Label();
            Label2 = @__ctrl;
            @__ctrl.ID = "Label2";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "114";
            @__ctrl.Attributes.CssStyle["LEFT"] = "64px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "156px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("接口参数："));
            return @__ctrl;
        }

        /// <summary>
        /// Caption for DrpDefine: top 236px against the list's 232px, matching lblStoped on the
        /// same row.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel3() {
            Label @__ctrl;
            @__ctrl = new Label();
            Label3 = @__ctrl;
            @__ctrl.ID = "Label3";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "115";
            @__ctrl.Attributes.CssStyle["LEFT"] = "68px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "236px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("接口来源："));
            return @__ctrl;
        }

        /// <summary>
        /// The list has no items in this tree, so it renders empty unless items are added before
        /// render; it spans 152px to 240px.
        /// </summary>
        private System.Web.UI.Control __BuildControlDrpDefine() {
            DropDownList @__ctrl;
            @__ctrl = new DropDownList();
            DrpDefine = @__ctrl;
            @__ctrl.ID = "DrpDefine";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "119";
            @__ctrl.Attributes.CssStyle["LEFT"] = "152px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "232px";
            @__ctrl.TabIndex = ((short)(6));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Sits at 368px, right of lblStoped, whose 280px start plus 82px width ends at 362px.
        /// </summary>
        private System.Web.UI.Control __BuildControlDrpStoped() {
            DropDownList @__ctrl;
            @__ctrl = new DropDownList();
            DrpStoped = @__ctrl;
            @__ctrl.ID = "DrpStoped";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "122";
            @__ctrl.Attributes.CssStyle["LEFT"] = "368px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "232px";
            @__ctrl.TabIndex = ((short)(7));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }

        private System.Web.UI.Control __BuildControllblStoped() {
            Label @__ctrl;
            @__ctrl = new Label();
            lblStoped = @__ctrl;
            @__ctrl.ID = "lblStoped";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "123";
            @__ctrl.Attributes.CssStyle["LEFT"] = "280px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "236px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("是否停用："));
            return @__ctrl;
        }

        /// <summary>
        /// DISPLAY block with VISIBILITY hidden keeps the panel in the layout but unseen, so
        /// showing it needs only a visibility change; its 558 by 420 size and z-index 400 match the
        /// iframe.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlMain() {
            Panel @__ctrl;
            @__ctrl = new Panel();
            PnlMain = @__ctrl;
            @__ctrl.ID = "PnlMain";
            @__ctrl.Attributes.CssStyle["DISPLAY"] = "block";
            @__ctrl.Attributes.CssStyle["FONT-SIZE"] = "10pt";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "400";
            @__ctrl.Attributes.CssStyle["VISIBILITY"] = "hidden";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["BACKGROUND-COLOR"] = "transparent";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("420px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("558px", System.Globalization.CultureInfo.InvariantCulture);
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            // The inner DIV is position relative at full size, so the LEFT and TOP of every
            // absolutely placed child below are measured from this DIV's corner; the DIV stays
            // open until the final literal.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t<DIV class=\"PopWin\" style=\"Z-INDEX: 400; WIDTH: 100%; POSITION: relative" +
                        "; HEIGHT: 100%\"\r\n\t\t\t\t\tMS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t"));
            // Each builder runs before its field is added, since the field is only set inside the
            // builder; the order of adds sets document order, while stacking comes from the
            // z-index each builder gives.
            __BuildControlTxtName();
            @__parser.AddParsedSubObject(TxtName);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlTxtFormat();
            @__parser.AddParsedSubObject(TxtFormat);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlLblTitle();
            @__parser.AddParsedSubObject(LblTitle);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlLabel4();
            @__parser.AddParsedSubObject(Label4);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlLabel5();
            @__parser.AddParsedSubObject(Label5);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlLabel7();
            @__parser.AddParsedSubObject(Label7);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlBtnOk();
            @__parser.AddParsedSubObject(BtnOk);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlBtnCancel();
            @__parser.AddParsedSubObject(BtnCancel);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlTxtProvider();
            @__parser.AddParsedSubObject(TxtProvider);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlTxtParameter();
            @__parser.AddParsedSubObject(TxtParameter);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlLabel2();
            @__parser.AddParsedSubObject(Label2);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlLabel3();
            @__parser.AddParsedSubObject(Label3);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlDrpDefine();
            @__parser.AddParsedSubObject(DrpDefine);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControlDrpStoped();
            @__parser.AddParsedSubObject(DrpStoped);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
            __BuildControllblStoped();
            @__parser.AddParsedSubObject(lblStoped);
            // The rule at top 268px splits the inputs, which end at 256px (232px plus 24px), from
            // the buttons at 284px; the rest of the literal closes the DIV opened above.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t<HR style=\"Z-INDEX: 124; LEFT: 24px; WIDTH: 92.11%; POSITION: absolute" +
                        "; TOP: 268px; HEIGHT: 1px\"\r\n\t\t\t\t\t\twidth=\"92.11%\" color=\"darkgray\" SIZE=\"1\">\r\n" +
                        "\t\t\t\t</DIV>\r\n\t\t\t"));
            return @__ctrl;
        }

        /// <summary>
        /// The page-level table has z-index 1000 and 100% width and height from the top-left
        /// corner, and the iframe and the panel share its single cell.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            IParserAccessor @__parser = ((IParserAccessor)(__ctrl));
            // These LINK tags are plain literal markup, so their ../css paths are resolved by the
            // browser against the request URL, not through TemplateSourceDirectory.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n<LINK href=\"../css/button.css\" rel=\"stylesheet\">\r\n<LINK href=\"../css/common.css\" " +
                        "rel=\"stylesheet\">\r\n<table style=\"Z-INDEX: 1000; LEFT: 0px; WIDTH: 100%; POSITION" +
                        ": absolute; TOP: 0px; HEIGHT: 100%\"\r\n\theight=\"100%\" width=\"100%\" id=\"Table1\">\r" +
                        "\n\t<tr>\r\n\t\t<td>"));
            __BuildControlifr_DivParent();
            @__parser.AddParsedSubObject(ifr_DivParent);
            @__parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            __BuildControlPnlMain();
            @__parser.AddParsedSubObject(PnlMain);
            @__parser.AddParsedSubObject(new LiteralControl("</td>\r\n\t</tr>\r\n</table>\r\n"));
        }

        /// <summary>
        /// ASP.NET calls this before the Init event, so every field assigned by the builders is set
        /// before any lifecycle handler runs.
        /// </summary>
        protected override void FrameworkInitialize() {
            __BuildControlTree(this);
        }
    }
}
