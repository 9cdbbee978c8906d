/*
 * Builds the control tree of a user control on top of MultiFormModule: a grid split into a key
 * column and a data area, each with its own title table. FrameworkInitialize sets the string
 * resource pointer and then __BuildControlTree appends static markup and server controls in page
 * order. Each __BuildControl* helper stores its control in the matching field for the base class.
 * The scrolling data panel moves the key panel and the data title panel along with it. The data
 * table binds to the XML element Data, which wraps the DataIsland literal.
 */
namespace ASPX.datamodi
{
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Globalization;
    
    using Salary.Web.DataModi;
    using System.Web.UI.WebControls;
    using Fetch.WebControls;
    using System.Runtime.CompilerServices;

    [CompilerGlobalScope]
    public class multiformmodule_ascx : MultiFormModule
    {
        
        /// <summary>
        /// Assigned in __BuildControlDataIslandBlank; it holds the content of the DataBlank XML
        /// element.
        /// </summary>
        protected Literal DataIslandBlank;

        /// <summary>
        /// False stops ASP.NET from wiring Page_Load-style handlers by name; handlers must be
        /// attached explicitly.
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
                // Reports the DataModi folder as this control's template directory, for resolving
                // relative URLs.
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        
        private System.Web.UI.Control __BuildControlTxtXml()
        {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.TxtXml = __ctrl;
            __ctrl.ID = "TxtXml";
            __ctrl.Attributes["type"] = "hidden";
            // Name matches ID, so the posted field key is TxtXml.
            __ctrl.Name = "TxtXml";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTblKeyTitle()
        {
            System.Web.UI.WebControls.Table __ctrl;
            __ctrl = new System.Web.UI.WebControls.Table();
            this.TblKeyTitle = __ctrl;
            __ctrl.ID = "TblKeyTitle";
            __ctrl.CellPadding = 0;
            __ctrl.CellSpacing = 0;
            // InvariantCulture keeps "0px" and "100%" parsing the same under any server culture.
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // The key title table fills its cell in both directions, unlike the data title table,
            // which sets only its height.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTblDataTitle()
        {
            System.Web.UI.WebControls.Table __ctrl;
            __ctrl = new System.Web.UI.WebControls.Table();
            this.TblDataTitle = __ctrl;
            __ctrl.ID = "TblDataTitle";
            __ctrl.CellPadding = 0;
            __ctrl.CellSpacing = 0;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTblKey()
        {
            System.Web.UI.WebControls.Table __ctrl;
            __ctrl = new System.Web.UI.WebControls.Table();
            this.TblKey = __ctrl;
            __ctrl.ID = "TblKey";
            __ctrl.CellPadding = 0;
            __ctrl.CellSpacing = 0;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // The key table spans the full width of its panel; vertical scrolling comes from
            // PnlData's onscroll handler.
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTblData()
        {
            System.Web.UI.WebControls.Table __ctrl;
            __ctrl = new System.Web.UI.WebControls.Table();
            this.TblData = __ctrl;
            __ctrl.ID = "TblData";
            // dataSrc binds the table to the XML element with id Data that wraps DataIsland
            // further down the page.
            __ctrl.Attributes["dataSrc"] = "#Data";
            // Clicking the data table sets keyenterEnable and calls setFocus() on the client.
            __ctrl.Attributes["onclick"] = "keyenterEnable=true;setFocus();";
            __ctrl.CellPadding = 0;
            __ctrl.CellSpacing = 0;
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlDataIsland()
        {
            System.Web.UI.WebControls.Literal __ctrl;
            __ctrl = new System.Web.UI.WebControls.Literal();
            this.DataIsland = __ctrl;
            __ctrl.ID = "DataIsland";
            // With view state off, the island content must be set on every request.
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlDataIslandBlank()
        {
            System.Web.UI.WebControls.Literal __ctrl;
            __ctrl = new System.Web.UI.WebControls.Literal();
            this.DataIslandBlank = __ctrl;
            __ctrl.ID = "DataIslandBlank";
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../css/Table.css\" rel=\"stylesheet\">\r\n"));
            System.Web.UI.Control __ctrl1 = this.__BuildControlTxtXml();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl1)));
            // Resource slices run back to back: 0+614=614, then 614+303=917, so their order must
            // match the resource text.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 614, true));
            System.Web.UI.Control __ctrl2 = this.__BuildControlTblKeyTitle();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl2)));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n\t\t</td>\r\n\t\t<td>\r\n\t\t\t<div id=\"PnlDataTitle\" style=\"OVERFLOW: hidden; WIDTH: 50px\">"));
            System.Web.UI.Control __ctrl3 = this.__BuildControlTblDataTitle();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl3)));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(614, 303, true));
            System.Web.UI.Control __ctrl4 = this.__BuildControlTblKey();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl4)));
            // When PnlData scrolls, PnlKey follows vertically and PnlDataTitle horizontally, then
            // showInputObj() runs. The key column and the title row stay lined up with the data,
            // and the input object is placed again.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</div>\r\n\t\t</td>\r\n\t\t<td valign=\"top\" colspan=\"2\" rowspan=\"2\">\r\n\t\t\t<div id=\"PnlData\" style=\"OVERFLOW: scroll; WIDTH: 50px\" onscroll=\"PnlKey.scrollTop=this.scrollTop;PnlDataTitle.scrollLeft=this.scrollLeft;showInputObj();\">\r\n\t\t\t\t"));
            System.Web.UI.Control __ctrl5 = this.__BuildControlTblData();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl5)));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n\t\t</td>\r\n\t</tr>\r\n\t<tr>\r\n\t\t<td height=\"15\"></td>\r\n\t</tr>\r\n</table>\r\n<XML id=\"Data\">\r\n\t"));
            System.Web.UI.Control __ctrl6 = this.__BuildControlDataIsland();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl6)));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</XML><XML id=\"DataBlank\">\r\n\t"));
            System.Web.UI.Control __ctrl7 = this.__BuildControlDataIslandBlank();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl7)));
            // The final slice ends at 917+3552=4469, the bound given to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(917, 3552, false));
        }
       
        protected override void FrameworkInitialize()
        {
            // Setting the pointer must come before building the tree, because the resource
            // literals read from it.
            base.SetStringResourcePointer(multiformmodule_ascx.__stringResource, 4469);
            this.__BuildControlTree(this);
        }

        private static bool __initialized = false;

        /// <summary>
        /// Read once per type by the first constructor and shared by every later instance.
        /// </summary>
        private static object __stringResource;

        public multiformmodule_ascx()
        {
            // Only the first instance loads the resource; after that __initialized stays true and
            // the block is skipped.
            if ((multiformmodule_ascx.__initialized == false))
            {
                multiformmodule_ascx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(multiformmodule_ascx), 3771, 183);
                multiformmodule_ascx.__initialized = true;
            }

        }
    }
}
