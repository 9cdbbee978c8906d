/*
 * Builds the control tree of a page for editing a named, categorized parameter table, on top of
 * the ParamDefine base class, which owns the named controls and the pg member read here.
 * FrameworkInitialize points the page at its shared string resource and then calls
 * __BuildControlTree, which builds Form1. Form1 holds a toolbar of image buttons, the name and
 * category text boxes with a required-field check, two DataGrids (DgDiv and DgVal) whose template
 * columns are rebuilt per row through CompiledTemplateBuilder delegates, and a hidden user
 * control. The first constructed instance fills the static resource and dependency data, and later
 * instances reuse it. Text boxes and grid cells get their values only when data binding runs,
 * through the __DataBind handlers.
 */
namespace ASPX.rule.param {
    using System;
    using System.Collections;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using WebApp.Web.Compilation.Runtime;
    
    
    /// <summary>
    /// Page class that extends ParamDefine and implements IRequiresSessionState, so ASP.NET gives
    /// each request read-write access to session state. The inherited fields such as BtnSave,
    /// TxtName, DgDiv and DgVal are assigned here while the tree is built, so code in the base
    /// class can use them only after FrameworkInitialize has run.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class paramdefine_aspx : global::Salary.Web.Rule.Param.ParamDefine, global::System.Web.SessionState.IRequiresSessionState {
        
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// Holds the name label of the DgDiv item template. Like every template-built field below,
        /// it is reassigned each time a row is instantiated, so after binding it refers only to the
        /// label of the last row built, not to all of them.
        /// </summary>
        private System.Web.UI.WebControls.Label __control10;
        
        private System.Web.UI.WebControls.TableItemStyle __control11;
        
        private System.Web.UI.WebControls.TableItemStyle __control12;
        
        /// <summary>
        /// Name column of DgDiv, stored by __BuildControl__control7 so that
        /// __BuildControl__control6 can add it to the grid's column collection right after building
        /// it.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control7;
        
        private global::Fetch.WebControls.TextButton __control15;
        
        private global::Fetch.WebControls.TextButton __control17;
        
        private global::Fetch.WebControls.TextButton __control18;
        
        private System.Web.UI.WebControls.TableItemStyle __control19;
        
        private System.Web.UI.WebControls.TableItemStyle __control20;
        
        private System.Web.UI.WebControls.TemplateColumn __control13;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        private System.Web.UI.WebControls.TableItemStyle __control21;
        
        private System.Web.UI.WebControls.TableItemStyle __control22;
        
        private System.Web.UI.WebControls.TableItemStyle __control23;
        
        private System.Web.UI.WebControls.TableItemStyle __control24;
        
        private System.Web.UI.WebControls.Label __control28;
        
        private System.Web.UI.WebControls.TextBox __control30;
        
        private System.Web.UI.WebControls.TableItemStyle __control31;
        
        private System.Web.UI.WebControls.TableItemStyle __control32;
        
        private System.Web.UI.WebControls.TemplateColumn __control26;
        
        private System.Web.UI.WebControls.Label __control35;
        
        private System.Web.UI.WebControls.DropDownList __control37;
        
        private System.Web.UI.WebControls.TableItemStyle __control38;
        
        private System.Web.UI.WebControls.TableItemStyle __control39;
        
        private System.Web.UI.WebControls.TemplateColumn __control33;
        
        private System.Web.UI.WebControls.Label __control42;
        
        private System.Web.UI.WebControls.TextBox __control44;
        
        private System.Web.UI.WebControls.TableItemStyle __control45;
        
        private System.Web.UI.WebControls.TableItemStyle __control46;
        
        private System.Web.UI.WebControls.TemplateColumn __control40;
        
        private global::Fetch.WebControls.TextButton __control49;
        
        private global::Fetch.WebControls.TextButton __control51;
        
        private global::Fetch.WebControls.TextButton __control52;
        
        private global::Fetch.WebControls.TextButton __control54;
        
        private global::Fetch.WebControls.TextButton __control55;
        
        private System.Web.UI.WebControls.TableItemStyle __control56;
        
        private System.Web.UI.WebControls.TableItemStyle __control57;
        
        private System.Web.UI.WebControls.TemplateColumn __control47;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control25;
        
        /// <summary>
        /// Server form that contains the whole editable UI; it is assigned by __BuildControlForm1
        /// and added to the page by __BuildControlTree.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Page text shared by all instances. It is read once in the constructor and handed to the
        /// base class through SetStringResourcePointer, so the resource-based literals can take
        /// their markup from it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Files and assemblies the page depends on. The list is filled once in the constructor and
        /// assigned to FileDependencies on every request in FrameworkInitialize.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// The static block runs only while __initialized is false, which normally means for the
        /// first instance. The flag is set after both static fields are filled, so an instance that
        /// sees true finds them assigned. Every instance, first or not, then raises the request's
        /// script timeout.
        /// </summary>
        public paramdefine_aspx() {
            if ((global::ASPX.rule.param.paramdefine_aspx.__initialized == false)) {
                global::ASPX.rule.param.paramdefine_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.rule.param.paramdefine_aspx), 3771, 236);
                // Five entries go into the dependency list: the page markup, two user-control
                // files and two assemblies that provide the toolbar controls and the base class.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Rule\\Param\\ParamDivListModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\SelectItems.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Rule\\Param\\ParamDefine.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                global::ASPX.rule.param.paramdefine_aspx.__fileDependencies = dependencies;
                global::ASPX.rule.param.paramdefine_aspx.__initialized = true;
            }
            // ScriptTimeout is counted in seconds, so 30000000 allows about 347 days (30000000 /
            // 86400 ≈ 347.2) before the request is aborted. In effect, long-running work on this
            // page is never cut off by the timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off wiring of Page_Load-style methods by name, so page event
        /// handlers run only if code attaches them explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Reports Rule/Param, passed through RuntimeUtils.GetFullVirtualPath, as the page's
        /// directory. ASP.NET resolves relative URLs and control paths against this value, so
        /// moving the page means changing this path.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule/Param");
            }
        }
        
        /// <summary>
        /// Each toolbar builder creates one control, stores it in the inherited field of the same
        /// name before setting its properties, and returns it. __BuildControlForm1 calls the
        /// builders in toolbar order and adds the stored field to the form.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation1() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation1 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Save button with the same caption in Text and ToolTip. No event handler is attached in
        /// this class, so click handling has to be wired elsewhere.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSave() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnSave = @__ctrl;
            @__ctrl.ID = "BtnSave";
            @__ctrl.Text = "保存";
            @__ctrl.ImageUrl = "/images/save.png";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ToolTip = "保存";
            return @__ctrl;
        }
        
        /// <summary>
        /// Save As is the only toolbar button built as a plain ImageButton. It shows an image and a
        /// tooltip but no text.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSaveAs() {
            global::Fetch.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageButton();
            this.BtnSaveAs = @__ctrl;
            @__ctrl.ID = "BtnSaveAs";
            @__ctrl.ImageUrl = "/images/saveas.png";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ToolTip = "另存为";
            return @__ctrl;
        }
        
        /// <summary>
        /// New button; like Save and Delete, it is an ImageTextButton whose Text and ToolTip match.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnNew() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnNew = @__ctrl;
            @__ctrl.ID = "BtnNew";
            @__ctrl.ImageUrl = "/images/new.gif";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ToolTip = "新建";
            @__ctrl.Text = "新建";
            return @__ctrl;
        }
        
        /// <summary>
        /// Delete button for the whole parameter table, separate from the per-row Delete buttons
        /// inside the grids.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDelete() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnDelete = @__ctrl;
            @__ctrl.ID = "BtnDelete";
            @__ctrl.ImageUrl = "/images/delete2.gif";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ToolTip = "删除";
            @__ctrl.Text = "删除";
            return @__ctrl;
        }
        
        /// <summary>
        /// Separators carry only an ID. Their place in the toolbar comes entirely from the order of
        /// the AddParsedSubObject calls in __BuildControlForm1.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation2() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Has text but no ToolTip, unlike the Save, New and Delete buttons.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDivList() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnDivList = @__ctrl;
            @__ctrl.ID = "BtnDivList";
            @__ctrl.ImageUrl = "/images/export.gif";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "参数表列表";
            return @__ctrl;
        }
        
        /// <summary>
        /// Last separator, which closes the toolbar before the resource-based markup that follows
        /// it.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation3() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation3 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Placed absolutely by its inline style. Its DataBinding hook fills the text from pg.Name
        /// only when DataBind reaches this control. On a postback with no data binding, the box
        /// keeps the posted value or its view-state value.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtName = @__ctrl;
            @__ctrl.ID = "TxtName";
            @__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 91px; POSITION: absolute; TOP: 40px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", new System.Globalization.CultureInfo(""));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("264px", new System.Globalization.CultureInfo(""));
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", new System.Globalization.CultureInfo(""));
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBindTxtName);
            return @__ctrl;
        }
        
        /// <summary>
        /// Replaces the text box's text with pg.Name. Convert.ToString turns a null Name into an
        /// empty string, but a null pg throws NullReferenceException while binding.
        /// </summary>
        public void __DataBindTxtName(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            object Container = target.BindingContainer;
            target.Text = System.Convert.ToString(this.pg.Name);
        }
        
        /// <summary>
        /// Finds its target by the ID TxtName, so renaming that text box means changing
        /// ControlToValidate as well. Validation fails when the box is empty or holds only
        /// whitespace, and the ErrorMessage then appears at this validator's absolute position, 7px
        /// right of the box's end (91 + 264 = 355, against LEFT 362).
        /// </summary>
        private System.Web.UI.Control __BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator1 = @__ctrl;
            @__ctrl.ID = "RequiredFieldValidator1";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 362px; POSITION: absolute; TOP: 44px";
            @__ctrl.ErrorMessage = "参数表名称是必须的";
            @__ctrl.ControlToValidate = "TxtName";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same size and font as TxtName, placed 32px lower (TOP 72px against 40px). No validator
        /// points at it, so an empty category is accepted.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtCategory() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtCategory = @__ctrl;
            @__ctrl.ID = "TxtCategory";
            @__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 91px; POSITION: absolute; TOP: 72px";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", new System.Globalization.CultureInfo(""));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("264px", new System.Globalization.CultureInfo(""));
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", new System.Globalization.CultureInfo(""));
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBindTxtCategory);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the category box from pg.Category, with the same null handling as
        /// __DataBindTxtName.
        /// </summary>
        public void __DataBindTxtCategory(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            object Container = target.BindingContainer;
            target.Text = System.Convert.ToString(this.pg.Category);
        }
        
        /// <summary>
        /// The four style builders for DgDiv set the grid-wide selected, edit, item and header
        /// styles. The template columns below then apply their own HeaderStyle and ItemStyle on top
        /// of these for each column.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", new System.Globalization.CultureInfo(""));
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Header template of DgDiv's name column: a single literal with the caption and no bound
        /// controls, so the header needs no data item.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t标题名称\r\n\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Creates the name label for one DgDiv row. It has no ID, so the framework assigns one
        /// inside each row's naming container.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control10() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.__control10 = @__ctrl;
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control10);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the Name property of the row's data item. The cast requires the label's binding
        /// container to be a DataGridItem, otherwise it throws InvalidCastException.
        /// DataBinder.Eval follows the dotted path by reflection, so a data item without a Name
        /// property throws HttpException at bind time, and a null Name renders as empty text.
        /// </summary>
        public void __DataBind__control10(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target;
            System.Web.UI.WebControls.DataGridItem Container;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Name"));
        }
        
        /// <summary>
        /// Item template of the name column. It builds a new label for every row the grid creates,
        /// between whitespace literals, and adds it to that row's cell.
        /// </summary>
        private void __BuildControl__control9(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control10();
            _parser.AddParsedSubObject(this.__control10);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header cell of the name column: TableHeader class, vertically centered.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Item cells of the name column do not wrap, so a long name widens the column instead of
        /// breaking onto several lines.
        /// </summary>
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Wrap = false;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Name column of DgDiv. The templates are wrapped in CompiledTemplateBuilder, whose
        /// InstantiateIn calls the given method with the target cell. The build methods therefore
        /// run once for each header or row the grid creates, not once per page.
        /// </summary>
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = @__ctrl;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control9));
            this.__BuildControl__control11(@__ctrl.HeaderStyle);
            this.__BuildControl__control12(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Header Add button of DgDiv, stretched to the full cell width. Add is not one of the
        /// DataGrid's built-in command names, so a click raises only ItemCommand, with CommandName
        /// Add.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control15() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control15 = @__ctrl;
            @__ctrl.ID = "TextButton6";
            @__ctrl.CssClass = "buttonInTableHeader";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", new System.Globalization.CultureInfo(""));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", new System.Globalization.CultureInfo(""));
            @__ctrl.CommandName = "Add";
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("增加"));
            return @__ctrl;
        }
        
        private void __BuildControl__control14(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control15();
            _parser.AddParsedSubObject(this.__control15);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Per-row Update button of DgDiv. Its caption is a single character drawn in the Wingdings
        /// 2 font set by the inline style, so the glyph shown depends on that font being available
        /// in the browser. Update raises UpdateCommand as well as ItemCommand, even though the row
        /// is not in edit mode.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control17() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control17 = @__ctrl;
            @__ctrl.ID = "TextButton7";
            @__ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", new System.Globalization.CultureInfo(""));
            @__ctrl.CommandName = "Update";
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("#"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Per-row Delete button, styled the same way. A click raises DeleteCommand and ItemCommand
        /// for the row it sits in.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control18() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control18 = @__ctrl;
            @__ctrl.ID = "TextButton8";
            @__ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", new System.Globalization.CultureInfo(""));
            @__ctrl.CommandName = "Delete";
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template of DgDiv's command column: Update, then Delete. Both keep the same ID in
        /// every row, which works because each DataGridItem is its own naming container.
        /// </summary>
        private void __BuildControl__control16(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control17();
            _parser.AddParsedSubObject(this.__control17);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control18();
            _parser.AddParsedSubObject(this.__control18);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header of the command column: fixed 70px width, centered both ways.
        /// </summary>
        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("70px", new System.Globalization.CultureInfo(""));
            __ctrl.CssClass = "TableHeader";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Item cells are centered to match the header, so the two glyph buttons sit in the middle
        /// of the 70px column.
        /// </summary>
        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Command column of DgDiv: the header holds the Add button and each item holds Update and
        /// Delete. No EditItemTemplate is set, so a row put into edit mode falls back to the item
        /// template.
        /// </summary>
        private void __BuildControl__control13() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control13 = @__ctrl;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control14));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control16));
            this.__BuildControl__control19(@__ctrl.HeaderStyle);
            this.__BuildControl__control20(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Adds the two DgDiv columns in display order: the name column first, the command column
        /// second.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control13();
            __ctrl.Add(this.__control13);
        }
        
        /// <summary>
        /// AutoGenerateColumns is off, so only the two template columns appear, and the data items
        /// need a Name property for the label to bind. The grid-wide styles are set before the
        /// columns are added.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgDiv() {
            System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgDiv = @__ctrl;
            @__ctrl.ID = "DgDiv";
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", new System.Globalization.CultureInfo(""));
            @__ctrl.CellPadding = 2;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", new System.Globalization.CultureInfo(""));
            @__ctrl.AutoGenerateColumns = false;
            this.__BuildControl__control2(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(@__ctrl.EditItemStyle);
            this.__BuildControl__control4(@__ctrl.ItemStyle);
            this.__BuildControl__control5(@__ctrl.HeaderStyle);
            this.__BuildControl__control6(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// DgVal's grid-wide styles repeat DgDiv's: SelectItem for selected rows, 10pt text for
        /// edit rows, TableItem for items and TableHeader for the header.
        /// </summary>
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", new System.Globalization.CultureInfo(""));
        }
        
        private void __BuildControl__control23(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control24(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Read-mode label of the value-name column. It binds DataItem.Name like DgDiv's label, but
        /// has an ID and a fixed 96px width matching its edit-mode text box.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control28() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.__control28 = @__ctrl;
            @__ctrl.ID = "Label3";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", new System.Globalization.CultureInfo(""));
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control28);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same binding as __DataBind__control10: the row's Name property converted to text, with a
        /// null value shown as empty.
        /// </summary>
        public void __DataBind__control28(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target;
            System.Web.UI.WebControls.DataGridItem Container;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Name"));
        }
        
        private void __BuildControl__control27(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control28();
            _parser.AddParsedSubObject(this.__control28);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit-mode text box of the value-name column, 96px wide. Its DataBinding handler fills it
        /// with the current Name.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control30() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.__control30 = @__ctrl;
            @__ctrl.ID = "TextBox3";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("96px", new System.Globalization.CultureInfo(""));
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control30);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the edit box with the row's current Name. Whatever the user types comes back with
        /// the postback, but a later DataBind on this row overwrites it with the item's Name again.
        /// </summary>
        public void __DataBind__control30(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            System.Web.UI.WebControls.DataGridItem Container;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Name"));
        }
        
        /// <summary>
        /// Edit template of the value-name column. It is instantiated only for the row whose index
        /// equals DgVal's EditItemIndex; every other row uses the item template.
        /// </summary>
        private void __BuildControl__control29(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control30();
            _parser.AddParsedSubObject(this.__control30);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control31(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control32(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Value-name column. It uses HeaderText instead of a header template, so the header is
        /// plain text. The item template shows a label and the edit template a text box, both bound
        /// to Name.
        /// </summary>
        private void __BuildControl__control26() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control26 = @__ctrl;
            @__ctrl.HeaderText = "值项目名称";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control27));
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control29));
            this.__BuildControl__control31(@__ctrl.HeaderStyle);
            this.__BuildControl__control32(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Read-mode label of the data-type column, 60px wide.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control35() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.__control35 = @__ctrl;
            @__ctrl.ID = "Label2";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", new System.Globalization.CultureInfo(""));
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control35);
            return @__ctrl;
        }
        
        /// <summary>
        /// Displays DataType.FullNameInZH of the row's item. The edit drop-down uses the same
        /// property as its DataTextField, so a row shows the same caption in both modes.
        /// </summary>
        public void __DataBind__control35(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target;
            System.Web.UI.WebControls.DataGridItem Container;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.DataType.FullNameInZH"));
        }
        
        private void __BuildControl__control34(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control35();
            _parser.AddParsedSubObject(this.__control35);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit-mode drop-down of supported types. Each item shows FullNameInZH and posts ShortName
        /// as its value.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control37() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.__control37 = @__ctrl;
            @__ctrl.ID = "DropDownList1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", new System.Globalization.CultureInfo(""));
            @__ctrl.DataTextField = "FullNameInZH";
            @__ctrl.DataValueField = "ShortName";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control37);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs from the list's OnDataBinding before the list loads its items, so assigning
        /// DataSource here still takes effect. The SelectedValue set first is held by the list and
        /// applied once the items from SupportedTypeCollection.List are loaded. If the row's
        /// DataType.ShortName matches no item value, the list throws ArgumentOutOfRangeException at
        /// that point.
        /// </summary>
        public void __DataBind__control37(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DropDownList target;
            System.Web.UI.WebControls.DataGridItem Container;
            target = ((System.Web.UI.WebControls.DropDownList)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.SelectedValue = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.DataType.ShortName"));
            target.DataSource = Salary.Common.Field.SupportedTypeCollection.List;
        }
        
        /// <summary>
        /// Edit template of the data-type column: the drop-down between whitespace literals,
        /// rebuilt for the row being edited.
        /// </summary>
        private void __BuildControl__control36(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control37();
            _parser.AddParsedSubObject(this.__control37);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header of the data-type column: 60px wide, matching the label and drop-down widths.
        /// </summary>
        private void __BuildControl__control38(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", new System.Globalization.CultureInfo(""));
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control39(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Data-type column. In read mode it shows the type's caption; in edit mode it lets the
        /// user pick another supported type.
        /// </summary>
        private void __BuildControl__control33() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control33 = @__ctrl;
            @__ctrl.HeaderText = "数据类型";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control34));
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control36));
            this.__BuildControl__control38(@__ctrl.HeaderStyle);
            this.__BuildControl__control39(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Read-mode label of the length column, 60px wide. Unlike the name and type labels, it has
        /// no ID.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control42() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.__control42 = @__ctrl;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", new System.Globalization.CultureInfo(""));
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control42);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows DataItem.Len converted to text; for example, a numeric Len of 20 renders as "20",
        /// and a null Len renders as empty.
        /// </summary>
        public void __DataBind__control42(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target;
            System.Web.UI.WebControls.DataGridItem Container;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Len"));
        }
        
        private void __BuildControl__control41(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control42();
            _parser.AddParsedSubObject(this.__control42);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit-mode text box for the length, 60px wide and also without an ID.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control44() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.__control44 = @__ctrl;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", new System.Globalization.CultureInfo(""));
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control44);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the length box with the current Len. The edited text comes back as a string and is
        /// not parsed in this class.
        /// </summary>
        public void __DataBind__control44(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            System.Web.UI.WebControls.DataGridItem Container;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Len"));
        }
        
        /// <summary>
        /// Edit template of the length column, instantiated only for the row being edited.
        /// </summary>
        private void __BuildControl__control43(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control44();
            _parser.AddParsedSubObject(this.__control44);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header of the length column, with a 35px width set on the header style.
        /// </summary>
        private void __BuildControl__control45(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("35px", new System.Globalization.CultureInfo(""));
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control46(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Length column, with a label in read mode and a text box in edit mode, both bound to Len.
        /// </summary>
        private void __BuildControl__control40() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control40 = @__ctrl;
            @__ctrl.HeaderText = "长度";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control41));
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control43));
            this.__BuildControl__control45(@__ctrl.HeaderStyle);
            this.__BuildControl__control46(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Header Add button of DgVal. Like DgDiv's, it has the non-built-in command Add, so a
        /// click raises only ItemCommand.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control49() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control49 = @__ctrl;
            @__ctrl.ID = "TextButton5";
            @__ctrl.CssClass = "buttonInTableHeader";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", new System.Globalization.CultureInfo(""));
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", new System.Globalization.CultureInfo(""));
            @__ctrl.CommandName = "Add";
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("增加"));
            return @__ctrl;
        }
        
        private void __BuildControl__control48(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control49();
            _parser.AddParsedSubObject(this.__control49);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Per-row Edit button. It raises EditCommand, but a row switches to its edit templates
        /// only after a handler sets DgVal.EditItemIndex to that row and rebinds the grid.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control51() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control51 = @__ctrl;
            @__ctrl.ID = "Textbutton3";
            @__ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", new System.Globalization.CultureInfo(""));
            @__ctrl.CommandName = "Edit";
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("#"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Per-row Delete button of DgVal. It raises DeleteCommand and ItemCommand for its row.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control52() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control52 = @__ctrl;
            @__ctrl.ID = "Textbutton4";
            @__ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", new System.Globalization.CultureInfo(""));
            @__ctrl.CommandName = "Delete";
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template of DgVal's command column: Edit, then Delete, with the same IDs repeated
        /// in each row's naming container.
        /// </summary>
        private void __BuildControl__control50(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control51();
            _parser.AddParsedSubObject(this.__control51);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control52();
            _parser.AddParsedSubObject(this.__control52);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit-mode Update button. It raises UpdateCommand for the row being edited.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control54() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control54 = @__ctrl;
            @__ctrl.ID = "TextButton2";
            @__ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", new System.Globalization.CultureInfo(""));
            @__ctrl.CommandName = "Update";
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Edit-mode Cancel button. It raises CancelCommand; leaving edit mode still needs a
        /// handler to reset EditItemIndex and rebind the grid.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control55() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control55 = @__ctrl;
            @__ctrl.ID = "TextButton1";
            @__ctrl.Attributes["style"] = "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center";
            @__ctrl.CssClass = "button";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", new System.Globalization.CultureInfo(""));
            @__ctrl.CommandName = "Cancel";
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Edit template of the command column: Update, then Cancel, shown only in the row being
        /// edited.
        /// </summary>
        private void __BuildControl__control53(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control54();
            _parser.AddParsedSubObject(this.__control54);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control55();
            _parser.AddParsedSubObject(this.__control55);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header of DgVal's command column: fixed 70px width, centered both ways, the same as
        /// DgDiv's command header.
        /// </summary>
        private void __BuildControl__control56(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("70px", new System.Globalization.CultureInfo(""));
            __ctrl.CssClass = "TableHeader";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Item cells are centered so the glyph buttons line up under the header.
        /// </summary>
        private void __BuildControl__control57(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// DgVal's command column is the only column with all three templates: the header has Add,
        /// items have Edit and Delete, and the edit row has Update and Cancel. EditItemIndex
        /// decides which row template each row gets.
        /// </summary>
        private void __BuildControl__control47() {
            System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control47 = @__ctrl;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control48));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control50));
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control53));
            this.__BuildControl__control56(@__ctrl.HeaderStyle);
            this.__BuildControl__control57(@__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Adds DgVal's four columns in display order: value name, data type, length, commands.
        /// </summary>
        private void __BuildControl__control25(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control26();
            __ctrl.Add(this.__control26);
            this.__BuildControl__control33();
            __ctrl.Add(this.__control33);
            this.__BuildControl__control40();
            __ctrl.Add(this.__control40);
            this.__BuildControl__control47();
            __ctrl.Add(this.__control47);
        }
        
        /// <summary>
        /// AutoGenerateColumns is off, so only the four template columns appear. The data items
        /// need Name, DataType (with FullNameInZH and ShortName) and Len for all cells to bind.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgVal() {
            System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgVal = @__ctrl;
            @__ctrl.ID = "DgVal";
            @__ctrl.Attributes["style"] = "Z-INDEX: 104";
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", new System.Globalization.CultureInfo(""));
            @__ctrl.CellPadding = 2;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", new System.Globalization.CultureInfo(""));
            @__ctrl.AutoGenerateColumns = false;
            this.__BuildControl__control21(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control22(@__ctrl.EditItemStyle);
            this.__BuildControl__control23(@__ctrl.ItemStyle);
            this.__BuildControl__control24(@__ctrl.HeaderStyle);
            this.__BuildControl__control25(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl runs right after the instance is stored and before its
        /// properties are set. This attaches the user control to this page and builds its content
        /// before ZIndex and Visible are applied. It starts hidden, so it renders nothing until
        /// code sets Visible to true.
        /// </summary>
        private System.Web.UI.Control __BuildControlParamDivListModule1() {
            global::ASPX.rule.param.paramdivlistmodule_ascx @__ctrl;
            @__ctrl = new global::ASPX.rule.param.paramdivlistmodule_ascx();
            this.ParamDivListModule1 = @__ctrl;
            this.ParamDivListModule1.InitializeAsUserControl(this.Page);
            @__ctrl.ZIndex = "400";
            @__ctrl.Visible = false;
            @__ctrl.ID = "ParamDivListModule1";
            return @__ctrl;
        }
        
        /// <summary>
        /// The order of the AddParsedSubObject calls is the render order: toolbar, resource markup,
        /// name box and its validator, category label and box, DgDiv, more resource markup, DgVal,
        /// closing markup, and finally the hidden user control. Each named control is first built
        /// by its builder, which stores it in its field, and is then added through that field.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<SPAN class=\"ToolBarContainer\">\r\n\t\t\t\t"));
            this.__BuildControlToolBarSeparation1();
            _parser.AddParsedSubObject(this.ToolBarSeparation1);
            this.__BuildControlBtnSave();
            _parser.AddParsedSubObject(this.BtnSave);
            this.__BuildControlBtnSaveAs();
            _parser.AddParsedSubObject(this.BtnSaveAs);
            this.__BuildControlBtnNew();
            _parser.AddParsedSubObject(this.BtnNew);
            this.__BuildControlBtnDelete();
            _parser.AddParsedSubObject(this.BtnDelete);
            this.__BuildControlToolBarSeparation2();
            _parser.AddParsedSubObject(this.ToolBarSeparation2);
            this.__BuildControlBtnDivList();
            _parser.AddParsedSubObject(this.BtnDivList);
            this.__BuildControlToolBarSeparation3();
            _parser.AddParsedSubObject(this.ToolBarSeparation3);
            // This markup comes from the shared string resource rather than an inline literal.
            // Across the page, the first two arguments of the resource literals chain end to end:
            // 0+339=339, 339+270=609, 609+1613=2222 and 2222+320=2542, the last value being the
            // one given to SetStringResourcePointer.
            _parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 339, false));
            this.__BuildControlTxtName();
            _parser.AddParsedSubObject(this.TxtName);
            this.__BuildControlRequiredFieldValidator1();
            _parser.AddParsedSubObject(this.RequiredFieldValidator1);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t<DIV class=\"TextStyle\" style=\"DISPLAY: inline; Z-INDEX: 103; LEFT: 13px; WIDTH: 78px; POSITION: absolute; TOP: 76px; HEIGHT: 17px\"\r\n\t\t\t\t\t\t\tms_positioning=\"FlowLayout\">参数类型名：</DIV>\r\n\t\t\t\t\t\t"));
            this.__BuildControlTxtCategory();
            _parser.AddParsedSubObject(this.TxtCategory);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-LEFT: 10px; PADDING-TOP: 0px\" valign=\"top\" width=\"40%\">\r\n\t\t\t\t\t\t"));
            this.__BuildControlDgDiv();
            _parser.AddParsedSubObject(this.DgDiv);
            // Second slice of the resource, 339 to 609, placed between the two grids.
            _parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(339, 270, true));
            this.__BuildControlDgVal();
            _parser.AddParsedSubObject(this.DgVal);
            _parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
            this.__BuildControlParamDivListModule1();
            _parser.AddParsedSubObject(this.ParamDivListModule1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Page-level tree: resource markup before the form, the form itself, then resource markup
        /// after it. The form is built between the two literals so the surrounding markup renders
        /// in order around it.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor _parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            _parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(609, 1613, false));
            this.__BuildControlForm1();
            _parser.AddParsedSubObject(this.Form1);
            _parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2222, 320, true));
        }
        
        /// <summary>
        /// SetStringResourcePointer must come before __BuildControlTree, because every
        /// CreateResourceBasedLiteralControl call in the tree reads from that resource.
        /// FileDependencies takes the static list shared by all instances. EnableViewStateMac makes
        /// ASP.NET add a message authentication code to view state and reject postbacks whose view
        /// state fails that check.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(global::ASPX.rule.param.paramdefine_aspx.__stringResource, 2542);
            this.__BuildControlTree(this);
            base.FileDependencies = global::ASPX.rule.param.paramdefine_aspx.__fileDependencies;
            base.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Fixed value the runtime uses to identify this page type when handling view state.
        /// Changing it makes view state from pages rendered before the change fail to match.
        /// </summary>
        public override int GetTypeHashCode() {
            return 308040373;
        }
        
        /// <summary>
        /// Set by the first constructor run once the static resource and dependency list are
        /// filled. It is static, so it lasts for the life of the application domain.
        /// </summary>
        private static bool __initialized = false;
    }
}
