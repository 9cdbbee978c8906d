/*
 * Builds the fixed control tree of a batch-edit page for extended properties and wires per-row
 * data binding for its four grids. The constructor loads the shared static markup text and the
 * file-dependency list once, and FrameworkInitialize then registers that text before it builds the
 * tree, because the resource-based literals read from it. The form holds a hidden expression
 * editor, a runtime info module, three auto-posting drop-downs, an execute button, description
 * labels, a hidden modal dialog, and a two-item tab strip over two panels. PnlCommon holds
 * DgCommon. PnlCondition holds a condition drop-down, PnlFormula with DgFormula, and PnlParameter
 * with DgDiv and DgVal side by side. Each grid's template columns rebuild their cell controls for
 * every row and fill them from DataItem fields when the row is data-bound.
 */
namespace ASPX.datamodi {
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Salary.Common.Context;
    using Fetch.WebControls;
    
    
    /// <summary>
    /// The page class derives from ExtPropBatchEditDisplayForm. That base class declares the
    /// control fields this class assigns, such as ExpressionEditor1, DdlExtInfo, DgCommon and
    /// PnlCondition, and it also declares the translater used while binding values. Implementing
    /// IRequiresSessionState makes the framework give requests to this page read/write access to
    /// session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class extpropbatcheditdisplayform_aspx : Salary.Web.DataModi.ExtPropBatchEditDisplayForm, System.Web.SessionState.IRequiresSessionState {
        
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// Holds the name literal from the most recent DgCommon row built by the item template.
        /// Each row overwrites it, so after binding it refers only to the last row's literal.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl __control10;
        
        private System.Web.UI.WebControls.Label __control9;
        
        private System.Web.UI.WebControls.TableItemStyle __control11;
        
        private System.Web.UI.WebControls.TableItemStyle __control12;
        
        /// <summary>
        /// Holds the first DgCommon column so that __BuildControl__control6 can add it to the grid
        /// after it is configured.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control7;
        
        private System.Web.UI.DataBoundLiteralControl __control16;
        
        private System.Web.UI.WebControls.Label __control15;
        
        private System.Web.UI.WebControls.TableItemStyle __control17;
        
        private System.Web.UI.WebControls.TableItemStyle __control18;
        
        private System.Web.UI.WebControls.TemplateColumn __control13;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        private System.Web.UI.WebControls.TableItemStyle __control19;
        
        private System.Web.UI.WebControls.TableItemStyle __control20;
        
        private System.Web.UI.WebControls.TableItemStyle __control21;
        
        private System.Web.UI.WebControls.TableItemStyle __control22;
        
        private System.Web.UI.DataBoundLiteralControl __control27;
        
        private System.Web.UI.WebControls.Label __control26;
        
        private System.Web.UI.WebControls.TableItemStyle __control28;
        
        private System.Web.UI.WebControls.TableItemStyle __control29;
        
        private System.Web.UI.WebControls.TemplateColumn __control24;
        
        private System.Web.UI.DataBoundLiteralControl __control33;
        
        private System.Web.UI.WebControls.Label __control32;
        
        private System.Web.UI.WebControls.TableItemStyle __control34;
        
        private System.Web.UI.WebControls.TableItemStyle __control35;
        
        private System.Web.UI.WebControls.TemplateColumn __control30;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control23;
        
        private System.Web.UI.WebControls.TableItemStyle __control36;
        
        private System.Web.UI.WebControls.TableItemStyle __control37;
        
        private System.Web.UI.WebControls.TableItemStyle __control38;
        
        private System.Web.UI.WebControls.TableItemStyle __control39;
        
        private System.Web.UI.WebControls.TableItemStyle __control42;
        
        private System.Web.UI.WebControls.TableItemStyle __control43;
        
        private System.Web.UI.WebControls.BoundColumn __control41;
        
        private System.Web.UI.DataBoundLiteralControl __control47;
        
        private System.Web.UI.WebControls.Label __control46;
        
        private System.Web.UI.WebControls.TableItemStyle __control48;
        
        private System.Web.UI.WebControls.TableItemStyle __control49;
        
        private System.Web.UI.WebControls.TemplateColumn __control44;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control40;
        
        private System.Web.UI.WebControls.TableItemStyle __control50;
        
        private System.Web.UI.WebControls.TableItemStyle __control51;
        
        private System.Web.UI.WebControls.TableItemStyle __control52;
        
        private System.Web.UI.WebControls.TableItemStyle __control53;
        
        private System.Web.UI.DataBoundLiteralControl __control57;
        
        private System.Web.UI.WebControls.TableItemStyle __control58;
        
        private System.Web.UI.WebControls.TableItemStyle __control59;
        
        private System.Web.UI.WebControls.TemplateColumn __control55;
        
        private System.Web.UI.DataBoundLiteralControl __control63;
        
        private System.Web.UI.WebControls.Label __control62;
        
        private System.Web.UI.WebControls.TableItemStyle __control64;
        
        private System.Web.UI.WebControls.TableItemStyle __control65;
        
        private System.Web.UI.WebControls.TemplateColumn __control60;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control54;
        
        /// <summary>
        /// The server-side form that wraps all visible content. It is set by __BuildControlForm1
        /// and is the only control field this class declares itself rather than inheriting.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared static markup text for all instances of this page. It is loaded once in the
        /// constructor and registered with each instance in FrameworkInitialize.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Paths handed to every page instance as its FileDependencies. The list is built once and
        /// shared across instances, so it must not be changed after initialization.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// The first instance to be constructed fills the two static fields. Every instance then
        /// raises the request's script timeout.
        /// </summary>
        public extpropbatcheditdisplayform_aspx() {
            // This guard makes later instances skip reloading the string resource and rebuilding
            // the dependency list. The flag is set only after both static fields are assigned.
            if ((ASPX.datamodi.extpropbatcheditdisplayform_aspx.__initialized == false)) {
                // Reads this type's embedded string block. FrameworkInitialize later slices it
                // into the two resource-based literals.
                ASPX.datamodi.extpropbatcheditdisplayform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.datamodi.extpropbatcheditdisplayform_aspx), 3771, 167);
                // Collects the compiled assemblies, user controls and page markup this page is
                // built from. They are listed so the page knows which files it depends on.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add(("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\builder\\Salary.net\\Salary.net\\web\\bin\\Salary" +
                        ".Web.DLL"));
                dependencies.Add(("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\builder\\Salary.net\\Salary.net\\web\\Common\\Runt" +
                        "ime\\RuntimeInfoModule.ascx"));
                dependencies.Add(("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\builder\\Salary.net\\Salary.net\\web\\bin\\Fetch." +
                        "WebControls.DLL"));
                dependencies.Add(("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\builder\\Salary.net\\Salary.net\\web\\Common\\Expr" +
                        "ession\\ExpressionEditor.ascx"));
                dependencies.Add(("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\builder\\Salary.net\\Salary.net\\web\\DataModi\\E" +
                        "xtPropBatchEditDisplayForm.aspx"));
                ASPX.datamodi.extpropbatcheditdisplayform_aspx.__fileDependencies = dependencies;
                // This is set last, so an instance that sees true also sees both static fields
                // already filled.
                ASPX.datamodi.extpropbatcheditdisplayform_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30,000,000 seconds is about 347 days
            // (30,000,000 / 86,400 ≈ 347.2). In practice this removes the time limit for long
            // batch operations started from this page.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false stops the framework from wiring methods such as Page_Load to page events
        /// by their names. Any page event handling must therefore be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Resolves the "DataModi" folder to a full virtual path. Relative URLs and control paths
        /// on this page are then resolved against that folder, not against the application root.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        
        /// <summary>
        /// Creates the expression editor user control, stores it in the inherited field, and
        /// returns it so the form builder can add it as the form's first child.
        /// </summary>
        private System.Web.UI.Control __BuildControlExpressionEditor1() {
            ASPX.common.expression.expressioneditor_ascx __ctrl = new ASPX.common.expression.expressioneditor_ascx();
            this.ExpressionEditor1 = __ctrl;
            // The user control must be initialized against this page before it is added to the
            // tree, so that its own child controls are built with the right page context.
            this.ExpressionEditor1.InitializeAsUserControl(this.Page);
            __ctrl.ID = "ExpressionEditor1";
            __ctrl.ZIndex = "400";
            // The editor starts hidden and does not render until its Visible property is set to
            // true.
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the runtime info module user control. The form builder places it in the tall
        /// left cell that spans all four layout rows.
        /// </summary>
        private System.Web.UI.Control __BuildControlRuntimeInfoModule1() {
            ASPX.common.runtime.runtimeinfomodule_ascx __ctrl = new ASPX.common.runtime.runtimeinfomodule_ascx();
            this.RuntimeInfoModule1 = __ctrl;
            this.RuntimeInfoModule1.InitializeAsUserControl(this.Page);
            __ctrl.ID = "RuntimeInfoModule1";
            return __ctrl;
        }
        
        /// <summary>
        /// A drop-down 200px wide. Because AutoPostBack is on, changing its selection submits the
        /// form at once instead of waiting for the execute button.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlExtInfo() {
            System.Web.UI.WebControls.DropDownList __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlExtInfo = __ctrl;
            __ctrl.ID = "DdlExtInfo";
            __ctrl.AutoPostBack = true;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("200px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// A second auto-posting drop-down, 256px wide, placed next to DdlExtInfo in the same top
        /// cell. The two together take 456px of that row.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlSavedModi() {
            System.Web.UI.WebControls.DropDownList __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlSavedModi = __ctrl;
            __ctrl.ID = "DdlSavedModi";
            __ctrl.AutoPostBack = true;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("256px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// The button caption is the Chinese word for "execute", padded with spaces. Clicking the
        /// button posts the form back.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnExecute() {
            System.Web.UI.WebControls.Button __ctrl = new System.Web.UI.WebControls.Button();
            this.BtnExecute = __ctrl;
            __ctrl.Text = " 执  行 ";
            __ctrl.ID = "BtnExecute";
            return __ctrl;
        }
        
        /// <summary>
        /// An absolutely positioned label at top 60px and left 100px inside the 76px-high
        /// description block. It sits below LblEtype (top 32px) and TxtDesc (top 8px).
        /// </summary>
        private System.Web.UI.Control __BuildControlLblCondition() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.LblCondition = __ctrl;
            __ctrl.ID = "LblCondition";
            __ctrl.Attributes.CssStyle.Value = "FONT-SIZE: 10pt; Z-INDEX: 106; LEFT: 100px; POSITION: absolute; TOP: 60px; TEXT-ALIG" +
                "N: left";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("402px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// A label 532px wide at top 32px, between TxtDesc above it and LblCondition below it. All
        /// three start at left 100px, so their text lines up.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblEtype() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.LblEtype = __ctrl;
            __ctrl.ID = "LblEtype";
            __ctrl.Attributes.CssStyle.Value = "FONT-SIZE: 10pt; Z-INDEX: 107; LEFT: 100px; POSITION: absolute; TOP: 32px; TEXT-ALIG" +
                "N: left";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("532px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// A display-only Label, not an input box. It sits at top 8px on the same line as the "说明:"
        /// caption div, which spans left 24px to 94px, so the label text starts 6px to the right of
        /// the caption.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtDesc() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.TxtDesc = __ctrl;
            __ctrl.ID = "TxtDesc";
            __ctrl.Attributes.CssStyle.Value = "FONT-SIZE: 10pt; Z-INDEX: 108; LEFT: 100px; POSITION: absolute; TOP: 8px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("532px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// The modal dialog starts hidden, so it is not rendered until its Visible property is
        /// turned on.
        /// </summary>
        private System.Web.UI.Control __BuildControlModalDialog1() {
            Fetch.WebControls.ModalDialog __ctrl = new Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = __ctrl;
            __ctrl.ID = "ModalDialog1";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// First tab caption, meaning "set item values". It is added to WebTab1 before WebTabItem2,
        /// so it appears first.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTabItem1() {
            Fetch.WebControls.WebTabItem __ctrl = new Fetch.WebControls.WebTabItem();
            this.WebTabItem1 = __ctrl;
            __ctrl.ID = "WebTabItem1";
            __ctrl.Text = "设置项目的值";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Second tab caption, meaning "set item values by condition".
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTabItem2() {
            Fetch.WebControls.WebTabItem __ctrl = new Fetch.WebControls.WebTabItem();
            this.WebTabItem2 = __ctrl;
            __ctrl.ID = "WebTabItem2";
            __ctrl.Text = "按条件设置项目的值";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// The tab strip spans the full row width at 22px high. Its two items are added in order,
        /// each preceded by a whitespace literal.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTab1() {
            Fetch.WebControls.WebTab __ctrl = new Fetch.WebControls.WebTab();
            this.WebTab1 = __ctrl;
            __ctrl.ID = "WebTab1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            // Added as a plain HTML attribute on the rendered element, which keeps the tab
            // captions on one line.
            __ctrl.Attributes["nowrap"] = "true";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlWebTabItem1();
            __parser.AddParsedSubObject(this.WebTabItem1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlWebTabItem2();
            __parser.AddParsedSubObject(this.WebTabItem2);
            return __ctrl;
        }
        
        /// <summary>
        /// Each style helper of this kind receives a grid's existing style object and changes it in
        /// place. No style object is created or stored.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// The literal has one static slot and one data-bound slot. Only the data-bound slot is
        /// filled, by __DataBind__control10 when the row binds.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control10() {
            System.Web.UI.DataBoundLiteralControl __ctrl = new System.Web.UI.DataBoundLiteralControl(1, 1);
            this.__control10 = __ctrl;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control10);
            return __ctrl;
        }
        
        /// <summary>
        /// Runs when a DgCommon row is data-bound and writes the row item's col_name into the
        /// literal, through Convert.ToString.
        /// </summary>
        public void __DataBind__control10(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl Target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            // BindingContainer must be a DataGridItem. This template only works inside a DataGrid
            // row, and any other container would make the cast throw InvalidCastException.
            Container = ((System.Web.UI.WebControls.DataGridItem)(Target.BindingContainer));
            // Convert.ToString turns a null result into an empty string, so a missing name renders
            // as nothing instead of throwing.
            Target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.col_name")));
        }
        
        /// <summary>
        /// Each row gets its own label with ID "BtnTitle". Because DataGridItem is a naming
        /// container, the rendered client IDs still differ from row to row.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.__control9 = __ctrl;
            __ctrl.ID = "BtnTitle";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 103";
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control10();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control10);
            return __ctrl;
        }
        
        /// <summary>
        /// This is the item-template build method for DgCommon's first column. The grid calls it
        /// once per row with that row's cell, and it adds a fresh label wrapped in whitespace
        /// literals.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The first DgCommon column, with the header "项目" ("item"). The header is 160px wide, and
        /// the header and item cells get their own CSS classes.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = __ctrl;
            __ctrl.HeaderText = "项目";
            // Wrapping the build method in a CompiledTemplateBuilder lets the grid instantiate the
            // cell contents separately for every row.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            this.__BuildControl__control11(__ctrl.HeaderStyle);
            this.__BuildControl__control12(__ctrl.ItemStyle);
        }
        
        private System.Web.UI.Control __BuildControl__control16() {
            System.Web.UI.DataBoundLiteralControl __ctrl = new System.Web.UI.DataBoundLiteralControl(1, 1);
            this.__control16 = __ctrl;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control16);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the row's col_value into the literal after passing it through the inherited
        /// translater. The Eval result is turned into a string with ToString, so a null value would
        /// throw here, while a DBNull value becomes an empty string.
        /// </summary>
        public void __DataBind__control16(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl Target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(Target.BindingContainer));
            Target.SetDataBoundString(0, System.Convert.ToString(this.translater.Translate(System.Web.UI.DataBinder.Eval(Container, "DataItem.col_value").ToString())));
        }
        
        /// <summary>
        /// The value label for DgCommon rows. Its text comes from the child literal, and its
        /// tooltip comes from its own DataBinding handler.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control15() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.__control15 = __ctrl;
            __ctrl.ID = "Textbutton2";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 103";
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control16();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control16);
            // The label's own DataBinding handler runs before its child literal binds. The tooltip
            // is therefore set first, then the displayed text.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control15);
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the label's tooltip by parsing the row's col_value as an Expression and converting
        /// it to SQL with a WebContext built from this page. So the cell shows the translated
        /// value, and hovering over it shows the SQL form.
        /// </summary>
        public void __DataBind__control15(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label Target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(Target.BindingContainer));
            // Unlike the text binding, this reads col_value from Container.DataItem directly and
            // not through the "DataItem." path. Both forms resolve the same field of the row item.
            Target.ToolTip = System.Convert.ToString(new Salary.Common.Expression.Expression(System.Web.UI.DataBinder.Eval(Container.DataItem, "col_value").ToString()).ToSql(new Salary.Common.Context.WebContext(this.Page)));
        }
        
        /// <summary>
        /// Item-template build method for DgCommon's second column. It adds a fresh value label for
        /// each row, between whitespace literals.
        /// </summary>
        private void __BuildControl__control14(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control15();
            __parser.AddParsedSubObject(this.__control15);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("400px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The second DgCommon column, with the header "值" ("value"). Its 400px header plus the
        /// 160px item column fill most of the grid's 608px width.
        /// </summary>
        private void __BuildControl__control13() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control13 = __ctrl;
            __ctrl.HeaderText = "值";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control14));
            this.__BuildControl__control17(__ctrl.HeaderStyle);
            this.__BuildControl__control18(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// The order of the Add calls sets the column order on screen: the item column first, then
        /// the value column.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control13();
            __ctrl.Add(this.__control13);
        }
        
        /// <summary>
        /// DgCommon sits at left 8px and top 12px inside PnlCommon, which is positioned relative,
        /// so those offsets count from the panel's corner.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgCommon() {
            System.Web.UI.WebControls.DataGrid __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgCommon = __ctrl;
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ID = "DgCommon";
            // Turning off automatic columns means only the two template columns appear, whatever
            // other fields the bound items carry.
            __ctrl.AutoGenerateColumns = false;
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 101; LEFT: 8px; POSITION: absolute; TOP: 12px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("608px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// The content panel for the first tab. It is visible by default and holds only DgCommon,
        /// after a whitespace literal.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlCommon() {
            System.Web.UI.WebControls.Panel __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlCommon = __ctrl;
            __ctrl.ID = "PnlCommon";
            __ctrl.Attributes.CssStyle.Value = "POSITION: relative";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "WebTabContentPanel";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlDgCommon();
            __parser.AddParsedSubObject(this.DgCommon);
            return __ctrl;
        }
        
        /// <summary>
        /// A 496px auto-posting drop-down at the top of PnlCondition. Choosing an entry posts the
        /// form back at once.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlCondition() {
            System.Web.UI.WebControls.DropDownList __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlCondition = __ctrl;
            __ctrl.ID = "DdlCondition";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 100; LEFT: 16px; POSITION: absolute; TOP: 20px";
            __ctrl.AutoPostBack = true;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("496px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// A 708px by 58px label at top 44px, under DdlCondition (top 20px). Both start at left
        /// 16px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblItemCondition() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.LblItemCondition = __ctrl;
            __ctrl.ID = "LblItemCondition";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 102; LEFT: 16px; POSITION: absolute; TOP: 44px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("708px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button2";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("58px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// These four style helpers give DgFormula the same selected, edit, item and header styling
        /// as DgCommon.
        /// </summary>
        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private System.Web.UI.Control __BuildControl__control27() {
            System.Web.UI.DataBoundLiteralControl __ctrl = new System.Web.UI.DataBoundLiteralControl(1, 1);
            this.__control27 = __ctrl;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control27);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the DgFormula row literal with col_name, in the same way __DataBind__control10
        /// does for DgCommon.
        /// </summary>
        public void __DataBind__control27(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl Target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(Target.BindingContainer));
            Target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.col_name")));
        }
        
        /// <summary>
        /// The DgFormula name label, with ID "Textbutton3". Its text comes from the child literal
        /// built just below.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control26() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.__control26 = __ctrl;
            __ctrl.ID = "Textbutton3";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 103";
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control27();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control27);
            return __ctrl;
        }
        
        private void __BuildControl__control25(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control26();
            __parser.AddParsedSubObject(this.__control26);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control29(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control24() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control24 = __ctrl;
            __ctrl.HeaderText = "项目";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control25));
            this.__BuildControl__control28(__ctrl.HeaderStyle);
            this.__BuildControl__control29(__ctrl.ItemStyle);
        }
        
        private System.Web.UI.Control __BuildControl__control33() {
            System.Web.UI.DataBoundLiteralControl __ctrl = new System.Web.UI.DataBoundLiteralControl(1, 1);
            this.__control33 = __ctrl;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control33);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the DgFormula value literal with the translated col_value. As in
        /// __DataBind__control16, a null value would throw on ToString.
        /// </summary>
        public void __DataBind__control33(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl Target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(Target.BindingContainer));
            Target.SetDataBoundString(0, System.Convert.ToString(this.translater.Translate(System.Web.UI.DataBinder.Eval(Container, "DataItem.col_value").ToString())));
        }
        
        /// <summary>
        /// Unlike the DgCommon value label, no ID is set and no tooltip handler is attached, so
        /// DgFormula rows show only the translated value. The framework assigns an ID automatically
        /// if one is needed.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control32() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.__control32 = __ctrl;
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 103";
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes["ClicentScript"] = "";
            this.__BuildControl__control33();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control33);
            return __ctrl;
        }
        
        private void __BuildControl__control31(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control32();
            __parser.AddParsedSubObject(this.__control32);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control34(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("400px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control35(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control30() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control30 = __ctrl;
            __ctrl.HeaderText = "值";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control31));
            this.__BuildControl__control34(__ctrl.HeaderStyle);
            this.__BuildControl__control35(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// DgFormula has the same column order as DgCommon: the item column first, then the value
        /// column.
        /// </summary>
        private void __BuildControl__control23(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control24();
            __ctrl.Add(this.__control24);
            this.__BuildControl__control30();
            __ctrl.Add(this.__control30);
        }
        
        /// <summary>
        /// DgFormula has no absolute position, so it flows at the top of PnlFormula. At 728px it is
        /// wider than DgCommon's 608px.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgFormula() {
            System.Web.UI.WebControls.DataGrid __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgFormula = __ctrl;
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ID = "DgFormula";
            __ctrl.AutoGenerateColumns = false;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("728px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control19(__ctrl.SelectedItemStyle);
            this.__BuildControl__control20(__ctrl.EditItemStyle);
            this.__BuildControl__control21(__ctrl.ItemStyle);
            this.__BuildControl__control22(__ctrl.HeaderStyle);
            this.__BuildControl__control23(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Holds DgFormula inside the lower cell of PnlCondition's table. It is visible by default,
        /// unlike PnlParameter in the same cell.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlFormula() {
            System.Web.UI.WebControls.Panel __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlFormula = __ctrl;
            __ctrl.ID = "PnlFormula";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = true;
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlDgFormula();
            __parser.AddParsedSubObject(this.DgFormula);
            return __ctrl;
        }
        
        private void __BuildControl__control36(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control37(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control38(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control39(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control42(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control43(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// A bound column that shows each item's Text field directly, with the header "标题栏". It
        /// needs no template and no binding handler, and both its header and item cells are fixed
        /// at 150px.
        /// </summary>
        private void __BuildControl__control41() {
            System.Web.UI.WebControls.BoundColumn __ctrl = new System.Web.UI.WebControls.BoundColumn();
            this.__control41 = __ctrl;
            __ctrl.DataField = "Text";
            __ctrl.HeaderText = "标题栏";
            this.__BuildControl__control42(__ctrl.HeaderStyle);
            this.__BuildControl__control43(__ctrl.ItemStyle);
        }
        
        private System.Web.UI.Control __BuildControl__control47() {
            System.Web.UI.DataBoundLiteralControl __ctrl = new System.Web.UI.DataBoundLiteralControl(1, 1);
            this.__control47 = __ctrl;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control47);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the row item's Value field into the DgDiv label literal.
        /// </summary>
        public void __DataBind__control47(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl Target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(Target.BindingContainer));
            Target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Value")));
        }
        
        /// <summary>
        /// The DgDiv value label. Its CSS class is "button", where the other grids use "button2".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control46() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.__control46 = __ctrl;
            __ctrl.ID = "Textbutton8";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            // CommandName and NAME are added to the Attributes collection, so they are rendered as
            // plain attributes on the label's element. The grid does not treat them as a command.
            __ctrl.Attributes["CommandName"] = "SelectItem";
            __ctrl.Attributes["NAME"] = "Textbutton1";
            this.__BuildControl__control47();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control47);
            return __ctrl;
        }
        
        private void __BuildControl__control45(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control46();
            __parser.AddParsedSubObject(this.__control46);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control48(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control49(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The second DgDiv column, with the header "项目" ("item"). Each row shows the Value field
        /// through the label built by __BuildControl__control45.
        /// </summary>
        private void __BuildControl__control44() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control44 = __ctrl;
            __ctrl.HeaderText = "项目";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control45));
            this.__BuildControl__control48(__ctrl.HeaderStyle);
            this.__BuildControl__control49(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// In DgDiv the bound Text column comes first and the templated Value column second.
        /// </summary>
        private void __BuildControl__control40(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control41();
            __ctrl.Add(this.__control41);
            this.__BuildControl__control44();
            __ctrl.Add(this.__control44);
        }
        
        /// <summary>
        /// DgDiv is placed at left 0px and top 36px and is 368px wide, so it spans 0 to 368px. That
        /// leaves an 8px gap before DgVal starts at 376px.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgDiv() {
            System.Web.UI.WebControls.DataGrid __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgDiv = __ctrl;
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ID = "DgDiv";
            __ctrl.AutoGenerateColumns = false;
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 107; LEFT: 0px; POSITION: absolute; TOP: 36px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("368px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control36(__ctrl.SelectedItemStyle);
            this.__BuildControl__control37(__ctrl.EditItemStyle);
            this.__BuildControl__control38(__ctrl.ItemStyle);
            this.__BuildControl__control39(__ctrl.HeaderStyle);
            this.__BuildControl__control40(__ctrl.Columns);
            return __ctrl;
        }
        
        private void __BuildControl__control50(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control51(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control52(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control53(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Built with two static slots and one data-bound slot. When rendered, static slot 0 comes
        /// first, then the bound Text, then static slot 1.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control57() {
            System.Web.UI.DataBoundLiteralControl __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            this.__control57 = __ctrl;
            __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t<asp:Label>\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            __ctrl.SetStaticString(1, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t</asp:Label>\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control57);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the single data-bound slot of the DgVal literal with the row item's Text field.
        /// </summary>
        public void __DataBind__control57(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl Target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(Target.BindingContainer));
            Target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Text")));
        }
        
        /// <summary>
        /// DgVal's value template adds just one literal per row and no wrapping label or whitespace
        /// literals, unlike the other templates.
        /// </summary>
        private void __BuildControl__control56(System.Web.UI.Control __ctrl) {
            this.__BuildControl__control57();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control57);
        }
        
        private void __BuildControl__control58(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control59(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The first DgVal column, with the header "值" ("value"). Its header is 150px wide, and
        /// each row shows the item's Text field.
        /// </summary>
        private void __BuildControl__control55() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control55 = __ctrl;
            __ctrl.HeaderText = "值";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control56));
            this.__BuildControl__control58(__ctrl.HeaderStyle);
            this.__BuildControl__control59(__ctrl.ItemStyle);
        }
        
        private System.Web.UI.Control __BuildControl__control63() {
            System.Web.UI.DataBoundLiteralControl __ctrl = new System.Web.UI.DataBoundLiteralControl(1, 1);
            this.__control63 = __ctrl;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control63);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the row item's Value field into the DgVal label literal, in the same way
        /// __DataBind__control47 does for DgDiv.
        /// </summary>
        public void __DataBind__control63(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl Target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(Target.BindingContainer));
            Target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Value")));
        }
        
        /// <summary>
        /// Each DgVal row label gets ID "Label2". Its CommandName and NAME attributes match those
        /// on the DgDiv labels.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control62() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.__control62 = __ctrl;
            __ctrl.ID = "Label2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.Attributes["CommandName"] = "SelectItem";
            __ctrl.Attributes["NAME"] = "Textbutton1";
            this.__BuildControl__control63();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control63);
            return __ctrl;
        }
        
        private void __BuildControl__control61(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control62();
            __parser.AddParsedSubObject(this.__control62);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control64(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control65(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The second DgVal column, with the header "项目" ("item"). It shows the item's Value field.
        /// </summary>
        private void __BuildControl__control60() {
            System.Web.UI.WebControls.TemplateColumn __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control60 = __ctrl;
            __ctrl.HeaderText = "项目";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control61));
            this.__BuildControl__control64(__ctrl.HeaderStyle);
            this.__BuildControl__control65(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// The column order is reversed compared with DgDiv: DgVal lists the value (Text) column
        /// first and the item (Value) column second.
        /// </summary>
        private void __BuildControl__control54(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control55();
            __ctrl.Add(this.__control55);
            this.__BuildControl__control60();
            __ctrl.Add(this.__control60);
        }
        
        /// <summary>
        /// DgVal is placed at left 376px and is 349px wide, so it ends at 725px (376 + 349). That
        /// fits inside PnlParameter's 740px width.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgVal() {
            System.Web.UI.WebControls.DataGrid __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgVal = __ctrl;
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ID = "DgVal";
            __ctrl.AutoGenerateColumns = false;
            // DgVal is the only grid here that sets CellSpacing explicitly, to zero.
            __ctrl.CellSpacing = 0;
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 109; LEFT: 376px; POSITION: absolute; TOP: 36px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("349px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = true;
            this.__BuildControl__control50(__ctrl.SelectedItemStyle);
            this.__BuildControl__control51(__ctrl.EditItemStyle);
            this.__BuildControl__control52(__ctrl.ItemStyle);
            this.__BuildControl__control53(__ctrl.HeaderStyle);
            this.__BuildControl__control54(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// A 572px label at left 48px, which starts right where the 48px-wide caption div at left
        /// 0px ends. Both sit at top 12px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblParam() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            this.LblParam = __ctrl;
            __ctrl.ID = "LblParam";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 110; LEFT: 48px; POSITION: absolute; TOP: 12px";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("572px", System.Globalization.CultureInfo.InvariantCulture);
            // Like the attributes on the row labels, this is rendered as a plain HTML attribute
            // and does not set any data-binding property of the label.
            __ctrl.Attributes["DataValueField"] = "ID";
            return __ctrl;
        }
        
        /// <summary>
        /// A 740px panel that starts hidden. It holds DgDiv, DgVal, LblParam and a caption div, all
        /// absolutely positioned within the panel's relative position.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlParameter() {
            System.Web.UI.WebControls.Panel __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlParameter = __ctrl;
            __ctrl.ID = "PnlParameter";
            __ctrl.Attributes.CssStyle.Value = "Z-INDEX: 110; POSITION: relative";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("740px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = false;
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlDgDiv();
            __parser.AddParsedSubObject(this.DgDiv);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlDgVal();
            __parser.AddParsedSubObject(this.DgVal);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlLblParam();
            __parser.AddParsedSubObject(this.LblParam);
            // A static caption, meaning "standard table:". It is right-aligned in a 48px box
            // placed just to the left of LblParam.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <DIV \r\n            style=\"DISPLAY: inline; FONT-SIZE: x-small; Z-INDEX: 111; " +
                        "LEFT: 0px; WIDTH: 48px; POSITION: absolute; TOP: 12px; HEIGHT: 16px; TEXT-ALIGN:" +
                        " right\" \r\n            ms_positioning=\"FlowLayout\">标准表:</DIV>"));
            return __ctrl;
        }
        
        /// <summary>
        /// The content panel for the second tab. It starts hidden, so on the first render only
        /// PnlCommon's grid shows under the tab strip unless Visible is changed later.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlCondition() {
            System.Web.UI.WebControls.Panel __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlCondition = __ctrl;
            __ctrl.ID = "PnlCondition";
            __ctrl.Attributes.CssStyle.Value = "POSITION: relative";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "WebTabContentPanel";
            __ctrl.Visible = false;
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The panel's content is a two-row table. The first row (105px high) holds
            // DdlCondition and LblItemCondition, and the second row holds PnlFormula and
            // PnlParameter in the same cell.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <TABLE width=\"100%\">\r\n        <TR height=112>\r\n          <TD style=\"" +
                        "HEIGHT: 105px\">\r\n            <DIV style=\"WIDTH: 100%\">\r\n"));
            this.__BuildControlDdlCondition();
            __parser.AddParsedSubObject(this.DdlCondition);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlLblItemCondition();
            __parser.AddParsedSubObject(this.LblItemCondition);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV></TD></TR>\r\n        <TR>\r\n          <TD>\r\n"));
            this.__BuildControlPnlFormula();
            __parser.AddParsedSubObject(this.PnlFormula);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlPnlParameter();
            __parser.AddParsedSubObject(this.PnlParameter);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD></TR></TABLE>"));
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the form and its whole layout table. Children are added in document order, and
        /// that order is the order in which they render.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            // Posting the form carries view state and drop-down selections back with each
            // auto-postback and each button click.
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlExpressionEditor1();
            __parser.AddParsedSubObject(this.ExpressionEditor1);
            // The outer table fills the page. Its first cell spans four rows and holds the runtime
            // info module, and the remaining rows hold controls, descriptions, tabs and panels, in
            // that order.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<TABLE id=Table1 style=\"Z-INDEX: 110; LEFT: 0px; POSITION: absolute; TOP: 0" +
                        "px\" height=\"100%\" cellSpacing=0 cellPadding=0 width=\"100%\" border=0>\r\n  <TR>\r\n  " +
                        "  <TD height=78 rowSpan=4 width=\"1px\">\r\n    \t<span style=\"WIDTH:120px;HEIGHT:1" +
                        "00%\">\r\n\t\t\t"));
            this.__BuildControlRuntimeInfoModule1();
            __parser.AddParsedSubObject(this.RuntimeInfoModule1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</span>\r\n    </TD>\r\n\t\t<TD style=\"HEIGHT: 24px\" colSpan=2>"));
            this.__BuildControlDdlExtInfo();
            __parser.AddParsedSubObject(this.DdlExtInfo);
            this.__BuildControlDdlSavedModi();
            __parser.AddParsedSubObject(this.DdlSavedModi);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            this.__BuildControlBtnExecute();
            __parser.AddParsedSubObject(this.BtnExecute);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</TD>\r\n  </tr>\t\r\n  <TR>\r\n    <TD height=78>\r\n      <DIV class=Text" +
                        "StyleRight style=\"WIDTH: 100%; POSITION: relative; HEIGHT: 76px\" ms_positioning" +
                        "=\"GridLayout\">\r\n\t\t"));
            this.__BuildControlLblCondition();
            __parser.AddParsedSubObject(this.LblCondition);
            // Emits the first 404 characters of the registered string resource, between
            // LblCondition and LblEtype.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 404, false));
            this.__BuildControlLblEtype();
            __parser.AddParsedSubObject(this.LblEtype);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            this.__BuildControlTxtDesc();
            __parser.AddParsedSubObject(this.TxtDesc);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<DIV style=\"DISPLAY: inline; FONT-SIZE: 11pt; Z-INDEX: 105; LEFT: 24px" +
                        "; WIDTH: 70px; POSITION: absolute; TOP: 8px; HEIGHT: 15px; TEXT-ALIGN: right\" ms" +
                        "_positioning=\"FlowLayout\">说明:</DIV>\r\n\t\t\t"));
            this.__BuildControlModalDialog1();
            __parser.AddParsedSubObject(this.ModalDialog1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t  </DIV>\r\n\t</TD>\r\n  </TR>\r\n  <TR style=\"HEIGHT: 22px\">\r\n    <TD style=\"" +
                        "PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-TOP: 3px; HEIGHT: 2px; PADDING-BUT" +
                        "TOM: 0px\" vAlign=bottom>\r\n\t\t"));
            this.__BuildControlWebTab1();
            __parser.AddParsedSubObject(this.WebTab1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</TD>\r\n  </TR>\r\n  <tr>\r\n    <td style=\"PADDING-RIGHT: 3px; PADDING-L" +
                        "EFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\" >\r\n\t\t"));
            // Both tab panels are added to the same cell. Which one the user sees depends only on
            // their Visible settings.
            this.__BuildControlPnlCommon();
            __parser.AddParsedSubObject(this.PnlCommon);
            this.__BuildControlPnlCondition();
            __parser.AddParsedSubObject(this.PnlCondition);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD></TR></TABLE>"));
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the page itself, in order: a resource-based literal, then the form, then the
        /// closing body and html tags.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Emits characters 404 through 962 of the string resource (559 characters starting at
            // offset 404). Together with the earlier 404-character block, this covers all 963
            // characters registered in FrameworkInitialize.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(404, 559, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            // Closes the body and html elements after the form.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// Runs during page setup. It must register the string resource before building the tree,
        /// because both resource-based literals read from it while the tree is built.
        /// </summary>
        protected override void FrameworkInitialize() {
            // The 963 passed here equals 404 + 559, the combined length of the two resource slices
            // read during the build.
            this.SetStringResourcePointer(ASPX.datamodi.extpropbatcheditdisplayform_aspx.__stringResource, 963);
            this.__BuildControlTree(this);
            // Gives this instance the shared list of files built in the constructor.
            this.FileDependencies = ASPX.datamodi.extpropbatcheditdisplayform_aspx.__fileDependencies;
            // With this set, view state sent back on postback must carry a valid message
            // authentication code, or the page rejects it.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed hash for this page type. Every instance reports the same value.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1455176504;
        }
        
        /// <summary>
        /// Static and shared by all instances. It stays false only until the first constructor
        /// fills the string resource and the dependency list.
        /// </summary>
        private static bool __initialized = false;
    }
}
