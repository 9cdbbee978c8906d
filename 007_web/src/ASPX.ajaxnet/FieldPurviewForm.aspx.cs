/*
 * Builds the server control tree for a page that lists and edits read and write entries per field.
 * The page holds a hidden DdlPurview list, four auto-posting drop-downs and a six-column DataGrid,
 * all inside a posted Form1 that sits between static markup slices read from one shared string
 * resource. FrameworkInitialize points the page at that resource and then calls
 * __BuildControlTree, which builds Form1, which in turn builds each list and the grid in document
 * order. Grid cells stay empty until data binding runs. Then the grid's DataBinding handlers read
 * property paths from their row's DataItem.
 */
namespace ASPX.ajaxnet
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Collections;
    using System.Web.SessionState;

    /// <summary>
    /// The class derives from FieldPurviewForm, which supplies DdlPurview, the four DdlField and
    /// Etype lists, DgFieldPurview and _Purviews, so the builders below only create and assign
    /// them. IRequiresSessionState gives requests to this handler read and write access to session
    /// state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class fieldpurviewform_aspx : Salary.Web.AjaxNet.FieldPurviewForm , System.Web.SessionState.IRequiresSessionState
    {
        
        /// <summary>
        /// Style objects, labels, buttons and template columns are kept as fields only so that one
        /// builder can create a control and the caller can then add that same instance to its
        /// parent. Each field is overwritten whenever its builder runs again.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle __control2;
        private System.Web.UI.WebControls.TableItemStyle __control3;
        private System.Web.UI.WebControls.TableItemStyle __control4;
        private System.Web.UI.WebControls.TableItemStyle __control5;
        private System.Web.UI.WebControls.Label __control9;
        private System.Web.UI.WebControls.TableItemStyle __control10;
        private System.Web.UI.WebControls.TableItemStyle __control11;
        /// <summary>
        /// This template column and __control12, __control17, __control22, __control30 and
        /// __control38 are the grid's six columns, in display order. __BuildControl__control6 adds
        /// them.
        /// </summary>
        private System.Web.UI.WebControls.TemplateColumn __control7;
        private System.Web.UI.WebControls.Label __control14;
        private System.Web.UI.WebControls.TableItemStyle __control15;
        private System.Web.UI.WebControls.TableItemStyle __control16;
        private System.Web.UI.WebControls.TemplateColumn __control12;
        private System.Web.UI.WebControls.Label __control19;
        private System.Web.UI.WebControls.TableItemStyle __control20;
        private System.Web.UI.WebControls.TableItemStyle __control21;
        private System.Web.UI.WebControls.TemplateColumn __control17;
        private Fetch.WebControls.TextButton __control24;
        /// <summary>
        /// A literal with one data-bound slot set by __DataBind__control27. __control35 does the
        /// same for the write column.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl __control27;
        private System.Web.UI.HtmlControls.HtmlGenericControl __control26;
        private System.Web.UI.WebControls.TableItemStyle __control28;
        private System.Web.UI.WebControls.TableItemStyle __control29;
        private System.Web.UI.WebControls.TemplateColumn __control22;
        private Fetch.WebControls.TextButton __control32;
        private System.Web.UI.DataBoundLiteralControl __control35;
        private System.Web.UI.HtmlControls.HtmlGenericControl __control34;
        private System.Web.UI.WebControls.TableItemStyle __control36;
        private System.Web.UI.WebControls.TableItemStyle __control37;
        private System.Web.UI.WebControls.TemplateColumn __control30;
        private Fetch.WebControls.TextButton __control40;
        private System.Web.UI.WebControls.TableItemStyle __control41;
        private System.Web.UI.WebControls.TableItemStyle __control42;
        private System.Web.UI.WebControls.TemplateColumn __control38;
        /// <summary>
        /// This field is declared for the grid's column collection, but
        /// __BuildControlDgFieldPurview passes DgFieldPurview.Columns directly and never assigns
        /// it.
        /// </summary>
        private System.Web.UI.WebControls.DataGridColumnCollection __control6;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        /// <summary>
        /// The static string resource is shared by every instance. The literal-control builders
        /// take their markup slices from it by offset and length.
        /// </summary>
        private static object __stringResource;
        /// <summary>
        /// The static list of source files the page depends on. FrameworkInitialize assigns it to
        /// FileDependencies on every instance.
        /// </summary>
        private static System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// The constructor fills the static resource and dependency fields once per process, then
        /// sets the request's script timeout on every instance.
        /// </summary>
        public fieldpurviewform_aspx()
        {
            // __initialized is static, so only the first constructed instance reads the resource
            // and builds the list. Later instances reuse both.
            if ((__initialized == false))
            {
                // The two numeric arguments are passed through as they stand to the string
                // resource reader for this type.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(fieldpurviewform_aspx), 3771, 106);
                // Five dependencies are recorded: two user controls, two assemblies and the page
                // markup itself.
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Common\Field\FieldSelect2.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\AjaxNet\FieldPurviewForm.aspx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Common\Expression\ExpressionEditor.ascx");
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\bin\Fetch.WebControls.DLL");
                // The list is assigned before the flag is set, so a later instance never sees the
                // flag without the list.
                __fileDependencies = dependencies;
                __initialized = true;
            }
            // This runs outside the once-only block, so every request made through this page sets
            // Server.ScriptTimeout, which is measured in seconds, to 30000000.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false means methods such as Page_Load are not hooked up by name. Handlers must
        /// be attached explicitly, as the DataBinding handlers below are.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// ASP.NET uses this directory to resolve relative URLs and paths for the page's controls.
        /// Here it comes from RuntimeUtils applied to "AjaxNet".
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get
            {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("AjaxNet");
            }
        }

        /// <summary>
        /// Creates the DdlPurview list, assigns it to the inherited field and wires its DataBinding
        /// handler. __BuildControlForm1 adds the list to the form.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlPurview()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlPurview = __ctrl;
            __ctrl.ID = "DdlPurview";
            // Each bound item shows its Name property as the option text and submits its ID
            // property as the option value.
            __ctrl.DataTextField = "Name";
            __ctrl.DataValueField = "ID";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // The list gets its data source only when DataBind reaches it, not when it is built.
            __ctrl.DataBinding += new EventHandler(this.__DataBindDdlPurview);
            return __ctrl;
        }

        /// <summary>
        /// Supplies the data source at binding time. It reads _Purviews from the page, so that
        /// field must be set before DataBind is called on the list or on one of its parents.
        /// </summary>
        public void __DataBindDdlPurview(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.DropDownList target;
            target = ((System.Web.UI.WebControls.DropDownList)(sender));
            System.Web.UI.Control container;
            container = target.BindingContainer;
            // Only DataSource is set here. The list then enumerates _Purviews itself as part of
            // the same binding pass.
            target.DataSource = this._Purviews;
        }

        /// <summary>
        /// DdlFieldScope, DdlFieldDesc, DdlFieldName and DdlEtype are built the same way: 105px
        /// wide, with no data source set here.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlFieldScope()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlFieldScope = __ctrl;
            __ctrl.ID = "DdlFieldScope";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            // AutoPostBack submits the form as soon as the selection changes, so a change to any
            // of these four lists makes a server round trip.
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlDdlFieldDesc()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlFieldDesc = __ctrl;
            __ctrl.ID = "DdlFieldDesc";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlDdlFieldName()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlFieldName = __ctrl;
            __ctrl.ID = "DdlFieldName";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlDdlEtype()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlEtype = __ctrl;
            __ctrl.ID = "DdlEtype";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("105px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }

        /// <summary>
        /// __control2 through __control5 style the grid as a whole. They are applied by
        /// __BuildControlDgFieldPurview to the selected-item, edit-item, item and header styles, in
        /// that order.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "SelectItem";
        }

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
        /// Builds the label for the first column. A new instance is created for every row when the
        /// item template is instantiated, and __control9 ends up holding only the most recent one.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9()
        {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control9 = __ctrl;
            __ctrl.ID = "Label5";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = true;
            __ctrl.DataBinding += new EventHandler(this.__DataBind__control9);
            return __ctrl;
        }

        /// <summary>
        /// Runs once per row label. BindingContainer is the grid row, so the cast to DataGridItem
        /// holds only while the label stays directly inside a DataGrid item template.
        /// </summary>
        public void __DataBind__control9(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            // DataBinder.Eval resolves the path through reflection at run time. Convert.ToString
            // turns a null result into an empty string. For example, a row whose DataItem has
            // ScopeName "A" shows "A".
            target.Text = System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.ScopeName"))));
        }

        /// <summary>
        /// Item template builder for the first column. It adds whitespace, the bound label and a
        /// closing FONT tag to the cell in that order. Inserting children in a different position
        /// changes the rendered markup.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // The whitespace literal keeps the rendered cell markup laid out the same way as the
            // page source.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control9();
            __parser.AddParsedSubObject(this.__control9);
            // This literal closes a FONT element. No matching opening tag is added in this
            // template.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</FONT>\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control10(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// First column: a fixed header text plus an item template that builds one Label per row.
        /// The header style and item style are set after the template is assigned.
        /// </summary>
        private void __BuildControl__control7()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control7 = __ctrl;
            __ctrl.HeaderText = "范围";
            // CompiledTemplateBuilder calls __BuildControl__control8 each time the grid creates a
            // row, so every row gets its own label instance.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            this.__BuildControl__control10(__ctrl.HeaderStyle);
            this.__BuildControl__control11(__ctrl.ItemStyle);
        }

        private System.Web.UI.Control __BuildControl__control14()
        {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control14 = __ctrl;
            __ctrl.ID = "Label4";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.DataBinding += new EventHandler(this.__DataBind__control14);
            return __ctrl;
        }

        /// <summary>
        /// Binds the second column's label to the Name of the row item's Etype. The path goes
        /// through two properties, so Etype must expose Name.
        /// </summary>
        public void __DataBind__control14(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.Etype.Name"))));
        }

        /// <summary>
        /// Item template for the second column: one label between two whitespace literals.
        /// </summary>
        private void __BuildControl__control13(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control14();
            __parser.AddParsedSubObject(this.__control14);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Second column, built the same way as __control7 but bound through __control13 to
        /// Etype.Name.
        /// </summary>
        private void __BuildControl__control12()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control12 = __ctrl;
            __ctrl.HeaderText = "人员类型";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            this.__BuildControl__control15(__ctrl.HeaderStyle);
            this.__BuildControl__control16(__ctrl.ItemStyle);
        }

        private System.Web.UI.Control __BuildControl__control19()
        {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.__control19 = __ctrl;
            __ctrl.ID = "Label6";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Visible = true;
            __ctrl.DataBinding += new EventHandler(this.__DataBind__control19);
            return __ctrl;
        }

        /// <summary>
        /// Binds the third column's label to the row item's FieldDesc.
        /// </summary>
        public void __DataBind__control19(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.Text = System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.FieldDesc"))));
        }

        private void __BuildControl__control18(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control19();
            __parser.AddParsedSubObject(this.__control19);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control20(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Third column, bound through __control18 to FieldDesc.
        /// </summary>
        private void __BuildControl__control17()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control17 = __ctrl;
            __ctrl.HeaderText = "项目名称";
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            this.__BuildControl__control20(__ctrl.HeaderStyle);
            this.__BuildControl__control21(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Builds the button in the read column's header. This control is part of the header
        /// template, so the grid creates it once per header rather than once per row.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control24()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control24 = __ctrl;
            __ctrl.ID = "Textbutton1";
            ((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "MARGIN-TOP: 3px; FONT-WEIGHT: normal; FONT-SIZE: 14pt; Z-INDEX: 110; LEFT: 85px; FONT-FAMILY: \'Wingdings 3\'; TEXT-ALIGN: center");
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "buttonInTableHeader";
            // The ToolTip, Text and CssFile properties set here are properties of Fetch's
            // TextButton. Only CommandName and ClientScript carry the action.
            __ctrl.ToolTip = "批量修改读权限";
            __ctrl.Text = "i";
            __ctrl.CssFile = "/css/button.css";
            // CommandName "SetAllRead" identifies the button's command when it posts back.
            // ClientScript holds the "ChangeAllRead();return" script text.
            __ctrl.CommandName = "SetAllRead";
            __ctrl.ClientScript = "ChangeAllRead();return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // The parsed child literal repeats the Text value "i" as the button's inner content.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("i"));
            return __ctrl;
        }

        /// <summary>
        /// The read column's header template places the header caption before the bulk button.
        /// </summary>
        private void __BuildControl__control23(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t读权限\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control24();
            __parser.AddParsedSubObject(this.__control24);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// The two-argument constructor reserves two static strings and one bound string. When
        /// rendered, the control writes static 0, then bound 0, then static 1, so the bound name
        /// appears between the two whitespace runs.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control27()
        {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            this.__control27 = __ctrl;
            __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            __ctrl.SetStaticString(1, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            __ctrl.DataBinding += new EventHandler(this.__DataBind__control27);
            return __ctrl;
        }

        /// <summary>
        /// Fills the literal's only bound slot with the Name of the row item's Read value. Index 0
        /// is the only valid slot, because the constructor reserved exactly one.
        /// </summary>
        public void __DataBind__control27(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl target;
            target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.SetDataBoundString(0, System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.Read.Name")))));
        }

        /// <summary>
        /// Builds the clickable span in the read column. Its text is the __control27 literal, and
        /// its extra attributes are set at binding time.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control26()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            // An HtmlGenericControl renders a plain span. Attributes set through
            // IAttributeAccessor go to the HTML output as written.
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.__control26 = __ctrl;
            __ctrl.ID = "Span1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "button");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width:100%;Text-Align:center");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("title", "修改读权限");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "ReadAction(); return;");
            // The literal is built and added as the span's child before the span's own DataBinding
            // handler is attached.
            this.__BuildControl__control27();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(this.__control27);
            // The span's handler only sets attributes. The child literal binds through its own
            // handler.
            __ctrl.DataBinding += new EventHandler(this.__DataBind__control26);
            return __ctrl;
        }

        /// <summary>
        /// Writes four row values onto the span as custom HTML attributes: Read.ID as Purview,
        /// Etype.ID, ScopeID as Scope, and Field.FieldName. Client script that runs when the span
        /// is clicked can then read the row's keys from the element. A null value becomes an empty
        /// attribute.
        /// </summary>
        public void __DataBind__control26(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.HtmlControls.HtmlGenericControl target;
            target = ((System.Web.UI.HtmlControls.HtmlGenericControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("Purview", System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.Read.ID")))));
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("Etype", System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.Etype.ID")))));
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("Scope", System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.ScopeID")))));
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("Field", System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.Field.FieldName")))));
        }

        /// <summary>
        /// Item template for the read column: the bound span between whitespace literals.
        /// </summary>
        private void __BuildControl__control25(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control26();
            __parser.AddParsedSubObject(this.__control26);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// The read header and item styles both fix the column at 150px.
        /// </summary>
        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control29(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Read column. Unlike the first three columns, it uses a header template instead of
        /// HeaderText, so that the header holds the bulk button.
        /// </summary>
        private void __BuildControl__control22()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control22 = __ctrl;
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control23));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control25));
            this.__BuildControl__control28(__ctrl.HeaderStyle);
            this.__BuildControl__control29(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Builds the write column's header button. It mirrors __control24, but its CommandName is
        /// "SetAllWrite" and its script calls ChangeAllWrite.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control32()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control32 = __ctrl;
            __ctrl.ID = "Textbutton7";
            ((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "MARGIN-TOP: 3px; FONT-WEIGHT: normal; FONT-SIZE: 14pt; Z-INDEX: 110; LEFT: 85px; FONT-FAMILY: \'Wingdings 3\'; TEXT-ALIGN: center");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "buttonInTableHeader";
            __ctrl.ToolTip = "批量修改写权限";
            __ctrl.CommandName = "SetAllWrite";
            __ctrl.CssFile = "/css/button.css";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Text = "i";
            __ctrl.ClientScript = "ChangeAllWrite();return";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("i"));
            return __ctrl;
        }

        private void __BuildControl__control31(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t写权限\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control32();
            __parser.AddParsedSubObject(this.__control32);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        /// <summary>
        /// Write column literal. It has the same layout as __control27, with one bound slot between
        /// two static strings.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control35()
        {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            this.__control35 = __ctrl;
            __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            __ctrl.SetStaticString(1, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            __ctrl.DataBinding += new EventHandler(this.__DataBind__control35);
            return __ctrl;
        }

        /// <summary>
        /// Fills the bound slot with the Name of the row item's Write value.
        /// </summary>
        public void __DataBind__control35(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.DataBoundLiteralControl target;
            target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            target.SetDataBoundString(0, System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.Write.Name")))));
        }

        /// <summary>
        /// Write column span. It mirrors __control26, but its onclick script calls WriteAction.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control34()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            // The tag name "SPAN" is written in upper case here, unlike "span" in __control26.
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("SPAN");
            this.__control34 = __ctrl;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "button");
            __ctrl.ID = "Textbutton13";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("title", "修改写权限");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "WIDTH: 100%;Text-Align:center");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "WriteAction(); return;");
            this.__BuildControl__control35();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(this.__control35);
            __ctrl.DataBinding += new EventHandler(this.__DataBind__control34);
            return __ctrl;
        }

        /// <summary>
        /// Writes the same four attribute names as __DataBind__control26, with Purview taken from
        /// Write.ID instead of Read.ID. The attributes are set in a different order, which only
        /// changes their order in the output.
        /// </summary>
        public void __DataBind__control34(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem Container;
            System.Web.UI.HtmlControls.HtmlGenericControl target;
            target = ((System.Web.UI.HtmlControls.HtmlGenericControl)(sender));
            Container = ((System.Web.UI.WebControls.DataGridItem)(target.BindingContainer));
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("Purview", System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.Write.ID")))));
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("Field", System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.Field.FieldName")))));
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("Scope", System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.ScopeID")))));
            ((System.Web.UI.IAttributeAccessor)(target)).SetAttribute("Etype", System.Convert.ToString(((object)(System.Web.UI.DataBinder.Eval(Container, "DataItem.Etype.ID")))));
        }

        /// <summary>
        /// Item template for the write column: the bound span between whitespace literals.
        /// </summary>
        private void __BuildControl__control33(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control34();
            __parser.AddParsedSubObject(this.__control34);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control36(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control37(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Write column. It pairs the __control31 header template with the __control33 item
        /// template and uses 150px header and item styles.
        /// </summary>
        private void __BuildControl__control30()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control30 = __ctrl;
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control31));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control33));
            this.__BuildControl__control36(__ctrl.HeaderStyle);
            this.__BuildControl__control37(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Builds the per-row button in the last column. A new instance is made for every row
        /// because it sits in the item template.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control40()
        {
            Fetch.WebControls.TextButton __ctrl;
            __ctrl = new Fetch.WebControls.TextButton();
            this.__control40 = __ctrl;
            __ctrl.ID = "Textbutton8";
            ((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: \'Wingdings 2\'; TEXT-ALIGN: center");
            __ctrl.CssClass = "button";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // CommandName "Delete" identifies this row command when it posts back. ClientScript
            // holds the "DeleteScope();return" text.
            __ctrl.CommandName = "Delete";
            __ctrl.ClientScript = "DeleteScope();return";
            __ctrl.ToolTip = "删除读写权限";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // The button's content is the literal "3", shown in the font family set by the style
            // attribute above.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("3"));
            return __ctrl;
        }

        /// <summary>
        /// Item template for the last column: whitespace, the delete button, whitespace.
        /// </summary>
        private void __BuildControl__control39(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control40();
            __parser.AddParsedSubObject(this.__control40);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control41(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableHeader";
        }

        /// <summary>
        /// Centers the delete button in a 60px cell, horizontally and vertically.
        /// </summary>
        private void __BuildControl__control42(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("60px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }

        /// <summary>
        /// The last column sets only an item template. With no HeaderText and no header template,
        /// its header cell only gets the 60px header style.
        /// </summary>
        private void __BuildControl__control38()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            this.__control38 = __ctrl;
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control39));
            this.__BuildControl__control41(__ctrl.HeaderStyle);
            this.__BuildControl__control42(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Adds the six columns in display order: scope, Etype, field description, read, write,
        /// delete. Each column is built just before it is added, because Add takes the instance
        /// held in the field.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
        {
            this.__BuildControl__control7();
            __ctrl.Add(this.__control7);
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
            this.__BuildControl__control17();
            __ctrl.Add(this.__control17);
            this.__BuildControl__control22();
            __ctrl.Add(this.__control22);
            this.__BuildControl__control30();
            __ctrl.Add(this.__control30);
            this.__BuildControl__control38();
            __ctrl.Add(this.__control38);
        }

        /// <summary>
        /// Builds DgFieldPurview, assigns it to the inherited field, applies four grid-level styles
        /// and then fills its Columns.
        /// </summary>
        private System.Web.UI.Control __BuildControlDgFieldPurview()
        {
            System.Web.UI.WebControls.DataGrid __ctrl;
            __ctrl = new System.Web.UI.WebControls.DataGrid();
            this.DgFieldPurview = __ctrl;
            __ctrl.ID = "DgFieldPurview";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // UseAccessibleHeader makes the header row render as th cells instead of td cells.
            __ctrl.UseAccessibleHeader = true;
            __ctrl.CellPadding = 2;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            // Automatic columns are turned off, so only the six template columns added below
            // appear, whatever properties the data items have.
            __ctrl.AutoGenerateColumns = false;
            __ctrl.CssClass = "TableStyle";
            __ctrl.Visible = true;
            this.__BuildControl__control2(__ctrl.SelectedItemStyle);
            this.__BuildControl__control3(__ctrl.EditItemStyle);
            this.__BuildControl__control4(__ctrl.ItemStyle);
            this.__BuildControl__control5(__ctrl.HeaderStyle);
            // Columns are added last, after the grid styles. The column templates do not run until
            // rows are created during data binding.
            this.__BuildControl__control6(__ctrl.Columns);
            return __ctrl;
        }

        /// <summary>
        /// Builds the posted form and fills it in document order. Literal markup slices alternate
        /// with the hidden permission list, the four filter lists and the grid, so the output
        /// follows the order of the calls below.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1()
        {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = __ctrl;
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // DdlPurview sits inside a div styled DISPLAY: none. It is rendered and posted with
            // the form but is not visible.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<div style=\"DISPLAY: none; VISIBILITY: visible; WIDTH: 150px; POSITION: absolute\">"));
            this.__BuildControlDdlPurview();
            __parser.AddParsedSubObject(this.DdlPurview);
            // Takes characters 0 to 794 of the string resource, the 795 characters starting at
            // offset 0, as the markup between DdlPurview and DdlFieldScope.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 795, false));
            this.__BuildControlDdlFieldScope();
            __parser.AddParsedSubObject(this.DdlFieldScope);
            // These literals put a text caption before each filter list.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp; \r\n\t\t\t\t\t\t\t\t\t标题:\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlDdlFieldDesc();
            __parser.AddParsedSubObject(this.DdlFieldDesc);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp; \r\n\t\t\t\t\t\t\t\t\t名称:\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlDdlFieldName();
            __parser.AddParsedSubObject(this.DdlFieldName);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp; \r\n\t\t\t\t\t\t\t\t\t人员类型:\r\n\t\t\t\t\t\t\t\t\t"));
            this.__BuildControlDdlEtype();
            __parser.AddParsedSubObject(this.DdlEtype);
            // This literal closes the filter row and opens the scrollable GridDiv container that
            // holds the grid.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t<TD width=\"100%\" height=\"100%\">\r\n\t\t\t\t\t\t\t\t\t<DIV class=\"ScrollAbleDiv\" id=\"GridDiv\" style=\"OVERFLOW: auto; WIDTH: 100.02%; HEIGHT: 100%\">\r\n\t\t\t\t\t\t\t\t\t\t<DIV style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%\">"));
            this.__BuildControlDgFieldPurview();
            __parser.AddParsedSubObject(this.DgFieldPurview);
            // This literal closes the grid containers and the enclosing tables that began in
            // resource markup outside the form.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t</TABLE>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</TABLE>\r\n\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// Builds the page's top-level children: a resource slice, the form, and another resource
        /// slice. The slices are contiguous: offset 0 plus 795 gives 795, 795 plus 1179 gives 1974,
        /// and 1974 plus 6824 gives 8798, the total passed to SetStringResourcePointer.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // Markup before the form: the 1179 characters at offset 795.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(795, 1179, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            // Markup after the form: the 6824 characters at offset 1974, ending exactly at 8798.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1974, 6824, false));
        }

        /// <summary>
        /// Called by ASP.NET before the page lifecycle events. The order matters: the resource
        /// pointer must be set before the tree is built, because CreateResourceBasedLiteralControl
        /// reads from it.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            // 8798 is the total length of the three slices that __BuildControlTree and
            // __BuildControlForm1 take from the resource.
            this.SetStringResourcePointer(__stringResource, 8798);
            this.__BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            // With the view state MAC on, view state posted back from the client is checked
            // against a keyed hash before it is used.
            this.EnableViewStateMac = true;
        }

        /// <summary>
        /// Returns a fixed value that ASP.NET mixes into the page's view state check. If it
        /// changes, view state posted by pages rendered earlier no longer matches.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return -1487983427;
        }
        /// <summary>
        /// Static, so it is shared by all instances. It starts false until the first constructor
        /// call sets it.
        /// </summary>
        private static bool __initialized = false;
    }
}
