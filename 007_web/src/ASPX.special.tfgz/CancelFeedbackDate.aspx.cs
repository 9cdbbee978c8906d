/*
 * Builds the control tree of a page that lists units in a grid, each with a command button, inside
 * a posted form. The constructor fills two static fields once per type: a string resource and a
 * file dependency list. FrameworkInitialize gives that resource to the page and then calls
 * __BuildControlTree. That method creates Form1, which creates DataGrid1 and DataGrid2, and each
 * grid sets its styles and columns through small helper methods. Template columns hold delegates
 * to build methods that run later, once per grid row. The label templates read "单位名称" and "单位ID"
 * from each row's data item when the grid is data-bound.
 */
namespace ASPX.special.tfgz
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

	using Salary.Web.Special.TFGZ;

	/// <summary>
	/// Implementing IRequiresSessionState gives requests for this page read-write access to session
	/// state, on top of what CancelFeedbackDate supplies.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScope()]
    public class cancelfeedbackdate_aspx : Salary.Web.Special.TFGZ.CancelFeedbackDate, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Fields for styles and columns that the build methods configure. A field is only non-null
        /// if its build method assigns it, and several style methods receive the grid's own style
        /// object instead.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control2;
        private System.Web.UI.WebControls.TableItemStyle __control3;
        /// <summary>
        /// Each row's item template calls __BuildControl__control8, so after binding this field
        /// refers to the button of the last row built, not to any particular row.
        /// </summary>
        private System.Web.UI.WebControls.Button __control8;
        private System.Web.UI.WebControls.TemplateColumn __control5;
        private System.Web.UI.WebControls.DataGridColumnCollection __control4;
        private System.Web.UI.WebControls.DataGridPagerStyle __control11;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        private System.Web.UI.WebControls.TableItemStyle __control12;
        private System.Web.UI.WebControls.TableItemStyle __control13;
        private System.Web.UI.WebControls.TableItemStyle __control14;
        private System.Web.UI.WebControls.TableItemStyle __control15;
        private System.Web.UI.WebControls.Label __control19;
        private System.Web.UI.WebControls.TableItemStyle __control20;
        private System.Web.UI.WebControls.TableItemStyle __control21;
        private System.Web.UI.WebControls.TemplateColumn __control17;
        private System.Web.UI.WebControls.Label __control24;
        private System.Web.UI.WebControls.TableItemStyle __control25;
        private System.Web.UI.WebControls.TableItemStyle __control26;
        private System.Web.UI.WebControls.TemplateColumn __control22;
        /// <summary>
        /// Like __control8, this is overwritten once per DataGrid2 row, so it only ever holds the
        /// most recently created row's button.
        /// </summary>
        private Fetch.WebControls.TextButton __control30;
        private System.Web.UI.WebControls.TableItemStyle __control32;
        private System.Web.UI.WebControls.TableItemStyle __control33;
        private System.Web.UI.WebControls.TemplateColumn __control27;
        private System.Web.UI.WebControls.DataGridColumnCollection __control16;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        /// <summary>
        /// Static, so every instance shares one copy. The first constructor call loads it, and
        /// FrameworkInitialize hands it to each page.
        /// </summary>
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
        public cancelfeedbackdate_aspx()
        {
            // The static flag makes the resource and dependency list load only on the first
            // construction; later instances reuse both static fields.
            if ((__initialized == false))
            {
                // Loads the text that CreateResourceBasedLiteralControl later cuts literal markup
                // from, through the pointer set in FrameworkInitialize.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(cancelfeedbackdate_aspx), 3771, 247);
                System.Collections.ArrayList dependencies;
                dependencies = new System.Collections.ArrayList();
                // Lists the page's markup file as the single dependency, which FrameworkInitialize
                // assigns to FileDependencies.
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Special" +
                        "\\TFGZ\\CancelFeedbackDate.aspx");
                __fileDependencies = dependencies;
                // Set only after both static fields are filled, so a later instance never sees the
                // flag set with the fields still empty.
                __initialized = true;
            }
            // Runs on every construction, outside the once-only block. ScriptTimeout is in
            // seconds, so 30,000,000 s is about 347 days, and long requests are in practice never
            // cut off.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means methods named like Page_Load are not bound to page events by name;
        /// handlers must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Supplies the virtual directory that relative URLs in this page's controls are resolved
        /// against.
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get
            {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
        /// <summary>
        /// Applies the "TableItem" CSS class to DataGrid1's ordinary rows; __BuildControlDataGrid1
        /// passes in the grid's own ItemStyle.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }

		private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

		/// <summary>
		/// Header template of DataGrid1's column. It adds only line breaks and an empty FONT
		/// element, so the header cell shows no text.
		/// </summary>
		private void __BuildControl__control6(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<FONT face=宋体></FONT>\r\n"));
        }
        
        // Button1
		private System.Web.UI.Control __BuildControl__control8()
        {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.__control8 = __ctrl;
            __ctrl.ID = "Button1";
            // Clicking the button posts back without running page validators first.
            __ctrl.CausesValidation = false;
            // "Cancel" is the command name DataGrid maps to its CancelCommand event when a button
            // inside an item bubbles its command up. DataGrid1 therefore raises CancelCommand with
            // the clicked row's item.
            __ctrl.CommandName = "Cancel";
            __ctrl.Text = "取消上报";
            return __ctrl;
        }
        
        /// <summary>
        /// Item template. It runs once for each data row the grid creates and wraps a fresh Button1
        /// in line breaks.
        /// </summary>
        private void __BuildControl__control7(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControl__control8();
            __parser.AddParsedSubObject(this.__control8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// The footer template holds only an empty FONT element, so the footer cell, if shown, is
        /// blank.
        /// </summary>
        private void __BuildControl__control9(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<FONT face=宋体></FONT>\r\n"));
        }
        
        /// <summary>
        /// The edit template is likewise empty, so a row put into edit mode loses its button in
        /// this column.
        /// </summary>
        private void __BuildControl__control10(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<FONT face=宋体></FONT>\r\n"));
        }
        
        /// <summary>
        /// Only stores the four template delegates; none of them runs until the grid instantiates a
        /// row of the matching kind (header, item, footer, edit).
        /// </summary>
        private void __BuildControl__control5()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control5 = __ctrl;
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control7));
            __ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control9));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
        {
            // Must run before Add, because it is the call that fills __control5; adding first
            // would add null.
            this.__BuildControl__control5();
            __ctrl.Add(this.__control5);
        }
        
        /// <summary>
        /// These captions appear only while AllowPaging is true, and __BuildControlDataGrid1 leaves
        /// AllowPaging at its default of false.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.WebControls.DataGridPagerStyle __ctrl)
        {
            __ctrl.NextPageText = "下一页";
            __ctrl.PrevPageText = "上一页";
        }
        
        // DataGrid1
        private System.Web.UI.Control __BuildControlDataGrid1()
        {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            // Stores the grid in the protected DataGrid1 field before configuring it, so the field
            // is set even though the return value is ignored by __BuildControlForm1.
            this.DataGrid1 = __ctrl;
            __ctrl.ID = "DataGrid1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 184px; POSITION: absolute; TOP: 32px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            // Column headers with a sort expression become links that raise SortCommand on
            // postback.
            __ctrl.AllowSorting = true;
            __ctrl.BorderColor = System.Drawing.Color.Blue;
            this.__BuildControl__control2(__ctrl.ItemStyle);
            this.__BuildControl__control3(__ctrl.HeaderStyle);
            // DataGrid1 leaves AutoGenerateColumns at its default of true. Binding therefore adds
            // a column for every field of the data source after this one template column.
            this.__BuildControl__control4(__ctrl.Columns);
            this.__BuildControl__control11(__ctrl.PagerStyle);
            return __ctrl;
        }
        
        /// <summary>
        /// Style for the row chosen through SelectedIndex in DataGrid2; it only takes effect when a
        /// row is selected.
        /// </summary>
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            // Only the font size is set for rows in edit mode; the other properties keep their
            // defaults.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }
        
        // deptname
        private System.Web.UI.Control __BuildControl__control19()
        {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            // Created once per DataGrid2 row by __BuildControl__control18, so the field ends up
            // holding the last row's label.
            this.__control19 = __ctrl;
            __ctrl.ID = "deptname";
            __ctrl.CssClass = "button";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ToolTip = "单位名称";
            // The text is filled in only when the row is data-bound; until then the label is
            // empty.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control19);
            return __ctrl;
        }
        
        /// <summary>
        /// Reads "单位名称" from the row's data item with late-bound DataBinder.Eval. A DBNull or null
        /// value becomes an empty string through Convert.ToString, while a data item with no field
        /// of that name makes Eval throw.
        /// </summary>
        public void __DataBind__control19(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            // The binding container of a label created by a DataGrid column template is its
            // DataGridItem. This cast would throw if the handler were attached to a label outside
            // a grid row.
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "单位名称"));
        }
        
        /// <summary>
        /// Item template of the "单位名称" column; it wraps a new deptname label in whitespace for each
        /// row.
        /// </summary>
        private void __BuildControl__control18(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control19();
            __parser.AddParsedSubObject(this.__control19);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header style of the unit-name column, which takes 40% of the grid width. Together with
        /// the 5% and 10% columns, 55% of the width is fixed and the rest is left to the browser.
        /// </summary>
        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Sets HeaderText and no HeaderTemplate, so this column's header shows the literal text
        /// "单位名称".
        /// </summary>
        private void __BuildControl__control17()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control17 = __ctrl;
            __ctrl.HeaderText = "单位名称";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            this.__BuildControl__control20(__ctrl.HeaderStyle);
            this.__BuildControl__control21(__ctrl.ItemStyle);
        }
        
        // DeptID
        private System.Web.UI.Control __BuildControl__control24()
        {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control24 = __ctrl;
            __ctrl.ID = "DeptID";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("71px", System.Globalization.CultureInfo.InvariantCulture);
            // Like deptname, the label gets its text only during data binding, from
            // __DataBind__control24.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control24);
            return __ctrl;
        }
        
        /// <summary>
        /// Same steps as __DataBind__control19 but for "单位ID". For example, an integer value 1203
        /// becomes the text "1203", and DBNull becomes "".
        /// </summary>
        public void __DataBind__control24(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "单位ID"));
        }
        
        /// <summary>
        /// Item template of the "单位ID" column, creating a new DeptID label per row.
        /// </summary>
        private void __BuildControl__control23(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control24();
            __parser.AddParsedSubObject(this.__control24);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control25(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            // The ID column is narrow at 5% of the grid width; the ID label itself is fixed at
            // 71px.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("5%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control26(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// The ID column, shown second in DataGrid2.
        /// </summary>
        private void __BuildControl__control22()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control22 = __ctrl;
            __ctrl.HeaderText = "单位ID";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control23));
            this.__BuildControl__control25(__ctrl.HeaderStyle);
            this.__BuildControl__control26(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Header template of the command column; it holds only an empty FONT element.
        /// </summary>
        private void __BuildControl__control28(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        // Textbutton2
        private System.Web.UI.Control __BuildControl__control30()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control30 = __ctrl;
            __ctrl.ID = "Textbutton2";
            __ctrl.CssClass = "button";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("71px", System.Globalization.CultureInfo.InvariantCulture);
            // As with Button1, "Cancel" is the name DataGrid maps to CancelCommand when a command
            // bubbles up from an item.
            __ctrl.CommandName = "Cancel";
            __ctrl.ToolTip = "取消上报";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The caption "解锁" is added as child content, while ToolTip holds "取消上报", so the
            // visible text and the hover text differ.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("解锁"));
            return __ctrl;
        }
        
        /// <summary>
        /// Item template of the command column, creating one TextButton per row.
        /// </summary>
        private void __BuildControl__control29(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control30();
            __parser.AddParsedSubObject(this.__control30);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit template with only an empty FONT element, so a row in edit mode shows no button in
        /// this column.
        /// </summary>
        private void __BuildControl__control31(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control32(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            // The command column's header is 10% of the grid width.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("10%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control33(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        private void __BuildControl__control27()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control27 = __ctrl;
            // This HeaderText is not shown: when HeaderTemplate is set, TemplateColumn renders the
            // template in the header cell instead, and that template here is empty.
            __ctrl.HeaderText = "取消上报";
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control28));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control29));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control31));
            this.__BuildControl__control32(__ctrl.HeaderStyle);
            this.__BuildControl__control33(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Add order fixes the column indexes: 0 is "单位名称", 1 is "单位ID", 2 is the command column.
        /// Code that reads cells by index relies on this order.
        /// </summary>
        private void __BuildControl__control16(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
        {
            this.__BuildControl__control17();
            __ctrl.Add(this.__control17);
            this.__BuildControl__control22();
            __ctrl.Add(this.__control22);
            this.__BuildControl__control27();
            __ctrl.Add(this.__control27);
        }
        
        // DataGrid2
        private System.Web.UI.Control __BuildControlDataGrid2()
        {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            // DataGrid2 is not declared in this class, so the assignment fills the inherited
            // member.
            this.DataGrid2 = __ctrl;
            __ctrl.ID = "DataGrid2";
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            // Only the three template columns appear; fields of the bound source are not turned
            // into extra columns.
            __ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("name", "DataGrid2");
            __ctrl.CssClass = "TableStyle";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // The back color is a system color, so the rendered value depends on the server's
            // color settings.
            __ctrl.BackColor = System.Drawing.SystemColors.ControlLight;
            this.__BuildControl__control12(__ctrl.SelectedItemStyle);
            this.__BuildControl__control13(__ctrl.EditItemStyle);
            this.__BuildControl__control14(__ctrl.ItemStyle);
            this.__BuildControl__control15(__ctrl.HeaderStyle);
            // Styles are set before the columns are added. The columns carry their own header and
            // item styles, which merge over the grid-level ones.
            this.__BuildControl__control16(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Children are added in the order they render: opening markup, DataGrid1, resource markup,
        /// DataGrid2, closing markup.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1()
        {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // This literal ends with an opening HTML comment marker, so DataGrid1's rendered
            // markup lands inside that comment in the browser. It still exists as a server
            // control.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<table height=\"100%\" width=\"100%\">\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<!--"));
            this.__BuildControlDataGrid1();
            __parser.AddParsedSubObject(this.DataGrid1);
            // Takes the first slice of the string resource. It starts at 0 and its 398 meets the
            // 398 where the slice in __BuildControlTree starts.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 398, true));
            this.__BuildControlDataGrid2();
            __parser.AddParsedSubObject(this.DataGrid2);
            // Closes two DIVs, a cell, a row and the table. The matching opening tags have to come
            // from the earlier literals for the markup to nest.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // This slice begins at 398, where the slice in __BuildControlForm1 ends. Since 398 +
            // 1990 = 2388, the two slices together span up to the 2388 passed to
            // SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(398, 1990, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            // Closes body and HTML after the form, so the form is the last element of the page
            // body.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }

		protected override void FrameworkInitialize()
		{
			// Must come before __BuildControlTree, because the CreateResourceBasedLiteralControl
			// calls inside the tree read from this resource.
			SetStringResourcePointer(__stringResource, 2388);
			__BuildControlTree(this);
			// Hands over the list built by the first constructor call; it lists the page's markup
			// file.
			FileDependencies = __fileDependencies;
			// View state posted back is checked against a message authentication code, and view
			// state that does not match is rejected.
			EnableViewStateMac = true;
		}
        
        /// <summary>
        /// Returns a fixed value rather than computing one, so every process reports the same hash
        /// for this page type.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return -632276943;
        }
        /// <summary>
        /// Static and unset until the first constructor call finishes loading the shared fields.
        /// </summary>
        private static bool __initialized = false;
    }
}
