/*
 * Builds the control tree for a page that lists scopes: a post form holding an add button above a
 * DataGrid. The grid's four columns show each row's ID, a name button, a description button and a
 * delete button. FrameworkInitialize drives the build. It points the page at a shared string
 * resource, then __BuildControlTree nests literal markup and controls, each built by its own
 * method just before it is added to its parent. Row cells come from item templates that the grid
 * runs once per row at data binding, and their DataBinding handlers fill button text from each
 * row's Name and Desc fields. Static fields hold the string resource and the file dependency list;
 * the first instance fills them and later instances share them.
 */
namespace ASPX.purview {
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class scopelistform_aspx : Salary.Web.Purview.ScopeListForm, System.Web.SessionState.IRequiresSessionState {
        
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        private System.Web.UI.WebControls.TableItemStyle __control8;
        
        private System.Web.UI.WebControls.TableItemStyle __control9;
        
        /// <summary>
        /// Holds the ID column between its builder and the Add call in __BuildControl__control6,
        /// which reads it right after the builder returns.
        /// </summary>
        private System.Web.UI.WebControls.BoundColumn __control7;
        
        /// <summary>
        /// Reassigned every time the name template runs, once per grid row, so it holds the button
        /// of the most recently built row rather than any fixed one.
        /// </summary>
        private Fetch.WebControls.TextButton __control12;
        
        private System.Web.UI.WebControls.TableItemStyle __control13;
        
        private System.Web.UI.WebControls.TableItemStyle __control14;
        
        /// <summary>
        /// Set by __BuildControl__control10 and read back by __BuildControl__control6; __control15
        /// and __control20 follow the same pattern for the other two template columns.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control10;
        
        private Fetch.WebControls.TextButton __control17;
        
        private System.Web.UI.WebControls.TableItemStyle __control18;
        
        private System.Web.UI.WebControls.TableItemStyle __control19;
        
        private System.Web.UI.WebControls.TemplateColumn __control15;
        
        private Fetch.WebControls.TextButton __control22;
        
        private System.Web.UI.WebControls.TableItemStyle __control23;
        
        private System.Web.UI.WebControls.TableItemStyle __control24;
        
        private System.Web.UI.WebControls.TemplateColumn __control20;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared handle to this type's string resource, loaded once in the constructor and handed
        /// to SetStringResourcePointer on every FrameworkInitialize.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// A one-entry list holding the page markup file's path; every instance gets it through
        /// FileDependencies in FrameworkInitialize.
        /// </summary>
        private static global::System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Guards the one-time static setup. Once true, new instances skip reloading the resource
        /// and rebuilding the dependency list.
        /// </summary>
        private static bool __initialized = false;
        
        public scopelistform_aspx() {
            // The first construction loads the resource and builds the list before setting the
            // flag, so every later instance reuses the same two static objects.
            if ((global::ASPX.purview.scopelistform_aspx.__initialized == false)) {
                global::ASPX.purview.scopelistform_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.purview.scopelistform_aspx), 3771, 204);
                global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
                // The only dependency is the page's markup file, given as an absolute path.
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Purview\\ScopeListForm.aspx");
                global::ASPX.purview.scopelistform_aspx.__fileDependencies = dependencies;
                global::ASPX.purview.scopelistform_aspx.__initialized = true;
            }
            // Runs on every construction, not only the first. ScriptTimeout is in seconds, so
            // 30,000,000 s is about 347 days (30,000,000 / 86,400 ≈ 347.2).
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off automatic event wiring, so handlers named like Page_Load are
        /// not found by name and must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Resolves the Purview folder to a full virtual path; relative URLs used by this page's
        /// controls are resolved against it.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Purview");
            }
        }
        
        /// <summary>
        /// Builds the add button above the grid and stores it in the base class's TextButton3
        /// field. Its only child is the literal caption 新增. Callers must run this before reading
        /// this.TextButton3, because the field is set only here.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextButton3() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.TextButton3 = __ctrl;
            __ctrl.ID = "TextButton3";
            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Attributes.Add("style", "Z-INDEX: 102");
            #line default
            System.Web.UI.IParserAccessor __parser = __ctrl;
            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("新增"));
            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Each style builder gets a style object that the grid or a column already owns and
        /// changes it in place, so it returns nothing. This one gives the selected row the
        /// SelectItem class, which DataGrid applies to the row picked by a Select command.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "SelectItem";
            
            #line default
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 19 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // Parsing with InvariantCulture makes "10pt" give the same size on servers with any
            // culture; the Unit.Parse calls below rely on this too.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            #line default
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // Ordinary data rows use the TableItem class. Each column's own ItemStyle is merged
            // over this grid-wide style.
            __ctrl.CssClass = "TableItem";
            
            #line default
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // Header cells use the TableHeader class; column HeaderStyles below repeat the class
            // and add widths.
            __ctrl.CssClass = "TableHeader";
            
            #line default
        }
        
        /// <summary>
        /// ID column cells are 30px wide, and the header builder below sets the same width so
        /// header and body line up.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 24 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            #line 24 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "TableItem";
            
            #line default
        }
        
        private void __BuildControl__control9(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "TableHeader";
            
            #line default
        }
        
        /// <summary>
        /// Builds the first column, bound to each data item's ID field and headed "ID", then sizes
        /// its cells and header through two style builders. The new column goes into __control7 for
        /// the caller to add.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control7 = __ctrl;
            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.DataField = "ID";
            #line default
            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.HeaderText = "ID";
            
            #line default
            #line 24 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control8(__ctrl.ItemStyle);
            
            #line default
            #line 25 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control9(__ctrl.HeaderStyle);
            
            #line default
        }
        
        /// <summary>
        /// Called by the name template once per grid row. Every row's button gets the ID
        /// TextButton1, which stays unique because each DataGridItem is a naming container. The
        /// caption is left empty here and set at data binding.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control12() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control12 = __ctrl;
            __ctrl.ID = "TextButton1";
            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssFile = "/css/button.css";
            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "button";
            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // DataGrid treats a bubbled "Select" command as selecting that row, which is when the
            // SelectItem style applies.
            __ctrl.CommandName = "Select";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control12);
            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Runs when the row is data-bound. The button's BindingContainer is its DataGridItem,
        /// whose DataItem supplies the Name value. For a row with Name "A" the caption becomes "A".
        /// A null value becomes an empty string through Convert.ToString, and a data item with no
        /// Name member makes DataBinder.Eval throw. The cast to DataGridItem holds only while the
        /// button sits directly in a grid cell template.
        /// </summary>
        public void __DataBind__control12(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            target.Text = System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container.DataItem, "Name"))));
            #line default
        }
        
        /// <summary>
        /// Template method for the name column, run per row by the grid. It wraps the button in
        /// whitespace literals so the rendered cell keeps the markup's layout. The builder call
        /// must come before AddParsedSubObject(this.__control12), since only the builder sets that
        /// field; swapping them would add a stale or null control.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            #line default
            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control12();
            #line default
            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(this.__control12);
            #line 29 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            #line default
        }
        
        /// <summary>
        /// Fixes the name column at 220px for both cells and header, with the usual item class.
        /// </summary>
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 32 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("220px", System.Globalization.CultureInfo.InvariantCulture);
            #line 32 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "TableItem";
            
            #line default
        }
        
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 33 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("220px", System.Globalization.CultureInfo.InvariantCulture);
            #line 33 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "TableHeader";
            
            #line default
        }
        
        /// <summary>
        /// Creates the name column headed 范围名称. Wrapping __BuildControl__control11 in a
        /// CompiledTemplateBuilder defers it, so it runs when the grid creates each row, not now.
        /// </summary>
        private void __BuildControl__control10() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control10 = __ctrl;
            #line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.HeaderText = "范围名称";
            #line 28 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control11));
            #line default
            #line 32 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control13(__ctrl.ItemStyle);
            
            #line default
            #line 33 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control14(__ctrl.HeaderStyle);
            
            #line default
        }
        
        /// <summary>
        /// Same shape as the name button, but with ID TextButton2 and its text bound to Desc. It
        /// also carries the Select command, so clicking either a row's name or its description
        /// selects that row.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control17() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control17 = __ctrl;
            __ctrl.ID = "TextButton2";
            #line 37 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line 37 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssFile = "/css/button.css";
            #line 37 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "button";
            #line 37 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CommandName = "Select";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control17);
            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Same binding path as __DataBind__control12, reading the row's Desc field instead of
        /// Name; null gives an empty caption.
        /// </summary>
        public void __DataBind__control17(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            #line 37 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            target.Text = System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container.DataItem, "Desc"))));
            #line default
        }
        
        /// <summary>
        /// Template method for the description column. As with the name template, the builder call
        /// has to run before its field is added to the cell.
        /// </summary>
        private void __BuildControl__control16(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            #line default
            #line 37 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control17();
            #line default
            #line 37 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(this.__control17);
            #line 37 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            #line default
        }
        
        /// <summary>
        /// No width is set for the description column, so its width is left to the table layout
        /// after the fixed-width columns.
        /// </summary>
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "TableItem";
            
            #line default
        }
        
        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "TableHeader";
            
            #line default
        }
        
        /// <summary>
        /// Creates the description column headed 范围说明 with a deferred per-row template, like the
        /// name column.
        /// </summary>
        private void __BuildControl__control15() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control15 = __ctrl;
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.HeaderText = "范围说明";
            #line 36 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control16));
            #line default
            #line 40 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control18(__ctrl.ItemStyle);
            
            #line default
            #line 41 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control19(__ctrl.HeaderStyle);
            
            #line default
        }
        
        /// <summary>
        /// Builds each row's delete button, 27px wide. Its caption is the literal "3", drawn in the
        /// Wingdings 2 font named in its inline style, and its tooltip is 删除. CommandName "Delete"
        /// is the name DataGrid turns into its DeleteCommand event. The ClientScript returns early
        /// when the user declines the confirmation prompt. Every row reuses the ID Textbutton12,
        /// which stays unique through the row's naming container.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control22() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control22 = __ctrl;
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Attributes.Add("style", "Z-INDEX: 104;FONT-FAMILY: \'Wingdings 2\';FONT-SIZE: 12pt;Height: 22px;text-align: center");
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.ToolTip = "删除";
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("27px", System.Globalization.CultureInfo.InvariantCulture);
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CommandName = "Delete";
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "button2";
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.ID = "Textbutton12";
            System.Web.UI.IParserAccessor __parser = __ctrl;
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // The caption is a child literal, not the Text property, so the style's font decides
            // how it looks.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Template method for the delete column. It builds the button, then adds it between
        /// whitespace literals, in the same order as the other templates.
        /// </summary>
        private void __BuildControl__control21(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line 45 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            #line default
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control22();
            #line default
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(this.__control22);
            #line 46 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            #line default
        }
        
        /// <summary>
        /// Centers the delete button in a 30px cell to match its 27px width.
        /// </summary>
        private void __BuildControl__control23(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "TableItem";
            #line 50 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            #line default
        }
        
        private void __BuildControl__control24(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            #line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            #line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "TableHeader";
            
            #line default
        }
        
        /// <summary>
        /// Builds the delete column with no HeaderText, so its header cell is empty. It styles
        /// cells and header through two builders.
        /// </summary>
        private void __BuildControl__control20() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control20 = __ctrl;
            #line 44 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control21));
            #line default
            #line 49 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control23(__ctrl.ItemStyle);
            
            #line default
            #line 51 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control24(__ctrl.HeaderStyle);
            
            #line default
        }
        
        /// <summary>
        /// Adds the columns in display order: ID, name, description, delete. Each builder stores
        /// its column in a field that the next Add reads, so every builder-then-Add pair must stay
        /// in that order. Moving a pair changes the column indexes, since the collection is
        /// positional.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control7();
            
            #line default
            #line 23 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Add(this.__control7);
            #line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control10();
            
            #line default
            #line 27 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Add(this.__control10);
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control15();
            
            #line default
            #line 35 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Add(this.__control15);
            #line 44 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control20();
            
            #line default
            #line 44 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Add(this.__control20);
            
            #line default
        }
        
        /// <summary>
        /// Builds dgScopes and stores it in the base class's field. With AutoGenerateColumns off,
        /// only the four declared columns appear, whatever fields the data source has. The style
        /// builders fill the grid's own style objects before the columns are added.
        /// </summary>
        private System.Web.UI.Control __BuildControldgScopes() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.dgScopes = __ctrl;
            __ctrl.ID = "dgScopes";
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Attributes.Add("style", "Z-INDEX: 101");
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.AutoGenerateColumns = false;
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // Zero border width and zero cell spacing with 2px padding leave the visible borders
            // to the TableStyle and cell classes.
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CellPadding = 2;
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CellSpacing = 0;
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // Makes the header row render with th cells instead of td.
            __ctrl.UseAccessibleHeader = true;
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __ctrl.CssClass = "TableStyle";
            #line 18 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            
            #line default
            #line 19 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            
            #line default
            #line 20 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control4(__ctrl.ItemStyle);
            
            #line default
            #line 21 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            
            #line default
            #line 22 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControl__control6(__ctrl.Columns);
            
            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the post form. The content runs in order: a table row with the add button
        /// right-aligned in a 30px-high cell, then a resource literal, then the grid, then closing
        /// markup. Each control builder runs right before its field is added as a child, because
        /// the builder is what sets the field.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = __ctrl;
            #line 13 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" height=\"100%\" width=\"100%\">\r\n\t\t\t\t<" +
                    "tr>\r\n\t\t\t\t\t<td align=\"right\" height=\"30\" valign=\"middle\" style=\"PADDING-RIGHT: 10px\">" +
                    "\r\n\t\t\t\t\t\t"));
            #line default
            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControlTextButton3();
            #line default
            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(this.TextButton3);
            #line 15 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // Inserts the first 318 characters of the page's string resource, starting at offset
            // 0, as literal markup. The true flag marks that range as ASCII-only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 318, true));
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControldgScopes();
            #line default
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(this.dgScopes);
            #line 16 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // Closes the markup open around the grid, ending with the table, row and cell opened
            // by the form's first literal.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            #line default
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the page itself: a resource literal at offset 318 with length 1071, then Form1,
        /// then a resource literal at offset 1389 with length 328. The page's three resource ranges
        /// sit end to end: 0+318=318, 318+1071=1389 and 1389+328=1717.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line 12 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(318, 1071, false));
            #line default
            #line 13 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.__BuildControlForm1();
            #line default
            #line 13 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(this.Form1);
            #line 13 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1389, 328, true));
            #line default
        }
        
        protected override void FrameworkInitialize() {
            #line 1 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // 1717 is the end of the last resource range (1389+328), so each range read by the
            // tree builders lies within the bound given here. This call must come before
            // __BuildControlTree, because the resource literals are read through this pointer.
            this.SetStringResourcePointer(global::ASPX.purview.scopelistform_aspx.__stringResource, 1717);
            #line default
            #line 1 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // Passing the page itself makes it the root parent, so the leading markup, Form1 and
            // the trailing markup become its top-level children in that order.
            this.__BuildControlTree(this);
            
            #line default
            #line 1 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            this.FileDependencies = global::ASPX.purview.scopelistform_aspx.__fileDependencies;
            #line default
            #line 1 "E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Purview\ScopeListForm.aspx"
            // With this on, view state carries a MAC that is checked on postback, so altered view
            // state is rejected instead of restored.
            this.EnableViewStateMac = true;
            
            #line default
        }
        
        /// <summary>
        /// Returns a fixed number that the framework uses to tie view state to this page type.
        /// Changing it makes view state posted from earlier renders fail validation.
        /// </summary>
        public override int GetTypeHashCode() {
            return 306915971;
        }
    }
}
