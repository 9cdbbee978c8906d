/*
 * Builds the control tree of a pop-up list: a hidden, absolutely positioned panel of 429 by 300
 * pixels holding a data grid, a title literal and a close image button, with an iframe of the same
 * size added just before it. The constructor loads a string resource once per type.
 * FrameworkInitialize points the control at that resource and then builds the tree, so the
 * resource-based literal pieces can take their text from it. Each Build method creates one
 * control, stores it in the inherited field of the same name and returns it for its parent to add.
 * Grid rows take their button text from each data item's Name field during data binding.
 */
namespace ASPX.rule.param
{
	using System;
	using System.Data;
	using System.Drawing;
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
	///		参数列表弹出窗口。
	/// </summary>
	public class paramdivlistmodule_ascx:Salary.Web.Rule.Param.ParamDivListModule
	{
		/// <summary>
		/// Shared by every instance: it is read on first construction and handed to
		/// SetStringResourcePointer for each new instance.
		/// </summary>
		private static object stringResource;
		private static bool initialized = false;

		public paramdivlistmodule_ascx()
		{
			if (!initialized)
			{
				stringResource = CompiledControlManager.ReadStringResource(typeof(paramdivlistmodule_ascx), 3771, 240);
				initialized = true;
			}
		}

		/// <summary>
		/// Returning false turns off automatic wiring of handlers by method name, such as
		/// Page_Load, so events must be hooked explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		public override string TemplateSourceDirectory
		{
			// Relative URLs inside this control resolve against the Rule/Param virtual directory,
			// not the folder of the page hosting it.
			get { return RuntimeUtils.GetFullVirtualPath("Rule/Param"); }
		}

		protected override void FrameworkInitialize()
		{
			// The pointer must be set before BuildControlTree, because the resource-based literal
			// controls it adds take their text as offsets into this resource.
			SetStringResourcePointer(stringResource, 1747);
			BuildControlTree();
		}

		private void BuildControlTree()
		{
			IParserAccessor parser = this;
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(759, 642, true));
			parser.AddParsedSubObject(BuildParentFrame());
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
			parser.AddParsedSubObject(BuildMainPanel());
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(1401, 346, true));
		}

		private HtmlGenericControl BuildParentFrame()
		{
			HtmlGenericControl frame = new HtmlGenericControl("iframe");
			// Its size matches the panel built next, and both start hidden with the same z-index.
			ifr_DivParent = frame;
			frame.ID = "ifr_DivParent";
			frame.Attributes["style"] = "Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent";
			frame.Attributes["marginWidth"] = "0";
			frame.Attributes["marginHeight"] = "0";
			frame.Attributes["src"] = "about:blank";
			frame.Attributes["frameBorder"] = "no";
			frame.Attributes["noResize"] = "";
			frame.Attributes["width"] = "429";
			frame.Attributes["scrolling"] = "no";
			frame.Attributes["height"] = "300";
			return frame;
		}

		private System.Web.UI.WebControls.Panel BuildMainPanel()
		{
			System.Web.UI.WebControls.Panel panel = new System.Web.UI.WebControls.Panel();
			PnlMain = panel;
			panel.ID = "PnlMain";
			panel.Attributes["style"] = "DISPLAY: block; Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent";
			panel.Height = Unit.Pixel(300);
			panel.Width = Unit.Pixel(429);

			IParserAccessor parser = panel;
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 326, true));
			parser.AddParsedSubObject(BuildDivGrid());
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(326, 433, true));
			parser.AddParsedSubObject(BuildTitleBar());
			// This literal and the closing literal below close elements opened in the resource
			// text, so reordering these calls would break the nesting of the markup.
			parser.AddParsedSubObject(new LiteralControl(" </DIV>\r\n"));
			parser.AddParsedSubObject(BuildCloseButton());
			parser.AddParsedSubObject(new LiteralControl("</DIV>\r\n\t\t\t"));
			return panel;
		}

		private System.Web.UI.WebControls.DataGrid BuildDivGrid()
		{
			System.Web.UI.WebControls.DataGrid grid = new System.Web.UI.WebControls.DataGrid();
			DgDiv = grid;
			grid.ID = "DgDiv";
			grid.Width = Unit.Percentage(100);
			// With AutoGenerateColumns off, only the three columns below appear: the hidden ID
			// column is bound to the ID field, and the title buttons read the Name field.
			grid.AutoGenerateColumns = false;
			grid.BorderWidth = Unit.Pixel(0);
			grid.CellPadding = 2;
			grid.CssClass = "TableStyle";
			grid.SelectedItemStyle.CssClass = "SelectItem";
			grid.EditItemStyle.Font.Size = FontUnit.Point(10);
			grid.ItemStyle.CssClass = "TableItem";
			grid.HeaderStyle.CssClass = "TableHeader";

			BoundColumn idColumn = new BoundColumn();
			idColumn.Visible = false;
			idColumn.DataField = "ID";
			grid.Columns.Add(idColumn);

			TemplateColumn titleColumn = new TemplateColumn();
			titleColumn.HeaderText = "标题";
			// BuildTitleItem runs once per data row to fill that row's title cell.
			titleColumn.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildTitleItem));
			titleColumn.HeaderStyle.CssClass = "TableHeader";
			titleColumn.ItemStyle.CssClass = "TableItem";
			grid.Columns.Add(titleColumn);

			TemplateColumn commandColumn = new TemplateColumn();
			commandColumn.HeaderTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildCommandHeader));
			commandColumn.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildCommandItem));
			commandColumn.HeaderStyle.Width = Unit.Pixel(70);
			commandColumn.HeaderStyle.CssClass = "TableHeader";
			commandColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
			commandColumn.ItemStyle.CssClass = "TableItem";
			commandColumn.ItemStyle.VerticalAlign = VerticalAlign.Middle;
			grid.Columns.Add(commandColumn);

			return grid;
		}

		private void BuildTitleItem(Control container)
		{
			IParserAccessor parser = container;
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));

			TextButton selectButton = new TextButton();
			// The same ID repeats on every row, but each DataGridItem is a naming container, so
			// the rendered IDs stay unique.
			selectButton.ID = "Textbutton2";
			selectButton.Attributes["style"] = "FONT-WEIGHT: normal; FONT-SIZE: 10pt; TEXT-ALIGN: center";
			selectButton.Width = Unit.Percentage(100);
			selectButton.Height = Unit.Pixel(22);
			selectButton.CssClass = "button2";
			selectButton.CssFile = "/css/button.css";
			// "Select" is a command name the DataGrid handles itself by selecting the row that
			// raised it.
			selectButton.CommandName = "Select";
			selectButton.DataBinding += new EventHandler(SelectButton_DataBinding);
			parser.AddParsedSubObject(selectButton);

			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
		}

		private void SelectButton_DataBinding(object sender, EventArgs e)
		{
			TextButton button = (TextButton)sender;
			// BindingContainer is the DataGridItem of the row being bound, and its DataItem is
			// that row's record.
			DataGridItem item = (DataGridItem)button.BindingContainer;
			object name = DataBinder.Eval(item, "DataItem.Name");
			// Convert.ToString gives an empty string for null or DBNull, so a row without a name
			// gets a blank button. For Name "Base", the text is Base and the tooltip puts Base in
			// quotes after the prefix.
			button.Text = Convert.ToString(name);
			button.ToolTip = "选择 “" + name + "”";
		}

		private void BuildCommandHeader(Control container)
		{
			IParserAccessor parser = container;
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));

			TextButton addButton = new TextButton();
			addButton.ID = "TextButton1";
			addButton.Attributes["style"] = "FONT-WEIGHT: normal; FONT-SIZE: 10pt; TEXT-ALIGN: center";
			addButton.Width = Unit.Percentage(100);
			addButton.Height = Unit.Pixel(22);
			addButton.CssClass = "buttonInTableHeader";
			addButton.ToolTip = "增加一条";
			// "Add" is not one of the DataGrid's own commands, so it reaches code only through the
			// grid's ItemCommand event.
			addButton.CommandName = "Add";
			addButton.Text = "增加";
			parser.AddParsedSubObject(addButton);

			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
		}

		private void BuildCommandItem(Control container)
		{
			IParserAccessor parser = container;
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));

			TextButton editButton = new TextButton();
			editButton.ID = "Textbutton3";
			editButton.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center";
			editButton.Height = Unit.Pixel(22);
			editButton.CssClass = "button2";
			// "Edit", and "Delete" below, match the DataGrid's own command names, which raise
			// EditCommand and DeleteCommand.
			editButton.CommandName = "Edit";
			editButton.Text = "#";
			parser.AddParsedSubObject(editButton);

			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));

			TextButton deleteButton = new TextButton();
			deleteButton.ID = "Textbutton4";
			deleteButton.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center";
			deleteButton.Height = Unit.Pixel(22);
			deleteButton.CssClass = "button2";
			deleteButton.CommandName = "Delete";
			// The script returns early when the user declines the confirmation prompt, so the
			// delete goes no further.
			deleteButton.ClientScript = "if(!window.confirm('确实要删除吗？'))return";
			deleteButton.Text = "3";
			parser.AddParsedSubObject(deleteButton);

			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
		}

		private System.Web.UI.WebControls.Literal BuildTitleBar()
		{
			System.Web.UI.WebControls.Literal title = new System.Web.UI.WebControls.Literal();
			TitleBar = title;
			title.ID = "TitleBar";
			title.Text = "标题列表";
			return title;
		}

		private Fetch.WebControls.ImageButton BuildCloseButton()
		{
			Fetch.WebControls.ImageButton closeButton = new Fetch.WebControls.ImageButton();
			BtnClose = closeButton;
			closeButton.ID = "BtnClose";
			// It sits 404 pixels from the left of the 429-pixel-wide panel, which places it near
			// the panel's right edge.
			closeButton.Attributes["style"] = "Z-INDEX: 406; LEFT: 404px; POSITION: absolute; TOP: 4px";
			closeButton.CssClass = "btnImgU2";
			closeButton.ImageUrl = "/images/close.gif";
			return closeButton;
		}
	}
}
