/*
 * Builds the control tree for a data-editing page: a posted form with a title label, four
 * fixed-width text buttons separated by non-breaking spaces, and an embedded multiformmodule_ascx
 * user control in the content cell. The constructor fills the static string resource and a
 * three-entry dependency list once per type, guarded by __initialized. FrameworkInitialize sets
 * the resource pointer, builds the tree and attaches the dependencies, in that order. Each
 * __BuildControl method creates one control, stores it in the member of the same name that
 * MultiDataEditForm code uses, and returns it to its parent.
 */
namespace ASPX.datamodi {
    using System.Collections;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// IRequiresSessionState gives each request read and write access to session state.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class multidatamodiform_aspx : global::Salary.Web.DataModi.MultiDataEditForm, global::System.Web.SessionState.IRequiresSessionState {
        
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        private static object @__stringResource;
        
        private static global::System.Collections.ArrayList @__fileDependencies;
        
        public multidatamodiform_aspx() {
            if ((global::ASPX.datamodi.multidatamodiform_aspx.@__initialized == false)) {
                // Only the first construction of this type runs this block; later instances reuse
                // the static values.
                global::ASPX.datamodi.multidatamodiform_aspx.@__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.datamodi.multidatamodiform_aspx), 3771, 174);
                global::System.Collections.ArrayList fileDependencies = new global::System.Collections.ArrayList();
                // The list names the page markup, the user control it embeds and the web assembly.
                fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\DataModi\MultiDataModiForm.aspx");
                fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\DataModi\MultiFormModule.ascx");
                fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
                global::ASPX.datamodi.multidatamodiform_aspx.@__fileDependencies = fileDependencies;
                global::ASPX.datamodi.multidatamodiform_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds and applies to the current request, so it is
            // set on every construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Automatic wiring of Page_Load-style methods is turned off.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        
        /// <summary>
        /// The label's text is not set here, so it comes from elsewhere. It spans the full width
        /// and uses the TitleText class.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlLblFormName() {
            global::System.Web.UI.WebControls.Label @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.LblFormName = @__ctrl;
            @__ctrl.ID = "LblFormName";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "PADDING-LEFT:5px;PADDING-TOP:8px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TitleText";
            return @__ctrl;
        }
        
        /// <summary>
        /// The text is set both as Text and as a literal child control. sendXml() must return true
        /// for the script to go on; a false result returns early.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnSave() {
            global::Fetch.WebControls.TextButton @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnSave = @__ctrl;
            @__ctrl.ID = "BtnSave";
            @__ctrl.Text = "保  存";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ClientScript = "if(!sendXml())return;";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保  存"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Despite its ID, this button is labelled "重  置" and sets no client script.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnCancel() {
            global::Fetch.WebControls.TextButton @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnCancel = @__ctrl;
            @__ctrl.ID = "BtnCancel";
            @__ctrl.Text = "重  置";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlBtnRestart() {
            global::Fetch.WebControls.TextButton @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnRestart = @__ctrl;
            @__ctrl.ID = "BtnRestart";
            @__ctrl.Text = "其  它";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The finish button uses the same sendXml() guard as the save button.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnFinish() {
            global::Fetch.WebControls.TextButton @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnFinish = @__ctrl;
            @__ctrl.ID = "BtnFinish";
            @__ctrl.Text = "完  成";
            @__ctrl.ClientScript = "if(!sendXml())return;";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl attaches the user control to this page and builds its own
        /// control tree before its ID is set and before it is added to the form.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlMultiFormModule1() {
            global::ASPX.datamodi.multiformmodule_ascx @__ctrl = new global::ASPX.datamodi.multiformmodule_ascx();
            this.MultiFormModule1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "MultiFormModule1";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This markup comes from the resource at offset 0 with length 363. The true argument
            // marks the chunk as ASCII-only. The chunk opens the table structure that later
            // literals in this method close.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 363, true));
            global::System.Web.UI.Control @__ctrl1;
            @__ctrl1 = this.__BuildControlLblFormName();
            @__parser.AddParsedSubObject(@__ctrl1);
            // This literal closes the title cell and opens the right-aligned cell that holds the
            // buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t<td style=\"PADDING-RIGHT:4px;PADDING-LEFT:4px;WIDTH:50" +
                        "%\" align=\"right\" valign=\"middle\">\r\n\t\t\t\t\t\t\t"));
            global::System.Web.UI.Control @__ctrl2;
            @__ctrl2 = this.__BuildControlBtnSave();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            global::System.Web.UI.Control @__ctrl3;
            @__ctrl3 = this.__BuildControlBtnCancel();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            global::System.Web.UI.Control @__ctrl4;
            @__ctrl4 = this.__BuildControlBtnRestart();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            global::System.Web.UI.Control @__ctrl5;
            @__ctrl5 = this.__BuildControlBtnFinish();
            @__parser.AddParsedSubObject(@__ctrl5);
            // The content cell tdContent spans both columns at full width and height and hosts the
            // user control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t<td id=tdContent style=\"PADDING-RIGHT: 4px; PADDING-LEFT: 4px; PADDING-BOTTOM: 6px\" width=\"100%\" height=\"100%\" colspan=\"2\">"));
            global::System.Web.UI.Control @__ctrl6;
            @__ctrl6 = this.__BuildControlMultiFormModule1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t</table>\r\n\t\t\t</div>\r\n\t" +
                        "\t\t</td></tr>\r\n\t\t\t</table>\r\n\t\t"));
            return @__ctrl;
        }
        
        private void @__BuildControlTree(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This chunk starts where the form's chunk ends: 363+653=1016, which matches the size
            // given to SetStringResourcePointer.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(363, 653, false));
            global::System.Web.UI.Control @__ctrl1;
            @__ctrl1 = this.__BuildControlForm1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        protected override void FrameworkInitialize() {
            // The pointer has to be set before __BuildControlTree, because both resource literals
            // read from it.
            this.SetStringResourcePointer(global::ASPX.datamodi.multidatamodiform_aspx.@__stringResource, 1016);
            this.@__BuildControlTree(this);
            this.FileDependencies = global::ASPX.datamodi.multidatamodiform_aspx.@__fileDependencies;
            // View state is signed, and on postback it is validated against that signature.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed constant for this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return -498846787;
        }
        
        /// <summary>
        /// Stays false until the first constructor call has filled the static fields.
        /// </summary>
        private static bool @__initialized = false;
    }
}
