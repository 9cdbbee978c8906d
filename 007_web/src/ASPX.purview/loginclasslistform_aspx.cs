/*
 * Builds the server control tree for a page that lists login classes in a two-column data grid,
 * with a two-item tab strip and two panels inside a posted form. The constructor fills shared
 * static data once per process. FrameworkInitialize then points the page at its string resource
 * and calls __BuildControlTree, which nests Form1, the tab strip, the panels and the grid by
 * adding each child in the order it renders. Each grid column holds a template whose button is
 * created once per row and gets its text from a DataBinding handler that reads a field of that
 * row's data item. Named controls are stored in members declared by the base page, so code there
 * can reach them.
 */
namespace ASPX.purview {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Fetch.WebControls;
    using Infragistics.WebUI.UltraWebListbar;
    using WebApp.Web.Compilation.Runtime;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class loginclasslistform_aspx : Salary.Web.Purview.LoginClassListForm, System.Web.SessionState.IRequiresSessionState {

        private System.Web.UI.WebControls.TableItemStyle __control2;
        private System.Web.UI.WebControls.TableItemStyle __control3;
        private System.Web.UI.WebControls.TableItemStyle __control4;
        private System.Web.UI.WebControls.TableItemStyle __control5;
        /// <summary>
        /// Holds only the most recently built first-column button, because every row's template
        /// instantiation overwrites it.
        /// </summary>
        private Fetch.WebControls.TextButton __control9;
        private System.Web.UI.WebControls.TableItemStyle __control10;
        private System.Web.UI.WebControls.TableItemStyle __control11;
        private System.Web.UI.WebControls.TemplateColumn __control7;
        private Fetch.WebControls.TextButton __control14;
        private System.Web.UI.WebControls.TableItemStyle __control15;
        private System.Web.UI.WebControls.TableItemStyle __control16;
        private System.Web.UI.WebControls.TemplateColumn __control12;
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Static, so one copy is shared by all instances; it is read once in the constructor and
        /// handed to SetStringResourcePointer on every request.
        /// </summary>
        private static object __stringResource;

        private static System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Guards the once-only setup in the constructor, so later instances reuse the static
        /// resource and dependency list.
        /// </summary>
        private static bool __initialized = false;
        
        /// <summary>
        /// The first instance loads the string resource and records the three files the page
        /// depends on; later instances skip that block.
        /// </summary>
        public loginclasslistform_aspx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(loginclasslistform_aspx), 3771, 198);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\wqt\Salary.net\Salary.net\web\Common\SelectItems.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\wqt\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\wqt\Salary.net\Salary.net\web\Purview\LoginClassListForm.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Runs on every instance, outside the once-only block, so each request gets this
            // timeout (in seconds).
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false means handlers named like Page_Load are not bound by name, so events
        /// have to be wired explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Reports the Purview folder's full virtual path, so relative paths used by the page
        /// resolve against that folder.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Purview");
            }
        }
        
        /// <summary>
        /// Assigning the new item to WebTabItem1 before returning makes it reachable from base-page
        /// code after the tree is built.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTabItem1() {
            Fetch.WebControls.WebTabItem @__ctrl;
            @__ctrl = new Fetch.WebControls.WebTabItem();
            this.WebTabItem1 = @__ctrl;
            @__ctrl.ID = "WebTabItem1";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "登录类列表";
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControlWebTabItem2() {
            Fetch.WebControls.WebTabItem @__ctrl;
            @__ctrl = new Fetch.WebControls.WebTabItem();
            this.WebTabItem2 = @__ctrl;
            @__ctrl.ID = "WebTabItem2";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "角色分配";
            return @__ctrl;
        }
        
        /// <summary>
        /// The two items are added in order, so WebTabItem1 renders before WebTabItem2, with
        /// literal whitespace between them that keeps the markup's layout.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTab1() {
            Fetch.WebControls.WebTab @__ctrl;
            @__ctrl = new Fetch.WebControls.WebTab();
            this.WebTab1 = @__ctrl;
            @__ctrl.ID = "WebTab1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("nowrap", "true");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControlWebTabItem1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl2;
            __ctrl2 = this.__BuildControlWebTabItem2();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts hidden, and an invisible control is not rendered at all. Its only content is one
        /// literal taken from the string resource, so it contains no server controls.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlRole() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlRole = @__ctrl;
            @__ctrl.ID = "PnlRole";
            @__ctrl.CssClass = "WebTabContentPanel";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "POSITION: relative");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 471, false));
            return @__ctrl;
        }
        
        /// <summary>
        /// This and the other style helpers receive style objects owned by the grid or a column and
        /// change them in place, so they return nothing.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Creates the first column's button for a single row. Its ID only has to be unique within
        /// that row, because each DataGridItem is its own naming container.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.__control9 = @__ctrl;
            @__ctrl.ID = "TextButton1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssFile = "/css/button.css";
            @__ctrl.CssClass = "button";
            // The DataGrid treats a bubbled "Select" command as a row selection, which applies
            // SelectedItemStyle to that row.
            @__ctrl.CommandName = "Select";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when its row is data-bound. The row reached through BindingContainer supplies the
        /// current record, and Convert.ToString turns a null field into an empty string, so such a
        /// row shows a blank button.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = ((Fetch.WebControls.TextButton)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.LoginClassName"));
        }
        
        /// <summary>
        /// The template callback, invoked once for each data row with that row's cell as the
        /// container, so every row gets its own button.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControl__control9();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control10(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("220px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("220px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Builds the first column. Its item template is a delegate to __BuildControl__control8, so
        /// buttons are created per row rather than here. Its item and header styles are both 220px
        /// wide, which keeps the column aligned.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = @__ctrl;
            @__ctrl.HeaderText = "登录类";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            this.__BuildControl__control10(@__ctrl.ItemStyle);
            this.__BuildControl__control11(@__ctrl.HeaderStyle);
        }
        
        private System.Web.UI.Control __BuildControl__control14() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.__control14 = @__ctrl;
            @__ctrl.ID = "TextButton2";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssFile = "/css/button.css";
            @__ctrl.CssClass = "button";
            @__ctrl.CommandName = "Select";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control14);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as the first column, but reads the field name exactly as it is spelled in
        /// the path below.
        /// </summary>
        public void __DataBind__control14(object sender, System.EventArgs e) {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = ((Fetch.WebControls.TextButton)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.LOginClassDesc"));
        }
        
        /// <summary>
        /// Item template for the second column; it mirrors __BuildControl__control8 but builds
        /// TextButton2.
        /// </summary>
        private void __BuildControl__control13(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControl__control14();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control12() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control12 = @__ctrl;
            @__ctrl.HeaderText = "登录类说明";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            this.__BuildControl__control15(@__ctrl.ItemStyle);
            this.__BuildControl__control16(@__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// The order of the Add calls fixes the column order: the __control7 column first, then the
        /// __control12 column.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
        }
        
        /// <summary>
        /// Configures the grid's appearance and its declared columns. It does not bind any data
        /// itself.
        /// </summary>
        private System.Web.UI.Control __BuildControldgLoginClasss() {
            System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataGrid();
            this.dgLoginClasss = @__ctrl;
            @__ctrl.ID = "dgLoginClasss";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.UseAccessibleHeader = true;
            @__ctrl.CellPadding = 2;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellSpacing = 0;
            // With auto-generation off, only the two template columns appear, whatever fields the
            // data source has.
            @__ctrl.AutoGenerateColumns = false;
            this.__BuildControl__control2(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(@__ctrl.EditItemStyle);
            this.__BuildControl__control4(@__ctrl.ItemStyle);
            this.__BuildControl__control5(@__ctrl.HeaderStyle);
            this.__BuildControl__control6(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Visible from the start, so on first load the list panel shows and PnlRole stays hidden.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlClassList() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlClassList = @__ctrl;
            @__ctrl.ID = "PnlClassList";
            @__ctrl.CssClass = "WebTabContentPanel";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = true;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControldgLoginClasss();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// The form posts back, so button commands from grid rows reach the page on postback.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Children are added in render order: a resource literal, the tab strip, a literal
            // that closes the tab cell and opens the content cell, both panels, then a closing
            // resource literal.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(471, 276, true));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControlWebTab1();
            __parser.AddParsedSubObject(__ctrl1);
            // Closes the table cell holding the tab strip and opens the padded cell that holds
            // both panels.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t<td style=\"WIDTH: 3px\" rowSpan=\"3\"></td>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\">\r\n\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl2;
            __ctrl2 = this.__BuildControlPnlRole();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.Control __ctrl3;
            __ctrl3 = this.__BuildControlPnlClassList();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(747, 1899, false));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the build: a resource literal holding the document head, then the form, then the
        /// closing body and html tags.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2646, 604, false));
            System.Web.UI.Control __ctrl1;
            __ctrl1 = this.__BuildControlForm1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// The resource pointer must be set before the tree is built, because
        /// CreateResourceBasedLiteralControl reads its text from that resource.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(__stringResource, 3250);
            this.__BuildControlTree(this);
            // Hands the shared dependency list to the page, so a change to any listed file marks
            // the page as out of date.
            base.FileDependencies = __fileDependencies;
            // View state gets a MAC that is checked on postback, so altered view state is
            // rejected.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed value that the runtime uses to identify this page type in view-state
        /// checks.
        /// </summary>
        public override int GetTypeHashCode() {
            return 317220052;
        }
    }
}
