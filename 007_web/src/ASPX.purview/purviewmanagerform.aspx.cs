/*
 * Defines the page class for the purview manager screen, which builds the page's whole control
 * tree in code and inherits its behaviour from PurviewManagerForm. The first constructor call
 * fills shared static data: a string resource and a list of file dependencies. FrameworkInitialize
 * then points the page at that resource and calls __BuildControlTree. That method builds Form1,
 * which adds in order a toolbar of buttons, two bound text boxes, a four-item tab strip, and three
 * content panels holding two grids and a SelectItems user control. Static markup between the
 * controls comes either from literal strings or from slices of the shared resource.
 */
namespace ASPX.purview
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using Fetch.WebControls;
    using Salary.Web.Purview;
    using WebApp.Web.Compilation.Runtime;

    
    /// <summary>
    /// Page class for the purview manager screen. Every control field it fills (BtnSave, TxtName,
    /// WebTab1, DataGrid1 and the rest) is declared in PurviewManagerForm, so the base class can
    /// read them once FrameworkInitialize has run. IRequiresSessionState gives requests for this
    /// page read/write access to session state.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class purviewmanagerform_aspx : global::Salary.Web.Purview.PurviewManagerForm, global::System.Web.SessionState.IRequiresSessionState {
        /// <summary>
        /// Style fields numbered 2 to 5 and 19 to 22 belong to the grid-level styles of DataGrid1
        /// and DgObject. The others belong to the item and header styles of each bound column; each
        /// number matches the build helper of the same number.
        /// </summary>
        private global::System.Web.UI.WebControls.TableItemStyle __control2;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control3;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control4;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control5;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control8;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control9;
        
        /// <summary>
        /// Holds the "FieldDesc" column once __BuildControl__control7 creates it, so
        /// __BuildControl__control6 can add it to DataGrid1.Columns.
        /// </summary>
        private global::System.Web.UI.WebControls.BoundColumn __control7;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control11;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control12;
        
        private global::System.Web.UI.WebControls.BoundColumn __control10;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control14;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control15;
        
        private global::System.Web.UI.WebControls.BoundColumn __control13;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control17;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control18;
        
        private global::System.Web.UI.WebControls.BoundColumn __control16;
        
        /// <summary>
        /// Numbered like the helper that fills DataGrid1's Columns collection.
        /// </summary>
        private global::System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control19;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control20;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control21;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control22;
        
        /// <summary>
        /// The page's single server-side form. Every interactive control on the page is added
        /// beneath it, so postbacks carry their values.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by all instances; it is read once on first construction and handed to
        /// SetStringResourcePointer on every request.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Shared list of source paths for this page, the SelectItems user control and the web
        /// assembly; each request assigns it to FileDependencies.
        /// </summary>
        private static global::System.Collections.ArrayList @__fileDependencies;
        
        public purviewmanagerform_aspx() {
            if (!@__initialized) {
                // The arguments go straight to the runtime helper, and only its result is kept;
                // CreateResourceBasedLiteralControl later reads markup slices from it.
                @__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(purviewmanagerform_aspx), 3771, 200);
                // The list is fully built before it is published to the static field, so later
                // instances see either null or the complete list.
                global::System.Collections.ArrayList __dependencies = new global::System.Collections.ArrayList();
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Purview\\PurviewManagerForm.aspx");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Common\\SelectItems.ascx");
                __dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                @__fileDependencies = __dependencies;
                // Set last, so a failure while reading the resource leaves the flag false and the
                // next construction tries again.
                @__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 allows roughly 347 days (30000000 / 86400).
            // In effect, requests to this page do not time out.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false stops the framework from binding Page_Load-style methods by name, so any
        /// page event handler has to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// The directory that relative URLs in this page resolve against, here the "Purview" folder
        /// as resolved by the runtime helper.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Purview");
            }
        }
        
        /// <summary>
        /// Toolbar separators only need an ID; their look comes from the control itself.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlToolBarSeparation1() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation1 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Save button and stores it in the inherited BtnSave field before returning it,
        /// so Form1 can add it as a child and the base class can handle its click.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnSave() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnSave = @__ctrl;
            @__ctrl.ID = "BtnSave";
            @__ctrl.Text = "保存";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/save.png";
            @__ctrl.ToolTip = "保存";
            return @__ctrl;
        }
        
        /// <summary>
        /// Unlike the neighbouring ImageTextButtons, this is a plain ImageButton with no Text, so
        /// it shows only the icon and its tooltip.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnSaveAs() {
            global::Fetch.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageButton();
            this.BtnSaveAs = @__ctrl;
            @__ctrl.ID = "BtnSaveAs";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/saveas.png";
            @__ctrl.ToolTip = "另存为";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlBtnNew() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnNew = @__ctrl;
            @__ctrl.ID = "BtnNew";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/new.gif";
            @__ctrl.ToolTip = "新建";
            @__ctrl.Text = "新建";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlBtnDelete() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnDelete = @__ctrl;
            @__ctrl.ID = "BtnDelete";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/delete2.gif";
            @__ctrl.ToolTip = "删除";
            @__ctrl.Text = "删除";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlToolBarSeparation2() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as the other toolbar buttons; its icon is the export image.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlBtnPurviewList() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnPurviewList = @__ctrl;
            @__ctrl.ID = "BtnPurviewList";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ImageUrl = "/images/export.gif";
            @__ctrl.ToolTip = "权限列表";
            @__ctrl.Text = "权限列表";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlToolBarSeparation4() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation4 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation4";
            return @__ctrl;
        }
        
        /// <summary>
        /// The name box is absolutely positioned at the top of the form, stacked above the
        /// description box (TOP 2px versus 28px). Its text comes only from data binding, not from
        /// markup.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTxtName() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.TxtName = @__ctrl;
            @__ctrl.ID = "TxtName";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "108";
            @__ctrl.Attributes.CssStyle["LEFT"] = "85px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "2px";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            // The handler runs only when DataBind is called on this control or one of its
            // ancestors. Until then the box keeps its posted or view-state value.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBindTxtName);
            return @__ctrl;
        }
        
        /// <summary>
        /// Copies the purview name into the box during data binding. _Purview comes from the base
        /// class and must be set before DataBind runs, or reading Name throws.
        /// </summary>
        public void __DataBindTxtName(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.Control __container = @__ctrl.BindingContainer;
            // Convert.ToString on an object turns null into an empty string, so a purview with no
            // name shows an empty box.
            @__ctrl.Text = System.Convert.ToString(_Purview.Name);
        }
        
        /// <summary>
        /// Same layout as TxtName, one row lower and fixed at 327px wide. It is bound to the
        /// description rather than the name.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlTxtDesc() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.TxtDesc = @__ctrl;
            @__ctrl.ID = "TxtDesc";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "109";
            @__ctrl.Attributes.CssStyle["LEFT"] = "85px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "28px";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("327px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBindTxtDesc);
            return @__ctrl;
        }
        
        /// <summary>
        /// Mirrors __DataBindTxtName for the Desc property, with the same requirement that _Purview
        /// is set before binding.
        /// </summary>
        public void __DataBindTxtDesc(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.Control __container = @__ctrl.BindingContainer;
            @__ctrl.Text = System.Convert.ToString(_Purview.Desc);
        }
        
        /// <summary>
        /// First of four tab items. Each only sets ID, caption and a 10pt font and is later added
        /// to WebTab1 as a child.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlWebTabItem1() {
            global::Fetch.WebControls.WebTabItem @__ctrl;
            @__ctrl = new global::Fetch.WebControls.WebTabItem();
            this.WebTabItem1 = @__ctrl;
            @__ctrl.ID = "WebTabItem1";
            @__ctrl.Text = "分配角色";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlWebTabItem2() {
            global::Fetch.WebControls.WebTabItem @__ctrl;
            @__ctrl = new global::Fetch.WebControls.WebTabItem();
            this.WebTabItem2 = @__ctrl;
            @__ctrl.ID = "WebTabItem2";
            @__ctrl.Text = "系统权限映射";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlWebtabitem3() {
            global::Fetch.WebControls.WebTabItem @__ctrl;
            @__ctrl = new global::Fetch.WebControls.WebTabItem();
            this.Webtabitem3 = @__ctrl;
            @__ctrl.ID = "Webtabitem3";
            @__ctrl.Text = "项目权限";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlWebtabitem4() {
            global::Fetch.WebControls.WebTabItem @__ctrl;
            @__ctrl = new global::Fetch.WebControls.WebTabItem();
            this.Webtabitem4 = @__ctrl;
            @__ctrl.ID = "Webtabitem4";
            @__ctrl.Text = "方法权限";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The tab items are built and stored in their fields first, then added to the tab in
        /// order, so the tabs appear left to right as items 1, 2, 3, 4.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlWebTab1() {
            global::Fetch.WebControls.WebTab @__ctrl;
            @__ctrl = new global::Fetch.WebControls.WebTab();
            this.WebTab1 = @__ctrl;
            this.__BuildControlWebTabItem1();
            this.__BuildControlWebTabItem2();
            this.__BuildControlWebtabitem3();
            this.__BuildControlWebtabitem4();
            @__ctrl.ID = "WebTab1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes["nowrap"] = "true";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            // AddParsedSubObject lets the tab control decide how to take each item as a child; the
            // control calls it here, not Controls.Add.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.WebTabItem1);
            @__parser.AddParsedSubObject(this.WebTabItem2);
            @__parser.AddParsedSubObject(this.Webtabitem3);
            @__parser.AddParsedSubObject(this.Webtabitem4);
            // Trailing whitespace from the markup is kept as a literal child after the fourth
            // item.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return @__ctrl;
        }

        /// <summary>
        /// Grid-level style for the selected row of DataGrid1. The helpers below it set the
        /// edit-row font and the item and header classes.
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
        
        private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control9(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Builds the first column of DataGrid1. It shows each row's "FieldDesc" value under the
        /// header "项目" and applies its own item and header classes.
        /// </summary>
        private void __BuildControl__control7() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control7 = @__ctrl;
            // BoundColumn reads this field from each data item when the grid binds, so the data
            // source must expose FieldDesc or binding fails.
            @__ctrl.DataField = "FieldDesc";
            @__ctrl.HeaderText = "项目";
            this.__BuildControl__control8(@__ctrl.ItemStyle);
            this.__BuildControl__control9(@__ctrl.HeaderStyle);
        }
        
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Second column, bound to "ScopeName"; the data source has to provide that field as well.
        /// </summary>
        private void __BuildControl__control10() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control10 = @__ctrl;
            @__ctrl.DataField = "ScopeName";
            @__ctrl.HeaderText = "范围";
            this.__BuildControl__control11(@__ctrl.ItemStyle);
            this.__BuildControl__control12(@__ctrl.HeaderStyle);
        }
        
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Third column, bound to "ReadPurviewName" under the header "读".
        /// </summary>
        private void __BuildControl__control13() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control13 = @__ctrl;
            @__ctrl.DataField = "ReadPurviewName";
            @__ctrl.HeaderText = "读";
            this.__BuildControl__control14(@__ctrl.ItemStyle);
            this.__BuildControl__control15(@__ctrl.HeaderStyle);
        }
        
        private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Fourth column, bound to "WritePurviewName" under the header "写".
        /// </summary>
        private void __BuildControl__control16() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control16 = @__ctrl;
            @__ctrl.DataField = "WritePurviewName";
            @__ctrl.HeaderText = "写";
            this.__BuildControl__control17(@__ctrl.ItemStyle);
            this.__BuildControl__control18(@__ctrl.HeaderStyle);
        }
        
        /// <summary>
        /// Adds the four columns in a fixed order, and that order is the left-to-right order of the
        /// rendered grid. Each column is built first because Add needs the finished object.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control10();
            __ctrl.Add(this.__control10);
            this.__BuildControl__control13();
            __ctrl.Add(this.__control13);
            this.__BuildControl__control16();
            __ctrl.Add(this.__control16);
        }
        
        /// <summary>
        /// Builds the grid for the first content panel. Styles and columns are applied to the
        /// grid's own style and column objects before ID and layout are set.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDataGrid1() {
            global::System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.DataGrid1 = @__ctrl;
            // Selected rows use the SelectItem class, edit rows a 10pt font, plain rows TableItem
            // and the header TableHeader.
            this.__BuildControl__control2(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(@__ctrl.EditItemStyle);
            this.__BuildControl__control4(@__ctrl.ItemStyle);
            this.__BuildControl__control5(@__ctrl.HeaderStyle);
            this.__BuildControl__control6(@__ctrl.Columns);
            @__ctrl.ID = "DataGrid1";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "101";
            @__ctrl.Attributes.CssStyle["LEFT"] = "3px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "3px";
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellSpacing = 0;
            // With automatic generation off, only the four bound columns from
            // __BuildControl__control6 are rendered, whatever other fields the data source has.
            @__ctrl.AutoGenerateColumns = false;
            // Makes the header row render as th cells instead of td cells.
            @__ctrl.UseAccessibleHeader = true;
            @__ctrl.CellPadding = 2;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content panel that holds DataGrid1. The grid is built first so it can be added as the
        /// panel's first child, ahead of a whitespace literal.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPnlField() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.PnlField = @__ctrl;
            this.__BuildControlDataGrid1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.DataGrid1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            @__ctrl.ID = "PnlField";
            @__ctrl.CssClass = "WebTabContentPanel";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // Starts hidden, so this panel and its grid do not render until something sets Visible
            // to true.
            @__ctrl.Visible = false;
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            @__ctrl.Attributes.CssStyle["POSITION"] = "relative";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the SelectItems user control in code and stores it in the inherited SelectItems1
        /// field.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlSelectItems1() {
            global::ASPX.common.selectitems_ascx @__ctrl;
            @__ctrl = new global::ASPX.common.selectitems_ascx();
            this.SelectItems1 = @__ctrl;
            // A user control created with new has to be tied to the page this way before it is
            // added to the tree, so it builds its own child controls and takes part in the page
            // lifecycle.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "SelectItems1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Absolutely positioned wrapper that fills its parent and holds only the SelectItems
        /// control.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPanel1() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.Panel1 = @__ctrl;
            this.__BuildControlSelectItems1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.SelectItems1);
            @__ctrl.ID = "Panel1";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "100";
            @__ctrl.Attributes.CssStyle["LEFT"] = "5px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "4px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content panel for the SelectItems area. Unlike PnlField and PnlObject it is left
        /// visible, so it is the one shown when the page first renders.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPnl() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.Pnl = @__ctrl;
            this.__BuildControlPanel1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.Panel1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            @__ctrl.ID = "Pnl";
            @__ctrl.CssClass = "WebTabContentPanel";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            @__ctrl.Attributes.CssStyle["POSITION"] = "relative";
            return @__ctrl;
        }

        /// <summary>
        /// Grid-level styles for DgObject. They match those of DataGrid1: SelectItem, a 10pt edit
        /// font, TableItem and TableHeader.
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
        
        /// <summary>
        /// Same layout and styling as DataGrid1, but no columns are declared here.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDgObject() {
            global::System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.DgObject = @__ctrl;
            this.__BuildControl__control19(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control20(@__ctrl.EditItemStyle);
            this.__BuildControl__control21(@__ctrl.ItemStyle);
            this.__BuildControl__control22(@__ctrl.HeaderStyle);
            @__ctrl.ID = "DgObject";
            @__ctrl.Attributes.CssStyle["Z-INDEX"] = "101";
            @__ctrl.Attributes.CssStyle["LEFT"] = "3px";
            @__ctrl.Attributes.CssStyle["POSITION"] = "absolute";
            @__ctrl.Attributes.CssStyle["TOP"] = "3px";
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellSpacing = 0;
            // Automatic column generation is off and no columns are declared, so this grid renders
            // only the columns added to its Columns collection at run time.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.UseAccessibleHeader = true;
            @__ctrl.CellPadding = 2;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content panel holding DgObject. It follows the PnlField pattern and also starts hidden.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPnlObject() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.PnlObject = @__ctrl;
            this.__BuildControlDgObject();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.DgObject);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            @__ctrl.ID = "PnlObject";
            @__ctrl.CssClass = "WebTabContentPanel";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = false;
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes["MS_POSITIONING"] = "GridLayout";
            @__ctrl.Attributes.CssStyle["POSITION"] = "relative";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form and every control inside it. Children are added in document order, and
        /// that order is the render order.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the toolbar container that wraps the buttons and separators added next.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<span class=\"toolBarContainer\">\r\n\t\t\t\t"));
            this.__BuildControlToolBarSeparation1();
            @__parser.AddParsedSubObject(this.ToolBarSeparation1);
            this.__BuildControlBtnSave();
            @__parser.AddParsedSubObject(this.BtnSave);
            this.__BuildControlBtnSaveAs();
            @__parser.AddParsedSubObject(this.BtnSaveAs);
            this.__BuildControlBtnNew();
            @__parser.AddParsedSubObject(this.BtnNew);
            this.__BuildControlBtnDelete();
            @__parser.AddParsedSubObject(this.BtnDelete);
            this.__BuildControlToolBarSeparation2();
            @__parser.AddParsedSubObject(this.ToolBarSeparation2);
            this.__BuildControlBtnPurviewList();
            @__parser.AddParsedSubObject(this.BtnPurviewList);
            this.__BuildControlToolBarSeparation4();
            @__parser.AddParsedSubObject(this.ToolBarSeparation4);
            // CreateResourceBasedLiteralControl takes an offset, a length and an ASCII-only flag,
            // so this emits resource characters 0 to 436 between the toolbar and the name box.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 437, true));
            this.__BuildControlTxtName();
            @__parser.AddParsedSubObject(this.TxtName);
            this.__BuildControlTxtDesc();
            @__parser.AddParsedSubObject(this.TxtDesc);
            // Continues right after the previous slice, at 437 + 533 = 970, which is where
            // __BuildControlTree's first slice begins.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(437, 533, false));
            this.__BuildControlWebTab1();
            @__parser.AddParsedSubObject(this.WebTab1);
            // Closes the cell holding the tab strip and opens the padded cell that holds the three
            // content panels.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\">\r\n\t\t\t\t\t\t"));
            // The three panels share one cell; which of them renders depends on their Visible
            // flags.
            this.__BuildControlPnlField();
            @__parser.AddParsedSubObject(this.PnlField);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlPnl();
            @__parser.AddParsedSubObject(this.Pnl);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlPnlObject();
            @__parser.AddParsedSubObject(this.PnlObject);
            // Closes the table and the remaining layout after the last panel.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr height=\"5\">\r\n\t\t\t\t\t<td><FONT face=\"宋体\"></FONT></td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page's top-level children: the leading markup slice, the form, then the
        /// trailing slice.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Covers characters 970 to 2929. Together with the slices used inside Form1, the four
            // slices run without gaps from 0 to 3295 (437 + 533 + 1960 + 365), matching the limit
            // passed to SetStringResourcePointer.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(970, 1960, false));
            this.__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            // The last slice starts at 970 + 1960 = 2930 and ends at 3295, the top of the range
            // registered for this page.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2930, 365, true));
        }
        
        /// <summary>
        /// Called by the framework before the page lifecycle starts. The string resource must be
        /// registered before the tree is built, because every resource-based literal reads from it.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(@__stringResource, 3295);
            // Builds the whole tree onto the page itself, so all inherited control fields are
            // filled before the Init events.
            this.__BuildControlTree(this);
            // Hands the shared static dependency list to this page instance; the list is not
            // copied per request.
            this.FileDependencies = @__fileDependencies;
            // Makes the page check view state with a message authentication code on postback, so
            // altered view state is rejected rather than loaded.
            base.EnableViewStateMac = true;
        }

        /// <summary>
        /// Returns a constant that the framework uses to identify this page type, for example when
        /// it checks view state. Changing it makes view state from pages rendered before the change
        /// fail validation.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1739028294;
        }
        
        /// <summary>
        /// Shared by every instance; it starts false and is set to true only at the end of the
        /// constructor's one-time setup.
        /// </summary>
        private static bool @__initialized = false;
    }
}
