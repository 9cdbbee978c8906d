/*
 * Builds the control tree for a form that edits rows in the browser. It holds a hidden TxtXml
 * input, the header table TblDataTitle, the data table TblData, 插入/删除 and 保存/重置 buttons, and two
 * XML elements, Data and DataBlank, whose contents come from the DataIsland and DataIslandBlank
 * literals. TblData's dataSrc points at the Data element, and the buttons carry the client script
 * texts insertRow, delRow and sendXml. TableBuild.js and format.vbs load at the end of the form.
 * As on the edit form page, the first constructor fills the statics, and FrameworkInitialize sets
 * the resource pointer before building the tree.
 */
using System.Web.SessionState;

namespace ASPX.datamodi {
    /// <summary>
    /// 页面类。
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class extinfoform_aspx : Salary.Web.DataModi.ExtInfoForm, IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by all instances. The first constructor fills it, and FrameworkInitialize passes
        /// it to SetStringResourcePointer.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Set true only after both statics are assigned, so a failed first read is retried by the
        /// next instance.
        /// </summary>
        private static bool __initialized = false;

        private static System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// The dependency list here holds only the page's own markup file.
        /// </summary>
        public extinfoform_aspx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(extinfoform_aspx), 3771, 166);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\DataModi\\ExtInfoForm.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // 30,000,000 seconds is about 347 days, so in effect requests to this page are not
            // timed out. This is set on every instance.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false means page handlers are not attached by method name, so they must be
        /// attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }

        /// <summary>
        /// Creates TxtXml. Its Name is set equal to its ID, so the value posted with the form
        /// arrives under the key TxtXml.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTxtXml() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.TxtXml = @__ctrl;
            @__ctrl.ID = "TxtXml";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("type", "hidden");
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl1;
            @__ctrl1 = @__ctrl;
            @__ctrl1.Name = "TxtXml";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates TblDataTitle with zero padding, zero spacing and no border. No rows are added
        /// here, so it renders empty unless rows are added elsewhere.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTblDataTitle() {
            global::System.Web.UI.WebControls.Table @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Table();
            this.TblDataTitle = @__ctrl;
            @__ctrl.ID = "TblDataTitle";
            global::System.Web.UI.WebControls.Table @__ctrl1;
            @__ctrl1 = @__ctrl;
            @__ctrl1.CellPadding = 0;
            global::System.Web.UI.WebControls.Table @__ctrl2;
            @__ctrl2 = @__ctrl;
            @__ctrl2.CellSpacing = 0;
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("Border", "0");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates TblData. The dataSrc "#Data" attribute names the XML element with id Data that
        /// Form1 writes further down. The onclick attribute sets keyenterEnable and calls setFocus.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTblData() {
            global::System.Web.UI.WebControls.Table @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Table();
            this.TblData = @__ctrl;
            @__ctrl.ID = "TblData";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("dataSrc", "#Data");
            global::System.Web.UI.IAttributeAccessor @__tmp0;
            @__tmp0 = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp0.SetAttribute("onclick", "keyenterEnable=true;setFocus();");
            global::System.Web.UI.WebControls.Table @__ctrl1;
            @__ctrl1 = @__ctrl;
            @__ctrl1.CellPadding = 0;
            global::System.Web.UI.WebControls.Table @__ctrl2;
            @__ctrl2 = @__ctrl;
            @__ctrl2.CellSpacing = 0;
            global::System.Web.UI.IAttributeAccessor @__tmp1;
            @__tmp1 = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp1.SetAttribute("Border", "0");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates BtnInsert at 38×22px with centred text. Its ClientScript is the text
        /// insertRow();return.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnInsert() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnInsert = @__ctrl;
            @__ctrl.ID = "BtnInsert";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("style", "TEXT-ALIGN: center");
            Fetch.WebControls.TextButton @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Height = @__unit;
            Fetch.WebControls.TextButton @__ctrl2;
            @__ctrl2 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit0;
            @__unit0 = global::System.Web.UI.WebControls.Unit.Parse("38px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl2.Width = @__unit0;
            Fetch.WebControls.TextButton @__ctrl3;
            @__ctrl3 = @__ctrl;
            @__ctrl3.ClientScript = "insertRow();return";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The caption is added as a child literal, not through a Text property.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("插入"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates BtnDelete with the same size as BtnInsert; its ClientScript is delRow();return
        /// and its caption 删除 is a child literal.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnDelete() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnDelete = @__ctrl;
            @__ctrl.ID = "BtnDelete";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("style", "TEXT-ALIGN: center");
            Fetch.WebControls.TextButton @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Height = @__unit;
            Fetch.WebControls.TextButton @__ctrl2;
            @__ctrl2 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit0;
            @__unit0 = global::System.Web.UI.WebControls.Unit.Parse("38px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl2.Width = @__unit0;
            Fetch.WebControls.TextButton @__ctrl3;
            @__ctrl3 = @__ctrl;
            @__ctrl3.ClientScript = "delRow();return";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("删除"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates BtnSave with ClientScript sendXml(). Setting ClientScript before ID does not
        /// matter, since both are plain property assignments.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnSave() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnSave = @__ctrl;
            Fetch.WebControls.TextButton @__ctrl1;
            @__ctrl1 = @__ctrl;
            @__ctrl1.ClientScript = "sendXml()";
            Fetch.WebControls.TextButton @__ctrl2;
            @__ctrl2 = @__ctrl;
            @__ctrl2.ID = "BtnSave";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("style", "TEXT-ALIGN: center");
            Fetch.WebControls.TextButton @__ctrl3;
            @__ctrl3 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl3.Height = @__unit;
            Fetch.WebControls.TextButton @__ctrl4;
            @__ctrl4 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit0;
            @__unit0 = global::System.Web.UI.WebControls.Unit.Parse("38px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl4.Width = @__unit0;
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates BtnReset with the same size and alignment as the other buttons, but it sets no
        /// ClientScript; its caption is 重置.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnReset() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnReset = @__ctrl;
            @__ctrl.ID = "BtnReset";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("style", "TEXT-ALIGN: center");
            Fetch.WebControls.TextButton @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Height = @__unit;
            Fetch.WebControls.TextButton @__ctrl2;
            @__ctrl2 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit0;
            @__unit0 = global::System.Web.UI.WebControls.Unit.Parse("38px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl2.Width = @__unit0;
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("重置"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates DataIsland, the content of the Data XML element. With view state off, its text
        /// is not carried across postbacks, so any request that should render data must set it
        /// again; otherwise the Data element is empty.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDataIsland() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.DataIsland = @__ctrl;
            @__ctrl.ID = "DataIsland";
            global::System.Web.UI.WebControls.Literal @__ctrl1;
            @__ctrl1 = @__ctrl;
            @__ctrl1.EnableViewState = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates DataIslandBlank, the content of the DataBlank XML element. It has the same view
        /// state rule as DataIsland.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDataIslandBlank() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.DataIslandBlank = @__ctrl;
            @__ctrl.ID = "DataIslandBlank";
            global::System.Web.UI.WebControls.Literal @__ctrl1;
            @__ctrl1 = @__ctrl;
            @__ctrl1.EnableViewState = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates Form1, which posts back. Children are added in render order: TxtXml, both
        /// tables, the four buttons, both XML elements, then the script tags.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlTxtXml();
            @__parser.AddParsedSubObject(this.TxtXml);
            // The slices (0, 564) and (564, 306) are consecutive and end at 564+306=870, where the
            // page's outer slice begins.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 564, true));
            this.__BuildControlTblDataTitle();
            @__parser.AddParsedSubObject(this.TblDataTitle);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(564, 306, true));
            this.__BuildControlTblData();
            @__parser.AddParsedSubObject(this.TblData);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t</table>\r\n\t\t\t\t\t</TD>\r\n\t\t\t\t\t<TD style=\"WIDTH: 4px\"></TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<TR height=\"25\">\r\n\t\t\t\t\t<TD style=\"WIDTH: 4px\" height=\"25\"></TD>\r\n\t\t\t\t\t<TD valign=\"top\">"));
            this.__BuildControlBtnInsert();
            @__parser.AddParsedSubObject(this.BtnInsert);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            this.__BuildControlBtnDelete();
            @__parser.AddParsedSubObject(this.BtnDelete);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t<TD align=\"right\" valign=\"top\">"));
            this.__BuildControlBtnSave();
            @__parser.AddParsedSubObject(this.BtnSave);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            this.__BuildControlBtnReset();
            @__parser.AddParsedSubObject(this.BtnReset);
            // The inline literal opens the Data XML element, so DataIsland's text becomes the
            // element's content.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t<TD style=\"WIDTH: 4px\"></TD>\r\n\t\t\t\t</TR>\r\n\t\t\t</TABLE>\r\n\t\t\t<XML id=\"Data\">\r\n\t\t\t\t"));
            this.__BuildControlDataIsland();
            @__parser.AddParsedSubObject(this.DataIsland);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</XML><XML id=\"DataBlank\">\r\n\t\t\t\t"));
            this.__BuildControlDataIslandBlank();
            @__parser.AddParsedSubObject(this.DataIslandBlank);
            // The script tags come after both XML elements, so the elements are already in the
            // markup when the scripts load.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</XML>\r\n\t\t\t<script language=\"javascript\" src=\"../aspnet_client/Fetch/TableBuild.js\"></script>\r\n\t\t\t<script language=\"vbscript\" src=\"../aspnet_client/Fetch/format.vbs\"></script>\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page root: resource slice (870, 2049), then Form1, then an inline literal
        /// that closes the body and html tags.
        /// </summary>
        private void __BuildControlTree(global::System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(870, 2049, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// The value 2919 equals 870+2049, the end of the outer slice, and the pointer is set
        /// before the tree reads any slice.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(extinfoform_aspx.__stringResource, 2919);
            this.__BuildControlTree(this);
            this.FileDependencies = extinfoform_aspx.__fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed constant that identifies this page class to the page framework, for
        /// example when it checks view state on postback.
        /// </summary>
        public override int GetTypeHashCode() {
            return -481551192;
        }
    }
}
