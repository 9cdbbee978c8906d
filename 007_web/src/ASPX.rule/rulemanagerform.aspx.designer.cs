namespace ASPX.rule {
    
    
    /// <summary>
    /// rulemanagerform_aspx 的自动生成类。
    /// </summary>
    /// <remarks>
    /// 此类为自动生成。请勿直接做任何更改。
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class rulemanagerform_aspx : global::Salary.Web.Rule.RuleManagerForm, global::System.Web.SessionState.IRequiresSessionState {
        private global::System.Web.UI.WebControls.ListItem __control3;
        
        private global::System.Web.UI.WebControls.ListItem __control4;
        
        private global::System.Web.UI.WebControls.ListItem __control5;
        
        private global::System.Web.UI.WebControls.ListItem __control6;
        
        private global::System.Web.UI.WebControls.ListItem __control7;
        
        private global::System.Web.UI.WebControls.ListItem __control8;
        
        private global::System.Web.UI.WebControls.ListItem __control9;
        
        private global::System.Web.UI.WebControls.ListItem __control10;
        
        private global::System.Web.UI.WebControls.ListItem __control11;
        
        private global::System.Web.UI.WebControls.ListItem __control12;
        
        private global::System.Web.UI.WebControls.ListItemCollection __control2;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control13;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control14;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control15;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control16;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control19;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control20;
        
        private global::System.Web.UI.WebControls.BoundColumn __control18;
        
        private global::Fetch.WebControls.TextButton __control23;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control24;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control25;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control21;
        
        private global::System.Web.UI.WebControls.Label __control28;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control29;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control30;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control26;
        
        private global::System.Web.UI.WebControls.Label __control33;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control34;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control35;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control31;
        
        private global::System.Web.UI.WebControls.Label __control38;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control39;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control40;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control36;
        
        private global::Fetch.WebControls.TextButton __control43;
        
        private global::Fetch.WebControls.TextButton __control44;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control45;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control46;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control41;
        
        private global::Fetch.WebControls.TextButton __control49;
        
        private global::Fetch.WebControls.TextButton __control50;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control51;
        
        private global::System.Web.UI.WebControls.TableItemStyle __control52;
        
        private global::System.Web.UI.WebControls.TemplateColumn __control47;
        
        private global::System.Web.UI.WebControls.DataGridColumnCollection __control17;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        #region 静态化脚本
        private static object __stringResource;
        #endregion

        #region 文件依赖列表
        private static global::System.Collections.ArrayList __fileDependencies;
        #endregion

        public rulemanagerform_aspx() {
            if ((global::ASPX.rule.rulemanagerform_aspx.__initialized == false)) {
                global::ASPX.rule.rulemanagerform_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.rule.rulemanagerform_aspx), 3771, 227);
                global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Common\SelectItemCover.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\bin\Salary.Rule.DLL");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Rule\RuleManagerForm.aspx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Common\SelectItems.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\bin\Fetch.WebControls.DLL");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Rule\RuleDataModule.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\Common\Etype\EtypeSelecter.ascx");
                global::ASPX.rule.rulemanagerform_aspx.__fileDependencies = dependencies;
                global::ASPX.rule.rulemanagerform_aspx.__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }

        private static bool __initialized = false;

        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule");
            }
        }

        private global::System.Web.UI.Control __BuildControlGridScroll() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.GridScroll = @__ctrl;
            @__ctrl.ID = "GridScroll";
            @__ctrl.Attributes.SetAttribute("type", "hidden");
            @__ctrl.Value = "0";
            @__ctrl.Name = "GridScroll";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlLblCaption() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.LblCaption = @__ctrl;
            @__ctrl.ID = "LblCaption";
            @__ctrl.Attributes.SetAttribute("style", "Z-INDEX: 103");
            @__ctrl.CssClass = "TitleText";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControltxtSearch() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtSearch = @__ctrl;
            @__ctrl.ID = "txtSearch";
            @__ctrl.Attributes.SetAttribute("style", "Z-INDEX: 103; LEFT: 1px; POSITION: relative; TOP: 10px");
            @__ctrl.AutoPostBack = true;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("90px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control3() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control3 = @__ctrl;
            @__ctrl.Value = "-2";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("其他"));
        }
        
        private void __BuildControl__control4() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control4 = @__ctrl;
            @__ctrl.Value = "-1";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("全部"));
        }
        
        private void __BuildControl__control5() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control5 = @__ctrl;
            @__ctrl.Value = "0";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("代理"));
        }
        
        private void __BuildControl__control6() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control6 = @__ctrl;
            @__ctrl.Value = "1";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("代码"));
        }
        
        private void __BuildControl__control7() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control7 = @__ctrl;
            @__ctrl.Value = "2";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("参数表"));
        }
        
        private void __BuildControl__control8() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control8 = @__ctrl;
            @__ctrl.Value = "3";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("公式"));
        }
        
        private void __BuildControl__control9() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control9 = @__ctrl;
            @__ctrl.Value = "4";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("队列"));
        }
        
        private void __BuildControl__control10() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control10 = @__ctrl;
            @__ctrl.Value = "5";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("查询引入"));
        }
        
        private void __BuildControl__control11() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control11 = @__ctrl;
            @__ctrl.Value = "6";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("扩展属性引用"));
        }
        
        private void __BuildControl__control12() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            this.__control12 = @__ctrl;
            @__ctrl.Value = "7";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("复合参数"));
        }
        
        private void __BuildControl__control2(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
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
            this.__BuildControl__control11();
            __ctrl.Add(this.__control11);
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
        }
        
        private global::System.Web.UI.Control __BuildControlDdlRuleType() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DdlRuleType = @__ctrl;
            @__ctrl.ID = "DdlRuleType";
            @__ctrl.Attributes.SetAttribute("style", "Z-INDEX: 103; LEFT: 3px; POSITION: relative; TOP: 10px");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", global::System.Globalization.CultureInfo.InvariantCulture);
            this.__BuildControl__control2(@__ctrl.Items);
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlLbtSearch() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.LbtSearch = @__ctrl;
            @__ctrl.ID = "LbtSearch";
            @__ctrl.Attributes.SetAttribute("style", "Z-INDEX: 103; LEFT: 4px; POSITION: relative; TOP: 7px");
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes.SetAttribute("ClicentScript", "");
            @__ctrl.ToolTip = "按计算方法类型查找";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("查找"));
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlImageTextButton1() {
            global::Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ImageTextButton();
            this.ImageTextButton1 = @__ctrl;
            @__ctrl.ID = "ImageTextButton1";
            @__ctrl.Attributes.SetAttribute("style", "Z-INDEX: 103; LEFT: 0px; POSITION: relative; TOP: 5px");
            @__ctrl.CssClass = "btnImgU";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ToolTip = "新增一条计算方法";
            @__ctrl.ImageUrl = "/images/new.gif";
            @__ctrl.Text = "新增";
            return @__ctrl;
        }
        
        private void __BuildControl__control13(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control14(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control15(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control16(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control19(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control20(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control18() {
            global::System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
            this.__control18 = @__ctrl;
            @__ctrl.Visible = false;
            @__ctrl.DataField = "ID";
            @__ctrl.ReadOnly = true;
            this.__BuildControl__control19(@__ctrl.HeaderStyle);
            this.__BuildControl__control20(@__ctrl.ItemStyle);
        }
        
        private global::System.Web.UI.Control __BuildControl__control23() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control23 = @__ctrl;
            @__ctrl.ID = "Textbutton2";
            @__ctrl.CssClass = "button";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes.SetAttribute("ClicentScript", "");
            @__ctrl.Attributes.SetAttribute("NAME", "Textbutton2");
            @__ctrl.Attributes.SetAttribute("ButtonClass", "button");
            @__ctrl.CommandName = "Select";
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control23);
            return @__ctrl;
        }
        
        public void __DataBind__control23(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem BindingContainer;
            global::Fetch.WebControls.TextButton Container;
            Container = ((global::Fetch.WebControls.TextButton)(sender));
            BindingContainer = ((global::System.Web.UI.WebControls.DataGridItem)(Container.BindingContainer));
            Container.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(BindingContainer, "DataItem.RuleName"));
        }
        
        private void __BuildControl__control22(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control23();
            __parser.AddParsedSubObject(this.__control23);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control24(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control25(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control21() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control21 = @__ctrl;
            @__ctrl.HeaderText = "名称";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control22));
            this.__BuildControl__control24(@__ctrl.HeaderStyle);
            this.__BuildControl__control25(@__ctrl.ItemStyle);
        }
        
        private global::System.Web.UI.Control __BuildControl__control28() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.__control28 = @__ctrl;
            @__ctrl.ID = "Label3";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control28);
            return @__ctrl;
        }
        
        public void __DataBind__control28(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem BindingContainer;
            global::System.Web.UI.WebControls.Label Container;
            Container = ((global::System.Web.UI.WebControls.Label)(sender));
            BindingContainer = ((global::System.Web.UI.WebControls.DataGridItem)(Container.BindingContainer));
            Container.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(BindingContainer, "DataItem.RuleDesc"));
        }
        
        private void __BuildControl__control27(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control28();
            __parser.AddParsedSubObject(this.__control28);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control29(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control30(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control26() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control26 = @__ctrl;
            @__ctrl.HeaderText = "说明";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control27));
            this.__BuildControl__control29(@__ctrl.HeaderStyle);
            this.__BuildControl__control30(@__ctrl.ItemStyle);
        }
        
        private global::System.Web.UI.Control __BuildControl__control33() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.__control33 = @__ctrl;
            @__ctrl.ID = "Label2";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control33);
            return @__ctrl;
        }
        
        public void __DataBind__control33(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem BindingContainer;
            global::System.Web.UI.WebControls.Label Container;
            Container = ((global::System.Web.UI.WebControls.Label)(sender));
            BindingContainer = ((global::System.Web.UI.WebControls.DataGridItem)(Container.BindingContainer));
            Container.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(BindingContainer, "DataItem.RuleTypeDesc"));
        }
        
        private void __BuildControl__control32(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control33();
            __parser.AddParsedSubObject(this.__control33);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control34(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control35(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control31() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control31 = @__ctrl;
            @__ctrl.HeaderText = "类型";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control32));
            this.__BuildControl__control34(@__ctrl.HeaderStyle);
            this.__BuildControl__control35(@__ctrl.ItemStyle);
        }
        
        private global::System.Web.UI.Control __BuildControl__control38() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.__control38 = @__ctrl;
            @__ctrl.ID = "Label1";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control38);
            return @__ctrl;
        }
        
        public void __DataBind__control38(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.DataGridItem BindingContainer;
            global::System.Web.UI.WebControls.Label Container;
            Container = ((global::System.Web.UI.WebControls.Label)(sender));
            BindingContainer = ((global::System.Web.UI.WebControls.DataGridItem)(Container.BindingContainer));
            Container.Text = global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(BindingContainer, "DataItem.RuleAgentName"));
        }
        
        private void __BuildControl__control37(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control38();
            __parser.AddParsedSubObject(this.__control38);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control39(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control40(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control36() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control36 = @__ctrl;
            @__ctrl.HeaderText = "代理类";
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control37));
            this.__BuildControl__control39(@__ctrl.HeaderStyle);
            this.__BuildControl__control40(@__ctrl.ItemStyle);
        }
        
        private global::System.Web.UI.Control __BuildControl__control43() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control43 = @__ctrl;
            @__ctrl.ID = "Textbutton5";
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "查看关键词";
            @__ctrl.CommandName = "Keyword";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("关键词"));
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControl__control44() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control44 = @__ctrl;
            @__ctrl.ID = "Textbutton6";
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "查看人员类型";
            @__ctrl.CommandName = "Etype";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("人员类型"));
            return @__ctrl;
        }
        
        private void __BuildControl__control42(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control43();
            __parser.AddParsedSubObject(this.__control43);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control44();
            __parser.AddParsedSubObject(this.__control44);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control45(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("120px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control46(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control41() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control41 = @__ctrl;
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control42));
            this.__BuildControl__control45(@__ctrl.HeaderStyle);
            this.__BuildControl__control46(@__ctrl.ItemStyle);
        }
        
        private global::System.Web.UI.Control __BuildControl__control49() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control49 = @__ctrl;
            @__ctrl.ID = "Textbutton3";
            @__ctrl.Attributes.SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "修改计算方法";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "Edit";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("#"));
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControl__control50() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.__control50 = @__ctrl;
            @__ctrl.ID = "Textbutton4";
            @__ctrl.Attributes.SetAttribute("style", "FONT-SIZE: 12pt; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = "删除计算方法";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CommandName = "Delete";
            @__ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗?\'))return;";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("3"));
            return @__ctrl;
        }
        
        private void __BuildControl__control48(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control49();
            __parser.AddParsedSubObject(this.__control49);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control50();
            __parser.AddParsedSubObject(this.__control50);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control51(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control52(global::System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control47() {
            global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
            this.__control47 = @__ctrl;
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control48));
            this.__BuildControl__control51(@__ctrl.HeaderStyle);
            this.__BuildControl__control52(@__ctrl.ItemStyle);
        }
        
        private void __BuildControl__control17(global::System.Web.UI.WebControls.DataGridColumnCollection __ctrl) {
            this.__BuildControl__control18();
            __ctrl.Add(this.__control18);
            this.__BuildControl__control21();
            __ctrl.Add(this.__control21);
            this.__BuildControl__control26();
            __ctrl.Add(this.__control26);
            this.__BuildControl__control31();
            __ctrl.Add(this.__control31);
            this.__BuildControl__control36();
            __ctrl.Add(this.__control36);
            this.__BuildControl__control41();
            __ctrl.Add(this.__control41);
            this.__BuildControl__control47();
            __ctrl.Add(this.__control47);
        }
        
        private global::System.Web.UI.Control __BuildControlDgRules() {
            global::System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataGrid();
            this.DgRules = @__ctrl;
            @__ctrl.ID = "DgRules";
            @__ctrl.CssClass = "TableStyle";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Attributes.SetAttribute("Border", "0");
            @__ctrl.CellPadding = 2;
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.Attributes.SetAttribute("name", "DgRules");
            this.__BuildControl__control13(@__ctrl.SelectedItemStyle);
            this.__BuildControl__control14(@__ctrl.EditItemStyle);
            this.__BuildControl__control15(@__ctrl.ItemStyle);
            this.__BuildControl__control16(@__ctrl.HeaderStyle);
            this.__BuildControl__control17(@__ctrl.Columns);
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControltbFirst() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.tbFirst = @__ctrl;
            @__ctrl.ID = "tbFirst";
            @__ctrl.Attributes.SetAttribute("style", " LEFT: 180px; POSITION: relative; TOP: 4px; TEXT-ALIGN: center");
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes.SetAttribute("ClicentScript", "");
            @__ctrl.ToolTip = "第一页";
            @__ctrl.CommandName = "First";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("第一页"));
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControltbPre() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.tbPre = @__ctrl;
            @__ctrl.ID = "tbPre";
            @__ctrl.Attributes.SetAttribute("style", " LEFT: 250px; POSITION: relative; TOP: 4px; TEXT-ALIGN: center");
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ToolTip = "上一页";
            @__ctrl.CommandName = "Previous";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("上一页"));
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControltbNext() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.tbNext = @__ctrl;
            @__ctrl.ID = "tbNext";
            @__ctrl.Attributes.SetAttribute("style", " LEFT: 320px; POSITION: relative; TOP: 4px; TEXT-ALIGN: center");
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ToolTip = "下一页";
            @__ctrl.CommandName = "Next";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("下一页"));
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControltbEnd() {
            global::Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new global::Fetch.WebControls.TextButton();
            this.tbEnd = @__ctrl;
            @__ctrl.ID = "tbEnd";
            @__ctrl.Attributes.SetAttribute("style", " LEFT: 390px; POSITION: relative; TOP: 4px; TEXT-ALIGN: center");
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ToolTip = "未页";
            @__ctrl.CommandName = "Last";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", global::System.Globalization.CultureInfo.InvariantCulture);
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" 未页"));
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlSelectItems1() {
            global::ASPX.common.selectitemcover_ascx @__ctrl;
            @__ctrl = new global::ASPX.common.selectitemcover_ascx();
            this.SelectItems1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "SelectItems1";
            @__ctrl.Visible = false;
            @__ctrl.ZIndex = "400";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlRuleDataModule1() {
            global::ASPX.rule.ruledatamodule_ascx @__ctrl;
            @__ctrl = new global::ASPX.rule.ruledatamodule_ascx();
            this.RuleDataModule1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "RuleDataModule1";
            @__ctrl.Visible = false;
            @__ctrl.ZIndex = "800";
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlModalDialog1() {
            global::Fetch.WebControls.ModalDialog @__ctrl;
            @__ctrl = new global::Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = @__ctrl;
            @__ctrl.ID = "ModalDialog1";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlGridScroll();
            __parser.AddParsedSubObject(this.GridScroll);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 344, true));
            this.__BuildControlLblCaption();
            __parser.AddParsedSubObject(this.LblCaption);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t<td class=\"TextStyle\" vAlign=\"middle\" align=\"right\" width=\"420\">\r\n\t\t\t\t\t\t\t\t\t<div style=\"WIDTH: 100%; HEIGHT: 100%\"><span style=\"Z-INDEX: 103; LEFT: 0px; W" +
                        "IDTH: 56px; POSITION: relative; TOP: 8px; HEIGHT: 10px\">方法名：</span>"));
            this.__BuildControltxtSearch();
            __parser.AddParsedSubObject(this.txtSearch);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t<span style=\"Z-INDEX: 103; WIDTH: 69px; POSITION: relative; TOP: " +
                        "9px; HEIGHT: 9px\">方法类型：</span>"));
            this.__BuildControlDdlRuleType();
            __parser.AddParsedSubObject(this.DdlRuleType);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlLbtSearch();
            __parser.AddParsedSubObject(this.LbtSearch);
            this.__BuildControlImageTextButton1();
            __parser.AddParsedSubObject(this.ImageTextButton1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(344, 472, true));
            this.__BuildControlDgRules();
            __parser.AddParsedSubObject(this.DgRules);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td height=\"" +
                        "30\"><span style=\"WIDTH: 100%; HEIGHT: 100%\">"));
            this.__BuildControltbFirst();
            __parser.AddParsedSubObject(this.tbFirst);
            this.__BuildControltbPre();
            __parser.AddParsedSubObject(this.tbPre);
            this.__BuildControltbNext();
            __parser.AddParsedSubObject(this.tbNext);
            this.__BuildControltbEnd();
            __parser.AddParsedSubObject(this.tbEnd);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</span></td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
            this.__BuildControlSelectItems1();
            __parser.AddParsedSubObject(this.SelectItems1);
            this.__BuildControlRuleDataModule1();
            __parser.AddParsedSubObject(this.RuleDataModule1);
            this.__BuildControlModalDialog1();
            __parser.AddParsedSubObject(this.ModalDialog1);
            return @__ctrl;
        }
        
        private void __BuildControlTree(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(816, 1153, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1969, 327, true));
        }
        
        protected override void FrameworkInitialize() {
            base.SetStringResourcePointer(global::ASPX.rule.rulemanagerform_aspx.__stringResource, 2296);
            this.__BuildControlTree(this);
            this.FileDependencies = global::ASPX.rule.rulemanagerform_aspx.__fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        public override int GetTypeHashCode() {
            return 1174233034;
        }
    }
}
#pragma warning restore 1591
