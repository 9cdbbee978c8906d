/*
 * Builds the whole control tree of a search page in code rather than from markup.
 * FrameworkInitialize wraps a post form in literal HTML. The form holds a hidden field selector, a
 * search panel of absolutely placed inputs and buttons, and a results panel with a two-column
 * DataGrid. Each control is stored in a field inherited from ExeInfoBrowser so the base class can
 * work with it. Grid rows are filled by data-binding handlers that read Executor and ModiDate from
 * each row's data item.
 */
namespace ASPX.common
{
	using System;
	using System.Drawing;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Salary.Web.Common;
	using Fetch.Common;

	public class exeinfobrowser_aspx : ExeInfoBrowser, IRequiresSessionState
	{
		protected HtmlForm Form1;

		/// <summary>
		/// Returning false stops ASP.NET from wiring handlers such as Page_Load by name, so any
		/// handler must be attached explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		/// <summary>
		/// Controls render in the order they are added, so the literal HTML must surround the form
		/// exactly as written here.
		/// </summary>
		protected override void FrameworkInitialize()
		{
			base.FrameworkInitialize();
			Controls.Add(new LiteralControl("<HTML>\r\n\t<body>\r\n\t\t"));
			Controls.Add(BuildForm());
			// This script runs after the form is loaded and clears the form target that row
			// buttons set to '_blank', so the next postback goes back to this window.
			Controls.Add(new LiteralControl("\r\n\t\t<script>\r\n\t\tForm1.target=\"\";\r\n\t\t</script>\r\n\t</body>\r\n</HTML>\r\n"));
		}

		/// <summary>
		/// The style string is added verbatim, so the absolute LEFT/TOP values only place the
		/// control correctly inside a parent styled POSITION: relative.
		/// </summary>
		private static void Place(WebControl control, string id, string style)
		{
			control.ID = id;
			control.Attributes.Add("style", style);
		}

		private Control BuildForm()
		{
			HtmlForm form = new HtmlForm();
			// Inherited fields are assigned as each control is created, so base-class code sees
			// the same instances that end up in the tree.
			Form1 = form;
			form.ID = "Form1";
			form.Method = "post";

			// 字段选择器
			field.fieldselect2_ascx fieldSelect = new field.fieldselect2_ascx();
			FieldSelect = fieldSelect;
			// A user control created with new instead of LoadControl needs this call to attach it
			// to the page before it is used.
			fieldSelect.InitializeAsUserControl(Page);
			fieldSelect.ID = "FieldSelect";
			fieldSelect.Visible = false;
			form.Controls.Add(fieldSelect);

			form.Controls.Add(BuildSearchPanel());
			form.Controls.Add(BuildGridPanel());
			return form;
		}

		#region 查询条件 -------------------------------
		private Control BuildSearchPanel()
		{
			Panel panel = new Panel();
			Panel1 = panel;
			panel.ID = "Panel1";
			// Relative positioning makes the panel the reference box for its absolutely positioned
			// children.
			panel.Attributes.Add("style", "POSITION: relative");
			panel.Attributes.Add("MS_POSITIONING", "GridLayout");
			panel.Width = Unit.Percentage(98);
			// Absolute children take no space in the flow, so the height is fixed to cover the
			// lowest one, the search button at TOP 104px.
			panel.Height = Unit.Pixel(128);
			panel.Font.Size = FontUnit.XSmall;

			TextBox fromDate = new TextBox();
			TxtFromDate = fromDate;
			Place(fromDate, "TxtFromDate", "Z-INDEX: 100; LEFT: 104px; POSITION: absolute; TOP: 16px");
			fromDate.Width = Unit.Pixel(104);
			panel.Controls.Add(fromDate);

			TextBox toDate = new TextBox();
			TxtToDate = toDate;
			Place(toDate, "TxtToDate", "Z-INDEX: 102; LEFT: 224px; POSITION: absolute; TOP: 16px");
			toDate.Width = Unit.Pixel(104);
			panel.Controls.Add(toDate);

			Label dateLabel = new Label();
			Label1 = dateLabel;
			Place(dateLabel, "Label1", "Z-INDEX: 101; LEFT: 24px; POSITION: absolute; TOP: 19px");
			dateLabel.Width = Unit.Pixel(80);
			// View state is off because the label text is set again on every request.
			dateLabel.EnableViewState = false;
			dateLabel.Text = "起止日期：";
			panel.Controls.Add(dateLabel);

			DropDownList executor = new DropDownList();
			DdlExecutor = executor;
			Place(executor, "DdlExecutor", "Z-INDEX: 103; LEFT: 404px; POSITION: absolute; TOP: 17px");
			executor.Width = Unit.Pixel(168);
			panel.Controls.Add(executor);

			Label executorLabel = new Label();
			Label2 = executorLabel;
			Place(executorLabel, "Label2", "Z-INDEX: 104; LEFT: 344px; POSITION: absolute; TOP: 19px");
			executorLabel.EnableViewState = false;
			executorLabel.Text = "操作员：";
			panel.Controls.Add(executorLabel);

			Fetch.WebControls.TextButton field = new Fetch.WebControls.TextButton();
			BtnField = field;
			Place(field, "BtnField", "Z-INDEX: 105; LEFT: 32px; POSITION: absolute; TOP: 76px; TEXT-ALIGN: left");
			field.Height = Unit.Pixel(22);
			field.Width = Unit.Pixel(450);
			field.CssClass = "buttonU";
			field.Text = "选择修改的项目…";
			panel.Controls.Add(field);

			Button search = new Button();
			BtnSearch = search;
			Place(search, "BtnSearch", "Z-INDEX: 106; LEFT: 28px; POSITION: absolute; TOP: 104px");
			search.Width = Unit.Pixel(72);
			search.Text = "搜索";
			panel.Controls.Add(search);

			Button clearField = new Button();
			Button1 = clearField;
			Place(clearField, "Button1", "Z-INDEX: 107; LEFT: 500px; POSITION: absolute; TOP: 72px");
			clearField.Width = Unit.Pixel(36);
			clearField.Text = "清除";
			panel.Controls.Add(clearField);

			Fetch.WebControls.TextButton targets = new Fetch.WebControls.TextButton();
			Textbutton3 = targets;
			Place(targets, "Textbutton3", "Z-INDEX: 109; LEFT: 32px; POSITION: absolute; TOP: 48px; TEXT-ALIGN: left");
			targets.Height = Unit.Pixel(22);
			targets.Width = Unit.Pixel(450);
			targets.CssClass = "buttonU";
			targets.Text = "选择被修改的人员、单位、部门…";
			panel.Controls.Add(targets);

			// The dialog starts hidden and is added to the panel without absolute placement.
			Fetch.WebControls.ModalDialog dialog = new Fetch.WebControls.ModalDialog();
			ModalDialog1 = dialog;
			dialog.ID = "ModalDialog1";
			dialog.Visible = false;
			dialog.DialogFeatures = "dialogWidth: 500px;status:no;scroll=no;help=no;edge=single;";
			panel.Controls.Add(dialog);

			Button clearTargets = new Button();
			Button2 = clearTargets;
			Place(clearTargets, "Button2", "Z-INDEX: 110; LEFT: 500px; POSITION: absolute; TOP: 44px");
			clearTargets.Width = Unit.Pixel(36);
			clearTargets.Text = "清除";
			panel.Controls.Add(clearTargets);

			return panel;
		}
		#endregion

		#region 结果列表 -------------------------------
		private Control BuildGridPanel()
		{
			Panel panel = new Panel();
			Panel2 = panel;
			panel.ID = "Panel2";
			panel.Attributes.Add("style", "POSITION: relative");
			panel.Attributes.Add("MS_POSITIONING", "GridLayout");
			panel.Width = Unit.Percentage(98);
			panel.Font.Size = FontUnit.XSmall;

			DataGrid grid = new DataGrid();
			dgRoles = grid;
			Place(grid, "dgRoles", "Z-INDEX: 101; LEFT: 0px; POSITION: absolute; TOP: 4px");
			grid.Width = Unit.Pixel(564);
			grid.CssClass = "TableStyle";
			grid.BorderWidth = Unit.Pixel(0);
			grid.UseAccessibleHeader = true;
			grid.CellPadding = 2;
			// With auto-generation off, only the two template columns below appear, whatever
			// fields the data source has.
			grid.AutoGenerateColumns = false;
			grid.CellSpacing = 0;
			grid.AllowSorting = true;
			grid.SelectedItemStyle.CssClass = "SelectItem";
			grid.EditItemStyle.Font.Size = FontUnit.Point(10);
			grid.ItemStyle.CssClass = "TableItem";
			grid.HeaderStyle.CssClass = "TableHeader";

			TemplateColumn executorColumn = new TemplateColumn();
			executorColumn.HeaderText = "操作员";
			// The builder calls BuildExecutorItem once per data row to put a fresh button in that
			// row's cell.
			executorColumn.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildExecutorItem));
			executorColumn.HeaderStyle.Width = Unit.Pixel(220);
			executorColumn.HeaderStyle.CssClass = "TableHeader";
			executorColumn.ItemStyle.Width = Unit.Pixel(220);
			executorColumn.ItemStyle.CssClass = "TableItem";
			grid.Columns.Add(executorColumn);

			TemplateColumn dateColumn = new TemplateColumn();
			dateColumn.HeaderText = "操作时间";
			dateColumn.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildModiDateItem));
			dateColumn.HeaderStyle.CssClass = "TableHeader";
			dateColumn.ItemStyle.CssClass = "TableItem";
			grid.Columns.Add(dateColumn);

			panel.Controls.Add(grid);
			return panel;
		}

		/// <summary>
		/// Creates a full-width row button whose Select command name is what the DataGrid treats as
		/// selecting the row. Its client script points the form at a new window before posting.
		/// </summary>
		private static Fetch.WebControls.TextButton CreateRowButton(string id, EventHandler onDataBinding)
		{
			Fetch.WebControls.TextButton button = new Fetch.WebControls.TextButton();
			button.ID = id;
			button.Width = Unit.Percentage(100);
			button.BackColor = Color.WhiteSmoke;
			button.CssFile = "/css/button.css";
			button.CssClass = "button";
			button.ClientScript = "document.Form1.target='_blank';";
			button.CommandName = "Select";
			// The handler runs when the grid's DataBind reaches this row, which is the only time
			// the row's DataItem is available.
			button.DataBinding += onDataBinding;
			return button;
		}

		private void BuildExecutorItem(Control container)
		{
			container.Controls.Add(CreateRowButton("TextButton1", new EventHandler(BindExecutor)));
		}

		private void BuildModiDateItem(Control container)
		{
			container.Controls.Add(CreateRowButton("TextButton2", new EventHandler(BindModiDate)));
		}

		private void BindExecutor(object sender, EventArgs e)
		{
			Fetch.WebControls.TextButton button = (Fetch.WebControls.TextButton)sender;
			// The button's binding container is the DataGridItem, not the cell, so the cast holds
			// for buttons built by the templates above.
			DataGridItem item = (DataGridItem)button.BindingContainer;
			button.Text = Convert.ToString(DataBinder.Eval(item, "DataItem.Executor"));
		}

		private void BindModiDate(object sender, EventArgs e)
		{
			Fetch.WebControls.TextButton button = (Fetch.WebControls.TextButton)sender;
			DataGridItem item = (DataGridItem)button.BindingContainer;
			// The unboxing cast throws if ModiDate is DBNull or any type other than DateTime.
			DateTime modiDate = (DateTime)DataBinder.Eval(item, "DataItem.ModiDate");
			// The pattern is passed to DateFormat.Format, and its result is converted to the
			// button's text.
			button.Text = Convert.ToString(DateFormat.Format(modiDate, "yyyy-M-d HH:mm"));
		}
		#endregion
	}
}
