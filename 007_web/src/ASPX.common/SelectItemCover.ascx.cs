/*
 * Builds a hidden pop-up: a page-filling table holds an iframe and a panel of the same 576×302
 * size, and the panel wraps a grey box holding the nested selectitems_ascx picker and two
 * TextButtons. FrameworkInitialize calls __BuildControlTree, which builds each child through its
 * own __BuildControl method, stores it in the matching inherited field, and appends it between
 * fixed HTML fragments. The order of the AddParsedSubObject calls is the order of the rendered
 * markup, so the iframe comes before the panel and the picker comes before the buttons. This class
 * only supplies layout and attaches no event handlers.
 */
namespace ASPX.common
{
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Runtime.CompilerServices;
    using Fetch.WebControls;
    
    /// <summary>
    /// Derives from Salary.Web.Common.SelectItemCover; the inherited fields ifr_DivParent,
    /// DivParent, SelectItems1, BtnOk and BtnCancel are assigned during tree building, so they are
    /// populated once FrameworkInitialize has run.
    /// </summary>
    [CompilerGlobalScope()]
    public class selectitemcover_ascx : Salary.Web.Common.SelectItemCover
    {
        
        private static bool __initialized;
        
        public selectitemcover_ascx()
        {
            if ((__initialized == false))
            {
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Returning false stops ASP.NET from binding Page_Load-style methods by name, so any
        /// handler for this control has to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// ASP.NET uses this directory when it resolves relative URLs for server controls inside
        /// this control.
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get
            {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common");
            }
        }
        
        #region Generated Local VB Functions
        /// <summary>
        /// The iframe gets the same 576×302 size and hidden absolute positioning as DivParent, and
        /// about:blank gives it no content. The whitespace literal is its only child.
        /// </summary>
        private System.Web.UI.Control __BuildControlifr_DivParent()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("iframe");
            this.ifr_DivParent = __ctrl;
            __ctrl.ID = "ifr_DivParent";
            __ctrl.Attributes.Add("src", "about:blank");
            __ctrl.Attributes.Add("style", "VISIBILITY:hidden;POSITION:absolute;BACKGROUND-COLOR:transparent");
            __ctrl.Attributes.Add("frameborder", "no");
            __ctrl.Attributes.Add("scrolling", "no");
            __ctrl.Attributes.Add("width", "576");
            __ctrl.Attributes.Add("height", "302");
            __ctrl.Attributes.Add("noresize", "");
            __ctrl.Attributes.Add("marginheight", "0");
            __ctrl.Attributes.Add("marginwidth", "0");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return __ctrl;
        }
        /// <summary>
        /// InitializeAsUserControl runs the nested control's FrameworkInitialize, so
        /// selectitems_ascx builds its lists and buttons at this point, before the picker is added
        /// to DivParent. The field is assigned first, so the base class and the tree hold the same
        /// instance.
        /// </summary>
        private System.Web.UI.Control __BuildControlSelectItems1()
        {
            selectitems_ascx __ctrl;
            __ctrl = new selectitems_ascx();
            this.SelectItems1 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "SelectItems1";
            return __ctrl;
        }
        
        /// <summary>
        /// BtnOk spans 171–255 px (171 + 84) inside the PopWin div, and BtnCancel spans 318–401 px,
        /// which leaves a 63 px gap. The pair's midpoint, (171 + 401) / 2 = 286, lies close to the
        /// middle of the 576 px panel.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnOk()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnOk = __ctrl;
            __ctrl.ID = "BtnOk";
            __ctrl.Attributes.Add("style", "Z-INDEX: 101; LEFT: 171px; POSITION: absolute; TOP: 260px; TEXT-ALIGN: center");
            // Parsing with InvariantCulture keeps "84px" readable whatever the server's culture
            // is.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The literal child becomes the button's visible caption.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确 认"));
            return __ctrl;
        }
        
        /// <summary>
        /// BtnCancel sits 1 px higher than BtnOk (259 vs 260) and is 1 px narrower; it is otherwise
        /// styled the same way.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCancel()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnCancel = __ctrl;
            __ctrl.ID = "BtnCancel";
            __ctrl.Attributes.Add("style", "Z-INDEX: 102; LEFT: 318px; POSITION: absolute; TOP: 259px; TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("83px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取 消"));
            return __ctrl;
        }
        
        /// <summary>
        /// The panel's Height and Width repeat the 302×576 of ifr_DivParent, so the two stay the
        /// same size only if both are changed together.
        /// </summary>
        private System.Web.UI.Control __BuildControlDivParent()
        {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.DivParent = __ctrl;
            __ctrl.ID = "DivParent";
            __ctrl.Attributes.Add("style", "DISPLAY: block; VISIBILITY: hidden; POSITION: absolute");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("302px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TextStyle";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("576px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The inner PopWin div is position relative, so the absolutely placed picker panel and
            // buttons are measured from its top-left corner. The picker's PanBase runs from 12 to
            // 239 px (12 + 227), above the buttons at 259–260 px. The closing </DIV> comes in the
            // last literal, so that literal must stay after BtnCancel.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t<DIV class=\"PopWin\" style=\"WIDTH: 100%; POSITION: relative; HEIGHT: 100%; BACKGROUND-COLOR: lightgrey\"\r\n\t\t\t\t\tMS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t"));
            this.__BuildControlSelectItems1();
            __parser.AddParsedSubObject(this.SelectItems1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlBtnOk();
            __parser.AddParsedSubObject(this.BtnOk);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            this.__BuildControlBtnCancel();
            __parser.AddParsedSubObject(this.BtnCancel);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // This literal opens the table, row and cell with Z-INDEX 1000, and the literal at the
            // end of this method closes them. The two must stay paired around the iframe and the
            // panel.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../css/button.css\" rel=\"stylesheet\">\r\n<LINK href=\"../css/Common.css\" rel=\"STYLESHEET\">\r\n<table width=\"100%\" height=\"100%\" style=\"Z-INDEX: 1000; LEFT: 0px; WIDTH: 100%; POSITION: absolute; TOP: 0px; HEIGHT: 100%\">\r\n\t<tr>\r\n\t\t<td>\r\n\t\t\t"));
            this.__BuildControlifr_DivParent();
            __parser.AddParsedSubObject(this.ifr_DivParent);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlDivParent();
            __parser.AddParsedSubObject(this.DivParent);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</td>\r\n\t</tr>\r\n</table>\r\n"));
        }
        #endregion
        
        /// <summary>
        /// The whole child tree is built here, early in the control's life, so the fields above are
        /// set before later lifecycle stages use them.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            this.__BuildControlTree(this);
        }
    }
}
