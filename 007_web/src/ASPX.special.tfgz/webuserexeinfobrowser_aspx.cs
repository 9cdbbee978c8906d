/*
 * Builds the complete server control tree for a page that shows a date-range and selection panel
 * above a grid of change records. FrameworkInitialize first registers the shared string resource
 * and then calls __BuildControlTree, which builds the form. The form's builder calls the panel
 * builders, and they in turn call the leaf builders. Each builder creates its control, stores it
 * in a page member and returns it, and the parent appends it with AddParsedSubObject, so the order
 * of those calls is the render order. No grid rows are supplied here. The two DataBinding handlers
 * only fill each row's buttons from the Executor and ModiDate fields once the grid is bound.
 */
namespace ASPX.special.tfgz {
    using System;
    using System.Collections;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Salary.Common;
    using Salary.DataModi;
    using Salary.Rule;
    using Salary.Web;
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class webuserexeinfobrowser_aspx : Salary.Web.Special.Tfgz.WebUserExeInfoBrowser, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Holder for a grid style object. The style builders below receive the grid's existing
        /// style instances as parameters rather than storing them here.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle @__control2;
        
        private System.Web.UI.WebControls.TableItemStyle @__control3;
        
        private System.Web.UI.WebControls.TableItemStyle @__control4;
        
        private System.Web.UI.WebControls.TableItemStyle @__control5;
        
        /// <summary>
        /// Points at the operator-column button from the most recent row built. The item template
        /// creates a new button per grid row and overwrites this field each time.
        /// </summary>
        private Fetch.WebControls.TextButton @__control9;
        
        private System.Web.UI.WebControls.TableItemStyle @__control10;
        
        private System.Web.UI.WebControls.TableItemStyle @__control11;
        
        /// <summary>
        /// The operator template column, created once when the grid is built and then added to the
        /// grid's column collection.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn @__control7;
        
        private Fetch.WebControls.TextButton @__control14;
        
        private System.Web.UI.WebControls.TableItemStyle @__control15;
        
        private System.Web.UI.WebControls.TableItemStyle @__control16;
        
        private System.Web.UI.WebControls.TemplateColumn @__control12;
        
        /// <summary>
        /// Holder for the grid's column collection. __BuildControl__control6 fills the collection
        /// passed in to it.
        /// </summary>
        private System.Web.UI.WebControls.DataGridColumnCollection @__control6;
        
        /// <summary>
        /// Shared across all instances. It is set once by the first constructor run and later
        /// handed to SetStringResourcePointer in FrameworkInitialize.
        /// </summary>
        private static object __stringResource;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// Guards the one-time setup of the static fields, so later instances reuse the same
        /// resource and dependency list.
        /// </summary>
        private static bool __initialized = false;

        /// <summary>
        /// List of files the page depends on, assigned to FileDependencies on every request.
        /// </summary>
        private static ArrayList __fileDependencies;

        /// <summary>
        /// Fills the static string resource and dependency list on first use only. It then sets the
        /// script timeout per instance, because Server belongs to the current request.
        /// </summary>
        public webuserexeinfobrowser_aspx() {
            if ((__initialized == false)) {
                // The string resource must exist before FrameworkInitialize runs, because the
                // opening literal of the control tree is read from it.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(webuserexeinfobrowser_aspx), 3771, 275);
                System.Collections.ArrayList dependencies;
                dependencies = new System.Collections.ArrayList();
                // Absolute paths to the page markup, the field-selection user control and the two
                // assemblies it uses. If any of them changes, the page is rebuilt.
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Special\TFGZ\WebUserExeInfoBrowser.aspx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Field\FieldSelect2.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Fetch.WebControls.DLL");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 lets a request run for about 347 days. In
            // practice a long search or export on this page is not cut off.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false turns off automatic wiring of methods such as Page_Load by name.
        /// Handlers for this page therefore have to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Relative URLs inside the page resolve against the full virtual path that RuntimeUtils
        /// computes for Special/TFGZ.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }

        /// <summary>
        /// Creates the field-selection user control hidden (Visible false). It is attached to the
        /// page before it is added to the form, so it takes part in the page lifecycle.
        /// </summary>
        private System.Web.UI.Control @__BuildControlFieldSelect() {
            ASPX.common.field.fieldselect2_ascx @__ctrl;
            @__ctrl = new ASPX.common.field.fieldselect2_ascx();
            this.FieldSelect = @__ctrl;
            ((System.Web.UI.UserControl)(this.FieldSelect)).InitializeAsUserControl(((System.Web.UI.Control)(this)).Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "FieldSelect";
            ((System.Web.UI.Control)(@__ctrl)).Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Start-date text box. Its left edge of 104px sits just after the 80px-wide label at 24px,
        /// since 24 + 80 = 104.
        /// </summary>
        private System.Web.UI.Control @__BuildControlTxtFromDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtFromDate = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "TxtFromDate";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 100; LEFT: 104px; POSITION: absolute; TOP: 16px");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("104px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// End-date text box at left 224px. The start box spans 104 to 208px (104 + 104), which
        /// leaves a 16px gap between the two.
        /// </summary>
        private System.Web.UI.Control @__BuildControlTxtToDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtToDate = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "TxtToDate";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 224px; POSITION: absolute; TOP: 16px");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("104px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label for the date range. View state is off because its text is fixed and is
        /// rebuilt on every request.
        /// </summary>
        private System.Web.UI.Control @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "Label1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 24px; POSITION: absolute; TOP: 19px");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.Control)(@__ctrl)).EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("起止日期："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Link-style button for choosing the items to change. It spans 32 to 311px (32 + 279), so
        /// the clear button at 316px, a few pixels higher, sits 5px to its right on the same row.
        /// </summary>
        private System.Web.UI.Control @__BuildControlBtnField() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnField = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "BtnField";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 32px; POSITION: absolute; TOP: 76px; TEXT-ALIGN: left");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("279px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "buttonU";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("选择修改的项目…"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Search button below the two picker rows. Its top of 104px keeps it inside Panel1's 128px
        /// height.
        /// </summary>
        private System.Web.UI.Control @__BuildControlBtnSearch() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.BtnSearch = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "BtnSearch";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 106; LEFT: 28px; POSITION: absolute; TOP: 104px");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("72px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "搜索";
            return @__ctrl;
        }
        
        /// <summary>
        /// Clear button paired with BtnField on the 72 to 76px row.
        /// </summary>
        private System.Web.UI.Control @__BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "Button1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 107; LEFT: 316px; POSITION: absolute; TOP: 72px");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("36px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "清除";
            return @__ctrl;
        }
        
        /// <summary>
        /// Link-style button for choosing the people, units or departments to be changed. It sits
        /// on the top picker row at 48px, directly above BtnField at 76px.
        /// </summary>
        private System.Web.UI.Control @__BuildControlTextbutton3() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.Textbutton3 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "Textbutton3";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 109; LEFT: 32px; POSITION: absolute; TOP: 48px; TEXT-ALIGN: left");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("279px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "buttonU";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("选择被修改的人员、单位、部门…"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden dialog control. Its feature string sets a 500px width and no status bar,
        /// scrollbars or help button.
        /// </summary>
        private System.Web.UI.Control @__BuildControlModalDialog1() {
            Fetch.WebControls.ModalDialog @__ctrl;
            @__ctrl = new Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "ModalDialog1";
            ((System.Web.UI.Control)(@__ctrl)).Visible = false;
            @__ctrl.DialogFeatures = "dialogWidth: 500px;status:no;scroll=no;help=no;edge=single;";
            return @__ctrl;
        }
        
        /// <summary>
        /// Clear button paired with Textbutton3 on the 44 to 48px row.
        /// </summary>
        private System.Web.UI.Control @__BuildControlButton2() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button2 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "Button2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 110; LEFT: 316px; POSITION: absolute; TOP: 44px");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("36px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "清除";
            return @__ctrl;
        }
        
        /// <summary>
        /// Top panel of search inputs. Its children use absolute positions, so they are placed
        /// relative to this panel with position relative. The z-index values in their styles settle
        /// overlaps.
        /// </summary>
        private System.Web.UI.Control @__BuildControlPanel1() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.Panel1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "Panel1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "POSITION: relative");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("98%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("128px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Font.Size = System.Web.UI.WebControls.FontUnit.Parse("X-Small", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace literals between children keep the markup layout. Each child is built
            // first and then appended, which puts them in the control collection in this order.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlTxtFromDate();
            @__parser.AddParsedSubObject(this.TxtFromDate);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlTxtToDate();
            @__parser.AddParsedSubObject(this.TxtToDate);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(this.Label1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlBtnField();
            @__parser.AddParsedSubObject(this.BtnField);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlBtnSearch();
            @__parser.AddParsedSubObject(this.BtnSearch);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlButton1();
            @__parser.AddParsedSubObject(this.Button1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlTextbutton3();
            @__parser.AddParsedSubObject(this.Textbutton3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlModalDialog1();
            @__parser.AddParsedSubObject(this.ModalDialog1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.@__BuildControlButton2();
            @__parser.AddParsedSubObject(this.Button2);
            // The last literal uses one tab fewer, matching the panel's closing tag indentation.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Style for the row the user selected, which a Select command from either row button makes
        /// current.
        /// </summary>
        private void @__BuildControl__control2(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            ((System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "SelectItem";
        }
        
        private void @__BuildControl__control3(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            ((System.Web.UI.WebControls.Style)(@__ctrl)).Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void @__BuildControl__control4(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            ((System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableItem";
        }
        
        private void @__BuildControl__control5(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            ((System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Builds the operator button for one grid row. The ID TextButton1 repeats in every row,
        /// and the DataGridItem naming container keeps the client IDs distinct.
        /// </summary>
        private System.Web.UI.Control @__BuildControl__control9() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.@__control9 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "TextButton1";
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).BackColor = System.Drawing.Color.WhiteSmoke;
            @__ctrl.CssFile = "/css/button.css";
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "button";
            // This client script points the form's target at a new window, so the Select postback
            // opens in a new window. The script at the end of the page resets the target.
            @__ctrl.ClientScript = "document.Form1.target=\'_blank\';";
            ((System.Web.UI.WebControls.LinkButton)(@__ctrl)).CommandName = "Select";
            ((System.Web.UI.Control)(@__ctrl)).DataBinding += new System.EventHandler(this.@__DataBind__control9);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when a row binds. The button's BindingContainer is the DataGridItem, whose DataItem
        /// supplies Executor. Convert.ToString turns a null value into an empty caption.
        /// </summary>
        public void @__DataBind__control9(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(((System.Web.UI.Control)(target)).BindingContainer));
            ((System.Web.UI.WebControls.LinkButton)(target)).Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Executor"));
        }
        
        /// <summary>
        /// Item template body for the operator column. The template builder calls it once per grid
        /// row, passing that row's cell as the container.
        /// </summary>
        private void @__BuildControl__control8(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(this.@__control9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header style for the operator column. The 220px width matches the item style below, so
        /// header and cells line up.
        /// </summary>
        private void @__BuildControl__control10(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            ((System.Web.UI.WebControls.Style)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("220px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableHeader";
        }
        
        private void @__BuildControl__control11(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            ((System.Web.UI.WebControls.Style)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("220px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableItem";
        }
        
        /// <summary>
        /// Sets up the operator column: header text, the per-row template and matching 220px header
        /// and item styles.
        /// </summary>
        private void @__BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.@__control7 = @__ctrl;
            ((System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).HeaderText = "操作员";
            // Wrapping the builder method in CompiledTemplateBuilder defers the call until the
            // grid instantiates each row.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control8));
            this.@__BuildControl__control10(((System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).HeaderStyle);
            this.@__BuildControl__control11(((System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).ItemStyle);
        }
        
        /// <summary>
        /// Same settings as the operator button, including the new-window script and the Select
        /// command, but bound to the record's modification time.
        /// </summary>
        private System.Web.UI.Control @__BuildControl__control14() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.@__control14 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "TextButton2";
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).BackColor = System.Drawing.Color.WhiteSmoke;
            @__ctrl.CssFile = "/css/button.css";
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "button";
            @__ctrl.ClientScript = "document.Form1.target=\'_blank\';";
            ((System.Web.UI.WebControls.LinkButton)(@__ctrl)).CommandName = "Select";
            ((System.Web.UI.Control)(@__ctrl)).DataBinding += new System.EventHandler(this.@__DataBind__control14);
            return @__ctrl;
        }
        
        /// <summary>
        /// ModiDate is cast straight to DateTime, so every bound row must carry a real date. A null
        /// or DBNull value makes the cast throw while the row binds. The date is formatted with the
        /// pattern yyyy-M-d HH:mm.
        /// </summary>
        public void @__DataBind__control14(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton target;
            target = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(((System.Web.UI.Control)(target)).BindingContainer));
            ((System.Web.UI.WebControls.LinkButton)(target)).Text = System.Convert.ToString(Fetch.Common.DateFormat.Format(((System.DateTime)(System.Web.UI.DataBinder.Eval(Container, "DataItem.ModiDate"))), "yyyy-M-d HH:mm"));
        }
        
        /// <summary>
        /// Item template body for the time column, called once per grid row like the operator
        /// template.
        /// </summary>
        private void @__BuildControl__control13(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(this.@__control14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
        }
        
        private void @__BuildControl__control15(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            ((System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableHeader";
        }
        
        private void @__BuildControl__control16(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            ((System.Web.UI.WebControls.Style)(@__ctrl)).CssClass = "TableItem";
        }
        
        /// <summary>
        /// Sets up the time column. It has no fixed width and takes whatever remains of the grid's
        /// 564px after the 220px operator column.
        /// </summary>
        private void @__BuildControl__control12() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.@__control12 = @__ctrl;
            ((System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).HeaderText = "操作时间";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control13));
            this.@__BuildControl__control15(((System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).HeaderStyle);
            this.@__BuildControl__control16(((System.Web.UI.WebControls.DataGridColumn)(@__ctrl)).ItemStyle);
        }
        
        /// <summary>
        /// Adds the operator column first and the time column second, which sets their
        /// left-to-right order.
        /// </summary>
        private void @__BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection @__ctrl) {
            this.@__BuildControl__control7();
            @__ctrl.Add(this.@__control7);
            this.@__BuildControl__control12();
            @__ctrl.Add(this.@__control12);
        }
        
        /// <summary>
        /// Result grid. It shows only the two template columns defined here and renders accessible
        /// header cells. It has no cell spacing and a border width of 0px.
        /// </summary>
        private System.Web.UI.Control @__BuildControldgRoles() {
            System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataGrid();
            this.dgRoles = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "dgRoles";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 0px; POSITION: absolute; TOP: 4px");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("564px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "TableStyle";
            @__ctrl.AllowSorting = true;
            ((System.Web.UI.WebControls.BaseDataList)(@__ctrl)).CellSpacing = 0;
            // With automatic columns off, fields in the data source other than those the templates
            // read are not shown.
            @__ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.WebControls.BaseDataList)(@__ctrl)).CellPadding = 2;
            ((System.Web.UI.WebControls.BaseDataList)(@__ctrl)).UseAccessibleHeader = true;
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            // Grid-level selected, edit, item and header styles are applied before the columns are
            // added.
            this.@__BuildControl__control2(@__ctrl.SelectedItemStyle);
            this.@__BuildControl__control3(@__ctrl.EditItemStyle);
            this.@__BuildControl__control4(@__ctrl.ItemStyle);
            this.@__BuildControl__control5(@__ctrl.HeaderStyle);
            this.@__BuildControl__control6(@__ctrl.Columns);
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlPanel2() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.Panel2 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "Panel2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "POSITION: relative");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("98%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Font.Size = System.Web.UI.WebControls.FontUnit.Parse("X-Small", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            // The grid is the only control in the lower panel, placed at its top-left corner.
            this.@__BuildControldgRoles();
            @__parser.AddParsedSubObject(this.dgRoles);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the posting form that holds the hidden field selector and both panels. The
        /// TextButtons' scripts and the closing script refer to it by the ID Form1.
        /// </summary>
        private System.Web.UI.Control @__BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            // The field selector is added before the panels. Since it is hidden, it changes only
            // the control order and not the visible layout.
            this.@__BuildControlFieldSelect();
            @__parser.AddParsedSubObject(this.FieldSelect);
            this.@__BuildControlPanel1();
            @__parser.AddParsedSubObject(this.Panel1);
            this.@__BuildControlPanel2();
            @__parser.AddParsedSubObject(this.Panel2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the page: the leading markup from the string resource, then the form, then the
        /// closing script and tags.
        /// </summary>
        private void @__BuildControlTree(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Takes the opening markup from the shared string resource, 585 characters from offset
            // 0. It depends on SetStringResourcePointer having run first.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 585, false));
            this.@__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            // Clears the form's target each time the page loads. Without this, a target of _blank
            // set by a row button would make later postbacks keep opening new windows.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<script>\r\n\t\tForm1.target=\"\";\r\n\t\t</script>\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// Order matters here. The string resource must be registered before the tree is built,
        /// because the first literal is read from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(__stringResource, 585);
            this.@__BuildControlTree(this);
            // Any change to the listed files marks the page as out of date.
            this.FileDependencies = webuserexeinfobrowser_aspx.__fileDependencies;
            // View state goes out with a message authentication code, and posted view state that
            // fails the check is rejected.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed type hash that the page uses when handling its view state. Changing it
        /// can make view state posted from pages rendered before the change fail validation.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1816876683;
        }
    }
}
