/*
 * Builds the markup and server controls for a field selection pop-up: a full-page cover table,
 * hidden at first, whose single cell holds an iframe and a panel of the same size, followed by a
 * hidden tooltip div. The panel holds three radio groups (field style, sort order and data type),
 * a scrollable view div, a close button and an "advanced" button. Fixed markup between these
 * controls comes either from inline strings or from slices of a string resource that all instances
 * share. The constructor loads that resource once per type, and FrameworkInitialize points the
 * control at it before building the tree. Each builder method creates one element, stores it in
 * its named member and returns it to the builder of its parent.
 */
using System.Xml.Serialization;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ASPX.ajaxnet
{
    /// <summary>
    /// Adds only the building of the control's markup to its base class; the controls it creates
    /// are stored in inherited members such as ifr_DivParent, DivParent and the FieldSelect_Rb
    /// radios.
    /// </summary>
    public class ajaxfieldselect_ascx : Salary.Web.AjaxNet.AjaxFieldSelect
    {
        /// <summary>
        /// __control5 and __control3 are set when the cover table's cell and row are built.
        /// </summary>
        private HtmlTableCell __control5;
        private HtmlTableCellCollection __control4;
        private HtmlTableRow __control3;
        private HtmlTableRowCollection __control2;

        #region Web 窗体设计器生成的代码

        /// <summary>
        /// Overrides the directory used to resolve relative paths for this control, taking it from
        /// RuntimeUtils with "AjaxNet" rather than from where the control file sits.
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get
            {
                return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("AjaxNet");
            }
        }

        /// <summary>
        /// Returning false tells ASP.NET not to wire handlers such as Page_Load by name, so any
        /// event handling must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the iframe that sits directly before DivParent in the cover cell and stores it
        /// in ifr_DivParent.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlifr_DivParent()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("iframe");
            
            this.ifr_DivParent = @__ctrl;
            
            @__ctrl.ID = "ifr_DivParent";
            // Starts hidden and absolutely positioned, the same style as DivParent, so both appear
            // together only when something changes their display.
            @__ctrl.Attributes["style"] = "DISPLAY: none; POSITION: absolute; BACKGROUND-COLOR: transparent";
            @__ctrl.Attributes["marginWidth"] = "0";
            @__ctrl.Attributes["marginHeight"] = "0";
            @__ctrl.Attributes["src"] = "about:blank";
            @__ctrl.Attributes["frameBorder"] = "no";
            @__ctrl.Attributes["noResize"] = "";
            // Width 509 and height 342 match DivParent's size, so the two elements cover the same
            // area.
            @__ctrl.Attributes["width"] = "509";
            @__ctrl.Attributes["scrolling"] = "no";
            @__ctrl.Attributes["height"] = "342";
            
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            // Gives the iframe one space as its only child content.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" "));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first radio of the FieldStyle group, the option that is checked when the
        /// pop-up first renders.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbAll()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbAll = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbAll";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Checked = true;
            // Radios with the same Name form one group, so checking one unchecks the others; the
            // FieldStyle group has six members.
            @__ctrl.Name = "FieldSelect:FieldStyle";
            // The default option carries an empty _value, unlike the other five FieldStyle
            // options, which each carry a non-empty one.
            @__ctrl.Attributes["_value"] = "";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Second FieldStyle option, identical to the first except that it is not checked and
        /// carries its own _value.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbDepartmentFix()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbDepartmentFix = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbDepartmentFix";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:FieldStyle";
            @__ctrl.Attributes["_value"] = "DepartmentFix";
            
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbDepartmentUnFix()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbDepartmentUnFix = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbDepartmentUnFix";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:FieldStyle";
            @__ctrl.Attributes["_value"] = "DepartmentUnFix";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// This option's _value keeps its square brackets, so any code matching on it has to
        /// include them.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbSection()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbSection = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbSection";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:FieldStyle";
            @__ctrl.Attributes["_value"] = "[Section]";
            
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbEmployeeFix()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbEmployeeFix = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbEmployeeFix";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:FieldStyle";
            @__ctrl.Attributes["_value"] = "EmployeeFix";
            
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbEmployeeUnFix()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbEmployeeUnFix = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbEmployeeUnFix";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:FieldStyle";
            @__ctrl.Attributes["_value"] = "EmployeeUnFix";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the default option of the two-member SortBy group; it is checked, so sorting
        /// starts as "desc".
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbFieldDesc()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbFieldDesc = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbFieldDesc";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Checked = true;
            @__ctrl.Name = "FieldSelect:SortBy";
            @__ctrl.Attributes["_value"] = "desc";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// The other SortBy option, with _value "name"; it is not checked, so it applies only when
        /// the user picks it.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbField()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbField = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbField";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:SortBy";
            @__ctrl.Attributes["_value"] = "name";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the default option of the DataType group, checked and with an empty _value, as in
        /// the FieldStyle group.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbAllType()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbAllType = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbAllType";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Checked = true;
            @__ctrl.Name = "FieldSelect:DataType";
            @__ctrl.Attributes["_value"] = "";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// One of four DataType options, each carrying a single-letter _value; with RbAllType they
        /// form a five-member group.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbDecimal()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbDecimal = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbDecimal";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:DataType";
            @__ctrl.Attributes["_value"] = "a";
            
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbString()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbString = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbString";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:DataType";
            @__ctrl.Attributes["_value"] = "c";
            
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbDateTime()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbDateTime = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbDateTime";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:DataType";
            @__ctrl.Attributes["_value"] = "d";
            
            return @__ctrl;
        }
        
        private global::System.Web.UI.Control __BuildControlFieldSelect_RbInt()
        {
            global::System.Web.UI.HtmlControls.HtmlInputRadioButton @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputRadioButton();
            
            this.FieldSelect_RbInt = @__ctrl;
            
            @__ctrl.Attributes["language"] = "javascript";
            @__ctrl.ID = "FieldSelect_RbInt";
            @__ctrl.Attributes["onclick"] = "";
            @__ctrl.Attributes["type"] = "radio";
            @__ctrl.Name = "FieldSelect:DataType";
            @__ctrl.Attributes["_value"] = "n";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the scrollable view div and stores it in PnlView; its 225px height keeps
        /// scrolling inside the 227px FieldSelect_Panel1 div that encloses it.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlPnlView()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("DIV");
            
            this.PnlView = @__ctrl;
            
            @__ctrl.ID = "PnlView";
            @__ctrl.Attributes["style"] = "OVERFLOW: auto; WIDTH: 100%; HEIGHT: 225px";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the close button as a SPAN and stores it in FieldSelect_BtnClose.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect_BtnClose()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("SPAN");
            
            this.FieldSelect_BtnClose = @__ctrl;
            
            @__ctrl.Attributes["class"] = "btnImgU2";
            @__ctrl.ID = "FieldSelect_BtnClose";
            
            // Positioned at left 485px and top 2px, near the right edge of the 509px-wide panel.
            @__ctrl.Attributes["style"] = "BORDER-RIGHT: 1px solid; BORDER-TOP: 1px solid; Z-INDEX: 108; LEFT: 485px; BORDER-LEFT: 1px solid; BORDER-BOTTOM: 1px solid; POSITION: absolute; TOP: 2px";
            
            // Clicking is handled only in the browser, by calling CancelSelectField on the
            // fieldSelector script object.
            @__ctrl.Attributes["onclick"] = "fieldSelector.CancelSelectField()";
            
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            // The button's content is a plain image tag given as literal markup, not a server
            // control.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<IMG alt=\"\" \r\n      src=\"/Salary.Net/images/close.gif\" align=absMiddle border=0>"));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the visible body of the pop-up as a Panel stored in DivParent, adding each child
        /// in render order.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlDivParent()
        {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            
            this.DivParent = @__ctrl;
            
            @__ctrl.ID = "DivParent";
            @__ctrl.Attributes["style"] = "DISPLAY: none; POSITION: absolute; BACKGROUND-COLOR: transparent";
            // Parsing with InvariantCulture keeps "342px" and "509px" from depending on the
            // server's culture settings.
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("342px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("509px", System.Globalization.CultureInfo.InvariantCulture);
            
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            // Adds the first slice of the shared string resource, 365 characters from offset 0;
            // each later slice starts where the previous one ended.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 365, false));

            // Children render in the order added, so each radio must be added right before the
            // literal that holds its label; moving a builder call moves its radio in the output.
            global::System.Web.UI.Control __ctrl1 = this.__BuildControlFieldSelect_RbAll();
            __parser.AddParsedSubObject(__ctrl1);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL \r\n      for=FieldSelect_RbAll>全部</LABEL>"));
            
            global::System.Web.UI.Control __ctrl2 = this.__BuildControlFieldSelect_RbDepartmentFix();
            __parser.AddParsedSubObject(__ctrl2);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL \r\n      for=FieldSelect_RbDepartmentFix>单位固定</LABEL>"));
            
            global::System.Web.UI.Control __ctrl3 = this.__BuildControlFieldSelect_RbDepartmentUnFix();
            __parser.AddParsedSubObject(__ctrl3);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL \r\n      for=FieldSelect_RbDepartmentUnFix>单位变动</LABEL>"));
            
            global::System.Web.UI.Control __ctrl4 = this.__BuildControlFieldSelect_RbSection();
            __parser.AddParsedSubObject(__ctrl4);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL \r\n      for=FieldSelect_RbSection>部门</LABEL>"));
            
            global::System.Web.UI.Control __ctrl5 = this.__BuildControlFieldSelect_RbEmployeeFix();
            __parser.AddParsedSubObject(__ctrl5);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL \r\n      for=FieldSelect_RbEmployeeFix>个人固定</LABEL>"));
            
            global::System.Web.UI.Control __ctrl6 = this.__BuildControlFieldSelect_RbEmployeeUnFix();
            __parser.AddParsedSubObject(__ctrl6);

            // This slice starts at 365, the end of the first slice (0 + 365), and runs 272
            // characters to offset 637.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(365, 272, false));

            global::System.Web.UI.Control __ctrl7 = this.__BuildControlFieldSelect_RbFieldDesc();
            __parser.AddParsedSubObject(__ctrl7);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL \r\n      for=FieldSelect_RbFieldDesc>名称</LABEL>"));
            
            global::System.Web.UI.Control __ctrl8 = this.__BuildControlFieldSelect_RbField();
            __parser.AddParsedSubObject(__ctrl8);
            
            // Besides the label, this literal carries the plain text that comes before the
            // DataType group.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL for=FieldSelect_RbField>项目</LABEL> \r\n      数据类型:"));
            
            global::System.Web.UI.Control __ctrl9 = this.__BuildControlFieldSelect_RbAllType();
            __parser.AddParsedSubObject(__ctrl9);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL for=FieldSelect_RbFieldDesc>全部</LABEL>"));

            global::System.Web.UI.Control __ctrl10 = this.__BuildControlFieldSelect_RbDecimal();
            __parser.AddParsedSubObject(__ctrl10);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL \r\n      for=FieldSelect_RbFieldDesc>数值</LABEL>"));
            
            global::System.Web.UI.Control __ctrl11 = this.__BuildControlFieldSelect_RbString();
            __parser.AddParsedSubObject(__ctrl11);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL for=FieldSelect_RbField>字符</LABEL>"));

            global::System.Web.UI.Control __ctrl12 = this.__BuildControlFieldSelect_RbDateTime();
            __parser.AddParsedSubObject(__ctrl12);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL \r\n      for=FieldSelect_RbFieldDesc>日期</LABEL>"));
            
            global::System.Web.UI.Control __ctrl13 = this.__BuildControlFieldSelect_RbInt();
            __parser.AddParsedSubObject(__ctrl13);
            
            // Markup is split across literals: this one closes a SPAN and opens the
            // FieldSelect_Panel1 DIV that a later literal closes, so literals can only be changed
            // together with their partners.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<LABEL for=FieldSelect_RbField>整数</LABEL></SPAN> \r\n\r\n      <DIV id=FieldSelect_Panel1 \r\n      style=\"Z-INDEX: 103; LEFT: 1px; WIDTH: 503px; POSITION: absolute; TOP: 111px; HEIGHT: 227px; BACKGROUND-COLOR: white\">" +
                    "<FONT \r\n      face=宋体></FONT>\r\n      "));
            
            global::System.Web.UI.Control __ctrl14 = this.__BuildControlPnlView();
            // PnlView is the only server control inside FieldSelect_Panel1 before the next
            // resource slice.
            __parser.AddParsedSubObject(__ctrl14);

            // Starts at 637 (365 + 272) and takes 826 characters, ending at offset 1463.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(637, 826, false));
            
            global::System.Web.UI.Control __ctrl15 = this.__BuildControlFieldSelect_BtnClose();
            __parser.AddParsedSubObject(__ctrl15);
            
            // Closes the open DIVs and adds the "advanced" button, whose click calls
            // ShowExpression on the fieldSelector script object in the browser.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n      </DIV><SPAN class=buttonU \r\n      style=\"Z-INDEX: 103; LEFT: 449px; POSITION: absolute; TOP: 33px\" \r\n      onclick=fieldSelector.ShowExpression();>高级…</SPAN></DIV>"));
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the cover table's only cell: the iframe first, then a line break and spaces, then
        /// DivParent, so the iframe comes first in the output.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control5()
        {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            this.__control5 = @__ctrl;
            
            global::System.Web.UI.Control __ctrl1 = this.__BuildControlifr_DivParent();
            @__ctrl.Controls.Add(__ctrl1);

            @__ctrl.Controls.Add(new global::System.Web.UI.LiteralControl("\r\n      "));
            
            global::System.Web.UI.Control __ctrl2 = this.__BuildControlDivParent();
            @__ctrl.Controls.Add(__ctrl2);

            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the given cell collection with exactly one cell, the one from
        /// __BuildControl__control5.
        /// </summary>
        private void __BuildControl__control4(global::System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl)
        {
            global::System.Web.UI.Control __ctrl1 = this.__BuildControl__control5();
            __ctrl.Add(((global::System.Web.UI.HtmlControls.HtmlTableCell)(__ctrl1)));
        }
        
        /// <summary>
        /// Builds the table's only row and fills its Cells collection in place, rather than
        /// returning cells to add later.
        /// </summary>
        private global::System.Web.UI.Control __BuildControl__control3()
        {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            
            this.__control3 = @__ctrl;
            
            this.__BuildControl__control4(@__ctrl.Cells);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds exactly one row to the given row collection, so the cover table is one row by one
        /// cell.
        /// </summary>
        private void __BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableRowCollection __ctrl)
        {
            global::System.Web.UI.Control __ctrl1 = this.__BuildControl__control3();
            __ctrl.Add(((global::System.Web.UI.HtmlControls.HtmlTableRow)(__ctrl1)));
        }
        
        /// <summary>
        /// Builds the cover table stored in FieldSelect_Cover: hidden, absolutely positioned at the
        /// top left, sized to 100% both ways and given z-index 1000 so that, once shown, it sits
        /// above lower-stacked page content.
        /// </summary>
        private global::System.Web.UI.Control __BuildControlFieldSelect_Cover()
        {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            
            this.FieldSelect_Cover = @__ctrl;
            
            @__ctrl.ID = "FieldSelect_Cover";
            @__ctrl.Attributes["style"] = "DISPLAY: none; Z-INDEX: 1000; LEFT: 0px; WIDTH: 100%; POSITION: absolute; TOP: 0px; HEIGHT: 100%";
            @__ctrl.Height = "100%";
            @__ctrl.Width = "100%";

            // Rows are filled through the table's own Rows collection, which nests the row, the
            // cell and the pop-up under this table.
            this.__BuildControl__control2(@__ctrl.Rows);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden tooltip div stored in oToolTip, whose content is entirely a resource
        /// slice.
        /// </summary>
        private global::System.Web.UI.Control __BuildControloToolTip()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("DIV");
            this.oToolTip = @__ctrl;
            @__ctrl.ID = "oToolTip";
            @__ctrl.Attributes["STYLE"] = "DISPLAY:none";
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Starts at 1463 (637 + 826) and takes 443 characters, ending at 1906.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1463, 443, false));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the given control, which is this user control itself, with the top-level output in
        /// order: stylesheet links, the cover table, a line break, the tooltip and a final resource
        /// slice.
        /// </summary>
        private void __BuildControlTree(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));

            // The stylesheet links are written as literal markup, so they are emitted wherever
            // this control renders.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<LINK href=\"/Salary.Net/css/button.css\" rel=stylesheet >" + "<LINK href=\"/Salary.Net/css/Common.css\" rel=stylesheet >\r\n"));
            
            global::System.Web.UI.Control __ctrl1 = this.__BuildControlFieldSelect_Cover();
            __parser.AddParsedSubObject(__ctrl1);
            
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            
            global::System.Web.UI.Control __ctrl2 = this.__BuildControloToolTip();
            __parser.AddParsedSubObject(__ctrl2);

            // The last slice starts at 1906 (1463 + 443) and takes 5074 characters, ending at
            // 6980, which is the limit given to SetStringResourcePointer; unlike the others, it is
            // flagged ASCII-only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1906, 5074, true));

        }
        /// <summary>
        /// Static fields shared by every instance: the flag makes sure the string resource is read
        /// once per type, and the resource object is what every slice is cut from.
        /// </summary>
        private static bool __initialized = false;
        private static object __stringResource;
        
        /// <summary>
        /// ASP.NET calls this while initializing the control; it sets the resource pointer before
        /// building the tree, because every CreateResourceBasedLiteralControl call reads from that
        /// pointer.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            // 6980 is the end of the last slice used (1906 + 5074), so every slice offset in this
            // class falls within it.
            this.SetStringResourcePointer(__stringResource, 6980);
            this.__BuildControlTree(this);
        }
        
        #endregion
        
        /// <summary>
        /// The first instance reads the string resource and sets the flag, and later instances
        /// reuse the stored resource without reading it again.
        /// </summary>
        public ajaxfieldselect_ascx()
        {
            if ((global::ASPX.ajaxnet.ajaxfieldselect_ascx.__initialized == false))
            {
                // The resource is read for this exact type with the two numbers given, and the
                // result is kept in the static field that FrameworkInitialize passes to
                // SetStringResourcePointer.
                global::ASPX.ajaxnet.ajaxfieldselect_ascx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.ajaxnet.ajaxfieldselect_ascx), 3771, 108);
                global::ASPX.ajaxnet.ajaxfieldselect_ascx.__initialized = true;
            }
        }
    }
}
