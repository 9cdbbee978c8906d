/*
 * Builds the complete server-control tree for a batch property-editing page and fills its grid
 * rows when they are data-bound. The constructor fills two static members once: a string resource
 * holding long markup slices and a list of file dependencies. FrameworkInitialize then points the
 * page at that resource and calls __BuildControlTree. That method goes through
 * __BuildControlForm1, and each container builder creates its children and adds them in markup
 * order. The three toolbar-and-field areas, the tab strip and the two content panels are stored in
 * inherited fields so the base class can reach them. Each DataGrid row runs the template builders
 * again, and the DataBinding handlers copy col_name and col_value, or Text and Value, from the
 * row's DataItem into that row's controls.
 */
namespace ASPX.datamodi
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// The page class sits on top of ExtPropBatchEditForm, which supplies the named control fields,
    /// Fields and translater used below. IRequiresSessionState gives every request to this page
    /// read and write session access. The private __controlN fields keep the last column, style or
    /// row control each builder made. Row controls are rebuilt for every grid row, so those fields
    /// only ever refer to the most recent row.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
    public class extpropbatcheditform_aspx : Salary.Web.DataModi.ExtPropBatchEditForm, System.Web.SessionState.IRequiresSessionState
    {
        
        /// <summary>
        /// Styles and columns for DgCommon start here. A style field such as this one is only the
        /// slot that a __BuildControl__controlN(TableItemStyle) method fills in place. The grid
        /// owns the style object, not this field.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control2;
        
        private System.Web.UI.WebControls.TableItemStyle __control3;
        
        private System.Web.UI.WebControls.TableItemStyle __control4;
        
        private System.Web.UI.WebControls.TableItemStyle __control5;
        
        /// <summary>
        /// A row-template control field is reassigned each time a grid row instantiates its
        /// template, so after binding it holds the control of the last row only. Per-row work must
        /// go through the DataGridItem, not this field.
        /// </summary>
        private Fetch.WebControls.TextButton __control9;
        
        private System.Web.UI.WebControls.DropDownList __control11;
        
        private System.Web.UI.WebControls.TableItemStyle __control12;
        
        private System.Web.UI.WebControls.TableItemStyle __control13;
        
        /// <summary>
        /// The column fields keep each TemplateColumn after it is built so the matching
        /// __BuildControl__controlN column-collection method can add the same instance to the grid.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control7;
        
        private Fetch.WebControls.TextButton __control16;
        
        private System.Web.UI.WebControls.TableItemStyle __control17;
        
        private System.Web.UI.WebControls.TableItemStyle __control18;
        
        private System.Web.UI.WebControls.TemplateColumn __control14;
        
        private Fetch.WebControls.TextButton __control21;
        
        private Fetch.WebControls.TextButton __control23;
        
        private Fetch.WebControls.TextButton __control24;
        
        private System.Web.UI.WebControls.TableItemStyle __control25;
        
        private System.Web.UI.WebControls.TableItemStyle __control26;
        
        private System.Web.UI.WebControls.TemplateColumn __control19;
        
        /// <summary>
        /// This field is declared for the DgCommon column collection, but the builder receives the
        /// grid's own Columns collection as an argument rather than reading this field.
        /// </summary>
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        
        /// <summary>
        /// The fields from here to __control31 mirror the DgCommon set, but for DgFormula: four
        /// grid-level styles, then item, value and action columns.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control27;
        
        private System.Web.UI.WebControls.TableItemStyle __control28;
        
        private System.Web.UI.WebControls.TableItemStyle __control29;
        
        private System.Web.UI.WebControls.TableItemStyle __control30;
        
        private Fetch.WebControls.TextButton __control34;
        
        private System.Web.UI.WebControls.DropDownList __control36;
        
        private System.Web.UI.WebControls.TableItemStyle __control37;
        
        private System.Web.UI.WebControls.TableItemStyle __control38;
        
        private System.Web.UI.WebControls.TemplateColumn __control32;
        
        private Fetch.WebControls.TextButton __control41;
        
        private System.Web.UI.WebControls.TableItemStyle __control42;
        
        private System.Web.UI.WebControls.TableItemStyle __control43;
        
        private System.Web.UI.WebControls.TemplateColumn __control39;
        
        private Fetch.WebControls.TextButton __control46;
        
        private Fetch.WebControls.TextButton __control48;
        
        private Fetch.WebControls.TextButton __control49;
        
        private System.Web.UI.WebControls.TableItemStyle __control50;
        
        private System.Web.UI.WebControls.TableItemStyle __control51;
        
        private System.Web.UI.WebControls.TemplateColumn __control44;
        
        private System.Web.UI.WebControls.DataGridColumnCollection __control31;
        
        /// <summary>
        /// The fields from here to __control56 belong to DgDiv, which has a bound Text column and a
        /// templated Value column.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control52;
        
        private System.Web.UI.WebControls.TableItemStyle __control53;
        
        private System.Web.UI.WebControls.TableItemStyle __control54;
        
        private System.Web.UI.WebControls.TableItemStyle __control55;
        
        private System.Web.UI.WebControls.TableItemStyle __control58;
        
        private System.Web.UI.WebControls.TableItemStyle __control59;
        
        private System.Web.UI.WebControls.BoundColumn __control57;
        
        private Fetch.WebControls.TextButton __control62;

        private System.Web.UI.WebControls.TableItemStyle __control63;

        private System.Web.UI.WebControls.TableItemStyle __control64;

        private System.Web.UI.WebControls.TemplateColumn __control60;

        private System.Web.UI.WebControls.DataGridColumnCollection __control56;

        /// <summary>
        /// The fields from here to __control69 belong to DgVal. __control72 is the data-bound
        /// literal that shows each row's Text value.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control65;

        private System.Web.UI.WebControls.TableItemStyle __control66;

        private System.Web.UI.WebControls.TableItemStyle __control67;

        private System.Web.UI.WebControls.TableItemStyle __control68;

        private System.Web.UI.DataBoundLiteralControl __control72;

        private System.Web.UI.WebControls.TableItemStyle __control73;

        private System.Web.UI.WebControls.TableItemStyle __control74;

        private System.Web.UI.WebControls.TemplateColumn __control70;

        private Fetch.WebControls.TextButton __control77;

        private System.Web.UI.WebControls.DropDownList __control79;

        private Fetch.WebControls.TextButton __control80;

        private Fetch.WebControls.TextButton __control81;

        private System.Web.UI.WebControls.TableItemStyle __control82;

        private System.Web.UI.WebControls.TableItemStyle __control83;

        private System.Web.UI.WebControls.TemplateColumn __control75;

        private System.Web.UI.WebControls.DataGridColumnCollection __control69;

        /// <summary>
        /// Form1 is the page's server form, built in __BuildControlForm1 and added as the main
        /// child of the page.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        /// <summary>
        /// The shared string resource read once in the constructor. FrameworkInitialize passes it
        /// to the base class before any resource-based literal is created.
        /// </summary>
        private static object __stringResource;
        /// <summary>
        /// The dependency list is built once per type and then given to every page instance through
        /// base.FileDependencies.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;
        
        /// <summary>
        /// Only the first construction loads the static resource and dependency list, because
        /// __initialized is then set to true. Later instances reuse both statics unchanged.
        /// </summary>
        public extpropbatcheditform_aspx()
        {
            if ((__initialized == false))
            {
                // Reads the markup resource for this type through the runtime helper, passing 3771
                // and 168 as given. FrameworkInitialize later treats the result as a block of at
                // least 1961 characters of literal markup.
                __stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(extpropbatcheditform_aspx), 3771, 168);
                // Four file paths are listed: a control library, the expression editor user
                // control, the page's markup file and the web assembly. A change to any of them is
                // meant to invalidate the page.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch." +
                        "WebControls.DLL");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Express" +
                        "ion\\ExpressionEditor.ascx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\DataModi\\ExtProp" +
                        "BatchEditForm.aspx");
                dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary.Web.D" +
                        "LL");
                // The static is assigned only after all four entries are added, so an instance
                // never sees a half-filled list.
                __fileDependencies = dependencies;
                // The flag is set last, so a failure while reading the resource leaves it false
                // and the next construction tries again.
                __initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30,000,000 seconds is about 347 days. In
            // effect, batch requests from this page are not cut off by the request time limit.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false turns off name-based wiring of handlers such as Page_Load, so any page
        /// event handler must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Gives the page's template directory as the full virtual path the runtime helper returns
        /// for "DataModi". Relative URLs resolved by this page are based on that path.
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get
            {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
            }
        }
        
        /// <summary>
        /// Creates the first toolbar list. AutoPostBack makes each change of selection post the
        /// form at once, so the server can react to the chosen entry.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlExtInfo()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            // The inherited field is assigned before the other properties are set, so the base
            // class and later builders always see the same instance that ends up in the tree.
            this.DdlExtInfo = __ctrl;
            __ctrl.ID = "DdlExtInfo";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("200px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Second toolbar list, 256px wide, that also posts back on each selection change. Its
        /// entries are not filled here, so they must come from the base class.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlSavedModi()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlSavedModi = __ctrl;
            __ctrl.ID = "DdlSavedModi";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("256px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Toolbar separator between the two lists and the save buttons. It carries only an ID.
        /// </summary>
        private System.Web.UI.Control __BuildControlToolBarSeparation1()
        {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation1 = __ctrl;
            __ctrl.ID = "ToolBarSeparation1";
            return __ctrl;
        }
        
        /// <summary>
        /// Save button drawn with an image and text. The CSS class btnImgInToolBar is the one
        /// shared by every image button in the toolbar.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSave()
        {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnSave = __ctrl;
            __ctrl.ID = "BtnSave";
            __ctrl.Text = "保存";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/save.png";
            __ctrl.ToolTip = "保存";
            return __ctrl;
        }
        
        /// <summary>
        /// Save-as button. Its Text is set to empty, so only the image and tooltip identify it.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnSaveAs()
        {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnSaveAs = __ctrl;
            __ctrl.ID = "BtnSaveAs";
            __ctrl.ToolTip = "另存为";
            __ctrl.ImageUrl = "/images/saveas.png";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.Text = "";
            return __ctrl;
        }
        
        /// <summary>
        /// New button. It uses the same image and CSS class as Imagetextbutton1 and BtnFormulaNew.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnNew()
        {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnNew = __ctrl;
            __ctrl.ID = "BtnNew";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.ToolTip = "另存为";
            __ctrl.Text = "新建";
            return __ctrl;
        }
        
        /// <summary>
        /// Delete button in the toolbar. Unlike the grid delete buttons, no confirmation script is
        /// set on it here.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnDelete()
        {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnDelete = __ctrl;
            __ctrl.ID = "BtnDelete";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/delete2.gif";
            __ctrl.ToolTip = "另存为";
            __ctrl.Text = "删除";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControlToolBarSeparation2()
        {
            Fetch.WebControls.ToolBarSeparation __ctrl;
            __ctrl = new Fetch.WebControls.ToolBarSeparation();
            this.ToolBarSeparation2 = __ctrl;
            __ctrl.ID = "ToolBarSeparation2";
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the expression editor user control in code, not from markup. It starts hidden at
        /// z-index 400, above the toolbar at 210, so it can be shown later as an overlay.
        /// </summary>
        private System.Web.UI.Control __BuildControlExpressionEditor1()
        {
            ASPX.common.expression.expressioneditor_ascx __ctrl;
            __ctrl = new ASPX.common.expression.expressioneditor_ascx();
            this.ExpressionEditor1 = __ctrl;
            // InitializeAsUserControl binds the new control to this page before its ID and
            // properties are set, which a user control created in code needs in order to take part
            // in the page life cycle.
            this.ExpressionEditor1.InitializeAsUserControl(this.Page);
            __ctrl.ID = "ExpressionEditor1";
            __ctrl.ZIndex = "400";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Second new button, placed right after the expression editor in the form.
        /// </summary>
        private System.Web.UI.Control __BuildControlImagetextbutton1()
        {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.Imagetextbutton1 = __ctrl;
            __ctrl.ID = "Imagetextbutton1";
            __ctrl.CssClass = "btnImgInToolBar";
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.ToolTip = "另存为";
            __ctrl.Text = "新建";
            return __ctrl;
        }
        
        /// <summary>
        /// An add button with absolute CSS position. Its caption comes from the literal child added
        /// below, not from a Text property.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextButton1()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.TextButton1 = __ctrl;
            __ctrl.ID = "TextButton1";
            __ctrl.Attributes.Add("style", "Z-INDEX: 102; LEFT: 8px; POSITION: absolute; TOP: 4px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The literal becomes the button's child content, and that content is what the button
            // renders as its caption.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("增加"));
            return __ctrl;
        }
        
        /// <summary>
        /// The name text box posts back when its text changes and the field loses focus.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtName()
        {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtName = __ctrl;
            __ctrl.ID = "TxtName";
            __ctrl.Attributes.Add("style", "Z-INDEX: 101; LEFT: 100px; POSITION: absolute; TOP: 12px");
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Check box labelled for storing in the personal folder. It has no AutoPostBack, so its
        /// state reaches the server only with the next postback.
        /// </summary>
        private System.Web.UI.Control __BuildControlCheckBox1()
        {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.CheckBox1 = __ctrl;
            __ctrl.ID = "CheckBox1";
            __ctrl.Attributes.Add("style", "Z-INDEX: 109; LEFT: 516px; POSITION: absolute; TOP: 8px");
            __ctrl.Text = "存放于个人目录";
            return __ctrl;
        }
        
        /// <summary>
        /// Wide left-aligned button for the condition row. At TOP 104px it sits below BtnEtype at
        /// 72px and TxtDesc at 40px.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCondition()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnCondition = __ctrl;
            __ctrl.ID = "BtnCondition";
            __ctrl.Attributes.Add("style", "Z-INDEX: 106; LEFT: 100px; POSITION: absolute; TOP: 104px; TEXT-ALIGN: left");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("532px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Same size and alignment as BtnCondition but with the buttonU class. Together with
        /// TxtName and TxtDesc at LEFT 100px it forms one column of fields.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnEtype()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnEtype = __ctrl;
            __ctrl.ID = "BtnEtype";
            __ctrl.Attributes.Add("style", "Z-INDEX: 107; LEFT: 100px; POSITION: absolute; TOP: 72px; TEXT-ALIGN: left");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("532px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "buttonU";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Description box, 532px wide like the two buttons below it, and it also posts back on
        /// change.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtDesc()
        {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtDesc = __ctrl;
            __ctrl.ID = "TxtDesc";
            __ctrl.Attributes.Add("style", "Z-INDEX: 108; LEFT: 100px; POSITION: absolute; TOP: 40px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("532px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }
        
        /// <summary>
        /// The modal dialog starts invisible, so nothing of it renders until server code sets
        /// Visible to true.
        /// </summary>
        private System.Web.UI.Control __BuildControlModalDialog1()
        {
            Fetch.WebControls.ModalDialog __ctrl;
            __ctrl = new Fetch.WebControls.ModalDialog();
            this.ModalDialog1 = __ctrl;
            __ctrl.ID = "ModalDialog1";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// First tab, for setting item values. The tab strip only holds the items; which panel
        /// shows for which tab is not decided here.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTabItem1()
        {
            Fetch.WebControls.WebTabItem __ctrl;
            __ctrl = new Fetch.WebControls.WebTabItem();
            this.WebTabItem1 = __ctrl;
            __ctrl.ID = "WebTabItem1";
            __ctrl.Text = "设置项目的值";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Second tab, for setting item values by condition.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTabItem2()
        {
            Fetch.WebControls.WebTabItem __ctrl;
            __ctrl = new Fetch.WebControls.WebTabItem();
            this.WebTabItem2 = __ctrl;
            __ctrl.ID = "WebTabItem2";
            __ctrl.Text = "按条件设置项目的值";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the tab strip and adds its two items in order: WebTabItem1 first, then
        /// WebTabItem2. The nowrap attribute keeps the tabs on one line.
        /// </summary>
        private System.Web.UI.Control __BuildControlWebTab1()
        {
            Fetch.WebControls.WebTab __ctrl;
            __ctrl = new Fetch.WebControls.WebTab();
            this.WebTab1 = __ctrl;
            __ctrl.ID = "WebTab1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes.Add("nowrap", "true");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            // Each item builder is called just before the item is added, because the builder is
            // what assigns the WebTabItem field that the next line reads.
            __BuildControlWebTabItem1();
            __parser.AddParsedSubObject(this.WebTabItem1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __BuildControlWebTabItem2();
            __parser.AddParsedSubObject(this.WebTabItem2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// The SelectedItemStyle of DgCommon gets the SelectItem CSS class, so the row chosen
        /// through a SelectItem command shows differently.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "SelectItem";
        }
        
        /// <summary>
        /// EditItemStyle only sets a 10pt font. The edit row keeps its other look from the grid
        /// defaults.
        /// </summary>
        private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        /// <summary>
        /// Builds the title button for one normal DgCommon row. Clicking it raises the SelectItem
        /// command, which the grid passes on as an ItemCommand for that row.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control9 = __ctrl;
            // BtnTitle is also used in DgFormula. Each DataGridItem is its own naming container,
            // so the rows' client IDs stay distinct.
            __ctrl.ID = "BtnTitle";
            __ctrl.Attributes.Add("style", "Z-INDEX: 103");
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes.Add("ClicentScript", "");
            __ctrl.CommandName = "SelectItem";
            // The handler runs when the row binds and reads that row's data, because it fetches
            // the DataGridItem at the moment of binding.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control9);
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the button caption to the row's col_name. For example, a DataItem whose col_name is
        /// an item title shows that title on the button.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = ((Fetch.WebControls.TextButton)(sender));
            // BindingContainer is the DataGridItem that instantiated the template, and its
            // DataItem is the row being bound. The cast assumes the button is only used inside
            // DataGrid templates.
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.col_name"));
        }
        
        /// <summary>
        /// Item template for the DgCommon item column: whitespace, the title button, then
        /// whitespace.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Drop-down list used in the edit row of the DgCommon item column to pick another item.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control11()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            __control11 = __ctrl;
            __ctrl.ID = "DdlCommonItemTitle";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control11);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the edit-row list from the inherited Fields source and preselects the row's
        /// current col_name. The list's own binding runs after this handler, so the preselected
        /// value is applied once the items exist. A col_name that is not among the items' values
        /// makes the list throw when it binds.
        /// </summary>
        public void __DataBind__control11(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = ((System.Web.UI.WebControls.DropDownList)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.DataSource = Fields;
            __ctrl.SelectedValue = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.col_name"));
        }
        
        /// <summary>
        /// Edit template for the DgCommon item column. It holds only the drop-down list, so
        /// confirming or cancelling goes through the action column.
        /// </summary>
        private void __BuildControl__control10(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control11();
            __parser.AddParsedSubObject(this.__control11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Header style of the item column, 160px wide.
        /// </summary>
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the DgCommon item column. The ItemTemplate is used for normal rows and the
        /// EditItemTemplate for the row at the grid's EditItemIndex.
        /// </summary>
        private void __BuildControl__control7()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __control7 = __ctrl;
            __ctrl.HeaderText = "项目";
            // CompiledTemplateBuilder calls __BuildControl__control8 with a fresh container for
            // each row, so every row gets its own title button.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
            this.__BuildControl__control12(__ctrl.HeaderStyle);
            this.__BuildControl__control13(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Value button for one DgCommon row. It raises the SetItemValue command through the grid.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control16()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control16 = __ctrl;
            __ctrl.ID = "Textbutton2";
            __ctrl.Attributes.Add("style", "Z-INDEX: 103");
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes.Add("ClicentScript", "");
            __ctrl.CommandName = "SetItemValue";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control16);
            return __ctrl;
        }
        
        /// <summary>
        /// The caption is the translated col_value. The tooltip shows the same value turned into
        /// SQL through an Expression and a WebContext for this page.
        /// </summary>
        public void __DataBind__control16(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            // DataBinder.Eval's result has ToString called on it directly, so each row must supply
            // a non-null col_value.
            __ctrl.Text = System.Convert.ToString(this.translater.Translate(DataBinder.Eval(Container, "DataItem.col_value").ToString()));
            // Here Eval is given Container.DataItem and "col_value", which reaches the same field
            // as "DataItem.col_value" on the container above.
            __ctrl.ToolTip = System.Convert.ToString(new Salary.Common.Expression.Expression(DataBinder.Eval(Container.DataItem, "col_value").ToString()).ToSql(new Salary.Common.Context.WebContext(this.Page)));
        }
        
        /// <summary>
        /// Item template for the value column. There is no edit template, so editing a value goes
        /// through the SetItemValue command rather than an in-row editor.
        /// </summary>
        private void __BuildControl__control15(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control16();
            __parser.AddParsedSubObject(this.__control16);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// The value column's header is 400px wide, the widest of the three DgCommon columns (160,
        /// 400 and 45px).
        /// </summary>
        private void __BuildControl__control17(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("400px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Builds the value column. It has only an ItemTemplate, so an edited row still shows the
        /// value button here.
        /// </summary>
        private void __BuildControl__control14()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __control14 = __ctrl;
            __ctrl.HeaderText = "值";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control15));
            this.__BuildControl__control17(__ctrl.HeaderStyle);
            this.__BuildControl__control18(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Delete button for a normal DgCommon row, 17px by 22px. It raises the Delete command,
        /// which DataGrid turns into its DeleteCommand event.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control21()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control21 = __ctrl;
            __ctrl.ID = "Textbutton10";
            __ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button2";
            __ctrl.ToolTip = "删除";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("17px", System.Globalization.CultureInfo.InvariantCulture);
            // ClientScript holds script that returns early when the confirm box is cancelled.
            __ctrl.CommandName = "Delete";
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The single character is drawn in the Wingdings 2 font named in the style, so the
            // tooltip is the readable label.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return __ctrl;
        }
        
        private void __BuildControl__control20(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control21();
            __parser.AddParsedSubObject(this.__control21);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Confirm button shown in the edit row. The EditItemOK command name does not match
        /// DataGrid's built-in Update, so it arrives only as a plain ItemCommand.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control23()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control23 = __ctrl;
            __ctrl.ID = "Textbutton13";
            __ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button2";
            __ctrl.ToolTip = "确认";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "EditItemOK";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));
            return __ctrl;
        }
        
        /// <summary>
        /// Cancel button in the edit row, with the custom EditItemCancel command that also arrives
        /// as an ItemCommand.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control24()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control24 = __ctrl;
            __ctrl.ID = "Textbutton14";
            __ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button2";
            __ctrl.ToolTip = "取消";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "EditItemCancel";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return __ctrl;
        }
        
        /// <summary>
        /// Edit template for the action column: the confirm button, then the cancel button, with
        /// whitespace between and around them.
        /// </summary>
        private void __BuildControl__control22(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control23();
            __parser.AddParsedSubObject(this.__control23);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control24();
            __parser.AddParsedSubObject(this.__control24);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// The action column header is 45px, wide enough for the 18px confirm and cancel buttons
        /// side by side.
        /// </summary>
        private void __BuildControl__control25(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("45px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Action cells are centred, so the single delete button sits in the middle of the column.
        /// </summary>
        private void __BuildControl__control26(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// The action column has no header text. Normal rows show the delete button and the edit
        /// row shows confirm and cancel.
        /// </summary>
        private void __BuildControl__control19()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __control19 = __ctrl;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control20));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control22));
            this.__BuildControl__control25(__ctrl.HeaderStyle);
            this.__BuildControl__control26(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Adds the three DgCommon columns in display order: item, value, action. Each column is
        /// built right before it is added, because the builder sets the field that the Add call
        /// reads.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
        {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control14();
            __ctrl.Add(this.__control14);
            this.__BuildControl__control19();
            __ctrl.Add(this.__control19);
        }
        
        /// <summary>
        /// Builds DgCommon with its column layout fixed in code. AutoGenerateColumns is off, so
        /// only the three template columns appear, whatever fields the data source has.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgCommon()
        {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgCommon = __ctrl;
            __ctrl.ID = "DgCommon";
            __ctrl.Attributes.Add("style", "Z-INDEX: 101; LEFT: 8px; POSITION: absolute; TOP: 36px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("728px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoGenerateColumns = false;
            // The four style builders change the grid's own style objects in place, and then the
            // columns are added.
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Add button above DgCommon, at TOP 12px. The grid itself starts at TOP 36px.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnCommonAddItem()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnCommonAddItem = __ctrl;
            __ctrl.ID = "BtnCommonAddItem";
            __ctrl.Attributes.Add("style", "Z-INDEX: 102; LEFT: 8px; POSITION: absolute; TOP: 12px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("增加"));
            return __ctrl;
        }
        
        /// <summary>
        /// Panel for the first tab: DgCommon and its add button, with relative positioning so their
        /// absolute positions are measured from the panel. Visible is not set, so it shows by
        /// default.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlCommon()
        {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlCommon = __ctrl;
            __ctrl.ID = "PnlCommon";
            __ctrl.Attributes.Add("style", "POSITION: relative");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "WebTabContentPanel";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // MS_POSITIONING is written out as a plain attribute. Only the style attribute affects
            // layout in the browser.
            __ctrl.Attributes.Add("MS_POSITIONING", "GridLayout");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            // DgCommon is built and added before the add button, so in the HTML the grid comes
            // first even though the button is placed above it.
            __BuildControlDgCommon();
            __parser.AddParsedSubObject(this.DgCommon);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __BuildControlBtnCommonAddItem();
            __parser.AddParsedSubObject(this.BtnCommonAddItem);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Condition list at the top of the condition panel, which posts back on each change.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlCondition()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlCondition = __ctrl;
            __ctrl.ID = "DdlCondition";
            __ctrl.Attributes.Add("style", "Z-INDEX: 100; LEFT: 16px; POSITION: absolute; TOP: 20px");
            __ctrl.AutoPostBack = true;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("496px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Large 708px by 74px button below the condition list, in the button2 class.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnItemCondition()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnItemCondition = __ctrl;
            __ctrl.ID = "BtnItemCondition";
            __ctrl.Attributes.Add("style", "Z-INDEX: 102; LEFT: 16px; POSITION: absolute; TOP: 76px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("708px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button2";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("74px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Description box for the condition, 456px wide, which posts back when changed. The "说明:"
        /// label is a separate absolute DIV at LEFT 12px.
        /// </summary>
        private System.Web.UI.Control __BuildControlTxtConditionDesc()
        {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.TxtConditionDesc = __ctrl;
            __ctrl.ID = "TxtConditionDesc";
            __ctrl.Attributes.Add("style", "Z-INDEX: 103; LEFT: 56px; POSITION: absolute; TOP: 48px");
            __ctrl.AutoPostBack = true;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("456px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// New-formula button at LEFT 564px on the same row as DdlCondition.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnFormulaNew()
        {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnFormulaNew = __ctrl;
            __ctrl.ID = "BtnFormulaNew";
            __ctrl.Attributes.Add("style", "Z-INDEX: 107; LEFT: 564px; POSITION: absolute; TOP: 20px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("76px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.CssClass = "btnImg";
            __ctrl.Text = "新建公式";
            return __ctrl;
        }
        
        /// <summary>
        /// Formula delete button at LEFT 512px. It has no confirmation script here.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnFormulaDel()
        {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.BtnFormulaDel = __ctrl;
            __ctrl.ID = "BtnFormulaDel";
            __ctrl.Attributes.Add("style", "Z-INDEX: 108; LEFT: 512px; POSITION: absolute; TOP: 20px");
            __ctrl.ToolTip = "另存为";
            __ctrl.ImageUrl = "/images/delete2.gif";
            __ctrl.CssClass = "btnImg";
            __ctrl.Text = "删除";
            return __ctrl;
        }
        
        /// <summary>
        /// Add button for DgFormula. Unlike BtnCommonAddItem it has no absolute style, so it flows
        /// before the grid inside PnlFormula.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnFormulaAddItem()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.BtnFormulaAddItem = __ctrl;
            __ctrl.ID = "BtnFormulaAddItem";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("52px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("增加"));
            return __ctrl;
        }
        
        /// <summary>
        /// DgFormula uses the same four grid styles as DgCommon: SelectItem, a 10pt edit row,
        /// TableItem and TableHeader.
        /// </summary>
        private void __BuildControl__control27(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control29(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control30(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        /// <summary>
        /// Title button for a DgFormula row, set up like the DgCommon one. It raises SelectItem
        /// from the formula grid instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control34()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control34 = __ctrl;
            __ctrl.ID = "BtnTitle";
            __ctrl.Attributes.Add("style", "Z-INDEX: 103");
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes.Add("ClicentScript", "");
            __ctrl.CommandName = "SelectItem";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control34);
            return __ctrl;
        }
        
        /// <summary>
        /// Puts the DgFormula row's col_name on its title button.
        /// </summary>
        public void __DataBind__control34(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.col_name"));
        }
        
        private void __BuildControl__control33(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control34();
            __parser.AddParsedSubObject(this.__control34);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Edit-row drop-down for DgFormula, filled from the same inherited Fields source as the
        /// DgCommon one.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control36()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            __control36 = __ctrl;
            __ctrl.ID = "DdlFormulaItemTitle";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control36);
            return __ctrl;
        }
        
        /// <summary>
        /// Binds the list to Fields and preselects the row's col_name, so the same rule applies:
        /// the name must be among the list's values.
        /// </summary>
        public void __DataBind__control36(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = ((System.Web.UI.WebControls.DropDownList)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.DataSource = Fields;
            __ctrl.SelectedValue = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.col_name"));
        }
        
        private void __BuildControl__control35(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control36();
            __parser.AddParsedSubObject(this.__control36);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control37(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("160px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control38(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Item column of DgFormula, with the same templates and widths as the DgCommon item
        /// column.
        /// </summary>
        private void __BuildControl__control32()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __control32 = __ctrl;
            __ctrl.HeaderText = "项目";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control33));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control35));
            this.__BuildControl__control37(__ctrl.HeaderStyle);
            this.__BuildControl__control38(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Value button for a DgFormula row, with the SetItemValue command.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control41()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control41 = __ctrl;
            __ctrl.ID = "Textbutton2";
            __ctrl.Attributes.Add("style", "Z-INDEX: 103");
            __ctrl.CssClass = "button2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes.Add("ClicentScript", "");
            __ctrl.CommandName = "SetItemValue";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control41);
            return __ctrl;
        }
        
        /// <summary>
        /// Sets only the translated col_value as caption. Unlike the DgCommon value button, no SQL
        /// tooltip is set.
        /// </summary>
        public void __DataBind__control41(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(this.translater.Translate(DataBinder.Eval(Container, "DataItem.col_value").ToString()));
        }
        
        private void __BuildControl__control40(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control41();
            __parser.AddParsedSubObject(this.__control41);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control42(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("400px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control43(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Value column of DgFormula, 400px wide, with no edit template.
        /// </summary>
        private void __BuildControl__control39()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __control39 = __ctrl;
            __ctrl.HeaderText = "值";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control40));
            this.__BuildControl__control42(__ctrl.HeaderStyle);
            this.__BuildControl__control43(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Delete button for a DgFormula row, with the same confirm script and Wingdings 2 glyph as
        /// in DgCommon.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control46()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control46 = __ctrl;
            __ctrl.ID = "Textbutton10";
            __ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button2";
            __ctrl.ToolTip = "删除";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("17px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "Delete";
            __ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗？\'))return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return __ctrl;
        }
        
        private void __BuildControl__control45(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control46();
            __parser.AddParsedSubObject(this.__control46);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// Confirm button for the DgFormula edit row, with the EditItemOK command.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control48()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control48 = __ctrl;
            __ctrl.ID = "Textbutton13";
            __ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button2";
            __ctrl.ToolTip = "确认";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "EditItemOK";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));
            return __ctrl;
        }
        
        /// <summary>
        /// Cancel button for the DgFormula edit row, with the EditItemCancel command.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control49()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control49 = __ctrl;
            __ctrl.ID = "Textbutton14";
            __ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button2";
            __ctrl.ToolTip = "取消";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "EditItemCancel";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return __ctrl;
        }
        
        /// <summary>
        /// Edit template for the DgFormula action column: confirm, then cancel.
        /// </summary>
        private void __BuildControl__control47(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control48();
            __parser.AddParsedSubObject(this.__control48);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control49();
            __parser.AddParsedSubObject(this.__control49);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control50(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("45px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control51(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Action column of DgFormula, with no header text and centred cells.
        /// </summary>
        private void __BuildControl__control44()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __control44 = __ctrl;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control45));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control47));
            this.__BuildControl__control50(__ctrl.HeaderStyle);
            this.__BuildControl__control51(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// Adds the DgFormula columns in the same order as DgCommon: item, value, action.
        /// </summary>
        private void __BuildControl__control31(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
        {
            this.__BuildControl__control32();
            __ctrl.Add(this.__control32);
            this.__BuildControl__control39();
            __ctrl.Add(this.__control39);
            this.__BuildControl__control44();
            __ctrl.Add(this.__control44);
        }
        
        /// <summary>
        /// Builds DgFormula. It has no absolute style, so it flows after BtnFormulaAddItem inside
        /// PnlFormula.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgFormula()
        {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgFormula = __ctrl;
            __ctrl.ID = "DgFormula";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("728px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoGenerateColumns = false;
            this.__BuildControl__control27(__ctrl.SelectedItemStyle);
            this.__BuildControl__control28(__ctrl.EditItemStyle);
            this.__BuildControl__control29(__ctrl.ItemStyle);
            this.__BuildControl__control30(__ctrl.HeaderStyle);
            this.__BuildControl__control31(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Formula panel holding the add button and DgFormula. Visible is set to true explicitly,
        /// while its sibling PnlParameter starts hidden.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlFormula()
        {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlFormula = __ctrl;
            __ctrl.ID = "PnlFormula";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = true;
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            // The add button is built and added first, so it renders above the grid in normal
            // flow.
            __BuildControlBtnFormulaAddItem();
            __parser.AddParsedSubObject(this.BtnFormulaAddItem);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __BuildControlDgFormula();
            __parser.AddParsedSubObject(this.DgFormula);
            return __ctrl;
        }
        
        /// <summary>
        /// DgDiv gets the same four grid-level styles as the other grids.
        /// </summary>
        private void __BuildControl__control52(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control53(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control54(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control55(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// The DgDiv title column header and cells are both fixed at 150px.
        /// </summary>
        private void __BuildControl__control58(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control59(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Bound column that shows each row's Text property as plain cell text.
        /// </summary>
        private void __BuildControl__control57()
        {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.BoundColumn();
            __control57 = __ctrl;
            // DataField "Text" is read from each DataItem, so the rows bound to DgDiv must expose
            // a Text member.
            __ctrl.DataField = "Text";
            __ctrl.HeaderText = "标题栏";
            this.__BuildControl__control58(__ctrl.HeaderStyle);
            this.__BuildControl__control59(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Select button for a DgDiv row, showing the row's Value.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control62()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control62 = __ctrl;
            __ctrl.ID = "TextButton4";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.CommandName = "SelectItem";
            // NAME is written out as a plain HTML attribute. The control's ID stays TextButton4.
            __ctrl.Attributes.Add("NAME", "Textbutton1");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control62);
            return __ctrl;
        }

        /// <summary>
        /// Uses the row's Value as the caption. With a DataItem whose Value is "A", the button
        /// reads "A".
        /// </summary>
        public void __DataBind__control62(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.Value"));
        }
        
        /// <summary>
        /// Item template of the DgDiv item column. It has no edit template, so DgDiv rows cannot
        /// enter edit mode in this column.
        /// </summary>
        private void __BuildControl__control61(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control62();
            __parser.AddParsedSubObject(this.__control62);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control63(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control64(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Templated item column of DgDiv, with the header "项目".
        /// </summary>
        private void __BuildControl__control60()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __control60 = __ctrl;
            __ctrl.HeaderText = "项目";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control61));
            this.__BuildControl__control63(__ctrl.HeaderStyle);
            this.__BuildControl__control64(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// DgDiv has two columns: the bound Text column first, then the Value button column.
        /// </summary>
        private void __BuildControl__control56(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
        {
            this.__BuildControl__control57();
            __ctrl.Add(this.__control57);
            this.__BuildControl__control60();
            __ctrl.Add(this.__control60);
        }
        
        /// <summary>
        /// Builds DgDiv at LEFT 0px and 368px wide. DgVal sits beside it at LEFT 376px, leaving an
        /// 8px gap.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgDiv()
        {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgDiv = __ctrl;
            __ctrl.ID = "DgDiv";
            __ctrl.Attributes.Add("style", "Z-INDEX: 107; LEFT: 0px; POSITION: absolute; TOP: 36px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("368px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableStyle";
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoGenerateColumns = false;
            this.__BuildControl__control52(__ctrl.SelectedItemStyle);
            this.__BuildControl__control53(__ctrl.EditItemStyle);
            this.__BuildControl__control54(__ctrl.ItemStyle);
            this.__BuildControl__control55(__ctrl.HeaderStyle);
            this.__BuildControl__control56(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// DgVal's four grid-level styles match those of the other grids.
        /// </summary>
        private void __BuildControl__control65(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "SelectItem";
        }
        
        private void __BuildControl__control66(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private void __BuildControl__control67(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        private void __BuildControl__control68(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }
        
        /// <summary>
        /// Builds a literal with two static parts and one data-bound part for the DgVal value
        /// column.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control72()
        {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            // The arguments give 2 static strings and 1 bound string. Rendering goes static 0,
            // bound 0, static 1, so the row's Text is written between the two static parts.
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            __control72 = __ctrl;
            // The static parts are written out verbatim, tag text included, around the bound
            // value.
            __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t<asp:Label>\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            __ctrl.SetStaticString(1, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t</asp:Label>\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control72);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the literal's single bound slot with the row's Text.
        /// </summary>
        public void __DataBind__control72(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.SetDataBoundString(0, System.Convert.ToString(DataBinder.Eval(Container, "DataItem.Text")));
        }
        
        /// <summary>
        /// The literal is built first and then added as the only child of the cell's container.
        /// </summary>
        private void __BuildControl__control71(System.Web.UI.Control __ctrl)
        {
            this.__BuildControl__control72();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control72);
        }
        
        /// <summary>
        /// DgVal's value header is 150px, matching the first column of DgDiv.
        /// </summary>
        private void __BuildControl__control73(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control74(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Value column of DgVal. It has only an ItemTemplate, so the edit row still shows the
        /// plain Text literal here.
        /// </summary>
        private void __BuildControl__control70()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __control70 = __ctrl;
            __ctrl.HeaderText = "值";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control71));
            this.__BuildControl__control73(__ctrl.HeaderStyle);
            this.__BuildControl__control74(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Select button for a DgVal row. Its caption is the row's Value, and it raises SelectItem.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control77()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control77 = __ctrl;
            __ctrl.ID = "TextButton3";
            __ctrl.CssClass = "button";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes.Add("NAME", "Textbutton1");
            __ctrl.Attributes.Add("ButtonClass", "button");
            __ctrl.CommandName = "SelectItem";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control77);
            return __ctrl;
        }
        
        /// <summary>
        /// Puts the row's Value on the DgVal select button.
        /// </summary>
        public void __DataBind__control77(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = ((Fetch.WebControls.TextButton)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.Value"));
        }
        
        private void __BuildControl__control76(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control77();
            __parser.AddParsedSubObject(this.__control77);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Edit-row list for DgVal, 135px wide, leaving room for the two 18px buttons beside it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control79()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            __control79 = __ctrl;
            __ctrl.ID = "DdlParamDiv";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("135px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control79);
            return __ctrl;
        }
        
        /// <summary>
        /// Binds the DgVal edit list to Fields and preselects the row's Value. That Value must be
        /// one of the list's values when it binds.
        /// </summary>
        public void __DataBind__control79(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = ((System.Web.UI.WebControls.DropDownList)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            __ctrl.DataSource = Fields;
            __ctrl.SelectedValue = System.Convert.ToString(DataBinder.Eval(Container, "DataItem.Value"));
        }
        
        /// <summary>
        /// Confirm button in the DgVal edit row, with the EditItemOK command.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control80()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control80 = __ctrl;
            __ctrl.ID = "Textbutton7";
            __ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button2";
            __ctrl.ToolTip = "确认";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "EditItemOK";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("P"));
            return __ctrl;
        }
        
        /// <summary>
        /// Cancel button in the DgVal edit row, with the EditItemCancel command.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control81()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            __control81 = __ctrl;
            __ctrl.ID = "Textbutton5";
            __ctrl.Attributes.Add("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button2";
            __ctrl.ToolTip = "取消";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("18px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CommandName = "EditItemCancel";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("O"));
            return __ctrl;
        }
        
        /// <summary>
        /// Edit template for the DgVal item column: the list, then the confirm button, then the
        /// cancel button, all in one cell. Because of this, DgVal needs no separate action column.
        /// </summary>
        private void __BuildControl__control78(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control79();
            __parser.AddParsedSubObject(this.__control79);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control80();
            __parser.AddParsedSubObject(this.__control80);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            __BuildControl__control81();
            __parser.AddParsedSubObject(this.__control81);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }
        
        private void __BuildControl__control82(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }
        
        private void __BuildControl__control83(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }
        
        /// <summary>
        /// Item column of DgVal. Normal rows get the select button and the edit row gets the list
        /// and the two buttons.
        /// </summary>
        private void __BuildControl__control75()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __control75 = __ctrl;
            __ctrl.HeaderText = "项目";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control76));
            __ctrl.EditItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control78));
            this.__BuildControl__control82(__ctrl.HeaderStyle);
            this.__BuildControl__control83(__ctrl.ItemStyle);
        }
        
        /// <summary>
        /// DgVal has two columns: the literal Text column, then the item column.
        /// </summary>
        private void __BuildControl__control69(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
        {
            this.__BuildControl__control70();
            __ctrl.Add(this.__control70);
            this.__BuildControl__control75();
            __ctrl.Add(this.__control75);
        }
        
        /// <summary>
        /// Builds DgVal, 349px wide. Together with its 376px left offset it ends at 725px, inside
        /// the 740px of PnlParameter.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgVal()
        {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgVal = __ctrl;
            __ctrl.ID = "DgVal";
            __ctrl.Attributes.Add("style", "Z-INDEX: 109; LEFT: 376px; POSITION: absolute; TOP: 36px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("349px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableStyle";
            __ctrl.Visible = true;
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoGenerateColumns = false;
            // CellSpacing is set to 0 only on this grid.
            __ctrl.CellSpacing = 0;
            this.__BuildControl__control65(__ctrl.SelectedItemStyle);
            this.__BuildControl__control66(__ctrl.EditItemStyle);
            this.__BuildControl__control67(__ctrl.ItemStyle);
            this.__BuildControl__control68(__ctrl.HeaderStyle);
            this.__BuildControl__control69(__ctrl.Columns);
            return __ctrl;
        }
        
        /// <summary>
        /// Parameter list at the top of PnlParameter. Its entries use each item's ID as the value
        /// and its Name as the text, and a change posts back.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlParam()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlParam = __ctrl;
            __ctrl.ID = "DdlParam";
            __ctrl.Attributes.Add("style", "Z-INDEX: 110; LEFT: 48px; POSITION: absolute; TOP: 8px");
            __ctrl.AutoPostBack = true;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("572px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataValueField = "ID";
            __ctrl.DataTextField = "Name";
            return __ctrl;
        }
        
        /// <summary>
        /// Parameter panel holding DgDiv, DgVal and DdlParam. It starts hidden, so none of them
        /// render until server code shows the panel.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlParameter()
        {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlParameter = __ctrl;
            __ctrl.ID = "PnlParameter";
            __ctrl.Attributes.Add("style", "Z-INDEX: 110; POSITION: relative");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("740px", System.Globalization.CultureInfo.InvariantCulture);
            // Visible false keeps the panel and its children out of the rendered HTML, although
            // the controls still exist on the server.
            __ctrl.Visible = false;
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes.Add("MS_POSITIONING", "GridLayout");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __BuildControlDgDiv();
            __parser.AddParsedSubObject(this.DgDiv);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __BuildControlDgVal();
            __parser.AddParsedSubObject(this.DgVal);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __BuildControlDdlParam();
            __parser.AddParsedSubObject(this.DdlParam);
            // The trailing markup comes from the string resource, from offset 0 with length 551.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 551, false));
            return __ctrl;
        }
        
        /// <summary>
        /// Button for a new parameter table, at LEFT 640px. It sits next to BtnFormulaNew at 564px
        /// and BtnFormulaDel at 512px.
        /// </summary>
        private System.Web.UI.Control __BuildControlImagetextbutton2()
        {
            Fetch.WebControls.ImageTextButton __ctrl;
            __ctrl = new Fetch.WebControls.ImageTextButton();
            this.Imagetextbutton2 = __ctrl;
            __ctrl.ID = "Imagetextbutton2";
            __ctrl.Attributes.Add("style", "Z-INDEX: 109; LEFT: 640px; POSITION: absolute; TOP: 20px");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("88px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.ImageUrl = "/images/new.gif";
            __ctrl.CssClass = "btnImg";
            __ctrl.Text = "新建参数表";
            return __ctrl;
        }
        
        /// <summary>
        /// Panel for the second tab. It starts hidden, while PnlCommon shows by default. It wraps
        /// its content in a two-row table: condition controls on top, the formula and parameter
        /// panels below.
        /// </summary>
        private System.Web.UI.Control __BuildControlPnlCondition()
        {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.PnlCondition = __ctrl;
            __ctrl.ID = "PnlCondition";
            __ctrl.Attributes.Add("style", "POSITION: relative");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "WebTabContentPanel";
            // Hidden at first, so the condition controls render only after server code makes this
            // panel visible.
            __ctrl.Visible = false;
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Attributes.Add("MS_POSITIONING", "GridLayout");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // This literal opens the TABLE, TR, TD and DIV that the literal after BtnFormulaDel
            // and the one after PnlParameter close. Changing one of them means changing the others
            // too.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <TABLE height=\"100%\">\r\n        <TR height=112>\r\n          <TD style=\"HEIGHT: 152px\"" +
                        ">\r\n            <DIV style=\"WIDTH: 100%; HEIGHT: 100%\">\r\n"));
            __BuildControlDdlCondition();
            __parser.AddParsedSubObject(this.DdlCondition);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __BuildControlBtnItemCondition();
            __parser.AddParsedSubObject(this.BtnItemCondition);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __BuildControlTxtConditionDesc();
            __parser.AddParsedSubObject(this.TxtConditionDesc);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <DIV \r\n            style=\"DISPLAY: inline; FONT-SIZE: x-small; Z-INDEX: 1" +
                        "04; LEFT: 12px; WIDTH: 40px; POSITION: absolute; TOP: 52px; HEIGHT: 16px; TEXT-A" +
                        "LIGN: right\" \r\n            ms_positioning=\"FlowLayout\">说明:</DIV>\r\n"));
            __BuildControlBtnFormulaNew();
            __parser.AddParsedSubObject(this.BtnFormulaNew);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __BuildControlBtnFormulaDel();
            __parser.AddParsedSubObject(this.BtnFormulaDel);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV></TD></TR>\r\n        <TR>\r\n          <TD>\r\n"));
            // PnlFormula and PnlParameter share the second table cell. Only visibility decides
            // which of the two is shown.
            __BuildControlPnlFormula();
            __parser.AddParsedSubObject(this.PnlFormula);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            // PnlParameter is added after PnlFormula, so when both are visible the parameter grids
            // render below the formula grid.
            __BuildControlPnlParameter();
            __parser.AddParsedSubObject(this.PnlParameter);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD></TR></TABLE>\r\n"));
            __BuildControlImagetextbutton2();
            __parser.AddParsedSubObject(this.Imagetextbutton2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the server form in markup order: a toolbar span, the editor and header fields,
        /// the tab row, and the two tab panels. The form posts with the POST method.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1()
        {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Opens the FONT and SPAN that wrap the toolbar. Both are closed by the literal after
            // ToolBarSeparation2.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<FONT face=\"宋体\"><SPAN class=\"toolBarContainer\" style=\"Z-INDEX: 210; LEFT: 0px;" +
                        " POSITION: absolute; TOP: 0px\">\r\n\t\t\t\t\t"));
            // The toolbar controls are built and added in the order they appear: the two lists, a
            // separator, save, save as, new, delete, and a separator.
            __BuildControlDdlExtInfo();
            __parser.AddParsedSubObject(this.DdlExtInfo);
            this.__BuildControlDdlSavedModi();
            __parser.AddParsedSubObject(this.DdlSavedModi);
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
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</SPAN></FONT>"));
            this.__BuildControlExpressionEditor1();
            __parser.AddParsedSubObject(this.ExpressionEditor1);
            this.__BuildControlImagetextbutton1();
            __parser.AddParsedSubObject(this.Imagetextbutton1);
            this.__BuildControlTextButton1();
            __parser.AddParsedSubObject(this.TextButton1);
            // The markup between the header buttons and TxtName comes from the resource slice at
            // offset 551 with length 388, which starts where the first slice (0, 551) ends.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(551, 388, true));
            this.__BuildControlTxtName();
            __parser.AddParsedSubObject(this.TxtName);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlCheckBox1();
            __parser.AddParsedSubObject(this.CheckBox1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t<DIV style=\"DISPLAY: inline; FONT-SIZE: x-small; Z-INDEX: 104; " +
                        "LEFT: 24px; WIDTH: 70px; POSITION: absolute; TOP: 12px; HEIGHT: 15px; TEXT-ALIGN" +
                        ": right\"\r\n\t\t\t\t\t\t\t\tms_positioning=\"FlowLayout\">名称:</DIV>\r\n\t\t\t\t\t\t\t"));
            this.__BuildControlBtnCondition();
            __parser.AddParsedSubObject(this.BtnCondition);
            // Another resource slice, at offset 939 with length 444. 551 + 388 = 939, so the
            // slices follow each other with no gaps.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(939, 444, false));
            this.__BuildControlBtnEtype();
            __parser.AddParsedSubObject(this.BtnEtype);
            this.__BuildControlTxtDesc();
            __parser.AddParsedSubObject(this.TxtDesc);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t<DIV style=\"DISPLAY: inline; FONT-SIZE: x-small; Z-INDEX: 105; " +
                        "LEFT: 24px; WIDTH: 70px; POSITION: absolute; TOP: 44px; HEIGHT: 15px; TEXT-ALIGN" +
                        ": right\"\r\n\t\t\t\t\t\t\t\tms_positioning=\"FlowLayout\">说明:</DIV>\r\n\t\t\t\t\t\t\t"));
            // ModalDialog1 is the last control before the literal that closes the DIV, cell and
            // row, so those opening tags must come from the resource markup before it.
            this.__BuildControlModalDialog1();
            __parser.AddParsedSubObject(this.ModalDialog1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<TR style=\"HEIGHT: 22px\">\r\n\t\t\t\t\t<TD" +
                        " style=\"PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-TOP: 3px; HEIGHT: 2px; PA" +
                        "DDING-BUTTOM: 0px\"\r\n\t\t\t\t\t\tvAlign=\"bottom\">"));
            // The tab strip sits in its own 22px row, aligned to the bottom so the tabs touch the
            // panel row below.
            this.__BuildControlWebTab1();
            __parser.AddParsedSubObject(this.WebTab1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-RIGHT: 3px; PA" +
                        "DDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px\">"));
            // PnlCommon and PnlCondition are added to the same cell. Only their Visible flags
            // decide which tab's content is rendered.
            this.__BuildControlPnlCommon();
            __parser.AddParsedSubObject(this.PnlCommon);
            this.__BuildControlPnlCondition();
            __parser.AddParsedSubObject(this.PnlCondition);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the top of the page tree: the leading markup from the resource, the form, then
        /// the closing body and HTML tags.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The final slice starts at 1383 with length 578. 939 + 444 = 1383 and 1383 + 578 =
            // 1961, which is the limit passed to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1383, 578, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// Runs when the page builds itself, before its other life-cycle events. It sets up the
        /// resource, builds every control, attaches the file dependencies and turns on view state
        /// MAC.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            // The resource pointer must be set before __BuildControlTree, because every
            // CreateResourceBasedLiteralControl call reads from it. The 1961 limit covers the four
            // slices, which end exactly at 1961.
            base.SetStringResourcePointer(__stringResource, 1961);
            // The page itself is the root container. After this call, all inherited control fields
            // refer to the built instances.
            this.__BuildControlTree(this);
            // Hands the shared static dependency list to this instance. The list is built once in
            // the constructor and not copied here.
            base.FileDependencies = __fileDependencies;
            // With view state MAC on, posted view state must carry a valid MAC, so view state
            // altered on the client is refused.
            base.EnableViewStateMac = true;
        }
        
        /// <summary>
        /// Returns a fixed hash for this page type. The page framework uses it when writing and
        /// checking view state, so postbacks only match while the value stays the same.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return -1525856086;
        }

        /// <summary>
        /// Static flag read by the constructor. It is false until the first instance has loaded the
        /// resource and dependency list, and it is then set once.
        /// </summary>
        private static bool __initialized = false;
    }
}
