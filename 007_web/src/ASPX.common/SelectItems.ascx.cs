/*
 * Lays out a two-list item picker inside one absolutely positioned panel. ListOwned is on the left
 * and ListNotOwned on the right, with a caption, a label above each list, and four single-glyph
 * buttons in the gap between the lists. FrameworkInitialize builds the tree; __BuildControlPanBase
 * creates each child, stores it in the inherited field of the same name, and appends it to PanBase
 * with whitespace literals between them. selectitemcover_ascx creates this control through
 * InitializeAsUserControl, so this tree is built as part of the cover's own tree. No list items
 * and no event handlers are set up here.
 */
namespace ASPX.common
{
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// Derives from Salary.Web.Common.SelectItems. The inherited fields ListOwned, ListNotOwned,
    /// LableOwned, LableNotOwned, Button1–Button4, LblCaption and PanBase are all assigned while
    /// PanBase is built.
    /// </summary>
    [CompilerGlobalScope()]
    public class selectitems_ascx : Salary.Web.Common.SelectItems
    {
        
        private static bool __initialized;
        
        public selectitems_ascx()
        {
            if ((__initialized == false))
            {
                __initialized = true;
            }
        }
        
        /// <summary>
        /// With false, ASP.NET does not bind Page_Load-style methods by name, so the base class has
        /// to wire its handlers itself.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// ASP.NET uses this directory to resolve relative URLs for server controls in this
        /// control.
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
        /// The left list covers 0–250 px across and 43–214 px down (43 + 171) inside PanBase.
        /// Multiple selection lets the user select several items at once, and each selected
        /// ListItem is reported back on postback.
        /// </summary>
        private System.Web.UI.Control __BuildControlListOwned()
        {
            System.Web.UI.WebControls.ListBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListBox();
            this.ListOwned = __ctrl;
            __ctrl.ID = "ListOwned";
            __ctrl.Attributes.Add("style", "Z-INDEX: 101; LEFT: 0px; POSITION: absolute; TOP: 43px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("171px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("250px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BackColor = System.Drawing.Color.Gainsboro;
            __ctrl.SelectionMode = System.Web.UI.WebControls.ListSelectionMode.Multiple;
			// Rows is rendered as the select's size attribute, while Height is rendered as a style
			// height on the same element.
			__ctrl.Rows = 20;
            return __ctrl;
        }
        
        /// <summary>
        /// The label sits 20 px above its list (23 vs 43) and 8 px in from the list's left edge.
        /// Its text is not set here.
        /// </summary>
        private System.Web.UI.Control __BuildControlLableOwned()
        {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LableOwned = __ctrl;
            __ctrl.ID = "LableOwned";
            __ctrl.Attributes.Add("style", "Z-INDEX: 103; LEFT: 8px; POSITION: absolute; TOP: 23px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("212px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TextStyle";
            return __ctrl;
        }
        
        /// <summary>
        /// The right list starts at 304 px, which leaves a 54 px gap after ListOwned's right edge
        /// at 250 px; the buttons go in that gap. Size, colour and selection mode match ListOwned.
        /// </summary>
        private System.Web.UI.Control __BuildControlListNotOwned()
        {
            System.Web.UI.WebControls.ListBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListBox();
            this.ListNotOwned = __ctrl;
            __ctrl.ID = "ListNotOwned";
            __ctrl.Attributes.Add("style", "Z-INDEX: 102; LEFT: 304px; POSITION: absolute; TOP: 43px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("171px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("250px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BackColor = System.Drawing.Color.Gainsboro;
            __ctrl.SelectionMode = System.Web.UI.WebControls.ListSelectionMode.Multiple;
			__ctrl.Rows = 20;
            return __ctrl;
        }
        
        /// <summary>
        /// The label sits 4 px in from ListNotOwned's left edge (308 vs 304) and at the same height
        /// as LableOwned.
        /// </summary>
        private System.Web.UI.Control __BuildControlLableNotOwned()
        {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LableNotOwned = __ctrl;
            __ctrl.ID = "LableNotOwned";
            __ctrl.Attributes.Add("style", "Z-INDEX: 104; LEFT: 308px; POSITION: absolute; TOP: 23px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("216px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TextStyle";
            return __ctrl;
        }
        
        /// <summary>
        /// All four buttons use left 264 and width 25, so they cover 264–289 px; their centre
        /// (276.5) matches the centre of the 250–304 px gap (277). From top to bottom the stack
        /// follows TOP, not the number in the name: Button1 at 59, Button4 at 98, Button3 at 137,
        /// Button2 at 177. The last one ends at 205 px (177 + 28), inside the lists' bottom edge at
        /// 214 px.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton1()
        {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = __ctrl;
            __ctrl.ID = "Button1";
            __ctrl.Attributes.Add("style", "Z-INDEX: 105; LEFT: 264px; POSITION: absolute; TOP: 59px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            // The one-character Text is drawn in the Webdings font set just below, so the button
            // shows a symbol glyph. Changing Font.Names or Text changes which symbol appears.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("Larger", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "3";
            __ctrl.Font.Names = new string[] {
                    "Webdings"};
            return __ctrl;
        }
        
        /// <summary>
        /// Button2 is the lowest button in the column, at top 177.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton2()
        {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button2 = __ctrl;
            __ctrl.ID = "Button2";
            __ctrl.Attributes.Add("style", "Z-INDEX: 106; LEFT: 264px; POSITION: absolute; TOP: 177px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("Larger", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "4";
            __ctrl.Font.Names = new string[] {
                    "Webdings"};
            return __ctrl;
        }
        
        /// <summary>
        /// Button3 is third from the top, at 137, between Button4 and Button2.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton3()
        {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button3 = __ctrl;
            __ctrl.ID = "Button3";
            __ctrl.Attributes.Add("style", "Z-INDEX: 107; LEFT: 264px; POSITION: absolute; TOP: 137px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("Larger", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "8";
            __ctrl.Font.Names = new string[] {
                    "Webdings"};
            return __ctrl;
        }
        
        /// <summary>
        /// Button4 is second from the top, at 98, directly below Button1. The gap between any two
        /// neighbouring buttons is 39–40 px.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton4()
        {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button4 = __ctrl;
            __ctrl.ID = "Button4";
            __ctrl.Attributes.Add("style", "Z-INDEX: 108; LEFT: 264px; POSITION: absolute; TOP: 98px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("25px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("Larger", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "7";
            __ctrl.Font.Names = new string[] {
                    "Webdings"};
            return __ctrl;
        }
        
        /// <summary>
        /// The caption spans 4–528 px across the top (4 + 524), and its 12 px height keeps it clear
        /// of the labels that start at 23 px. Its text is not set here.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblCaption()
        {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblCaption = __ctrl;
            __ctrl.ID = "LblCaption";
            __ctrl.Attributes.Add("style", "Z-INDEX: 111; LEFT: 4px; POSITION: absolute; TOP: 4px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("12px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("524px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TitleText";
            return __ctrl;
        }
        
        /// <summary>
        /// The outer frame is 556×227 at (10, 12). Inside the cover's 576 px wide panel this leaves
        /// 10 px on each side (10 + 556 + 10 = 576).
        /// </summary>
        private System.Web.UI.Control __BuildControlPanBase()
        {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.PanBase = __ctrl;
            __ctrl.ID = "PanBase";
            __ctrl.Attributes.Add("style", "LEFT: 10px; POSITION: absolute; TOP: 12px");
            // The MS_POSITIONING attribute is written out unchanged on the rendered element.
            __ctrl.Attributes.Add("MS_POSITIONING", "GridLayout");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("556px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("227px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            // Children are appended in markup order, but how they overlap depends on their Z-INDEX
            // styles (101–111), not on this order.
            this.__BuildControlListOwned();
            __parser.AddParsedSubObject(this.ListOwned);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            this.__BuildControlLableOwned();
            __parser.AddParsedSubObject(this.LableOwned);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            this.__BuildControlListNotOwned();
            __parser.AddParsedSubObject(this.ListNotOwned);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            this.__BuildControlLableNotOwned();
            __parser.AddParsedSubObject(this.LableNotOwned);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            this.__BuildControlButton1();
            __parser.AddParsedSubObject(this.Button1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            this.__BuildControlButton2();
            __parser.AddParsedSubObject(this.Button2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            this.__BuildControlButton3();
            __parser.AddParsedSubObject(this.Button3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            this.__BuildControlButton4();
            __parser.AddParsedSubObject(this.Button4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            this.__BuildControlLblCaption();
            __parser.AddParsedSubObject(this.LblCaption);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return __ctrl;
        }
        
        /// <summary>
        /// The LINK and meta tags are written out wherever this control renders, just before
        /// PanBase.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../css/Common.css\" rel=\"stylesheet\">\r\n<meta content=\"True\" name=\"vs_showGrid\">\r\n"));
            this.__BuildControlPanBase();
            __parser.AddParsedSubObject(this.PanBase);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        #endregion
        
        /// <summary>
        /// Builds PanBase and all of its children. When this control is created through
        /// InitializeAsUserControl, that happens during the cover's own tree building.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            this.__BuildControlTree(this);
        }
    }
}
