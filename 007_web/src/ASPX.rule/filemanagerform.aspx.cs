/*
 * Builds the file manager page's control tree when a request runs. The tree is a form holding a
 * hidden scroll value, a caption label, a key text box with search and add buttons, a grid listing
 * file records, and a hidden file data user control. FrameworkInitialize first points the page at
 * a shared string resource and then builds the tree from the top down. Each builder creates a
 * control, stores it in a field and sets its layout, and its parent then appends it in render
 * order. The grid has eight fixed columns, and the contents of its two template columns are
 * rebuilt for every row. The first instance constructed fills the static string resource and
 * dependency list, and later instances share them.
 */
namespace ASPX.rule
{
using System.Collections;
using System.Web;
using System.Web.Compilation;
using System.Web.Security;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Web.Rule;


/// <summary>
/// Page class that adds the markup-driven control tree to FileManagerForm. Because it implements
/// IRequiresSessionState, session state is loaded for every request to this page.
/// </summary>
[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
public class filemanagerform_aspx : Salary.Web.Rule.FileManagerForm, System.Web.SessionState.IRequiresSessionState {





    /// <summary>
    /// Creates the hidden input named GridScroll and stores it in the base class field so
    /// base-class code can read it. The value starts at "0" and, being a posted form field, carries
    /// whatever the client sets back to the server on postback.
    /// </summary>
    private System.Web.UI.Control __BuildControlGridScroll() {
        System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
        @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
        base.GridScroll = @__ctrl;
        @__ctrl.ID = "GridScroll";
        @__ctrl.Attributes.Add("type", "hidden");
        @__ctrl.Value = "0";
        @__ctrl.Name = "GridScroll";
        return @__ctrl;
    }private System.Web.UI.Control __BuildControlLblCaption() {
        System.Web.UI.WebControls.Label @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.Label();
        base.LblCaption = @__ctrl;
        @__ctrl.ID = "LblCaption";
        @__ctrl.Attributes.CssStyle.Add("Z-INDEX", "100");
        @__ctrl.Attributes.CssStyle.Add("LEFT", "24px");
        @__ctrl.Attributes.CssStyle.Add("POSITION", "absolute");
        @__ctrl.Attributes.CssStyle.Add("TOP", "5px");
        // Unit.Parse with InvariantCulture gives the same result whatever culture the request runs
        // under.
        @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("136px", System.Globalization.CultureInfo.InvariantCulture);
        System.Web.UI.IParserAccessor @__parser = (System.Web.UI.IParserAccessor)@__ctrl;
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("LblCaption"));
        return @__ctrl;
    }private System.Web.UI.Control __BuildControlsearchTxtBtn() {
        Fetch.WebControls.TextButton @__ctrl;
        @__ctrl = new Fetch.WebControls.TextButton();
        base.searchTxtBtn = @__ctrl;
        @__ctrl.ID = "searchTxtBtn";
        @__ctrl.Attributes.CssStyle.Add("Z-INDEX", "102");
        @__ctrl.Attributes.CssStyle.Add("LEFT", "344px");
        @__ctrl.Attributes.CssStyle.Add("POSITION", "absolute");
        @__ctrl.Attributes.CssStyle.Add("TOP", "4px");
        // TabIndex values give the tab order key box (1), then search (2), then add (3). This
        // matches their left-to-right positions.
        @__ctrl.TabIndex = ((short)(2));
        @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
        System.Web.UI.IParserAccessor @__parser = (System.Web.UI.IParserAccessor)@__ctrl;
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("信息查找"));
        return @__ctrl;
    }private System.Web.UI.Control __BuildControlTxtFileKey() {
        System.Web.UI.WebControls.TextBox @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.TextBox();
        base.TxtFileKey = @__ctrl;
        @__ctrl.ID = "TxtFileKey";
        @__ctrl.Attributes.CssStyle.Add("Z-INDEX", "102");
        @__ctrl.Attributes.CssStyle.Add("LEFT", "256px");
        @__ctrl.Attributes.CssStyle.Add("POSITION", "absolute");
        @__ctrl.Attributes.CssStyle.Add("TOP", "3px");
        @__ctrl.TabIndex = ((short)(1));
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
        return @__ctrl;
    }private System.Web.UI.Control __BuildControlImageTextButton2() {
        Fetch.WebControls.ImageTextButton @__ctrl;
        @__ctrl = new Fetch.WebControls.ImageTextButton();
        base.ImageTextButton2 = @__ctrl;
        @__ctrl.ID = "ImageTextButton2";
        @__ctrl.Attributes.CssStyle.Add("Z-INDEX", "102");
        @__ctrl.Attributes.CssStyle.Add("LEFT", "464px");
        @__ctrl.Attributes.CssStyle.Add("POSITION", "absolute");
        @__ctrl.Attributes.CssStyle.Add("TOP", "3px");
        @__ctrl.TabIndex = ((short)(3));
        @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", System.Globalization.CultureInfo.InvariantCulture);
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
        @__ctrl.ToolTip = "新增文件";
        @__ctrl.ImageUrl = "/images/new.gif";
        @__ctrl.Text = "新增";
        return @__ctrl;
    }private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "SelectItem";
    }private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
    }private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Justify;
        @__ctrl.CssClass = "TableItem";
        @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
    }private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableHeader";
    }private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableHeader";
    }private void __BuildControl__control9(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableItem";
    }private void __BuildControl__control7() {
        System.Web.UI.WebControls.BoundColumn @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.BoundColumn();
        this.__control7 = @__ctrl;
        @__ctrl.Visible = false;
        @__ctrl.DataField = "ID";
        // Header and item styles are set even on this hidden column, which keeps it consistent if
        // Visible is ever turned on.
        __BuildControl__control8(@__ctrl.HeaderStyle);
        __BuildControl__control9(@__ctrl.ItemStyle);
    }private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableHeader";
    }private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableItem";
    }private void __BuildControl__control10() {
        System.Web.UI.WebControls.BoundColumn @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.BoundColumn();
        this.__control10 = @__ctrl;
        @__ctrl.DataField = "FileName";
        @__ctrl.HeaderText = "文件名";
        __BuildControl__control11(@__ctrl.HeaderStyle);
        __BuildControl__control12(@__ctrl.ItemStyle);
    }private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableHeader";
    }private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableItem";
    }private void __BuildControl__control13() {
        System.Web.UI.WebControls.BoundColumn @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.BoundColumn();
        this.__control13 = @__ctrl;
        @__ctrl.DataField = "FileNum";
        @__ctrl.HeaderText = "文件号";
        __BuildControl__control14(@__ctrl.HeaderStyle);
        __BuildControl__control15(@__ctrl.ItemStyle);
    }private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableHeader";
    }private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableItem";
    }private void __BuildControl__control16() {
        System.Web.UI.WebControls.BoundColumn @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.BoundColumn();
        this.__control16 = @__ctrl;
        @__ctrl.DataField = "FileDept";
        @__ctrl.HeaderText = "发文单位";
        __BuildControl__control17(@__ctrl.HeaderStyle);
        __BuildControl__control18(@__ctrl.ItemStyle);
    }private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableHeader";
    }private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableItem";
    }private void __BuildControl__control19() {
        System.Web.UI.WebControls.BoundColumn @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.BoundColumn();
        this.__control19 = @__ctrl;
        @__ctrl.DataField = "FileAccepter";
        @__ctrl.HeaderText = "接收单位";
        __BuildControl__control20(@__ctrl.HeaderStyle);
        __BuildControl__control21(@__ctrl.ItemStyle);
    }private void __BuildControl__control23(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableHeader";
    }private void __BuildControl__control24(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableItem";
    }private void __BuildControl__control22() {
        System.Web.UI.WebControls.BoundColumn @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.BoundColumn();
        this.__control22 = @__ctrl;
        @__ctrl.DataField = "FileDate";
        @__ctrl.HeaderText = "发文日期";
        __BuildControl__control23(@__ctrl.HeaderStyle);
        __BuildControl__control24(@__ctrl.ItemStyle);
    }private System.Web.UI.Control __BuildControl__control27() {
        Fetch.WebControls.TextButton @__ctrl;
        @__ctrl = new Fetch.WebControls.TextButton();
        // This field is overwritten each time a row is built, so after binding it refers only to
        // the most recent row's button.
        this.__control27 = @__ctrl;
        @__ctrl.ID = "TextButton1";
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
        @__ctrl.Font.Underline = true;
        @__ctrl.ForeColor = System.Drawing.Color.White;
        @__ctrl.CommandName = "Download";
        System.Web.UI.IParserAccessor @__parser = (System.Web.UI.IParserAccessor)@__ctrl;
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("下载"));
        return @__ctrl;
    }private void __BuildControl__control26(System.Web.UI.Control @__ctrl) {
        System.Web.UI.IParserAccessor @__parser = (System.Web.UI.IParserAccessor)@__ctrl;
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        __BuildControl__control27();
        @__parser.AddParsedSubObject(this.__control27);
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        return;
    }private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableHeader";
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("33px", System.Globalization.CultureInfo.InvariantCulture);
    }private void __BuildControl__control29(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.CssClass = "TableItem";
    }private void __BuildControl__control25() {
        System.Web.UI.WebControls.TemplateColumn @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
        this.__control25 = @__ctrl;
        @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(__BuildControl__control26));
        __BuildControl__control28(@__ctrl.HeaderStyle);
        __BuildControl__control29(@__ctrl.ItemStyle);
    }private System.Web.UI.Control __BuildControl__control32() {
        Fetch.WebControls.TextButton @__ctrl;
        @__ctrl = new Fetch.WebControls.TextButton();
        this.__control32 = @__ctrl;
        @__ctrl.ID = "Textbutton3";
        @__ctrl.Attributes.CssStyle.Add("FONT-SIZE", "12pt");
        @__ctrl.Attributes.CssStyle.Add("FONT-FAMILY", "'Wingdings 2'");
        @__ctrl.Attributes.CssStyle.Add("TEXT-ALIGN", "center");
        @__ctrl.CssClass = "button";
        @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
        @__ctrl.CommandName = "Edit";
        @__ctrl.ToolTip = "修改政策文件信息";
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
        System.Web.UI.IParserAccessor @__parser = (System.Web.UI.IParserAccessor)@__ctrl;
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("#"));
        return @__ctrl;
    }private System.Web.UI.Control __BuildControl__control33() {
        Fetch.WebControls.TextButton @__ctrl;
        @__ctrl = new Fetch.WebControls.TextButton();
        this.__control33 = @__ctrl;
        @__ctrl.ID = "Textbutton4";
        @__ctrl.Attributes.CssStyle.Add("FONT-SIZE", "12pt");
        @__ctrl.Attributes.CssStyle.Add("FONT-FAMILY", "'Wingdings 2'");
        @__ctrl.Attributes.CssStyle.Add("TEXT-ALIGN", "center");
        @__ctrl.CssClass = "button";
        @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
        @__ctrl.CommandName = "Delete";
        @__ctrl.ToolTip = "删除政策文件信息";
        // The client script returns early when the user dismisses the confirm prompt, so any click
        // script placed after it in the handler does not run.
        @__ctrl.ClientScript = "if(!window.confirm('确实要删除吗?'))return;";
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
        System.Web.UI.IParserAccessor @__parser = (System.Web.UI.IParserAccessor)@__ctrl;
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
        return @__ctrl;
    }private void __BuildControl__control31(System.Web.UI.Control @__ctrl) {
        System.Web.UI.IParserAccessor @__parser = (System.Web.UI.IParserAccessor)@__ctrl;
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        __BuildControl__control32();
        @__parser.AddParsedSubObject(this.__control32);
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
        __BuildControl__control33();
        @__parser.AddParsedSubObject(this.__control33);
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        return;
    }private void __BuildControl__control34(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("6%", System.Globalization.CultureInfo.InvariantCulture);
    }private void __BuildControl__control35(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
        // Wrap is off so the two 22px buttons stay side by side in one line instead of stacking.
        @__ctrl.Wrap = false;
        @__ctrl.CssClass = "TableItem";
    }private void __BuildControl__control30() {
        System.Web.UI.WebControls.TemplateColumn @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.TemplateColumn();
        this.__control30 = @__ctrl;
        @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(__BuildControl__control31));
        __BuildControl__control34(@__ctrl.HeaderStyle);
        __BuildControl__control35(@__ctrl.ItemStyle);
    }private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection @__ctrl) {
        __BuildControl__control7();
        @__ctrl.Add(this.__control7);
        __BuildControl__control10();
        @__ctrl.Add(this.__control10);
        __BuildControl__control13();
        @__ctrl.Add(this.__control13);
        __BuildControl__control16();
        @__ctrl.Add(this.__control16);
        __BuildControl__control19();
        @__ctrl.Add(this.__control19);
        __BuildControl__control22();
        @__ctrl.Add(this.__control22);
        __BuildControl__control25();
        @__ctrl.Add(this.__control25);
        __BuildControl__control30();
        @__ctrl.Add(this.__control30);
    }private System.Web.UI.Control __BuildControlDgFiles() {
        System.Web.UI.WebControls.DataGrid @__ctrl;
        @__ctrl = new System.Web.UI.WebControls.DataGrid();
        base.DgFiles = @__ctrl;
        @__ctrl.ID = "DgFiles";
        @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
        @__ctrl.Attributes.Add("Border", "0");
        @__ctrl.CellSpacing = 0;
        @__ctrl.CellPadding = 2;
        @__ctrl.CssClass = "TableStyle";
        // AutoGenerateColumns is false, so only the eight declared columns render. Without this
        // line, every field of the bound data would also get its own column.
        @__ctrl.AutoGenerateColumns = false;
        __BuildControl__control2(@__ctrl.SelectedItemStyle);
        __BuildControl__control3(@__ctrl.EditItemStyle);
        __BuildControl__control4(@__ctrl.ItemStyle);
        __BuildControl__control5(@__ctrl.HeaderStyle);
        __BuildControl__control6(@__ctrl.Columns);
        return @__ctrl;
    }private System.Web.UI.Control __BuildControlFileDataModule1() {
        ASPX.rule.filedatamodule_ascx @__ctrl;
        @__ctrl = new ASPX.rule.filedatamodule_ascx();
        base.FileDataModule1 = @__ctrl;
        // InitializeAsUserControl ties the control to this page before its ID and visibility are
        // set, so it can build its own child controls.
        @__ctrl.InitializeAsUserControl(this.Page);
        @__ctrl.ID = "FileDataModule1";
        // The control starts hidden, which means it stays in the tree with its state but produces
        // no output until code sets Visible to true.
        @__ctrl.Visible = false;
        return @__ctrl;
    }private System.Web.UI.Control __BuildControlForm1() {
        System.Web.UI.HtmlControls.HtmlForm @__ctrl;
        @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
        this.Form1 = @__ctrl;
        @__ctrl.ID = "Form1";
        @__ctrl.Method = "post";
        // Each child is built, which assigns its field, before the field is passed to
        // AddParsedSubObject. Reversing these two steps would append a null field.
        __BuildControlGridScroll();
        System.Web.UI.IParserAccessor @__parser = (System.Web.UI.IParserAccessor)@__ctrl;
        @__parser.AddParsedSubObject(this.GridScroll);
        // Static layout markup is cut from the shared string resource by offset and length rather
        // than being stored as separate string literals.
        @__parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(0, 309, true));
        __BuildControlLblCaption();
        @__parser.AddParsedSubObject(this.LblCaption);
        __BuildControlsearchTxtBtn();
        @__parser.AddParsedSubObject(this.searchTxtBtn);
        __BuildControlTxtFileKey();
        @__parser.AddParsedSubObject(this.TxtFileKey);
        __BuildControlImageTextButton2();
        @__parser.AddParsedSubObject(this.ImageTextButton2);
        @__parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(309, 452, true));
        __BuildControlDgFiles();
        @__parser.AddParsedSubObject(this.DgFiles);
        // Closes the layout elements opened in the resource markup before the grid, so the user
        // control ends up after the table but still inside the form.
        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV></DIV></TD></TR></TABLE>"));
        __BuildControlFileDataModule1();
        @__parser.AddParsedSubObject(this.FileDataModule1);
        return @__ctrl;
    }private void __BuildControlTree(System.Web.UI.Control @__ctrl) {
        System.Web.UI.IParserAccessor @__parser = (System.Web.UI.IParserAccessor)@__ctrl;
        @__parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(761, 991, false));
        __BuildControlForm1();
        @__parser.AddParsedSubObject(this.Form1);
        @__parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(1752, 367, true));
    }
    /// <summary>
    /// Shared page markup text, read once by the first constructor and used by every later
    /// instance.
    /// </summary>
    private static object __stringResource;

    /// <summary>
    /// Returning false turns off automatic wiring of Page_ methods by name, so page events only
    /// reach handlers that are attached explicitly.
    /// </summary>
    protected override bool SupportAutoEvents {
        get {
            return false;
        }
    }

    /// <summary>
    /// Relative paths in this page resolve against the virtual path returned for "Rule".
    /// </summary>
    public override string TemplateSourceDirectory {
        get {
            return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule");
        }
    }

    /// <summary>
    /// The order here matters. The string resource pointer must be set before the tree is built,
    /// because the resource-based literals read from it. The file dependencies come from the static
    /// list the constructor filled.
    /// </summary>
    protected override void FrameworkInitialize() {
        base.SetStringResourcePointer(__stringResource, 2119);
        __BuildControlTree(this);
        base.FileDependencies = __fileDependencies;
        // With view state MAC on, the server rejects posted view state that was changed on the
        // client.
        base.EnableViewStateMac = true;
    }

    /// <summary>
    /// Returns a fixed constant, so every instance of this page type reports the same type hash.
    /// </summary>
    public override int GetTypeHashCode() {
        return 1113817324;
    }


    /// <summary>
    /// The first instance loads the string resource and records the source, user control and
    /// assembly files the page depends on in static fields. Later instances skip this work because
    /// __initialized is already true.
    /// </summary>
    public filemanagerform_aspx() {
        if ((__initialized == false)) {
            __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(filemanagerform_aspx), 3771, 223);
            System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
            dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\FileManagerForm.aspx");
            dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\FileDataModule.ascx");
            dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
            dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Fetch.WebControls.DLL");
            __fileDependencies = dependencies;
            __initialized = true;
        }
        // This runs on every construction, outside the one-time block, so the script timeout is
        // set again for each request.
        base.Server.ScriptTimeout = 30000000;
    }
    /// <summary>
    /// Static flag that guards the one-time setup in the constructor. It is set only after both
    /// static fields have been assigned.
    /// </summary>
    private static bool __initialized = false;
    /// <summary>
    /// File list assigned to FileDependencies on each FrameworkInitialize call. It is shared by all
    /// instances.
    /// </summary>
    private static System.Collections.ArrayList __fileDependencies;
    private System.Web.UI.WebControls.TableItemStyle __control2;
    private System.Web.UI.WebControls.TableItemStyle __control3;
    private System.Web.UI.WebControls.TableItemStyle __control4;
    private System.Web.UI.WebControls.TableItemStyle __control5;
    private System.Web.UI.WebControls.TableItemStyle __control8;
    private System.Web.UI.WebControls.TableItemStyle __control9;
    /// <summary>
    /// Column fields like this one are assigned by their builders and refer to this instance's
    /// column objects after the tree is built.
    /// </summary>
    private System.Web.UI.WebControls.BoundColumn __control7;
    private System.Web.UI.WebControls.TableItemStyle __control11;
    private System.Web.UI.WebControls.TableItemStyle __control12;
    private System.Web.UI.WebControls.BoundColumn __control10;
    private System.Web.UI.WebControls.TableItemStyle __control14;
    private System.Web.UI.WebControls.TableItemStyle __control15;
    private System.Web.UI.WebControls.BoundColumn __control13;
    private System.Web.UI.WebControls.TableItemStyle __control17;
    private System.Web.UI.WebControls.TableItemStyle __control18;
    private System.Web.UI.WebControls.BoundColumn __control16;
    private System.Web.UI.WebControls.TableItemStyle __control20;
    private System.Web.UI.WebControls.TableItemStyle __control21;
    private System.Web.UI.WebControls.BoundColumn __control19;
    private System.Web.UI.WebControls.TableItemStyle __control23;
    private System.Web.UI.WebControls.TableItemStyle __control24;
    private System.Web.UI.WebControls.BoundColumn __control22;
    /// <summary>
    /// Template-built buttons like this one and the two below are reassigned once per grid row.
    /// </summary>
    private Fetch.WebControls.TextButton __control27;
    private System.Web.UI.WebControls.TableItemStyle __control28;
    private System.Web.UI.WebControls.TableItemStyle __control29;
    private System.Web.UI.WebControls.TemplateColumn __control25;
    private Fetch.WebControls.TextButton __control32;
    private Fetch.WebControls.TextButton __control33;
    private System.Web.UI.WebControls.TableItemStyle __control34;
    private System.Web.UI.WebControls.TableItemStyle __control35;
    private System.Web.UI.WebControls.TemplateColumn __control30;
    private System.Web.UI.WebControls.DataGridColumnCollection __control6;
    /// <summary>
    /// Assigned in __BuildControlForm1 and appended to the page by __BuildControlTree. It is the
    /// only form on the page, and all input controls sit inside it.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
}

}
