/*
 * Builds the server control tree for a page with a form that holds a label, 继续 and 完成 buttons, a
 * tab strip, two content panels and a side cell with the EmpListModule user control. One panel,
 * hidden at start, wraps a five-column DataGrid bound to the emp_id, etype_name, emp_name,
 * dept_name and sec_name fields. The other panel hosts the ExtInfoModule user control. The first
 * constructor call fills the shared string resource and dependency list. FrameworkInitialize then
 * points the page at that resource and calls __BuildControlTree, which builds Form1 and, through
 * it, every child in the order it renders. Static HTML between controls comes either from inline
 * literal strings or from consecutive slices of the string resource.
 */
using System;
using System.Web.SessionState;
using System.Drawing;

namespace ASPX.datamodi {
    /// <summary>
    /// 页面类。
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class extinfoeditform_aspx : Salary.Web.DataModi.ExtInfoEditForm, IRequiresSessionState {
        private System.Web.UI.WebControls.TableItemStyle __control2;
        private System.Web.UI.WebControls.TableItemStyle __control3;
        private System.Web.UI.WebControls.TableItemStyle __control4;
        /// <summary>
        /// Columns of DgList. __BuildControl__control5 fills them and adds them in this order:
        /// __control6, __control7, __control8, __control11, __control12.
        /// </summary>
        private System.Web.UI.WebControls.BoundColumn __control6;
        private System.Web.UI.WebControls.BoundColumn __control7;
        /// <summary>
        /// Holds the name button of a grid row. Each row's template build overwrites it, so after
        /// binding it refers to the button of the most recently built row.
        /// </summary>
        private Fetch.WebControls.TextButton __control10;
        private System.Web.UI.WebControls.TemplateColumn __control8;
        private System.Web.UI.WebControls.BoundColumn __control11;
        private System.Web.UI.WebControls.BoundColumn __control12;
        private System.Web.UI.WebControls.DataGridColumnCollection __control5;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by all instances of the page. The first constructor fills it, and
        /// FrameworkInitialize passes it to SetStringResourcePointer.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Guards the one-time static setup in the constructor. It is set true only after both
        /// statics are assigned.
        /// </summary>
        private static bool __initialized = false;

        /// <summary>
        /// Source paths handed to FileDependencies on every FrameworkInitialize: both .ascx
        /// controls, both libraries and the page markup.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;

        public extinfoeditform_aspx() {
            // Only the first instance reads the resource and builds the list; later instances
            // reuse the statics. The flag is set last, so if ReadStringResource throws, the flag
            // stays false and the next instance repeats the setup.
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(extinfoeditform_aspx), 3771, 165);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\DataModi\\ExtInfoModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Common\\Runtime\\EmpListModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\DataModi\\ExtInfoEditForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30,000,000 is about 347 days. A request to
            // this page is in effect never cut off by the timeout. This runs for every instance,
            // not only the first.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false means handlers such as Page_Load are not attached by method name, so any
        /// page event handlers must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Directory against which relative paths in this page are resolved, obtained from
        /// RuntimeUtils for the DataModi folder.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }

        /// <summary>
        /// Creates the label and stores it in LblEmpInfo before configuring it: full width, 10px
        /// left padding, Small font. No Text is set here.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlLblEmpInfo() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.LblEmpInfo = @__ctrl;
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            // Parsing with the invariant culture makes "100%" mean the same under any server
            // culture.
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Width = @__unit;
            @__ctrl.ID = "LblEmpInfo";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("style", "PADDING-LEFT: 10px");
            global::System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = @__ctrl;
            global::System.Web.UI.WebControls.FontUnit @__unit0;
            @__unit0 = global::System.Web.UI.WebControls.FontUnit.Parse("Small", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl2.Font.Size = @__unit0;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates BtnContinue, 40px wide with the caption 继续 and z-index 102. Unlike BtnFinish, it
        /// sets no ClientScript.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnContinue() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnContinue = @__ctrl;
            @__ctrl.ID = "BtnContinue";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("style", "Z-INDEX: 102; TEXT-ALIGN: center");
            Fetch.WebControls.TextButton @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("40px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Width = @__unit;
            Fetch.WebControls.TextButton @__ctrl2;
            @__ctrl2 = @__ctrl;
            @__ctrl2.Text = "继续";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates BtnFinish with the same shape as BtnContinue but z-index 101. Its ClientScript
        /// holds the text sendXml();.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnFinish() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.BtnFinish = @__ctrl;
            @__ctrl.ID = "BtnFinish";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("style", "Z-INDEX: 101; TEXT-ALIGN: center");
            Fetch.WebControls.TextButton @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("40px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Width = @__unit;
            Fetch.WebControls.TextButton @__ctrl2;
            @__ctrl2 = @__ctrl;
            @__ctrl2.ClientScript = "sendXml();";
            Fetch.WebControls.TextButton @__ctrl3;
            @__ctrl3 = @__ctrl;
            @__ctrl3.Text = "完成";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates Webtab2 at full width with ActiveTab 0, so the first tab starts selected, and
        /// DynamicTabPos off. No tabs are added here.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlWebtab2() {
            Fetch.WebControls.WebTab @__ctrl;
            @__ctrl = new Fetch.WebControls.WebTab();
            this.Webtab2 = @__ctrl;
            @__ctrl.ID = "Webtab2";
            Fetch.WebControls.WebTab @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Width = @__unit;
            Fetch.WebControls.WebTab @__ctrl2;
            @__ctrl2 = @__ctrl;
            @__ctrl2.ActiveTab = 0;
            Fetch.WebControls.WebTab @__ctrl3;
            @__ctrl3 = @__ctrl;
            @__ctrl3.DynamicTabPos = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes into the grid's existing FooterStyle, passed in by __BuildControlDgList, rather
        /// than creating a new style: black text on WhiteSmoke.
        /// </summary>
        private void __BuildControl__control2(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.ForeColor = global::System.Drawing.Color.Black;
            @__ctrl.BackColor = global::System.Drawing.Color.WhiteSmoke;
        }
        
        /// <summary>
        /// Applies the same colours as the footer to the grid's ItemStyle, so data rows and footer
        /// look alike.
        /// </summary>
        private void __BuildControl__control3(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.ForeColor = global::System.Drawing.Color.Black;
            @__ctrl.BackColor = global::System.Drawing.Color.WhiteSmoke;
        }
        
        /// <summary>
        /// Header row background: LightGray, set on the grid's HeaderStyle.
        /// </summary>
        private void __BuildControl__control4(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.LightGray;
        }
        
        /// <summary>
        /// Column 0 is emp_id, hidden and read-only. The id sits in every row without being shown,
        /// and any code that reads cells by position must count this column.
        /// </summary>
        private void __BuildControl__control6() {
            this.__control6 = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control6.Visible = false;
            this.__control6.DataField = "emp_id";
            this.__control6.ReadOnly = true;
        }
        
        /// <summary>
        /// Column 1 is etype_name, under the header 人员类型.
        /// </summary>
        private void __BuildControl__control7() {
            this.__control7 = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control7.DataField = "etype_name";
            this.__control7.HeaderText = "人员类型";
        }
        
        /// <summary>
        /// Builds the button placed in each name cell. It is full width on WhiteSmoke, styled with
        /// the button class, and its Text is filled only when its row is data bound.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control10() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.__control10 = @__ctrl;
            @__ctrl.ID = "Textbutton2";
            Fetch.WebControls.TextButton @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Width = @__unit;
            Fetch.WebControls.TextButton @__ctrl2;
            @__ctrl2 = @__ctrl;
            @__ctrl2.BackColor = global::System.Drawing.Color.WhiteSmoke;
            Fetch.WebControls.TextButton @__ctrl3;
            @__ctrl3 = @__ctrl;
            // With validation off, clicking a row's name does not run the page's validators first.
            @__ctrl3.CausesValidation = false;
            Fetch.WebControls.TextButton @__ctrl4;
            @__ctrl4 = @__ctrl;
            // Select is the command name a DataGrid treats as selecting the row that holds the
            // button, once the command reaches the grid.
            @__ctrl4.CommandName = "Select";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            // These four values go through IAttributeAccessor as raw attributes, not through
            // TextButton properties, so they are written into the markup as given.
            @__tmp.SetAttribute("bcolor", "white");
            global::System.Web.UI.IAttributeAccessor @__tmp0;
            @__tmp0 = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp0.SetAttribute("ButtonClass", "button");
            global::System.Web.UI.IAttributeAccessor @__tmp1;
            @__tmp1 = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp1.SetAttribute("ClicentScript", "");
            global::System.Web.UI.IAttributeAccessor @__tmp2;
            @__tmp2 = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp2.SetAttribute("NAME", "Textbutton2");
            Fetch.WebControls.TextButton @__ctrl5;
            @__ctrl5 = @__ctrl;
            @__ctrl5.CssClass = "button";
            global::System.Web.UI.Control @__ctrl6;
            @__ctrl6 = @__ctrl;
            // Text comes from __DataBind__control10 during DataBinding. If the grid is never data
            // bound, the button stays blank.
            @__ctrl6.DataBinding += new System.EventHandler(this.__DataBind__control10);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when a row's name button binds. It reaches the row through BindingContainer and
        /// copies the row's emp_name into Text; for example, a DataItem with emp_name "A01" gives a
        /// button reading "A01".
        /// </summary>
        public void __DataBind__control10(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem BindingContainer;
            Fetch.WebControls.TextButton target = ((Fetch.WebControls.TextButton)(sender));
            // The cast assumes the button sits directly in a DataGridItem. In any other container
            // it throws InvalidCastException.
            BindingContainer = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = target;
            // Convert.ToString turns a null or DBNull emp_name into an empty string, so a missing
            // name yields a blank button, not an exception.
            @__ctrl.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(BindingContainer, "DataItem.emp_name"));
        }
        
        /// <summary>
        /// Called by the template builder once for each row the grid instantiates. It surrounds a
        /// fresh name button with whitespace literals.
        /// </summary>
        private void __BuildControl__control9(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control10();
            __parser.AddParsedSubObject(this.__control10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Column 2, headed 姓名, is a template column. CompiledTemplateBuilder wraps
        /// __BuildControl__control9, so every row gets its own button instead of sharing one.
        /// </summary>
        private void __BuildControl__control8() {
            this.__control8 = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control8.HeaderText = "姓名";
            this.__control8.ItemTemplate = ((global::System.Web.UI.ITemplate)(new global::System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control9))));
        }
        
        /// <summary>
        /// Column 3 is dept_name, under the header 单位.
        /// </summary>
        private void __BuildControl__control11() {
            this.__control11 = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control11.DataField = "dept_name";
            this.__control11.HeaderText = "单位";
        }
        
        /// <summary>
        /// Column 4 is sec_name, under the header 部门.
        /// </summary>
        private void __BuildControl__control12() {
            this.__control12 = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control12.DataField = "sec_name";
            this.__control12.HeaderText = "部门";
        }
        
        /// <summary>
        /// Builds each column and adds it straight away, fixing the index order 0 to 4. Because
        /// AutoGenerateColumns is false, these are the only columns the grid shows.
        /// </summary>
        private void __BuildControl__control5(global::System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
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
        /// Creates DgList: X-Small font, full width, 1px light grey border with no border style,
        /// cell padding 2, then its styles and columns.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDgList() {
            global::System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.DgList = @__ctrl;
            @__ctrl.ID = "DgList";
            global::System.Web.UI.WebControls.DataGrid @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.FontUnit @__unit;
            @__unit = global::System.Web.UI.WebControls.FontUnit.Parse("X-Small", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Font.Size = @__unit;
            global::System.Web.UI.WebControls.DataGrid @__ctrl2;
            @__ctrl2 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit0;
            @__unit0 = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl2.Width = @__unit0;
            global::System.Web.UI.WebControls.DataGrid @__ctrl3;
            @__ctrl3 = @__ctrl;
            @__ctrl3.Visible = true;
            global::System.Web.UI.WebControls.DataGrid @__ctrl4;
            @__ctrl4 = @__ctrl;
            // Without this setting, the grid would also add a column for every field in its data
            // source, next to the five defined columns.
            @__ctrl4.AutoGenerateColumns = false;
            global::System.Web.UI.WebControls.DataGrid @__ctrl5;
            @__ctrl5 = @__ctrl;
            // With view state on, the grid can rebuild its rows on postback without being bound
            // again.
            @__ctrl5.EnableViewState = true;
            global::System.Web.UI.WebControls.DataGrid @__ctrl6;
            @__ctrl6 = @__ctrl;
            @__ctrl6.BorderColor = global::System.Drawing.Color.FromArgb(204, 204, 204);
            global::System.Web.UI.WebControls.DataGrid @__ctrl7;
            @__ctrl7 = @__ctrl;
            @__ctrl7.BorderStyle = global::System.Web.UI.WebControls.BorderStyle.None;
            global::System.Web.UI.WebControls.DataGrid @__ctrl8;
            @__ctrl8 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit1;
            @__unit1 = global::System.Web.UI.WebControls.Unit.Parse("1px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl8.BorderWidth = @__unit1;
            global::System.Web.UI.WebControls.DataGrid @__ctrl9;
            @__ctrl9 = @__ctrl;
            @__ctrl9.CellPadding = 2;
            // Styles are configured before the columns, and each call modifies the grid's own
            // style object.
            this.__BuildControl__control2(@__ctrl.FooterStyle);
            this.__BuildControl__control3(@__ctrl.ItemStyle);
            this.__BuildControl__control4(@__ctrl.HeaderStyle);
            this.__BuildControl__control5(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates PnlGrid, full size with hidden overflow and the WebTabContentPanel class,
        /// wrapping DgList in a scrolling DIV.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPnlGrid() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.PnlGrid = @__ctrl;
            @__ctrl.ID = "PnlGrid";
            global::System.Web.UI.WebControls.Panel @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Height = @__unit;
            global::System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit0;
            @__unit0 = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl2.Width = @__unit0;
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("style", "OVERFLOW: hidden");
            global::System.Web.UI.WebControls.Panel @__ctrl3;
            @__ctrl3 = @__ctrl;
            @__ctrl3.CssClass = "WebTabContentPanel";
            global::System.Web.UI.WebControls.Panel @__ctrl4;
            @__ctrl4 = @__ctrl;
            // The panel starts hidden, and DgList itself is Visible true, so only this panel
            // decides whether the grid renders. Code must set PnlGrid.Visible to show it.
            @__ctrl4.Visible = false;
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The inner DIV dglistInner has overflow auto, while the outer panel hides overflow,
            // so a long grid scrolls inside a fixed area.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t<DIV id=\"dglistInner\" style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlDgList();
            @__parser.AddParsedSubObject(this.DgList);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates ExtInfoModule1. InitializeAsUserControl ties the user control to this page
        /// before its ID is set and before it is added to Pnl.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlExtInfoModule1() {
            ASPX.datamodi.extinfomodule_ascx @__ctrl;
            @__ctrl = new ASPX.datamodi.extinfomodule_ascx();
            this.ExtInfoModule1 = @__ctrl;
            ASPX.datamodi.extinfomodule_ascx @__ctrl1;
            @__ctrl1 = @__ctrl;
            @__ctrl1.InitializeAsUserControl(this.Page);
            ASPX.datamodi.extinfomodule_ascx @__ctrl2;
            @__ctrl2 = @__ctrl;
            @__ctrl2.ID = "ExtInfoModule1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates Pnl, which starts visible, with relative positioning, a GridLayout attribute and
        /// the same WebTabContentPanel class as PnlGrid. It holds ExtInfoModule1.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPnl() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.Pnl = @__ctrl;
            @__ctrl.ID = "Pnl";
            global::System.Web.UI.IAttributeAccessor @__tmp;
            @__tmp = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp.SetAttribute("style", "POSITION: relative");
            global::System.Web.UI.IAttributeAccessor @__tmp0;
            @__tmp0 = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmp0.SetAttribute("MS_POSITIONING", "GridLayout");
            global::System.Web.UI.WebControls.Panel @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit;
            @__unit = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl1.Width = @__unit;
            global::System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = @__ctrl;
            global::System.Web.UI.WebControls.Unit @__unit0;
            @__unit0 = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl2.Height = @__unit0;
            global::System.Web.UI.WebControls.Panel @__ctrl3;
            @__ctrl3 = @__ctrl;
            @__ctrl3.CssClass = "WebTabContentPanel";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlExtInfoModule1();
            @__parser.AddParsedSubObject(this.ExtInfoModule1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates EmpListModule1 and ties it to the page before giving it an ID; it renders in the
        /// right-hand cell of the layout table.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlEmpListModule1() {
            ASPX.common.runtime.emplistmodule_ascx @__ctrl;
            @__ctrl = new ASPX.common.runtime.emplistmodule_ascx();
            this.EmpListModule1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "EmpListModule1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates Form1, which posts back. The order of the AddParsedSubObject calls is the order
        /// children render: label, buttons, tab strip, grid panel, module panel, employee list.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The two resource slices, (0, 389) and (389, 371), are consecutive: the second starts
            // where the first ends.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 389, true));
            this.__BuildControlLblEmpInfo();
            @__parser.AddParsedSubObject(this.LblEmpInfo);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t<td align=\"right\" valign=\"bottom\" width=\"100\"><span style=\"WIDTH: 100%; POSITION: relative; HEIGHT: 22px; TEXT-ALIGN: right\" MS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlBtnContinue();
            @__parser.AddParsedSubObject(this.BtnContinue);
            this.__BuildControlBtnFinish();
            @__parser.AddParsedSubObject(this.BtnFinish);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(389, 371, true));
            this.__BuildControlWebtab2();
            @__parser.AddParsedSubObject(this.Webtab2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\"\r\n\t\t\t\t\t\t\t\t\tcolSpan=\"2\">\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlPnlGrid();
            @__parser.AddParsedSubObject(this.PnlGrid);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlPnl();
            @__parser.AddParsedSubObject(this.Pnl);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t</TABLE>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t\t<td valign=\"top\">\r\n\t\t\t\t\t\t"));
            this.__BuildControlEmpListModule1();
            @__parser.AddParsedSubObject(this.EmpListModule1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page root: a resource slice, Form1, then another slice. They run from 760 to
        /// 760+1066=1826 and from 1826 to 1826+1555=3381.
        /// </summary>
        private void __BuildControlTree(global::System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(760, 1066, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1826, 1555, true));
        }
        
        /// <summary>
        /// The resource pointer must be set before __BuildControlTree, because the tree's literal
        /// slices read from it. The value 3381 equals the end of the last slice.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(extinfoeditform_aspx.__stringResource, 3381);
            this.__BuildControlTree(this);
            this.FileDependencies = extinfoeditform_aspx.__fileDependencies;
            // Posted view state carries a MAC and is rejected when it does not match.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed constant that identifies this page class to the page framework, for
        /// example when it checks view state on postback.
        /// </summary>
        public override int GetTypeHashCode() {
            return -2069340678;
        }
    }
}
