/*
 * Builds the fixed control tree of a small pop-up form that edits one rule: name and description
 * text boxes, a disabled type list, an agent list bound from data, a run-time mode list with year
 * and month boxes, and OK and Cancel buttons. FrameworkInitialize starts the build,
 * __BuildControlTree adds the outer markup, a hidden iframe and the hidden PnlMain panel, and each
 * __BuildControl method creates one control, stores it in a field the base class declares, and
 * sets its layout before its parent adds it. The agent list alone is filled at data-binding time,
 * from the base class's Rule and Agents members.
 */
namespace ASPX.rule {
    
    
    /// <summary>
    /// User control whose children are all created in code when the framework initializes it, with
    /// no markup parsed at request time; the fields the builders assign (TxtName, DdlType, BtnOk
    /// and the rest) come from the base class, so the base class can read them once
    /// FrameworkInitialize has run.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class ruledatamodule_ascx : Salary.Web.Rule.RuleDataModule {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; the constructor
        /// sets it on the first construction, and nothing shown reads it afterwards.
        /// </summary>
        private static bool __initialized = false;
        
        /// <summary>
        /// Items of the type list, numbered in the order __BuildControl__control2 adds them; each
        /// field holds the item its builder last created, so it points at the current instance's
        /// item.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __control3;
        
        private System.Web.UI.WebControls.ListItem __control4;
        
        private System.Web.UI.WebControls.ListItem __control5;
        
        private System.Web.UI.WebControls.ListItem __control6;
        
        private System.Web.UI.WebControls.ListItem __control7;
        
        private System.Web.UI.WebControls.ListItem __control8;
        
        private System.Web.UI.WebControls.ListItem __control9;
        
        private System.Web.UI.WebControls.ListItem __control10;
        
        private System.Web.UI.WebControls.ListItemCollection __control2;
        
        /// <summary>
        /// Items of the run-time mode list, in the same order as their values 1 to 3.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __control12;
        
        private System.Web.UI.WebControls.ListItem __control13;
        
        private System.Web.UI.WebControls.ListItem __control14;
        
        private System.Web.UI.WebControls.ListItemCollection __control11;
        
        /// <summary>
        /// Only flips the shared flag on the first construction; the control tree is not built here
        /// but later, in FrameworkInitialize.
        /// </summary>
        public ruledatamodule_ascx() {
            if ((__initialized == false)) {
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of handlers by name, so methods such as
        /// Page_Load in a derived or base class run only if they are attached to events explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// ASP.NET uses this directory when it resolves relative URLs for the control and its
        /// children; it returns whatever the runtime helper gives for the "Rule" folder rather than
        /// the folder the request came from.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule");
            }
        }
        
        /// <summary>
        /// The iframe has the same 558 by 275 size, z-index 400 and hidden visibility as PnlMain,
        /// and it is added to the tree just before the panel, so with equal z-index the panel is
        /// drawn on top of it.
        /// </summary>
        private System.Web.UI.Control __BuildControlifr_DivParent() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("iframe");
            // The field is set before the attributes so the control tree and the base class share
            // this same instance.
            this.ifr_DivParent = __ctrl;
            __ctrl.ID = "ifr_DivParent";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transp" +
                    "arent");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("marginWidth", "0");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("marginHeight", "0");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("src", "about:blank");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("frameBorder", "no");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("noResize", "");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("width", "558");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("scrolling", "no");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("height", "275");
            return __ctrl;
        }
        
        /// <summary>
        /// Name box at the top of the panel; its position is absolute within the panel's relative
        /// DIV, so LEFT and TOP are measured from the panel's corner.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtName() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtName = __ctrl;
            __ctrl.ID = "TxtName";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 100; LEFT: 104px; POSITION: absolute; TOP: 51px");
            // Parsing with the invariant culture keeps "197px" valid on servers whose culture uses
            // other number separators.
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("197px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTxtDesc() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtDesc = __ctrl;
            __ctrl.ID = "TxtDesc";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 104px; POSITION: absolute; TOP: 85px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("399px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// First type item, value "0"; it is marked selected, so a new request shows it unless view
        /// state or code picks another item.
        /// </summary>
        private void __BuildControl__control3() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control3 = __ctrl;
            __ctrl.Value = "0";
            __ctrl.Selected = true;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // A ListItem takes the literal as its display text, so the value "0" and the text
            // shown are independent.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("代理"));
        }
        
        /// <summary>
        /// Values 1 to 7 follow in order, one per item; code that reads DdlType.SelectedValue gets
        /// these strings, not the display text.
        /// </summary>
        private void __BuildControl__control4() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control4 = __ctrl;
            __ctrl.Value = "1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("代码"));
        }
        
        private void __BuildControl__control5() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control5 = __ctrl;
            __ctrl.Value = "2";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("参数表"));
        }
        
        private void __BuildControl__control6() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control6 = __ctrl;
            __ctrl.Value = "3";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("公式"));
        }
        
        private void __BuildControl__control7() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control7 = __ctrl;
            __ctrl.Value = "4";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("队列"));
        }
        
        private void __BuildControl__control8() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control8 = __ctrl;
            __ctrl.Value = "5";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("查询引入"));
        }
        
        private void __BuildControl__control9() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control9 = __ctrl;
            __ctrl.Value = "6";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("扩展属性"));
        }
        
        private void __BuildControl__control10() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control10 = __ctrl;
            __ctrl.Value = "7";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("复合参数"));
        }
        
        /// <summary>
        /// Builds each item and then adds it, so the list's order and values match the field
        /// numbering: __control3 holds value "0" and __control10 holds value "7".
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            this.__BuildControl__control3();
            __ctrl.Add(this.__control3);
            this.__BuildControl__control4();
            __ctrl.Add(this.__control4);
            this.__BuildControl__control5();
            __ctrl.Add(this.__control5);
            this.__BuildControl__control6();
            __ctrl.Add(this.__control6);
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control8();
            __ctrl.Add(this.__control8);
            this.__BuildControl__control9();
            __ctrl.Add(this.__control9);
            this.__BuildControl__control10();
            __ctrl.Add(this.__control10);
        }
        
        /// <summary>
        /// Type list at TOP 119px, filled at build time with the eight fixed items rather than by
        /// data binding.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlType() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlType = __ctrl;
            __ctrl.ID = "DdlType";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 104px; POSITION: absolute; TOP: 119px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("102px", System.Globalization.CultureInfo.InvariantCulture);
            // Disabled, so the browser posts no value for it; the selection the user sees is
            // whatever the server sets, kept across postbacks by view state.
            __ctrl.Enabled = false;
            this.__BuildControl__control2(__ctrl.Items);
            return __ctrl;
        }
        
        /// <summary>
        /// Heading label that reads "add calculation method"; its text is fixed here.
        /// </summary>
        private System.Web.UI.Control __BuildControlLblTitle() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.LblTitle = __ctrl;
            __ctrl.ID = "LblTitle";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 103; LEFT: 19px; POSITION: absolute; TOP: 23px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            // With view state off, a title text set by code lasts only for that request, and the
            // next postback shows the text built here unless code sets it again.
            __ctrl.EnableViewState = false;
            // CssClass names a class from the stylesheet linked in __BuildControlTree, so renaming
            // it there breaks this styling.
            __ctrl.CssClass = "TitleText";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("新增计算方法"));
            return __ctrl;
        }
        
        /// <summary>
        /// Caption labels for the fields (name, description, type, agent) sit just left of their
        /// inputs, right-aligned, with z-index 104 to 107 in the order they are added.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel4() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label4 = __ctrl;
            __ctrl.ID = "Label4";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 104; LEFT: 56px; POSITION: absolute; TOP: 55px; TEXT-ALIGN: right");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("49px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.EnableViewState = false;
            __ctrl.CssClass = "TextStyleRight";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The literal becomes the label's text because the label has no other child controls.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("名称："));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlLabel5() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label5 = __ctrl;
            __ctrl.ID = "Label5";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 105; LEFT: 56px; POSITION: absolute; TOP: 88px; TEXT-ALIGN: right");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.EnableViewState = false;
            __ctrl.CssClass = "TextStyleRight";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("说明："));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlLabel6() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label6 = __ctrl;
            __ctrl.ID = "Label6";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 106; LEFT: 52px; POSITION: absolute; TOP: 121px; TEXT-ALIGN: right");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("51px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.EnableViewState = false;
            __ctrl.CssClass = "TextStyleRight";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型："));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlLabel7() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label7 = __ctrl;
            __ctrl.ID = "Label7";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 107; LEFT: 52px; POSITION: absolute; TOP: 156px; TEXT-ALIGN: right");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.EnableViewState = false;
            __ctrl.CssClass = "TextStyleRight";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("代理："));
            return __ctrl;
        }
        
        /// <summary>
        /// Agent list; unlike the other lists it gets no items at build time and stays empty until
        /// DataBind runs on it or on a parent.
        /// </summary>
        private System.Web.UI.Control __BuildControlDropDownList1() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList1 = __ctrl;
            __ctrl.ID = "DropDownList1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 109; LEFT: 104px; POSITION: absolute; TOP: 153px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("354px", System.Globalization.CultureInfo.InvariantCulture);
            // Each object in the data source must expose RuleName for the shown text and ID for
            // the value, or binding fails when it reads those properties.
            __ctrl.DataTextField = "RuleName";
            __ctrl.DataValueField = "ID";
            // The handler runs when the list's DataBinding event fires, just before the list reads
            // its data source, so it can set both the source and the selection in time.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBindDropDownList1);
            return __ctrl;
        }
        
        /// <summary>
        /// Reads Rule.RuleAgentID and Agents from the base class; the cast assumes the handler is
        /// only attached to a DropDownList, as the builder above does.
        /// </summary>
        public void __DataBindDropDownList1(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DropDownList target;
            target = ((System.Web.UI.WebControls.DropDownList)(sender));
            System.Web.UI.Control Container;
            Container = target.BindingContainer;
            // Set before the data source; the list keeps the value and applies it once the agent
            // items are loaded, so the agent whose ID string equals RuleAgentID ends up selected.
            // For example, RuleAgentID 5 becomes "5" and selects the item whose ID is 5.
            target.SelectedValue = System.Convert.ToString(this.Rule.RuleAgentID);
            // The items are taken from Agents when binding continues after this event; if Agents
            // is empty, the list has no items to hold the selection set above.
            target.DataSource = this.Agents;
        }
        
        /// <summary>
        /// Run-time mode item values are "1", "2" and "3", read as monthly, periodic and random;
        /// none is marked selected.
        /// </summary>
        private void __BuildControl__control12() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control12 = __ctrl;
            __ctrl.Value = "1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("每月"));
        }
        
        private void __BuildControl__control13() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control13 = __ctrl;
            __ctrl.Value = "2";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("定期"));
        }
        
        private void __BuildControl__control14() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            this.__control14 = __ctrl;
            __ctrl.Value = "3";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("随机"));
        }
        
        /// <summary>
        /// Adds the three mode items in value order, so their index in the list is their value
        /// minus one.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
            this.__BuildControl__control13();
            __ctrl.Add(this.__control13);
            this.__BuildControl__control14();
            __ctrl.Add(this.__control14);
        }
        
        /// <summary>
        /// With no item marked selected, a drop-down list shows its first item, so a new form
        /// starts in mode "1" (monthly) unless code or view state changes it.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlRunTimeMode() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlRunTimeMode = __ctrl;
            __ctrl.ID = "DdlRunTimeMode";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 110; LEFT: 104px; POSITION: absolute; TOP: 190px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("75px", System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control11(__ctrl.Items);
            return __ctrl;
        }
        
        /// <summary>
        /// Caption for the run-time row (execution time), placed at LEFT 24px so its right-aligned
        /// text ends next to DdlRunTimeMode at LEFT 104px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel1() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = __ctrl;
            __ctrl.ID = "Label1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 111; LEFT: 24px; POSITION: absolute; TOP: 192px; TEXT-ALIGN: right");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.EnableViewState = false;
            __ctrl.CssClass = "TextStyleRight";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("执行时间："));
            return __ctrl;
        }
        
        /// <summary>
        /// Year box between the mode list and the "year" caption; as a plain TextBox it accepts any
        /// text, so any range checks fall to the code that reads it.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtYear() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtYear = __ctrl;
            __ctrl.ID = "TxtYear";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 112; LEFT: 184px; POSITION: absolute; TOP: 189px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("47px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlLabel2() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = __ctrl;
            __ctrl.ID = "Label2";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 113; LEFT: 240px; POSITION: absolute; TOP: 194px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("17px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.EnableViewState = false;
            __ctrl.CssClass = "TextStyle";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("年"));
            return __ctrl;
        }
        
        /// <summary>
        /// Month box; the caption after it says several months are separated by ",", so the text is
        /// one string such as "1,4,7" for any code that splits it.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtMonth() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtMonth = __ctrl;
            __ctrl.ID = "TxtMonth";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 114; LEFT: 260px; POSITION: absolute; TOP: 188px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("99px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Caption after the month box; its width of 139px fits the longer hint text in one line at
        /// LEFT 364px.
        /// </summary>
        private System.Web.UI.Control __BuildControlLabel3() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label3 = __ctrl;
            __ctrl.ID = "Label3";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 115; LEFT: 364px; POSITION: absolute; TOP: 193px");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("139px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.EnableViewState = false;
            __ctrl.CssClass = "TextStyle";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("月，多月用 , 分隔"));
            return __ctrl;
        }
        
        /// <summary>
        /// Confirm button at TOP 240px, below the rule line drawn at TOP 224px; its click handling
        /// is not wired here.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnOk() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnOk = __ctrl;
            __ctrl.ID = "BtnOk";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 116; LEFT: 168px; POSITION: absolute; TOP: 240px; TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The literal is the button's caption, "confirm".
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确认"));
            return __ctrl;
        }
        
        /// <summary>
        /// Cancel button on the same row as BtnOk, 143px to its right.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCancel() {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnCancel = __ctrl;
            __ctrl.ID = "BtnCancel";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 117; LEFT: 311px; POSITION: absolute; TOP: 240px; TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取消"));
            return __ctrl;
        }
        
        /// <summary>
        /// Main pop-up panel, hidden when rendered, with the same size and z-index as ifr_DivParent
        /// so the two can be laid over each other.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlMain() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlMain = __ctrl;
            __ctrl.ID = "PnlMain";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "DISPLAY: block; FONT-SIZE: 10pt; Z-INDEX: 400; VISIBILITY: hidden; POSITION: ab" +
                    "solute; BACKGROUND-COLOR: transparent");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("558px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("275px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // This literal opens a DIV that stays open across all the child controls added below
            // and is closed by the final literal, so the children must stay between these two
            // literals for the markup to nest correctly.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
      <DIV class=PopWin 
      style=""Z-INDEX: 400; WIDTH: 100%; POSITION: relative; HEIGHT: 100%"" 
      MS_POSITIONING=""GridLayout"">"));
            // Each builder assigns its field before the panel adds it, so the panel's children are
            // the same objects the base class reads; the add order also sets render order.
            this.__BuildControlTxtName();
            __parser.AddParsedSubObject(this.TxtName);
            this.__BuildControlTxtDesc();
            __parser.AddParsedSubObject(this.TxtDesc);
            this.__BuildControlDdlType();
            __parser.AddParsedSubObject(this.DdlType);
            this.__BuildControlLblTitle();
            __parser.AddParsedSubObject(this.LblTitle);
            this.__BuildControlLabel4();
            __parser.AddParsedSubObject(this.Label4);
            this.__BuildControlLabel5();
            __parser.AddParsedSubObject(this.Label5);
            this.__BuildControlLabel6();
            __parser.AddParsedSubObject(this.Label6);
            this.__BuildControlLabel7();
            __parser.AddParsedSubObject(this.Label7);
            this.__BuildControlDropDownList1();
            __parser.AddParsedSubObject(this.DropDownList1);
            this.__BuildControlDdlRunTimeMode();
            __parser.AddParsedSubObject(this.DdlRunTimeMode);
            this.__BuildControlLabel1();
            __parser.AddParsedSubObject(this.Label1);
            this.__BuildControlTxtYear();
            __parser.AddParsedSubObject(this.TxtYear);
            this.__BuildControlLabel2();
            __parser.AddParsedSubObject(this.Label2);
            this.__BuildControlTxtMonth();
            __parser.AddParsedSubObject(this.TxtMonth);
            this.__BuildControlLabel3();
            __parser.AddParsedSubObject(this.Label3);
            this.__BuildControlBtnOk();
            __parser.AddParsedSubObject(this.BtnOk);
            this.__BuildControlBtnCancel();
            __parser.AddParsedSubObject(this.BtnCancel);
            // Draws the rule line between the form fields and the buttons and closes the DIV
            // opened above.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
      <HR 
      style=""Z-INDEX: 118; LEFT: 24px; WIDTH: 92.11%; POSITION: absolute; TOP: 224px; HEIGHT: 1px"" 
      width=""92.11%"" color=darkgray SIZE=1>
      </DIV>
			"));
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the user control itself: a stylesheet link and an opening table, the iframe, the
        /// panel, then the closing tags; the iframe has to come before the panel for the panel to
        /// draw over it.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The table is absolutely placed at the top left with a z-index of 1000 and fills its
            // container, so its one cell holds both the iframe and the panel.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<LINK href=""/salary.net/css/Common.css"" rel=""stylesheet"">
<table style=""Z-INDEX: 1000; LEFT: 0px; WIDTH: 100%; POSITION: absolute; TOP: 0px; HEIGHT: 100%""
	height=""100%"" width=""100%"">
	<tr>
		<td>"));
            this.__BuildControlifr_DivParent();
            __parser.AddParsedSubObject(this.ifr_DivParent);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
			"));
            this.__BuildControlPnlMain();
            __parser.AddParsedSubObject(this.PnlMain);
            // Closes the cell, row and table the first literal opened; moving or removing either
            // literal leaves broken HTML.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t</tr>\r\n</table>\r\n"));
        }
        
        /// <summary>
        /// Called by ASP.NET before the control's Init stage; building the tree here means every
        /// field is set and every child exists before view state and postback data are applied to
        /// them.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.__BuildControlTree(this);
        }
    }
}
