/*
 * Builds the control tree of the staff restore page in code: a post-back form holding a table
 * whose first cell shows a label and whose second cell holds the restore and cancel buttons
 * followed by a scrolling panel with the staff grid. Each Build method creates one control, stores
 * it in the matching protected field inherited from the page base class so that class's handlers
 * work on these same instances, and returns it to its parent. FrameworkInitialize starts the chain
 * through BuildForm, and the order of AddParsedSubObject calls, with literal HTML in between,
 * fixes the rendered markup.
 */
using System.Globalization;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fetch.WebControls;

namespace ASPX.datamodi
{
	/// <summary>
	/// 人员数据恢复页面的界面布局。
	/// </summary>
	public class emprestore_aspx : Salary.Web.DataModi.EmpRestore, IRequiresSessionState
	{
		protected HtmlForm Form1;

		/// <summary>
		/// Returning false stops ASP.NET from binding handlers such as Page_Load by their names, so
		/// the base class's handler methods run only where they are attached explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		protected override void FrameworkInitialize()
		{
			// Base initialization runs first; the finished form is then added as a parsed child of
			// the page, so it renders as the page content.
			base.FrameworkInitialize();
			((IParserAccessor)this).AddParsedSubObject(BuildForm());
		}

		/// <summary>
		/// Invariant culture keeps the parsing of strings such as "60px" or "100%" the same
		/// whatever the server culture is.
		/// </summary>
		private static Unit ParseUnit(string value)
		{
			return Unit.Parse(value, CultureInfo.InvariantCulture);
		}

		private Control BuildLblEmpInfo()
		{
			Label label = new Label();
			// Storing the label in the inherited field lets ShowInfo in the base class set its
			// text.
			LblEmpInfo = label;
			label.ID = "LblEmpInfo";
			label.Attributes["style"] = "PADDING-LEFT: 10px";
			label.CssClass = "TitleText";
			return label;
		}

		private Control BuildBtnRestore()
		{
			TextButton button = new TextButton();
			BtnRestore = button;
			button.ID = "BtnRestore";
			button.Attributes["style"] = "Z-INDEX: 102; TEXT-ALIGN: center";
			button.Width = ParseUnit("60px");
			button.Text = "恢复上月数据";
			return button;
		}

		private Control BuildBtnCancel()
		{
			TextButton button = new TextButton();
			BtnCancel = button;
			button.ID = "BtnCancel";
			button.Attributes["style"] = "Z-INDEX: 101; TEXT-ALIGN: center";
			button.Width = ParseUnit("60px");
			button.Text = "放 弃";
			return button;
		}

		private static BoundColumn CreateColumn(string dataField, string headerText)
		{
			BoundColumn column = new BoundColumn();
			column.DataField = dataField;
			column.HeaderText = headerText;
			column.HeaderStyle.CssClass = "TableHeader";
			column.ItemStyle.CssClass = "TableItem";
			return column;
		}

		private Control BuildDgList()
		{
			DataGrid grid = new DataGrid();
			DgList = grid;
			grid.ID = "DgList";
			grid.CssClass = "TableStyle";
			grid.Width = ParseUnit("100%");
			grid.Visible = true;
			grid.EnableViewState = true;
			// With automatic columns off, only the five columns added below appear, so each cell
			// index is fixed by the order of these Add calls.
			grid.AutoGenerateColumns = false;
			grid.BorderWidth = ParseUnit("0px");
			grid.CellSpacing = 0;
			grid.CellPadding = 2;
			grid.SelectedItemStyle.CssClass = "SelectItem";
			grid.EditItemStyle.Font.Size = FontUnit.Parse("10pt", CultureInfo.InvariantCulture);
			grid.ItemStyle.CssClass = "TableItem";
			grid.HeaderStyle.CssClass = "TableHeader";

			// Column 0 holds emp_id and is hidden; the restore handler reads each row's Cells[0]
			// text as the staff code.
			BoundColumn idColumn = new BoundColumn();
			idColumn.Visible = false;
			idColumn.DataField = "emp_id";
			idColumn.ReadOnly = true;
			grid.Columns.Add(idColumn);
			grid.Columns.Add(CreateColumn("etype_name", "人员类型"));
			grid.Columns.Add(CreateColumn("emp_name", "姓名"));
			grid.Columns.Add(CreateColumn("dept_name", "单位"));
			grid.Columns.Add(CreateColumn("sec_name", "部门"));
			return grid;
		}

		private Control BuildPnlGrid()
		{
			Panel panel = new Panel();
			PnlGrid = panel;
			panel.ID = "PnlGrid";
			panel.Attributes["style"] = "OVERFLOW: hidden";
			panel.Visible = true;
			panel.Width = ParseUnit("100%");
			panel.Height = ParseUnit("100%");
			IParserAccessor parser = panel;
			// The inner DIV scrolls while the panel clips its overflow, so a long grid scrolls
			// inside the page area.
			parser.AddParsedSubObject(new LiteralControl("\r\n      <DIV id=dglistInner style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%\">\r\n"));
			parser.AddParsedSubObject(BuildDgList());
			parser.AddParsedSubObject(new LiteralControl("</DIV>\r\n\t\t\t\t\t\t"));
			return panel;
		}

		private Control BuildForm()
		{
			HtmlForm form = new HtmlForm();
			Form1 = form;
			form.ID = "Form1";
			form.Method = "post";
			IParserAccessor parser = form;
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t<TABLE id=\"Table1\" style=\"Z-INDEX: 110\" height=\"100%\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\"\r\n\t\t\t\tborder=\"0\" class=\"bodyMargin\">\r\n\t\t\t\t<TR style=\"HEIGHT: 36px\">\r\n\t\t\t\t\t<td style=\"HEIGHT: 36px\" width=\"400\">"));
			parser.AddParsedSubObject(BuildLblEmpInfo());
			parser.AddParsedSubObject(new LiteralControl("</td>\r\n\t\t\t\t\t<td align=\"right\" valign=\"middle\">\r\n\t\t\t\t\t\t"));
			parser.AddParsedSubObject(BuildBtnRestore());
			parser.AddParsedSubObject(new LiteralControl("&nbsp;"));
			parser.AddParsedSubObject(BuildBtnCancel());
			// The grid panel sits in the same table cell as the buttons, after the cancel button.
			parser.AddParsedSubObject(BuildPnlGrid());
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t"));
			return form;
		}
	}
}
