/*
 * Builds, entirely in code, the fixed layout of a report-definition form as an ASP.NET user
 * control derived from ReportDataModule. FrameworkInitialize calls __BuildControlTree, which
 * writes stylesheet links and a full-size table, then adds an iframe and the main panel.
 * __BuildControlPnlMain in turn calls one builder per text box, label, drop-down list and button,
 * and adds each result as a child between whitespace literals. Every builder returns its control
 * and also stores it in an inherited member, so code elsewhere can reach the inputs by name.
 * Placement relies on absolute CSS positioning with explicit pixel coordinates and z-indexes, not
 * on flow layout.
 */
namespace ASPX.query
{
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Salary.Web.Query;
    using WebApp.Web.Compilation.Runtime;
    
    
    /// <summary>
    /// Adds no event handling of its own; every member it assigns (TxtName, DrpType, BtnOk and the
    /// rest) is not declared here and so is inherited from ReportDataModule.
    /// </summary>
    public class reportdatamodule_ascx : ReportDataModule
    {
		/// <summary>
		/// Static, so one value is shared by every instance in the application domain; it is set
		/// only in the constructor and nothing else in this class reads it.
		/// </summary>
		private static bool __initialized = false;
        public reportdatamodule_ascx() {
            // Only the first construction changes the flag; every later instance finds it already
            // true and skips the block.
            if ((__initialized == false)) {
                __initialized = true;
            }
        }

        /// <summary>
        /// Returning false turns off ASP.NET's automatic binding of methods named like Page_Load or
        /// Page_Init, so any lifecycle handler for this control takes effect only if it is attached
        /// explicitly.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get {
                return false;
            }
        }

        /// <summary>
        /// The framework uses this value as the base when resolving relative and app-relative URLs
        /// for this control, as in ResolveUrl; here it comes from RuntimeUtils for "Query" instead
        /// of the default.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return RuntimeUtils.GetFullVirtualPath("Query");
            }
        }

        /// <summary>
        /// Builds the iframe that shares the panel's footprint: the same 558x420 size and the same
        /// z-index 400, loading about:blank with border, margins and scrolling turned off.
        /// Visibility: hidden in its inline style keeps it invisible until that style is changed.
        /// </summary>
        private Control __BuildControlifr_DivParent() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("iframe");
            // Assigned before configuration so the member and the object that __BuildControlTree
            // adds to the tree are the same instance.
            this.ifr_DivParent = @__ctrl;
            @__ctrl.ID = "ifr_DivParent";
            // The style text is split over two concatenated literals; joined, it is one CSS
            // declaration list ending in "transparent".
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparen" +
                "t";
            @__ctrl.Attributes["marginWidth"] = "0";
            @__ctrl.Attributes["marginHeight"] = "0";
            @__ctrl.Attributes["src"] = "about:blank";
            @__ctrl.Attributes["frameBorder"] = "no";
            // An empty value still renders the attribute name, which is all a boolean HTML
            // attribute needs to take effect.
            @__ctrl.Attributes["noResize"] = "";
            @__ctrl.Attributes["width"] = "558";
            @__ctrl.Attributes["scrolling"] = "no";
            @__ctrl.Attributes["height"] = "420";
            return @__ctrl;
        }
        
        /// <summary>
        /// First input row. All single-line fields share left 152px and size 346x24, with rows 32px
        /// apart: TxtName 48, TxtFormat 80, TxtFile 112, TxtProvider 144, then DrpType at 176.
        /// </summary>
        private Control __BuildControlTxtName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtName = @__ctrl;
            @__ctrl.ID = "TxtName";
            // Invariant culture makes parsing "346px" independent of the server's regional
            // settings.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("346px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 100; LEFT: 152px; POSITION: absolute; TOP: 48px";
            // MaxLength on a single-line TextBox renders as the HTML maxlength attribute, so the
            // browser stops typing at 50 characters; posted values are not checked against it on
            // the server.
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        /// <summary>
        /// Tab index 1; TxtName sets no TabIndex and keeps the default 0. Form fields follow 1
        /// through 8 in visual row order, and the buttons take 9 and 10.
        /// </summary>
        private Control __BuildControlTxtFormat() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtFormat = @__ctrl;
            @__ctrl.ID = "TxtFormat";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("346px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 101; LEFT: 152px; POSITION: absolute; TOP: 80px";
            @__ctrl.TabIndex = ((short)(1));
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        /// <summary>
        /// LblTitle gets no caption here, only the TitleText class and a position near the top-left
        /// corner. With view state disabled, any Text assigned at runtime is not restored on
        /// postback, so it has to be assigned again on each request.
        /// </summary>
        private Control __BuildControlLblTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LblTitle = @__ctrl;
            @__ctrl.ID = "LblTitle";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TitleText";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 102; LEFT: 19px; POSITION: absolute; TOP: 23px";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "report name". Label tops sit 8px below their boxes (56 vs 48). With
        /// TextStyleRight and left + width 88 + 66 = 154, the right edge lands 2px past the boxes'
        /// 152px start; Label5 (58+96), Label6 (62+92), Label7 (69+85) and Label1 (72+82) all reach
        /// the same 154px.
        /// </summary>
        private Control __BuildControlLabel4() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label4 = @__ctrl;
            @__ctrl.ID = "Label4";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("66px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            // Static caption, so keeping it out of view state only makes the page smaller; it is
            // rebuilt with the same text on each request.
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 103; LEFT: 88px; POSITION: absolute; TOP: 56px";
            // Label's own AddParsedSubObject turns an added LiteralControl into its Text property
            // instead of a child control, so this call is what sets the caption.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("报表名称："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "format file path:"; it labels TxtFormat, 8px lower (88 vs 80).
        /// </summary>
        private Control __BuildControlLabel5() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label5 = @__ctrl;
            @__ctrl.ID = "Label5";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 104; LEFT: 58px; POSITION: absolute; TOP: 88px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("格式文件路径："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "report file path:"; it labels TxtFile, 8px lower (120 vs 112).
        /// </summary>
        private Control __BuildControlLabel6() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label6 = @__ctrl;
            @__ctrl.ID = "Label6";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("92px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 105; LEFT: 62px; POSITION: absolute; TOP: 120px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("报表文件路径："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "data provider:"; it labels TxtProvider, 8px lower (152 vs 144).
        /// </summary>
        private Control __BuildControlLabel7() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label7 = @__ctrl;
            @__ctrl.ID = "Label7";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("85px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 106; LEFT: 69px; POSITION: absolute; TOP: 152px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("数据提供者："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "report type:"; it labels DrpType, 8px lower (184 vs 176).
        /// </summary>
        private Control __BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ID = "Label1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 107; LEFT: 72px; POSITION: absolute; TOP: 184px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("报表类型："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Confirm button, a TextButton from Fetch.WebControls, on the bottom row at top 388, below
        /// the rule at 376. At left 184 and width 84 it ends at 268, leaving a 52px gap before the
        /// Cancel button at 320.
        /// </summary>
        private Control __BuildControlBtnOk() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnOk = @__ctrl;
            @__ctrl.ID = "BtnOk";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 108; LEFT: 184px; POSITION: absolute; TOP: 388px; TEXT-ALIGN: center";
            @__ctrl.TabIndex = ((short)(9));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The caption goes through TextButton's own AddParsedSubObject, so how the literal
            // becomes button text depends on that class, not on Label's handling.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确认"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel button, same width and row as the Confirm button, with tab index 10 as the last
        /// stop.
        /// </summary>
        private Control __BuildControlBtnCancel() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnCancel = @__ctrl;
            @__ctrl.ID = "BtnCancel";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 109; LEFT: 320px; POSITION: absolute; TOP: 388px; TEXT-ALIGN: center";
            @__ctrl.TabIndex = ((short)(10));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取消"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Third row at top 112 with tab index 2; like the other single-line fields it is limited
        /// to 50 characters in the browser.
        /// </summary>
        private Control __BuildControlTxtFile() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtFile = @__ctrl;
            @__ctrl.ID = "TxtFile";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("346px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 110; LEFT: 152px; POSITION: absolute; TOP: 112px";
            @__ctrl.TabIndex = ((short)(2));
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        /// <summary>
        /// Fourth row at top 144 with tab index 3.
        /// </summary>
        private Control __BuildControlTxtProvider() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtProvider = @__ctrl;
            @__ctrl.ID = "TxtProvider";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("346px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 111; LEFT: 152px; POSITION: absolute; TOP: 144px";
            @__ctrl.TabIndex = ((short)(3));
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        /// <summary>
        /// The only multi-line input: 360x56 at top 208, 14px wider than the single-line boxes. Its
        /// label Label2 sits at 232, which is 208 + 24, a little below the box's 28px midpoint.
        /// </summary>
        private Control __BuildControlTxtParameter() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtParameter = @__ctrl;
            @__ctrl.ID = "TxtParameter";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("360px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 112; LEFT: 152px; POSITION: absolute; TOP: 208px";
            @__ctrl.TabIndex = ((short)(5));
            // Allows 250 characters, five times the 50 used by the single-line fields.
            @__ctrl.MaxLength = 250;
            // MultiLine makes the control render as a textarea instead of an input element.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            return @__ctrl;
        }
        
        /// <summary>
        /// At top 304 with tab index 8, below the DrpDefine/DrpStoped row at 272.
        /// </summary>
        private Control __BuildControlTxtManager() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtManager = @__ctrl;
            @__ctrl.ID = "TxtManager";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("346px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 113; LEFT: 152px; POSITION: absolute; TOP: 304px";
            @__ctrl.TabIndex = ((short)(8));
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "report parameters:"; it labels the multi-line TxtParameter.
        /// </summary>
        private Control __BuildControlLabel2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = @__ctrl;
            @__ctrl.ID = "Label2";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 114; LEFT: 72px; POSITION: absolute; TOP: 232px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("报表参数："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "report source:"; it labels DrpDefine, 8px lower (280 vs 272).
        /// </summary>
        private Control __BuildControlLabel3() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label3 = @__ctrl;
            @__ctrl.ID = "Label3";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 115; LEFT: 72px; POSITION: absolute; TOP: 280px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("报表来源："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "report administrator:"; it labels TxtManager, 8px lower (312 vs 304).
        /// </summary>
        private Control __BuildControlLabel8() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label8 = @__ctrl;
            @__ctrl.ID = "Label8";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 116; LEFT: 72px; POSITION: absolute; TOP: 312px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("报表管理员："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Created with no items, so the list is empty until something fills it. At 120px it is
        /// narrower than the text boxes on the rows above.
        /// </summary>
        private Control __BuildControlDrpType() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DrpType = @__ctrl;
            @__ctrl.ID = "DrpType";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("120px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 118; LEFT: 152px; POSITION: absolute; TOP: 176px";
            @__ctrl.TabIndex = ((short)(4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Shares row 272 with DrpStoped. At left 152 and width 88 it ends at 240, leaving room for
        /// lblStoped at 288.
        /// </summary>
        private Control __BuildControlDrpDefine() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DrpDefine = @__ctrl;
            @__ctrl.ID = "DrpDefine";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 119; LEFT: 152px; POSITION: absolute; TOP: 272px";
            @__ctrl.TabIndex = ((short)(6));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "dispatcher:"; it labels TxtSch, 8px lower (344 vs 336).
        /// </summary>
        private Control __BuildControlLabel10() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label10 = @__ctrl;
            @__ctrl.ID = "Label10";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 120; LEFT: 72px; POSITION: absolute; TOP: 344px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("调度员："));
            return @__ctrl;
        }

        /// <summary>
        /// Last text row at top 336 with a 50-character limit, the same as the other single-line
        /// fields.
        /// </summary>
        private Control __BuildControlTxtSch() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtSch = @__ctrl;
            @__ctrl.ID = "TxtSch";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("346px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 121; LEFT: 152px; POSITION: absolute; TOP: 336px";
            @__ctrl.TabIndex = ((short)(9));
            @__ctrl.MaxLength = 50;
            return @__ctrl;
        }
        
        /// <summary>
        /// Second drop-down on row 272. It runs from 368 to 456; its label lblStoped spans 288 to
        /// 370, so the label's right-aligned text ends where the list begins.
        /// </summary>
        private Control __BuildControlDrpStoped() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DrpStoped = @__ctrl;
            @__ctrl.ID = "DrpStoped";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 122; LEFT: 368px; POSITION: absolute; TOP: 272px";
            @__ctrl.TabIndex = ((short)(7));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption reads "whether disabled:"; it sits at 280, 8px below the DrpStoped row like the
        /// other labels.
        /// </summary>
        private Control __BuildControllblStoped() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblStoped = @__ctrl;
            @__ctrl.ID = "lblStoped";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyleRight";
            @__ctrl.EnableViewState = false;
            @__ctrl.Attributes.CssStyle.Value = "Z-INDEX: 123; LEFT: 288px; POSITION: absolute; TOP: 280px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("是否停用："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 558x420 panel that holds every input. It starts hidden by its inline
        /// visibility style, at the same z-index 400 as the iframe. Its children are opened by a
        /// literal containing a PopWin DIV and closed by the final literal, so all server controls
        /// in between render inside that DIV.
        /// </summary>
        private Control __BuildControlPnlMain() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlMain = @__ctrl;
            @__ctrl.ID = "PnlMain";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("558px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("420px", System.Globalization.CultureInfo.InvariantCulture);
            // DISPLAY: block with VISIBILITY: hidden keeps the panel's box in the layout while not
            // painting it.
            @__ctrl.Attributes.CssStyle.Value = "DISPLAY: block; FONT-SIZE: 10pt; Z-INDEX: 400; VISIBILITY: hidden; POSITION: ab" +
                "solute; BACKGROUND-COLOR: transparent";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the PopWin DIV at 100% of the panel's size with relative positioning, so the
            // children's absolute LEFT/TOP values count from the DIV's corner. The matching </DIV>
            // is in this method's last literal and must stay paired with it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t<DIV class=\"PopWin\" style=\"Z-INDEX: 400; WIDTH: 100%; POSITION: r" +
                            "elative; HEIGHT: 100%\"\r\n\t\t\t\t\tMS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t"));
            // Each builder call must come before its AddParsedSubObject, because the builder is
            // what assigns the member being added; reversed, the member would be null on first
            // build.
            this.__BuildControlTxtName();
            @__parser.AddParsedSubObject(this.TxtName);
            // Whitespace literals only reproduce the markup's line breaks and indentation; they
            // change the rendered text, not the positions, which come from each control's CSS.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlTxtFormat();
            @__parser.AddParsedSubObject(this.TxtFormat);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLblTitle();
            @__parser.AddParsedSubObject(this.LblTitle);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLabel4();
            @__parser.AddParsedSubObject(this.Label4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLabel5();
            @__parser.AddParsedSubObject(this.Label5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLabel6();
            @__parser.AddParsedSubObject(this.Label6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLabel7();
            @__parser.AddParsedSubObject(this.Label7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLabel1();
            @__parser.AddParsedSubObject(this.Label1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            // Child order sets the order in the rendered HTML. Because every child has a distinct
            // z-index from 100 to 123, overlap is decided by z-index rather than by this order.
            this.__BuildControlBtnOk();
            @__parser.AddParsedSubObject(this.BtnOk);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlBtnCancel();
            @__parser.AddParsedSubObject(this.BtnCancel);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlTxtFile();
            @__parser.AddParsedSubObject(this.TxtFile);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlTxtProvider();
            @__parser.AddParsedSubObject(this.TxtProvider);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlTxtParameter();
            @__parser.AddParsedSubObject(this.TxtParameter);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlTxtManager();
            @__parser.AddParsedSubObject(this.TxtManager);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLabel2();
            @__parser.AddParsedSubObject(this.Label2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLabel3();
            @__parser.AddParsedSubObject(this.Label3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLabel8();
            @__parser.AddParsedSubObject(this.Label8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlDrpType();
            @__parser.AddParsedSubObject(this.DrpType);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlDrpDefine();
            @__parser.AddParsedSubObject(this.DrpDefine);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlLabel10();
            @__parser.AddParsedSubObject(this.Label10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlTxtSch();
            @__parser.AddParsedSubObject(this.TxtSch);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlDrpStoped();
            @__parser.AddParsedSubObject(this.DrpStoped);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            // lblStoped is added last among the server controls, so it is the final element inside
            // the DIV before the horizontal rule.
            this.__BuildControllblStoped();
            @__parser.AddParsedSubObject(this.lblStoped);
            // The horizontal rule at top 376 separates the fields from the buttons at 388, then
            // the literal closes the PopWin DIV opened at the top of the method.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<HR style=\"Z-INDEX: 124; LEFT: 20px; WIDTH: 92.11%; POSITION:" +
                            " absolute; TOP: 376px; HEIGHT: 1px\"\r\n\t\t\t\t\t\twidth=\"92.11%\" color=\"d" +
                            "arkgray\" SIZE=\"1\">\r\n\t\t\t\t</DIV>\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the tree: the control passes itself in. It writes two stylesheet links and opens
        /// a single-cell table at 100% size with z-index 1000, places the iframe and the panel
        /// inside that cell, then closes the table.
        /// </summary>
        private void __BuildControlTree(Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // These hrefs are plain markup, not server controls, so the browser resolves them
            // relative to the requesting page's URL and TemplateSourceDirectory has no effect on
            // them.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../css/button.css\" rel=\"stylesheet\">\r\n<LINK href=\"../css/common.css\" rel" +
                        "=\"stylesheet\">\r\n<table style=\"Z-INDEX: 1000; LEFT: 0px; WIDTH: 100%; POSITION" +
                        ": absolute; TOP: 0px; HEIGHT: 100%\"\r\n\theight=\"100%\" width=\"100%\" id=\"Table" +
                        "1\">\r\n\t<tr>\r\n\t\t<td>"));
            // The iframe is added before the panel. Both are absolutely positioned with z-index
            // 400, so under CSS stacking rules the later panel paints above the iframe.
            this.__BuildControlifr_DivParent();
            @__parser.AddParsedSubObject(this.ifr_DivParent);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlPnlMain();
            @__parser.AddParsedSubObject(this.PnlMain);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t</tr>\r\n</table>\r\n"));
        }
        
        /// <summary>
        /// The framework calls this while initializing the control, so the whole child tree and
        /// every inherited member assigned by the builders exist before lifecycle code reads them.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.__BuildControlTree(this);
        }

    }
}
