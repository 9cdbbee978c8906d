/*
 * Builds the control tree for a single-record data-entry page: a title label, a two-item tab
 * strip, a hidden list grid, an input panel holding a user control, two buttons and a navigation
 * label, all placed inside a post-back form. FrameworkInitialize drives the whole build: it first
 * points the page at a shared string resource, then __BuildControlTree adds resource-backed markup
 * and calls the per-control builders, each of which creates a control, stores it in a field the
 * base class declares and adds its children in render order. Static state filled by the first
 * constructor call is shared by every later instance.
 */
namespace ASPX.datamodi {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Fetch.WebControls;
    using Salary.Web.DataModi;
    using WebApp.Web.Compilation.Runtime;

    
    [CompilerGlobalScopeAttribute()]
    public class singledatacreateform_aspx : Salary.Web.DataModi.SingleDataCreateForm, System.Web.SessionState.IRequiresSessionState {
        
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Shared string resource holding long static markup; CreateResourceBasedLiteralControl
        /// reads slices of it by offset and length once FrameworkInitialize has registered it.
        /// </summary>
        private static object __stringResource;
        
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Guards the one-time fill of the two statics above, so only the first construction reads
        /// the resource and builds the dependency list; later instances reuse both.
        /// </summary>
        private static bool __initialized = false;

        public singledatacreateform_aspx() {
            if ((__initialized == false)) {
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(singledatacreateform_aspx), 3771, 179);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\DataModi\\SingleFormModule.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\DataModi\\SingleDataCreateForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\bin\\Fetch.WebControls.DLL");
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 allows roughly 347 days before the
            // request is ended.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false turns off automatic wiring of methods such as Page_Load by name; page
        /// events must be hooked up explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Relative URLs used by controls on this page are resolved against the virtual path
        /// returned here.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }

        /// <summary>
        /// Creates the title label and registers a DataBinding handler, so its text is set only
        /// when DataBind runs on the label or one of its ancestors, not when it is built.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = __ctrl;
            __ctrl.ID = "Label1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TitleText";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBindLabel1);
            return __ctrl;
        }
        
        /// <summary>
        /// Runs during data binding; the label text is taken from the Name of the base class's form
        /// member at that moment.
        /// </summary>
        public void __DataBindLabel1(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.Control Container = target.BindingContainer;
            target.Text = System.Convert.ToString(form.Name);
        }
        
        private System.Web.UI.Control __BuildControlWebTabItem1() {
            Fetch.WebControls.WebTabItem __ctrl;
            __ctrl = new Fetch.WebControls.WebTabItem();
            this.WebTabItem1 = __ctrl;
            __ctrl.ID = "WebTabItem1";
            __ctrl.Text = "录入数据";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlWebTabItem2() {
            Fetch.WebControls.WebTabItem __ctrl;
            __ctrl = new Fetch.WebControls.WebTabItem();
            this.WebTabItem2 = __ctrl;
            __ctrl.ID = "WebTabItem2";
            __ctrl.Text = "修改列表";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the tab strip and adds its two items in order, with whitespace literals between
        /// them; the order of AddParsedSubObject calls sets the order in which the tabs render.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTab1() {
            Fetch.WebControls.WebTab __ctrl;
            __ctrl = new Fetch.WebControls.WebTab();
            this.WebTab1 = __ctrl;
            __ctrl.ID = "WebTab1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("nowrap", "true");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlWebTabItem1();
            __parser.AddParsedSubObject(this.WebTabItem1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlWebTabItem2();
            __parser.AddParsedSubObject(this.WebTabItem2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// The four style helpers below modify the grid's existing style objects in place, since
        /// __BuildControlDgList passes each style property itself rather than a copy.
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
        /// View state is off for this grid, so its rows are not restored on postback and it must be
        /// bound again on each request that shows it. With AutoGenerateColumns false, only columns
        /// added elsewhere appear.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgList() {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgList = __ctrl;
            __ctrl.ID = "DgList";
            __ctrl.CssClass = "TableStyle";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CellSpacing = 0;
            __ctrl.CellPadding = 2;
            __ctrl.EnableViewState = false;
            __ctrl.AutoGenerateColumns = false;
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        /// <summary>
        /// The grid panel starts hidden, so the input panel is the only content shown until
        /// something sets Visible on it. The grid sits inside a scrolling DIV sized to fill the
        /// panel.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlGrid() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlGrid = __ctrl;
            __ctrl.ID = "PnlGrid";
            __ctrl.CssClass = "WebTabContentPanel";
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <DIV id=dglistInner style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%\">\r\n"));
            this.__BuildControlDgList();
            __parser.AddParsedSubObject(this.DgList);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl ties the user control to this page so it builds its own child
        /// controls when added to the tree; it is called before the ID is set.
        /// </summary>
        private System.Web.UI.Control __BuildControlSingleFormModule1() {
            singleformmodule_ascx __ctrl;
            __ctrl = new singleformmodule_ascx();
            this.SingleFormModule1 = __ctrl;
            ((System.Web.UI.UserControl)(this.SingleFormModule1)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "SingleFormModule1";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlPnlInputControls() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlInputControls = __ctrl;
            __ctrl.ID = "PnlInputControls";
            __ctrl.CssClass = "WebTabContentPanel";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            this.__BuildControlSingleFormModule1();
            __parser.AddParsedSubObject(this.SingleFormModule1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnOk() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnOk = __ctrl;
            __ctrl.ID = "BtnOk";
            // Sets client-side script on the save button; the finish button below gets none.
            __ctrl.ClientScript = "submitform();return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保存"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnFinish() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnFinish = __ctrl;
            __ctrl.ID = "BtnFinish";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("完成"));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlLblNav() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblNav = __ctrl;
            __ctrl.ID = "LblNav";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "TEXT-ALIGN: right");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Lays out the form as a table: title row, tab row, a content row holding both panels one
        /// after the other, then a row with the two buttons on the left and the navigation label on
        /// the right.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<table height=\"100%\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\" border=\"0\">\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-LEFT: 8px; BORDER-BOTTOM: 2px ridge; HEIGHT: 61px\" colSpan=\"2\">"));
            this.__BuildControlLabel1();
            __parser.AddParsedSubObject(this.Label1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<TR style=\"HEIGHT: 30px\">\r\n\t\t\t\t\t<TD style=\"PADDING-Left: 3px; PADDING-TOP: 3px; PADDING-BUTTOM: 0px\" vAlign=\"bottom\"\r\n\t\t\t\t\t\tcolSpan=\"2\">"));
            this.__BuildControlWebTab1();
            __parser.AddParsedSubObject(this.WebTab1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\"\r\n\t\t\t\t\t\tcolSpan=\"2\">\r\n\t\t\t\t\t\t"));
            this.__BuildControlPnlGrid();
            __parser.AddParsedSubObject(this.PnlGrid);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlPnlInputControls();
            __parser.AddParsedSubObject(this.PnlInputControls);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-LEFT: 4px\" height=\"40\">"));
            this.__BuildControlBtnOk();
            __parser.AddParsedSubObject(this.BtnOk);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            this.__BuildControlBtnFinish();
            __parser.AddParsedSubObject(this.BtnFinish);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 4px; TEXT-ALIGN: right\" align=\"right\" height=\"40\" class=\"TextStyleRight\">"));
            this.__BuildControlLblNav();
            __parser.AddParsedSubObject(this.LblNav);
            // The form's markup after the navigation label is the slice of the string resource
            // starting at offset 0 with length 338.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 338, true));
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the markup before the form from the resource slice at offset 338 with length 1988,
        /// then the form, then the closing body and HTML tags.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(338, 1988, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// SetStringResourcePointer must run before the tree is built, because each
        /// CreateResourceBasedLiteralControl call reads through that pointer. The limit 2326 equals
        /// 338 + 1988, the end of the furthest slice used.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(__stringResource, 2326);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            // View state posted back is checked against a MAC, and a mismatch causes an error
            // instead of the state being loaded.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// ASP.NET uses this value to check that posted view state belongs to this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1642009594;
        }
    }
}
