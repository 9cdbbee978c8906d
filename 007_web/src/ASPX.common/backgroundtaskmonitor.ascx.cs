/*
 * Renders a progress-bar block whose static HTML comes from a shared string resource rather than
 * C# literals. The constructor loads that resource once into a static field. FrameworkInitialize
 * passes it to ASP.NET with SetStringResourcePointer and then builds the tree: MainDiv wraps
 * slices of the resource interleaved with four images and two short literals, and one more slice
 * follows the div. The slices are back to back: 0–348, 348–653 (348 + 305), 653–921 (653 + 268)
 * and 921–4075 (921 + 3154). They end exactly at 4075, the maximum offset given to
 * SetStringResourcePointer.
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
    /// Derives from Salary.Web.Common.BackgroundTaskMonitor, and fills its MainDiv and
    /// Image1–Image4 fields during tree building.
    /// </summary>
    [CompilerGlobalScope()]
    public class backgroundtaskmonitor_ascx : Salary.Web.Common.BackgroundTaskMonitor
    {
        /// <summary>
        /// This field is shared by every instance. It holds the loaded resource from which each
        /// CreateResourceBasedLiteralControl call takes its slice.
        /// </summary>
        private static object __stringResource;
        private static bool __initialized;

        public backgroundtaskmonitor_ascx()
        {
            // Only the first construction loads the resource; later instances reuse the static
            // value.
            if ((__initialized == false))
            {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(backgroundtaskmonitor_ascx), 3771, 126);
                __initialized = true;
            }
        }

        /// <summary>
        /// With false, methods named like Page_Load are not bound automatically, so any handlers
        /// have to be attached explicitly.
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
        /// Image1 is the left cap of the bar. All four images turn off ViewState, so any change
        /// made to them at runtime is not kept across postbacks and has to be applied again on each
        /// request.
        /// </summary>
        private System.Web.UI.Control __BuildControlImage1()
        {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.Image1 = __ctrl;
            __ctrl.ImageUrl = "~/images/pgb_left.gif";
            __ctrl.EnableViewState = false;
            __ctrl.ID = "Image1";
            return __ctrl;
        }
        /// <summary>
        /// Image2 is a 1×4 px image with no border inside the 100%-wide ProgressBarTopTD cell. The
        /// empty AlternateText is still rendered as an alt attribute.
        /// </summary>
        private System.Web.UI.Control __BuildControlImage2()
        {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.Image2 = __ctrl;
            __ctrl.EnableViewState = false;
            __ctrl.AlternateText = "";
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ImageUrl = "~/images/pixel.gif";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("4px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ID = "Image2";
            return __ctrl;
        }
        /// <summary>
        /// Image3 is the right cap; the literal before it puts it in a cell with rowspan 3.
        /// </summary>
        private System.Web.UI.Control __BuildControlImage3()
        {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.Image3 = __ctrl;
            __ctrl.ImageUrl = "~/images/pgb_right.gif";
            __ctrl.EnableViewState = false;
            __ctrl.ID = "Image3";
            return __ctrl;
        }
        /// <summary>
        /// Image4 is the second 1×4 px pixel image, placed between two resource slices instead of
        /// in a literal cell.
        /// </summary>
        private System.Web.UI.Control __BuildControlImage4()
        {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.Image4 = __ctrl;
            __ctrl.ImageUrl = "~/images/pixel.gif";
            __ctrl.EnableViewState = false;
            __ctrl.ID = "Image4";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("4px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        /// <summary>
        /// MainDiv clips its content (overflow hidden) to 80% width by 350 px height, and its
        /// noWrap attribute is rendered with an empty value.
        /// </summary>
        private System.Web.UI.Control __BuildControlMainDiv()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("DIV");
            this.MainDiv = __ctrl;
            __ctrl.Attributes.Add("style", "Z-INDEX: 102; OVERFLOW: hidden; WIDTH: 80%; HEIGHT: 350px;");
            __ctrl.ID = "MainDiv";
            __ctrl.Attributes.Add("noWrap", "");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The first slice is resource characters 0–348; it ends just before Image1.
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0, 348, false));
            this.__BuildControlImage1();
            __parser.AddParsedSubObject(this.Image1);
            // This literal closes the cell that holds Image1 and opens the 100%-wide bar cell for
            // Image2.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t<td class=\"ProgressBarTopTD\" width=\"100%\">"));
            this.__BuildControlImage2();
            __parser.AddParsedSubObject(this.Image2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t<td rowspan=\"3\">"));
            this.__BuildControlImage3();
            __parser.AddParsedSubObject(this.Image3);
            // The two slices here cover 348–653 and 653–921, so together they continue straight on
            // from the first slice.
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(348, 305, true));
            this.__BuildControlImage4();
            __parser.AddParsedSubObject(this.Image4);
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(653, 268, true));
            return __ctrl;
        }
        
        /// <summary>
        /// MainDiv is built and filled completely before it is added here. The last slice,
        /// 921–4075, goes after it at the top level, outside the div.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            this.__BuildControlMainDiv();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.MainDiv);
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(921, 3154, false));
        }
        #endregion

        /// <summary>
        /// SetStringResourcePointer has to run before __BuildControlTree, because every
        /// CreateResourceBasedLiteralControl call reads from the pointer it sets.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.SetStringResourcePointer(__stringResource, 4075);
            this.__BuildControlTree(this);
        }
    }
}
