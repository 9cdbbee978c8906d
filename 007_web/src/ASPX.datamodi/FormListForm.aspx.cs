/*
 * Builds the ASP.NET page that lists forms in a data grid, on top of the FormListForm base page,
 * which owns the named control members this class fills in. On construction, a static guard loads
 * the page's shared string resource and file-dependency list once, and every instance raises the
 * script timeout. FrameworkInitialize points the base page at that resource and then builds the
 * control tree. The tree interleaves static HTML slices cut from the resource with a form holding
 * a personnel-type button, an alias drop-down, an add button, the grid and a hidden modal dialog.
 * Each grid row gets three template columns whose controls are bound to the row's Name and ID.
 */
using System;
using Salary.Web.DataModi;

namespace ASPX.datamodi
{
	/// <summary>
	/// Summary description for formlistform_aspx.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class formlistform_aspx : Salary.Web.DataModi.FormListForm, global::System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Column styles and per-row template controls are kept as fields. The template-built ones
		/// (__control7, __control12, __control17) are reassigned for every grid row, so each holds
		/// only the control built for the most recent row.
		/// </summary>
		private global::System.Web.UI.WebControls.TableItemStyle @__control2;
		private global::System.Web.UI.WebControls.TableItemStyle @__control3;
		private global::Fetch.WebControls.TextButton @__control7;
		private global::System.Web.UI.WebControls.TableItemStyle @__control8;
		private global::System.Web.UI.WebControls.TableItemStyle @__control9;
		private global::System.Web.UI.WebControls.TemplateColumn @__control5;
		private global::Fetch.WebControls.TextButton @__control12;
		private global::System.Web.UI.WebControls.TableItemStyle @__control13;
		private global::System.Web.UI.WebControls.TableItemStyle @__control14;
		private global::System.Web.UI.WebControls.TemplateColumn @__control10;
		private global::System.Web.UI.WebControls.Label @__control17;
		private global::System.Web.UI.WebControls.TemplateColumn @__control15;
		private global::System.Web.UI.WebControls.DataGridColumnCollection @__control4;
		/// <summary>
		/// Server-side form that holds every interactive control on the page; it is created and
		/// filled in __BuildControlForm1.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

	/// <summary>
	/// Shared by all instances: the page's literal HTML text, loaded once and then cut into slices
	/// by the CreateResourceBasedLiteralControl calls during tree building.
	/// </summary>
	private static object __stringResource;
	/// <summary>
	/// Source-file dependency list, handed to each instance's FileDependencies in
	/// FrameworkInitialize.
	/// </summary>
	private static global::System.Collections.ArrayList __fileDependencies;

	/// <summary>
	/// The static guard fills __stringResource and __fileDependencies on the first construction,
	/// and later instances reuse them. The timeout assignment sits outside the guard, so it runs
	/// for every instance.
	/// </summary>
	public formlistform_aspx()
		{
			if ((global::ASPX.datamodi.formlistform_aspx.__initialized == false))
			{
				global::ASPX.datamodi.formlistform_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.datamodi.formlistform_aspx), ((global::System.Int32)3771), ((global::System.Int32)171));
				global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
				dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\builder\Salary.net\Salary.net\web\DataModi\FormListForm.aspx");
				global::ASPX.datamodi.formlistform_aspx.__fileDependencies = dependencies;
				// Set last, after both statics are assigned, so a later constructor skips the
				// block only once both are in place.
				global::ASPX.datamodi.formlistform_aspx.__initialized = true;
			}
			// ScriptTimeout is measured in seconds, so this large value lets long-running requests
			// on this page continue far past the default limit.
			this.Server.ScriptTimeout = 30000000;
		}

		/// <summary>
		/// False means handlers are not attached by method-name convention such as Page_Load, so
		/// any page event handling has to be wired explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Directory against which relative and ~ URLs of this page's controls are resolved; here
		/// it is the full virtual path for DataModi.
		/// </summary>
		public override string TemplateSourceDirectory
		{
			get
			{
				return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
			}
		}

		/// <summary>
		/// Creates the 25px personnel-type button captioned "Select personnel type…" and stores it
		/// in the inherited BtnEtype2 member so base-page code can reach it. It is returned for the
		/// form builder to add.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnEtype2()
		{
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.BtnEtype2 = @__ctrl;
			@__ctrl.ID = "BtnEtype2";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "buttonU";

			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("选择人员类型…"));

			return @__ctrl;
		}

		/// <summary>
		/// Caption "Alias:" shown just before the alias drop-down.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlLabel1()
		{
			global::System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.Label();
			this.Label1 = @__ctrl;
			@__ctrl.ID = "Label1";

			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("别名："));

			return @__ctrl;
		}

		/// <summary>
		/// AutoPostBack makes every change of the selected alias submit the form at once, so the
		/// server sees the new alias without a separate button.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlddlAlias()
		{
			global::System.Web.UI.WebControls.DropDownList @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.DropDownList();
			this.ddlAlias = @__ctrl;
			@__ctrl.ID = "ddlAlias";
			((global::System.Web.UI.WebControls.ListControl)(@__ctrl)).AutoPostBack = true;

			return @__ctrl;
		}

		/// <summary>
		/// Add button captioned "Add", stored in the inherited btnAdd member for base-page event
		/// handling.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlbtnAdd()
		{
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.btnAdd = @__ctrl;
			@__ctrl.ID = "btnAdd";

			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("新 增"));

			return @__ctrl;
		}

		/// <summary>
		/// Applied to the whole grid's HeaderStyle in __BuildControldgForms. __control3 does the
		/// same for the grid's ItemStyle.
		/// </summary>
		private void @__BuildControl__control2(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
		{

			((global::System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableHeader";

		}

		private void @__BuildControl__control3(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
		{

			((global::System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableItem";

		}

		/// <summary>
		/// Builds one row's name button. CommandName "Select" makes the DataGrid treat a click as
		/// selecting that row and raise SelectedIndexChanged. The button's text is filled at
		/// data-binding time by __DataBind__control7.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control7()
		{
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.@__control7 = @__ctrl;
			// Every row uses the same ID. It stays unique because each DataGridItem is its own
			// naming container, so FindControl("TxtBtnName") on an item returns that row's button.
			@__ctrl.ID = "TxtBtnName";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "button";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.CssFile = "/css/button.css";
			((global::System.Web.UI.WebControls.LinkButton)(@__ctrl)).CommandName = "Select";
			@__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control7);

			return @__ctrl;
		}

		/// <summary>
		/// Runs when the row is data-bound: the row (BindingContainer) supplies its DataItem, and
		/// DataBinder.Eval reads its Name. For example, an item whose Name is "Payroll" shows a
		/// button labelled "Payroll". A null Name becomes an empty string through Convert.ToString,
		/// and an item with no Name member makes Eval throw.
		/// </summary>
		public void @__DataBind__control7(object sender, global::System.EventArgs e)
		{
			global::System.Web.UI.WebControls.DataGridItem Container;

			global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));

			// The cast relies on the button being placed directly in a grid row's cell, which
			// holds because only the template __BuildControl__control6 creates it.
			Container = ((global::System.Web.UI.WebControls.DataGridItem)(((global::System.Web.UI.Control)(target)).BindingContainer));

			((global::System.Web.UI.WebControls.LinkButton)(target)).Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.Name"));

		}

		/// <summary>
		/// Item template for the name column, called once per row with that row's cell as __ctrl.
		/// It adds a freshly built button between whitespace literals.
		/// </summary>
		private void @__BuildControl__control6(global::System.Web.UI.Control @__ctrl)
		{
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));

			// Must run before the add on the next line, because the builder is what sets
			// __control7.
			this.@__BuildControl__control7();
			@__parser.AddParsedSubObject(this.@__control7);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));

		}

		private void @__BuildControl__control8(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
		{

			((global::System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableHeader";

		}

		private void @__BuildControl__control9(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
		{

			((global::System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableItem";

		}

		/// <summary>
		/// Name column with header "Form name". Its item template is __BuildControl__control6,
		/// invoked per row, and its header and item styles come from __control8 and __control9.
		/// </summary>
		private void @__BuildControl__control5()
		{
			global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
			this.@__control5 = @__ctrl;
			@__ctrl.HeaderText = "窗体名称";
			@__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6
				));

			this.@__BuildControl__control8(((global::System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).HeaderStyle);

			this.@__BuildControl__control9(((global::System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).ItemStyle);

		}

		/// <summary>
		/// Builds one row's delete button. CommandName "Delete" makes the grid raise DeleteCommand
		/// for that row. The client script asks "Really delete?" and returns when the user cancels.
		/// The visible text is the character "3" drawn in the Wingdings 2 font named in the style
		/// attribute.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control12()
		{
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.@__control12 = @__ctrl;
			@__ctrl.ID = "Textbutton5";
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center");
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "button";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).Height = global::System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
			((global::System.Web.UI.WebControls.LinkButton)(@__ctrl)).CommandName = "Delete";
			@__ctrl.ClientScript = "if(!window.confirm('确实要删除吗？'))return";

			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("3"));

			return @__ctrl;
		}

		/// <summary>
		/// Item template for the delete column; like the name template it creates a new button per
		/// row and adds it to that row's cell.
		/// </summary>
		private void @__BuildControl__control11(global::System.Web.UI.Control @__ctrl)
		{
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));

			this.@__BuildControl__control12();
			@__parser.AddParsedSubObject(this.@__control12);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));

		}

		/// <summary>
		/// Applied to the delete column's ItemStyle, so the 35px width sizes the button cell in
		/// every row; the header gets __control14 instead.
		/// </summary>
		private void @__BuildControl__control13(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
		{

			((global::System.Web.UI.WebControls.Style)(@__ctrl)).Width = global::System.Web.UI.WebControls.Unit.Parse("35px", global::System.Globalization.CultureInfo.InvariantCulture);

			((global::System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableItem";

		}

		private void @__BuildControl__control14(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
		{

			((global::System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableHeader";

		}

		/// <summary>
		/// Unheaded column holding the per-row delete button; its styles are applied after the
		/// template is set.
		/// </summary>
		private void @__BuildControl__control10()
		{
			global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
			this.@__control10 = @__ctrl;
			@__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control11
				));

			this.@__BuildControl__control13(((global::System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).ItemStyle);

			this.@__BuildControl__control14(((global::System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).HeaderStyle);

		}

		/// <summary>
		/// Builds one row's LblFormID label; its text comes from __DataBind__control17 at binding
		/// time.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control17()
		{
			global::System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.Label();
			this.@__control17 = @__ctrl;
			@__ctrl.ID = "LblFormID";
			@__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control17);

			return @__ctrl;
		}

		/// <summary>
		/// Copies the row's DataItem.ID into the label text, with the same null and missing-member
		/// behavior as __DataBind__control7.
		/// </summary>
		public void @__DataBind__control17(object sender, global::System.EventArgs e)
		{
			global::System.Web.UI.WebControls.DataGridItem Container;

			global::System.Web.UI.WebControls.Label target = ((global::System.Web.UI.WebControls.Label)(sender));

			Container = ((global::System.Web.UI.WebControls.DataGridItem)(((global::System.Web.UI.Control)(target)).BindingContainer));

			target.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.ID"));

		}

		private void @__BuildControl__control16(global::System.Web.UI.Control @__ctrl)
		{
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

			// Wraps the ID label in a FONT tag with the SimSun (宋体) face; the closing tag follows
			// the label.
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));

			this.@__BuildControl__control17();
			@__parser.AddParsedSubObject(this.@__control17);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));

		}

		/// <summary>
		/// Column with header "Form ID". Visible = false keeps it from rendering, while each row
		/// still builds its LblFormID label from the template, so the label can be looked up per
		/// item.
		/// </summary>
		private void @__BuildControl__control15()
		{
			global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
			this.@__control15 = @__ctrl;
			@__ctrl.Visible = false;
			@__ctrl.HeaderText = "窗体ID";
			@__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control16));

		}

		/// <summary>
		/// Adds the three columns in display order (name, delete, hidden ID), so their indexes are
		/// 0, 1 and 2. Each column is built before Add, because the builder sets the field that Add
		/// reads.
		/// </summary>
		private void @__BuildControl__control4(global::System.Web.UI.WebControls.DataGridColumnCollection @__ctrl)
		{

			this.@__BuildControl__control5();

			@__ctrl.Add(this.@__control5);

			this.@__BuildControl__control10();

			@__ctrl.Add(this.@__control10);

			this.@__BuildControl__control15();

			@__ctrl.Add(this.@__control15);

		}

		/// <summary>
		/// Builds the full-width grid, applies grid-wide header and item styles, and fills its
		/// column collection.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControldgForms()
		{
			global::System.Web.UI.WebControls.DataGrid @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.DataGrid();
			this.dgForms = @__ctrl;
			@__ctrl.ID = "dgForms";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("name", "dgForms");
			// With automatic columns off, only the three template columns from
			// __BuildControl__control4 appear, whatever fields the bound data has.
			@__ctrl.AutoGenerateColumns = false;
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "TableStyle";
			((global::System.Web.UI.WebControls.BaseDataList)(@__ctrl)).CellPadding = 2;
			((global::System.Web.UI.WebControls.BaseDataList)(@__ctrl)).CellSpacing = 0;
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Border", "0");

			this.@__BuildControl__control2(@__ctrl.HeaderStyle);

			this.@__BuildControl__control3(@__ctrl.ItemStyle);

			this.@__BuildControl__control4(@__ctrl.Columns);

			return @__ctrl;
		}

		/// <summary>
		/// Hidden on creation, so the dialog renders nothing until code sets it visible.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlModalDialog1()
		{
			global::Fetch.WebControls.ModalDialog @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ModalDialog();
			this.ModalDialog1 = @__ctrl;
			@__ctrl.ID = "ModalDialog1";
			@__ctrl.Visible = false;

			return @__ctrl;
		}

		/// <summary>
		/// Builds the posted form. Children are added in page order: HTML, the personnel-type
		/// button, the alias label and drop-down, the add button, more HTML, the grid, closing
		/// markup and the dialog.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlForm1()
		{
			global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
			@__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = @__ctrl;
			@__ctrl.ID = "Form1";
			@__ctrl.Method = "post";

			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			// First HTML slice: 344 characters from offset 0 of the string resource.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 344, true));

			this.@__BuildControlBtnEtype2();
			@__parser.AddParsedSubObject(this.BtnEtype2);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

			this.@__BuildControlLabel1();
			@__parser.AddParsedSubObject(this.Label1);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

			this.@__BuildControlddlAlias();
			@__parser.AddParsedSubObject(this.ddlAlias);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n" +
								"\t\t\t\t\t<td align=\"right\" style=\"PADDING-LEFT: 0px; PADDING-BOTTOM: 3px; PADDING-T" +
								"OP: 0px\" Width=\"70\">\r\n\t\t\t\t\t\t"));

			this.@__BuildControlbtnAdd();
			@__parser.AddParsedSubObject(this.btnAdd);

			// Continues where the first slice ended: offset 344, 372 characters, so it stops at
			// 716, where the slice used by __BuildControlTree begins.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(344, 372, true));

			this.@__BuildControldgForms();
			@__parser.AddParsedSubObject(this.dgForms);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));

			this.@__BuildControlModalDialog1();
			@__parser.AddParsedSubObject(this.ModalDialog1);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));

			return @__ctrl;
		}

		private void @__BuildControlTree(global::System.Web.UI.Control @__ctrl)
		{
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			// The page opens with the resource slice at offset 716 (1003 characters), before the
			// form whose own slices come from offsets 0 and 344.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(716, 1003, false));

			this.@__BuildControlForm1();
			@__parser.AddParsedSubObject(this.Form1);
			// Closing slice at offset 1719 = 716 + 1003, 328 characters long. It ends at 2047, the
			// total length passed to SetStringResourcePointer.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1719, 328, true));
		}

		/// <summary>
		/// Sets up the resource, then builds the tree, then attaches dependencies and view-state
		/// settings.
		/// </summary>
		protected override void FrameworkInitialize()
		{
			// Has to come before __BuildControlTree, because every
			// CreateResourceBasedLiteralControl call there reads from the resource set here.
			base.SetStringResourcePointer(global::ASPX.datamodi.formlistform_aspx.@__stringResource, 2047);
			this.@__BuildControlTree(this);
			this.FileDependencies = global::ASPX.datamodi.formlistform_aspx.@__fileDependencies;
			// Turns on the MAC check for view state, so view state altered in the browser is
			// rejected on postback.
			this.EnableViewStateMac = true;
		}

		/// <summary>
		/// Fixed value for this page type, used by the framework to tag view state with the type.
		/// </summary>
		public override int GetTypeHashCode()
		{
			return 218239461;
		}

		/// <summary>
		/// Checked and set in the constructor; static, so it is shared by every instance of this
		/// page type.
		/// </summary>
		private static bool __initialized = false;
	}
}
