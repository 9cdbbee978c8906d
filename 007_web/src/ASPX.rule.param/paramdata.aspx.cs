/*
 * Builds the control tree of a web page that shows a parameter data grid with a toolbar, hidden
 * fields, a title label, a time user control and four layout tables inside a single posted form.
 * The first constructor call loads a shared string resource. FrameworkInitialize then points the
 * page at that resource before BuildControlTree runs, because the page's fixed markup is cut from
 * it by offset and length. BuildForm1 creates each control, stores it in its page field and
 * appends it between literal markup fragments. The order of appends therefore sets the order of
 * the rendered HTML.
 */
namespace ASPX.rule.param
{
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Infragistics.WebUI.UltraWebListbar;
	using Salary.Common;
	using Salary.Web;
	using Jordao.MasterPages;

	/// <summary>
	/// 参数数据页面。
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class paramdata_aspx : Salary.Web.Rule.Param.ParamData, System.Web.SessionState.IRequiresSessionState
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// Shared by all instances; holds the resource that the literal fragments are read from.
		/// </summary>
		private static object stringResource;
		private static bool initialized = false;

		public paramdata_aspx() : base()
		{
			// The static flag means only the first instance reads the resource; every later
			// instance reuses the cached object.
			if (!initialized)
			{
				stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(paramdata_aspx), 3771, 235);
				initialized = true;
			}
			// ScriptTimeout is in seconds, so this gives requests for this page a very long
			// execution limit.
			Server.ScriptTimeout = 30000000;
		}

		/// <summary>
		/// Returning false stops ASP.NET from binding handlers such as Page_Load to page events by
		/// method name.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		public override string TemplateSourceDirectory
		{
			// ASP.NET uses this directory to resolve relative URLs of child controls against the
			// "Rule/Param" folder.
			get { return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule/Param"); }
		}

		protected override void FrameworkInitialize()
		{
			// Must run before BuildControlTree, which reads fragments from this resource. The
			// ranges read are contiguous, 0+458=458, 458+340=798 and so on up to 2961+4063=7024,
			// which is the figure passed here.
			SetStringResourcePointer(stringResource, 7024);
			BuildControlTree(this);
			// Set after the tree is built so posted view state is checked against its MAC.
			EnableViewStateMac = true;
		}

		public override int GetTypeHashCode()
		{
			// A fixed value, so every instance of this page reports the same type hash.
			return -1613815921;
		}

		private Fetch.WebControls.ToolBarSeparation CreateSeparation(string id)
		{
			Fetch.WebControls.ToolBarSeparation separation = new Fetch.WebControls.ToolBarSeparation();
			separation.ID = id;
			return separation;
		}

		/// <summary>
		/// Gives every toolbar button the same CSS class so they share one style; callers add
		/// tooltips or scripts afterwards.
		/// </summary>
		private Fetch.WebControls.ImageTextButton CreateImageTextButton(string id, string imageUrl, string text)
		{
			Fetch.WebControls.ImageTextButton button = new Fetch.WebControls.ImageTextButton();
			button.ID = id;
			button.CssClass = "btnImgInToolBar";
			button.ImageUrl = imageUrl;
			button.Text = text;
			return button;
		}

		private System.Web.UI.HtmlControls.HtmlInputHidden CreateHidden(string id)
		{
			System.Web.UI.HtmlControls.HtmlInputHidden hidden = new System.Web.UI.HtmlControls.HtmlInputHidden();
			hidden.ID = id;
			((System.Web.UI.IAttributeAccessor)hidden).SetAttribute("type", "hidden");
			// Setting Name to the ID makes the posted form key match the control ID.
			hidden.Name = id;
			return hidden;
		}

		private System.Web.UI.WebControls.Table CreateTable(string id)
		{
			System.Web.UI.WebControls.Table table = new System.Web.UI.WebControls.Table();
			table.ID = id;
			// Parsing with InvariantCulture keeps the unit string from depending on the server's
			// locale; the zero padding and spacing keep the cells of the key and data tables
			// aligned.
			table.BorderWidth = Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
			table.CellPadding = 0;
			table.CellSpacing = 0;
			return table;
		}

		private System.Web.UI.HtmlControls.HtmlForm BuildForm1()
		{
			System.Web.UI.HtmlControls.HtmlForm form = new System.Web.UI.HtmlControls.HtmlForm();
			// The Form1 field is assigned before any children are added, so it refers to this form
			// for the rest of the build.
			Form1 = form;
			form.ID = "Form1";
			form.Method = "post";
			System.Web.UI.IParserAccessor parser = form;
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 458, true));

			ToolBarSeparation1 = CreateSeparation("ToolBarSeparation1");
			parser.AddParsedSubObject(ToolBarSeparation1);

			Fetch.WebControls.ImageTextButton saveButton = CreateImageTextButton("BtnSave", "/images/save.png", "保存");
			saveButton.ToolTip = "保存";
			// ClientScript runs sendXml() in the browser when the button is clicked.
			saveButton.ClientScript = "sendXml();";
			BtnSave = saveButton;
			parser.AddParsedSubObject(BtnSave);

			Fetch.WebControls.ImageButton saveAsButton = new Fetch.WebControls.ImageButton();
			saveAsButton.ID = "BtnSaveAs";
			saveAsButton.ToolTip = "另存为";
			saveAsButton.CssClass = "btnImgInToolBar";
			saveAsButton.ImageUrl = "/images/saveas.png";
			BtnSaveAs = saveAsButton;
			parser.AddParsedSubObject(BtnSaveAs);

			BtnNew = CreateImageTextButton("BtnNew", "/images/new.gif", "新建");
			parser.AddParsedSubObject(BtnNew);

			BtnDelete = CreateImageTextButton("BtnDelete", "/images/delete2.gif", "删除");
			parser.AddParsedSubObject(BtnDelete);

			ToolBarSeparation3 = CreateSeparation("ToolBarSeparation3");
			parser.AddParsedSubObject(ToolBarSeparation3);

			btnDefine = CreateImageTextButton("btnDefine", "/images/hammer.gif", "表定义");
			parser.AddParsedSubObject(btnDefine);

			ToolBarSeparation2 = CreateSeparation("ToolBarSeparation2");
			parser.AddParsedSubObject(ToolBarSeparation2);

			Imagetextbutton1 = CreateImageTextButton("Imagetextbutton1", "/images/excel1.gif", "导出电子表");
			parser.AddParsedSubObject(Imagetextbutton1);

			Fetch.WebControls.ImageTextButton importButton = CreateImageTextButton("Imagetextbutton2", "/images/excel.gif", "导入电子表");
			// sendXml() runs only if readexcel() returns a true value; otherwise the handler
			// returns early.
			importButton.ClientScript = "if(!readexcel())return;sendXml();";
			Imagetextbutton2 = importButton;
			parser.AddParsedSubObject(Imagetextbutton2);

			Fetch.WebControls.ImageTextButton returnButton = CreateImageTextButton("ItbReturn", "/images/export.gif", "返回");
			// The return button is built but starts hidden; it does not render until something
			// sets Visible to true.
			returnButton.Visible = false;
			ItbReturn = returnButton;
			parser.AddParsedSubObject(ItbReturn);

			Toolbarseparation4 = CreateSeparation("Toolbarseparation4");
			parser.AddParsedSubObject(Toolbarseparation4);
			parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));

			Fetch.WebControls.TextButton exportButton = new Fetch.WebControls.TextButton();
			exportButton.ID = "btnExport";
			exportButton.CssClass = "btnImgInToolBar";
			exportButton.Text = "版本";
			((System.Web.UI.IParserAccessor)exportButton).AddParsedSubObject(new System.Web.UI.LiteralControl("导出"));
			btnExport = exportButton;
			parser.AddParsedSubObject(btnExport);
			// This literal is emitted right after the export button, so it closes markup that an
			// earlier fragment opened.
			parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</SPAN>"));

			TxtNamedId = CreateHidden("TxtNamedId");
			parser.AddParsedSubObject(TxtNamedId);
			parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

			TxtParamId = CreateHidden("TxtParamId");
			parser.AddParsedSubObject(TxtParamId);

			TxtXml = CreateHidden("TxtXml");
			parser.AddParsedSubObject(TxtXml);
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(458, 340, true));

			System.Web.UI.WebControls.Label titleLabel = new System.Web.UI.WebControls.Label();
			titleLabel.ID = "Label1";
			titleLabel.CssClass = "TitleText";
			Label1 = titleLabel;
			parser.AddParsedSubObject(Label1);
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(798, 425, true));

			ASPX.common.time.timemodule_ascx timeModule = new ASPX.common.time.timemodule_ascx();
			TimeModule1 = timeModule;
			// The user control is initialized against this page before its ID and position are set
			// and before it joins the form.
			timeModule.InitializeAsUserControl(Page);
			timeModule.ID = "TimeModule1";
			timeModule.Top = "0px";
			timeModule.Left = "0px";
			parser.AddParsedSubObject(TimeModule1);
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(1223, 519, true));

			System.Web.UI.WebControls.Table keyTitleTable = CreateTable("TblKeyTitle");
			// Only the key title table is stretched to fill its cell; the other tables keep their
			// natural size.
			keyTitleTable.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			keyTitleTable.Height = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			TblKeyTitle = keyTitleTable;
			parser.AddParsedSubObject(TblKeyTitle);
			parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t<td style=\"BORDER-TOP-STYLE: none; BORDER-RIGHT-STYLE: none; BORDER-LEFT-STYLE: none; BORDER-BOTTOM-STYLE: none\">\r\n\t\t\t\t\t\t\t\t\t\t<div id=\"PnlDataTitle\" style=\"OVERFLOW: hidden; HEIGHT: 100%\">"));

			TblDataTitle = CreateTable("TblDataTitle");
			parser.AddParsedSubObject(TblDataTitle);
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(1742, 305, true));

			TblKey = CreateTable("TblKey");
			parser.AddParsedSubObject(TblKey);
			// Scrolling the data panel copies its vertical offset to PnlKey and its horizontal
			// offset to PnlDataTitle, which keeps the key column and header aligned with the data.
			// It then calls showInputObj().
			parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t<td vAlign=\"top\" colSpan=\"2\" rowSpan=\"2\">\r\n\t\t\t\t\t\t\t\t\t\t<div id=\"PnlData\" style=\"OVERFLOW: scroll\" onscroll=\"PnlKey.scrollTop=this.scrollTop;PnlDataTitle.scrollLeft=this.scrollLeft;showInputObj();\">"));

			System.Web.UI.WebControls.Table dataTable = CreateTable("TblData");
			System.Web.UI.IAttributeAccessor dataAttributes = dataTable;
			// dataSrc binds the table in the browser to the element with id Data.
			dataAttributes.SetAttribute("dataSrc", "#Data");
			// A click on the data table sets keyenterEnable and calls setFocus() in client script.
			dataAttributes.SetAttribute("onclick", "keyenterEnable=true;setFocus();");
			TblData = dataTable;
			parser.AddParsedSubObject(TblData);
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(2047, 914, false));

			System.Web.UI.WebControls.Literal dataIsland = new System.Web.UI.WebControls.Literal();
			dataIsland.ID = "DataIsland";
			// With view state enabled, text assigned to this literal survives postbacks.
			dataIsland.EnableViewState = true;
			DataIsland = dataIsland;
			parser.AddParsedSubObject(DataIsland);
			// Closes the XML element that wraps DataIsland, so the literal's output becomes the
			// element's content. It then loads the formatting and table-building scripts.
			parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</XML>\r\n\t\t\t\t\t\t\t<script language=\"vbscript\" src=\"../../aspnet_client/Fetch/format.vbs\"></script>\r\n\t\t\t\t\t\t\t<script language=\"javascript\" src=\"../../aspnet_client/Fetch/TableBuild.js\"></script>\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t</TABLE>"));
			return form;
		}

		private void BuildControlTree(System.Web.UI.Control control)
		{
			System.Web.UI.IParserAccessor parser = control;
			// Page-level markup goes first and the form second, so the page text is not emitted in
			// resource-offset order; the fragment at 2961 precedes the form's fragments starting
			// at 0.
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(2961, 4063, false));
			parser.AddParsedSubObject(BuildForm1());
			parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}
	}
}
