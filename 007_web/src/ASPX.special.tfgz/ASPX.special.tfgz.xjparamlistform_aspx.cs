/*
 * Builds the control tree of a page that lists parameter tables: a category drop-down, a search
 * box with find and add buttons, a three-column data grid and a hidden modal dialog, all inside
 * one post-back form. FrameworkInitialize first points the page at a shared string resource and
 * then calls __BuildControlTree. That method wraps Form1 between two literal blocks read from that
 * resource. Form1's builder creates each child through its own __BuildControl method, storing it
 * in a field before adding it in render order. Static resource and dependency data are filled by
 * the first constructed instance and reused by later ones.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ASPX.special.tfgz
{
    /// <summary>
    /// Page class over the parameter list form; implementing IRequiresSessionState makes ASP.NET
    /// give each request read-write access to session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class xjparamlistform_aspx : Salary.Web.Purview.XJParamListForm, System.Web.SessionState.IRequiresSessionState
    {
        #region 自动生成的代码
        /// <summary>
        /// Created by __BuildControl__control3 and added as the only item the category list starts
        /// with.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __control3;
        private System.Web.UI.WebControls.ListItemCollection __control2;
        private System.Web.UI.WebControls.TableItemStyle __control4;
        private System.Web.UI.WebControls.TableItemStyle __control5;
        private System.Web.UI.WebControls.TableItemStyle __control6;
        private System.Web.UI.WebControls.TableItemStyle __control7;
        private System.Web.UI.WebControls.TableItemStyle __control10;
        private System.Web.UI.WebControls.TableItemStyle __control11;
        /// <summary>
        /// __control9, __control12 and __control17 are the grid's three columns, created and added
        /// in that order by __BuildControl__control8.
        /// </summary>
        private System.Web.UI.WebControls.BoundColumn __control9;
        /// <summary>
        /// Reassigned each time the name template is instantiated, so after binding it refers only
        /// to the button of the last row built.
        /// </summary>
        private Fetch.WebControls.TextButton __control14;
        private System.Web.UI.WebControls.TableItemStyle __control15;
        private System.Web.UI.WebControls.TableItemStyle __control16;
        private System.Web.UI.WebControls.TemplateColumn __control12;
        private System.Web.UI.WebControls.TableItemStyle __control18;
        private System.Web.UI.WebControls.TableItemStyle __control19;
        private System.Web.UI.WebControls.BoundColumn __control17;
        private System.Web.UI.WebControls.DataGridColumnCollection __control8;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// Static, so the resource and dependency list are shared by every instance of the page in
        /// the application domain.
        /// </summary>
        private static object __stringResource;
        private static System.Collections.ArrayList __fileDependencies;

        /// <summary>
        /// Guards the one-time setup in the constructor; once true, later instances skip reading
        /// the resource and rebuilding the dependency list.
        /// </summary>
        private static bool __initialized = false;
        public xjparamlistform_aspx()
        {
            if ((__initialized == false))
            {
                // Loads the string resource whose pointer FrameworkInitialize hands to the page,
                // and from which CreateResourceBasedLiteralControl later cuts literal text.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(xjparamlistform_aspx), 3771, 277);
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                // Registers the page's markup source as its single file dependency.
                dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\Special\TFGZ\XJParamListForm.aspx");
                __fileDependencies = dependencies;
                // Set only after both statics are assigned, so a later instance does not skip
                // setup while a value is still missing.
                __initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 allows a request about 347 days (30000000 /
            // 86400); it is set on every construction, not only the first.
            this.Server.ScriptTimeout = 30000000;
        }

        protected override bool SupportAutoEvents
        {
            get
            {
                // Returning false means methods such as Page_Load are not hooked up by name, so
                // page events must be wired explicitly.
                return false;
            }
        }

        public override String TemplateSourceDirectory
        {
            get
            {
                // Relative URLs resolved by the page are based on this directory.
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
            }
        }

        /// <summary>
        /// Creates the label before the category list; its only child is a literal reading "View by
        /// parameter type:".
        /// </summary>
        private System.Web.UI.Control __BuildControlLabelxx()
        {
            System.Web.UI.WebControls.Label __ctrl;
            this.Labelxx = __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.ID = "Labelxx";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 1003");
            __ctrl.CssClass = "TextStyle";
            // Units are parsed with the invariant culture so the result does not depend on the
            // server's regional settings.
            __ctrl.Height = System.Web.UI.WebControls.Unit.Parse("8px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("111px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("按参数类型查看："));
            return __ctrl;
        }

        /// <summary>
        /// Both value and text are "全部" (all), giving the list a choice meaning no category filter.
        /// </summary>
        private void __BuildControl__control3()
        {
            System.Web.UI.WebControls.ListItem __ctrl;
            this.__control3 = __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "全部";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("全部"));
        }

        /// <summary>
        /// Fills the collection passed in, which is the drop-down's own Items, so nothing needs
        /// copying afterwards.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl)
        {
            this.__BuildControl__control3();
            __ctrl.Add(this.__control3);
        }

        private System.Web.UI.Control __BuildControlddlCategory()
        {
            System.Web.UI.WebControls.DropDownList __ctrl;
            this.ddlCategory = __ctrl = new System.Web.UI.WebControls.DropDownList();
            __ctrl.ID = "ddlCategory";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 1003");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("240px", System.Globalization.CultureInfo.InvariantCulture);
            // With AutoPostBack, changing the selected category posts the form back at once
            // instead of waiting for a button.
            __ctrl.AutoPostBack = true;
            this.__BuildControl__control2(__ctrl.Items);
            return __ctrl;
        }

        /// <summary>
        /// Free-text box placed after the "standard name" caption; it has no post-back of its own,
        /// so its text is only sent with another post-back such as the find button's.
        /// </summary>
        private System.Web.UI.Control __BuildControltxtselect()
        {
            System.Web.UI.WebControls.TextBox __ctrl;
            this.txtselect = __ctrl = new System.Web.UI.WebControls.TextBox();
            __ctrl.ID = "txtselect";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("240px", System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
        }

        /// <summary>
        /// Find button, captioned "查找", shown beside the search box.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextbutton2()
        {
            Fetch.WebControls.TextButton __ctrl;
            this.Textbutton2 = __ctrl = new Fetch.WebControls.TextButton();
            __ctrl.ID = "Textbutton2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("查找"));
            return __ctrl;
        }

        private System.Web.UI.Control __BuildControlTextButton3()
        {
            Fetch.WebControls.TextButton __ctrl;
            this.TextButton3 = __ctrl = new Fetch.WebControls.TextButton();
            __ctrl.ID = "TextButton3";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 102");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("50px", System.Globalization.CultureInfo.InvariantCulture);
            // Both hidden and disabled, so showing a usable add button needs both properties
            // changed.
            __ctrl.Visible = false;
            __ctrl.Enabled = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("新增"));
            return __ctrl;
        }

        /// <summary>
        /// Each style helper receives an existing style object from its owner and changes it in
        /// place; nothing new is created.
        /// </summary>
        private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "SelectItem";
        }

        private void __BuildControl__control5(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
        }

        private void __BuildControl__control6(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }

        private void __BuildControl__control7(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control10(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("30px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Column bound to the ID field; its header and a 30px item width come from __control10 and
        /// __control11.
        /// </summary>
        private void __BuildControl__control9()
        {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            this.__control9 = __ctrl = new System.Web.UI.WebControls.BoundColumn();
            __ctrl.DataField = "ID";
            __ctrl.HeaderText = "ID";
            this.__BuildControl__control10(__ctrl.HeaderStyle);
            this.__BuildControl__control11(__ctrl.ItemStyle);
        }

        /// <summary>
        /// Called once per grid row through the name template, creating a new button for that row.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control14()
        {
            Fetch.WebControls.TextButton __ctrl;
            this.__control14 = __ctrl = new Fetch.WebControls.TextButton();
            // Every row's button gets this same ID, but each DataGridItem is a naming container,
            // so the rendered IDs stay distinct.
            __ctrl.ID = "TextButton1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "button";
            __ctrl.CssFile = "/css/button.css";
            __ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
            // A "Select" command makes the DataGrid set its SelectedIndex to the clicked row and
            // raise SelectedIndexChanged, and the row then gets the SelectItem style.
            __ctrl.CommandName = "Select";
            // Text is filled at bind time rather than here, because the row's data item exists
            // only during DataBind.
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control14);
            return __ctrl;
        }

        /// <summary>
        /// Uses the sender rather than __control14, so each row's button gets its own text even
        /// though the field holds only the latest button.
        /// </summary>
        public void __DataBind__control14(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.DataGridItem BindingContainer;
            Fetch.WebControls.TextButton __ctrl = ((Fetch.WebControls.TextButton)(sender));
            // The binding container is the grid row that instantiated the template, giving access
            // to that row's data item.
            BindingContainer = ((System.Web.UI.WebControls.DataGridItem)(__ctrl.BindingContainer));
            // Evaluates the Name property of the row's data item by reflection; Convert.ToString
            // turns a null result into empty text instead of throwing.
            __ctrl.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer, "DataItem.Name"));
        }

        /// <summary>
        /// Template body run per row: whitespace literals around one button, matching the markup's
        /// layout.
        /// </summary>
        private void __BuildControl__control13(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            this.__BuildControl__control14();
            __parser.AddParsedSubObject(this.__control14);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t"));
        }

        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableItem";
        }

        private void __BuildControl__control12()
        {
            System.Web.UI.WebControls.TemplateColumn __ctrl;
            this.__control12 = __ctrl = new System.Web.UI.WebControls.TemplateColumn();
            __ctrl.HeaderText = "参数表名称";
            // CompiledTemplateBuilder wraps the method as an ITemplate, so the grid calls
            // __BuildControl__control13 for each item it creates.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control13);
            this.__BuildControl__control15(__ctrl.HeaderStyle);
            this.__BuildControl__control16(__ctrl.ItemStyle);
        }

        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "TableHeader";
        }

        private void __BuildControl__control19(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("150px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CssClass = "TableItem";
        }

        /// <summary>
        /// Column bound to the Category field under the "参数类型" header, 150px wide.
        /// </summary>
        private void __BuildControl__control17()
        {
            System.Web.UI.WebControls.BoundColumn __ctrl;
            this.__control17 = __ctrl = new System.Web.UI.WebControls.BoundColumn();
            __ctrl.DataField = "Category";
            __ctrl.HeaderText = "参数类型";
            this.__BuildControl__control18(__ctrl.HeaderStyle);
            this.__BuildControl__control19(__ctrl.ItemStyle);
        }

        /// <summary>
        /// The order of these Add calls is the left-to-right column order in the rendered grid.
        /// </summary>
        private void __BuildControl__control8(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
        {
            this.__BuildControl__control9();
            __ctrl.Add(this.__control9);
            this.__BuildControl__control12();
            __ctrl.Add(this.__control12);
            this.__BuildControl__control17();
            __ctrl.Add(this.__control17);
        }

        /// <summary>
        /// Grid of parameter tables; its styles are applied before its columns are added.
        /// </summary>
        private System.Web.UI.Control __BuildControldgParams()
        {
            System.Web.UI.WebControls.DataGrid __ctrl;
            this.dgParams = __ctrl = new System.Web.UI.WebControls.DataGrid();
            __ctrl.ID = "dgParams";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "Z-INDEX: 101");
            __ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
            // With automatic columns off, only the three columns from __BuildControl__control8
            // appear, whatever fields the bound data has.
            __ctrl.AutoGenerateColumns = false;
            __ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("0px", System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.CellPadding = 2;
            // Renders header cells as th elements instead of td.
            __ctrl.UseAccessibleHeader = true;
            // Selected rows take the SelectItem class, which is how a row clicked through the
            // "Select" button is highlighted.
            this.__BuildControl__control4(__ctrl.SelectedItemStyle);
            this.__BuildControl__control5(__ctrl.EditItemStyle);
            this.__BuildControl__control6(__ctrl.ItemStyle);
            this.__BuildControl__control7(__ctrl.HeaderStyle);
            this.__BuildControl__control8(__ctrl.Columns);
            return __ctrl;
        }

        /// <summary>
        /// Dialog starts hidden and is not rendered until made visible.
        /// </summary>
        private System.Web.UI.Control __BuildControlModalDialog1()
        {
            Fetch.WebControls.ModalDialog __ctrl;
            this.ModalDialog1 = __ctrl = new Fetch.WebControls.ModalDialog();
            __ctrl.ID = "ModalDialog1";
            __ctrl.Visible = false;
            return __ctrl;
        }

        /// <summary>
        /// Children are added in the order they render: label and category list, search caption and
        /// box, buttons, the grid inside two scrolling divs, then the dialog.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1()
        {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            this.Form1 = __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            __ctrl.ID = "Form1";
            __ctrl.Method = "post";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Opens a full-size table whose first row holds the filter controls at a fixed 530px
            // width.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<table height=\"100%\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\" border=\"0\">\r\n" +
                        "\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"PADDING-LEFT: 10px; WIDTH: 530px\" align=\"left\" height=\"30\">"));
            this.__BuildControlLabelxx();
            __parser.AddParsedSubObject(this.Labelxx);
            this.__BuildControlddlCategory();
            __parser.AddParsedSubObject(this.ddlCategory);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<BR>\r\n\t\t\t\t\t\t<FONT face=\"宋体\">标准名:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" +
                        " </FONT>\r\n\t\t\t\t\t\t"));
            this.__BuildControltxtselect();
            __parser.AddParsedSubObject(this.txtselect);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<FONT face=\"宋体\">&nbsp;&nbsp;\r\n\t\t\t\t\t\t</FONT>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t\t<td style=\"PADDING" +
                        "-RIGHT: 10px\" align=\"right\">\r\n\t\t\t\t\t\t"));
            this.__BuildControlTextbutton2();
            __parser.AddParsedSubObject(this.Textbutton2);
            this.__BuildControlTextButton3();
            __parser.AddParsedSubObject(this.TextButton3);
            // Closes the filter row and opens a second row spanning both columns, whose nested
            // divs let the grid scroll when it overflows.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td colSpan=\"2\">\r\n\t\t\t\t\t\t<DIV clas" +
                        "s=\"ScrollAbleDiv\" id=\"GridDiv\" style=\"WIDTH: 100%; HEIGHT: 100%\">\r\n\t\t\t\t\t\t\t<DIV style=\"" +
                        "OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%\">"));
            this.__BuildControldgParams();
            __parser.AddParsedSubObject(this.dgParams);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
            this.__BuildControlModalDialog1();
            __parser.AddParsedSubObject(this.ModalDialog1);
            return __ctrl;
        }

        /// <summary>
        /// Wraps the form between two literals taken from the string resource; these hold the page
        /// markup outside the form.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The two slices run from 0 for 1025 characters and from 1025 for 328, together
            // covering the 1353 characters given to SetStringResourcePointer.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1025, false));
            this.__BuildControlForm1();
            __parser.AddParsedSubObject(this.Form1);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1025, 328, true));
        }

        protected override void FrameworkInitialize()
        {
            // Must come before building the tree, because the resource-based literals in
            // __BuildControlTree read from this pointer.
            this.SetStringResourcePointer(__stringResource, 1353);
            this.__BuildControlTree(this);
            // Assigned after the tree is built, from the list filled once in the constructor.
            this.FileDependencies = __fileDependencies;
            // Makes the page check view state posted back against a message authentication code,
            // so altered view state is rejected.
            this.EnableViewStateMac = true;
        }

        /// <summary>
        /// Returns a fixed number, the same for every instance of this page type.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return 1292607043;
        }
        #endregion
    }
}
