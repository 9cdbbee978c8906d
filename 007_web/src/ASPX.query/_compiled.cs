/*
 * Builds the full control tree for a page that defines data comparisons. The page has a toolbar
 * with a list of saved comparisons and save, save-as, new and delete buttons, plus scope, name,
 * target and checkbox filters, a field picker, a result panel, two time boxes and an execute
 * button, and ends with hidden editors and fields. The constructor fills two static members once:
 * a string resource and a file dependency list. FrameworkInitialize then registers that resource
 * and calls __BuildControlTree, which calls __BuildControlForm1, which in turn calls one builder
 * per control. Each builder stores its control in the page member of the same name, which the
 * page's logic uses. The order of the Add calls is the order of the HTML, so it must not change.
 */
namespace ASPX.query {

    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class datacomparerdefineform_aspx : Salary.Web.Query.DataComparerDefineForm, global::System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Holds the DdlTarget item with value "1". This field, __control4 and __control5 are each
        /// filled by their own builder, then added by __BuildControl__control2 by reading the
        /// field, so each builder must run before its Add.
        /// </summary>
        private System.Web.UI.WebControls.ListItem @__control3;
        
        private System.Web.UI.WebControls.ListItem @__control4;
        
        private System.Web.UI.WebControls.ListItem @__control5;
        
        private System.Web.UI.WebControls.ListItemCollection @__control2;
        
        /// <summary>
        /// The server form that receives nearly every interactive control. __BuildControlForm1
        /// fills it, and __BuildControlTree adds it as a child of the page.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// Static string resource shared by every instance of the page and read once in the
        /// constructor. FrameworkInitialize registers it so that the
        /// CreateResourceBasedLiteralControl calls can take slices of its text.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Static list of file paths that FrameworkInitialize assigns to FileDependencies. It is
        /// built once, and the same list object is given to every instance.
        /// </summary>
        private static global::System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Set only after both statics above are filled. Later instances then skip the setup and
        /// reuse those statics for as long as the application domain lives.
        /// </summary>
        private static bool @__initialized = false;
        
        /// <summary>
        /// Runs the shared setup on the first construction only, then sets the script timeout on
        /// this instance.
        /// </summary>
        public datacomparerdefineform_aspx() {
            if ((global::ASPX.query.datacomparerdefineform_aspx.@__initialized == false)) {
                // The two numbers are passed unchanged to the runtime helper. The object it
                // returns is what SetStringResourcePointer receives later.
                global::ASPX.query.datacomparerdefineform_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(datacomparerdefineform_aspx), 3771, 208);
                global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\" +
                        "Field\\FieldSelect2.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\" +
                        "Expression\\ExpressionEditor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch." +
                        "WebControls.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Query\\DataC" +
                        "omparerDefineForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.W" +
                        "eb.DLL");
                // The list is stored in the static field only after all five paths are added, and
                // the flag is set after that.
                global::ASPX.query.datacomparerdefineform_aspx.__fileDependencies = dependencies;
                global::ASPX.query.datacomparerdefineform_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 allows about 347 days (30000000 /
            // 86400 ≈ 347.2). It is set on every instance, not only the first one.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Returning false turns off the automatic binding of handler methods by name, such as
        /// Page_Load. Any event handler must therefore be attached explicitly in code.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Directory against which this page's relative paths are resolved. The value comes from
        /// the runtime helper, given the folder name Query.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Query");
            }
        }
        
        /// <summary>
        /// Every builder below follows one pattern: create the control, store it in the member of
        /// the same name, then set its properties. Storing it first matters, because
        /// __BuildControlForm1 adds each control by reading that member, not the return value.
        /// </summary>
        private System.Web.UI.Control @__BuildControlDDLCompareList() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            DDLCompareList = @__ctrl;
            @__ctrl.ID = "DDLCompareList";
            // The style text is written verbatim as an HTML attribute. The Z-INDEX and absolute
            // positions in these builders lay the controls out by pixel.
            @__ctrl.Attributes["style"] = "MARGIN-TOP: 3px; Z-INDEX: 104";
            // InvariantCulture makes widths such as 143px or 100% parse the same way whatever the
            // server's culture is.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("143px", System.Globalization.CultureInfo.InvariantCulture);
            // AutoPostBack makes a new choice in this list of saved comparisons post the form back
            // at once.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Separators get only an ID. Their place among the toolbar buttons comes purely from the
        /// order in which __BuildControlForm1 adds them.
        /// </summary>
        private System.Web.UI.Control @__BuildControlToolBarSeparation1() {
            Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new Fetch.WebControls.ToolBarSeparation();
            ToolBarSeparation1 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation1";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnSave() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            BtnSave = @__ctrl;
            @__ctrl.ID = "BtnSave";
            @__ctrl.ToolTip = "保存";
            @__ctrl.ImageUrl = "/images/save.png";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "保存";
            // ClientScript holds client code that calls a function CheckName and returns early
            // when it yields false.
            @__ctrl.ClientScript = "if(!CheckName())return";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnSaveAs() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            BtnSaveAs = @__ctrl;
            @__ctrl.ID = "BtnSaveAs";
            @__ctrl.ToolTip = "另存为";
            @__ctrl.ImageUrl = "/images/saveas.png";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "另存为";
            // Same as BtnSave except that the check goes through CheckOtherName, a separate
            // function from CheckName.
            @__ctrl.ClientScript = "if(!CheckOtherName())return";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnNew() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            BtnNew = @__ctrl;
            // BtnNew and BtnDelete carry no ClientScript, unlike BtnSave and BtnSaveAs.
            @__ctrl.ID = "BtnNew";
            @__ctrl.ImageUrl = "/images/new.gif";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "新建";
            // Written out as a plain HTML attribute. Nothing in this code reads it.
            @__ctrl.Attributes["DESIGNTIMEDRAGDROP"] = "16";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnDelete() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            BtnDelete = @__ctrl;
            @__ctrl.ID = "BtnDelete";
            @__ctrl.ImageUrl = "/images/delete2.gif";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "删除";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlToolBarSeparation2() {
            Fetch.WebControls.ToolBarSeparation @__ctrl;
            @__ctrl = new Fetch.WebControls.ToolBarSeparation();
            ToolBarSeparation2 = @__ctrl;
            @__ctrl.ID = "ToolBarSeparation2";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnDataCompareDefineList() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            BtnDataCompareDefineList = @__ctrl;
            @__ctrl.ID = "BtnDataCompareDefineList";
            @__ctrl.ToolTip = "比较列表";
            @__ctrl.ImageUrl = "/images/export.gif";
            @__ctrl.CssClass = "btnImgInToolBar";
            @__ctrl.Text = "比较列表";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLabel2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            Label2 = @__ctrl;
            @__ctrl.ID = "Label2";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 268px; POSITION: absolute; TOP: 7px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("66px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyle";
            // View state is turned off because the caption is a fixed literal child that is
            // rebuilt on every request.
            @__ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The caption is added as a parsed literal child, so it renders as the label's
            // content.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("权限范围："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnDept2() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            BtnDept2 = @__ctrl;
            @__ctrl.ID = "BtnDept2";
            // BtnDept2 and BtnEtype2 sit side by side at TOP 49px, each 279px wide. Dept spans 10
            // to 289 and Etype spans 292 to 571, while BtnCondition2 below them spans 10 to 570.
            @__ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 10px; POSITION: absolute; TOP: 49px; TEXT-ALIGN: left";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("279px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "buttonU";
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("指定单位…"));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnCondition2() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            BtnCondition2 = @__ctrl;
            @__ctrl.ID = "BtnCondition2";
            @__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 10px; POSITION: absolute; TOP: 73px; TEXT-ALIGN: left";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("560px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "buttonU";
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            // 43px tall, against 22px for the two buttons above it.
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("43px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("其他条件…"));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnEtype2() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            BtnEtype2 = @__ctrl;
            @__ctrl.ID = "BtnEtype2";
            @__ctrl.Attributes["style"] = "Z-INDEX: 104; LEFT: 292px; POSITION: absolute; TOP: 49px; TEXT-ALIGN: left";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("279px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "buttonU";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("选择人员类型…"));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlDdlScope() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            DdlScope = @__ctrl;
            @__ctrl.ID = "DdlScope";
            @__ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 332px; POSITION: absolute; TOP: 3px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            // The text and value fields mean the items arrive by data binding: each bound row
            // supplies Name as the displayed text and ID as the value. No items are set here.
            @__ctrl.DataTextField = "Name";
            @__ctrl.DataValueField = "ID";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            Label1 = @__ctrl;
            @__ctrl.ID = "Label1";
            @__ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 15px; POSITION: absolute; TOP: 7px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyle";
            @__ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("比较项目名："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlTxtName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            TxtName = @__ctrl;
            @__ctrl.ID = "TxtName";
            // LEFT 95px places the box right after Label1, which starts at 15px and is 80px wide
            // (15 + 80 = 95).
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 95px; POSITION: absolute; TOP: 3px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLabel3() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            Label3 = @__ctrl;
            @__ctrl.ID = "Label3";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 424px; POSITION: absolute; TOP: 7px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("66px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyle";
            @__ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("比较目标："));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the item with value "1". The parsed literal child becomes the item's text, 员工.
        /// </summary>
        private void @__BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            this.@__control3 = @__ctrl;
            @__ctrl.Value = "1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("员工"));
        }

        private void @__BuildControl__control4() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            this.@__control4 = @__ctrl;
            @__ctrl.Value = "2";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("部门"));
        }

        private void @__BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            this.@__control5 = @__ctrl;
            @__ctrl.Value = "3";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("单位"));
        }

        /// <summary>
        /// Fills the given collection in a fixed order, so the list shows values 1, 2 and 3 from
        /// top to bottom. When nothing else is selected, value 1 is the one shown.
        /// </summary>
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            this.@__BuildControl__control3();
            @__ctrl.Add(this.@__control3);
            this.@__BuildControl__control4();
            @__ctrl.Add(this.@__control4);
            this.@__BuildControl__control5();
            @__ctrl.Add(this.@__control5);
        }
        
        private System.Web.UI.Control @__BuildControlDdlTarget() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            DdlTarget = @__ctrl;
            @__ctrl.ID = "DdlTarget";
            @__ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 488px; POSITION: absolute; TOP: 3px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);
            // Items go straight into the list's own Items collection from markup, unlike DdlScope,
            // whose items are bound.
            this.@__BuildControl__control2(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// cbDiff, cbNew and cbDel all start checked and each posts back when toggled. They share
        /// TOP 27px and sit at 12, 240 and 467px.
        /// </summary>
        private System.Web.UI.Control @__BuildControlcbDiff() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            cbDiff = @__ctrl;
            @__ctrl.ID = "cbDiff";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 12px; POSITION: absolute; TOP: 27px";
            @__ctrl.Text = " 差异";
            @__ctrl.TextAlign = System.Web.UI.WebControls.TextAlign.Right;
            @__ctrl.Checked = true;
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlcbNew() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            cbNew = @__ctrl;
            @__ctrl.ID = "cbNew";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 240px; POSITION: absolute; TOP: 27px";
            @__ctrl.Text = " 增加";
            @__ctrl.TextAlign = System.Web.UI.WebControls.TextAlign.Right;
            @__ctrl.Checked = true;
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlcbDel() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            cbDel = @__ctrl;
            @__ctrl.ID = "cbDel";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 467px; POSITION: absolute; TOP: 27px";
            @__ctrl.Text = " 减少";
            @__ctrl.TextAlign = System.Web.UI.WebControls.TextAlign.Right;
            @__ctrl.Checked = true;
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnFieldSelect() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            BtnFieldSelect = @__ctrl;
            @__ctrl.ID = "BtnFieldSelect";
            @__ctrl.Attributes["style"] = "TEXT-ALIGN: center";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("90px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("选择比较项目"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Built empty and then added to the form. Any content must be added at run time, and
        /// OVERFLOW auto lets that content scroll inside the 100% box.
        /// </summary>
        private System.Web.UI.Control @__BuildControlPnlView() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            PnlView = @__ctrl;
            @__ctrl.ID = "PnlView";
            @__ctrl.Attributes["style"] = "OVERFLOW: auto";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Visible = true;
            // RGB 224,224,224 is a light gray border drawn around the WhiteSmoke background.
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            @__ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLabel4() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            Label4 = @__ctrl;
            @__ctrl.ID = "Label4";
            @__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 10px; POSITION: absolute; TOP: 7px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("72px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyle";
            @__ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("比较时间1："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlTxtBeginTime() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            TxtBeginTime = @__ctrl;
            @__ctrl.ID = "TxtBeginTime";
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 80px; POSITION: absolute; TOP: 3px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlLabel5() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            Label5 = @__ctrl;
            @__ctrl.ID = "Label5";
            @__ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 248px; POSITION: absolute; TOP: 7px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("72px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CssClass = "TextStyle";
            @__ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("比较时间2："));
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlTxtEndTime() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            TxtEndTime = @__ctrl;
            @__ctrl.ID = "TxtEndTime";
            // LEFT 320px follows Label5, which starts at 248px and is 72px wide (248 + 72 = 320).
            // The box has the same 160px width as TxtBeginTime.
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 320px; POSITION: absolute; TOP: 3px";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlBtnExecute() {
            Fetch.WebControls.ImageTextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageTextButton();
            BtnExecute = @__ctrl;
            @__ctrl.ID = "BtnExecute";
            // LEFT 480px puts the button right after TxtEndTime (320 + 160 = 480). It uses the
            // btnImgInPage class rather than the toolbar's btnImgInToolBar.
            @__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 480px; POSITION: absolute; TOP: 3px";
            @__ctrl.ImageUrl = "/images/run.png";
            @__ctrl.CssClass = "btnImgInPage";
            @__ctrl.Text = "执行";
            @__ctrl.ClientScript = "";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlFieldSelect() {
            global::ASPX.common.field.fieldselect2_ascx @__ctrl;
            @__ctrl = new global::ASPX.common.field.fieldselect2_ascx();
            FieldSelect = @__ctrl;
            // The control is created in code, so InitializeAsUserControl is called with this page
            // before any property is set. This lets the user control set up its own content before
            // the form adds it.
            this.FieldSelect.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "FieldSelect";
            // Starts hidden. A control with Visible set to false renders nothing until code
            // switches it on.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlModalDialog1() {
            Fetch.WebControls.ModalDialog @__ctrl;
            @__ctrl = new Fetch.WebControls.ModalDialog();
            ModalDialog1 = @__ctrl;
            @__ctrl.ID = "ModalDialog1";
            // Hidden at start, like FieldSelect and ExpressionEditor1.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlExpressionEditor1() {
            global::ASPX.common.expression.expressioneditor_ascx @__ctrl;
            @__ctrl = new global::ASPX.common.expression.expressioneditor_ascx();
            ExpressionEditor1 = @__ctrl;
            this.ExpressionEditor1.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ExpressionEditor1";
            @__ctrl.Attributes["style"] = "LEFT: 209px; TOP: 52px";
            @__ctrl.Visible = false;
            // ZIndex is given as the string 500, well above the Z-INDEX values of 101 to 107 in
            // the styles of the controls above.
            @__ctrl.ZIndex = "500";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlTxtDeleteName() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            TxtDeleteName = @__ctrl;
            @__ctrl.ID = "TxtDeleteName";
            // Both hidden fields, this one and TxtOtherName, are built the same way: type hidden,
            // with Name equal to ID.
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "TxtDeleteName";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlTxtOtherName() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            TxtOtherName = @__ctrl;
            @__ctrl.ID = "TxtOtherName";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "TxtOtherName";
            return @__ctrl;
        }
        
        /// <summary>
        /// Posts back with method post. Its children are added in exactly the order they render,
        /// mixing literal HTML with controls.
        /// </summary>
        private System.Web.UI.Control @__BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This literal opens the toolbar span. Several literals here hold only half of an HTML
            // element, so open and close tags match only while the calls stay in this order.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<SPAN class=\"ToolBarContainer\"><span class=\"TextStyle\" style=\"Z-INDEX: 104\">已定义数据比较：</span><span style=\"Z-INDEX: 104\">"));
            this.@__BuildControlDDLCompareList();
            @__parser.AddParsedSubObject(this.DDLCompareList);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</span>\r\n\t\t\t\t"));
            this.@__BuildControlToolBarSeparation1();
            @__parser.AddParsedSubObject(this.ToolBarSeparation1);
            this.@__BuildControlBtnSave();
            @__parser.AddParsedSubObject(this.BtnSave);
            this.@__BuildControlBtnSaveAs();
            @__parser.AddParsedSubObject(this.BtnSaveAs);
            this.@__BuildControlBtnNew();
            @__parser.AddParsedSubObject(this.BtnNew);
            this.@__BuildControlBtnDelete();
            @__parser.AddParsedSubObject(this.BtnDelete);
            this.@__BuildControlToolBarSeparation2();
            @__parser.AddParsedSubObject(this.ToolBarSeparation2);
            this.@__BuildControlBtnDataCompareDefineList();
            @__parser.AddParsedSubObject(this.BtnDataCompareDefineList);
            // Resource slice starting at offset 0 with length 567. The slice used first in
            // __BuildControlTree starts at 567, right where this one ends.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 567, false));
            this.@__BuildControlLabel2();
            @__parser.AddParsedSubObject(this.Label2);
            this.@__BuildControlBtnDept2();
            @__parser.AddParsedSubObject(this.BtnDept2);
            this.@__BuildControlBtnCondition2();
            @__parser.AddParsedSubObject(this.BtnCondition2);
            this.@__BuildControlBtnEtype2();
            @__parser.AddParsedSubObject(this.BtnEtype2);
            this.@__BuildControlDdlScope();
            @__parser.AddParsedSubObject(this.DdlScope);
            this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(this.Label1);
            this.@__BuildControlTxtName();
            @__parser.AddParsedSubObject(this.TxtName);
            this.@__BuildControlLabel3();
            @__parser.AddParsedSubObject(this.Label3);
            this.@__BuildControlDdlTarget();
            @__parser.AddParsedSubObject(this.DdlTarget);
            this.@__BuildControlcbDiff();
            @__parser.AddParsedSubObject(this.cbDiff);
            this.@__BuildControlcbNew();
            @__parser.AddParsedSubObject(this.cbNew);
            this.@__BuildControlcbDel();
            @__parser.AddParsedSubObject(this.cbDel);
            // Closes the block opened in the resource slice above and opens the row that holds
            // BtnFieldSelect.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr height=\"30\">\r\n\t\t\t\t\t<td style=\"PADDI" +
                        "NG-RIGHT: 10px; PADDING-LEFT: 10px; POSITION: relative\" MS_POSITIONING=\"GridLayout\">"));
            this.@__BuildControlBtnFieldSelect();
            @__parser.AddParsedSubObject(this.BtnFieldSelect);
            // Closes the field-picker row and opens the row that holds PnlView.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 10px; PADDING-" +
                        "LEFT: 10px; PADDING-BOTTOM: 10px; POSITION: relative\"\r\n\t\t\t\t\t\tMS_POSITIONING=\"GridLayo" +
                        "ut\">"));
            this.@__BuildControlPnlView();
            @__parser.AddParsedSubObject(this.PnlView);
            // Opens the bottom row, whose div holds Label4, the two time boxes and BtnExecute at
            // absolute positions.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td height=\"30\">\r\n\t\t\t\t\t\t<div style=\"WIDTH: 1" +
                        "00%; POSITION: relative; HEIGHT: 126.67%\" MS_POSITIONING=\"GridLayout\">"));
            this.@__BuildControlLabel4();
            @__parser.AddParsedSubObject(this.Label4);
            this.@__BuildControlTxtBeginTime();
            @__parser.AddParsedSubObject(this.TxtBeginTime);
            this.@__BuildControlLabel5();
            @__parser.AddParsedSubObject(this.Label5);
            this.@__BuildControlTxtEndTime();
            @__parser.AddParsedSubObject(this.TxtEndTime);
            this.@__BuildControlBtnExecute();
            @__parser.AddParsedSubObject(this.BtnExecute);
            // Closes the layout table. Everything added after this point sits inside Form1 but
            // outside the table.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
            this.@__BuildControlFieldSelect();
            @__parser.AddParsedSubObject(this.FieldSelect);
            this.@__BuildControlModalDialog1();
            @__parser.AddParsedSubObject(this.ModalDialog1);
            this.@__BuildControlExpressionEditor1();
            @__parser.AddParsedSubObject(this.ExpressionEditor1);
            this.@__BuildControlTxtDeleteName();
            @__parser.AddParsedSubObject(this.TxtDeleteName);
            // Whitespace-only literals like this one change only the spacing of the rendered
            // markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.@__BuildControlTxtOtherName();
            @__parser.AddParsedSubObject(this.TxtOtherName);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// SelectedField and SelectedFieldDesc are built like the other hidden fields, but
        /// __BuildControlTree adds them to the page rather than to Form1.
        /// </summary>
        private System.Web.UI.Control @__BuildControlSelectedField() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            SelectedField = @__ctrl;
            @__ctrl.ID = "SelectedField";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "SelectedField";
            return @__ctrl;
        }
        
        private System.Web.UI.Control @__BuildControlSelectedFieldDesc() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            SelectedFieldDesc = @__ctrl;
            @__ctrl.ID = "SelectedFieldDesc";
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.Name = "SelectedFieldDesc";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the page's own children: a leading slice (567, 2002), Form1, the two hidden fields
        /// and a trailing slice (2569, 330). The three slices are contiguous: 0 + 567 = 567 begins
        /// this one, 567 + 2002 = 2569 begins the last one, and 2569 + 330 = 2899 is the length
        /// passed to SetStringResourcePointer.
        /// </summary>
        private void @__BuildControlTree(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(567, 2002, false));
            this.@__BuildControlForm1();
            @__parser.AddParsedSubObject(this.Form1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            // Added after Form1 as siblings of it, not inside it.
            this.@__BuildControlSelectedField();
            @__parser.AddParsedSubObject(this.SelectedField);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" "));
            this.@__BuildControlSelectedFieldDesc();
            @__parser.AddParsedSubObject(this.SelectedFieldDesc);
            // The last argument, true, marks this slice as ASCII only, unlike the other two
            // slices, which pass false.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2569, 330, true));
        }
        
        /// <summary>
        /// Order matters here. The resource pointer must be registered before the tree is built,
        /// because the resource-based literals read from it. The dependencies and the view state
        /// flag are then set on the finished page.
        /// </summary>
        protected override void FrameworkInitialize() {
            this.SetStringResourcePointer(global::ASPX.query.datacomparerdefineform_aspx.__stringResource, 2899);
            this.@__BuildControlTree(this);
            this.FileDependencies = global::ASPX.query.datacomparerdefineform_aspx.__fileDependencies;
            // With EnableViewStateMac on, the page checks a message authentication code on posted
            // view state.
            this.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed constant for this type instead of computing one.
        /// </summary>
        public override int GetTypeHashCode() {
            return -283002385;
        }
    }
}
