/*
 * Builds the control tree of a workflow state-change page. The tree has a top panel with a flow
 * drop-down and a label, a panel with a two-column step grid, an empty state panel, and a script
 * that posts back PreState or NextState events. The constructor fills the shared string resource
 * and dependency list once, and FrameworkInitialize uses them to build the tree. Each build method
 * stores its control in an inherited member, such as DDLFlows, DgSteps or PnlTop, so the base page
 * can reach it. The grid's columns render per row through templates whose literals are filled
 * during data binding, from each row's index and its StepName value.
 */
namespace ASPX.workflow {
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Globalization;
    using System.Collections;
    using System.Resources;
    using WebApp.Web.Compilation.Runtime;
    using Infragistics.WebUI.UltraWebListbar;
    


[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
public class changestate_aspx : Salary.Web.WorkFlow.ChangeState, System.Web.SessionState.IRequiresSessionState {
    /// <summary>
    /// Columns and row literals built for the step grid are kept in these fields. The literal
    /// fields are overwritten each time a row template is instantiated, so they hold only the
    /// latest row's control.
    /// </summary>
    private System.Web.UI.WebControls.TableItemStyle __control2;
    private System.Web.UI.WebControls.TableItemStyle __control3;
    private System.Web.UI.DataBoundLiteralControl __control7;
    private System.Web.UI.WebControls.TableItemStyle __control8;
    private System.Web.UI.WebControls.TemplateColumn __control5;
    private System.Web.UI.DataBoundLiteralControl __control11;
    private System.Web.UI.WebControls.TemplateColumn __control9;
    private System.Web.UI.WebControls.DataGridColumnCollection __control4;
    
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    
    private static object __stringResource;
    
    private static System.Collections.ArrayList __fileDependencies;
    
    private static bool __initialized = false;
    
    public changestate_aspx() {
        if ((__initialized == false)) {
            // Read once and shared by every instance. The first 598 characters supply the page
            // head.
            __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(ASPX.workflow.changestate_aspx), 3771, 290);
            System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
            // Only the page's own markup file is listed here.
            dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\WorkFlow\\ChangeState.aspx");
            __fileDependencies = dependencies;
            __initialized = true;
        }
        // The timeout is set in seconds on every instance.
        this.Server.ScriptTimeout = 30000000;
    }
    
    protected override bool SupportAutoEvents {
        get {
            return false;
        }
    }
    
    public override string TemplateSourceDirectory {
        get {
            return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("WorkFlow");
        }
    }
    
    private System.Web.UI.Control __BuildControlDDLFlows() {
        System.Web.UI.WebControls.DropDownList __ctrl;
        __ctrl = new System.Web.UI.WebControls.DropDownList();
        this.DDLFlows = __ctrl;
        __ctrl.ID = "DDLFlows";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 12px; POSITION: absolute; TOP: 4px");
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("264px", System.Globalization.CultureInfo.InvariantCulture);
        // A change of selection posts the form back at once, so the server can react to the newly
        // chosen flow.
        __ctrl.AutoPostBack = true;
        return __ctrl;
    }
    
    private System.Web.UI.Control __BuildControlLblCurrent() {
        System.Web.UI.WebControls.Label __ctrl;
        __ctrl = new System.Web.UI.WebControls.Label();
        this.LblCurrent = __ctrl;
        __ctrl.ID = "LblCurrent";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 276px; POSITION: absolute; TOP: 8px");
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("429px", System.Globalization.CultureInfo.InvariantCulture);
        return __ctrl;
    }
    
    private System.Web.UI.Control __BuildControlPnlTop() {
        System.Web.UI.WebControls.Panel __ctrl;
        __ctrl = new System.Web.UI.WebControls.Panel();
        this.PnlTop = __ctrl;
        __ctrl.ID = "PnlTop";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "POSITION: relative");
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("MS_POSITIONING", "GridLayout");
        // Fixes the top strip's height, and the absolutely placed drop-down and label sit inside
        // it.
        __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("26px", System.Globalization.CultureInfo.InvariantCulture);
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
        this.__BuildControlDDLFlows();
        __parser.AddParsedSubObject(this.DDLFlows);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
        this.__BuildControlLblCurrent();
        __parser.AddParsedSubObject(this.LblCurrent);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
        return __ctrl;
    }
    
    private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl) {
        __ctrl.CssClass = "SelectItem";
    }
    
    private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl) {
        __ctrl.CssClass = "TableItem";
    }
    
    /// <summary>
    /// Two static strings and one bound string, rendered in the order static 0, bound 0, static 1,
    /// so the row number sits between the two whitespace runs.
    /// </summary>
    private System.Web.UI.Control __BuildControl__control7() {
        System.Web.UI.DataBoundLiteralControl __ctrl;
        __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
        this.__control7 = __ctrl;
        __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t");
        __ctrl.SetStaticString(1, "\r\n\t\t\t\t\t\t\t");
        __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control7);
        return __ctrl;
    }

    public void __DataBind__control7(object sender, System.EventArgs e) {
        System.Web.UI.WebControls.DataGridItem container;
        System.Web.UI.DataBoundLiteralControl target;
        target = ((System.Web.UI.DataBoundLiteralControl)(sender));
        // The binding container is the DataGridItem of the row being bound, so the cast holds only
        // while this literal lives in a grid item template.
        container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
        // ItemIndex counts from zero and the displayed number from one, so the third row,
        // ItemIndex 2, shows "3".
        target.SetDataBoundString(0, System.Convert.ToString((container.ItemIndex+1)));
    }
    
    /// <summary>
    /// Runs once for each grid row that instantiates the first column's template, and adds a
    /// freshly built row-number literal to that row's cell.
    /// </summary>
    private void __BuildControl__control6(System.Web.UI.Control __ctrl) {
        this.__BuildControl__control7();
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(this.__control7);
    }
    
    private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle __ctrl) {
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
    }
    
    private void __BuildControl__control5() {
        System.Web.UI.WebControls.TemplateColumn __ctrl;
        __ctrl = new System.Web.UI.WebControls.TemplateColumn();
        this.__control5 = __ctrl;
        // The builder calls __BuildControl__control6 for each row, so every row gets its own
        // literal.
        __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6));
        // This gives the numbering column a 30px width through its item style.
        this.__BuildControl__control8(__ctrl.ItemStyle);
    }
    
    private System.Web.UI.Control __BuildControl__control11() {
        System.Web.UI.DataBoundLiteralControl __ctrl;
        __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
        this.__control11 = __ctrl;
        __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t");
        __ctrl.SetStaticString(1, "\r\n\t\t\t\t\t\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t\t\t\t\t\t");
        __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control11);
        return __ctrl;
    }

    public void __DataBind__control11(object sender, System.EventArgs e) {
        System.Web.UI.WebControls.DataGridItem container;
        System.Web.UI.DataBoundLiteralControl target;
        target = ((System.Web.UI.DataBoundLiteralControl)(sender));
        container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
        // DataBinder.Eval looks up StepName on the row's data item by reflection, so the item type
        // must expose a member or column with that name. A null value turns into an empty string
        // through Convert.ToString.
        target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(container.DataItem, "StepName")));
    }
    
    private void __BuildControl__control10(System.Web.UI.Control __ctrl) {
        this.__BuildControl__control11();
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(this.__control11);
    }
    
    /// <summary>
    /// The second column has no item style, so it takes the grid-wide TableItem class and the
    /// remaining width.
    /// </summary>
    private void __BuildControl__control9() {
        System.Web.UI.WebControls.TemplateColumn __ctrl;
        __ctrl = new System.Web.UI.WebControls.TemplateColumn();
        this.__control9 = __ctrl;
        __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
    }
    
    /// <summary>
    /// Columns are added in order: the row number first, then the step name.
    /// </summary>
    private void __BuildControl__control4(System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
        this.__BuildControl__control5();
        __ctrl.Add(this.__control5);
        this.__BuildControl__control9();
        __ctrl.Add(this.__control9);
    }
    
    private System.Web.UI.Control __BuildControlDgSteps() {
        System.Web.UI.WebControls.DataGrid __ctrl;
        __ctrl = new System.Web.UI.WebControls.DataGrid();
        this.DgSteps = __ctrl;
        __ctrl.ID = "DgSteps";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101");
        __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80%", System.Globalization.CultureInfo.InvariantCulture);
        __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
        __ctrl.CellPadding = 2;
        // Turning off auto-generation makes the two template columns the only ones shown, with no
        // header row.
        __ctrl.AutoGenerateColumns = false;
        __ctrl.CssClass = "TableStyle";
        __ctrl.ShowHeader = false;
        // Style for whichever row is selected.
        this.__BuildControl__control2(__ctrl.SelectedItemStyle);
        // Style for ordinary rows.
        this.__BuildControl__control3(__ctrl.ItemStyle);
        this.__BuildControl__control4(__ctrl.Columns);
        return __ctrl;
    }
    
    private System.Web.UI.Control __BuildControlPnlStepList() {
        System.Web.UI.WebControls.Panel __ctrl;
        __ctrl = new System.Web.UI.WebControls.Panel();
        this.PnlStepList = __ctrl;
        __ctrl.ID = "PnlStepList";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "PADDING-LEFT: 5px; PADDING-TOP: 3px; POSITION: relative");
        // The step list panel has a fixed height of 121px and holds only the grid, padded from the
        // left and top.
        __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("121px", System.Globalization.CultureInfo.InvariantCulture);
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
        this.__BuildControlDgSteps();
        __parser.AddParsedSubObject(this.DgSteps);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
        return __ctrl;
    }
    
    private System.Web.UI.Control __BuildControlPnlStateList() {
        System.Web.UI.WebControls.Panel __ctrl;
        __ctrl = new System.Web.UI.WebControls.Panel();
        this.PnlStateList = __ctrl;
        __ctrl.ID = "PnlStateList";
        // Built with only an ID and no children or styling, so anything it shows must be added to
        // it at run time.
        return __ctrl;
    }
    
    private System.Web.UI.Control __BuildControlForm1() {
        System.Web.UI.HtmlControls.HtmlForm __ctrl;
        __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
        this.Form1 = __ctrl;
        __ctrl.ID = "Form1";
        __ctrl.Method = "post";
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        // The three panels are added to the form in order, with top, steps and states stacked in
        // that sequence.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
        this.__BuildControlPnlTop();
        __parser.AddParsedSubObject(this.PnlTop);
        this.__BuildControlPnlStepList();
        __parser.AddParsedSubObject(this.PnlStepList);
        this.__BuildControlPnlStateList();
        __parser.AddParsedSubObject(this.PnlStateList);
        return __ctrl;
    }
    
    private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        // Characters 0 to 597 of the shared resource become the markup ahead of the form.
        __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 598, true));
        this.__BuildControlForm1();
        __parser.AddParsedSubObject(this.Form1);
        // PreState and NextState each call __doPostBack, with the event target set to their own
        // name and the event argument set to the value passed in. This lets server code tell the
        // two actions apart and receive the value.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<script>\r\n\t\t\t\tfunction PreState(logon)\r\n\t\t\t\t{\r\n\t\t\t\t\t__doPostBack(\"PreState\", logon)\r\n\t\t\t\t}\r\n\t\t\t\tfunction NextState(logon)\r\n\t\t\t\t{\r\n\t\t\t\t\t__doPostBack(\"NextState\", logon)\r\n\t\t\t\t}\r\n\t\t</script>\r\n\t</body>\r\n</HTML>\r\n"));
    }
    
    protected override void FrameworkInitialize() {
        // The resource pointer must be in place before the tree is built, because the head literal
        // reads from it.
        this.SetStringResourcePointer(ASPX.workflow.changestate_aspx.__stringResource, 598);
        this.__BuildControlTree(this);
        this.FileDependencies = ASPX.workflow.changestate_aspx.__fileDependencies;
        // Posted view state is checked with a message authentication code.
        this.EnableViewStateMac = true;
    }
    
    public override int GetTypeHashCode() {
        return 1709308631;
    }
}
}
