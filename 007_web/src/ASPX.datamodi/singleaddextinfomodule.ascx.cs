/*
 * Builds the control tree of a user control on top of SingleAddExtInfoModule: an editable data
 * grid with Save, Reset, Modify and Delete buttons. FrameworkInitialize points the control at a
 * string resource and then __BuildControlTree appends markup and server controls in page order.
 * Each __BuildControl* helper also assigns the matching inherited field, such as BtnModi or
 * TblData, so the base class can use it. Static text between controls is partly inline and partly
 * back-to-back slices of the resource, which the constructor reads once per type. DataIsland and
 * DataIslandBlank are wrapped in the XML elements Data and DataBlank, and TxtXml is a hidden form
 * field.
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

    /// <summary>
    /// The inherited fields TxtXml, BtnSave, BtnReset, BtnModi, BtnDel, TblDataTitle, TblData,
    /// DataIsland and DataIslandBlank are assigned here only while FrameworkInitialize runs.
    /// </summary>
    [CompilerGlobalScope]
    public class singleaddextinfomodule_ascx : SingleAddExtInfoModule
    {


		/// <summary>
		/// Returning false stops ASP.NET from binding handlers like Page_Load by name, so handlers
		/// must be attached explicitly.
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
                // Reports the DataModi folder as the template directory ASP.NET uses to resolve
                // relative URLs for this control.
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
            // ID and Name are both TxtXml, so the posted form key matches the control ID.
            __ctrl.Name = "TxtXml";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnSave()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnSave = __ctrl;
            // The script stops if sendXml() is falsy; __DataModied is cleared only after sendXml
            // succeeds.
            __ctrl.ClientScript = "if(!sendXml())return;__DataModied=false;";
            __ctrl.ID = "BtnSave";
            __ctrl.Attributes["style"] = "TEXT-ALIGN: center";
            // InvariantCulture parsing keeps the 22 by 38 pixel size the same under any server
            // culture.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("38px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Caption 保存 means Save.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnReset()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnReset = __ctrl;
            __ctrl.ID = "BtnReset";
            __ctrl.Attributes["style"] = "TEXT-ALIGN: center";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("38px", System.Globalization.CultureInfo.InvariantCulture);
            // Reset calls accept(), then asks "确认要放弃修改？" (discard the changes?) only when
            // __DataModied is set. Cancelling stops without submitting. Otherwise it clears the
            // flag and submits Form1, so unsaved edits are dropped after confirmation.
            __ctrl.ClientScript = "accept();if(__DataModied){if(!window.confirm(\'确认要放弃修改？\'))return;};__DataModied=false;Form1.submit();return;";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("重置"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnModi()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnModi = __ctrl;
            __ctrl.ID = "BtnModi";
            __ctrl.Attributes["style"] = "TEXT-ALIGN: center";
            // Unlike Save and Reset, Modify has no ClientScript set here, so any client behaviour
            // for it is not defined by this builder.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("38px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Caption 修改 means Modify.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("修改"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnDel()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnDel = __ctrl;
            __ctrl.ID = "BtnDel";
            __ctrl.Attributes["style"] = "TEXT-ALIGN: center";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("38px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Caption 删除 means Delete; as with Modify, no ClientScript is set for this button
            // here.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("删除"));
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
            // Border is rendered as a raw HTML attribute with the value written as is.
            __ctrl.Attributes["Border"] = "0";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTblData()
        {
            System.Web.UI.WebControls.Table __ctrl;
            __ctrl = new System.Web.UI.WebControls.Table();
            this.TblData = __ctrl;
            __ctrl.Attributes["name"] = "TblData";
            __ctrl.ID = "TblData";
            // Clicking the data table sets keyenterEnable and calls setFocus() on the client.
            __ctrl.Attributes["onclick"] = "keyenterEnable=true;setFocus();";
            __ctrl.CellPadding = 0;
            __ctrl.CellSpacing = 0;
            __ctrl.Attributes["Border"] = "0";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlDataIsland()
        {
            System.Web.UI.WebControls.Literal __ctrl;
            __ctrl = new System.Web.UI.WebControls.Literal();
            this.DataIsland = __ctrl;
            __ctrl.ID = "DataIsland";
            // View state is off, so the XML island content does not survive a postback and must be
            // set each request.
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlDataIslandBlank()
        {
            System.Web.UI.WebControls.Literal __ctrl;
            __ctrl = new System.Web.UI.WebControls.Literal();
            this.DataIslandBlank = __ctrl;
            __ctrl.ID = "DataIslandBlank";
            // Holds the DataBlank island content, also without view state.
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The stylesheet path is plain markup and is not rewritten by the server.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"../css/CommonTable.css\" rel=\"STYLESHEET\">\r\n"));
            System.Web.UI.Control __ctrl1 = this.__BuildControlTxtXml();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl1)));
            // Each resource slice starts where the last ended: 0+598=598, 598+555=1153,
            // 1153+270=1423. This order must match the resource text.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 598, true));
            System.Web.UI.Control __ctrl2 = this.__BuildControlBtnSave();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl2)));
            // Save and Reset are written back to back; whitespace comes only before Modify and
            // Delete.
            System.Web.UI.Control __ctrl3 = this.__BuildControlBtnReset();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl3)));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            System.Web.UI.Control __ctrl4 = this.__BuildControlBtnModi();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl4)));
            System.Web.UI.Control __ctrl5 = this.__BuildControlBtnDel();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl5)));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(598, 555, true));
            System.Web.UI.Control __ctrl6 = this.__BuildControlTblDataTitle();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl6)));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1153, 270, true));
            System.Web.UI.Control __ctrl7 = this.__BuildControlTblData();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl7)));
            // This literal closes the layout tables opened in the resource text and opens the Data
            // XML element around DataIsland.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t</TD>\r\n\t\t<TD style=\"WIDTH: 4px\"></TD>\r\n\t</TR>\r\n</TABLE>\r\n<XML id=\"Data\">\r\n\t"));
            System.Web.UI.Control __ctrl8 = this.__BuildControlDataIsland();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl8)));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</XML><XML id=\"DataBlank\">\r\n\t"));
            System.Web.UI.Control __ctrl9 = this.__BuildControlDataIslandBlank();
            __parser.AddParsedSubObject(((System.Web.UI.Control)(__ctrl9)));
            // The last slice ends at 1423+2938=4361, the bound passed to SetStringResourcePointer,
            // so the slices cover the resource exactly.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1423, 2938, false));
        }
        
        protected override void FrameworkInitialize()
        {
            // The pointer must be set before __BuildControlTree, because
            // CreateResourceBasedLiteralControl reads from it.
            base.SetStringResourcePointer(singleaddextinfomodule_ascx.__stringResource, 4361);
            this.__BuildControlTree(this);
        }

        /// <summary>
        /// Once set to true, it stays true for the life of the type.
        /// </summary>
        private static bool __initialized = false;

        /// <summary>
        /// Holds the resource read by the first constructor; every later instance reuses it.
        /// </summary>
        private static object __stringResource;

         public singleaddextinfomodule_ascx()
        {
            // Only the first instance reads the resource; later constructors skip this block.
            if ((singleaddextinfomodule_ascx.__initialized == false))
            {
                singleaddextinfomodule_ascx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(singleaddextinfomodule_ascx), 3771, 184);
                singleaddextinfomodule_ascx.__initialized = true;
            }
        }
    }
}
