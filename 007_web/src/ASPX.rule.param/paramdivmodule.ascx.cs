/*
 * Builds the control tree of a pop-up editor for a value and a name: a full-size, absolutely
 * positioned table holding an iframe and a hidden panel, both 357 by 147 pixels. The panel holds
 * value and name text boxes, a required-field check on the value box, and OK and Cancel buttons.
 * Each of these is also stored in an inherited field of the same name. As in the list pop-up, the
 * string resource is loaded once per type, and FrameworkInitialize must point to it before the
 * tree is built, because one literal inside the panel reads from it.
 */
namespace ASPX.rule.param
{
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;

	using Fetch.WebControls;

	using Salary.Purview;
	using Salary.Common;
	using Salary.Rule;

	using WebApp.Web.Compilation.Runtime;

	/// <summary>
	///		栏目值编辑弹出窗口。
	/// </summary>
	public class paramdivmodule_ascx:Salary.Web.Rule.Param.ParamDivModule
	{
		private static object stringResource;
		private static bool initialized = false;

		public paramdivmodule_ascx()
		{
			if (!initialized)
			{
				stringResource = CompiledControlManager.ReadStringResource(typeof(paramdivmodule_ascx), 3771, 241);
				initialized = true;
			}
		}

		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		public override string TemplateSourceDirectory
		{
			get { return RuntimeUtils.GetFullVirtualPath("Rule/Param"); }
		}

		protected override void FrameworkInitialize()
		{
			SetStringResourcePointer(stringResource, 366);
			BuildControlTree();
		}

		private void BuildControlTree()
		{
			IParserAccessor parser = this;
			// The outer table fills the hosting area at z-index 1000, above the frame and panel at
			// 400.
			parser.AddParsedSubObject(new LiteralControl("\r\n<table width=\"100%\" height=\"100%\" style=\"Z-INDEX: 1000; LEFT: 0px; WIDTH: 100%; POSITION: absolute; TOP: 0px; HEIGHT: 100%\">\r\n<tr>\r\n<td>\r\n"));
			parser.AddParsedSubObject(BuildParentFrame());
			parser.AddParsedSubObject(new LiteralControl("\r\n"));
			parser.AddParsedSubObject(BuildMainPanel());
			parser.AddParsedSubObject(new LiteralControl("\r\n</td>\r\n</tr>\r\n</table>"));
		}

		private HtmlGenericControl BuildParentFrame()
		{
			HtmlGenericControl frame = new HtmlGenericControl("iframe");
			ifr_DivParent = frame;
			frame.ID = "ifr_DivParent";
			frame.Attributes["style"] = "Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent";
			frame.Attributes["marginWidth"] = "0";
			frame.Attributes["marginHeight"] = "0";
			frame.Attributes["src"] = "about:blank";
			frame.Attributes["frameBorder"] = "no";
			frame.Attributes["noResize"] = "";
			frame.Attributes["width"] = "357";
			frame.Attributes["scrolling"] = "no";
			frame.Attributes["height"] = "147";
			return frame;
		}

		private System.Web.UI.WebControls.Panel BuildMainPanel()
		{
			System.Web.UI.WebControls.Panel panel = new System.Web.UI.WebControls.Panel();
			PnlMain = panel;
			panel.ID = "PnlMain";
			panel.Attributes["style"] = "DISPLAY: block; Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent";
			panel.Height = Unit.Pixel(147);
			panel.Width = Unit.Pixel(357);

			IParserAccessor parser = panel;
			// The PopWin DIV opened here is closed by the last literal added to the panel, so
			// every control added between them renders inside it.
			parser.AddParsedSubObject(new LiteralControl("\r\n\t<DIV class=\"PopWin\" style=\"Z-INDEX: 400; WIDTH: 100%; POSITION: relative; HEIGHT: 100%; BACKGROUND-COLOR: #e0e0e0\"\r\n\t\tMS_POSITIONING=\"GridLayout\">\r\n\t\t"));
			parser.AddParsedSubObject(BuildScaleValueBox());
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
			parser.AddParsedSubObject(BuildScaleNameBox());
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 366, false));
			parser.AddParsedSubObject(BuildScaleValueValidator());
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
			parser.AddParsedSubObject(BuildOkButton());
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
			parser.AddParsedSubObject(BuildCancelButton());
			parser.AddParsedSubObject(new LiteralControl("</DIV>\r\n"));
			return panel;
		}

		private System.Web.UI.WebControls.TextBox BuildScaleValueBox()
		{
			System.Web.UI.WebControls.TextBox box = new System.Web.UI.WebControls.TextBox();
			TbScaleValue = box;
			box.ID = "TbScaleValue";
			// The controls inside the panel are placed at fixed pixel offsets within the
			// relatively positioned DIV.
			box.Attributes["style"] = "Z-INDEX: 102; LEFT: 145px; POSITION: absolute; TOP: 24px";
			box.Width = Unit.Pixel(104);
			return box;
		}

		private System.Web.UI.WebControls.TextBox BuildScaleNameBox()
		{
			System.Web.UI.WebControls.TextBox box = new System.Web.UI.WebControls.TextBox();
			TbScaleName = box;
			box.ID = "TbScaleName";
			box.Attributes["style"] = "Z-INDEX: 103; LEFT: 145px; POSITION: absolute; TOP: 64px";
			return box;
		}

		private RequiredFieldValidator BuildScaleValueValidator()
		{
			RequiredFieldValidator validator = new RequiredFieldValidator();
			RequiredFieldValidator2 = validator;
			validator.ID = "RequiredFieldValidator2";
			validator.Attributes["style"] = "Z-INDEX: 104; LEFT: 265px; POSITION: absolute; TOP: 28px";
			validator.Width = Unit.Pixel(113);
			// This must equal the ID set in BuildScaleValueBox; otherwise the validator cannot
			// find the text box it checks.
			validator.ControlToValidate = "TbScaleValue";
			validator.ErrorMessage = "栏目值是必需的";
			// With client script off, an empty value is caught only on the server after postback,
			// so Page.IsValid is the place to see the result.
			validator.EnableClientScript = false;
			return validator;
		}

		private TextButton BuildOkButton()
		{
			TextButton okButton = new TextButton();
			BtnOk = okButton;
			okButton.ID = "BtnOk";
			okButton.Attributes["style"] = "Z-INDEX: 106; LEFT: 42px; POSITION: absolute; TOP: 112px; TEXT-ALIGN: center";
			okButton.Width = Unit.Pixel(84);
			okButton.Text = "确认";
			return okButton;
		}

		private TextButton BuildCancelButton()
		{
			TextButton cancelButton = new TextButton();
			BtnCancel = cancelButton;
			cancelButton.ID = "BtnCancel";
			cancelButton.Attributes["style"] = "Z-INDEX: 107; LEFT: 204px; POSITION: absolute; TOP: 112px; TEXT-ALIGN: center";
			cancelButton.Width = Unit.Pixel(84);
			cancelButton.Text = "取消";
			return cancelButton;
		}
	}
}
