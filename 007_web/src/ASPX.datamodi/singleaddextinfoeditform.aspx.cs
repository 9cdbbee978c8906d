/*
 * Builds the control tree of a salary data-modification page by subclassing
 * SingleAddExtInfoEditForm and creating every control in code. The constructor fills shared static
 * state once per process: the page's string resource and a list of five file dependencies.
 * FrameworkInitialize must first point the page at that resource and then build the tree, because
 * the builders read slices of it as literal markup. Each __BuildControl method creates one
 * control, stores it in a field, and sets its properties. Its parent builder then adds the control
 * to the parent's children in markup order, nesting the DataGrid, both panels, the two user
 * controls and the form.
 */
namespace ASPX.datamodi
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

	using Fetch.WebControls;
	using Salary.Web.DataModi;
	using System.Runtime.CompilerServices;

    /// <summary>
    /// The page requires session state through IRequiresSessionState. The named controls it builds,
    /// such as LblEmpInfo, DgList and Pnl, are fields inherited from SingleAddExtInfoEditForm, so
    /// the base class code works on these instances.
    /// </summary>
    [CompilerGlobalScope]
    public class singleaddextinfoeditform_aspx : SingleAddExtInfoEditForm, IRequiresSessionState
    {
        /// <summary>
        /// Three style builders fill these style fields. No method in this class assigns them, so
        /// they stay null.
        /// </summary>
        private TableItemStyle __control2;
        private TableItemStyle __control3;
        private TableItemStyle __control4;
        private BoundColumn __control6;
        private BoundColumn __control7;
        /// <summary>
        /// Holds the name button created for a grid row. Every row instantiation replaces it, so
        /// after binding it refers only to the last row's button.
        /// </summary>
        private TextButton __control10;
        private TemplateColumn __control8;
        private BoundColumn __control11;
        private BoundColumn __control12;
        private DataGridColumnCollection __control5;
        protected HtmlForm Form1;
        /// <summary>
        /// Shared by all instances. The first constructor call sets it, and FrameworkInitialize
        /// hands it to the page before any resource-based literal is read.
        /// </summary>
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;
        /// <summary>
        /// Guards the one-time fill of the two static fields above. Once it is true, later
        /// constructions skip the block entirely.
        /// </summary>
        private static bool __initialized = false;
        public singleaddextinfoeditform_aspx()
        {
            if ((__initialized == false))
            {
                // The two numeric arguments identify which resource to read. The returned object
                // is only stored here and is used later through SetStringResourcePointer.
                __stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(singleaddextinfoeditform_aspx), 3771, 178);
                global::System.Collections.ArrayList __fileDependenciesLocal = new global::System.Collections.ArrayList();
                // Five paths are listed: two user controls, two assemblies and the page markup
                // itself. FrameworkInitialize assigns the list to FileDependencies.
                __fileDependenciesLocal.Add("E:\\\u4EE3\u7801\u73AF\u5883\\\u7701\\\u7701\u7EDF\u4E00\u6253\u5305\u73AF\u5883(20)\\workcode" +
                        "\\gongzi\\dev\\Salary.net\\Salary.net\\web\\DataModi\\SingleAddExtInfoModule.ascx");
                __fileDependenciesLocal.Add("E:\\\u4EE3\u7801\u73AF\u5883\\\u7701\\\u7701\u7EDF\u4E00\u6253\u5305\u73AF\u5883(20)\\workcode" +
                        "\\gongzi\\dev\\Salary.net\\Salary.net\\web\\Common\\Runtime\\EmpListModule.ascx");
                __fileDependenciesLocal.Add("E:\\\u4EE3\u7801\u73AF\u5883\\\u7701\\\u7701\u7EDF\u4E00\u6253\u5305\u73AF\u5883(20)\\workcode" +
                        "\\gongzi\\dev\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                __fileDependenciesLocal.Add("E:\\\u4EE3\u7801\u73AF\u5883\\\u7701\\\u7701\u7EDF\u4E00\u6253\u5305\u73AF\u5883(20)\\workcode" +
                        "\\gongzi\\dev\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                __fileDependenciesLocal.Add("E:\\\u4EE3\u7801\u73AF\u5883\\\u7701\\\u7701\u7EDF\u4E00\u6253\u5305\u73AF\u5883(20)\\workcode" +
                        "\\gongzi\\dev\\Salary.net\\Salary.net\\web\\DataModi\\SingleAddExtInfoEditForm.aspx");
                // The list is built in a local and published to the static field only when
                // complete, so the field never holds a partly filled list.
                __fileDependencies = __fileDependenciesLocal;
                __initialized = true;
            }
            // This runs on every construction, not just the first. ScriptTimeout is measured in
            // seconds, so this value gives requests to this page a very long execution limit.
            this.Server.ScriptTimeout = 30000000;
        }
        /// <summary>
        /// Returning false turns off automatic name-based wiring of page events. Any handler such
        /// as Page_Load must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Relative paths used by this page resolve against the virtual path that RuntimeUtils
        /// returns for "DataModi".
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get
            {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        /// <summary>
        /// The label spans the full width of the first table cell, with 10px of left padding and a
        /// small font.
        /// </summary>
        private Control __BuildControlLblEmpInfo()
        {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            // The field is assigned before the control is configured, so base class code sees the
            // same instance that is added to the form.
            this.LblEmpInfo = __ctrl;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ID = "LblEmpInfo";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "PADDING-LEFT: 10px");
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("Small", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        /// <summary>
        /// A fixed 40px button. Its z-index of 102 layers it above BtnFinish (101) inside the
        /// relatively positioned span.
        /// </summary>
        private Control __BuildControlBtnContinue()
        {
            TextButton __ctrl;
            __ctrl = new TextButton();
            this.BtnContinue = __ctrl;
            __ctrl.ID = "BtnContinue";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "\u7EE7\u7EED";
            return __ctrl;
        }
        private Control __BuildControlBtnFinish()
        {
            TextButton __ctrl;
            __ctrl = new TextButton();
            this.BtnFinish = __ctrl;
            __ctrl.ID = "BtnFinish";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            // Clicking the button runs the client-side call sendXml() in the browser.
            __ctrl.ClientScript = "sendXml();";
            __ctrl.Text = "\u5B8C\u6210";
            return __ctrl;
        }
        /// <summary>
        /// ActiveTab 0 selects the first tab when the page first renders.
        /// </summary>
        private Control __BuildControlWebtab2()
        {
            WebTab __ctrl;
            __ctrl = new WebTab();
            this.Webtab2 = __ctrl;
            __ctrl.ID = "Webtab2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ActiveTab = 0;
            __ctrl.DynamicTabPos = false;
            return __ctrl;
        }
        /// <summary>
        /// Footer and item rows share black text on a WhiteSmoke background, so the footer does not
        /// stand out from the data rows.
        /// </summary>
        private void __BuildControl__control2(TableItemStyle __ctrl)
        {
            __ctrl.ForeColor = System.Drawing.Color.Black;
            __ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
        }
        private void __BuildControl__control3(TableItemStyle __ctrl)
        {
            __ctrl.ForeColor = System.Drawing.Color.Black;
            __ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
        }
        /// <summary>
        /// The header row alone gets LightGray, which sets it apart from the WhiteSmoke rows.
        /// </summary>
        private void __BuildControl__control4(TableItemStyle __ctrl)
        {
            __ctrl.BackColor = System.Drawing.Color.LightGray;
        }
        /// <summary>
        /// This is column index 0. It is hidden and read-only, yet still bound to emp_id, so every
        /// row carries the employee id without showing it.
        /// </summary>
        private void __BuildControl__control6()
        {
            BoundColumn __ctrl;
            __ctrl = new BoundColumn();
            this.__control6 = __ctrl;
            __ctrl.Visible = false;
            __ctrl.DataField = "emp_id";
            __ctrl.ReadOnly = true;
        }
        private void __BuildControl__control7()
        {
            BoundColumn __ctrl;
            __ctrl = new BoundColumn();
            this.__control7 = __ctrl;
            __ctrl.DataField = "etype_name";
            __ctrl.HeaderText = "\u4EBA\u5458\u7C7B\u578B";
        }
        /// <summary>
        /// This button is created once per grid row, not once per page. All rows share the ID
        /// "Textbutton2", which the DataGrid's naming container keeps apart.
        /// </summary>
        private Control __BuildControl__control10()
        {
            TextButton __ctrl;
            __ctrl = new TextButton();
            this.__control10 = __ctrl;
            __ctrl.ID = "Textbutton2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
            __ctrl.CausesValidation = false;
            // Clicking a row's name posts back with the command name "Select" and skips
            // validation.
            __ctrl.CommandName = "Select";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("bcolor", "white");
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ButtonClass", "button");
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("ClicentScript", "");
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("NAME", "Textbutton2");
            __ctrl.CssClass = "button";
            // Text is filled in only when the row data-binds. A row that is never bound shows an
            // empty button.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control10);
            return __ctrl;
        }
        /// <summary>
        /// Reads emp_name from the DataItem of the grid row that contains the sender. The button
        /// therefore shows the employee's name.
        /// </summary>
        public void __DataBind__control10(object sender, System.EventArgs e)
        {
            DataGridItem BindingContainer;
            TextButton Container;
            Container = ((TextButton)(sender));
            // The binding container is the DataGridItem row, not the button, and the row holds the
            // DataItem.
            BindingContainer = ((DataGridItem)(Container.BindingContainer));
            // Convert.ToString turns a null or DBNull name into an empty string rather than
            // throwing. A missing emp_name gives a blank button.
            Container.Text = System.Convert.ToString(DataBinder.Eval(BindingContainer, "DataItem.emp_name"));
        }
        /// <summary>
        /// CompiledTemplateBuilder calls this method each time the template is instantiated, once
        /// per row. Each call creates a new button, wrapped in whitespace literals, inside that
        /// row's cell.
        /// </summary>
        private void __BuildControl__control9(Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control10();
            __parser.AddParsedSubObject(this.__control10);
            __parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        private void __BuildControl__control8()
        {
            TemplateColumn __ctrl;
            __ctrl = new TemplateColumn();
            this.__control8 = __ctrl;
            __ctrl.HeaderText = "\u59D3\u540D";
            // The template stores a delegate rather than a built control. This is how each row
            // gets its own button instance.
            __ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control9));
        }
        private void __BuildControl__control11()
        {
            BoundColumn __ctrl;
            __ctrl = new BoundColumn();
            this.__control11 = __ctrl;
            __ctrl.DataField = "dept_name";
            __ctrl.HeaderText = "\u5355\u4F4D";
        }
        private void __BuildControl__control12()
        {
            BoundColumn __ctrl;
            __ctrl = new BoundColumn();
            this.__control12 = __ctrl;
            __ctrl.DataField = "sec_name";
            __ctrl.HeaderText = "\u90E8\u95E8";
        }
        /// <summary>
        /// The order of the Add calls fixes the column indexes: 0 is hidden emp_id, 1 is
        /// etype_name, 2 is the name button, 3 is dept_name and 4 is sec_name.
        /// </summary>
        private void __BuildControl__control5(DataGridColumnCollection __ctrl)
        {
            this.__BuildControl__control6();
            __ctrl.Add(this.__control6);
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control8();
            __ctrl.Add(this.__control8);
            this.__BuildControl__control11();
            __ctrl.Add(this.__control11);
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
        }
        /// <summary>
        /// Columns are defined explicitly below. Without AutoGenerateColumns set to false, the grid
        /// would also add one column per data field.
        /// </summary>
        private Control __BuildControlDgList()
        {
            DataGrid __ctrl;
            __ctrl = new DataGrid();
            this.DgList = __ctrl;
            __ctrl.ID = "DgList";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("X-Small", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = true;
            __ctrl.AutoGenerateColumns = false;
            __ctrl.EnableViewState = true;
            // A light grey 1px border with no border style. The header, item and footer styles
            // follow, and then the column set.
            __ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(204)), ((int)(204)), ((int)(204)));
            __ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CellPadding = 2;
            this.__BuildControl__control2(__ctrl.FooterStyle);
            this.__BuildControl__control3(__ctrl.ItemStyle);
            this.__BuildControl__control4(__ctrl.HeaderStyle);
            this.__BuildControl__control5(__ctrl.Columns);
            return __ctrl;
        }
        /// <summary>
        /// The panel starts hidden. Other code must set Visible to true before the grid renders,
        /// and while it is hidden the grid is not rendered at all.
        /// </summary>
        private Control __BuildControlPnlGrid()
        {
            Panel __ctrl;
            __ctrl = new Panel();
            this.PnlGrid = __ctrl;
            __ctrl.ID = "PnlGrid";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "OVERFLOW: hidden");
            __ctrl.CssClass = "WebTabContentPanel";
            __ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The panel clips its own overflow, while the inner DIV "dglistInner" scrolls. Long
            // lists therefore scroll inside the panel instead of stretching the page.
            __parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t<DIV id=\"dglistInner\" style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 1" +
                        "00%\">\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlDgList();
            __parser.AddParsedSubObject(this.DgList);
            __parser.AddParsedSubObject(new LiteralControl("</DIV>\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        /// <summary>
        /// Builds the SingleAddExtInfoModule user control that the panel Pnl hosts.
        /// </summary>
        private Control __BuildControlExtInfoModule1()
        {
            ASPX.datamodi.singleaddextinfomodule_ascx __ctrl;
            __ctrl = new ASPX.datamodi.singleaddextinfomodule_ascx();
            this.ExtInfoModule1 = __ctrl;
            // The user control is tied to this page before its ID is set and before it is added to
            // Pnl.
            this.ExtInfoModule1.InitializeAsUserControl(this.Page);
            __ctrl.ID = "ExtInfoModule1";
            return __ctrl;
        }
        /// <summary>
        /// Visible by default. It shares a table cell with PnlGrid, which starts hidden, so this
        /// panel is what shows first.
        /// </summary>
        private Control __BuildControlPnl()
        {
            Panel __ctrl;
            __ctrl = new Panel();
            this.Pnl = __ctrl;
            __ctrl.ID = "Pnl";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "POSITION: relative");
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "WebTabContentPanel";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlExtInfoModule1();
            __parser.AddParsedSubObject(this.ExtInfoModule1);
            __parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        /// <summary>
        /// Builds the employee list user control, which sits in the right-hand column of the layout
        /// table.
        /// </summary>
        private Control __BuildControlEmpListModule1()
        {
            ASPX.common.runtime.emplistmodule_ascx __ctrl;
            __ctrl = new ASPX.common.runtime.emplistmodule_ascx();
            this.EmpListModule1 = __ctrl;
            this.EmpListModule1.InitializeAsUserControl(this.Page);
            __ctrl.ID = "EmpListModule1";
            return __ctrl;
        }
        /// <summary>
        /// The form holds a full-page table. The top row has the label, the two buttons and the tab
        /// strip, and the next row has both panels side by side with the employee list.
        /// </summary>
        private Control __BuildControlForm1()
        {
            HtmlForm __ctrl;
            __ctrl = new HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t<TABLE id=\"Table1\" style=\"Z-INDEX: 110\" height=\"100%\" cellSpacing=\"0\" c" +
                        "ellPadding=\"0\" width=\"100%\"\r\n\t\t\t\tbgColor=\"#f0f0f4\" border=\"0\">\r\n\t\t\t\t<TR style=\"HEIGHT" +
                        ": 36px\" vAlign=\"bottom\">\r\n\t\t\t\t\t<td style=\"HEIGHT: 36px\">"));
            this.__BuildControlLblEmpInfo();
            __parser.AddParsedSubObject(this.LblEmpInfo);
            __parser.AddParsedSubObject(new LiteralControl("</td>\r\n\t\t\t\t\t<td align=\"right\" valign=\"bottom\" width=\"100\"><span style=\"WI" +
                        "DTH: 100%; POSITION: relative; HEIGHT: 22px; TEXT-ALIGN: right\" MS_POSITIONING=" +
                        "\"GridLayout\">\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlBtnContinue();
            __parser.AddParsedSubObject(this.BtnContinue);
            this.__BuildControlBtnFinish();
            __parser.AddParsedSubObject(this.BtnFinish);
            // Inserts characters 0 to 341 of the string resource, with the ASCII-only flag true,
            // between BtnFinish and Webtab2.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 341, true));
            this.__BuildControlWebtab2();
            __parser.AddParsedSubObject(this.Webtab2);
            __parser.AddParsedSubObject(new LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; P" +
                        "ADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\"\r\n\t\t\t\t\t\tcolSpan=\"2\" wi" +
                        "dth=\"100%\">\r\n\t\t\t\t\t\t"));
            this.__BuildControlPnlGrid();
            __parser.AddParsedSubObject(this.PnlGrid);
            __parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlPnl();
            __parser.AddParsedSubObject(this.Pnl);
            // The employee list cell spans four rows and is aligned to the top, placing it to the
            // right of the panel cell.
            __parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t\t<td rowspan=\"4\" valign=\"top\">\r\n\t\t\t\t\t\t"));
            this.__BuildControlEmpListModule1();
            __parser.AddParsedSubObject(this.EmpListModule1);
            __parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t" +
                        ""));
            return __ctrl;
        }
        /// <summary>
        /// Adds the form between two resource slices: characters 341 to 1430 (341 + 1089) before it
        /// and 1430 to 2991 (1430 + 1561) after it.
        /// </summary>
        private void __BuildControlTree(Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The ASCII-only flag is false here, so this slice is read as text that may contain
            // non-ASCII characters.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(341, 1089, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            // This slice ends at offset 2991, the same maximum that FrameworkInitialize passes to
            // SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1430, 1561, true));
        }
        /// <summary>
        /// The order matters. The resource pointer must be set before __BuildControlTree, because
        /// the tree reads resource slices through CreateResourceBasedLiteralControl.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            // Sets 2991 as the highest offset that may be read from the shared resource. The
            // slices used above end exactly there.
            this.SetStringResourcePointer(__stringResource, 2991);
            this.__BuildControlTree(this);
            // Changes to any of the five listed files mark this page as stale.
            base.FileDependencies = __fileDependencies;
            // View state is signed with a MAC, so a postback whose view state fails the check is
            // rejected.
            base.EnableViewStateMac = true;
        }
        /// <summary>
        /// Returns a fixed constant. Every instance of this page type reports the same type hash
        /// code.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return -941492475;
        }
    }
}
