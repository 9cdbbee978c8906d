/*
 * Builds the control tree for a page that edits an entry form. The page holds a toolbar, name and
 * formula text boxes, a time module, a grid of the form's items, and three hidden controls for
 * field selection, expression editing and a modal dialog. The static constructor loads one string
 * resource for the type. FrameworkInitialize points the page at that resource and then builds the
 * tree, placing the form between two literals cut from the resource. Each control is created,
 * stored in its page field, configured and added through IParserAccessor, and the order of adding
 * is the order of rendering. The grid's template columns attach DataBinding handlers that read
 * property paths from each row's DataItem when the grid binds.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WebApp.Web.Compilation.Runtime;

namespace ASPX.datamodi
{
	/// <summary>
	/// 录入界面编辑页面的控件树
	/// </summary>
	public class formeditform_aspx : Salary.Web.DataModi.FormEditForm, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Whitespace placed before and after each template control so the rendered cell markup
		/// stays indented. The outdent has one tab fewer than the indent.
		/// </summary>
		private const string ItemIndent = "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t";
		private const string ItemOutdent = "\r\n\t\t\t\t\t\t\t\t\t\t\t\t";

		/// <summary>
		/// Choices for the format drop-down, in display order, shown after a leading empty entry.
		/// Each string is used as both the item text and the item value.
		/// </summary>
		private static readonly string[] Formats = { "#,##0.00", "####.##", "###0.00", "###0.0000", "###0", "yyyy-MM", "yyyy-MM-dd" };

		protected HtmlForm Form1;
		/// <summary>
		/// Static, so it is read once per type and shared by every request's page instance.
		/// </summary>
		private static object stringResource;

		static formeditform_aspx()
		{
			// Runs once, before any instance exists, so FrameworkInitialize can always hand this
			// resource to SetStringResourcePointer.
			stringResource = CompiledControlManager.ReadStringResource(typeof(formeditform_aspx), 3771, 170);
		}

		/// <summary>
		/// Returning false means handlers are not wired to page events by method name, so every
		/// handler in this class is attached explicitly with +=.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The base directory that ResolveUrl and other relative-path resolution use for this page
		/// comes from RuntimeUtils for "DataModi", not from the file's own location.
		/// </summary>
		public override string TemplateSourceDirectory
		{
			get
			{
				return RuntimeUtils.GetFullVirtualPath("DataModi");
			}
		}

		/// <summary>
		/// The resource pointer must be set before BuildControlTree, because every
		/// CreateResourceBasedLiteralControl call slices this resource. The maximum offset 2949
		/// equals the end of the last slice (2620 + 329).
		/// </summary>
		protected override void FrameworkInitialize()
		{
			SetStringResourcePointer(stringResource, 2949);
			BuildControlTree(this);
		}

		private void BuildControlTree(Control container)
		{
			IParserAccessor parser = container;
			// Slices are taken by offset and size. These two cover 1573–2620 and 2620–2949, around
			// the form, which continue the slices used inside BuildForm.
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(1573, 1047, false));
			parser.AddParsedSubObject(BuildForm());
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(2620, 329, true));
		}

		private HtmlForm BuildForm()
		{
			// Form1 is assigned before any children are added, so the field already refers to the
			// form while it is being filled.
			HtmlForm form = new HtmlForm();
			Form1 = form;
			form.ID = "Form1";
			form.Method = "post";
			IParserAccessor parser = form;
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t<span class=\"ToolBarContainer\">\r\n\t\t\t\t"));

			#region 工具栏
			// Toolbar children render left to right in the order they are added, with separators
			// splitting the buttons into groups.
			ToolBarSeparation1 = CreateToolBarSeparation("ToolBarSeparation1");
			parser.AddParsedSubObject(ToolBarSeparation1);
			BtnSave = CreateToolBarButton("BtnSave", "保存", "/images/save.png", "保存");
			parser.AddParsedSubObject(BtnSave);
			// BtnSaveAs is the only toolbar button built inline, as an image-only ImageButton with
			// no text, so it does not go through CreateToolBarButton.
			Fetch.WebControls.ImageButton btnSaveAs = new Fetch.WebControls.ImageButton();
			BtnSaveAs = btnSaveAs;
			btnSaveAs.ID = "BtnSaveAs";
			btnSaveAs.ToolTip = "另存为";
			btnSaveAs.ImageUrl = "/images/saveas.png";
			btnSaveAs.CssClass = "btnImgInToolBar";
			parser.AddParsedSubObject(BtnSaveAs);
			BtnNew = CreateToolBarButton("BtnNew", "新建界面", "/images/new.gif", "新建界面");
			parser.AddParsedSubObject(BtnNew);
			BtnDelete = CreateToolBarButton("BtnDelete", "删除界面", "/images/delete2.gif", "删除界面");
			parser.AddParsedSubObject(BtnDelete);
			ToolBarSeparation2 = CreateToolBarSeparation("ToolBarSeparation2");
			parser.AddParsedSubObject(ToolBarSeparation2);
			BtnEtype = CreateToolBarButton("BtnEtype", "设置适用的人员类型", "/images/groupH16.png", "人员类型");
			parser.AddParsedSubObject(BtnEtype);
			ToolBarSeparation3 = CreateToolBarSeparation("ToolBarSeparation3");
			parser.AddParsedSubObject(ToolBarSeparation3);
			BtnAddItem = CreateToolBarButton("BtnAddItem", "新增一条项目", "/images/edit.gif", "增加一条");
			parser.AddParsedSubObject(BtnAddItem);
			ToolBarSeparation4 = CreateToolBarSeparation("ToolBarSeparation4");
			parser.AddParsedSubObject(ToolBarSeparation4);
			// A null tooltip makes CreateToolBarButton skip the ToolTip assignment, so BtnAlias
			// keeps its default tooltip.
			BtnAlias = CreateToolBarButton("BtnAlias", null, "/images/new.gif", "别名");
			parser.AddParsedSubObject(BtnAlias);
			BtnQueryList = CreateToolBarButton("BtnQueryList", "录入界面列表", "/images/export.gif", "录入界面列表");
			parser.AddParsedSubObject(BtnQueryList);
			#endregion

			// The static markup between controls comes from consecutive resource slices: 0–408,
			// 408–812, 812–1151 and 1151–1573. Changing the markup means changing these offset and
			// size pairs together.
			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 408, true));

			// A multi-line box placed with absolute CSS positioning, 208×53 pixels.
			TextBox txtFormulaName = new TextBox();
			TxtFormulaName = txtFormulaName;
			txtFormulaName.ID = "TxtFormulaName";
			txtFormulaName.Attributes["style"] = "Z-INDEX: 101; LEFT: 56px; POSITION: absolute; TOP: 65px";
			txtFormulaName.Width = Unit.Pixel(208);
			txtFormulaName.Height = Unit.Pixel(53);
			txtFormulaName.TextMode = TextBoxMode.MultiLine;
			parser.AddParsedSubObject(TxtFormulaName);

			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(408, 404, false));

			TextBox txtFormName = new TextBox();
			TxtFormName = txtFormName;
			txtFormName.ID = "TxtFormName";
			txtFormName.Attributes["style"] = "Z-INDEX: 104; LEFT: 55px; POSITION: absolute; TOP: 40px";
			txtFormName.Width = Unit.Pixel(208);
			parser.AddParsedSubObject(TxtFormName);

			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(812, 339, true));

			// InitializeAsUserControl(Page) is called on each programmatically created user
			// control before its properties are set and before it joins the tree.
			ASPX.common.time.timemodulestyle2_ascx timeModule = new ASPX.common.time.timemodulestyle2_ascx();
			TimeModule1 = timeModule;
			timeModule.InitializeAsUserControl(Page);
			timeModule.ID = "TimeModule1";
			timeModule.Top = "0px";
			timeModule.Left = "0px";
			parser.AddParsedSubObject(TimeModule1);

			parser.AddParsedSubObject(CreateResourceBasedLiteralControl(1151, 422, true));

			parser.AddParsedSubObject(BuildItemsGrid());
			// Closes the elements opened by the preceding resource markup, so the grid ends up
			// nested inside that table.
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t</TBODY>\r\n\t\t\t</TABLE>\r\n\t\t\t"));

			// FieldSelect, ExpressionEditor1 and ModalDialog1 are added hidden. Nothing in this
			// file makes them visible.
			ASPX.common.@field.fieldselect2_ascx fieldSelect = new ASPX.common.@field.fieldselect2_ascx();
			FieldSelect = fieldSelect;
			fieldSelect.InitializeAsUserControl(Page);
			fieldSelect.ID = "FieldSelect";
			fieldSelect.Visible = false;
			fieldSelect.ZIndex = "210";
			parser.AddParsedSubObject(FieldSelect);

			ASPX.common.expression.expressioneditor_ascx expressionEditor = new ASPX.common.expression.expressioneditor_ascx();
			ExpressionEditor1 = expressionEditor;
			expressionEditor.InitializeAsUserControl(Page);
			expressionEditor.ID = "ExpressionEditor1";
			expressionEditor.Left = "10px";
			expressionEditor.Visible = false;
			expressionEditor.ZIndex = "200";
			expressionEditor.Top = "10px";
			parser.AddParsedSubObject(ExpressionEditor1);

			Fetch.WebControls.ModalDialog modalDialog = new Fetch.WebControls.ModalDialog();
			ModalDialog1 = modalDialog;
			modalDialog.ID = "ModalDialog1";
			modalDialog.Visible = false;
			parser.AddParsedSubObject(ModalDialog1);
			return form;
		}

		/// <summary>
		/// Creates a toolbar separator that has only an ID.
		/// </summary>
		private static Fetch.WebControls.ToolBarSeparation CreateToolBarSeparation(string id)
		{
			Fetch.WebControls.ToolBarSeparation separation = new Fetch.WebControls.ToolBarSeparation();
			separation.ID = id;
			return separation;
		}

		/// <summary>
		/// Creates an image-and-text toolbar button with the shared toolbar CSS class. A null
		/// toolTip leaves ToolTip unset.
		/// </summary>
		private static Fetch.WebControls.ImageTextButton CreateToolBarButton(string id, string toolTip, string imageUrl, string text)
		{
			Fetch.WebControls.ImageTextButton button = new Fetch.WebControls.ImageTextButton();
			button.ID = id;
			if (toolTip != null) button.ToolTip = toolTip;
			button.ImageUrl = imageUrl;
			button.CssClass = "btnImgInToolBar";
			button.Text = text;
			return button;
		}

		#region 界面项目列表
		/// <summary>
		/// AutoGenerateColumns is false, so only the eight template columns added below appear.
		/// Their add order fixes the cell index of each column.
		/// </summary>
		private DataGrid BuildItemsGrid()
		{
			DataGrid grid = new DataGrid();
			RptItems = grid;
			grid.ID = "RptItems";
			grid.Width = Unit.Percentage(100);
			grid.Attributes["name"] = "RptItems";
			grid.AutoGenerateColumns = false;
			grid.CellPadding = 2;
			grid.CellSpacing = 0;
			grid.BorderWidth = Unit.Pixel(0);
			grid.CssClass = "TableStyle";
			grid.SelectedItemStyle.CssClass = "SelectItem";
			grid.EditItemStyle.Font.Size = FontUnit.Point(10);
			grid.ItemStyle.CssClass = "TableItem";
			grid.HeaderStyle.CssClass = "TableHeader";

			// The row-number column has no edit template, so TemplateColumn falls back to the item
			// template and the row in edit mode still shows its number.
			grid.Columns.Add(CreateColumn("序号", new BuildTemplateMethod(BuildRowNumberTemplate), null, Unit.Pixel(18)));
			grid.Columns.Add(CreateColumn("标题", new BuildTemplateMethod(BuildTitleTemplate), new BuildTemplateMethod(BuildTitleEditTemplate), Unit.Pixel(120)));
			grid.Columns.Add(CreateColumn("项目", new BuildTemplateMethod(BuildFieldTemplate), new BuildTemplateMethod(BuildFieldEditTemplate), Unit.Pixel(120)));
			// Unit.Empty makes CreateColumn leave the item width unset. The formula column
			// therefore is the only column without a fixed width.
			grid.Columns.Add(CreateColumn("计算公式", new BuildTemplateMethod(BuildExpressionTemplate), new BuildTemplateMethod(BuildExpressionEditTemplate), Unit.Empty));
			grid.Columns.Add(CreateColumn("格式", new BuildTemplateMethod(BuildFormatTemplate), new BuildTemplateMethod(BuildFormatEditTemplate), Unit.Pixel(85)));
			grid.Columns.Add(CreateColumn("只读", new BuildTemplateMethod(BuildReadOnlyTemplate), new BuildTemplateMethod(BuildReadOnlyEditTemplate), Unit.Pixel(20)));
			grid.Columns.Add(CreateColumn("键", new BuildTemplateMethod(BuildIsKeyTemplate), new BuildTemplateMethod(BuildIsKeyEditTemplate), Unit.Pixel(20)));
			// The header of spaces is overridden by the HeaderTemplate set next, which takes
			// precedence over HeaderText when the header renders.
			TemplateColumn actions = CreateColumn("    ", new BuildTemplateMethod(BuildActionTemplate), new BuildTemplateMethod(BuildActionEditTemplate), Unit.Pixel(83));
			actions.HeaderTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildActionHeaderTemplate));
			grid.Columns.Add(actions);
			return grid;
		}

		/// <summary>
		/// Wraps the builder methods in CompiledTemplateBuilder instances. A null edit template or
		/// an empty width leaves that column setting at its default.
		/// </summary>
		private static TemplateColumn CreateColumn(string headerText, BuildTemplateMethod itemTemplate, BuildTemplateMethod editItemTemplate, Unit itemWidth)
		{
			TemplateColumn column = new TemplateColumn();
			column.HeaderText = headerText;
			column.ItemTemplate = new CompiledTemplateBuilder(itemTemplate);
			if (editItemTemplate != null)
				column.EditItemTemplate = new CompiledTemplateBuilder(editItemTemplate);
			column.HeaderStyle.CssClass = "TableHeader";
			if (!itemWidth.IsEmpty)
				column.ItemStyle.Width = itemWidth;
			column.ItemStyle.CssClass = "TableItem";
			return column;
		}

		/// <summary>
		/// Adds the control between an indent literal and an outdent literal, so each cell renders
		/// as indent, control, outdent.
		/// </summary>
		private static void AddTemplateControl(Control container, Control control)
		{
			IParserAccessor parser = container;
			parser.AddParsedSubObject(new LiteralControl(ItemIndent));
			parser.AddParsedSubObject(control);
			parser.AddParsedSubObject(new LiteralControl(ItemOutdent));
		}

		/// <summary>
		/// Creates a full-width button for a grid cell. commandName tells the cell buttons apart:
		/// SelectItem, SelectFld or SelectExp.
		/// </summary>
		private static Fetch.WebControls.TextButton CreateGridButton(string id, string zIndex, string commandName)
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			button.ID = id;
			button.Attributes["style"] = "Z-INDEX: " + zIndex;
			button.CssClass = "button2";
			button.Width = Unit.Percentage(100);
			button.Attributes["ClicentScript"] = "";
			button.CommandName = commandName;
			return button;
		}

		/// <summary>
		/// Inside a template cell, BindingContainer is the row's DataGridItem. The cast fails for a
		/// control that is not inside a grid row.
		/// </summary>
		private static DataGridItem GetItem(Control control)
		{
			return (DataGridItem)control.BindingContainer;
		}

		/// <summary>
		/// 序号
		/// </summary>
		private void BuildRowNumberTemplate(Control container)
		{
			// Holds two static strings and one bound slot, rendered in the order: static 0, bound
			// 0, static 1. The row number therefore sits between the indent and the outdent.
			DataBoundLiteralControl literal = new DataBoundLiteralControl(2, 1);
			literal.SetStaticString(0, ItemIndent);
			literal.SetStaticString(1, ItemOutdent);
			literal.DataBinding += new EventHandler(BindRowNumber);
			IParserAccessor parser = container;
			parser.AddParsedSubObject(literal);
		}

		public void BindRowNumber(object sender, EventArgs e)
		{
			DataBoundLiteralControl literal = (DataBoundLiteralControl)sender;
			DataGridItem item = GetItem(literal);
			// ItemIndex is zero-based, so the display is one-based. For example, ItemIndex 4 shows
			// "5".
			literal.SetDataBoundString(0, Convert.ToString(item.ItemIndex + 1));
		}

		/// <summary>
		/// 标题
		/// </summary>
		private void BuildTitleTemplate(Control container)
		{
			Fetch.WebControls.TextButton button = CreateGridButton("BtnTitle", "103", "SelectItem");
			button.DataBinding += new EventHandler(BindTitleButton);
			AddTemplateControl(container, button);
		}

		public void BindTitleButton(object sender, EventArgs e)
		{
			Fetch.WebControls.TextButton button = (Fetch.WebControls.TextButton)sender;
			DataGridItem item = GetItem(button);
			// Convert.ToString turns a null title into an empty string here, unlike the edit
			// binding.
			button.Text = Convert.ToString(DataBinder.Eval(item, "DataItem.ItemTitle"));
		}

		private void BuildTitleEditTemplate(Control container)
		{
			TextBox txtTitle = new TextBox();
			txtTitle.ID = "TxtTitle";
			txtTitle.Attributes["style"] = "Z-INDEX: 103";
			txtTitle.Width = Unit.Percentage(100);
			txtTitle.DataBinding += new EventHandler(BindTitleText);
			AddTemplateControl(container, txtTitle);
		}

		public void BindTitleText(object sender, EventArgs e)
		{
			TextBox txtTitle = (TextBox)sender;
			DataGridItem item = GetItem(txtTitle);
			// The edit box shows the title after passing it through translater. Calling ToString()
			// directly means a null ItemTitle throws here instead of giving an empty string.
			txtTitle.Text = Convert.ToString(translater.Translate(DataBinder.Eval(item, "DataItem.ItemTitle").ToString()));
		}

		/// <summary>
		/// 项目
		/// </summary>
		private void BuildFieldTemplate(Control container)
		{
			Fetch.WebControls.TextButton button = CreateGridButton("BtnField", "103", "SelectFld");
			button.DataBinding += new EventHandler(BindFieldButton);
			AddTemplateControl(container, button);
		}

		public void BindFieldButton(object sender, EventArgs e)
		{
			Fetch.WebControls.TextButton button = (Fetch.WebControls.TextButton)sender;
			DataGridItem item = GetItem(button);
			// The visible text is the field's description, and the tooltip carries its name.
			button.Text = Convert.ToString(DataBinder.Eval(item, "DataItem.ItemField.FieldDesc"));
			button.ToolTip = Convert.ToString(DataBinder.Eval(item, "DataItem.ItemField.FieldName"));
		}

		private void BuildFieldEditTemplate(Control container)
		{
			Label lblField = new Label();
			lblField.ID = "LblField";
			lblField.Attributes["style"] = "Z-INDEX: 103";
			lblField.Width = Unit.Percentage(100);
			lblField.DataBinding += new EventHandler(BindFieldLabel);
			AddTemplateControl(container, lblField);
		}

		public void BindFieldLabel(object sender, EventArgs e)
		{
			Label lblField = (Label)sender;
			DataGridItem item = GetItem(lblField);
			lblField.Text = Convert.ToString(DataBinder.Eval(item, "DataItem.ItemField.FieldDesc"));
		}

		/// <summary>
		/// 计算公式
		/// </summary>
		private void BuildExpressionTemplate(Control container)
		{
			Fetch.WebControls.TextButton button = CreateGridButton("Textbutton1", "104", "SelectExp");
			button.DataBinding += new EventHandler(BindExpressionButton);
			AddTemplateControl(container, button);
		}

		public void BindExpressionButton(object sender, EventArgs e)
		{
			Fetch.WebControls.TextButton button = (Fetch.WebControls.TextButton)sender;
			DataGridItem item = GetItem(button);
			// The display button and the edit label share GetExpressionText and GetExpressionSql,
			// so both show the same text and SQL tooltip.
			button.Text = GetExpressionText(item);
			button.ToolTip = GetExpressionSql(item);
		}

		private void BuildExpressionEditTemplate(Control container)
		{
			Label label = new Label();
			label.ID = "Textbutton8";
			label.Attributes["style"] = "Z-INDEX: 104";
			label.CssClass = "button2";
			label.Width = Unit.Percentage(100);
			label.DataBinding += new EventHandler(BindExpressionLabel);
			AddTemplateControl(container, label);
		}

		public void BindExpressionLabel(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			DataGridItem item = GetItem(label);
			label.Text = GetExpressionText(item);
			label.ToolTip = GetExpressionSql(item);
		}

		private string GetExpressionText(DataGridItem item)
		{
			// Evaluates against item.DataItem, not item, so the path omits the "DataItem." prefix.
			// A null Exp throws at ToString().
			return Convert.ToString(translater.Translate(DataBinder.Eval(item.DataItem, "ItemExpression.Exp").ToString()));
		}

		private string GetExpressionSql(DataGridItem item)
		{
			// A null ItemExpression throws at ToSql. A new WebContext is built from Page on every
			// call, which means once per row bind.
			Salary.Common.Expression.Expression expression = (Salary.Common.Expression.Expression)DataBinder.Eval(item, "DataItem.ItemExpression");
			return Convert.ToString(expression.ToSql(new Salary.Common.Context.WebContext(Page)));
		}

		/// <summary>
		/// 格式
		/// </summary>
		private void BuildFormatTemplate(Control container)
		{
			Fetch.WebControls.TextButton button = CreateGridButton("Textbutton7", "103", "SelectItem");
			button.DataBinding += new EventHandler(BindFormatButton);
			AddTemplateControl(container, button);
		}

		public void BindFormatButton(object sender, EventArgs e)
		{
			Fetch.WebControls.TextButton button = (Fetch.WebControls.TextButton)sender;
			DataGridItem item = GetItem(button);
			button.Text = Convert.ToString(DataBinder.Eval(item, "DataItem.ItemFormat"));
		}

		private void BuildFormatEditTemplate(Control container)
		{
			DropDownList ddlFormat = new DropDownList();
			ddlFormat.ID = "DdlFormat";
			ddlFormat.Width = Unit.Pixel(85);
			// The empty first entry has value "", so a row whose format is empty selects it.
			ListItem empty = new ListItem();
			empty.Value = "";
			ddlFormat.Items.Add(empty);
			foreach (string format in Formats)
			{
				ddlFormat.Items.Add(new ListItem(format, format));
			}
			ddlFormat.DataBinding += new EventHandler(BindFormatList);
			AddTemplateControl(container, ddlFormat);
		}

		public void BindFormatList(object sender, EventArgs e)
		{
			DropDownList ddlFormat = (DropDownList)sender;
			DataGridItem item = GetItem(ddlFormat);
			// Setting SelectedValue to a value not in the list throws ArgumentOutOfRangeException.
			// ItemFormat must therefore be "" or one of the Formats strings.
			ddlFormat.SelectedValue = Convert.ToString(DataBinder.Eval(item, "DataItem.ItemFormat"));
		}

		/// <summary>
		/// 只读
		/// </summary>
		private void BuildReadOnlyTemplate(Control container)
		{
			// The display checkbox is disabled, so the value can only be changed in edit mode. It
			// shares BindReadOnly with the edit checkbox.
			CheckBox checkBox = CreateDisabledCheckBox("Checkbox2");
			checkBox.DataBinding += new EventHandler(BindReadOnly);
			AddTemplateControl(container, checkBox);
		}

		private void BuildReadOnlyEditTemplate(Control container)
		{
			CheckBox cbReadOnly = new CheckBox();
			cbReadOnly.ID = "CbReadOnly";
			cbReadOnly.DataBinding += new EventHandler(BindReadOnly);
			AddTemplateControl(container, cbReadOnly);
		}

		public void BindReadOnly(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			DataGridItem item = GetItem(checkBox);
			// An unboxing cast: ItemReadOnly must be a boxed bool. A null or other type throws.
			checkBox.Checked = (bool)DataBinder.Eval(item, "DataItem.ItemReadOnly");
		}

		/// <summary>
		/// 键
		/// </summary>
		private void BuildIsKeyTemplate(Control container)
		{
			CheckBox checkBox = CreateDisabledCheckBox("Checkbox1");
			checkBox.DataBinding += new EventHandler(BindIsKey);
			AddTemplateControl(container, checkBox);
		}

		private void BuildIsKeyEditTemplate(Control container)
		{
			CheckBox cbIsKey = new CheckBox();
			cbIsKey.ID = "CbIsKey";
			cbIsKey.DataBinding += new EventHandler(BindIsKey);
			AddTemplateControl(container, cbIsKey);
		}

		public void BindIsKey(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			DataGridItem item = GetItem(checkBox);
			// Same rule as BindReadOnly: ItemIsKey must be a boxed bool.
			checkBox.Checked = (bool)DataBinder.Eval(item, "DataItem.ItemIsKey");
		}

		private static CheckBox CreateDisabledCheckBox(string id)
		{
			CheckBox checkBox = new CheckBox();
			checkBox.Enabled = false;
			checkBox.ID = id;
			// Besides the ID, a NAME attribute with the same text is added to the rendered
			// attributes.
			checkBox.Attributes["NAME"] = id;
			return checkBox;
		}

		/// <summary>
		/// 操作按钮
		/// </summary>
		private void BuildActionHeaderTemplate(Control container)
		{
			IParserAccessor parser = container;
			// A non-breaking space keeps the action column's header cell from being empty.
			parser.AddParsedSubObject(new LiteralControl(ItemIndent + "<FONT face=\"宋体\">&nbsp;</FONT>" + ItemOutdent));
		}

		private void BuildActionTemplate(Control container)
		{
			// Each action is a symbol-font button. Its text character is drawn in the given font,
			// and CommandName identifies the action: MovePre, MoveNext, Insert or Delete.
			Fetch.WebControls.TextButton btnMovePre = CreateSymbolButton("Textbutton11", "Wingdings 3", "前移", 18, "MovePre", "#");
			btnMovePre.Attributes["ClicentScript"] = "";
			Fetch.WebControls.TextButton btnMoveNext = CreateSymbolButton("Textbutton12", "Wingdings 3", "后移", 18, "MoveNext", "$");
			btnMoveNext.Attributes["ClicentScript"] = "";
			Fetch.WebControls.TextButton btnInsert = CreateSymbolButton("Textbutton9", "Wingdings 3", "在本条前插入一条", 21, "Insert", "O");
			btnInsert.Attributes["ClicentScript"] = "";
			Fetch.WebControls.TextButton btnDelete = CreateSymbolButton("Textbutton10", "Wingdings 2", "删除", 17, "Delete", "3");
			// Only Delete gets a ClientScript. The script runs window.confirm and returns when the
			// user declines.
			btnDelete.ClientScript = "if(!window.confirm('确实要删除吗？'))return";

			IParserAccessor parser = container;
			// An indent precedes each of the four buttons, and a single outdent follows the last.
			parser.AddParsedSubObject(new LiteralControl(ItemIndent));
			parser.AddParsedSubObject(btnMovePre);
			parser.AddParsedSubObject(new LiteralControl(ItemIndent));
			parser.AddParsedSubObject(btnMoveNext);
			parser.AddParsedSubObject(new LiteralControl(ItemIndent));
			parser.AddParsedSubObject(btnInsert);
			parser.AddParsedSubObject(new LiteralControl(ItemIndent));
			parser.AddParsedSubObject(btnDelete);
			parser.AddParsedSubObject(new LiteralControl(ItemOutdent));
		}

		/// <summary>
		/// The edit row replaces the four actions with a confirm button and a cancel button, whose
		/// command names are EditItemOK and EditItemCancel.
		/// </summary>
		private void BuildActionEditTemplate(Control container)
		{
			Fetch.WebControls.TextButton btnOk = CreateSymbolButton("Textbutton13", "Wingdings 2", "确认", 18, "EditItemOK", "P");
			Fetch.WebControls.TextButton btnCancel = CreateSymbolButton("Textbutton14", "Wingdings 2", "取消", 18, "EditItemCancel", "O");

			IParserAccessor parser = container;
			parser.AddParsedSubObject(new LiteralControl(ItemIndent));
			parser.AddParsedSubObject(btnOk);
			parser.AddParsedSubObject(new LiteralControl(ItemIndent));
			parser.AddParsedSubObject(btnCancel);
			parser.AddParsedSubObject(new LiteralControl(ItemOutdent));
		}

		/// <summary>
		/// Builds the inline style around the font name. For example, "Wingdings 2" yields
		/// "FONT-FAMILY: 'Wingdings 2'". The width varies per button (17–21 px) and the height is
		/// fixed at 22 px.
		/// </summary>
		private static Fetch.WebControls.TextButton CreateSymbolButton(string id, string fontFamily, string toolTip, int width, string commandName, string text)
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			button.ID = id;
			button.Attributes["style"] = "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: '" + fontFamily + "'; TEXT-ALIGN: center";
			button.CssClass = "button2";
			button.ToolTip = toolTip;
			button.Height = Unit.Pixel(22);
			button.Width = Unit.Pixel(width);
			button.CommandName = commandName;
			button.Text = text;
			return button;
		}
		#endregion
	}
}
