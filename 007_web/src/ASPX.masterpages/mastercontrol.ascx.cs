/*
 * Builds the fixed control tree for a master-page user control: a placeholder, a horizontal top
 * menu, caption and value labels, an Outlook-style list bar with two groups of items, a left
 * placeholder and a main content placeholder, all interleaved with literal HTML table markup.
 * FrameworkInitialize first points the control at a shared string resource and then calls
 * __BuildControlTree, which calls one builder per child in render order and adds each result to
 * this control's child collection. Each builder creates a control, stores it in a member before
 * configuring it and returns it, so the members are set by the time the tree is complete. The list
 * bar's styles, header appearances, groups and items are built by nested helpers that either
 * create an object and keep it in a __control field or fill in a sub-object the list bar already
 * owns.
 */
namespace ASPX.masterpages {
    using System.Web.SessionState;
    using System.Reflection;
    using System.Drawing;
    using System.Web;
    using System.Web.Caching;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.Security;
    using System.Runtime.CompilerServices;



    /// <summary>
    /// Extends MasterControl: the members assigned in the builders (NeededHolder,
    /// MasterPageTopMenu, the labels, UltraWebListbar2 and the placeholders) are not declared in
    /// this class, so they come from that base type. Its own fields only keep the list bar's style
    /// and item objects.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class mastercontrol_ascx : Salary.Web.MasterPages.MasterControl {
        
        /// <summary>
        /// This field and the other __control fields each keep one style, appearance, item or group
        /// object created by a __BuildControl__controlN helper, so that the parent helper can read
        /// it back after calling the builder.
        /// </summary>
        private Infragistics.WebUI.Shared.Style __control2;
        
        private Infragistics.WebUI.Shared.Margin __control4;
        
        private Infragistics.WebUI.Shared.Style __control3;
        
        private Infragistics.WebUI.Shared.Style __control5;
        
        private Infragistics.WebUI.Shared.Style __control8;
        
        private Infragistics.WebUI.UltraWebListbar.HeaderStyle __control7;
        
        private Infragistics.WebUI.Shared.Style __control10;
        
        private Infragistics.WebUI.UltraWebListbar.HeaderStyle __control9;
        
        private Infragistics.WebUI.UltraWebListbar.HeaderAppearance __control6;
        
        private Infragistics.WebUI.UltraWebListbar.ClientSideEvents __control11;
        
        private Infragistics.WebUI.UltraWebListbar.AutoPostBack __control12;
        
        private Infragistics.WebUI.UltraWebListbar.Item __control16;
        
        private Infragistics.WebUI.UltraWebListbar.Item __control17;
        
        private Infragistics.WebUI.UltraWebListbar.Items __control15;
        
        private Infragistics.WebUI.UltraWebListbar.HeaderStyle __control19;
        
        private Infragistics.WebUI.UltraWebListbar.HeaderStyle __control20;
        
        private Infragistics.WebUI.UltraWebListbar.HeaderAppearance __control18;
        
        private Infragistics.WebUI.UltraWebListbar.Group __control14;
        
        private Infragistics.WebUI.UltraWebListbar.Item __control23;
        
        private Infragistics.WebUI.UltraWebListbar.Item __control24;
        
        private Infragistics.WebUI.UltraWebListbar.Item __control25;
        
        private Infragistics.WebUI.UltraWebListbar.Items __control22;
        
        private Infragistics.WebUI.UltraWebListbar.HeaderStyle __control27;
        
        private Infragistics.WebUI.UltraWebListbar.HeaderStyle __control28;
        
        private Infragistics.WebUI.UltraWebListbar.HeaderAppearance __control26;
        
        private Infragistics.WebUI.UltraWebListbar.Group __control21;
        
        private Infragistics.WebUI.UltraWebListbar.Groups __control13;
        
        private Infragistics.WebUI.Shared.Style __control29;
        
        /// <summary>
        /// Shared across all instances: filled once by the first constructor call and handed to
        /// SetStringResourcePointer in FrameworkInitialize, so every
        /// CreateResourceBasedLiteralControl call reads its markup from it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Loads the string resource only while the static __initialized flag is false; later
        /// instances skip the read and reuse the same __stringResource.
        /// </summary>
        public mastercontrol_ascx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(mastercontrol_ascx), 3771, 192);
                // Set after the read, so a read that throws leaves the flag false and the next
                // construction tries again.
                __initialized = true;
            }
        }
        
        #region AutoWireup
        /// <summary>
        /// Returning false turns off name-based event wiring, so handlers such as a method named
        /// Page_Load are not attached automatically and have to be wired explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        #endregion
        
        /// <summary>
        /// ASP.NET resolves app-relative and relative URLs for this control against this directory;
        /// the value comes from the runtime helper for the "MasterPages" folder, not from where the
        /// class was loaded.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("MasterPages");
            }
        }
        
        /// <summary>
        /// Creates the NeededHolder placeholder and fills it with one block of markup read from the
        /// string resource. That block covers resource offsets 0 to 1433, and the main tree
        /// continues at offset 1433, so the two calls share one contiguous range.
        /// </summary>
        private System.Web.UI.Control __BuildControlNeededHolder() {
            Jordao.MasterPages.NeededPlaceHolder __ctrl;
            __ctrl = new Jordao.MasterPages.NeededPlaceHolder();
            this.NeededHolder = __ctrl;
            __ctrl.ID = "NeededHolder";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Offset 0, length 1433, not ASCII-only; the literal is added inside the placeholder,
            // so it renders as the placeholder's own content rather than as a sibling.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1433, false));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the horizontal top menu and stores it in MasterPageTopMenu before setting its
        /// size, style sheet and layering.
        /// </summary>
        private System.Web.UI.Control __BuildControlMasterPageTopMenu() {
            Fetch.WebControls.WebMenu.WebMenu __ctrl;
            __ctrl = new Fetch.WebControls.WebMenu.WebMenu();
            this.MasterPageTopMenu = __ctrl;
            __ctrl.ID = "MasterPageTopMenu";
            // Parsing with the invariant culture makes "10px" and "100%" read the same whatever
            // the server's current culture is.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("10px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.IsHorz = true;
            __ctrl.CssFile = "/css/c1menus_OfficeXP.css";
            // A z-index of 500 places the menu above positioned page content with a lower z-index.
            __ctrl.ZIndex = 500;
            __ctrl.CssVisible = true;
            // With view state off, nothing put into the menu is restored on postback by view
            // state, so whatever fills it has to do so again on every request.
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Caption label for the working date: it gets its text from a literal child added through
        /// IParserAccessor, while its partner LblCurrentWorkingDate has no text of its own.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblCurrentWorkingDate1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblCurrentWorkingDate1 = __ctrl;
            __ctrl.ID = "LblCurrentWorkingDate1";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("14px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.WebControls.FontInfo __font3 = __ctrl.Font;
            string[] __fontNames3 = new string[1];
            // The label gets a single font family, given by this literal name.
            __fontNames3[0] = "宋体";
            __font3.Names = __fontNames3;
            __ctrl.EnableViewState = false;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            // RGB (51, 63, 134) is hex #333F86, the same color the inline span before LblMaster
            // uses, so the captions and that span look alike.
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 63, 134);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The caption is a child literal rather than a Text value, so it renders inside the
            // label's span.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("工资发放表执行时间"));
            return __ctrl;
        }
        
        /// <summary>
        /// Value label for the working date, 24px high, bold, 14pt and red, with no text set here.
        /// Unlike most labels in this tree it leaves view state on, so text assigned on one request
        /// is restored on postback.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblCurrentWorkingDate() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblCurrentWorkingDate = __ctrl;
            __ctrl.ID = "LblCurrentWorkingDate";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __font4 = __ctrl.Font;
            string[] __fontNames4 = new string[1];
            __fontNames4[0] = "宋体";
            __font4.Names = __fontNames4;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("14pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ForeColor = System.Drawing.Color.Red;
            return __ctrl;
        }
        
        /// <summary>
        /// Caption label for the current task; it is styled like the working-date caption and its
        /// text comes from a literal child.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblCurrentTask1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblCurrentTask1 = __ctrl;
            __ctrl.ID = "LblCurrentTask1";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("14px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Bold = false;
            System.Web.UI.WebControls.FontInfo __font5 = __ctrl.Font;
            string[] __fontNames5 = new string[1];
            __fontNames5[0] = "宋体";
            __font5.Names = __fontNames5;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 63, 134);
            __ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("当前任务："));
            return __ctrl;
        }
        
        /// <summary>
        /// Value label for the current task: 28px high, bold 11pt red with view state off, so code
        /// that sets its text has to do so on every request.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblCurrentTask() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblCurrentTask = __ctrl;
            __ctrl.ID = "LblCurrentTask";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("28px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __font6 = __ctrl.Font;
            string[] __fontNames6 = new string[1];
            __fontNames6[0] = "宋体";
            __font6.Names = __fontNames6;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("11pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ForeColor = System.Drawing.Color.Red;
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Default group style for the list bar: pointer cursor, full height, a 1px solid
        /// WhiteSmoke border on a WhiteSmoke background and 10pt text.
        /// </summary>
        private void __BuildControl__control2() {
            Infragistics.WebUI.Shared.Style __ctrl = new Infragistics.WebUI.Shared.Style();
            this.__control2 = __ctrl;
            __ctrl.Cursor = Infragistics.WebUI.Shared.Cursors.Pointer;
            ((System.Web.UI.WebControls.Style)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.Style)(__ctrl)).BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.Style)(__ctrl)).Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.Style)(__ctrl)).BorderColor = System.Drawing.Color.WhiteSmoke;
            ((System.Web.UI.WebControls.Style)(__ctrl)).BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            ((System.Web.UI.WebControls.Style)(__ctrl)).BackColor = System.Drawing.Color.WhiteSmoke;
        }
        
        /// <summary>
        /// Does not create a margin; it sets the left edge of the Margin object that already
        /// belongs to the style passed in by __BuildControl__control3.
        /// </summary>
        private void __BuildControl__control4(Infragistics.WebUI.Shared.Margin __ctrl) {
            ((Infragistics.WebUI.Shared.Rectangle)(__ctrl)).Left = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Default item style: pointer cursor, 10pt Verdana, and a 1px left margin applied through
        /// __BuildControl__control4.
        /// </summary>
        private void __BuildControl__control3() {
            Infragistics.WebUI.Shared.Style __ctrl = new Infragistics.WebUI.Shared.Style();
            this.__control3 = __ctrl;
            __ctrl.Cursor = Infragistics.WebUI.Shared.Cursors.Pointer;
            ((System.Web.UI.WebControls.Style)(__ctrl)).Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.WebControls.FontInfo __font7 = ((System.Web.UI.WebControls.Style)(__ctrl)).Font;
            string[] __fontNames7 = new string[1];
            __fontNames7[0] = "Verdana";
            __font7.Names = __fontNames7;
            // Runs after the style has been created, because the margin being changed is a
            // sub-object owned by this style.
            this.__BuildControl__control4(__ctrl.Margin);
        }
        
        /// <summary>
        /// Default hover style for items, which only changes the text color to gray.
        /// </summary>
        private void __BuildControl__control5() {
            Infragistics.WebUI.Shared.Style __ctrl = new Infragistics.WebUI.Shared.Style();
            this.__control5 = __ctrl;
            ((System.Web.UI.WebControls.Style)(__ctrl)).ForeColor = System.Drawing.Color.Gray;
        }
        
        /// <summary>
        /// Style for collapsed group headers: white text on RGB (143, 186, 218) with a background
        /// image; __BuildControl__control7 reads it back from __control8.
        /// </summary>
        private void __BuildControl__control8() {
            Infragistics.WebUI.Shared.Style __ctrl = new Infragistics.WebUI.Shared.Style();
            this.__control8 = __ctrl;
            ((System.Web.UI.WebControls.Style)(__ctrl)).ForeColor = System.Drawing.Color.White;
            ((System.Web.UI.WebControls.Style)(__ctrl)).BackColor = System.Drawing.Color.FromArgb(143, 186, 218);
            __ctrl.BackgroundImage = "centerCollapsed.gif";
        }
        
        /// <summary>
        /// Collapsed header appearance: collapsed corner images, a down-arrow expansion indicator,
        /// and the style built into __control8.
        /// </summary>
        private void __BuildControl__control7() {
            Infragistics.WebUI.UltraWebListbar.HeaderStyle __ctrl = new Infragistics.WebUI.UltraWebListbar.HeaderStyle();
            this.__control7 = __ctrl;
            __ctrl.LeftCornerImage = "leftcollapsed.gif";
            __ctrl.RightCornerImage = "rightcollapsed.gif";
            __ctrl.ExpansionIndicatorImage = "downarrows_white.gif";
            // The style has to be built first, because the next line reads __control8, which this
            // call assigns.
            this.__BuildControl__control8();
            __ctrl.Style = this.__control8;
        }
        
        /// <summary>
        /// Style for expanded group headers: full width and height, pointer cursor, 10pt black
        /// Verdana on RGB (113, 160, 206) with its own background image.
        /// </summary>
        private void __BuildControl__control10() {
            Infragistics.WebUI.Shared.Style __ctrl = new Infragistics.WebUI.Shared.Style();
            this.__control10 = __ctrl;
            ((System.Web.UI.WebControls.Style)(__ctrl)).Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Cursor = Infragistics.WebUI.Shared.Cursors.Pointer;
            ((System.Web.UI.WebControls.Style)(__ctrl)).Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.Style)(__ctrl)).Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.WebControls.FontInfo __font8 = ((System.Web.UI.WebControls.Style)(__ctrl)).Font;
            string[] __fontNames8 = new string[1];
            __fontNames8[0] = "Verdana";
            __font8.Names = __fontNames8;
            ((System.Web.UI.WebControls.Style)(__ctrl)).ForeColor = System.Drawing.Color.Black;
            ((System.Web.UI.WebControls.Style)(__ctrl)).BackColor = System.Drawing.Color.FromArgb(113, 160, 206);
            __ctrl.BackgroundImage = "centerdarkgray.gif";
        }
        
        /// <summary>
        /// Expanded header appearance: dark-gray corner images, an up-arrow indicator, and the
        /// style in __control10. Collapsed headers show down arrows and expanded ones show up
        /// arrows.
        /// </summary>
        private void __BuildControl__control9() {
            Infragistics.WebUI.UltraWebListbar.HeaderStyle __ctrl = new Infragistics.WebUI.UltraWebListbar.HeaderStyle();
            this.__control9 = __ctrl;
            __ctrl.LeftCornerImage = "leftdarkgray.gif";
            __ctrl.RightCornerImage = "rightdarkgray.gif";
            __ctrl.ExpansionIndicatorImage = "uparrows_white.gif";
            this.__BuildControl__control10();
            __ctrl.Style = this.__control10;
        }
        
        /// <summary>
        /// Combines the two header states into the list bar's default header appearance; each
        /// sub-builder runs before its field is read.
        /// </summary>
        private void __BuildControl__control6() {
            Infragistics.WebUI.UltraWebListbar.HeaderAppearance __ctrl = new Infragistics.WebUI.UltraWebListbar.HeaderAppearance();
            this.__control6 = __ctrl;
            this.__BuildControl__control7();
            __ctrl.CollapsedAppearance = this.__control7;
            this.__BuildControl__control9();
            __ctrl.ExpandedAppearance = this.__control9;
        }
        
        /// <summary>
        /// Names the client-side script function run after an item is selected; that function name
        /// is all the list bar gets here, so renaming it means renaming the matching script.
        /// </summary>
        private void __BuildControl__control11(Infragistics.WebUI.UltraWebListbar.ClientSideEvents __ctrl) {
            __ctrl.AfterItemSelected = "UltraWebListbar2_AfterItemSelected";
        }
        
        /// <summary>
        /// Turns off postback on group click, expand and collapse, so these group actions stay on
        /// the client.
        /// </summary>
        private void __BuildControl__control12(Infragistics.WebUI.UltraWebListbar.AutoPostBack __ctrl) {
            __ctrl.GroupClicked = false;
            __ctrl.GroupExpanded = false;
            __ctrl.GroupCollapsed = false;
        }
        
        /// <summary>
        /// First item of the task group. Its key starts with the group key "TaskController", the
        /// same group-dot-item pattern the other items use.
        /// </summary>
        private void __BuildControl__control16() {
            Infragistics.WebUI.UltraWebListbar.Item __ctrl = new Infragistics.WebUI.UltraWebListbar.Item();
            this.__control16 = __ctrl;
            ((Infragistics.WebUI.Shared.KeyedObjectBase)(__ctrl)).Key = "TaskController.Runing";
            __ctrl.Text = "打开的任务";
        }
        
        private void __BuildControl__control17() {
            Infragistics.WebUI.UltraWebListbar.Item __ctrl = new Infragistics.WebUI.UltraWebListbar.Item();
            this.__control17 = __ctrl;
            ((Infragistics.WebUI.Shared.KeyedObjectBase)(__ctrl)).Key = "TaskController.Suspended";
            __ctrl.Text = "等待中的任务";
        }
        
        /// <summary>
        /// Fills the task group's existing Items collection in a fixed order; the order of the Add
        /// calls is the order the items are listed.
        /// </summary>
        private void __BuildControl__control15(Infragistics.WebUI.UltraWebListbar.Items __ctrl) {
            this.__BuildControl__control16();
            __ctrl.Add(this.__control16);
            this.__BuildControl__control17();
            __ctrl.Add(this.__control17);
        }
        
        /// <summary>
        /// Collapsed header for the task group, which only sets the down-arrow indicator image.
        /// </summary>
        private void __BuildControl__control19() {
            Infragistics.WebUI.UltraWebListbar.HeaderStyle __ctrl = new Infragistics.WebUI.UltraWebListbar.HeaderStyle();
            this.__control19 = __ctrl;
            __ctrl.ExpansionIndicatorImage = "downarrows_white.gif";
        }
        
        /// <summary>
        /// Expanded header for the task group, which only sets the up-arrow indicator image.
        /// </summary>
        private void __BuildControl__control20() {
            Infragistics.WebUI.UltraWebListbar.HeaderStyle __ctrl = new Infragistics.WebUI.UltraWebListbar.HeaderStyle();
            this.__control20 = __ctrl;
            __ctrl.ExpansionIndicatorImage = "uparrows_white.gif";
        }
        
        /// <summary>
        /// Header appearance for the task group; it repeats the default indicator images but sets
        /// no corner images or styles of its own.
        /// </summary>
        private void __BuildControl__control18() {
            Infragistics.WebUI.UltraWebListbar.HeaderAppearance __ctrl = new Infragistics.WebUI.UltraWebListbar.HeaderAppearance();
            this.__control18 = __ctrl;
            this.__BuildControl__control19();
            __ctrl.CollapsedAppearance = this.__control19;
            this.__BuildControl__control20();
            __ctrl.ExpandedAppearance = this.__control20;
        }
        
        /// <summary>
        /// Task group with key "TaskController", built with its two items and its own header
        /// appearance.
        /// </summary>
        private void __BuildControl__control14() {
            Infragistics.WebUI.UltraWebListbar.Group __ctrl = new Infragistics.WebUI.UltraWebListbar.Group();
            this.__control14 = __ctrl;
            ((Infragistics.WebUI.Shared.KeyedObjectBase)(__ctrl)).Key = "TaskController";
            // Overrides the list bar's CheckboxIcons setting for this group's items.
            __ctrl.ItemIconStyle = Infragistics.WebUI.UltraWebListbar.ItemIconStyle.CommonStatusIcons;
            __ctrl.ItemAlign = "left";
            __ctrl.TextAlign = "Left";
            __ctrl.Text = "任务管理";
            // Starts collapsed, while the "Logon" group starts expanded.
            __ctrl.Expanded = false;
            this.__BuildControl__control15(__ctrl.Items);
            this.__BuildControl__control18();
            __ctrl.HeaderAppearance = this.__control18;
        }
        
        /// <summary>
        /// Item with key "Logon.Logout"; like the other two items in its group it has a key and
        /// text, and no URL.
        /// </summary>
        private void __BuildControl__control23() {
            Infragistics.WebUI.UltraWebListbar.Item __ctrl = new Infragistics.WebUI.UltraWebListbar.Item();
            this.__control23 = __ctrl;
            ((Infragistics.WebUI.Shared.KeyedObjectBase)(__ctrl)).Key = "Logon.Logout";
            __ctrl.Text = "退出系统";
        }
        
        /// <summary>
        /// Item with key "Logon.Close", which has only a key and text.
        /// </summary>
        private void __BuildControl__control24() {
            Infragistics.WebUI.UltraWebListbar.Item __ctrl = new Infragistics.WebUI.UltraWebListbar.Item();
            this.__control24 = __ctrl;
            ((Infragistics.WebUI.Shared.KeyedObjectBase)(__ctrl)).Key = "Logon.Close";
            __ctrl.Text = "关闭";
        }
        
        /// <summary>
        /// Item with key "Logon.Password". It is the only item in this tree with a TargetUrl, so
        /// selecting it points at the password-change page.
        /// </summary>
        private void __BuildControl__control25() {
            Infragistics.WebUI.UltraWebListbar.Item __ctrl = new Infragistics.WebUI.UltraWebListbar.Item();
            this.__control25 = __ctrl;
            __ctrl.TargetUrl = "/Purview/ChangeUserPwdForm.aspx";
            ((Infragistics.WebUI.Shared.KeyedObjectBase)(__ctrl)).Key = "Logon.Password";
            __ctrl.Text = "修改密码";
        }
        
        /// <summary>
        /// Adds the three "Logon" items to the group's existing Items collection in display order:
        /// logout, close, password.
        /// </summary>
        private void __BuildControl__control22(Infragistics.WebUI.UltraWebListbar.Items __ctrl) {
            this.__BuildControl__control23();
            __ctrl.Add(this.__control23);
            this.__BuildControl__control24();
            __ctrl.Add(this.__control24);
            this.__BuildControl__control25();
            __ctrl.Add(this.__control25);
        }
        
        /// <summary>
        /// Collapsed header for the "Logon" group, which only sets the down-arrow indicator image.
        /// </summary>
        private void __BuildControl__control27() {
            Infragistics.WebUI.UltraWebListbar.HeaderStyle __ctrl = new Infragistics.WebUI.UltraWebListbar.HeaderStyle();
            this.__control27 = __ctrl;
            __ctrl.ExpansionIndicatorImage = "downarrows_white.gif";
        }
        
        /// <summary>
        /// Expanded header for the "Logon" group, which only sets the up-arrow indicator image.
        /// </summary>
        private void __BuildControl__control28() {
            Infragistics.WebUI.UltraWebListbar.HeaderStyle __ctrl = new Infragistics.WebUI.UltraWebListbar.HeaderStyle();
            this.__control28 = __ctrl;
            __ctrl.ExpansionIndicatorImage = "uparrows_white.gif";
        }
        
        /// <summary>
        /// Header appearance for the "Logon" group, built the same way as
        /// __BuildControl__control18.
        /// </summary>
        private void __BuildControl__control26() {
            Infragistics.WebUI.UltraWebListbar.HeaderAppearance __ctrl = new Infragistics.WebUI.UltraWebListbar.HeaderAppearance();
            this.__control26 = __ctrl;
            this.__BuildControl__control27();
            __ctrl.CollapsedAppearance = this.__control27;
            this.__BuildControl__control28();
            __ctrl.ExpandedAppearance = this.__control28;
        }
        
        /// <summary>
        /// "Logon" group with key "Logon", common status icons, left alignment and its three items.
        /// </summary>
        private void __BuildControl__control21() {
            Infragistics.WebUI.UltraWebListbar.Group __ctrl = new Infragistics.WebUI.UltraWebListbar.Group();
            this.__control21 = __ctrl;
            ((Infragistics.WebUI.Shared.KeyedObjectBase)(__ctrl)).Key = "Logon";
            __ctrl.ItemIconStyle = Infragistics.WebUI.UltraWebListbar.ItemIconStyle.CommonStatusIcons;
            __ctrl.ItemAlign = "left";
            __ctrl.TextAlign = "Left";
            // This group starts expanded.
            __ctrl.Expanded = true;
            __ctrl.Text = "登录";
            this.__BuildControl__control22(__ctrl.Items);
            this.__BuildControl__control26();
            __ctrl.HeaderAppearance = this.__control26;
        }
        
        /// <summary>
        /// Adds the two groups to the list bar's existing Groups collection: the task group first,
        /// then "Logon".
        /// </summary>
        private void __BuildControl__control13(Infragistics.WebUI.UltraWebListbar.Groups __ctrl) {
            this.__BuildControl__control14();
            __ctrl.Add(this.__control14);
            this.__BuildControl__control21();
            __ctrl.Add(this.__control21);
        }
        
        /// <summary>
        /// Selected-item style: pointer cursor and a 1px inset border, so the selected item looks
        /// pressed.
        /// </summary>
        private void __BuildControl__control29() {
            Infragistics.WebUI.Shared.Style __ctrl = new Infragistics.WebUI.Shared.Style();
            this.__control29 = __ctrl;
            __ctrl.Cursor = Infragistics.WebUI.Shared.Cursors.Pointer;
            ((System.Web.UI.WebControls.Style)(__ctrl)).BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.WebControls.Style)(__ctrl)).BorderStyle = System.Web.UI.WebControls.BorderStyle.Inset;
        }
        
        /// <summary>
        /// Creates the list bar in Outlook view with group moving off, sets its size, then attaches
        /// default styles, client events, postback settings, groups and the selected-item style.
        /// </summary>
        private System.Web.UI.Control __BuildControlUltraWebListbar2() {
            Infragistics.WebUI.UltraWebListbar.UltraWebListbar __ctrl;
            __ctrl = new Infragistics.WebUI.UltraWebListbar.UltraWebListbar();
            this.UltraWebListbar2 = __ctrl;
            __ctrl.ID = "UltraWebListbar2";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AllowGroupMoving = Infragistics.WebUI.UltraWebListbar.AllowGroupMoving.No;
            __ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            __ctrl.MergeStyles = true;
            // CheckboxIcons is the list bar default, but both groups override it with
            // CommonStatusIcons.
            __ctrl.ItemIconStyle = Infragistics.WebUI.UltraWebListbar.ItemIconStyle.CheckboxIcons;
            __ctrl.GroupSpacing = System.Web.UI.WebControls.Unit.Parse("10px", System.Globalization.CultureInfo.InvariantCulture);
            // BarWidth of 60% is separate from the control's 100% Width set above.
            __ctrl.BarWidth = System.Web.UI.WebControls.Unit.Parse("60%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ViewType = Infragistics.WebUI.UltraWebListbar.ViewType.OutlookView;
            // Every default style follows the same two steps: build it into its field, then assign
            // that field.
            this.__BuildControl__control2();
            __ctrl.DefaultGroupStyle = this.__control2;
            this.__BuildControl__control3();
            __ctrl.DefaultItemStyle = this.__control3;
            this.__BuildControl__control5();
            __ctrl.DefaultItemHoverStyle = this.__control5;
            this.__BuildControl__control6();
            __ctrl.DefaultGroupHeaderAppearance = this.__control6;
            // The client events, postback settings and groups are filled in place on sub-objects
            // the list bar already owns.
            this.__BuildControl__control11(__ctrl.ClientSideEvents);
            this.__BuildControl__control12(__ctrl.AutoPostBack);
            this.__BuildControl__control13(__ctrl.Groups);
            this.__BuildControl__control29();
            __ctrl.DefaultItemSelectedStyle = this.__control29;
            return __ctrl;
        }
        
        /// <summary>
        /// Creates LeftHolder, an empty placeholder with only an ID; anything it shows comes from
        /// outside this tree.
        /// </summary>
        private System.Web.UI.Control __BuildControlLeftHolder() {
            Jordao.MasterPages.LeftPlaceHolder __ctrl;
            __ctrl = new Jordao.MasterPages.LeftPlaceHolder();
            this.LeftHolder = __ctrl;
            __ctrl.ID = "LeftHolder";
            return __ctrl;
        }
        
        /// <summary>
        /// Caption for the last login time. It is hidden (Visible = false), and it stays hidden
        /// unless other code turns it on.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblLastLoginTime_l() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblLastLoginTime_l = __ctrl;
            __ctrl.ID = "LblLastLoginTime_l";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Bold = false;
            System.Web.UI.WebControls.FontInfo __font9 = __ctrl.Font;
            string[] __fontNames9 = new string[1];
            __fontNames9[0] = "宋体";
            __font9.Names = __fontNames9;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 63, 134);
            // A hidden control is not rendered, so its literal caption only shows once it becomes
            // visible.
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("您上次登录的时间："));
            return __ctrl;
        }
        
        /// <summary>
        /// Value label for the last login time: hidden and with view state off, so it has to be
        /// shown and filled on each request where it is needed.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblLastLoginTime() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblLastLoginTime = __ctrl;
            __ctrl.ID = "LblLastLoginTime";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Bold = false;
            System.Web.UI.WebControls.FontInfo __font10 = __ctrl.Font;
            string[] __fontNames10 = new string[1];
            __fontNames10[0] = "宋体";
            __font10.Names = __fontNames10;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = false;
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 63, 134);
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Caption for the last login IP, hidden by default like the time caption.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblLastLoginIP_l() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblLastLoginIP_l = __ctrl;
            __ctrl.ID = "LblLastLoginIP_l";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Bold = false;
            System.Web.UI.WebControls.FontInfo __font11 = __ctrl.Font;
            string[] __fontNames11 = new string[1];
            __fontNames11[0] = "宋体";
            __font11.Names = __fontNames11;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 63, 134);
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("您上次登录的IP："));
            return __ctrl;
        }
        
        /// <summary>
        /// Value label for the last login IP: hidden with view state off, like LblLastLoginTime.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblLastLoginIP() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblLastLoginIP = __ctrl;
            __ctrl.ID = "LblLastLoginIP";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Bold = false;
            System.Web.UI.WebControls.FontInfo __font12 = __ctrl.Font;
            string[] __fontNames12 = new string[1];
            __fontNames12[0] = "宋体";
            __font12.Names = __fontNames12;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = false;
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 63, 134);
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Current-user value label placed right after the inline caption span. It uses the same
        /// font, size and #333F86 color as that span, and view state is off.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblMaster() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblMaster = __ctrl;
            __ctrl.ID = "LblMaster";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Bold = false;
            System.Web.UI.WebControls.FontInfo __font13 = __ctrl.Font;
            string[] __fontNames13 = new string[1];
            __fontNames13[0] = "宋体";
            __font13.Names = __fontNames13;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 63, 134);
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Version label with the same styling as LblMaster and no text set here.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblVersion() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblVersion = __ctrl;
            __ctrl.ID = "LblVersion";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Font.Bold = false;
            System.Web.UI.WebControls.FontInfo __font14 = __ctrl.Font;
            string[] __fontNames14 = new string[1];
            __fontNames14[0] = "宋体";
            __font14.Names = __fontNames14;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 63, 134);
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Red 9pt warning label, 168px wide, hidden by default, with fixed text from a literal
        /// child; it renders right after LblVersion.
        /// </summary>
        private System.Web.UI.Control __BuildControllblDiff() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.lblDiff = __ctrl;
            __ctrl.ID = "lblDiff";
            __ctrl.ForeColor = System.Drawing.Color.Red;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("9pt", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = false;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("168px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("   版本号不一致,请重新升级!"));
            return __ctrl;
        }
        
        /// <summary>
        /// Creates MasterPlaceHolder1, the placeholder rendered inside the scrolling div of the
        /// main content cell.
        /// </summary>
        private System.Web.UI.Control __BuildControlMasterPlaceHolder1() {
            Jordao.MasterPages.MasterPlaceHolder __ctrl;
            __ctrl = new Jordao.MasterPages.MasterPlaceHolder();
            this.MasterPlaceHolder1 = __ctrl;
            __ctrl.ID = "MasterPlaceHolder1";
            return __ctrl;
        }
        
        /// <summary>
        /// 128px label with view state off, placed in the 18px bottom row; it has no text or
        /// styling here.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblMaster1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblMaster1 = __ctrl;
            __ctrl.ID = "LblMaster1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("128px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Adds this control's children in render order: resource markup, then each built control
        /// separated by literal HTML fragments. The fragments open and close table rows and cells,
        /// so moving a builder call without its surrounding literals breaks the table nesting.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The resource ranges run without gaps: 1433+774 = 2207, 2207+837 = 3044, 3044+332 =
            // 3376 and 3376+460 = 3836, which is the maximum offset passed in FrameworkInitialize.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1433, 774, false));
            // Each builder runs just before its member is added, because the add reads the member
            // the builder has just assigned.
            this.__BuildControlNeededHolder();
            __parser.AddParsedSubObject(this.NeededHolder);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2207, 837, false));
            this.__BuildControlMasterPageTopMenu();
            __parser.AddParsedSubObject(this.MasterPageTopMenu);
            // Only this resource chunk is marked ASCII-only (true); the others are not.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3044, 332, true));
            this.__BuildControlLblCurrentWorkingDate1();
            __parser.AddParsedSubObject(this.LblCurrentWorkingDate1);
            // A line break after each caption puts its value label on the next line.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br>\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlLblCurrentWorkingDate();
            __parser.AddParsedSubObject(this.LblCurrentWorkingDate);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlLblCurrentTask1();
            __parser.AddParsedSubObject(this.LblCurrentTask1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br>\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlLblCurrentTask();
            __parser.AddParsedSubObject(this.LblCurrentTask);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t</td>\r\n" +
                        "\t\t\t\t</tr>\r\n" +
                        "\t\t\t\t<tr>\r\n" +
                        "\t\t\t\t\t<td vAlign=\"top\" align=\"center\">\r\n" +
                        "\t\t\t\t\t\t"));
            // The list bar gets a table row to itself, centered and top-aligned.
            this.__BuildControlUltraWebListbar2();
            __parser.AddParsedSubObject(this.UltraWebListbar2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t</td>\r\n" +
                        "\t\t\t\t</tr>\r\n" +
                        "\t\t\t\t<tr height=\"100%\">\r\n" +
                        "\t\t\t\t\t<td valign=\"middle\" align=\"center\">\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlLeftHolder();
            __parser.AddParsedSubObject(this.LeftHolder);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t</td>\r\n" +
                        "\t\t\t\t</tr>\r\n" +
                        "\t\t\t\t<tr>\r\n" +
                        "\t\t\t\t\t<td vAlign=\"middle\" align=\"left\" height=\"25\">\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlLblLastLoginTime_l();
            __parser.AddParsedSubObject(this.LblLastLoginTime_l);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlLblLastLoginTime();
            __parser.AddParsedSubObject(this.LblLastLoginTime);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlLblLastLoginIP_l();
            __parser.AddParsedSubObject(this.LblLastLoginIP_l);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlLblLastLoginIP();
            __parser.AddParsedSubObject(this.LblLastLoginIP);
            // The current-user caption is plain inline HTML rather than a Label, so it cannot be
            // changed from code; LblMaster follows it directly.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t</td>\r\n" +
                        "\t\t\t\t</tr>\r\n" +
                        "\t\t\t\t<tr>\r\n" +
                        "\t\t\t\t\t<td vAlign=\"middle\" align=\"left\" height=\"25\"><span style=\"FONT-SIZE: " +
                        "9pt; COLOR: #333f86; FONT-FAMILY: 宋体; HEIGHT: 18px\">当前用户:</span>"));
            this.__BuildControlLblMaster();
            __parser.AddParsedSubObject(this.LblMaster);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControlLblVersion();
            __parser.AddParsedSubObject(this.LblVersion);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t\t"));
            this.__BuildControllblDiff();
            __parser.AddParsedSubObject(this.lblDiff);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n" +
                        "\t\t\t\t\t</td>\r\n" +
                        "\t\t\t\t</tr>\r\n" +
                        "\t\t\t</table>\r\n" +
                        "\t\t</TD>\r\n" +
                        "\t\t<TD>\r\n" +
                        "\t\t\t<div style=\"OVERFLOW: auto; WIDTH: 100%; POSITION: relative; HEIGHT: 100%" +
                        "\">"));
            // Closes the left column table and opens the main cell; MasterPlaceHolder1 sits inside
            // a relatively positioned div that scrolls when its content overflows.
            this.__BuildControlMasterPlaceHolder1();
            __parser.AddParsedSubObject(this.MasterPlaceHolder1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n" +
                        "\t\t</TD>\r\n" +
                        "\t</TR>\r\n" +
                        "\t<TR height=\"18\">\r\n" +
                        "\t\t<TD style=\"WIDTH: 140px\" width=\"140\" bgColor=\"#6f9fca\">&nbsp;\r\n" +
                        "\t\t\t"));
            this.__BuildControlLblMaster1();
            __parser.AddParsedSubObject(this.LblMaster1);
            // The final resource chunk (3376 to 3836) ends exactly at the maximum offset
            // registered in FrameworkInitialize.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3376, 460, false));
        }
        
        /// <summary>
        /// ASP.NET calls this early in the control's lifecycle. The string resource pointer has to
        /// be set before the tree is built, because every CreateResourceBasedLiteralControl call
        /// reads from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            // 3836 is the largest offset any resource literal here uses (3376 + 460), so every
            // chunk requested lies within it.
            this.SetStringResourcePointer(__stringResource, 3836);
            // Builds the tree directly into this control, so the children become this control's
            // own Controls.
            this.__BuildControlTree(this);
        }
        
        /// <summary>
        /// Static flag read and set by the constructor, so the string resource is loaded on the
        /// first construction and reused by later instances.
        /// </summary>
        private static bool __initialized = false;
    }
}
