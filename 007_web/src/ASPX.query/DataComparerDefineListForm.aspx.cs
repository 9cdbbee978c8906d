/*
 * Builds a list page of data-comparison definitions: an add button above a DataGrid with three
 * template columns, filled in per bound row. The grid and the button are stored in the base class
 * fields dgDataCompareDefine and btnAdd, so the Salary.Web.Query.DataComparerListForm base can
 * bind data and react to the row buttons, which raise commands named Select, Update and Delete.
 * FrameworkInitialize registers the shared string resource, then builds the tree from the top
 * down: page text, form, button, grid, closing text. Column templates are only stored here; they
 * run later, once per row, when the grid creates its items.
 */
namespace ASPX.query {
    using System;
    using System.Collections;
    using System.Drawing;
    using Fetch.Common;
    using System.Web;
    using System.Web.Security;
    using Salary.Common;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Fetch.WebControls;
    using WebApp.Web.Compilation.Runtime;


    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class datacomparerdefinelistform_aspx : Salary.Web.Query.DataComparerListForm, global::System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// These style and control fields let each build step hand its object to its caller; the
        /// numbers in the names only tell the steps apart and say nothing about render order.
        /// </summary>
        private global::System.Web.UI.WebControls.TableItemStyle __control2;
        private global::System.Web.UI.WebControls.TableItemStyle __control3;
        private global::System.Web.UI.WebControls.TableItemStyle __control4;
        private global::System.Web.UI.WebControls.TableItemStyle __control5;
        /// <summary>
        /// Reassigned each time the name column's template runs for a row, so after binding it
        /// refers to the last row's button, not to a chosen one; the same holds for the other
        /// template control fields.
        /// </summary>
        private global::Fetch.WebControls.TextButton __control9;
        private global::System.Web.UI.WebControls.Label __control10;
        private global::System.Web.UI.WebControls.TableItemStyle __control11;
        private global::System.Web.UI.WebControls.TableItemStyle __control12;
        private global::System.Web.UI.WebControls.TemplateColumn __control7;
        private global::Fetch.WebControls.TextButton __control15;
        private global::System.Web.UI.WebControls.TableItemStyle __control16;
        private global::System.Web.UI.WebControls.TableItemStyle __control17;
        private global::System.Web.UI.WebControls.TemplateColumn __control13;
        private global::Fetch.WebControls.TextButton __control20;
        private global::System.Web.UI.WebControls.TableItemStyle __control21;
        private global::System.Web.UI.WebControls.TableItemStyle __control22;
        private global::System.Web.UI.WebControls.TemplateColumn __control18;
        private global::System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        /// <summary>
        /// Once this is true, later instances skip the resource and dependency loading and share
        /// what the first instance stored in these statics.
        /// </summary>
        private static bool @__initialized = false;
        
        private static global::System.Object @__stringResource;
        
        private static global::System.Collections.ArrayList @__fileDependencies;
        
        public datacomparerdefinelistform_aspx()
        {
            if ((@__initialized == false))
            {
                @__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(datacomparerdefinelistform_aspx), 3771, 209);
                global::System.Collections.ArrayList dependencies;
                dependencies = new global::System.Collections.ArrayList();
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Query\DataComparerDefineListForm.aspx");
                @__fileDependencies = dependencies;
                @__initialized = true;
            }
            // Set per instance, outside the one-time block, so every request served by this page
            // gets the raised timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false stops handlers such as Page_Load from being wired up by method name, so
        /// any page events must be attached in the base class.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Relative paths used by this page's controls resolve against the Query virtual directory
        /// returned here.
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get
            {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Query");
            }
        }
        
        /// <summary>
        /// Fills the base class's btnAdd field, which lets the base class reach the button by that
        /// name; it sits outside the grid and has no CommandName, so it does not raise a row
        /// command.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlbtnAdd()
        {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.btnAdd = @__ctrl;
            @__ctrl.ID = "btnAdd";
            @__ctrl.Attributes["style"] = "TEXT-ALIGN: center";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("50px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ToolTip = "新增";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"新增"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Each of the four style helpers only sets properties on a style object that the grid
        /// owns; the grid passes its SelectedItemStyle, EditItemStyle, ItemStyle and HeaderStyle to
        /// them in that order.
        /// </summary>
        private void @__BuildControl__control2(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.CssClass = "SelectItem";
        }
        
        private void @__BuildControl__control3(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            // Sizes and widths are parsed with the invariant culture, so the strings read the same
            // under any request culture.
            @__ctrl.Font.Size = global::System.Web.UI.WebControls.FontUnit.Parse("10pt", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void @__BuildControl__control4(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.CssClass = "TableItem";
        }
        
        private void @__BuildControl__control5(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Builds the clickable row name: CommandName Select lets a click select that grid row, and
        /// the text is set by the binding handler hooked up below, not by markup.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControl__control9()
        {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.@__control9 = @__ctrl;
            @__ctrl.ID = "TxtBtnName";
            @__ctrl.ToolTip = "查看比较结果";
            @__ctrl.CssClass = "button";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "Select";
            @__ctrl.CssFile = "/css/button.css";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control9);
            return @__ctrl;
        }
        
        /// <summary>
        /// Finds the row through BindingContainer, which is the DataGridItem the template was
        /// created in, then evaluates DataItem.Name on it; a data item with no Name member makes
        /// the evaluation throw, and a null Name becomes an empty string through Convert.ToString.
        /// </summary>
        public void @__DataBind__control9(object sender, global::System.EventArgs e)
        {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = ((global::Fetch.WebControls.TextButton)(sender));
            global::System.Web.UI.WebControls.DataGridItem Container;
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(((global::System.Web.UI.Control)(@__ctrl)).BindingContainer));
            ((global::System.Web.UI.WebControls.LinkButton)(@__ctrl)).Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.Name"));
        }
        
        /// <summary>
        /// Visible false keeps the row's ID out of the rendered HTML, while the label stays in the
        /// row's control tree, where server code can find it by the ID LblDataCompareDefineID.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControl__control10()
        {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.@__control10 = @__ctrl;
            @__ctrl.ID = "LblDataCompareDefineID";
            @__ctrl.Visible = false;
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control10);
            return @__ctrl;
        }
        
        /// <summary>
        /// Uses the same row lookup as the name handler, but copies DataItem.ID into the row's
        /// hidden label.
        /// </summary>
        public void @__DataBind__control10(object sender, global::System.EventArgs e)
        {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.Label)(sender));
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(((global::System.Web.UI.Control)(@__ctrl)).BindingContainer));
            @__ctrl.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.ID"));
        }
        
        /// <summary>
        /// Template body for the name column: it runs once per grid row, adds a new name button and
        /// then a new hidden ID label to that row's cell, and overwrites the two fields each time.
        /// </summary>
        private void @__BuildControl__control8(global::System.Web.UI.Control @__ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(this.@__control9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(this.@__control10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void @__BuildControl__control11(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("90%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableHeader";
        }
        
        private void @__BuildControl__control12(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the first column; its 90% header width plus the 5% of each of the other two
        /// headers gives 100%.
        /// </summary>
        private void @__BuildControl__control7()
        {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.@__control7 = @__ctrl;
            @__ctrl.HeaderText = "查询名称";
            // The template is stored as a delegate and not run now; the grid calls the build
            // method for each row it creates.
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control8));
            this.@__BuildControl__control11(@__ctrl.HeaderStyle);
            this.@__BuildControl__control12(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Builds the edit button that goes in every row; CommandName Update makes the grid raise
        /// its update command for the clicked row. The button's visible text is one character drawn
        /// in the font named in its style attribute.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControl__control15()
        {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.@__control15 = @__ctrl;
            @__ctrl.ID = "TxtUpdate";
            @__ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            @__ctrl.ToolTip = "修改数据比较信息";
            @__ctrl.CssClass = "button";
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("44px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "Update";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("#"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Template body for the edit column; each call adds one new edit button to a row's cell.
        /// </summary>
        private void @__BuildControl__control14(global::System.Web.UI.Control @__ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(this.@__control15);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void @__BuildControl__control16(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("5%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableHeader";
        }
        
        private void @__BuildControl__control17(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("35px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the second column, which gets index 1 in the grid's Columns collection through
        /// the order of the adds in the column builder.
        /// </summary>
        private void @__BuildControl__control13()
        {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.@__control13 = @__ctrl;
            @__ctrl.HeaderText = "修改";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control14));
            this.@__BuildControl__control16(@__ctrl.HeaderStyle);
            this.@__BuildControl__control17(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// CommandName Delete makes the grid raise its delete command for the clicked row. The
        /// client script text ends in a bare return when the confirm dialog is cancelled; how the
        /// script is attached is up to TextButton.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControl__control20()
        {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.@__control20 = @__ctrl;
            @__ctrl.ID = "Textbutton5";
            @__ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            @__ctrl.ToolTip = "删除";
            @__ctrl.CssClass = "button";
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("44px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "Delete";
            @__ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("3"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Template body for the delete column; each call adds one new delete button to a row's
        /// cell.
        /// </summary>
        private void @__BuildControl__control19(global::System.Web.UI.Control @__ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.@__BuildControl__control20();
            @__parser.AddParsedSubObject(this.@__control20);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void @__BuildControl__control21(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("5%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableHeader";
        }
        
        private void @__BuildControl__control22(global::System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("35px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the third column, index 2, with the same 5% header and 35px centred item layout
        /// as the edit column.
        /// </summary>
        private void @__BuildControl__control18()
        {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.@__control18 = @__ctrl;
            @__ctrl.HeaderText = "删除";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control19));
            this.@__BuildControl__control21(@__ctrl.HeaderStyle);
            this.@__BuildControl__control22(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Adds the columns in the order name, edit, delete, which gives them indexes 0, 1 and 2;
        /// reordering these adds shifts those indexes.
        /// </summary>
        private void @__BuildControl__control6(global::System.Web.UI.WebControls.DataGridColumnCollection @__ctrl)
        {
            this.@__BuildControl__control7();
            @__ctrl.Add(this.@__control7);
            this.@__BuildControl__control13();
            @__ctrl.Add(this.@__control13);
            this.@__BuildControl__control18();
            @__ctrl.Add(this.@__control18);
        }
        
        /// <summary>
        /// With AutoGenerateColumns false, the grid shows only the three template columns and makes
        /// no columns from the data source's fields; styles are set before the columns are added.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControldgDataCompareDefine()
        {
            global::System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.dgDataCompareDefine = @__ctrl;
            @__ctrl.ID = "dgDataCompareDefine";
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellPadding = 2;
            @__ctrl.BorderWidth = global::System.Web.UI.WebControls.Unit.Parse("0px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.AutoGenerateColumns = false;
            this.@__BuildControl__control2(@__ctrl.SelectedItemStyle);
            this.@__BuildControl__control3(@__ctrl.EditItemStyle);
            this.@__BuildControl__control4(@__ctrl.ItemStyle);
            this.@__BuildControl__control5(@__ctrl.HeaderStyle);
            this.@__BuildControl__control6(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Wraps the button and grid in a post-back form. The literal here opens a table, row and
        /// cell; the text between button and grid is 432 characters of the resource from offset 0;
        /// the last literal closes the tags. Editing one piece means keeping the tags balanced with
        /// the others.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlForm1()
        {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t<TABLE id=\"Table1\" height=\"100%\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\" border=\"0\">\r\n\t\t\t\t<TR height=\"20\" width=\"100%\">\r\n\t\t\t\t\t<TD style=\"PADDING-RIGHT: 8px\" vAlign=\"middle\" align=\"right\">"));
            this.@__BuildControlbtnAdd();
            @__parser.AddParsedSubObject(this.btnAdd);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 432, true));
            this.@__BuildControldgDataCompareDefine();
            @__parser.AddParsedSubObject(this.dgDataCompareDefine);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</TR>\r\n\t\t\t</TABLE>\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// The text before the form is 1744 characters at offset 432, and the text after it is 340
        /// characters at offset 2176. The pieces lie end to end: 0+432=432, 432+1744=2176,
        /// 2176+340=2516, the resource length registered in FrameworkInitialize.
        /// </summary>
        private void @__BuildControlTree(System.Web.UI.Control @__ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(432, 1744, false));
            this.@__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2176, 340, true));
        }
        
        protected override void FrameworkInitialize()
        {
            // Has to run before the tree build, because every resource-based literal made there
            // reads its text from this resource by offset and length.
            this.SetStringResourcePointer(@__stringResource, 2516);
            this.@__BuildControlTree(this);
            this.FileDependencies = @__fileDependencies;
            // View state is checked against a message authentication code on postback, so altered
            // view state is rejected.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed number that ASP.NET uses to identify this page type, for example when it
        /// validates view state.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return 1507073751;
        }
    }
}
