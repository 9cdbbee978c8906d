/*
 * Builds the control tree for a page with a header label, a paging and selector strip, a tab area
 * and a scroll-synchronized grid. FrameworkInitialize first points the page at its shared string
 * resource, then __BuildControlTree adds a resource literal, the Form1 form and a second resource
 * literal. Each __BuildControl method creates one control, stores it in a field, sets its
 * attributes and attaches children through IParserAccessor.AddParsedSubObject. The order of calls
 * inside a builder is the order in which the HTML is rendered, and plain literal strings open and
 * close the tags that wrap the server controls, so builders and literals must stay paired and in
 * sequence. The static string resource and the dependency list are filled once by the first
 * instance and shared by all later ones.
 */
namespace ASPX.feedback {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Collections;
    using System.Drawing;
    using Salary.Web;
    using Salary.Web.Feedback;
    using Salary.Common;
    using Fetch.WebControls;
    
    
    /// <summary>
    /// Page class built on SanctionCompareForm. Implementing IRequiresSessionState gives its
    /// requests read and write access to session state. Fields that are assigned below but not
    /// declared in this class, such as LblDeptName or PnlGrid, must come from the base type for
    /// this class to compile.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class sanctioncompareform_aspx : Salary.Web.Feedback.SanctionCompareForm, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Holds the cell created by __BuildControl__control5. __BuildControl__control4 reads it
        /// back right after calling that builder, so the builder must set it before the Add.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __control5;
        
        private System.Web.UI.HtmlControls.HtmlTableCellCollection __control4;
        
        /// <summary>
        /// Top row of Table0, set by __BuildControl__control3 and read by __BuildControl__control2
        /// when the rows are added.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __control3;
        
        /// <summary>
        /// These three fields hold the cells of the second row, left to right: the paging and
        /// selector cell, the spacer, and the button holder. Each is set by its builder and read
        /// back by __BuildControl__control7.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __control8;
        
        private System.Web.UI.HtmlControls.HtmlTableCell __control9;
        
        private System.Web.UI.HtmlControls.HtmlTableCell __control10;
        
        private System.Web.UI.HtmlControls.HtmlTableCellCollection __control7;
        
        /// <summary>
        /// Second row of Table0, the 18px row holding the paging strip and the button holder.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __control6;
        
        /// <summary>
        /// Single divider cell, read back by __BuildControl__control12.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __control13;
        
        private System.Web.UI.HtmlControls.HtmlTableCellCollection __control12;
        
        /// <summary>
        /// Divider row, read back by __BuildControl__control2.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __control11;
        
        /// <summary>
        /// Unlike the numbered cells, this one is protected and has an ID. It can therefore be
        /// reached by name from page code, and from client script under the id WebTabContain.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell WebTabContain;
        
        private System.Web.UI.HtmlControls.HtmlTableCellCollection __control15;
        
        private System.Web.UI.HtmlControls.HtmlTableRow __control14;
        
        /// <summary>
        /// Cell of the last row that holds both PnlCheck and PnlGrid.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __control18;
        
        private System.Web.UI.HtmlControls.HtmlTableCellCollection __control17;
        
        /// <summary>
        /// Last row of Table0.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __control16;
        
        private System.Web.UI.HtmlControls.HtmlTableRowCollection __control2;
        
        /// <summary>
        /// Whatever Text this literal holds is written between the &lt;XML id="Data"&gt; tags that
        /// __BuildControlForm1 emits around it.
        /// </summary>
        protected System.Web.UI.WebControls.Literal DataIsland;
        
        /// <summary>
        /// The single server form. Every server control on the page sits inside it.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared handle to the page's string resource. The constructor reads it once, and each
        /// FrameworkInitialize passes it to SetStringResourcePointer so the resource literals can
        /// slice it by offset and size.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Shared list of the three files the page is tied to. It is filled once and assigned to
        /// FileDependencies on each request.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Stays false until the first instance fills both static fields. Later instances skip that
        /// setup and reuse the same objects.
        /// </summary>
        private static bool __initialized = false;
        
        /// <summary>
        /// Fills the shared static fields on the first construction only, then sets the script
        /// timeout on every instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sanctioncompareform_aspx() {
            if ((global::ASPX.feedback.sanctioncompareform_aspx.__initialized == false)) {
                // The resource is read a single time, and that one object serves every later
                // instance and request.
                global::ASPX.feedback.sanctioncompareform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.feedback.sanctioncompareform_aspx), 3771, 190);
                // The list holds the page markup, a user control and the Salary.Web assembly.
                // FrameworkInitialize hands the list to FileDependencies.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\\u4EE3\u7801\u73AF\u5883\\\u7701\\\u7701\u7EDF\u4E00\u6253\u5305\u73AF\u5883(20)\\workcode\\gongzi\\devuser\\Salary.n" +
                        "et\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx");
                dependencies.Add("E:\\\u4EE3\u7801\u73AF\u5883\\\u7701\\\u7701\u7EDF\u4E00\u6253\u5305\u73AF\u5883(20)\\workcode\\gongzi\\devuser\\Salary.n" +
                        "et\\Salary.net\\web\\Common\\BackgroundTaskProgress.ascx");
                dependencies.Add("E:\\\u4EE3\u7801\u73AF\u5883\\\u7701\\\u7701\u7EDF\u4E00\u6253\u5305\u73AF\u5883(20)\\workcode\\gongzi\\devuser\\Salary.n" +
                        "et\\Salary.net\\web\\bin\\Salary.Web.DLL");
                global::ASPX.feedback.sanctioncompareform_aspx.__fileDependencies = dependencies;
                // This flag is set only after both statics are assigned. An instance that later
                // sees true therefore finds the resource and the list already filled.
                global::ASPX.feedback.sanctioncompareform_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30,000,000 allows about 347 days
            // (30,000,000 / 86,400 ≈ 347.2) before the request is cut off. It is set on every
            // instance, not only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means the page does not bind handlers such as Page_Load by their method
        /// names. Only handlers attached explicitly will run.
        /// </summary>
        protected override global::System.Boolean SupportAutoEvents {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths in the page resolve against the Feedback virtual directory. That
        /// directory is fixed here rather than taken from the request URL.
        /// </summary>
        public override global::System.String TemplateSourceDirectory {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Feedback");
            }
        }
        
        /// <summary>
        /// Builds the label for the top row. Unit and FontUnit strings are parsed with the
        /// invariant culture, so the server locale cannot change how "100%" or "Small" is read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlLblDeptName() {
            global::System.Web.UI.WebControls.Label __ctrl;
            #line 742 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Label();
            // The control is stored in the page field so that other page code can reach it by
            // name. The same object is then returned and added to the tree.
            this.LblDeptName = __ctrl;
            #line default
            #line hidden
            #line 742 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Setting the ID makes the label findable by FindControl. Because no naming container
            // lies between it and the page, its client id is the same string.
            __ctrl.ID = "LblDeptName";
            #line default
            #line hidden
            #line 742 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "PADDING-LEFT: 10px");
            #line default
            #line hidden
            #line 742 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // "Small" is a named font size, not a number of points, so the rendered size is left
            // to the browser.
            __ctrl.Font.Size = global::System.Web.UI.WebControls.FontUnit.Parse("Small", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 742 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// The top row's only cell. ColSpan 3 makes it span the three cells of the second row. The
        /// inline style asks for 710px while the Width attribute asks for 100%, and both are
        /// written out as given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl;
            #line 738 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.__control5 = __ctrl;
            #line default
            #line hidden
            #line 738 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "WIDTH: 710px; HEIGHT: 36px");
            #line default
            #line hidden
            #line 738 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = "100%";
            #line default
            #line hidden
            #line 738 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ColSpan = 3;
            #line default
            #line hidden
            ASPX.feedback.sanctioncompareform_aspx __ctrl1 = this;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 739 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // The department label is this cell's only child.
            __parser.AddParsedSubObject(this.__BuildControlLblDeptName());
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the top row's cell collection. The builder is called only for its side effect of
        /// setting __control5, which is then added, so the builder call must come first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            #line 740 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control5();
            #line 740 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control5);
        }
        
        /// <summary>
        /// Builds the 36px top row and fills its cells through __BuildControl__control4.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl;
            #line 736 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.__control3 = __ctrl;
            #line default
            #line hidden
            #line 736 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "HEIGHT: 36px");
            #line default
            #line hidden
            #line 736 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Cells go straight into the row's Cells collection instead of through
            // AddParsedSubObject.
            this.__BuildControl__control4(__ctrl.Cells);
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// The record label is hidden with DISPLAY: none. It is still rendered, so client script
        /// can show it. A control with Visible set to false, by contrast, is not rendered at all.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControllabelRecord() {
            global::System.Web.UI.WebControls.Label __ctrl;
            #line 747 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Label();
            this.labelRecord = __ctrl;
            #line default
            #line hidden
            #line 747 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "labelRecord";
            #line default
            #line hidden
            #line 747 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "DISPLAY: none; FONT-SIZE: 10pt");
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the page-number box. Its onkeydown handler calls TxtPage_keyDown(), and its
        /// onchange handler calls SetPage() with no argument, unlike the arrow spans, which pass
        /// '-1' or '+1'. The box starts hidden by style but is still rendered.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlTxtPage() {
            global::System.Web.UI.WebControls.TextBox __ctrl;
            #line 751 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.TxtPage = __ctrl;
            #line default
            #line hidden
            #line 751 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "TxtPage";
            #line default
            #line hidden
            #line 751 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeydown", "TxtPage_keyDown()");
            #line default
            #line hidden
            #line 751 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "DISPLAY: none");
            #line default
            #line hidden
            #line 751 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 751 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 751 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onchange", "SetPage()");
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Page label next to the page box. It starts hidden by style, so client script can show it
        /// without a postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControllabelPage() {
            global::System.Web.UI.WebControls.Label __ctrl;
            #line 754 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Label();
            this.labelPage = __ctrl;
            #line default
            #line hidden
            #line 754 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "labelPage";
            #line default
            #line hidden
            #line 754 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "DISPLAY: none; TEXT-ALIGN: left");
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a drop-down that calls client SetEmp() on change. Because Visible is false, it is
        /// left out of the output entirely, so that handler matters only once other code makes it
        /// visible. With view state off, items added in code are not restored on postback and must
        /// be added again on every request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlDDLEmp() {
            global::System.Web.UI.WebControls.DropDownList __ctrl;
            #line 757 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DDLEmp = __ctrl;
            #line default
            #line hidden
            #line 757 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "DDLEmp";
            #line default
            #line hidden
            #line 757 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("65px", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 757 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // With view state off, both the item list and the selection state have to come from
            // the posted form data or be rebuilt.
            __ctrl.EnableViewState = false;
            #line default
            #line hidden
            #line 757 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onchange", "SetEmp();");
            #line default
            #line hidden
            #line 757 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Visible = false;
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Follows the same pattern as DDLEmp, but calls SelectTab() on change and is 130px wide.
        /// It is not rendered and its items are not kept in view state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlDDLTab() {
            global::System.Web.UI.WebControls.DropDownList __ctrl;
            #line 760 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DDLTab = __ctrl;
            #line default
            #line hidden
            #line 760 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "DDLTab";
            #line default
            #line hidden
            #line 760 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("130px", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 760 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.EnableViewState = false;
            #line default
            #line hidden
            #line 760 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onchange", "SelectTab();");
            #line default
            #line hidden
            #line 760 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Visible = false;
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Left cell of the second row, 480 wide and bottom-aligned. In render order it holds the
        /// record label, the previous arrow, the page box, the page label, the next arrow, and then
        /// the two drop-downs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl;
            #line 746 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.__control8 = __ctrl;
            #line default
            #line hidden
            #line 746 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "HEIGHT: 23px");
            #line default
            #line hidden
            #line 746 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.VAlign = "bottom";
            #line default
            #line hidden
            #line 746 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Align = "left";
            #line default
            #line hidden
            #line 746 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = "480";
            #line default
            #line hidden
            ASPX.feedback.sanctioncompareform_aspx __ctrl1 = this;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 748 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControllabelRecord());
            #line 749 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // This span is plain markup, not a server control. The span with id prePage calls
            // SetPage('-1') and shows << through &lt;&lt; entities. It has no field, so only
            // client script can reach it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span id=\"prePage\" style=\"DISPLAY: none; WIDTH: 18px; CURSOR: hand; HEIGHT: 18px\" " +
                        "onclick=\"SetPage(\'-1\');return;\">&lt;&lt;</span>"));
            #line default
            #line hidden
            #line 752 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlTxtPage());
            #line 755 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControllabelPage());
            #line 756 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Mirror of prePage: it calls SetPage('+1') and shows >>. The trailing line break and
            // tabs are emitted as literal whitespace before DDLEmp.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span id=\"nextPage\" style=\"DISPLAY: none; WIDTH: 25px; CURSOR: hand; HEIGHT: 18px\" " +
                        "onclick=\"SetPage(\'+1\');return;\">&gt;&gt;</span>\r\n\t\t\t\t\t\t"));
            #line default
            #line hidden
            #line 758 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlDDLEmp());
            #line 761 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlDDLTab());
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Spacer cell 8 wide between the paging cell and the button cell. The &amp;nbsp; gives the
        /// cell content, so it is not drawn as an empty cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control9() {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl;
            #line 762 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.__control9 = __ctrl;
            #line default
            #line hidden
            #line 762 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = "8";
            #line default
            #line hidden
            #line 762 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "HEIGHT: 23px");
            #line default
            #line hidden
            ASPX.feedback.sanctioncompareform_aspx __ctrl1 = this;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 762 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Right-aligned cell holding an empty span with id BtnContain. There is no server control
        /// inside it, so nothing fills that span on the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control10() {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl;
            #line 763 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.__control10 = __ctrl;
            #line default
            #line hidden
            #line 763 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "HEIGHT: 23px");
            #line default
            #line hidden
            #line 763 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.VAlign = "bottom";
            #line default
            #line hidden
            #line 763 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Align = "right";
            #line default
            #line hidden
            ASPX.feedback.sanctioncompareform_aspx __ctrl1 = this;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 764 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span id=\"BtnContain\" style=\"TEXT-ALIGN: right\"></span>"));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the second row's three cells left to right. As in __BuildControl__control4, each
        /// builder has to run before its field is read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            #line 745 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control8();
            #line 745 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control8);
            #line 762 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control9();
            #line 762 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control9);
            #line 763 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control10();
            #line 763 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control10);
        }
        
        /// <summary>
        /// Builds the 18px second row and fills its three cells through __BuildControl__control7.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl;
            #line 744 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.__control6 = __ctrl;
            #line default
            #line hidden
            #line 744 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "HEIGHT: 18px");
            #line default
            #line hidden
            #line 744 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control7(__ctrl.Cells);
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// A single cell spanning all three columns. Its bottom ridge border in the button shadow
        /// color draws the divider line.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control13() {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl;
            #line 768 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.__control13 = __ctrl;
            #line default
            #line hidden
            #line 768 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "BORDER-BOTTOM: buttonshadow 1px ridge; HEIGHT: 1px");
            #line default
            #line hidden
            #line 768 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ColSpan = 3;
            #line default
            #line hidden
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control12(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            #line 767 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control13();
            #line 767 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control13);
        }
        
        /// <summary>
        /// Divider row with a height of 1, carrying the same ridge border as its cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control11() {
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl;
            #line 766 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.__control11 = __ctrl;
            #line default
            #line hidden
            #line 766 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "BORDER-BOTTOM: buttonshadow 1px ridge");
            #line default
            #line hidden
            #line 766 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Height = "1";
            #line default
            #line hidden
            #line 767 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control12(__ctrl.Cells);
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a cell created with the tag name TD that spans three columns and is
        /// bottom-aligned. It has an ID but gets no children here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlWebTabContain() {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl;
            #line 771 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("TD");
            this.WebTabContain = __ctrl;
            #line default
            #line hidden
            #line 771 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "WebTabContain";
            #line default
            #line hidden
            #line 771 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-TOP: 0px; PADDING-BUTTOM: 0px" +
                    "");
            #line default
            #line hidden
            #line 771 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.VAlign = "bottom";
            #line default
            #line hidden
            #line 771 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ColSpan = 3;
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Adds WebTabContain as the only cell of its row, reading the field that the builder just
        /// set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control15(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            #line 770 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControlWebTabContain();
            #line 770 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.WebTabContain);
        }
        
        /// <summary>
        /// Builds the 22px row that holds WebTabContain.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control14() {
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl;
            #line 769 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.__control14 = __ctrl;
            #line default
            #line hidden
            #line 769 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "HEIGHT: 22px");
            #line default
            #line hidden
            #line 769 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control15(__ctrl.Cells);
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a panel that fills its cell at 100% by 100% and uses the class
        /// WebTabContentPanel. Its only content is an empty FONT tag. Because Visible is set to
        /// true, it renders in the same cell as PnlGrid, directly before it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlPnlCheck() {
            global::System.Web.UI.WebControls.Panel __ctrl;
            #line 773 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Panel();
            this.PnlCheck = __ctrl;
            #line default
            #line hidden
            #line 773 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "PnlCheck";
            #line default
            #line hidden
            #line 773 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 773 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Visible = true;
            #line default
            #line hidden
            #line 773 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 773 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CssClass = "WebTabContentPanel";
            #line default
            #line hidden
            ASPX.feedback.sanctioncompareform_aspx __ctrl1 = this;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 773 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<FONT face=\"宋体\"></FONT>"));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Header table over the key column. With view state off, any rows added in code must be
        /// rebuilt on every request. It has zero cell padding and spacing, and Border is written as
        /// a raw attribute with the value 0.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlTblKeyTitle() {
            global::System.Web.UI.WebControls.Table __ctrl;
            #line 183 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Table();
            this.TblKeyTitle = __ctrl;
            #line default
            #line hidden
            #line 183 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "TblKeyTitle";
            #line default
            #line hidden
            #line 183 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 183 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 183 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Each of the four grid tables has view state off, so the page never carries their row
            // contents back in view state.
            __ctrl.EnableViewState = false;
            #line default
            #line hidden
            #line 183 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellPadding = 0;
            #line default
            #line hidden
            #line 183 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellSpacing = 0;
            #line default
            #line hidden
            #line 183 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Border", "0");
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Column header table for the data area. Unlike TblKeyTitle, it has no 100% width or
        /// height, so its size follows its content, and the 50px PnlDataTitle div with hidden
        /// overflow clips whatever does not fit.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlTblDataTitle() {
            global::System.Web.UI.WebControls.Table __ctrl;
            #line 195 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Table();
            this.TblDataTitle = __ctrl;
            #line default
            #line hidden
            #line 195 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "TblDataTitle";
            #line default
            #line hidden
            #line 195 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.EnableViewState = false;
            #line default
            #line hidden
            #line 195 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellPadding = 0;
            #line default
            #line hidden
            #line 195 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellSpacing = 0;
            #line default
            #line hidden
            #line 195 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Border", "0");
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Row key table inside the PnlKey div. It is the only one of the four grid tables without
        /// a Border attribute.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlTblKey() {
            global::System.Web.UI.WebControls.Table __ctrl;
            #line 207 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Table();
            this.TblKey = __ctrl;
            #line default
            #line hidden
            #line 207 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "TblKey";
            #line default
            #line hidden
            #line 207 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 207 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.EnableViewState = false;
            #line default
            #line hidden
            #line 207 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellPadding = 0;
            #line default
            #line hidden
            #line 207 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellSpacing = 0;
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Body table inside PnlData, the one div whose scrolling drives the other two.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlTblData() {
            global::System.Web.UI.WebControls.Table __ctrl;
            #line 215 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Table();
            this.TblData = __ctrl;
            #line default
            #line hidden
            #line 215 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "TblData";
            #line default
            #line hidden
            #line 215 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.EnableViewState = false;
            #line default
            #line hidden
            #line 215 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellPadding = 0;
            #line default
            #line hidden
            #line 215 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellSpacing = 0;
            #line default
            #line hidden
            #line 215 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Border", "0");
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a panel that lays out a four-part grid. The first row holds TblKeyTitle and
        /// TblDataTitle, and the second holds TblKey and TblData, each inside its own div. Only the
        /// PnlData div scrolls, and its onscroll handler copies scrollTop to PnlKey and scrollLeft
        /// to PnlDataTitle, so the key column and the header follow the data. The panel's own
        /// OVERFLOW: hidden clips anything beyond its 100% by 100% size.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlPnlGrid() {
            global::System.Web.UI.WebControls.Panel __ctrl;
            #line 174 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Panel();
            this.PnlGrid = __ctrl;
            #line default
            #line hidden
            #line 174 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "PnlGrid";
            #line default
            #line hidden
            #line 174 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "OVERFLOW: hidden");
            #line default
            #line hidden
            #line 174 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 174 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Visible = true;
            #line default
            #line hidden
            #line 174 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            #line default
            #line hidden
            #line 174 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CssClass = "WebTabContentPanel";
            #line default
            #line hidden
            ASPX.feedback.sanctioncompareform_aspx __ctrl1 = this;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 174 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // First resource slice, with offset 0 and size 481 and the ASCII-only flag set to
            // true. It must open the DIV and TD that the next literal closes after TblKeyTitle.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 481, true));
            #line default
            #line hidden
            #line 182 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlTblKeyTitle());
            #line default
            #line hidden
            #line 182 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Closes the div and cell around TblKeyTitle, then opens a lightgrey cell and the
            // PnlDataTitle div, which is 50px wide with hidden overflow.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD bgColor=\"lightgrey\">\r\n\t\t\t\t\t" +
                        "\t\t\t\t\t\t<DIV id=\"PnlDataTitle\" style=\"OVERFLOW: hidden; WIDTH: 50px\">\r\n\t\t" +
                        "\t\t\t\t\t\t\t\t"));
            #line default
            #line hidden
            #line 194 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlTblDataTitle());
            #line default
            #line hidden
            #line 194 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Ends the header row and starts the second row with a gainsboro key cell and the
            // PnlKey div, which is 50px high with hidden overflow and a gray bottom border.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t\t<TR>\r\n" +
                        "\t\t\t\t\t\t\t\t\t\t<TD vAlign=\"top\" bgColor=\"gainsboro\">\r\n\t\t\t\t\t\t\t\t\t\t" +
                        "\t<DIV id=\"PnlKey\" style=\"OVERFLOW: hidden; BORDER-BOTTOM: gray 1px solid; HEIGH" +
                        "T: 50px\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            #line default
            #line hidden
            #line 206 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlTblKey());
            #line default
            #line hidden
            #line 206 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Opens the PnlData div with OVERFLOW: scroll. Its onscroll code names PnlKey and
            // PnlDataTitle by id, so renaming either div breaks the scroll sync.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t\t\t\t<TD vAlign=\"top\">\r\n\t\t\t\t\t\t" +
                        "\t\t\t\t\t\t<DIV id=\"PnlData\" style=\"OVERFLOW: scroll; WIDTH: 50px\" onscroll=\"Pnl" +
                        "Key.scrollTop=this.scrollTop;PnlDataTitle.scrollLeft=this.scrollLeft;\">\r\n\t\t" +
                        "\t\t\t\t\t\t\t\t\t\t"));
            #line default
            #line hidden
            #line 214 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlTblData());
            #line default
            #line hidden
            #line 214 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Closes every tag still open: the data div, its cell, the row, the inner TABLE, and
            // the outer DIV from the first resource slice.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t</TABLE>\r\n\t" +
                        "\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t"));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Cell of the last row, with 3px padding on the left, right and bottom and hidden
        /// overflow. It holds PnlCheck and then PnlGrid, rendered one after the other.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control18() {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl;
            #line 772 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.__control18 = __ctrl;
            #line default
            #line hidden
            #line 772 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; OVERFLOW: hidden" +
                    "; PADDING-TOP: 0px");
            #line default
            #line hidden
            #line 772 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ColSpan = 3;
            #line default
            #line hidden
            ASPX.feedback.sanctioncompareform_aspx __ctrl1 = this;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 773 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlPnlCheck());
            #line default
            #line hidden
            #line 774 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlPnlGrid());
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the panel cell as the only cell of the last row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control17(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            #line 771 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control18();
            #line 771 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control18);
        }
        
        /// <summary>
        /// Builds the last row, which has no style of its own, so its height comes from its content
        /// and the table.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control16() {
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl;
            #line 770 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.__control16 = __ctrl;
            #line default
            #line hidden
            #line 770 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control17(__ctrl.Cells);
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Adds Table0's five rows from top to bottom: the label row, the paging and button row,
        /// the divider, the tab container row, and the panel row. Each builder sets its field
        /// before Add reads that field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableRowCollection __ctrl) {
            #line 739 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control3();
            #line 739 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control3);
            #line 744 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control6();
            #line 744 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control6);
            #line 766 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control11();
            #line 766 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control11);
            #line 769 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control14();
            #line 769 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control14);
            #line 770 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control16();
            #line 770 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Add(this.__control16);
        }
        
        /// <summary>
        /// Outer layout table filling the form at 100% by 100%, with z-index 110 and no spacing,
        /// padding or border.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlTable0() {
            global::System.Web.UI.HtmlControls.HtmlTable __ctrl;
            #line 737 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            this.Table0 = __ctrl;
            #line default
            #line hidden
            #line 737 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "Table0";
            #line default
            #line hidden
            #line 737 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 110");
            #line default
            #line hidden
            #line 737 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Height = "100%";
            #line default
            #line hidden
            #line 737 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellSpacing = 0;
            #line default
            #line hidden
            #line 737 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.CellPadding = 0;
            #line default
            #line hidden
            #line 737 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Width = "100%";
            #line default
            #line hidden
            #line 737 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Border = 0;
            #line default
            #line hidden
            #line 739 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            this.__BuildControl__control2(__ctrl.Rows);
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// This literal keeps view state on, unlike the tables and drop-downs, so Text set on one
        /// request is restored on the postback that follows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlDataIsland() {
            global::System.Web.UI.WebControls.Literal __ctrl;
            #line 128 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.WebControls.Literal();
            this.DataIsland = __ctrl;
            #line default
            #line hidden
            #line 128 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "DataIsland";
            #line default
            #line hidden
            #line 128 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.EnableViewState = true;
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Hidden input run as a server control, so its posted value can be read back through Value
        /// on postback. Name is set to the same string as ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlhid_rybm() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            #line 130 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.hid_rybm = __ctrl;
            #line default
            #line hidden
            #line 130 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "hid_rybm";
            #line default
            #line hidden
            #line 130 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            #line default
            #line hidden
            #line 130 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Name = "hid_rybm";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Built the same way as hid_rybm. In Form1 the two inputs are separated by a single-space
        /// literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlhid_eid() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            #line 134 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.hid_eid = __ctrl;
            #line default
            #line hidden
            #line 134 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "hid_eid";
            #line default
            #line hidden
            #line 134 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            #line default
            #line hidden
            #line 134 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Name = "hid_eid";
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Builds a posting form that holds, in order: Table0, an XML element with id Data wrapped
        /// around DataIsland, the two server-side hidden inputs, and two plain hidden inputs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
            #line 98 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            #line default
            #line hidden
            #line 98 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.ID = "Form1";
            #line default
            #line hidden
            #line 98 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __ctrl.Method = "post";
            #line default
            #line hidden
            ASPX.feedback.sanctioncompareform_aspx __ctrl1 = this;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 98 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            #line default
            #line hidden
            #line 737 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlTable0());
            #line 738 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Opens the XML element with id Data. The closing tag is added right after DataIsland,
            // so whatever DataIsland writes lands between the two tags.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<XML id=\"Data\">\r\n\t\t\t\t"));
            #line default
            #line hidden
            #line 128 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlDataIsland());
            #line 129 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</XML>"));
            #line default
            #line hidden
            #line 130 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlhid_rybm());
            #line 132 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" "));
            #line default
            #line hidden
            #line 134 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.__BuildControlhid_eid());
            #line 136 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // check_to and check_which are plain HTML inputs with no server object behind them.
            // Their posted values can be reached only through the request's form collection.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<input id=\"check_to\" type=\"hidden\" name=\"check_to\"> <input id=\"check_whi" +
                        "ch\" type=\"hidden\" name=\"check_which\">\r\n\t\t"));
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the page's top-level children in order: the resource slice at offset 481 with size
        /// 2237, then Form1, then the slice at 2718 with size 9522. Since 481 + 2237 = 2718 and
        /// 2718 + 9522 = 12240, the limit passed to SetStringResourcePointer, these two slices and
        /// the one at offset 0 in PnlGrid cover the resource without gaps or overlap.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            ASPX.feedback.sanctioncompareform_aspx __ctrl1 = this;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line default
            #line hidden
            #line 1 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Both top-level slices pass false, so they are not treated as ASCII-only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(481, 2237, false));
            #line default
            #line hidden
            #line 98 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            // Form1 sits between the two resource slices, so the markup around the form comes
            // entirely from the resource.
            __parser.AddParsedSubObject(this.__BuildControlForm1());
            #line 141 "D:\\WorkCode\\gong2\\Salary.net\\Salary.net\\web\\Feedback\\SanctionCompareForm.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2718, 9522, false));
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Runs before the page lifecycle. The resource pointer must be set before the tree is
        /// built, because every CreateResourceBasedLiteralControl call reads through it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(global::ASPX.feedback.sanctioncompareform_aspx.__stringResource, 12240);
            __BuildControlTree(this);
            // Every instance assigns the same shared list that the constructor filled.
            this.FileDependencies = global::ASPX.feedback.sanctioncompareform_aspx.__fileDependencies;
            // View state is signed with a MAC, so posted view state that has been altered fails
            // validation.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed value for this page type. View state handling uses it, so changing it
        /// makes view state already held by clients fail to load.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -120928109;
        }
    }
}
