/*
 * Builds the server-side control tree of a query-design page: a toolbar (save, save as, new,
 * delete, alias, query list, version, command line), an expression-editor and a field-select user
 * control, a period selector with begin and end month boxes, and buttons for conditions, aggregate
 * conditions, query items, ordering and execution. FrameworkInitialize first points the instance
 * at a shared string resource, then builds the tree: the page gets a leading literal, Form1 and a
 * trailing literal. Form1's builder calls every control builder in render order and interleaves
 * literal HTML, some written inline and some sliced from that resource. The constructor fills the
 * static resource and dependency list once. Most buttons run a client-side script function, and no
 * server event handler is attached here.
 */
namespace ASPX.ajaxnet {
    using Fetch.WebControls;
    using System.Collections;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// Page class built on WebForm1. IRequiresSessionState gives its requests read-write session
    /// state. The class is not partial, so fields it assigns but does not declare, such as BtnSave,
    /// DropDownList2 or TxtBgnDate, must come from the base class.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
    public class default_aspx : Salary.Web.AjaxNet.WebForm1, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Set by __BuildControlbtnCommandLine. It is the last control inside the toolbar span.
        /// </summary>
        protected Fetch.WebControls.TextButton btnCommandLine;
        
        /// <summary>
        /// Typed as the field-select user control class and filled by
        /// __BuildControlAjaxFieldSelect1. That builder initializes the control as a user control
        /// before it is added to Form1.
        /// </summary>
        protected ajaxfieldselect_ascx AjaxFieldSelect1;
        
        /// <summary>
        /// The three ListItem fields hold the period options. Each is built by its own method and
        /// then added to DropDownList2.Items by __BuildControl__control2.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __control3;
        
        private System.Web.UI.WebControls.ListItem __control4;
        
        private System.Web.UI.WebControls.ListItem __control5;
        
        private System.Web.UI.WebControls.ListItemCollection __control2;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared by all instances and loaded only by the first constructor run. Every
        /// resource-based literal in the tree reads its HTML from this object, through the pointer
        /// set in FrameworkInitialize.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Static list handed to each instance's FileDependencies in FrameworkInitialize. It is
        /// built once, so every instance receives the same list object.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Static guard for the constructor's one-time setup. The first instance sets it to true,
        /// and later instances skip loading the resource and building the list.
        /// </summary>
        private static bool __initialized = false;
        
        public default_aspx() {
            // Only the static fields are inside this guard. The script timeout below is set on
            // every instance.
            if ((default_aspx.__initialized == false)) {
                default_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(default_aspx), 3771, 105);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\AjaxNet\\AjaxFieldSelect.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\AjaxNet\\AjaxExpressionEditor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Fetch.Common.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\Common\\Time\\TimeModuleStyle2.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\AjaxNet\\default.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\wqt\\Salary.net\\Salary.net\\web\\bin\\Salary.Common.DLL");
                default_aspx.__fileDependencies = dependencies;
                default_aspx.__initialized = true;
            }
            // Server.ScriptTimeout is measured in seconds, so 30,000,000 comes to about 347 days
            // (30,000,000 / 86,400 ≈ 347.2). In practice it lifts the request time limit for this
            // page.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not wired up by name. Any page
        /// event handling has to be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Reports the AjaxNet folder's full virtual path as this page's template directory. The
        /// framework resolves app-relative paths against this directory.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("AjaxNet");
            }
        }
        
        /// <summary>
        /// Each builder follows the same pattern: create the control, store it in its field before
        /// setting ID and properties, then return it. Form1's builder ignores the return value and
        /// adds the field instead.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation1() {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation1 = __ctrl;
            __ctrl.ID = "ToolBarSeparation1";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnSave() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnSave = __ctrl;
            __ctrl.ID = "BtnSave";
            // ClientScript names the browser-side action. Here it calls the page script function
            // Save() and then returns.
            __ctrl.ClientScript = "Save();return";
            __ctrl.Text = "保存";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/save.png";
            __ctrl.ToolTip = "保存";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnSaveAs() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnSaveAs = __ctrl;
            __ctrl.ID = "BtnSaveAs";
            __ctrl.ClientScript = "SaveAs();return";
            // The text is empty, so this button shows only its save-as image, with the tooltip as
            // its only label.
            __ctrl.Text = "";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/saveas.png";
            __ctrl.ToolTip = "另存为";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnNew() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnNew = __ctrl;
            __ctrl.ID = "BtnNew";
            // Sends the browser back to default.aspx with no query string, which reloads the page
            // in its initial state to start a new query.
            __ctrl.ClientScript = "window.location=\'default.aspx\';return";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.SetAttribute("DESIGNTIMEDRAGDROP", "16");
            __ctrl.Text = "新建";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnDelete() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnDelete = __ctrl;
            __ctrl.ID = "BtnDelete";
            __ctrl.ClientScript = "Delete();return";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/delete2.gif";
            __ctrl.Text = "删除";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlToolBarSeparation2() {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = __ctrl;
            __ctrl.ID = "ToolBarSeparation2";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnAlias() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnAlias = __ctrl;
            __ctrl.ID = "BtnAlias";
            __ctrl.ClientScript = "SetQueryAlias();return";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/alias.gif";
            __ctrl.Text = "别名";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnQueryList() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnQueryList = __ctrl;
            __ctrl.ID = "BtnQueryList";
            // Leaves this designer for the query list page in the sibling Query folder.
            __ctrl.ClientScript = "window.location=\'../Query/QueryListForm.aspx\';return";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/export.gif";
            __ctrl.ToolTip = "查询列表";
            __ctrl.Text = "查询列表";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlbtnVersion() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.btnVersion = __ctrl;
            __ctrl.ID = "btnVersion";
            // Reveals the element with id VersionDiv by setting its display style to block. That
            // id has to exist in the page's markup.
            __ctrl.ClientScript = "VersionDiv.style.display=\'block\';return";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.Text = "版本";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlbtnCommandLine() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.btnCommandLine = __ctrl;
            __ctrl.ID = "btnCommandLine";
            // Unlike the other buttons, this script ends with a semicolon after return. It still
            // calls GetCommandLine() and then returns.
            __ctrl.ClientScript = "GetCommandLine();return;";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.Text = "生成命令";
            return __ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl(this.Page) runs before the ID is set. It lets the user control
        /// created in code build its own child tree against this page.
        /// </summary>
        private System.Web.UI.Control __BuildControlAjaxExpressionEditor1() {
            ajaxexpressioneditor_ascx __ctrl;
            __ctrl = new ajaxexpressioneditor_ascx();
            this.AjaxExpressionEditor1 = __ctrl;
            this.AjaxExpressionEditor1.InitializeAsUserControl(this.Page);
            __ctrl.ID = "AjaxExpressionEditor1";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlAjaxFieldSelect1() {
            ajaxfieldselect_ascx __ctrl;
            __ctrl = new ajaxfieldselect_ascx();
            this.AjaxFieldSelect1 = __ctrl;
            this.AjaxFieldSelect1.InitializeAsUserControl(this.Page);
            __ctrl.ID = "AjaxFieldSelect1";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlImageButton1() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.ImageButton1 = __ctrl;
            __ctrl.ID = "ImageButton1";
            // Positioned absolutely, 200px from the left and 3px above its container's top edge.
            __ctrl.SetAttribute("style", "LEFT: 200px; POSITION: absolute; TOP: -3px");
            __ctrl.ClientScript = "SetVersion();return";
            __ctrl.Text = "设置时间";
            __ctrl.ImageUrl = "/images/quick.gif";
            __ctrl.ToolTip = "将起效和实施时间设为当前时间";
            // Parsing with InvariantCulture makes "71px" and "22px" read the same whatever culture
            // the server uses.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("71px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// First period option: value "1", text 单月, preselected. The text comes from the
        /// LiteralControl passed to the ListItem's parser accessor.
        /// </summary>
        private void __BuildControl__control3() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control3 = __ctrl;
            __ctrl.Value = "1";
            __ctrl.Selected = true;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(this.__control3));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("单月"));
        }
        
        private void __BuildControl__control4() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control4 = __ctrl;
            __ctrl.Value = "2";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(this.__control4));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("多月"));
        }
        
        private void __BuildControl__control5() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control5 = __ctrl;
            __ctrl.Value = "3";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(this.__control5));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("指定"));
        }
        
        /// <summary>
        /// The order of the Add calls is the order of the options in the dropdown: values 1, 2, 3,
        /// with 1 selected by default.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            this.__BuildControl__control3();
            __ctrl.Add(this.__control3);
            this.__BuildControl__control4();
            __ctrl.Add(this.__control4);
            this.__BuildControl__control5();
            __ctrl.Add(this.__control5);
        }
        
        private System.Web.UI.Control __BuildControlDropDownList2() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList2 = __ctrl;
            __ctrl.ID = "DropDownList2";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 108; LEFT: 385px; POSITION: absolute; TOP: 33px");
            // With view state off, the options are not stored in view state. They are rebuilt by
            // this builder on every request anyway.
            __ctrl.EnableViewState = false;
            this.__BuildControl__control2(__ctrl.Items);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTxtBgnDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtBgnDate = __ctrl;
            __ctrl.ID = "TxtBgnDate";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 110; LEFT: 445px; POSITION: absolute; TOP: 33px");
            // Six characters is exactly the yyyyMM form shown by Label2: four year digits followed
            // by two month digits.
            __ctrl.MaxLength = 6;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("49px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTxtEndDate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtEndDate = __ctrl;
            __ctrl.ID = "TxtEndDate";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 111; LEFT: 501px; POSITION: absolute; TOP: 33px");
            __ctrl.MaxLength = 6;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("49px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnWhere() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnWhere = __ctrl;
            __ctrl.ID = "BtnWhere";
            // BtnWhere sits at top 60px and BtnHaving at 84px, so the two condition buttons are
            // stacked 24px apart in the left column.
            __ctrl.SetAttribute("style", "Z-INDEX: 103; LEFT: 0px; POSITION: absolute; TOP: 60px");
            __ctrl.ClientScript = "EditCondition();return";
            __ctrl.CssClass = "btnImgInPage";
            __ctrl.ImageUrl = "/images/where1.png";
            __ctrl.ToolTip = "设置条件";
            __ctrl.Text = "条件：";
            __ctrl.EnableViewState = false;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("68px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnHaving() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnHaving = __ctrl;
            __ctrl.ID = "BtnHaving";
            __ctrl.SetAttribute("style", "Z-INDEX: 105; LEFT: 0px; POSITION: absolute; TOP: 84px");
            __ctrl.ClientScript = "EditHaving();return";
            __ctrl.CssClass = "btnImgInPage";
            __ctrl.ImageUrl = "/images/where.png";
            __ctrl.ToolTip = "设置聚合条件";
            __ctrl.Text = "聚合条件：";
            __ctrl.EnableViewState = false;
            // Besides its CSS class, this button, like BtnOrderBy, names ../css/button.css, a
            // relative path resolved from the AjaxNet template directory.
            __ctrl.CssFile = "../css/button.css";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("92px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlLabel1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = __ctrl;
            __ctrl.ID = "Label1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 100; LEFT: 2px; POSITION: absolute; TOP: 10px");
            __ctrl.EnableViewState = false;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("41px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("10px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The label text 姓名： is set through a LiteralControl child instead of the Text
            // property.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("姓名："));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlLabel2() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = __ctrl;
            __ctrl.ID = "Label2";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 107; LEFT: 167px; POSITION: absolute; TOP: 64px");
            __ctrl.EnableViewState = false;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("41px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("10px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Displays the expected month format, "(yyyyMM)", next to the period inputs.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("(yyyyMM)"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnItems() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnItems = __ctrl;
            __ctrl.ID = "BtnItems";
            // Calls the page script function AddItem() to edit the query content.
            __ctrl.ClientScript = "AddItem();return;";
            __ctrl.CssClass = "btnImgInPage";
            __ctrl.ImageUrl = "/images/items.png";
            __ctrl.ToolTip = "查询内容";
            __ctrl.Text = "查询内容";
            __ctrl.EnableViewState = false;
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnOrderBy() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnOrderBy = __ctrl;
            __ctrl.ID = "BtnOrderBy";
            __ctrl.ClientScript = "SetOrderBy();return";
            __ctrl.CssClass = "btnImgInPage";
            __ctrl.ImageUrl = "/images/sort.png";
            __ctrl.ToolTip = "排序";
            __ctrl.Text = "排序";
            __ctrl.EnableViewState = false;
            __ctrl.CssFile = "../css/button.css";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnExecute() {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnExecute = __ctrl;
            __ctrl.ID = "BtnExecute";
            __ctrl.ClientScript = "ExecuteQuery();return";
            __ctrl.Text = "执行";
            __ctrl.CssClass = "btnImgInPage";
            __ctrl.ImageUrl = "/images/run.png";
            __ctrl.EnableViewState = false;
            // Only this button gets an explicit background color, WhiteSmoke, on top of its CSS
            // class.
            __ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            // Posts back with the HTTP POST method.
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Opens the toolbar span with an empty select, DDLQueryList, for defined queries.
            // Nothing in this class fills it with options.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<SPAN class=\"ToolBarContainer\"><span class=\"TextStyle\" style=\"Z-INDEX: 104\">已定义查询：</span><span id=\"spanQueryList\" style=\"Z-INDEX: 104\"><select id=\"DDLQueryList\" style=\"MARGIN-TOP: 3px; Z-INDEX: 104; WIDTH: 203px\"></select></span>\r\n\t\t\t"));
            this.__BuildControlToolBarSeparation1();
            __parser.AddParsedSubObject(this.ToolBarSeparation1);
            this.__BuildControlBtnSave();
            __parser.AddParsedSubObject(this.BtnSave);
            this.__BuildControlBtnSaveAs();
            __parser.AddParsedSubObject(this.BtnSaveAs);
            this.__BuildControlBtnNew();
            __parser.AddParsedSubObject(this.BtnNew);
            this.__BuildControlBtnDelete();
            __parser.AddParsedSubObject(this.BtnDelete);
            this.__BuildControlToolBarSeparation2();
            __parser.AddParsedSubObject(this.ToolBarSeparation2);
            this.__BuildControlBtnAlias();
            __parser.AddParsedSubObject(this.BtnAlias);
            this.__BuildControlBtnQueryList();
            __parser.AddParsedSubObject(this.BtnQueryList);
            this.__BuildControlbtnVersion();
            __parser.AddParsedSubObject(this.btnVersion);
            this.__BuildControlbtnCommandLine();
            __parser.AddParsedSubObject(this.btnCommandLine);
            // Closes the toolbar span. Everything from here down to the end of the form is placed
            // after the toolbar.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</SPAN>"));
            this.__BuildControlAjaxExpressionEditor1();
            __parser.AddParsedSubObject(this.AjaxExpressionEditor1);
            this.__BuildControlAjaxFieldSelect1();
            __parser.AddParsedSubObject(this.AjaxFieldSelect1);
            // Each resource-based literal takes an offset and a length into the string resource.
            // The slices are contiguous: 0+1123=1123, then 1123+1287=2410, and so on, so each next
            // call must start where the previous one ended.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1123, false));
            this.__BuildControlImageButton1();
            __parser.AddParsedSubObject(this.ImageButton1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1123, 1287, false));
            this.__BuildControlDropDownList2();
            __parser.AddParsedSubObject(this.DropDownList2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<SPAN class=\"TextStyle\" style=\"Z-INDEX: 109; LEFT: 494px; WIDTH: 3px; POSITION: absolute; TOP: 34px; HEIGHT: 15px\">-</SPAN>\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlTxtBgnDate();
            __parser.AddParsedSubObject(this.TxtBgnDate);
            this.__BuildControlTxtEndDate();
            __parser.AddParsedSubObject(this.TxtEndDate);
            // Continues the chain: 2410+760=3170. The later slices run 3170+1668=4838,
            // 4838+808=5646, 5646+693=6339 and 6339+960=7299.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2410, 760, false));
            this.__BuildControlBtnWhere();
            __parser.AddParsedSubObject(this.BtnWhere);
            // Adds the lblWhere span right of BtnWhere, also at top 60px. It is given a width of
            // 100.45% and starts empty.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br>\r\n\t\t\t\t\t\t\t\t\t<br>\r\n\t\t\t\t\t\t\t\t\t<span id=\"lblWhere\" style=\"DISPLAY: inline; Z-INDEX: 104; LEFT: 60px; WIDTH: 100.45%; PADDING-TOP: 4px; POSITION: absolute; TOP: 60px; HEIGHT: 20px\"\r\n\t\t\t\t\t\t\t\t\t\tms_positioning=\"FlowLayout\"></span>\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlBtnHaving();
            __parser.AddParsedSubObject(this.BtnHaving);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3170, 1668, false));
            this.__BuildControlLabel1();
            __parser.AddParsedSubObject(this.Label1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4838, 808, false));
            this.__BuildControlLabel2();
            __parser.AddParsedSubObject(this.Label2);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5646, 693, false));
            this.__BuildControlBtnItems();
            __parser.AddParsedSubObject(this.BtnItems);
            this.__BuildControlBtnOrderBy();
            __parser.AddParsedSubObject(this.BtnOrderBy);
            // Two non-breaking spaces separate BtnOrderBy from BtnExecute.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            this.__BuildControlBtnExecute();
            __parser.AddParsedSubObject(this.BtnExecute);
            // Closes Form1's content. This slice ends at 7299, which is where the tree builder's
            // leading page slice begins.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6339, 960, false));
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the whole page: a leading HTML slice (7299+1150=8449), then Form1 with all its
        /// children, then a trailing slice (8449+27580=36029). The 36029 end point equals the size
        /// given to SetStringResourcePointer.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(7299, 1150, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8449, 27580, false));
        }
        
        protected override void FrameworkInitialize() {
            // Must run before __BuildControlTree, because every CreateResourceBasedLiteralControl
            // call reads through this pointer. In the other order, the literal slices would have
            // no resource to read from.
            this.SetStringResourcePointer(default_aspx.__stringResource, 36029);
            this.__BuildControlTree(this);
            // Hands the shared static dependency list, filled in the constructor, to this
            // instance.
            this.FileDependencies = default_aspx.__fileDependencies;
            // Turns on the view-state message authentication check, so view state posted back must
            // match the MAC produced when the page rendered.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns the same fixed value for every instance. The framework uses this type hash in
        /// view-state validation, so changing it would invalidate view state from pages that were
        /// already rendered.
        /// </summary>
        public override int GetTypeHashCode() {
            return 482383012;
        }
    }
}
