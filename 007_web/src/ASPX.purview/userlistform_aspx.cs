/*
 * Builds the control tree of a user list page on top of Salary.Web.Purview.UserListForm: a "新增"
 * button (TextButton3) above a DataGrid (dgUsers) whose three template columns show each row's
 * LoginName and RealName as buttons, plus a delete button. The constructor fills the shared static
 * state once, a string resource and a file-dependency list. FrameworkInitialize then points the
 * page at that resource, builds the tree and attaches the dependencies. Building runs top-down
 * from __BuildControlTree through __BuildControlForm1 and __BuildControldgUsers to the column
 * builders. Row contents are created later, once per grid item, by template methods whose buttons
 * get their text in DataBinding handlers.
 */
namespace ASPX.purview {
    using System;
    using System.Collections;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Xsl;
    using Fetch.WebControls;
    using System.Drawing;
    
    
    /// <summary>
    /// The page implements IRequiresSessionState, so ASP.NET gives it read/write session access.
    /// The template button fields (__control9, __control14, __control19) are reassigned each time a
    /// row template runs, so after binding each holds only the button of the last row built.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class userlistform_aspx : Salary.Web.Purview.UserListForm, System.Web.SessionState.IRequiresSessionState {
        
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        private Fetch.WebControls.TextButton __control9;
        
        private System.Web.UI.WebControls.TableItemStyle __control10;
        
        private System.Web.UI.WebControls.TableItemStyle __control11;
        
        private System.Web.UI.WebControls.TemplateColumn __control7;
        
        private Fetch.WebControls.TextButton __control14;
        
        private System.Web.UI.WebControls.TableItemStyle __control15;
        
        private System.Web.UI.WebControls.TableItemStyle __control16;
        
        private System.Web.UI.WebControls.TemplateColumn __control12;
        
        private Fetch.WebControls.TextButton __control19;
        
        private System.Web.UI.WebControls.TableItemStyle __control20;
        
        private System.Web.UI.WebControls.TableItemStyle __control21;
        
        private System.Web.UI.WebControls.TemplateColumn __control17;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by every instance of the page. The constructor reads it once, and
        /// FrameworkInitialize passes it to SetStringResourcePointer so that
        /// CreateResourceBasedLiteralControl can cut static markup out of it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Filled once in the constructor and assigned to the page's FileDependencies on each
        /// FrameworkInitialize.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        public userlistform_aspx() {
            // Guards the static setup so it runs only for the first instance constructed; later
            // requests reuse the stored resource and list.
            if ((global::ASPX.purview.userlistform_aspx.__initialized == false)) {
                global::ASPX.purview.userlistform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(userlistform_aspx), 3771, 206);
                System.Collections.ArrayList dependencies;
                dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Purview" +
                        "\\UserListForm.aspx");
                global::ASPX.purview.userlistform_aspx.__fileDependencies = dependencies;
                global::ASPX.purview.userlistform_aspx.__initialized = true;
            }
            // ScriptTimeout is in seconds and is set on every construction, outside the guard:
            // 30,000,000 / 86,400 is about 347 days.
            this.Server.ScriptTimeout = 30000000;
        }
        
        protected override bool SupportAutoEvents {
            get {
                // With false, handlers such as Page_Load are not bound by method name, so the base
                // class must subscribe its own event handlers.
                return false;
            }
        }
        
        public override string TemplateSourceDirectory {
            get {
                // Relative paths used by the page resolve against the virtual directory for
                // "Purview" that this helper returns.
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Purview");
            }
        }
        
        /// <summary>
        /// Assigns the base class field TextButton3 before anything else, so the base class code
        /// can reach the button once the tree is built.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextButton3() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.TextButton3 = __ctrl;
            __ctrl.ID = "TextButton3";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102");
            System.Web.UI.IParserAccessor __parser;
            __parser = __ctrl;
            // The literal child is the button's caption.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("新增"));
            return __ctrl;
        }
        
        /// <summary>
        /// DataGrid applies the "SelectItem" class to the row at its SelectedIndex.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Parsing with the invariant culture makes "10pt" read the same whatever the server's
            // culture is.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Runs once per grid item through __BuildControl__control8. The ID repeats on every row,
        /// which is allowed because each DataGridItem is a naming container.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control9 = __ctrl;
            __ctrl.ID = "TxtBtnName";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssFile = "/css/button.css";
            // "Select" is one of the command names DataGrid recognises for selecting the row that
            // holds the button.
            __ctrl.CommandName = "Select";
            __ctrl.CssClass = "button";
            // No text is set here; it arrives when the row is data-bound.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return __ctrl;
        }
        
        public void __DataBind__control9(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem __container;
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            // BindingContainer is the DataGridItem the template was instantiated into. The cast
            // throws InvalidCastException if this button is used outside a DataGrid row.
            __container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // DataBinder.Eval reads LoginName from the row's data item by reflection and throws if
            // that member is missing. Convert.ToString turns null or DBNull into an empty string,
            // so such rows show a blank button.
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(__container, "DataItem.LoginName"));
        }
        
        /// <summary>
        /// Template body for the login-name column. DataGrid calls it for each item it creates, so
        /// every row gets a new button between the two whitespace literals.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser;
            __parser = __ctrl;
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control10(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = __ctrl;
            __ctrl.HeaderText = "登录名称";
            // CompiledTemplateBuilder wraps __BuildControl__control8 as the ITemplate the grid
            // instantiates per row.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            this.__BuildControl__control10(__ctrl.ItemStyle);
            this.__BuildControl__control11(__ctrl.HeaderStyle);
        }
        
        private System.Web.UI.Control __BuildControl__control14() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control14 = __ctrl;
            __ctrl.ID = "TextButton2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // Only the real-name button sets a WhiteSmoke background; the login-name button relies
            // on the "button" class alone.
            __ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
            __ctrl.CssClass = "button";
            __ctrl.CommandName = "Select";
            __ctrl.CssFile = "/css/button.css";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control14);
            return __ctrl;
        }
        
        public void __DataBind__control14(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem __container;
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            __container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // Same binding as the login-name button, but reads RealName; empty and missing values
            // behave the same way.
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(__container, "DataItem.RealName"));
        }
        
        private void __BuildControl__control13(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser;
            __parser = __ctrl;
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control14();
            __parser.AddParsedSubObject(this.__control14);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            // Item and header styles both use 300px, so the header cell and the body cells of this
            // column share a width.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("300px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("300px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control12() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control12 = __ctrl;
            __ctrl.HeaderText = "用户姓名";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            this.__BuildControl__control15(__ctrl.ItemStyle);
            this.__BuildControl__control16(__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// Delete button for each row; "Delete" is the DataGrid command name for removing an item.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control19() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control19 = __ctrl;
            __ctrl.ID = "Textbutton5";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CommandName = "Delete";
            __ctrl.CssClass = "button";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            // The script asks the user to confirm the delete and returns early when the dialog is
            // cancelled.
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            System.Web.UI.IParserAccessor __parser;
            __parser = __ctrl;
            // The caption "3" is drawn in the font set by the style attribute above.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return __ctrl;
        }
        
        private void __BuildControl__control18(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser;
            __parser = __ctrl;
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control19();
            __parser.AddParsedSubObject(this.__control19);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control17() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control17 = __ctrl;
            // No HeaderText is set, so this column's header cell is empty.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            this.__BuildControl__control20(__ctrl.ItemStyle);
            this.__BuildControl__control21(__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// The order of the Add calls fixes the column indexes: 0 is the login name, 1 the real
        /// name and 2 the delete button.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
            this.__BuildControl__control17();
            __ctrl.Add(this.__control17);
        }
        
        private System.Web.UI.Control __BuildControldgUsers() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.dgUsers = __ctrl;
            __ctrl.ID = "dgUsers";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101");
            __ctrl.UseAccessibleHeader = true;
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CellSpacing = 0;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // With AutoGenerateColumns off, only the three template columns render; other fields
            // of the data source are not shown.
            __ctrl.AutoGenerateColumns = false;
            __ctrl.CssClass = "TableStyle";
            // These builders write into the grid's existing style objects instead of replacing
            // them, so they work on SelectedItemStyle, EditItemStyle, ItemStyle and HeaderStyle in
            // place.
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Children are added in render order: the opening table markup, the add button, a resource
        /// slice, the grid and the closing markup.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser;
            __parser = __ctrl;
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" height=\"100%\" width=\"100%\">\r\n" +
                        "\t\t\t\t<tr>\r\n\t\t\t\t\t<td align=\"right\" height=\"30\" valign=\"middle\" style=\"PADDING-RIGHT: 10px\">\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlTextButton3();
            __parser.AddParsedSubObject(this.TextButton3);
            // Static markup from the string resource starting at offset 0, 318 characters long;
            // true marks that text as ASCII-only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 318, true));
            this.__BuildControldgUsers();
            __parser.AddParsedSubObject(this.dgUsers);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser;
            __parser = __ctrl;
            // The three resource slices are contiguous: 0+318 = 318, 318+1071 = 1389, and 1389+327
            // = 1716, which is the maximum offset passed to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(318, 1071, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1389, 327, true));
        }
        
        protected override void FrameworkInitialize() {
            // Must run before __BuildControlTree, because the tree reads its literal markup from
            // this resource.
            this.SetStringResourcePointer(global::ASPX.purview.userlistform_aspx.__stringResource, 1716);
            this.__BuildControlTree(this);
            this.FileDependencies = global::ASPX.purview.userlistform_aspx.__fileDependencies;
            // View state is validated with a MAC on postback, so altered view state is rejected.
            this.EnableViewStateMac = true;
        }
        
        public override int GetTypeHashCode() {
            // Returns a constant, so every instance of this page reports the same type hash.
            return -806896619;
        }
        
        /// <summary>
        /// Static flag read and set by the constructor's one-time setup.
        /// </summary>
        private static bool __initialized = false;
    }
}
