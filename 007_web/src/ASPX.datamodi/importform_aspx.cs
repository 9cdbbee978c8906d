/*
 * Builds the server-side control tree for a page that sets up an import from a spreadsheet. The
 * tree is a posted form holding three hidden inputs, a toolbar of buttons, a checkbox, a dropdown
 * and a scrollable field area, followed by three hidden dialogs and an Xml control. The
 * constructor fills two static fields on first use, guarded by __initialized. FrameworkInitialize
 * then points the page at the string resource, builds the tree and attaches the dependency list.
 * Each __BuildControl method creates one control, stores it in the member of the same name so code
 * in ImportForm can reach it, and returns it to its parent. The order of the AddParsedSubObject
 * calls is the order in which the page renders.
 */
namespace ASPX.datamodi {
    using System.Collections;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// IRequiresSessionState is a marker interface, so each request to this page gets read and
    /// write access to session state.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class importform_aspx : global::Salary.Web.DataModi.ImportForm, global::System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Only Form1 is declared here; the other controls are stored in members that ImportForm
        /// provides.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// This field is shared by all instances. It is read once in the constructor and handed to
        /// each page instance in FrameworkInitialize, where CreateResourceBasedLiteralControl reads
        /// static markup from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// The paths this page type depends on. FrameworkInitialize assigns the same list object to
        /// every instance.
        /// </summary>
        private static global::System.Collections.ArrayList @__fileDependencies;
        
        public importform_aspx() {
            // Only the first construction of this type loads the resource and builds the
            // dependency list. Later instances skip this block and reuse the static values.
            if ((global::ASPX.datamodi.importform_aspx.@__initialized == false)) {
                global::ASPX.datamodi.importform_aspx.@__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.datamodi.importform_aspx), 3771, 173);
                global::System.Collections.ArrayList fileDependencies = new global::System.Collections.ArrayList();
                fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\DataModi\ImportForm.aspx");
                global::ASPX.datamodi.importform_aspx.@__fileDependencies = fileDependencies;
                global::ASPX.datamodi.importform_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds and applies to the current request, so it is
            // set again on every construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of methods such as Page_Load, so any handlers
        /// must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Relative URLs in this page resolve against the DataModi virtual directory.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        
        /// <summary>
        /// The hidden input gets a Name equal to its ID, so the value posted back arrives under the
        /// key TxtXml. The Items and ImportName builders below follow the same pattern.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlTxtXml() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.TxtXml = @__ctrl;
            @__ctrl.ID = "TxtXml";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.Name = "TxtXml";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlItems() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.Items = @__ctrl;
            @__ctrl.ID = "Items";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.Name = "Items";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlImportName() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ImportName = @__ctrl;
            @__ctrl.ID = "ImportName";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.Name = "ImportName";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlToolBarSeparation3() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation3 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation3";
            return @__ctrl;
        }
        
        /// <summary>
        /// This button carries the toolbar image and a client script that calls readexcel() and
        /// then returns.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlImagetextbutton2() {
            global::Fetch.WebControls.ImageTextButton @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.Imagetextbutton2 = @__ctrl;
            @__ctrl.ID = "Imagetextbutton2";
            @__ctrl.ImageUrl = "/images/excel.gif";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ClientScript = "readexcel();return";
            @__ctrl.Text = "选择电子表";
            return @__ctrl;
        }
        
        /// <summary>
        /// Unlike the spreadsheet button above, this button sets no client script.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnRun() {
            global::Fetch.WebControls.ImageTextButton @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnRun = @__ctrl;
            @__ctrl.ID = "BtnRun";
            @__ctrl.ImageUrl = "/images/run.png";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "执行";
            return @__ctrl;
        }
        
        /// <summary>
        /// Unit and FontUnit values are parsed with InvariantCulture, so "22px" and "10pt" parse
        /// the same way whatever the server culture is.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlChkAllowMulti() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.ChkAllowMulti = @__ctrl;
            @__ctrl.ID = "ChkAllowMulti";
            @__ctrl.Text = "允许重复行";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlBtnEtype() {
            global::Fetch.WebControls.ImageTextButton @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnEtype = @__ctrl;
            @__ctrl.ID = "BtnEtype";
            @__ctrl.ImageUrl = "/images/groupH16.png";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "人员类型";
            @__ctrl.ToolTip = "设置适用的人员类型";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlToolbarseparation4() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.Toolbarseparation4 = @__ctrl;
            @__ctrl.ID = "Toolbarseparation4";
            return @__ctrl;
        }
        
        /// <summary>
        /// No items are added here. DataTextField "Name" and DataValueField "ID" only take effect
        /// when the list is data-bound. AutoPostBack submits Form1 whenever the selection changes,
        /// and that submission goes through the form's onsubmit handler.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlDropDownList1() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DropDownList1 = @__ctrl;
            @__ctrl.ID = "DropDownList1";
            @__ctrl.AutoPostBack = true;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("182px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataTextField = "Name";
            @__ctrl.DataValueField = "ID";
            return @__ctrl;
        }
        
        /// <summary>
        /// checkName() only runs when the ImportName hidden field is empty. For example, with
        /// ImportName "" a false result from checkName stops the script, while with any non-empty
        /// name the script finishes without prompting.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnSave() {
            global::Fetch.WebControls.ImageTextButton @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnSave = @__ctrl;
            @__ctrl.ID = "BtnSave";
            @__ctrl.ImageUrl = "/images/save.png";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ClientScript = "if(Form1.ImportName.value==\"\"){if(!checkName())return;}";
            @__ctrl.Text = "保存";
            @__ctrl.ToolTip = "保存";
            return @__ctrl;
        }
        
        /// <summary>
        /// Save-as always runs checkName(), whatever ImportName already holds. It is an image-only
        /// button, so the tooltip is its only label.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnSaveAs() {
            global::Fetch.WebControls.ImageButton @__ctrl = new global::Fetch.WebControls.ImageButton();
            this.BtnSaveAs = @__ctrl;
            @__ctrl.ID = "BtnSaveAs";
            @__ctrl.ImageUrl = "/images/saveas.png";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.ClientScript = "if(!checkName())return;";
            @__ctrl.ToolTip = "另存为";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlBtnNew() {
            global::Fetch.WebControls.ImageTextButton @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnNew = @__ctrl;
            @__ctrl.ID = "BtnNew";
            @__ctrl.ImageUrl = "/images/new.gif";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "新建";
            @__ctrl.ToolTip = "新建";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlBtnDelete() {
            global::Fetch.WebControls.ImageTextButton @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.BtnDelete = @__ctrl;
            @__ctrl.ID = "BtnDelete";
            @__ctrl.ImageUrl = "/images/delete2.gif";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "删除";
            @__ctrl.ToolTip = "删除";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlToolBarSeparation2() {
            global::Fetch.WebControls.ToolBarSeparation @__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation2";
            return @__ctrl;
        }
        
        /// <summary>
        /// No client script is set, unlike the command button that follows.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnExcelFormat() {
            global::Fetch.WebControls.TextButton @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnExcelFormat = @__ctrl;
            @__ctrl.ID = "BtnExcelFormat";
            @__ctrl.Text = "格式说明";
            return @__ctrl;
        }
        
        /// <summary>
        /// The script calls GetCommandLine() and then returns.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlBtnCommand() {
            global::Fetch.WebControls.TextButton @__ctrl = new global::Fetch.WebControls.TextButton();
            this.BtnCommand = @__ctrl;
            @__ctrl.ID = "BtnCommand";
            @__ctrl.ClientScript = "GetCommandLine();return;";
            @__ctrl.Text = "生成命令";
            return @__ctrl;
        }
        
        /// <summary>
        /// The div has a fixed size of 390 by 250 pixels, and overflow auto makes it scroll instead
        /// of growing. It is created empty, so its content comes from elsewhere.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlfields_in() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.fields_in = @__ctrl;
            @__ctrl.ID = "fields_in";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "BORDER-TOP: dimgray 1px solid; PADDING-LEFT: 4px; OVERFLOW: auto; WIDTH: 390px; " +
                        "HEIGHT: 250px");
            return @__ctrl;
        }
        
        /// <summary>
        /// The form posts only when Form1OnSubmit() returns a value other than false, because
        /// returning false from onsubmit cancels the submit in the browser.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onsubmit", "javascript:return Form1OnSubmit()");
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literals keep the spacing of the page markup in the rendered HTML.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.Control @__ctrl1;
            @__ctrl1 = this.__BuildControlTxtXml();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" "));
            global::System.Web.UI.Control @__ctrl2;
            @__ctrl2 = this.__BuildControlItems();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.Control @__ctrl3;
            @__ctrl3 = this.__BuildControlImportName();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The toolBarContainer div opened in this literal stays open while the toolbar
            // controls, the resource markup and fields_in are added. The last literal of this
            // method closes it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<div class=\"toolBarContainer\">"));
            global::System.Web.UI.Control @__ctrl4;
            @__ctrl4 = this.__BuildControlToolBarSeparation3();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.Control @__ctrl5;
            @__ctrl5 = this.__BuildControlImagetextbutton2();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.Control @__ctrl6;
            @__ctrl6 = this.__BuildControlBtnRun();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.Control @__ctrl7;
            @__ctrl7 = this.__BuildControlChkAllowMulti();
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.Control @__ctrl8;
            @__ctrl8 = this.__BuildControlBtnEtype();
            @__parser.AddParsedSubObject(@__ctrl8);
            global::System.Web.UI.Control @__ctrl9;
            @__ctrl9 = this.__BuildControlToolbarseparation4();
            @__parser.AddParsedSubObject(@__ctrl9);
            // The dropdown is wrapped in a span with a negative bottom margin and top padding to
            // line it up with the toolbar buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span style=\"MARGIN-BOTTOM: -3px; PADDING-TOP: 3px; HEIGHT: 100%\">"));
            global::System.Web.UI.Control @__ctrl10;
            @__ctrl10 = this.__BuildControlDropDownList1();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</span>"));
            global::System.Web.UI.Control @__ctrl11;
            @__ctrl11 = this.__BuildControlBtnSave();
            @__parser.AddParsedSubObject(@__ctrl11);
            global::System.Web.UI.Control @__ctrl12;
            @__ctrl12 = this.__BuildControlBtnSaveAs();
            @__parser.AddParsedSubObject(@__ctrl12);
            global::System.Web.UI.Control @__ctrl13;
            @__ctrl13 = this.__BuildControlBtnNew();
            @__parser.AddParsedSubObject(@__ctrl13);
            global::System.Web.UI.Control @__ctrl14;
            @__ctrl14 = this.__BuildControlBtnDelete();
            @__parser.AddParsedSubObject(@__ctrl14);
            global::System.Web.UI.Control @__ctrl15;
            @__ctrl15 = this.__BuildControlToolBarSeparation2();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.Control @__ctrl16;
            @__ctrl16 = this.__BuildControlBtnExcelFormat();
            @__parser.AddParsedSubObject(@__ctrl16);
            global::System.Web.UI.Control @__ctrl17;
            @__ctrl17 = this.__BuildControlBtnCommand();
            @__parser.AddParsedSubObject(@__ctrl17);
            // This markup comes from the string resource at offset 0 with length 2243. The chunks
            // used in __BuildControlTree follow straight on: 2243+8567=10810, 10810+458=11268, and
            // 11268+1349=12617, which is the size passed to SetStringResourcePointer.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 2243, false));
            global::System.Web.UI.Control @__ctrl18;
            @__ctrl18 = this.__BuildControlfields_in();
            @__parser.AddParsedSubObject(@__ctrl18);
            // This literal closes the divs that were left open earlier in the form, including the
            // toolbar container.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</div>\r\n\t\t\t</DIV>\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Visible is false, so the dialog renders nothing until code sets it to true. The two
        /// ModalDialog builders below do the same.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlModelessDialog1() {
            global::Fetch.WebControls.ModelessDialog @__ctrl = new global::Fetch.WebControls.ModelessDialog();
            this.ModelessDialog1 = @__ctrl;
            @__ctrl.ID = "ModelessDialog1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlModalDialog1() {
            global::Fetch.WebControls.ModalDialog @__ctrl = new global::Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = @__ctrl;
            @__ctrl.ID = "ModalDialog1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control @__BuildControlModalDialog2() {
            global::Fetch.WebControls.ModalDialog @__ctrl = new global::Fetch.WebControls.ModalDialog();
            this.ModalDialog2 = @__ctrl;
            @__ctrl.ID = "ModalDialog2";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// View state is off for the Xml control, so its content has to be supplied again on every
        /// request.
        /// </summary>
        private global::System.Web.UI.Control @__BuildControlXml1() {
            global::System.Web.UI.WebControls.Xml @__ctrl = new global::System.Web.UI.WebControls.Xml();
            this.Xml1 = @__ctrl;
            @__ctrl.ID = "Xml1";
            @__ctrl.EnableViewState = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page body in render order: resource markup, the form, a hidden text input
        /// written as a literal, the three dialogs, more resource markup, the Xml control and
        /// closing resource markup.
        /// </summary>
        private void @__BuildControlTree(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2243, 8567, false));
            global::System.Web.UI.Control @__ctrl1;
            @__ctrl1 = this.__BuildControlForm1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<INPUT id=\"Text1\" style=\"FONT-SIZE: 12px; VISIBILITY: hidden; POSITION: abs" +
                        "olute\" type=\"text\"\r\n\t\t\tname=\"Text1\">\r\n\t\t"));
            global::System.Web.UI.Control @__ctrl2;
            @__ctrl2 = this.__BuildControlModelessDialog1();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.Control @__ctrl3;
            @__ctrl3 = this.__BuildControlModalDialog1();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.Control @__ctrl4;
            @__ctrl4 = this.__BuildControlModalDialog2();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10810, 458, false));
            global::System.Web.UI.Control @__ctrl5;
            @__ctrl5 = this.__BuildControlXml1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11268, 1349, false));
        }
        
        /// <summary>
        /// SetStringResourcePointer has to run before __BuildControlTree, because every
        /// CreateResourceBasedLiteralControl call reads from that pointer.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(global::ASPX.datamodi.importform_aspx.@__stringResource, 12617);
            this.@__BuildControlTree(this);
            this.FileDependencies = global::ASPX.datamodi.importform_aspx.@__fileDependencies;
            // With EnableViewStateMac on, view state is signed, and on postback it is checked
            // against that signature.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed constant for this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1095093314;
        }
        
        /// <summary>
        /// Stays false until the first constructor call has filled __stringResource and
        /// __fileDependencies.
        /// </summary>
        private static bool @__initialized = false;
    }
}
