/*
 * Builds the whole control tree of a query page: filter inputs at the top, a grid listing text
 * output definitions, and a hidden data module below it. The constructor loads a string resource
 * and a list of dependent files into static fields, but only while the static __initialized flag
 * is still false. FrameworkInitialize then points the page at that resource and calls
 * __BuildControlTree, which creates the form through one builder method per control; most builders
 * store the new control in a page member and add it to its parent in output order. The grid's
 * TemplateColumns instantiate their templates once per row, and DataBinding handlers copy the Id,
 * Name, LocalDefineName and StopedName values of each row's data item into labels and buttons.
 */
namespace ASPX.query {
    using System;
    using System.Collections;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebApp.Web.Compilation.Runtime;
    using Fetch.Common;
    using Fetch.WebControls;
    using Salary.Web;
    using Salary.Web.Query;
    
    
    /// <summary>
    /// Page class deriving from TextOutputForm. Implementing IRequiresSessionState gives each
    /// request read and write access to session state. Everything declared here either builds
    /// controls, sets their properties or wires per-row data binding.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class textoutputform_aspx : Salary.Web.Query.TextOutputForm, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Entries of the DdlReportType dropdown, filled by __BuildControl__control3 and
        /// __BuildControl__control4 and added in that order.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __control3;
        
        private System.Web.UI.WebControls.ListItem __control4;
        
        private System.Web.UI.WebControls.ListItemCollection __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        private System.Web.UI.WebControls.TableItemStyle __control6;
        
        private System.Web.UI.WebControls.TableItemStyle __control7;
        
        private System.Web.UI.WebControls.TableItemStyle __control8;
        
        /// <summary>
        /// Holds the label created by the latest run of the Id column's item template. Each row's
        /// template run overwrites it, so after binding it refers only to the last row's label and
        /// cannot be used to reach a particular row. __control21 and __control26 behave the same
        /// way.
        /// </summary>
        private System.Web.UI.WebControls.Label __control12;
        
        /// <summary>
        /// TemplateColumn fields for the grid's seven columns. __BuildControl__control9 adds them
        /// in the order control10, 14, 19, 24, 29, 35, 41, and that order fixes each column's cell
        /// index.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control10;
        
        /// <summary>
        /// Command button of the Name column, overwritten per row like the label fields.
        /// __control32, __control38 and __control43 do the same for the Edit, Detail and Active
        /// columns.
        /// </summary>
        private Fetch.WebControls.TextButton __control16;
        
        private System.Web.UI.WebControls.TableItemStyle __control17;
        
        private System.Web.UI.WebControls.TableItemStyle __control18;
        
        private System.Web.UI.WebControls.TemplateColumn __control14;
        
        private System.Web.UI.WebControls.Label __control21;
        
        private System.Web.UI.WebControls.TableItemStyle __control22;
        
        private System.Web.UI.WebControls.TableItemStyle __control23;
        
        private System.Web.UI.WebControls.TemplateColumn __control19;
        
        private System.Web.UI.WebControls.Label __control26;
        
        private System.Web.UI.WebControls.TableItemStyle __control27;
        
        private System.Web.UI.WebControls.TableItemStyle __control28;
        
        private System.Web.UI.WebControls.TemplateColumn __control24;
        
        private Fetch.WebControls.TextButton __control32;
        
        private System.Web.UI.WebControls.TableItemStyle __control33;
        
        private System.Web.UI.WebControls.TableItemStyle __control34;
        
        private System.Web.UI.WebControls.TemplateColumn __control29;
        
        private Fetch.WebControls.TextButton __control38;
        
        private System.Web.UI.WebControls.TableItemStyle __control39;
        
        private System.Web.UI.WebControls.TableItemStyle __control40;
        
        private System.Web.UI.WebControls.TemplateColumn __control35;
        
        private Fetch.WebControls.TextButton __control43;
        
        private System.Web.UI.WebControls.TableItemStyle __control44;
        
        private System.Web.UI.WebControls.TableItemStyle __control45;
        
        private System.Web.UI.WebControls.TemplateColumn __control41;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control9;
        
        /// <summary>
        /// Server-side form that holds every input and the grid. It posts back with method post.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// String resource shared by all instances of this page and loaded in the constructor.
        /// Every CreateResourceBasedLiteralControl call copies a slice of it as literal markup.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Files the page depends on. The constructor fills this list once, and FrameworkInitialize
        /// assigns it to FileDependencies on every instance.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// The static flag means only a construction that finds __initialized false loads the
        /// resource and builds the dependency list; later instances reuse both statics. The script
        /// timeout line sits outside the flag check, so it runs for every instance.
        /// </summary>
        public textoutputform_aspx() {
            if ((__initialized == false)) {
                // Reads the string resource for this page type. FrameworkInitialize passes it to
                // SetStringResourcePointer before any resource-based literal is created.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(textoutputform_aspx), 3771, 221);
                // Lists the user controls, the page markup and the two assemblies this page is
                // assembled from, so the runtime can track changes to them through
                // FileDependencies.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\"+
                        "SelectItems.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\"+
                        "Etype\\EtypeSelecter.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Query\\T"+
                        "extOutputDataModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Fetch"+
                        ".WebControls.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\"+
                        "SelectItemCover.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Query\\T"+
                        "extOutputForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Sala"+
                        "ry.Web.DLL");
                __fileDependencies = dependencies;
                // Set only after both statics have been assigned. It is the only guard on the
                // block above, so clearing it would make the next instance reload both.
                __initialized = true;
            }
            // ScriptTimeout is measured in seconds. 30,000,000 seconds is 30,000,000 / 86,400 ≈
            // 347 days, so in practice a long-running request is not cut short by this limit.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means methods named like Page_Load are not hooked to page events
        /// automatically. Any new handler must be attached explicitly or it will never run.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative paths used by the page resolve against the directory the runtime helper returns
        /// for "Query".
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Query");
            }
        }
        
        /// <summary>
        /// Caption label for the name filter. Filter controls are placed with absolute inline
        /// styles, so Z-INDEX, LEFT and TOP here have to agree with the neighbouring controls'
        /// coordinates. With EnableViewState false its text is rebuilt on each request instead of
        /// being restored from view state.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = __ctrl;
            __ctrl.ID = "Label1";
            __ctrl.Attributes["style"] = "Z-INDEX: 100; LEFT: 2px; POSITION: absolute; TOP: 10px";
            __ctrl.EnableViewState = false;
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("10px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("41px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("姓名："));
            return __ctrl;
        }
        
        /// <summary>
        /// Name filter box placed just right of Label1. The label starts at LEFT 2px and is 41px
        /// wide, so it ends at 43px, and this box starts at 44px.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtEmpName() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtEmpName = __ctrl;
            __ctrl.ID = "TxtEmpName";
            __ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 44px; POSITION: absolute; TOP: 7px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("51px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// BtnDept2 and BtnSec2 share the column at LEFT 97px, at TOP 6px and 31px. With a 22px
        /// height the first ends at 6 + 22 = 28px, leaving a 3px gap above the second. Changing
        /// either height or top means re-checking that gap.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDept2() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnDept2 = __ctrl;
            __ctrl.ID = "BtnDept2";
            __ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 97px; POSITION: absolute; TOP: 6px";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("206px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "buttonU";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("指定单位…"));
            return __ctrl;
        }
        
        /// <summary>
        /// Same size, border and CSS class as BtnDept2; only the ID, position, z-index and caption
        /// differ. A style change meant for both must be made in both builders.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSec2() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnSec2 = __ctrl;
            __ctrl.ID = "BtnSec2";
            __ctrl.Attributes["style"] = "Z-INDEX: 104; LEFT: 97px; POSITION: absolute; TOP: 31px";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("206px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "buttonU";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("指定部门…"));
            return __ctrl;
        }
        
        /// <summary>
        /// Start of the period range. Label2, built further down, shows the expected format
        /// (yyyyMM) beside the pair.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtFromDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtFromDate = __ctrl;
            __ctrl.ID = "TxtFromDate";
            __ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 65px; POSITION: absolute; TOP: 59px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("49px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// End of the period range at LEFT 123px. The from box ends at 65 + 49 = 114px, and the
        /// dash span added in Form1 at LEFT 116px sits in the 9px gap between the two boxes.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtToDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtToDate = __ctrl;
            __ctrl.ID = "TxtToDate";
            __ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 123px; POSITION: absolute; TOP: 59px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("49px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Format hint for the two date boxes. As with Label1, view state is off, so the literal
        /// text is recreated on each request.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel2() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = __ctrl;
            __ctrl.ID = "Label2";
            __ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 180px; POSITION: absolute; TOP: 60px";
            __ctrl.EnableViewState = false;
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("10px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("41px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("(yyyyMM)"));
            return __ctrl;
        }
        
        /// <summary>
        /// BtnCurrentMonth and BtnLastMonth set no width or height, so their size follows their
        /// captions. They sit side by side at LEFT 245px and 275px.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCurrentMonth() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnCurrentMonth = __ctrl;
            __ctrl.ID = "BtnCurrentMonth";
            __ctrl.Attributes["style"] = "Z-INDEX: 109; LEFT: 245px; POSITION: absolute; TOP: 61px";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("本月"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnLastMonth() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnLastMonth = __ctrl;
            __ctrl.ID = "BtnLastMonth";
            __ctrl.Attributes["style"] = "Z-INDEX: 110; LEFT: 275px; POSITION: absolute; TOP: 61px";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("上月"));
            return __ctrl;
        }
        
        /// <summary>
        /// Created hidden. A control with Visible false renders nothing, so the dialog only appears
        /// once code sets Visible to true.
        /// </summary>
        private System.Web.UI.Control __BuildControlModalDialog1() {
            Fetch.WebControls.ModalDialog __ctrl;
            __ctrl = new Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = __ctrl;
            __ctrl.ID = "ModalDialog1";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Caption above the list. Its initial text is the same string as the display text of the
        /// dropdown's "-1" entry, so the caption and the default filter read alike.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblCaption() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblCaption = __ctrl;
            __ctrl.ID = "LblCaption";
            __ctrl.Attributes["style"] = "Z-INDEX: 1003";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("全部接口"));
            return __ctrl;
        }
        
        /// <summary>
        /// Search text box at the left of the search row, in front of the report-type label and
        /// dropdown added after it in Form1.
        /// </summary>
        private System.Web.UI.Control __BuildControltxtSearch() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSearch = __ctrl;
            __ctrl.ID = "txtSearch";
            __ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 50px; POSITION: absolute; TOP: 0px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("90px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// First dropdown entry, with value "-1". Being first, it is the selected entry whenever no
        /// other selection has been made.
        /// </summary>
        private void __BuildControl__control3() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control3 = __ctrl;
            __ctrl.Value = "-1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("全部接口"));
        }
        
        /// <summary>
        /// Uses its display text as its value, so SelectedValue for this entry returns that text
        /// rather than a numeric code.
        /// </summary>
        private void __BuildControl__control4() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control4 = __ctrl;
            __ctrl.Value = "已停用";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("已停用"));
        }
        
        /// <summary>
        /// Adds the entries in order, which fixes "-1" at index 0 and the second entry at index 1.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            this.__BuildControl__control3();
            __ctrl.Add(this.__control3);
            this.__BuildControl__control4();
            __ctrl.Add(this.__control4);
        }
        
        /// <summary>
        /// Report-type dropdown on the search row. It is filled in place by passing its Items
        /// collection to __BuildControl__control2.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlReportType() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlReportType = __ctrl;
            __ctrl.ID = "DdlReportType";
            __ctrl.Attributes["style"] = "Z-INDEX: 203; LEFT: 210px; POSITION: absolute; TOP: 0px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control2(__ctrl.Items);
            return __ctrl;
        }
        
        /// <summary>
        /// Search button. CausesValidation false lets it post back even when validators on the page
        /// fail. The ButtonClass and ClicentScript entries go into the control's attribute
        /// collection exactly as written.
        /// </summary>
        private System.Web.UI.Control __BuildControlLbtSearch() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.LbtSearch = __ctrl;
            __ctrl.ID = "LbtSearch";
            __ctrl.Attributes["style"] = "Z-INDEX: 203; LEFT: 295px; POSITION: absolute; TOP: 0px; TEXT-ALIGN: center";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "buttonU";
            __ctrl.CausesValidation = false;
            __ctrl.Attributes["ButtonClass"] = "button";
            __ctrl.Attributes["ClicentScript"] = "";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("查找"));
            return __ctrl;
        }
        
        /// <summary>
        /// Image-and-text button with a tooltip and an image path. It sits after the search row and
        /// ahead of the grid.
        /// </summary>
        private System.Web.UI.Control __BuildControlImageTextButton1() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.ImageTextButton1 = __ctrl;
            __ctrl.ID = "ImageTextButton1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("51px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "btnImgU";
            __ctrl.ToolTip = "新增一个接口";
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.Text = "新增";
            return __ctrl;
        }
        
        /// <summary>
        /// Selected rows of the grid use class SelectItem.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        /// <summary>
        /// Rows in edit mode get a 10pt font. Like every Unit and FontUnit here it is parsed with
        /// the invariant culture, so the text means the same whatever the server locale is.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Ordinary rows use class TableItem; each column's own ItemStyle sets alignment on top of
        /// this.
        /// </summary>
        private void __BuildControl__control7(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Grid-wide header class. Most columns set TableHeader again on their own header style,
        /// together with a width.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Label for the hidden Id column. Its Text is still filled during binding even though
        /// Visible false keeps it out of the rendered HTML, so server code holding a row can read
        /// the row's Id from it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control12() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control12 = __ctrl;
            __ctrl.ID = "lblReportID";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("87px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = false;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control12);
            return __ctrl;
        }
        
        /// <summary>
        /// Runs when the row is data-bound. BindingContainer is the row's DataGridItem; the cast
        /// fails with InvalidCastException if the label is ever placed outside a grid row.
        /// DataBinder.Eval reads the member named "Id" from that row's DataItem by name and throws
        /// if no such member exists. Convert.ToString turns a null value into an empty string, so a
        /// row whose item has Id 7 shows "7" and a null Id shows "".
        /// </summary>
        public void __DataBind__control12(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Id"));
        }
        
        /// <summary>
        /// Item template of the Id column. The grid calls it once per row, so every row gets its
        /// own label, and the two whitespace literals around the label are only markup padding.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control12();
            __parser.AddParsedSubObject(this.__control12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit template of the Id column, holding only an empty font tag, so a row in edit mode
        /// shows no Id control.
        /// </summary>
        private void __BuildControl__control13(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Hidden Id column, first in the collection and therefore cell index 0 of every row.
        /// Visible false hides the column's cells without taking them out of the row.
        /// </summary>
        private void __BuildControl__control10() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control10 = __ctrl;
            __ctrl.Visible = false;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control11));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
        }
        
        /// <summary>
        /// Button filling its whole cell (width 100%), with its caption set from the row's Name
        /// during binding. The Show command name travels with the click, which is how grid-level
        /// command handling can tell it apart from the Edit, Detail and Active buttons.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control16() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control16 = __ctrl;
            __ctrl.ID = "TextButton1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.Attributes["ClicentScript"] = "";
            __ctrl.Attributes["ButtonClass"] = "button";
            __ctrl.CausesValidation = false;
            __ctrl.ToolTip = "查看报表";
            __ctrl.CommandName = "Show";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control16);
            return __ctrl;
        }
        
        /// <summary>
        /// Same lookup as the Id label but for Name; a null Name leaves the button with an empty
        /// caption.
        /// </summary>
        public void __DataBind__control16(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton target = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Name"));
        }
        
        /// <summary>
        /// Item template of the name column; one button is built per row.
        /// </summary>
        private void __BuildControl__control15(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control16();
            __parser.AddParsedSubObject(this.__control16);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Name column, with a 40% header width and items centred both ways. It has no edit
        /// template, so a row in edit mode shows an empty cell here.
        /// </summary>
        private void __BuildControl__control14() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control14 = __ctrl;
            __ctrl.HeaderText = "文本接口名称";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control15));
            this.__BuildControl__control17(__ctrl.HeaderStyle);
            this.__BuildControl__control18(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Label of the third column, filled at bind time from LocalDefineName.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control21() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control21 = __ctrl;
            __ctrl.ID = "lblBool";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("71px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control21);
            return __ctrl;
        }
        
        /// <summary>
        /// Same binding pattern as the Id label. The label shows whatever text LocalDefineName
        /// holds on the row's item, and null shows as empty.
        /// </summary>
        public void __DataBind__control21(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "LocalDefineName"));
        }
        
        private void __BuildControl__control20(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control21();
            __parser.AddParsedSubObject(this.__control21);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("10%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control23(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Third column, 10% wide, centred, with one label per row.
        /// </summary>
        private void __BuildControl__control19() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control19 = __ctrl;
            __ctrl.HeaderText = "是否下发";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control20));
            this.__BuildControl__control22(__ctrl.HeaderStyle);
            this.__BuildControl__control23(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Label of the fourth column, filled from StopedName.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control26() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control26 = __ctrl;
            __ctrl.ID = "lblStoped";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("71px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control26);
            return __ctrl;
        }
        
        /// <summary>
        /// Reads StopedName by name from the row's item; the same cast and Eval rules apply as for
        /// the Id label.
        /// </summary>
        public void __DataBind__control26(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "StopedName"));
        }
        
        private void __BuildControl__control25(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control26();
            __parser.AddParsedSubObject(this.__control26);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control27(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("5%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Fourth column, the narrowest at 5%, centred.
        /// </summary>
        private void __BuildControl__control24() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control24 = __ctrl;
            __ctrl.HeaderText = "停用";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control25));
            this.__BuildControl__control27(__ctrl.HeaderStyle);
            this.__BuildControl__control28(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Header template of the Edit column. When a TemplateColumn has a HeaderTemplate, its
        /// header cell renders the template instead of HeaderText, so this header shows only the
        /// empty font tag.
        /// </summary>
        private void __BuildControl__control30(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit button per row. Its inline style sets the Wingdings 2 font for the "#" caption, so
        /// the drawn glyph depends on that font being present on the client. Its command name
        /// "Edit" is the same string as the DataGrid's built-in edit command name.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control32() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control32 = __ctrl;
            __ctrl.ID = "Textbutton3";
            __ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "修改这个接口定义";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "Edit";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("#"));
            return __ctrl;
        }
        
        /// <summary>
        /// Item template of the Edit column; one button is built per row.
        /// </summary>
        private void __BuildControl__control31(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control32();
            __parser.AddParsedSubObject(this.__control32);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control33(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("10%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control34(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Edit column, 10% wide. HeaderText is set, but as noted above the header template is what
        /// renders.
        /// </summary>
        private void __BuildControl__control29() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control29 = __ctrl;
            __ctrl.HeaderText = "修改";
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control30));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control31));
            this.__BuildControl__control33(__ctrl.HeaderStyle);
            this.__BuildControl__control34(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Header template of the Detail column. As with the Edit column, it takes the place of
        /// HeaderText in the header cell.
        /// </summary>
        private void __BuildControl__control36(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Per-row button with a fixed caption and the command name Detail; no data binding is
        /// attached, so every row shows the same caption.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control38() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control38 = __ctrl;
            __ctrl.ID = "Textbutton2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("71px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.ToolTip = "生成该接口文件";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "Detail";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("运行"));
            return __ctrl;
        }
        
        private void __BuildControl__control37(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control38();
            __parser.AddParsedSubObject(this.__control38);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control39(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("10%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control40(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Detail column, 10% wide, with a header template and one button per row.
        /// </summary>
        private void __BuildControl__control35() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control35 = __ctrl;
            __ctrl.HeaderText = "运行";
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control36));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control37));
            this.__BuildControl__control39(__ctrl.HeaderStyle);
            this.__BuildControl__control40(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Per-row button with command name Active. It links its own stylesheet through CssFile,
        /// and CausesValidation false lets it post back past failing validators.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control43() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control43 = __ctrl;
            __ctrl.ID = "TxtActive";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.Attributes["ClicentScript"] = "";
            __ctrl.Attributes["ButtonClass"] = "button";
            __ctrl.CausesValidation = false;
            __ctrl.CssFile = "/css/button.css";
            __ctrl.CommandName = "Active";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("激活"));
            return __ctrl;
        }
        
        /// <summary>
        /// Item template of the Active column; one button is built per row.
        /// </summary>
        private void __BuildControl__control42(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control43();
            __parser.AddParsedSubObject(this.__control43);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control44(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("15%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control45(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Hidden last column. While Visible is false its 15% header width takes no space; showing
        /// it brings the total of set widths to 90%.
        /// </summary>
        private void __BuildControl__control41() {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control41 = __ctrl;
            __ctrl.Visible = false;
            __ctrl.HeaderText = "激活";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control42));
            this.__BuildControl__control44(__ctrl.HeaderStyle);
            this.__BuildControl__control45(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Defines the grid's column order. The visible columns' widths add up to 40 + 10 + 5 + 10
        /// + 10 = 75%, and the rest of the grid width is left to the browser's table layout.
        /// Inserting or reordering columns shifts the cell indexes of every column after the
        /// change.
        /// </summary>
        private void __BuildControl__control9(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control10();
            __ctrl.Add(this.__control10);
            this.__BuildControl__control14();
            __ctrl.Add(this.__control14);
            this.__BuildControl__control19();
            __ctrl.Add(this.__control19);
            this.__BuildControl__control24();
            __ctrl.Add(this.__control24);
            this.__BuildControl__control29();
            __ctrl.Add(this.__control29);
            this.__BuildControl__control35();
            __ctrl.Add(this.__control35);
            this.__BuildControl__control41();
            __ctrl.Add(this.__control41);
        }
        
        /// <summary>
        /// Results grid at full width. AutoGenerateColumns false means only the seven columns added
        /// by __BuildControl__control9 appear, whatever the bound data holds. The style helpers
        /// called before the columns only set style properties.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgTextOutputs() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgTextOutputs = __ctrl;
            __ctrl.ID = "DgTextOutputs";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.AutoGenerateColumns = false;
            __ctrl.Attributes["name"] = "DgTextOutputs";
            this.__BuildControl__control5(__ctrl.SelectedItemStyle);
            this.__BuildControl__control6(__ctrl.EditItemStyle);
            this.__BuildControl__control7(__ctrl.ItemStyle);
            this.__BuildControl__control8(__ctrl.HeaderStyle);
            this.__BuildControl__control9(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// User control created with new rather than loaded from markup, so InitializeAsUserControl
        /// must run before use: it ties the control to this page and builds its child controls. It
        /// starts hidden, with z-index 400 above the filter controls (100–111) and the search row
        /// (203).
        /// </summary>
        private System.Web.UI.Control __BuildControlTextOutputDataModule1() {
            ASPX.query.textoutputdatamodule_ascx __ctrl;
            __ctrl = new ASPX.query.textoutputdatamodule_ascx();
            this.TextOutputDataModule1 = __ctrl;
            ((System.Web.UI.UserControl)(TextOutputDataModule1)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "TextOutputDataModule1";
            __ctrl.Visible = false;
            __ctrl.ZIndex = "400";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the form's children strictly in output order. Each control is created and added
        /// right after the literal before it, so markup and server controls interleave exactly as
        /// listed, and moving an AddParsedSubObject call moves that control in the HTML.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Resource-based literals copy a slice of the shared string resource. They only work
            // because FrameworkInitialize set the resource pointer before the tree was built.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 449, false));
            this.__BuildControlLabel1();
            __parser.AddParsedSubObject(this.Label1);
            this.__BuildControlTxtEmpName();
            __parser.AddParsedSubObject(this.TxtEmpName);
            this.__BuildControlBtnDept2();
            __parser.AddParsedSubObject(this.BtnDept2);
            this.__BuildControlBtnSec2();
            __parser.AddParsedSubObject(this.BtnSec2);
            this.__BuildControlTxtFromDate();
            __parser.AddParsedSubObject(this.TxtFromDate);
            this.__BuildControlTxtToDate();
            __parser.AddParsedSubObject(this.TxtToDate);
            this.__BuildControlLabel2();
            __parser.AddParsedSubObject(this.Label2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t<DIV class=\"TextStyle\" style=\"Z-INDEX: 108; LEFT: 2px; POSITION: ab" +
                    "solute; TOP: 64px\"\r\n\t\t\t\t\t\t\t\t\tms_positioning=\"text2D\">时间范围：</DIV>\r\n\t\t\t\t\t\t\t\t"));
            this.__BuildControlBtnCurrentMonth();
            __parser.AddParsedSubObject(this.BtnCurrentMonth);
            this.__BuildControlBtnLastMonth();
            __parser.AddParsedSubObject(this.BtnLastMonth);
            // The closing tags in this and the next literal end elements opened in earlier
            // literals. A control added after them renders outside those elements.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<SPAN class=\"TextStyle\" style=\"Z-INDEX: 111; LEFT: 116px; WIDTH: 3px; POSITION: a" +
                    "bsolute; TOP: 60px; HEIGHT: 15px\">-</SPAN></DIV>\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlModalDialog1();
            __parser.AddParsedSubObject(this.ModalDialog1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FIELDSET>\r\n\t\t\t\t\t\t<table style=\"WIDTH: 685px; HEIGHT: 16px\" height=\"16\" cellSpacing=\"0\" cellPadding=\"0\" width=\"685\"\r\n\t\t\t\t\t\t\tborder=\"0\">\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td class=\"TitleText\" style=\"WIDTH: 100px\">\r\n\t\t\t\t\t\t\t\t\t<P>"));
            this.__BuildControlLblCaption();
            __parser.AddParsedSubObject(this.LblCaption);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(449, 275, false));
            this.__BuildControltxtSearch();
            __parser.AddParsedSubObject(this.txtSearch);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<SPAN style=\"Z-INDEX: 203; LEFT: 150px; POSITION: absolute; TOP: 5px\">报表类型：</S" +
                    "PAN>\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlDdlReportType();
            __parser.AddParsedSubObject(this.DdlReportType);
            this.__BuildControlLbtSearch();
            __parser.AddParsedSubObject(this.LbtSearch);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</SPAN>"));
            this.__BuildControlImageTextButton1();
            __parser.AddParsedSubObject(this.ImageTextButton1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(724, 460, true));
            this.__BuildControlDgTextOutputs();
            __parser.AddParsedSubObject(this.DgTextOutputs);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
            // The data module is added last inside the form, after the markup that closes the
            // grid's table.
            this.__BuildControlTextOutputDataModule1();
            __parser.AddParsedSubObject(this.TextOutputDataModule1);
            return __ctrl;
        }
        
        /// <summary>
        /// Page-level tree: resource markup before and after the form, with Form1 between them, so
        /// every server control on the page sits inside the form.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1184, 2140, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3324, 333, true));
        }
        
        /// <summary>
        /// Order matters here: the resource pointer must be set before __BuildControlTree, whose
        /// resource-based literals read from it. EnableViewStateMac true makes view state carry a
        /// MAC, so altered view state is rejected on postback.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(__stringResource, 3657);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed value for this page type. The framework uses it when validating view
        /// state, so state posted from a different page type fails the check.
        /// </summary>
        public override int GetTypeHashCode() {
            return -147014314;
        }
        /// <summary>
        /// Static, so it is shared by every instance in the application domain. Once it is true
        /// there, the constructor's loading block does not run again.
        /// </summary>
        private static bool __initialized = false;
    }
}
