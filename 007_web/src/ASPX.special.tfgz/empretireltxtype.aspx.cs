/*
 * Defines four page classes. Each one extends a code-behind class from Salary.Web.Special.TFGZ and
 * builds that page's control tree by hand. In each class, the constructor fills two static fields
 * while __initialized is false: a string resource from ReadStringResource and a list of file
 * dependencies. FrameworkInitialize then points the page at that resource, builds the tree and
 * attaches the dependencies. The tree is built from the top down: __BuildControlTree adds the
 * leading markup, calls __BuildControlForm1 and closes the body. The form method calls one builder
 * per server control, and each builder stores its control in the inherited field before returning
 * it, so the base class can reach it.
 */
namespace ASPX.special.tfgz {
    
    
    /// <summary>
    /// Page holding a hidden TxType box, an LtxDate box, Button1 and an auto-posting DropDownList1,
    /// all inside Form1. IRequiresSessionState gives the page read-write access to session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class empretireltxtype_aspx : Salary.Web.Special.TFGZ.EmpRetireLTxType, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Set by __BuildControlForm1. It holds the post-back form that contains every server
        /// control built for this page.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// Shared by all instances of this class. FrameworkInitialize hands it to
        /// SetStringResourcePointer, so CreateResourceBasedLiteralControl can cut static markup out
        /// of it by offset and length.
        /// </summary>
        static object __stringResource;

        /// <summary>
        /// Source files whose change makes this page stale. Built in the same guarded block as
        /// __stringResource and reused by every instance.
        /// </summary>
        static System.Collections.ArrayList __fileDependencies;

        public empretireltxtype_aspx() {
            // The flag is set only after both statics are assigned. If ReadStringResource throws,
            // the flag stays false and the next instance runs the setup again.
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(empretireltxtype_aspx), 3771, 253);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\EmpRetireLTxType.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Runs for every instance, outside the guard. ScriptTimeout is in seconds, so 30000000
            // allows about 347 days (30000000 / 86400) before the request is cut off.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false means handlers such as Page_Load are not wired up by their method names.
        /// The code-behind has to attach its event handlers explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Base folder against which relative URLs in this page are resolved. Its value comes from
        /// the full virtual path that RuntimeUtils returns for Special/TFGZ.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
        /// <summary>
        /// VISIBILITY:hidden keeps TxType in the rendered form, so its value still posts back while
        /// the user cannot see it. Setting Visible to false would skip rendering the box entirely.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxType() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxType = __ctrl;
            __ctrl.ID = "TxType";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "VISIBILITY:hidden");
            // InvariantCulture makes the unit text parse the same way whatever the server culture
            // is. For example, "76px" becomes a pixel Unit of 76.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("76px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("17px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Date box with no initial text. Whatever it holds at submit time posts back with Form1.
        /// </summary>
        private System.Web.UI.Control __BuildControlLtxDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.LtxDate = __ctrl;
            __ctrl.ID = "LtxDate";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Plain submit button; clicking it posts Form1 back to the server.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton1() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = __ctrl;
            __ctrl.ID = "Button1";
            __ctrl.Text = "确定";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("76px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Sits at an absolute position 172px from the left and 28px from the top of its container,
        /// stacked at z-index 105.
        /// </summary>
        private System.Web.UI.Control __BuildControlDropDownList1() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList1 = __ctrl;
            __ctrl.ID = "DropDownList1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 172px; POSITION: absolute; TOP: 28px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("124px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            // AutoPostBack makes any change of selection submit the form at once. The server
            // therefore sees the new choice without Button1 being pressed.
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the form in render order: a resource slice, TxType, a second resource slice,
        /// LtxDate, Button1 in its positioned div, a caption block, DropDownList1, then a second
        /// caption block. Moving an AddParsedSubObject call moves that piece in the HTML.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Resource slices run back to back. The first covers offset 0 for 663 characters, and
            // the next starts at 663 for 3761 characters, ending at 4424. That is exactly where
            // the slice in __BuildControlTree begins. False marks the slice as not ASCII-only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 663, false));
            __parser.AddParsedSubObject(this.__BuildControlTxType());
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(663, 3761, false));
            __parser.AddParsedSubObject(this.__BuildControlLtxDate());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</div>\r\n\t\t\t\t<div style=\"Z-INDEX: 102; LEFT: 628px; WIDTH: 76px; POSITION: absolute; TOP: 24px; HEIGHT: 24px\">\r\n\t\t\t\t\t"));
            __parser.AddParsedSubObject(this.__BuildControlButton1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</div>\r\n\t\t\t\r\n\t\t\t<DIV style=\"DISPLAY: inline; Z-INDEX: 103; LEFT: 20px; WIDTH: 136px; POSITION: absolute; TOP: 28px; HEIGHT: 20px\"\r\n\t\t\t\tms_positioning=\"FlowLayout\">\r\n\t\t\t\t<P style=\"FONT-SIZE: 10pt\">选择离退休类型：</P>\r\n\t\t\t</DIV>\r\n\t\t\t"));
            __parser.AddParsedSubObject(this.__BuildControlDropDownList1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<DIV style=\"DISPLAY: inline; Z-INDEX: 104; LEFT: 312px; WIDTH: 104px; POSITION: absolute; TOP: 28px; HEIGHT: 20px\"\r\n\t\t\t\tms_positioning=\"FlowLayout\">\r\n\t\t\t\t<P style=\"FONT-SIZE: 10pt\">离退休时间：</P>\r\n\t\t\t</DIV>\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Root of the page: a resource slice from 4424 for 741 characters, then the form, then a
        /// literal that closes body and HTML.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4424, 741, false));
            __parser.AddParsedSubObject(this.__BuildControlForm1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }

        /// <summary>
        /// SetStringResourcePointer must run before __BuildControlTree, because every
        /// CreateResourceBasedLiteralControl call reads from that resource. 5165 is the end of the
        /// last slice (4424 + 741), so every slice falls within it.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(__stringResource, 5165);
            this.__BuildControlTree(this);
            // Ties this page to the listed source file, so an edit to that file invalidates the
            // page.
            this.FileDependencies = __fileDependencies;
            // View state now carries a message authentication code that is checked on postback, so
            // altered view state is rejected.
            this.EnableViewStateMac = true;
        }

        /// <summary>
        /// Fixed per-type value that view state is stamped with and compared against on postback.
        /// </summary>
        public override int GetTypeHashCode() {
            return 186121302;
        }

        /// <summary>
        /// Static, so it is tracked per page class rather than per request; it guards the setup in
        /// the constructor.
        /// </summary>
        static bool __initialized = false;
    }
}
namespace ASPX.special.tfgz {
    
    
    /// <summary>
    /// The form holds only whitespace, a hidden Button1 and an empty PlaceHolder1. Anything visible
    /// inside the form therefore comes from controls added to PlaceHolder1 at run time.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class grspblist_aspx : Salary.Web.Special.TFGZ.GrspbList, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// Same role as in empretireltxtype_aspx, but as a separate static belonging to this class.
        /// </summary>
        static object __stringResource;

        static System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Same guarded setup as empretireltxtype_aspx, but with this class's own statics and its
        /// own resource request.
        /// </summary>
        public grspblist_aspx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(grspblist_aspx), 3771, 254);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\GrspbList.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Same timeout of 30000000 seconds, applied to every instance outside the guard.
            this.Server.ScriptTimeout = 30000000;
        }

        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
        /// <summary>
        /// Submit button that renders and posts like any other button, but its style keeps it off
        /// screen.
        /// </summary>
        private System.Web.UI.Control __BuildControlButton1() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = __ctrl;
            __ctrl.ID = "Button1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 16px; POSITION: absolute; TOP: 40px;display:none;");
            __ctrl.Text = " 生  成 ";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Empty container. Controls added to it later render at this spot, between Button1 and the
        /// end of the form.
        /// </summary>
        private System.Web.UI.Control __BuildControlPlaceHolder1() {
            System.Web.UI.WebControls.PlaceHolder __ctrl;
            __ctrl = new System.Web.UI.WebControls.PlaceHolder();
            this.PlaceHolder1 = __ctrl;
            __ctrl.ID = "PlaceHolder1";
            return __ctrl;
        }
        
        /// <summary>
        /// The form holds only Button1 and PlaceHolder1 between whitespace literals; no resource
        /// slice is used inside it.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __parser.AddParsedSubObject(this.__BuildControlButton1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __parser.AddParsedSubObject(this.__BuildControlPlaceHolder1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Only one resource slice here, from offset 0 for 515 characters. The rest of the markup
        /// comes from inline literals.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 515, false));
            __parser.AddParsedSubObject(this.__BuildControlForm1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }

        protected override void FrameworkInitialize() {
            // 515 is the end of the single slice (0 + 515). The pointer is set before the tree is
            // built, which reads from it.
            this.SetStringResourcePointer(__stringResource, 515);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }

        /// <summary>
        /// Returns the same constant as ltgrspblist_aspx.
        /// </summary>
        public override int GetTypeHashCode() {
            return -244554099;
        }

        static bool __initialized = false;
    }
}
namespace ASPX.special.tfgz {
    
    
    /// <summary>
    /// Page with labels lblDept and lblText, three TextButton actions (btnInput, btnCompare,
    /// btnCancel), a hidden lblText1 caption above DataGrid1, and a hidden BackgroundTaskMonitor1
    /// user control, all laid out in a table inside Form1.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class inputtdata_aspx : Salary.Web.Special.TFGZ.InputTData, System.Web.SessionState.IRequiresSessionState {
        
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        static object __stringResource;

        static System.Collections.ArrayList __fileDependencies;

        public inputtdata_aspx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(inputtdata_aspx), 3771, 255);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\InputTData.aspx");
                // Besides the page itself, the two user-control files and Salary.Web.DLL are
                // listed. A change to any of these four files invalidates the page.
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Common\\BackgroundTaskProgress.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Common\\BackgroundTaskMonitor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Same timeout of 30000000 seconds as the other pages, set for every instance.
            this.Server.ScriptTimeout = 30000000;
        }

        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
        /// <summary>
        /// No Text is set here, so lblDept renders empty until server code fills it.
        /// </summary>
        private System.Web.UI.Control __BuildControllblDept() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.lblDept = __ctrl;
            __ctrl.ID = "lblDept";
            __ctrl.CssClass = "textStyle";
            return __ctrl;
        }
        
        /// <summary>
        /// Like lblDept it starts with no text, but its font is bold.
        /// </summary>
        private System.Web.UI.Control __BuildControllblText() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.lblText = __ctrl;
            __ctrl.ID = "lblText";
            __ctrl.CssClass = "textStyle";
            __ctrl.Font.Bold = true;
            return __ctrl;
        }
        
        /// <summary>
        /// TextButton from Fetch.WebControls. Its caption is added as a literal child control
        /// rather than a Text property, and btnCompare and btnCancel follow the same pattern.
        /// </summary>
        private System.Web.UI.Control __BuildControlbtnInput() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.btnInput = __ctrl;
            __ctrl.ID = "btnInput";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("导入数据"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlbtnCompare() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.btnCompare = __ctrl;
            __ctrl.ID = "btnCompare";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("比较数据"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlbtnCancel() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.btnCancel = __ctrl;
            __ctrl.ID = "btnCancel";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取消"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControllblText1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.lblText1 = __ctrl;
            __ctrl.ID = "lblText1";
            __ctrl.CssClass = "textStyle";
            // With Visible set to false, the label and its caption literal render nothing until
            // server code sets Visible to true.
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("无法确认的人员："));
            return __ctrl;
        }
        
        /// <summary>
        /// Receives the grid's ItemStyle, so every data row gets the TableItem class.
        /// __BuildControl__control3 does the same for the header row with TableHeader.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// No columns or data source are set here, so the grid shows nothing until server code
        /// binds data. AutoGenerateColumns keeps its default of true, so the columns follow the
        /// bound data.
        /// </summary>
        private System.Web.UI.Control __BuildControlDataGrid1() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DataGrid1 = __ctrl;
            __ctrl.ID = "DataGrid1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // A zero-pixel border with CellSpacing 0 leaves the table's look to the TableStyle CSS
            // class.
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CellPadding = 2;
            __ctrl.CellSpacing = 0;
            __ctrl.CssClass = "TableStyle";
            this.__BuildControl__control2(__ctrl.ItemStyle);
            this.__BuildControl__control3(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBackgroundTaskMonitor1() {
            ASPX.common.backgroundtaskmonitor_ascx __ctrl;
            __ctrl = new ASPX.common.backgroundtaskmonitor_ascx();
            this.BackgroundTaskMonitor1 = __ctrl;
            // InitializeAsUserControl gives this control the page and initializes it as a user
            // control; this is needed when a user control is created in code. It is called before
            // ID and Visible are set.
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "BackgroundTaskMonitor1";
            // Hidden at the start: the monitor renders nothing until server code makes it visible.
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Render order: a resource slice, lblDept, an ASCII slice, lblText, the three buttons in
        /// one row, lblText1 and DataGrid1 in one cell, and the monitor in the last cell before the
        /// table closes.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 375, false));
            __parser.AddParsedSubObject(this.__BuildControllblDept());
            // This slice starts where the first ended, at 375, and runs 349 characters to 724.
            // True marks it as ASCII-only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(375, 349, true));
            __parser.AddParsedSubObject(this.__BuildControllblText());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td colspan=\"2\" style=\"PADDING-RIGHT: 10px; PADDING-LEFT: 10px; PADDING-BOTTOM: 10px; PADDING-TOP: 10px; POSITION: relative\"\r\n\t\t\t\t\t\theight=\"30\">\r\n\t\t\t\t\t\t"));
            __parser.AddParsedSubObject(this.__BuildControlbtnInput());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            __parser.AddParsedSubObject(this.__BuildControlbtnCompare());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t&nbsp;&nbsp;"));
            __parser.AddParsedSubObject(this.__BuildControlbtnCancel());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td colspan=\"2\" style=\"PADDING-RIGHT: 10px; PADDING-LEFT: 10px; PADDING-BOTTOM: 10px; PADDING-TOP: 10px; POSITION: relative\">\r\n\t\t\t\t\t\t"));
            __parser.AddParsedSubObject(this.__BuildControllblText1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            __parser.AddParsedSubObject(this.__BuildControlDataGrid1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td colspan=\"2\" style=\"PADDING-RIGHT: 10px; PADDING-LEFT: 10px; PADDING-BOTTOM: 10px; PADDING-TOP: 10px; POSITION: relative\">"));
            __parser.AddParsedSubObject(this.__BuildControlBackgroundTaskMonitor1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Starts at 724, the end of the form's slices, and ends at 724 + 830 = 1554.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(724, 830, false));
            __parser.AddParsedSubObject(this.__BuildControlForm1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }

        protected override void FrameworkInitialize() {
            // 1554 is the end of the last slice, so all three slices (0–375, 375–724, 724–1554)
            // fall inside the resource.
            this.SetStringResourcePointer(__stringResource, 1554);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }

        public override int GetTypeHashCode() {
            return 826270444;
        }

        /// <summary>
        /// Per-class guard for the static setup, separate from the flags in the other page classes.
        /// </summary>
        static bool __initialized = false;
    }
}
namespace ASPX.special.tfgz {
    
    
    /// <summary>
    /// Same layout as grspblist_aspx (a hidden Button1 and an empty PlaceHolder1 in Form1) but
    /// based on LtGrSpbList. Only the closing literal differs, by one extra line break.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class ltgrspblist_aspx : Salary.Web.Special.TFGZ.LtGrSpbList, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        static object __stringResource;

        static System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Guarded setup with this class's own statics; only the resource request and dependency
        /// path differ from grspblist_aspx.
        /// </summary>
        public ltgrspblist_aspx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ltgrspblist_aspx), 3771, 256);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\LtGrSpbList.aspx");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // Same timeout of 30000000 seconds, set for every instance.
            this.Server.ScriptTimeout = 30000000;
        }

        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }
        
        private System.Web.UI.Control __BuildControlButton1() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = __ctrl;
            __ctrl.ID = "Button1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 16px; POSITION: absolute; TOP: 40px;display:none;");
            __ctrl.Text = " 生  成 ";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Empty container for controls that are added later; they render inside the form after
        /// Button1.
        /// </summary>
        private System.Web.UI.Control __BuildControlPlaceHolder1() {
            System.Web.UI.WebControls.PlaceHolder __ctrl;
            __ctrl = new System.Web.UI.WebControls.PlaceHolder();
            this.PlaceHolder1 = __ctrl;
            __ctrl.ID = "PlaceHolder1";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __parser.AddParsedSubObject(this.__BuildControlButton1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __parser.AddParsedSubObject(this.__BuildControlPlaceHolder1());
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Single resource slice from 0 for 515 characters, matching the pointer limit set in
            // FrameworkInitialize.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 515, false));
            __parser.AddParsedSubObject(this.__BuildControlForm1());
            // Ends with one more line break than the closing literal in grspblist_aspx.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n\r\n"));
        }

        protected override void FrameworkInitialize() {
            // 515 equals the end of the single slice. It must be set before __BuildControlTree
            // reads the resource.
            this.SetStringResourcePointer(__stringResource, 515);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }

        public override int GetTypeHashCode() {
            // Same constant as grspblist_aspx.
            return -244554099;
        }

        /// <summary>
        /// Per-class guard; its initial value is false, so the first constructor runs the setup.
        /// </summary>
        static bool __initialized = false;
    }
}
