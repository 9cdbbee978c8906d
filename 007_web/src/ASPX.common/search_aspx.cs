/*
 * Builds the control tree for a search page. The page is a form holding a "Search Text :" label, a
 * 330px text box, a Search button, a paged DataGrid of results and an error-message label, with
 * HTML literals placed between them. The constructor loads the page's string resource and
 * dependency list into static fields once. FrameworkInitialize then registers that resource and
 * builds the tree, so every resource-based literal reads from text that is already loaded. The
 * grid has three columns: a Name hyperlink whose URL comes from FormatLink, a size label filled by
 * FormatSize, and a bound LastWriteTime column. The control fields and both format methods are
 * inherited from Salary.Web.Common.Search.
 */
namespace ASPX.common {
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class search_aspx : Salary.Web.Common.Search, System.Web.SessionState.IRequiresSessionState {
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// Holds the literal inside the Name hyperlink. The Name template runs once per grid row,
        /// so this field is overwritten each time and keeps only the most recently built row's
        /// literal.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl __control10;
        
        /// <summary>
        /// Hyperlink from the Name column's item template. Like __control10, it keeps only the last
        /// row's instance.
        /// </summary>
        private System.Web.UI.WebControls.HyperLink __control9;
        
        private System.Web.UI.WebControls.TableItemStyle __control11;
        
        private System.Web.UI.WebControls.TableItemStyle __control12;
        
        /// <summary>
        /// The Name template column. It is added first to the grid's column collection.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control7;
        
        private System.Web.UI.WebControls.Label __control16;
        
        private System.Web.UI.WebControls.TableItemStyle __control17;
        
        private System.Web.UI.WebControls.TableItemStyle __control18;
        
        /// <summary>
        /// The size column. Its header and its cells both come from templates.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control13;
        
        private System.Web.UI.WebControls.TableItemStyle __control20;
        
        private System.Web.UI.WebControls.TableItemStyle __control21;
        
        /// <summary>
        /// The "Modified" column, bound to each row's LastWriteTime.
        /// </summary>
        private System.Web.UI.WebControls.BoundColumn __control19;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        private System.Web.UI.WebControls.DataGridPagerStyle __control22;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by every instance of the page. CreateResourceBasedLiteralControl cuts the page's
        /// static markup out of this resource by offset and length.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Static list that the constructor fills on first use. FrameworkInitialize assigns it to
        /// FileDependencies on every request.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Guards the one-time load of the two static fields above. Later constructions skip
        /// straight to the timeout setting.
        /// </summary>
        private static bool __initialized = false;
        
        public search_aspx() {
            if ((__initialized == false)) {
                // Loads the string resource for this page type. The numeric arguments are passed
                // exactly as given and select the resource.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(search_aspx), 3771, 123);
                System.Collections.ArrayList dependencies;
                dependencies = new System.Collections.ArrayList();
                // The only dependency listed is the search page's markup file.
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web" +
                        "\\Common\\Search.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Runs on every construction, not only the first. Server.ScriptTimeout is measured in
            // seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of Page_Load-style handlers by method name.
        /// Any handlers must therefore be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Reports the full virtual path of the "Common" directory. Relative URLs in the page
        /// resolve against this path.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common");
            }
        }
        
        /// <summary>
        /// The label is assigned to the inherited LabelSearch field before it is configured.
        /// Inherited code and __BuildControlForm1 both use that same instance.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabelSearch() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LabelSearch = __ctrl;
            __ctrl.ID = "LabelSearch";
            __ctrl.CssClass = "TextStyleRight";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The caption is added as a literal child control rather than set through Text.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Search Text :"));
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the search text box the user types into. It is stored in the inherited
        /// TextBoxSearch field.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextBoxSearch() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBoxSearch = __ctrl;
            __ctrl.ID = "TextBoxSearch";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("330px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Search button with its caption. No click handler is attached here.
        /// </summary>
        private System.Web.UI.Control __BuildControlButtonSearch() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.ButtonSearch = __ctrl;
            __ctrl.ID = "ButtonSearch";
            __ctrl.Text = "Search";
            return __ctrl;
        }
        
        /// <summary>
        /// Applied to the grid's SelectedItemStyle.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        /// <summary>
        /// Applied to the grid's EditItemStyle, setting a 10pt font.
        /// </summary>
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Applied to the grid-wide ItemStyle.
        /// </summary>
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Applied to the grid-wide HeaderStyle.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Creates the hyperlink's text literal with one static slot and one data-bound slot. The
        /// handler fills data-bound slot 0 when the row binds.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control10() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(1, 1);
            this.__control10 = __ctrl;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control10);
            return __ctrl;
        }
        
        /// <summary>
        /// The BindingContainer is the DataGridItem row, so Eval reads the Name member of that
        /// row's data object. Convert.ToString turns a null result into an empty string.
        /// </summary>
        public void __DataBind__control10(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Name")));
        }
        
        /// <summary>
        /// Builds the per-row hyperlink with ID HyperLinkName. Each row's DataGridItem is its own
        /// naming container, so the same ID can repeat across rows.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9() {
            System.Web.UI.WebControls.HyperLink __ctrl;
            __ctrl = new System.Web.UI.WebControls.HyperLink();
            this.__control9 = __ctrl;
            __ctrl.ID = "HyperLinkName";
            // The literal is built and stored in __control10 before it is added, so the
            // hyperlink's link text is that row's Name.
            this.__BuildControl__control10();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control10);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return __ctrl;
        }
        
        /// <summary>
        /// The whole row object goes to FormatLink, and the result becomes the link target. Here a
        /// null result becomes an empty NavigateUrl.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.HyperLink __ctrl;
            __ctrl = ((System.Web.UI.WebControls.HyperLink)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.NavigateUrl = System.Convert.ToString(this.FormatLink(System.Web.UI.DataBinder.Eval(Container, "DataItem")));
        }
        
        /// <summary>
        /// Instantiates the Name column's item template. It runs once for each row and puts the
        /// hyperlink between two whitespace literals.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The Name column. The header is plain HeaderText, while each cell's content comes from
        /// __BuildControl__control8 through a CompiledTemplateBuilder.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = __ctrl;
            __ctrl.HeaderText = "Name";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            this.__BuildControl__control11(__ctrl.HeaderStyle);
            this.__BuildControl__control12(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Header template for the size column. It renders only a static right-aligned "Size" span.
        /// </summary>
        private void __BuildControl__control14(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t<span style=\"text-align:right;\">Size</span>\r\n\t\t\t\t\t\t\t" +
                        "\t"));
        }
        
        /// <summary>
        /// Per-row label with ID Label3. Its text is set only when the row is data-bound.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control16() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control16 = __ctrl;
            __ctrl.ID = "Label3";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control16);
            return __ctrl;
        }
        
        /// <summary>
        /// Passes the whole row object to FormatSize and shows the result as text. A null result
        /// shows as an empty string.
        /// </summary>
        public void __DataBind__control16(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.WebControls.DataGridItem Container;
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(this.FormatSize(System.Web.UI.DataBinder.Eval(Container, "DataItem")));
        }
        
        /// <summary>
        /// Item template for the size column. It wraps the row's label in a 130px right-aligned
        /// span.
        /// </summary>
        private void __BuildControl__control15(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t<span style=\"width:130px;text-align:right;\">\r\n\t\t\t\t\t\t\t\t" +
                        "\t\t"));
            this.__BuildControl__control16();
            __parser.AddParsedSubObject(this.__control16);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</span>\r\n\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header style for the size column, 150px wide and left-aligned.
        /// </summary>
        private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Cell style for the size column, the same 150px left alignment plus middle vertical
        /// alignment.
        /// </summary>
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The size column sets no HeaderText, so its header comes entirely from the header
        /// template.
        /// </summary>
        private void __BuildControl__control13() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control13 = __ctrl;
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control14));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control15));
            this.__BuildControl__control17(__ctrl.HeaderStyle);
            this.__BuildControl__control18(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Header style for the Modified column, 200px wide.
        /// </summary>
        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("200px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Cell style for the Modified column.
        /// </summary>
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("200px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// A BoundColumn with no DataFormatString, so each LastWriteTime value shows in its default
        /// string form.
        /// </summary>
        private void __BuildControl__control19() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control19 = __ctrl;
            __ctrl.DataField = "LastWriteTime";
            __ctrl.HeaderText = "Modified";
            this.__BuildControl__control20(__ctrl.HeaderStyle);
            this.__BuildControl__control21(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// The order of the Add calls sets the display order: Name, then size, then Modified.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control13();
            __ctrl.Add(this.__control13);
            this.__BuildControl__control19();
            __ctrl.Add(this.__control19);
        }
        
        /// <summary>
        /// The pager shows numbered page links instead of next/previous links.
        /// </summary>
        private void __BuildControl__control22(System.Web.UI.WebControls.DataGridPagerStyle __ctrl) {
            __ctrl.CssClass = "DataGridPager";
            __ctrl.Mode = System.Web.UI.WebControls.PagerMode.NumericPages;
        }
        
        /// <summary>
        /// Paging shows 15 rows per page. Because AutoGenerateColumns is false, only the three
        /// columns built in __BuildControl__control6 appear.
        /// </summary>
        private System.Web.UI.Control __BuildControlDataGrid1() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DataGrid1 = __ctrl;
            __ctrl.ID = "DataGrid1";
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.PageSize = 15;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AllowPaging = true;
            __ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            __ctrl.AutoGenerateColumns = false;
            __ctrl.CellSpacing = 0;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            // These four calls style the selected, edit, normal and header rows, in that order.
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            this.__BuildControl__control22(__ctrl.PagerStyle);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the message label under the grid, styled with the "error" class.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabelMsg() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LabelMsg = __ctrl;
            __ctrl.ID = "LabelMsg";
            __ctrl.CssClass = "error";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the post-back form. The order of the AddParsedSubObject calls is the order things
        /// render: resource markup, label, text box, button, the grid and then the message label,
        /// each with markup in between.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Takes the first 563 characters of the resource. That chunk ends inside the table
            // cell that holds the search label, since the next literal starts with "</td>".
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 563, false));
            this.__BuildControlLabelSearch();
            __parser.AddParsedSubObject(this.LabelSearch);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t\t<td>\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlTextBoxSearch();
            __parser.AddParsedSubObject(this.TextBoxSearch);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t<td>\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlButtonSearch();
            __parser.AddParsedSubObject(this.ButtonSearch);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t</tbody>\r\n\t\t\t" +
                        "\t\t\t</table>\r\n\t\t\t\t\t</fieldset>\r\n\t\t\t\t\t<!-- Data Grid -->\r\n\t\t\t\t" +
                        "\t"));
            this.__BuildControlDataGrid1();
            __parser.AddParsedSubObject(this.DataGrid1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</div>\r\n\t\t\t\t<!-- Message Line -->\r\n\t\t\t\t<div style=\"HEIGH" +
                        "T: 20px\" align=\"left\">"));
            this.__BuildControlLabelMsg();
            __parser.AddParsedSubObject(this.LabelMsg);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</div>\r\n\t\t\t\t<!-- Footer -->\r\n\t\t\t\t<div>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the page root. Resource characters 563 through 1296 (offset 563, length 734) come
        /// before the form. 563 + 734 = 1297 matches the length registered in FrameworkInitialize.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(563, 734, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// The resource pointer has to be set before the tree is built, because both resource-based
        /// literals read from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(__stringResource, 1297);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            // Turns on the message authentication check for the page's view state.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed hash code for this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return 858908842;
        }
    }
}
