/*
 * Builds the server-side control tree of a hidden pop-up form for editing one field: a name and an
 * alias text box, five drop-down lists, their captions, a title label, and four buttons. The
 * constructor loads a string resource once into static state that every instance shares.
 * FrameworkInitialize hands that resource to the base class and then builds the tree, because
 * parts of the markup are cut from it. Each Build method creates one control, stores it in the
 * matching member inherited from FieldEditModule, sets its ID, absolute position and size, and
 * returns it for the caller to add.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace ASPX.dataconfig
{
	using Salary.Common;
	using Salary.DataModi;
	using Salary.Purview;
	using Salary.Rule;
	using Salary.Web.DataConfig;

	/// <summary>
	///		字段编辑组件
	/// </summary>
	public class fieldeditmodule_ascx : Salary.Web.DataConfig.FieldEditModule
	{
		/// <summary>
		/// Shared by all instances and filled on the first construction only; later instances reuse
		/// the same object.
		/// </summary>
		private static object stringResource;
		/// <summary>
		/// Set to true right after stringResource is loaded, so later constructors skip the read.
		/// </summary>
		private static bool initialized = false;

		public fieldeditmodule_ascx()
		{
			// The check and the assignment are two separate steps, so the resource is read once
			// per type rather than once per control instance.
			if (!initialized)
			{
				stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(fieldeditmodule_ascx), 3771, 157);
				initialized = true;
			}
		}

		/// <summary>
		/// Returning false turns off wiring handlers to page events by their method names.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		/// <summary>
		/// Relative URLs in this control are resolved against the DataConfig folder, whatever page
		/// hosts it.
		/// </summary>
		public override string TemplateSourceDirectory
		{
			get { return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataConfig"); }
		}

		/// <summary>
		/// The pointer must be set before BuildControlTree, because
		/// CreateResourceBasedLiteralControl reads its markup from this resource.
		/// </summary>
		protected override void FrameworkInitialize()
		{
			SetStringResourcePointer(stringResource, 597);
			BuildControlTree();
		}

		/// <summary>
		/// Child order is render order. The closing literal ends a td, tr and table, so the
		/// resource-based literal added first must open them; changing either side alone leaves the
		/// HTML unbalanced.
		/// </summary>
		private void BuildControlTree()
		{
			Controls.Add(CreateResourceBasedLiteralControl(333, 264, true));
			Controls.Add(BuildIfrDivParent());
			Controls.Add(new LiteralControl("\r\n\t\t\t"));
			Controls.Add(BuildDivParent());
			Controls.Add(new LiteralControl("\r\n\t\t</td>\r\n\t</tr>\r\n</table>\r\n"));
		}

		/// <summary>
		/// The frame uses the same 573 by 280 pixel size as the DivParent panel and is likewise
		/// absolutely positioned and hidden. about:blank gives it an empty page instead of a real
		/// source.
		/// </summary>
		private Control BuildIfrDivParent()
		{
			HtmlGenericControl frame = new HtmlGenericControl("iframe");
			ifr_DivParent = frame;
			frame.ID = "ifr_DivParent";
			frame.Attributes["src"] = "about:blank";
			frame.Attributes["style"] = "VISIBILITY:hidden;POSITION:absolute;BACKGROUND-COLOR:transparent";
			frame.Attributes["frameborder"] = "no";
			frame.Attributes["scrolling"] = "no";
			frame.Attributes["width"] = "573";
			frame.Attributes["height"] = "280";
			frame.Attributes["noresize"] = "";
			frame.Attributes["marginheight"] = "0";
			frame.Attributes["marginwidth"] = "0";
			// The whitespace literal is the only child, so the frame has no fallback content.
			frame.Controls.Add(new LiteralControl("\r\n\t\t\t"));
			return frame;
		}

		/// <summary>
		/// Every control inside is positioned absolutely by its style. Source order therefore does
		/// not decide where a control appears; Z-INDEX decides which one covers another.
		/// </summary>
		private Control BuildDivParent()
		{
			Panel panel = new Panel();
			DivParent = panel;
			panel.ID = "DivParent";
			panel.Attributes["style"] = "DISPLAY: block; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent";
			panel.Height = Unit.Pixel(280);
			panel.Width = Unit.Pixel(573);
			panel.Font.Size = FontUnit.Point(10);
			// Opens the inner PopWin DIV, which is closed by the literal added last, after
			// BtnPurview. Any control added after that literal falls outside the pop-up box.
			panel.Controls.Add(new LiteralControl("\r\n      <DIV class=PopWin \r\n      style=\"Z-INDEX: 400; LEFT: 0px; WIDTH: 573px; CURSOR: default; POSITION: absolute; TOP: 0px; HEIGHT: 100%\" \r\n      MS_POSITIONING=\"GridLayout\">\r\n"));
			panel.Controls.Add(BuildTxtName());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildTxtAlias());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildDdlNullable());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildDdlUnique());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildDdlEnum());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildDdlTransferMode());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildDdlCompare());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildLblName());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildLblAlias());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildLblNullable());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildLblUnique());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildLblEnum());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildLblTransferMode());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildLblCompare());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildBtnOk());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildBtnCancel());
			// Pulls more markup from the shared resource between the buttons and the title; its
			// offset and length must stay within the resource passed in FrameworkInitialize.
			panel.Controls.Add(CreateResourceBasedLiteralControl(0, 333, true));
			panel.Controls.Add(BuildLblTitle());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildBtnStop());
			panel.Controls.Add(new LiteralControl("\r\n"));
			panel.Controls.Add(BuildBtnPurview());
			panel.Controls.Add(new LiteralControl("</DIV>\r\n\t\t\t"));
			return panel;
		}

		/// <summary>
		/// The form uses two columns. Left controls start at 103px and right ones near 380px, and
		/// the rows sit at about 79, 113, 145 and 177px from the top.
		/// </summary>
		private Control BuildTxtName()
		{
			TextBox textBox = new TextBox();
			TxtName = textBox;
			textBox.ID = "TxtName";
			// LblName spans 32 + 65 = 97px, which leaves a 6px gap before this box at 103px.
			textBox.Attributes["style"] = "Z-INDEX: 101; LEFT: 103px; POSITION: absolute; TOP: 79px";
			textBox.Width = Unit.Pixel(128);
			textBox.Height = Unit.Pixel(22);
			textBox.Attributes["DESIGNTIMEDRAGDROP"] = "19";
			return textBox;
		}

		private Control BuildTxtAlias()
		{
			TextBox textBox = new TextBox();
			TxtAlias = textBox;
			textBox.ID = "TxtAlias";
			// LblAlias spans 338 + 39 = 377px, so this box at 381px sits 4px to its right.
			textBox.Attributes["style"] = "Z-INDEX: 102; LEFT: 381px; POSITION: absolute; TOP: 81px";
			textBox.Width = Unit.Pixel(142);
			textBox.Height = Unit.Pixel(22);
			textBox.Attributes["DESIGNTIMEDRAGDROP"] = "20";
			return textBox;
		}

		/// <summary>
		/// The list is created empty; whatever fills its items works through DdlNullable.
		/// </summary>
		private Control BuildDdlNullable()
		{
			DropDownList list = new DropDownList();
			DdlNullable = list;
			list.ID = "DdlNullable";
			list.Attributes["style"] = "Z-INDEX: 103; LEFT: 103px; POSITION: absolute; TOP: 113px";
			list.Width = Unit.Pixel(128);
			list.Height = Unit.Pixel(22);
			list.Attributes["DESIGNTIMEDRAGDROP"] = "21";
			return list;
		}

		private Control BuildDdlUnique()
		{
			DropDownList list = new DropDownList();
			DdlUnique = list;
			list.ID = "DdlUnique";
			list.Attributes["style"] = "Z-INDEX: 104; LEFT: 381px; POSITION: absolute; TOP: 114px";
			list.Width = Unit.Pixel(142);
			list.Height = Unit.Pixel(22);
			list.Attributes["DESIGNTIMEDRAGDROP"] = "22";
			return list;
		}

		private Control BuildDdlEnum()
		{
			DropDownList list = new DropDownList();
			DdlEnum = list;
			list.ID = "DdlEnum";
			list.Attributes["style"] = "Z-INDEX: 106; LEFT: 103px; POSITION: absolute; TOP: 145px";
			list.Width = Unit.Pixel(128);
			list.Height = Unit.Pixel(22);
			list.Attributes["DESIGNTIMEDRAGDROP"] = "23";
			return list;
		}

		private Control BuildDdlTransferMode()
		{
			DropDownList list = new DropDownList();
			DdlTransferMode = list;
			list.ID = "DdlTransferMode";
			list.Attributes["style"] = "Z-INDEX: 107; LEFT: 380px; POSITION: absolute; TOP: 145px";
			list.Width = Unit.Pixel(142);
			list.Height = Unit.Pixel(22);
			list.Attributes["DESIGNTIMEDRAGDROP"] = "24";
			return list;
		}

		/// <summary>
		/// The only control on the fourth row, in the left column at 177px; the right column of
		/// that row is empty.
		/// </summary>
		private Control BuildDdlCompare()
		{
			DropDownList list = new DropDownList();
			DdlCompare = list;
			list.ID = "DdlCompare";
			list.Attributes["style"] = "Z-INDEX: 108; LEFT: 103px; POSITION: absolute; TOP: 177px";
			list.Width = Unit.Pixel(128);
			list.Height = Unit.Pixel(22);
			list.Attributes["DESIGNTIMEDRAGDROP"] = "25";
			return list;
		}

		private Control BuildLblName()
		{
			Label label = new Label();
			LblName = label;
			label.ID = "LblName";
			label.Attributes["style"] = "Z-INDEX: 109; LEFT: 32px; POSITION: absolute; TOP: 85px";
			label.Width = Unit.Pixel(65);
			label.Attributes["DESIGNTIMEDRAGDROP"] = "26";
			label.CssClass = "textStyleRight";
			label.Text = "项目名称：";
			return label;
		}

		private Control BuildLblAlias()
		{
			Label label = new Label();
			LblAlias = label;
			label.ID = "LblAlias";
			label.Attributes["style"] = "Z-INDEX: 110; LEFT: 338px; POSITION: absolute; TOP: 86px";
			label.Width = Unit.Pixel(39);
			label.Attributes["DESIGNTIMEDRAGDROP"] = "27";
			label.CssClass = "textStyleRight";
			label.Text = "别名：";
			return label;
		}

		/// <summary>
		/// No Width is set, unlike LblName, so the caption takes its natural width from its left
		/// edge at 32px.
		/// </summary>
		private Control BuildLblNullable()
		{
			Label label = new Label();
			LblNullable = label;
			label.ID = "LblNullable";
			label.Attributes["style"] = "Z-INDEX: 111; LEFT: 32px; POSITION: absolute; TOP: 118px";
			label.Attributes["DESIGNTIMEDRAGDROP"] = "28";
			label.CssClass = "textStyleRight";
			label.Text = "是否可空：";
			return label;
		}

		private Control BuildLblUnique()
		{
			Label label = new Label();
			LblUnique = label;
			label.ID = "LblUnique";
			label.Attributes["style"] = "Z-INDEX: 112; LEFT: 324px; POSITION: absolute; TOP: 119px";
			label.Width = Unit.Pixel(52);
			label.Attributes["DESIGNTIMEDRAGDROP"] = "29";
			label.CssClass = "textStyleRight";
			label.Text = "唯一性：";
			return label;
		}

		/// <summary>
		/// LblEnum starts at 45px instead of the 32px used by the other left captions, because it
		/// has no fixed width and its text is shorter.
		/// </summary>
		private Control BuildLblEnum()
		{
			Label label = new Label();
			LblEnum = label;
			label.ID = "LblEnum";
			label.Attributes["style"] = "Z-INDEX: 113; LEFT: 45px; POSITION: absolute; TOP: 151px";
			label.Attributes["DESIGNTIMEDRAGDROP"] = "30";
			label.CssClass = "textStyleRight";
			label.Text = "枚举表：";
			return label;
		}

		private Control BuildLblTransferMode()
		{
			Label label = new Label();
			LblTransferMode = label;
			label.ID = "LblTransferMode";
			label.Attributes["style"] = "Z-INDEX: 114; LEFT: 311px; POSITION: absolute; TOP: 149px";
			label.Attributes["DESIGNTIMEDRAGDROP"] = "31";
			label.CssClass = "textStyleRight";
			label.Text = "传值方式：";
			return label;
		}

		private Control BuildLblCompare()
		{
			Label label = new Label();
			LblCompare = label;
			label.ID = "LblCompare";
			label.Attributes["style"] = "Z-INDEX: 116; LEFT: 32px; POSITION: absolute; TOP: 184px";
			label.Width = Unit.Pixel(65);
			label.Attributes["DESIGNTIMEDRAGDROP"] = "32";
			label.CssClass = "textStyleRight";
			label.Text = "是否比较：";
			return label;
		}

		/// <summary>
		/// Text is left empty, so the title shows nothing unless it is set through LblTitle after
		/// the tree is built. The 458px width spans most of the 573px box.
		/// </summary>
		private Control BuildLblTitle()
		{
			Label label = new Label();
			LblTitle = label;
			label.ID = "LblTitle";
			label.Attributes["style"] = "Z-INDEX: 115; LEFT: 23px; POSITION: absolute; TOP: 27px";
			label.Width = Unit.Pixel(458);
			label.CssClass = "TitleText";
			return label;
		}

		/// <summary>
		/// The four buttons share one row at 237px, are each 79px wide, and start at 60, 176, 296
		/// and 416px.
		/// </summary>
		private Control BuildBtnOk()
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			BtnOk = button;
			button.ID = "BtnOk";
			button.Attributes["style"] = "Z-INDEX: 117; LEFT: 60px; POSITION: absolute; TOP: 237px; TEXT-ALIGN: center";
			button.Width = Unit.Pixel(79);
			button.Attributes["DESIGNTIMEDRAGDROP"] = "33";
			button.Text = "确   认";
			return button;
		}

		private Control BuildBtnCancel()
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			BtnCancel = button;
			button.ID = "BtnCancel";
			button.Attributes["style"] = "Z-INDEX: 119; LEFT: 176px; POSITION: absolute; TOP: 237px; TEXT-ALIGN: center";
			button.Width = Unit.Pixel(79);
			button.Attributes["DESIGNTIMEDRAGDROP"] = "34";
			button.Text = "取  消";
			return button;
		}

		private Control BuildBtnStop()
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			BtnStop = button;
			button.ID = "BtnStop";
			button.Attributes["style"] = "Z-INDEX: 122; LEFT: 296px; POSITION: absolute; TOP: 237px; TEXT-ALIGN: center";
			button.Width = Unit.Pixel(79);
			button.Attributes["DESIGNTIMEDRAGDROP"] = "33";
			// Runs in the browser: window.confirm asks the user to confirm disabling the item, and
			// the return ends the script when they decline.
			button.ClientScript = "if(!window.confirm('确实要停用该项目？'))return;";
			button.Text = "停  用";
			return button;
		}

		/// <summary>
		/// Uses the same Z-INDEX as BtnStop; their horizontal ranges (296 to 375 and 416 to 495) do
		/// not overlap, so neither covers the other.
		/// </summary>
		private Control BuildBtnPurview()
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			BtnPurview = button;
			button.ID = "BtnPurview";
			button.Attributes["style"] = "Z-INDEX: 122; LEFT: 416px; POSITION: absolute; TOP: 237px; TEXT-ALIGN: center";
			button.Width = Unit.Pixel(79);
			button.Attributes["DESIGNTIMEDRAGDROP"] = "33";
			button.Text = "权  限";
			return button;
		}
	}
}
