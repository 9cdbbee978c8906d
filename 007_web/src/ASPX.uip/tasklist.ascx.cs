/*
 * Builds the server control tree for a task list page that shows four status tabs above a grid of
 * tasks with per-row and all-row action buttons. FrameworkInitialize points the page at a shared
 * string resource, then __BuildControlTree builds the markup around an HtmlForm; the form holds a
 * WebTab strip and a Panel that wraps a DataGrid. The grid gets nine columns in a fixed order: a
 * hidden id, three bound text columns, and five template columns whose header and item templates
 * create TextButtons with command names. The static fields are filled by the first constructor
 * call and shared by every later instance.
 */
namespace ASPX.uip
{
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Fetch.WebControls;

	/// <summary>
	/// Page class that adds its control tree on top of Salary.Web.UIP.TaskList and marks itself as
	/// needing session state through IRequiresSessionState; members such as WebTab1, DataGrid1 and
	/// PnlFieldPurview are assigned here but are not declared in this class.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class tasklist_aspx : Salary.Web.UIP.TaskList, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Each of these fields is set by the builder method with the matching number and keeps a
		/// reference to the style, column or button that method configured.
		/// </summary>
		private TableItemStyle __control2;
		private TableItemStyle __control3;
		private TableItemStyle __control4;
		private TableItemStyle __control5;
		private BoundColumn __control7;
		private TableItemStyle __control9;
		private TableItemStyle __control10;
		private BoundColumn __control8;
		private TableItemStyle __control12;
		private TableItemStyle __control13;
		private BoundColumn __control11;
		private TableItemStyle __control15;
		private TableItemStyle __control16;
		private BoundColumn __control14;
		private TextButton __control19;
		private TableItemStyle __control20;
		private TableItemStyle __control21;
		private TemplateColumn __control17;
		private TextButton __control24;
		private TextButton __control26;
		private TableItemStyle __control27;
		private TableItemStyle __control28;
		private TemplateColumn __control22;
		private TextButton __control31;
		private TextButton __control33;
		private TableItemStyle __control34;
		private TableItemStyle __control35;
		private TemplateColumn __control29;
		private TextButton __control38;
		private TextButton __control40;
		private TableItemStyle __control41;
		private TableItemStyle __control42;
		private TemplateColumn __control36;
		private TextButton __control46;
		private TableItemStyle __control47;
		private TableItemStyle __control48;
		private TemplateColumn __control43;
		private DataGridColumnCollection __control6;

		/// <summary>
		/// Set by __BuildControlForm1 and then added to the page by __BuildControlTree, so it is
		/// null until FrameworkInitialize has run.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		/// <summary>
		/// Static, so the resource read and dependency list below are done once per application
		/// domain rather than once per request.
		/// </summary>
		private static bool __initialized = false;
		/// <summary>
		/// Resource handle that FrameworkInitialize passes to SetStringResourcePointer; every
		/// CreateResourceBasedLiteralControl call reads its markup from it.
		/// </summary>
		private static object __stringResource;
		/// <summary>
		/// Shared list of the markup files the page depends on, assigned to base.FileDependencies
		/// in FrameworkInitialize.
		/// </summary>
		private static System.Collections.ArrayList __fileDependencies;

		/// <summary>
		/// Runs on every instance; only the first call fills the static fields, while the script
		/// timeout below is set again for each request.
		/// </summary>
		public tasklist_aspx()
		{
			// Read the string resource and file dependencies on first use
			if (!__initialized)
			{
				// Must be loaded before any FrameworkInitialize call, because
				// SetStringResourcePointer there uses this value.
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(tasklist_aspx), 3771, 289);

				// The list has exactly one entry, the markup file this page is built from.
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\UIP\TaskList.aspx");
				__fileDependencies = dependencies;

				__initialized = true;
			}

			// ScriptTimeout is in seconds, so 30000000 allows a request to run for about 347 days
			// (30000000 / 86400) before the runtime stops it.
			base.Server.ScriptTimeout = 30000000;
		}

		protected override bool SupportAutoEvents
		{
			get
			{
				// Inform ASP.NET that it should not try to call event handlers by naming convention
				return false;
			}
		}

		/// <summary>
		/// Directory the page reports as its own; relative URLs in its controls resolve against
		/// this path built from "UIP".
		/// </summary>
		public override string TemplateSourceDirectory
		{
			get
			{
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("UIP");
			}
		}
		/// <summary>
		/// Each tab item builder creates one WebTabItem, stores it in the member of the same name,
		/// gives it an ID, a label and a 10pt font, and returns it to __BuildControlWebTab1.
		/// </summary>
		private System.Web.UI.Control __BuildControlWebTabItem2()
		{
			Fetch.WebControls.WebTabItem __ctrl;
			__ctrl = new Fetch.WebControls.WebTabItem();
			this.WebTabItem2 = __ctrl;
			__ctrl.ID = "WebTabItem2";
			__ctrl.Text = "运行中";
			__ctrl.Font.Size = FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			return __ctrl;
		}

		/// <summary>
		/// Tab labelled as finished tasks; it is the second tab in the strip even though its number
		/// is 3.
		/// </summary>
		private System.Web.UI.Control __BuildControlWebTabItem3()
		{
			Fetch.WebControls.WebTabItem __ctrl;
			__ctrl = new Fetch.WebControls.WebTabItem();
			this.WebTabItem3 = __ctrl;
			__ctrl.ID = "WebTabItem3";
			__ctrl.Text = "完成";
			__ctrl.Font.Size = FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			return __ctrl;
		}

		/// <summary>
		/// Tab labelled as waiting tasks; it is added third, after WebTabItem2 and WebTabItem3.
		/// </summary>
		private System.Web.UI.Control __BuildControlWebTabItem1()
		{
			Fetch.WebControls.WebTabItem __ctrl;
			__ctrl = new Fetch.WebControls.WebTabItem();
			this.WebTabItem1 = __ctrl;
			__ctrl.ID = "WebTabItem1";
			__ctrl.Text = "等待中";
			__ctrl.Font.Size = FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			return __ctrl;
		}

		/// <summary>
		/// Tab for tasks stopped by an error; its member and ID use a lower-case "tabitem", so code
		/// that looks it up by ID must use that spelling.
		/// </summary>
		private System.Web.UI.Control __BuildControlWebtabitem4()
		{
			Fetch.WebControls.WebTabItem __ctrl;
			__ctrl = new Fetch.WebControls.WebTabItem();
			this.Webtabitem4 = __ctrl;
			__ctrl.ID = "Webtabitem4";
			__ctrl.Text = "错误中止";
			__ctrl.Font.Size = FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			return __ctrl;
		}

		/// <summary>
		/// Builds the tab strip at 22px high and full width; the order of the AddParsedSubObject
		/// calls fixes the tab order as WebTabItem2, WebTabItem3, WebTabItem1, Webtabitem4.
		/// </summary>
		private System.Web.UI.Control __BuildControlWebTab1()
		{
			Fetch.WebControls.WebTab __ctrl;
			__ctrl = new Fetch.WebControls.WebTab();
			this.WebTab1 = __ctrl;
			__ctrl.ID = "WebTab1";
			__ctrl.Height = Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("nowrap", "true");
			// InvariantCulture makes the parse of "100%" and the other unit strings independent of
			// the server's regional settings.
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			// The whitespace literals keep the markup's line breaks and indentation between the
			// tab items in the rendered output.
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
			// The builder must run first because it is what assigns WebTabItem2; the next line
			// adds that member, not the returned local.
			System.Web.UI.Control __ctrl1 = __BuildControlWebTabItem2();
			__parser.AddParsedSubObject(WebTabItem2);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl2 = __BuildControlWebTabItem3();
			__parser.AddParsedSubObject(WebTabItem3);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl3 = __BuildControlWebTabItem1();
			__parser.AddParsedSubObject(WebTabItem1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl4 = __BuildControlWebtabitem4();
			__parser.AddParsedSubObject(Webtabitem4);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
			return __ctrl;
		}

		/// <summary>
		/// The style helpers from here to the end each fill in a TableItemStyle object owned by the
		/// grid or a column, so they change styles in place and return nothing.
		/// </summary>
		private void __BuildControl__control2(TableItemStyle __ctrl)
		{
			__ctrl.CssClass = "SelectItem";
		}

		private void __BuildControl__control3(TableItemStyle __ctrl)
		{
			__ctrl.Font.Size = FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
		}

		private void __BuildControl__control4(TableItemStyle __ctrl)
		{
			__ctrl.CssClass = "TableItem";
		}

		private void __BuildControl__control5(TableItemStyle __ctrl)
		{
			__ctrl.CssClass = "TableHeader";
		}

		/// <summary>
		/// Column 0 of the grid, bound to TaskIdString and hidden, so each row carries the task id
		/// without showing it to the user.
		/// </summary>
		private void __BuildControl__control7()
		{
			System.Web.UI.WebControls.BoundColumn __ctrl;
			__ctrl = new System.Web.UI.WebControls.BoundColumn();
			this.__control7 = __ctrl;
			__ctrl.Visible = false;
			__ctrl.DataField = "TaskIdString";
		}

		private void __BuildControl__control9(TableItemStyle __ctrl)
		{
			__ctrl.CssClass = "TableHeader";
		}

		private void __BuildControl__control10(TableItemStyle __ctrl)
		{
			__ctrl.CssClass = "TableItem";
		}

		/// <summary>
		/// Column 1, bound to Description, shares the TableHeader and TableItem CSS classes with
		/// the grid's default styles.
		/// </summary>
		private void __BuildControl__control8()
		{
			System.Web.UI.WebControls.BoundColumn __ctrl;
			__ctrl = new System.Web.UI.WebControls.BoundColumn();
			this.__control8 = __ctrl;
			__ctrl.DataField = "Description";
			__ctrl.HeaderText = "任务";
			__BuildControl__control9(__ctrl.HeaderStyle);
			__BuildControl__control10(__ctrl.ItemStyle);
		}

		private void __BuildControl__control12(TableItemStyle __ctrl)
		{
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableHeader";
		}

		private void __BuildControl__control13(TableItemStyle __ctrl)
		{
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableItem";
		}

		/// <summary>
		/// Column 2, the start time bound to Bgndate; its header and item styles both use 70px so
		/// the header lines up with the cells below.
		/// </summary>
		private void __BuildControl__control11()
		{
			System.Web.UI.WebControls.BoundColumn __ctrl;
			__ctrl = new System.Web.UI.WebControls.BoundColumn();
			this.__control11 = __ctrl;
			__ctrl.DataField = "Bgndate";
			__ctrl.HeaderText = "开始时间";
			// The format pads nothing, so a time of 9 hours 7 minutes renders as "9:7" and a
			// single-digit month and day appear as one digit each.
			__ctrl.DataFormatString = "{0:M-d H:m}";
			__BuildControl__control12(__ctrl.HeaderStyle);
			__BuildControl__control13(__ctrl.ItemStyle);
		}

		private void __BuildControl__control15(TableItemStyle __ctrl)
		{
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableHeader";
		}

		private void __BuildControl__control16(TableItemStyle __ctrl)
		{
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableItem";
		}

		/// <summary>
		/// Column 3, the end time from EndDate, with the same unpadded format and 70px width as the
		/// start column.
		/// </summary>
		private void __BuildControl__control14()
		{
			System.Web.UI.WebControls.BoundColumn __ctrl;
			__ctrl = new System.Web.UI.WebControls.BoundColumn();
			this.__control14 = __ctrl;
			__ctrl.DataField = "EndDate";
			__ctrl.HeaderText = "结束时间";
			__ctrl.DataFormatString = "{0:M-d H:m}";
			__BuildControl__control15(__ctrl.HeaderStyle);
			__BuildControl__control16(__ctrl.ItemStyle);
		}

		/// <summary>
		/// Per-row start button with CommandName "Active"; because the item template builds one per
		/// row, the field __control19 ends up holding only the button from the most recently built
		/// row.
		/// </summary>
		private System.Web.UI.Control __BuildControl__control19()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.__control19 = __ctrl;
			__ctrl.ID = "BtnActive";
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "button";
			__ctrl.CommandName = "Active";

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("启动"));
			return __ctrl;
		}

		/// <summary>
		/// Template callback for column 4: each time the grid instantiates the item template for a
		/// row, it adds whitespace, a new start button and more whitespace into that row's cell.
		/// </summary>
		private void __BuildControl__control18(System.Web.UI.Control __ctrl)
		{

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = __BuildControl__control19();
			__parser.AddParsedSubObject(__control19);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
		}

		private void __BuildControl__control20(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("35px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableHeader";
		}

		private void __BuildControl__control21(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("35px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableItem";
		}

		/// <summary>
		/// Column 4 has only an item template, so its header cell stays empty while each row gets a
		/// centred 35px start button.
		/// </summary>
		private void __BuildControl__control17()
		{
			System.Web.UI.WebControls.TemplateColumn __ctrl;
			__ctrl = new System.Web.UI.WebControls.TemplateColumn();
			this.__control17 = __ctrl;
			__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
			__BuildControl__control20(__ctrl.HeaderStyle);
			__BuildControl__control21(__ctrl.ItemStyle);
		}

		/// <summary>
		/// Header button with CommandName "SuspendAll", styled with buttonInTableHeader so it
		/// differs from the per-row buttons.
		/// </summary>
		private System.Web.UI.Control __BuildControl__control24()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.__control24 = __ctrl;
			__ctrl.ID = "BtnSuspendAll";
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "buttonInTableHeader";
			__ctrl.CommandName = "SuspendAll";

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("暂停全部"));
			return __ctrl;
		}

		/// <summary>
		/// Header template callback for column 5; it runs when the header row is built, not once
		/// per data row.
		/// </summary>
		private void __BuildControl__control23(System.Web.UI.Control __ctrl)
		{

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = __BuildControl__control24();
			__parser.AddParsedSubObject(__control24);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
		}

		/// <summary>
		/// Per-row pause button with CommandName "Suspend"; like the other item buttons, its field
		/// keeps only the last instance built.
		/// </summary>
		private System.Web.UI.Control __BuildControl__control26()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.__control26 = __ctrl;
			__ctrl.ID = "BtnSuspend";
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "button";
			__ctrl.CommandName = "Suspend";

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("暂停"));
			return __ctrl;
		}

		private void __BuildControl__control25(System.Web.UI.Control __ctrl)
		{

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = __BuildControl__control26();
			__parser.AddParsedSubObject(__control26);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
		}

		private void __BuildControl__control27(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableHeader";
		}

		private void __BuildControl__control28(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableItem";
		}

		/// <summary>
		/// Column 5 pairs a header button that acts on all tasks with an item button that acts on
		/// one row, both centred in 70px cells.
		/// </summary>
		private void __BuildControl__control22()
		{
			System.Web.UI.WebControls.TemplateColumn __ctrl;
			__ctrl = new System.Web.UI.WebControls.TemplateColumn();
			this.__control22 = __ctrl;
			__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control23));
			__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control25));
			__BuildControl__control27(__ctrl.HeaderStyle);
			__BuildControl__control28(__ctrl.ItemStyle);
		}

		/// <summary>
		/// Header button with CommandName "StopAll" for column 6.
		/// </summary>
		private System.Web.UI.Control __BuildControl__control31()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.__control31 = __ctrl;
			__ctrl.ID = "BtnStopAll";
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "buttonInTableHeader";
			__ctrl.CommandName = "StopAll";

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("终止全部"));
			return __ctrl;
		}

		private void __BuildControl__control30(System.Web.UI.Control __ctrl)
		{

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = __BuildControl__control31();
			__parser.AddParsedSubObject(__control31);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
		}

		/// <summary>
		/// Per-row stop button with CommandName "Stop".
		/// </summary>
		private System.Web.UI.Control __BuildControl__control33()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.__control33 = __ctrl;
			__ctrl.ID = "BtnStop";
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "button";
			__ctrl.CommandName = "Stop";

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("终止"));
			return __ctrl;
		}

		private void __BuildControl__control32(System.Web.UI.Control __ctrl)
		{

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = __BuildControl__control33();
			__parser.AddParsedSubObject(__control33);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
		}

		private void __BuildControl__control34(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableHeader";
		}

		private void __BuildControl__control35(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableItem";
		}

		/// <summary>
		/// Column 6 is built the same way as column 5, with stop commands instead of pause
		/// commands.
		/// </summary>
		private void __BuildControl__control29()
		{
			System.Web.UI.WebControls.TemplateColumn __ctrl;
			__ctrl = new System.Web.UI.WebControls.TemplateColumn();
			this.__control29 = __ctrl;
			__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control30));
			__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control32));
			__BuildControl__control34(__ctrl.HeaderStyle);
			__BuildControl__control35(__ctrl.ItemStyle);
		}

		/// <summary>
		/// Header button with CommandName "DeleteAll" for column 7.
		/// </summary>
		private System.Web.UI.Control __BuildControl__control38()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.__control38 = __ctrl;
			__ctrl.ID = "BtnDeleteAll";
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "buttonInTableHeader";
			__ctrl.CommandName = "DeleteAll";

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("删除全部"));
			return __ctrl;
		}

		private void __BuildControl__control37(System.Web.UI.Control __ctrl)
		{

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = __BuildControl__control38();
			__parser.AddParsedSubObject(__control38);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
		}

		/// <summary>
		/// Per-row delete button with CommandName "Delete".
		/// </summary>
		private System.Web.UI.Control __BuildControl__control40()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.__control40 = __ctrl;
			__ctrl.ID = "BtnDelete";
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "button";
			__ctrl.CommandName = "Delete";

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("删除"));
			return __ctrl;
		}

		private void __BuildControl__control39(System.Web.UI.Control __ctrl)
		{

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = __BuildControl__control40();
			__parser.AddParsedSubObject(__control40);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
		}

		private void __BuildControl__control41(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableHeader";
		}

		private void __BuildControl__control42(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("70px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableItem";
		}

		/// <summary>
		/// Column 7 follows the same header-plus-item pattern as columns 5 and 6, with delete
		/// commands.
		/// </summary>
		private void __BuildControl__control36()
		{
			System.Web.UI.WebControls.TemplateColumn __ctrl;
			__ctrl = new System.Web.UI.WebControls.TemplateColumn();
			this.__control36 = __ctrl;
			__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control37));
			__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control39));
			__BuildControl__control41(__ctrl.HeaderStyle);
			__BuildControl__control42(__ctrl.ItemStyle);
		}

		/// <summary>
		/// Header template for the last column holds only a non-breaking space, so the header cell
		/// renders with content but no button.
		/// </summary>
		private void __BuildControl__control44(System.Web.UI.Control __ctrl)
		{

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t&nbsp;\r\n\t\t\t\t\t\t\t\t\t\t\t"));
		}

		/// <summary>
		/// Per-row button with CommandName "ExeInfo"; its ID "Textbutton1" does not follow the Btn
		/// naming of the other buttons, so lookups by ID must use this exact string.
		/// </summary>
		private System.Web.UI.Control __BuildControl__control46()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.__control46 = __ctrl;
			__ctrl.ID = "Textbutton1";
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "button";
			__ctrl.CommandName = "ExeInfo";

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("执行信息"));
			return __ctrl;
		}

		private void __BuildControl__control45(System.Web.UI.Control __ctrl)
		{

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = __BuildControl__control46();
			__parser.AddParsedSubObject(__control46);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
		}

		private void __BuildControl__control47(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("58px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableHeader";
		}

		private void __BuildControl__control48(TableItemStyle __ctrl)
		{
			__ctrl.HorizontalAlign = HorizontalAlign.Center;
			__ctrl.Width = Unit.Parse("58px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableItem";
		}

		/// <summary>
		/// Column 8, 58px wide and centred, with a blank header and an execution-info button in
		/// each row.
		/// </summary>
		private void __BuildControl__control43()
		{
			System.Web.UI.WebControls.TemplateColumn __ctrl;
			__ctrl = new System.Web.UI.WebControls.TemplateColumn();
			this.__control43 = __ctrl;
			__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control44));
			__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control45));
			__BuildControl__control47(__ctrl.HeaderStyle);
			__BuildControl__control48(__ctrl.ItemStyle);
		}

		/// <summary>
		/// Adds the columns in a fixed order, so their indexes run from 0 for the hidden
		/// TaskIdString to 8 for the ExeInfo column; reordering these calls shifts every column's
		/// index.
		/// </summary>
		private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
		{
			this.__BuildControl__control7();
			__ctrl.Add(this.__control7);
			this.__BuildControl__control8();
			__ctrl.Add(this.__control8);
			this.__BuildControl__control11();
			__ctrl.Add(this.__control11);
			this.__BuildControl__control14();
			__ctrl.Add(this.__control14);
			this.__BuildControl__control17();
			__ctrl.Add(this.__control17);
			this.__BuildControl__control22();
			__ctrl.Add(this.__control22);
			this.__BuildControl__control29();
			__ctrl.Add(this.__control29);
			this.__BuildControl__control36();
			__ctrl.Add(this.__control36);
			this.__BuildControl__control43();
			__ctrl.Add(this.__control43);
		}

		/// <summary>
		/// Builds the grid at full width with no cell spacing, 2px padding and no border, and
		/// stores it in DataGrid1 before applying the styles and columns.
		/// </summary>
		private System.Web.UI.Control __BuildControlDataGrid1()
		{
			System.Web.UI.WebControls.DataGrid __ctrl;
			__ctrl = new System.Web.UI.WebControls.DataGrid();
			this.DataGrid1 = __ctrl;
			__ctrl.ID = "DataGrid1";
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.CssClass = "TableStyle";
			__ctrl.CellSpacing = 0;
			__ctrl.CellPadding = 2;
			__ctrl.BorderWidth = Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
			// Turned off so only the nine columns added here appear; otherwise each field of the
			// data source would also get its own generated column.
			__ctrl.AutoGenerateColumns = false;
			// Selected rows use SelectItem, rows in edit mode get a 10pt font, and normal rows and
			// the header use the TableItem and TableHeader classes.
			this.__BuildControl__control2(__ctrl.SelectedItemStyle);
			this.__BuildControl__control3(__ctrl.EditItemStyle);
			this.__BuildControl__control4(__ctrl.ItemStyle);
			this.__BuildControl__control5(__ctrl.HeaderStyle);
			this.__BuildControl__control6(__ctrl.Columns);
			return __ctrl;
		}

		/// <summary>
		/// Builds the visible content panel that holds the grid, filling its container in both
		/// directions.
		/// </summary>
		private System.Web.UI.Control __BuildControlPnlFieldPurview()
		{
			System.Web.UI.WebControls.Panel __ctrl;
			__ctrl = new System.Web.UI.WebControls.Panel();
			this.PnlFieldPurview = __ctrl;
			__ctrl.ID = "PnlFieldPurview";
			__ctrl.CssClass = "WebTabContentPanel";
			__ctrl.Height = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Width = Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Visible = true;
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "OVERFLOW:hidden");

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			// The outer panel hides overflow while this inner DIV scrolls, so a long task list
			// scrolls inside the panel instead of stretching the page.
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t<DIV style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%\">\r\n\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = __BuildControlDataGrid1();
			__parser.AddParsedSubObject(DataGrid1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t"));
			return __ctrl;
		}

		/// <summary>
		/// Builds the posting form; its content is a resource slice, the tab strip, a table row
		/// holding the content panel padded 3px on the sides and bottom and 0px on top, and closing
		/// markup.
		/// </summary>
		private System.Web.UI.Control __BuildControlForm1()
		{
			System.Web.UI.HtmlControls.HtmlForm __ctrl;
			__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = __ctrl;
			__ctrl.ID = "Form1";
			__ctrl.Method = "post";

			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			// Reads 498 characters from offset 0 of the string resource as static markup before
			// the tab strip.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 498, false));
			System.Web.UI.Control __ctrl1 = __BuildControlWebTab1();
			__parser.AddParsedSubObject(WebTab1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\">\r\n\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl2 = __BuildControlPnlFieldPurview();
			__parser.AddParsedSubObject(PnlFieldPurview);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t"));
			return __ctrl;
		}

		/// <summary>
		/// Builds the page body as three pieces in order: resource markup, the form, and trailing
		/// resource markup.
		/// </summary>
		private void __BuildControlTree(System.Web.UI.Control __ctrl)
		{
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;

			// The slices are contiguous: 0 + 498 = 498 where this one starts, 498 + 1990 = 2488
			// where the last one starts, and 2488 + 332 = 2820, the length passed to
			// SetStringResourcePointer.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(498, 1990, false));
			System.Web.UI.Control __ctrl1 = __BuildControlForm1();
			__parser.AddParsedSubObject(this.Form1);
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2488, 332, true));
		}

		/// <summary>
		/// Called by the page framework to build the controls; the order below matters because the
		/// builders read resource text and assign members used later in the page life cycle.
		/// </summary>
		protected override void FrameworkInitialize()
		{
			// Has to come before __BuildControlTree, since every CreateResourceBasedLiteralControl
			// call reads from the resource registered here with length 2820.
			this.SetStringResourcePointer(__stringResource, 2820);
			this.__BuildControlTree(this);
			base.FileDependencies = __fileDependencies;
			// Makes the page check a message authentication code on posted view state and reject
			// view state that does not match it.
			base.EnableViewStateMac = true;
		}

		/// <summary>
		/// Returns a fixed constant for this page type rather than computing one at run time.
		/// </summary>
		public override int GetTypeHashCode()
		{
			return -163459098;
		}
	}
}
