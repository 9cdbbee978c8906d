/*
 * Builds the fixed control tree of a data-editing page whose base class is ComplexDataEditForm.
 * ASP.NET calls FrameworkInitialize, which points the page at a shared string resource and then
 * runs __BuildControlTree. Each builder method creates one control, stores it in its field and
 * configures it, and the parent adds it between literal markup chunks, so the order of the calls
 * is the order of the rendered HTML. The constructor fills the static string resource and
 * dependency list once and then shares them with every instance. The only handler wired here fills
 * the name column of the grid when it binds.
 */
namespace ASPX.datamodi {
    
    
    /// <summary>
    ///Complexdatamodiform_aspx 的类
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class complexdatamodiform_aspx : Salary.Web.DataModi.ComplexDataEditForm, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Static guard that makes the constructor load the string resource and the dependency list
        /// only for the first instance created in the application domain.
        /// </summary>
        private static bool __initialized = false;

        /// <summary>
        /// Declared for the grid style builders, but those builders style the grid's own
        /// FooterStyle, ItemStyle and HeaderStyle objects, which they receive as arguments.
        /// </summary>
        private global::System.Web.UI.WebControls.TableItemStyle @__control2;
        
        private global::System.Web.UI.WebControls.TableItemStyle @__control3;
        
        private global::System.Web.UI.WebControls.TableItemStyle @__control4;
        
        /// <summary>
        /// Columns of DgList, assigned by their builders just before __BuildControl__control5 adds
        /// them to the grid's Columns collection.
        /// </summary>
        private global::System.Web.UI.WebControls.BoundColumn @__control6;
        
        private global::System.Web.UI.WebControls.BoundColumn @__control7;
        
        /// <summary>
        /// Holds the per-row name button; because the item template builds a new button for each
        /// row, this field ends up referring to the most recently built one.
        /// </summary>
        private global::Fetch.WebControls.TextButton @__control10;
        
        /// <summary>
        /// Template column for the name, whose cells are filled by __BuildControl__control9 once
        /// per grid row.
        /// </summary>
        private global::System.Web.UI.WebControls.TemplateColumn @__control8;
        
        private global::System.Web.UI.WebControls.BoundColumn @__control11;
        
        private global::System.Web.UI.WebControls.BoundColumn @__control12;
        
        /// <summary>
        /// Typed field for the grid's column collection; the column builder gets the collection
        /// from DgList.Columns as an argument.
        /// </summary>
        private global::System.Web.UI.WebControls.DataGridColumnCollection @__control5;
        
        /// <summary>
        /// Server-side form that holds the visible content; __BuildControlForm1 creates it and
        /// __BuildControlTree adds it to the page.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Page markup text shared by all instances; FrameworkInitialize hands it to
        /// SetStringResourcePointer so that CreateResourceBasedLiteralControl can cut literal
        /// chunks from it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// List of source files the page depends on, built once in the constructor and assigned to
        /// FileDependencies in FrameworkInitialize.
        /// </summary>
        private static global::System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Performs the one-time static setup, then sets a request timeout on every instance.
        /// </summary>
        public complexdatamodiform_aspx() {
            // Only the first construction reaches this branch; later instances reuse the two
            // static values filled here.
            if ((global::ASPX.datamodi.complexdatamodiform_aspx.__initialized == false)) {
                // Loads the markup text that all the literal chunks in this class are cut from, so
                // it must be set before any control tree is built.
                global::ASPX.datamodi.complexdatamodiform_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.datamodi.complexdatamodiform_aspx), 3771, 160);
                // Lists the included user controls, the page markup and the two assemblies the
                // page uses, in that order.
                global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\DataModi\\SingleFormModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Runtime\\EmpListModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\DataModi\\ExtInfoModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\DataModi\\ComplexDataModiForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                global::ASPX.datamodi.complexdatamodiform_aspx.__fileDependencies = dependencies;
                global::ASPX.datamodi.complexdatamodiform_aspx.__initialized = true;
            }
            // ScriptTimeout is counted in seconds, so 30000000 allows a single request to run for
            // about 347 days before ASP.NET stops it.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means ASP.NET does not hook up handlers such as Page_Load by their
        /// method names, so any page events must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Gives the virtual directory that relative URLs on this page and its children resolve
        /// against, built by the runtime helper from the folder name "DataModi".
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        
        /// <summary>
        /// Builds the label at the top of the form, padded 10px on the left and stretched to the
        /// full width.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlLblEmpInfo() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            // The field is assigned before any property is set, so the base class can refer to the
            // label as soon as it exists.
            this.LblEmpInfo = @__ctrl;
            @__ctrl.ID = "LblEmpInfo";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "PADDING-LEFT: 10px");
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Font.Size = global::System.Web.UI.WebControls.FontUnit.Parse("Small", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 40px wide button with the text "继续" (continue), placed to the left of the
        /// finish button.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnContinue() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnContinue = @__ctrl;
            @__ctrl.ID = "BtnContinue";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; TEXT-ALIGN: center");
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("40px", global::System.Globalization.CultureInfo.InvariantCulture);
            // No click handler is wired in this class; clicks are handled wherever the BtnContinue
            // field's events are subscribed.
            @__ctrl.Text = "继续";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 40px wide button with the text "完成" (finish).
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnFinish() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnFinish = @__ctrl;
            @__ctrl.ID = "BtnFinish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101; TEXT-ALIGN: center");
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("40px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "完成";
            // Besides the Text property, the button also receives a literal child holding the same
            // word; both are kept as parsed.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("完成"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tab strip that sits above the three content panels, spanning the full width.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlWebtab2() {
            global::Fetch.WebControls.WebTab @__ctrl;
            @__ctrl = new global::Fetch.WebControls.WebTab();
            this.Webtab2 = @__ctrl;
            @__ctrl.ID = "Webtab2";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            // Tab index 0 is active when the page is first built; later requests may hold a
            // different index in view state.
            @__ctrl.ActiveTab = 0;
            @__ctrl.DynamicTabPos = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Styles the footer rows passed in by __BuildControlDgList; the item style below uses the
        /// same black on WhiteSmoke colours.
        /// </summary>
        private void __BuildControl__control2(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.ForeColor = global::System.Drawing.Color.Black;
            @__ctrl.BackColor = global::System.Drawing.Color.WhiteSmoke;
        }
        
        private void __BuildControl__control3(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.ForeColor = global::System.Drawing.Color.Black;
            @__ctrl.BackColor = global::System.Drawing.Color.WhiteSmoke;
        }
        
        /// <summary>
        /// Sets the header row background to LightGray so the header stands out from the WhiteSmoke
        /// item rows.
        /// </summary>
        private void __BuildControl__control4(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.LightGray;
        }
        
        /// <summary>
        /// First grid column, bound to emp_id; it is hidden and read-only, but it still takes cell
        /// index 0 in every row, so the visible columns start at index 1.
        /// </summary>
        private void __BuildControl__control6() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.@__control6 = @__ctrl;
            @__ctrl.Visible = false;
            @__ctrl.DataField = "emp_id";
            @__ctrl.ReadOnly = true;
        }
        
        /// <summary>
        /// Column bound to etype_name with the header "人员类型" (personnel type).
        /// </summary>
        private void __BuildControl__control7() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.@__control7 = @__ctrl;
            @__ctrl.DataField = "etype_name";
            @__ctrl.HeaderText = "人员类型";
        }
        
        /// <summary>
        /// Called once per grid row through the item template; it creates a fresh full-width button
        /// in that row's name cell.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control10() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.@__control10 = @__ctrl;
            @__ctrl.ID = "Textbutton2";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BackColor = global::System.Drawing.Color.WhiteSmoke;
            // With CausesValidation off, clicking a name posts back without running any page
            // validators.
            @__ctrl.CausesValidation = false;
            // The DataGrid treats a button with the command name "Select" as a row selection, so a
            // click selects that row and raises the grid's item command and selection events.
            @__ctrl.CommandName = "Select";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("bcolor", "white");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ButtonClass", "button");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ClicentScript", "");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("NAME", "Textbutton2");
            @__ctrl.CssClass = "button";
            // The caption is not known when the button is created; it is set when the grid binds,
            // through __DataBind__control10.
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control10);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs during each row's DataBind and copies that row's emp_name value into the button
        /// caption.
        /// </summary>
        public void __DataBind__control10(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem Container;
            global::Fetch.WebControls.TextButton target = ((global::Fetch.WebControls.TextButton)(sender));
            // The template is instantiated inside a grid cell, so the binding container is the
            // DataGridItem whose DataItem is the current data row.
            Container = ((global::System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // DataBinder.Eval reads the field by name from the row via reflection or a type
            // descriptor; Convert.ToString gives an empty caption for a null value.
            target.Text = System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container.DataItem, "emp_name"));
        }
        
        /// <summary>
        /// Item template body: a whitespace literal, the name button, then another whitespace
        /// literal, in that order.
        /// </summary>
        private void __BuildControl__control9(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control10();
            @__parser.AddParsedSubObject(this.@__control10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Builds the template column headed "姓名" (name), which shows each row's name as a
        /// selectable button instead of plain text.
        /// </summary>
        private void __BuildControl__control8() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.@__control8 = @__ctrl;
            @__ctrl.HeaderText = "姓名";
            // Wrapping __BuildControl__control9 in CompiledTemplateBuilder makes the grid call
            // that method once per row to fill the cell.
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control9));
        }
        
        /// <summary>
        /// Column bound to dept_name with the header "单位" (unit).
        /// </summary>
        private void __BuildControl__control11() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.@__control11 = @__ctrl;
            @__ctrl.DataField = "dept_name";
            @__ctrl.HeaderText = "单位";
        }
        
        /// <summary>
        /// Column bound to sec_name with the header "部门" (department).
        /// </summary>
        private void __BuildControl__control12() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.@__control12 = @__ctrl;
            @__ctrl.DataField = "sec_name";
            @__ctrl.HeaderText = "部门";
        }
        
        /// <summary>
        /// Adds the columns in display order: hidden emp_id, type, name button, unit, department;
        /// changing this order shifts the cell indexes other code may use.
        /// </summary>
        private void __BuildControl__control5(global::System.Web.UI.WebControls.DataGridColumnCollection @__ctrl) {
            this.__BuildControl__control6();
            @__ctrl.Add(this.@__control6);
            this.__BuildControl__control7();
            @__ctrl.Add(this.@__control7);
            this.__BuildControl__control8();
            @__ctrl.Add(this.@__control8);
            this.__BuildControl__control11();
            @__ctrl.Add(this.@__control11);
            this.__BuildControl__control12();
            @__ctrl.Add(this.@__control12);
        }
        
        /// <summary>
        /// Builds the 100% wide grid, with no automatic columns, a 1px grey (204,204,204) border
        /// and small text.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDgList() {
            global::System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.DgList = @__ctrl;
            @__ctrl.ID = "DgList";
            @__ctrl.Font.Size = global::System.Web.UI.WebControls.FontUnit.Parse("X-Small", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = true;
            @__ctrl.BorderColor = global::System.Drawing.Color.FromArgb(((int)(204)), ((int)(204)), ((int)(204)));
            @__ctrl.BorderStyle = global::System.Web.UI.WebControls.BorderStyle.None;
            @__ctrl.EnableViewState = true;
            // With automatic columns turned off, only the five columns added by
            // __BuildControl__control5 appear, whatever fields the data source has.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.BorderWidth = global::System.Web.UI.WebControls.Unit.Parse("1px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellPadding = 2;
            // Footer, item and header styles are applied to the style objects the grid already
            // owns, and then the columns are added.
            this.__BuildControl__control2(@__ctrl.FooterStyle);
            this.__BuildControl__control3(@__ctrl.ItemStyle);
            this.__BuildControl__control4(@__ctrl.HeaderStyle);
            this.__BuildControl__control5(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a panel that fills its cell, clips its own overflow and wraps the grid in a
        /// scrolling DIV.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPnlGrid() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.PnlGrid = @__ctrl;
            @__ctrl.ID = "PnlGrid";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "OVERFLOW: hidden");
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "WebTabContentPanel";
            // Starts hidden, like Pnl and PnlInputControls, so none of the three content panels
            // renders until its Visible is set to true.
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal that opens the DIV, the grid and the literal that closes the DIV must be
            // added in this order, or the rendered markup would be unbalanced.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t<DIV id=\"dglistInner\" style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 10" +
                        "0%\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlDgList();
            @__parser.AddParsedSubObject(this.DgList);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the included extra-information user control; InitializeAsUserControl links it to
        /// the page before its ID is set.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlExtInfoModule1() {
            global::ASPX.datamodi.extinfomodule_ascx @__ctrl;
            @__ctrl = new global::ASPX.datamodi.extinfomodule_ascx();
            this.ExtInfoModule1 = @__ctrl;
            ((global::System.Web.UI.UserControl)(ExtInfoModule1)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ExtInfoModule1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a hidden, relatively positioned content panel that holds ExtInfoModule1.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPnl() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.Pnl = @__ctrl;
            @__ctrl.ID = "Pnl";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "POSITION: relative");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "WebTabContentPanel";
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlExtInfoModule1();
            @__parser.AddParsedSubObject(this.ExtInfoModule1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the included single-form user control and initializes it against this page.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlSingleFormModule1() {
            global::ASPX.datamodi.singleformmodule_ascx @__ctrl;
            @__ctrl = new global::ASPX.datamodi.singleformmodule_ascx();
            this.SingleFormModule1 = @__ctrl;
            ((global::System.Web.UI.UserControl)(SingleFormModule1)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "SingleFormModule1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a hidden content panel, like Pnl, that holds SingleFormModule1.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPnlInputControls() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.PnlInputControls = @__ctrl;
            @__ctrl.ID = "PnlInputControls";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "POSITION: relative");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "WebTabContentPanel";
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlSingleFormModule1();
            @__parser.AddParsedSubObject(this.SingleFormModule1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the included list user control, which is placed in its own top-aligned cell to
        /// the right of the main table.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlEmpListModule1() {
            global::ASPX.common.runtime.emplistmodule_ascx @__ctrl;
            @__ctrl = new global::ASPX.common.runtime.emplistmodule_ascx();
            this.EmpListModule1 = @__ctrl;
            ((global::System.Web.UI.UserControl)(EmpListModule1)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "EmpListModule1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the posting form and fills it in render order: label, buttons, tab strip, the
        /// three panels, then the list module.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Takes a markup chunk as an offset and length into the page's string resource; the
            // chunks run end to end, since 0+389 gives 389, the start of the next chunk.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 389, true));
            this.__BuildControlLblEmpInfo();
            @__parser.AddParsedSubObject(this.LblEmpInfo);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px;PADDING-BOTTOM: 2px;" +
                        "HEIGHT: 35px\" vAlign=\"bottom\" align=\"right\"\r\n\t\t\t\t\t\t\t\t\twidth=\"2" +
                        "0%\">\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlBtnContinue();
            @__parser.AddParsedSubObject(this.BtnContinue);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlBtnFinish();
            @__parser.AddParsedSubObject(this.BtnFinish);
            // Continues at offset 389 for 347 characters, ending at 736, where the first chunk of
            // __BuildControlTree begins.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(389, 347, true));
            this.__BuildControlWebtab2();
            @__parser.AddParsedSubObject(this.Webtab2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t<td style=\"PAD" +
                        "DING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\"\r\n" +
                        "\t\t\t\t\t\t\t\t\tcolSpan=\"2\">"));
            // The three panels are added one after another into the same cell, so they share the
            // space under the tab strip.
            this.__BuildControlPnlGrid();
            @__parser.AddParsedSubObject(this.PnlGrid);
            this.__BuildControlPnl();
            @__parser.AddParsedSubObject(this.Pnl);
            this.__BuildControlPnlInputControls();
            @__parser.AddParsedSubObject(this.PnlInputControls);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t</TABLE>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t\t<td " +
                        "valign=\"top\">\r\n\t\t\t\t\t\t"));
            // The literal before this control closes the main table cell and opens a second
            // top-aligned cell for the list module.
            this.__BuildControlEmpListModule1();
            @__parser.AddParsedSubObject(this.EmpListModule1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the tree: a literal chunk, then Form1, then a final literal chunk, all added to
        /// the page itself.
        /// </summary>
        private void __BuildControlTree(global::ASPX.datamodi.complexdatamodiform_aspx @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Covers offsets 736 to 1800; the false argument means this chunk is not marked as
            // ASCII-only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(736, 1064, false));
            this.__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            // Ends at 1800+1561=3361, the same bound that FrameworkInitialize passes to
            // SetStringResourcePointer.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1800, 1561, true));
        }
        
        /// <summary>
        /// ASP.NET calls this before Init; the order of its steps matters because the builders
        /// depend on the resource pointer.
        /// </summary>
        protected override void FrameworkInitialize() {
            // Has to run before __BuildControlTree, since every CreateResourceBasedLiteralControl
            // call reads from this pointer, and no chunk may go past offset 3361.
            this.SetStringResourcePointer(global::ASPX.datamodi.complexdatamodiform_aspx.__stringResource, 3361);
            // Builds every child control at once, so the fields for these controls are filled
            // before any page event runs.
            this.__BuildControlTree(this);
            // Shares the static list built in the constructor, so every instance reports the same
            // dependency files.
            this.FileDependencies = global::ASPX.datamodi.complexdatamodiform_aspx.__fileDependencies;
            // View state posted back by the client is checked against a message authentication
            // code, and it is rejected if it has been altered.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed value; ASP.NET includes a page's type hash code in its view state
        /// checks, so changing this number makes view state from pages already rendered fail to
        /// validate.
        /// </summary>
        public override int GetTypeHashCode() {
            return -29774411;
        }
    }
}
