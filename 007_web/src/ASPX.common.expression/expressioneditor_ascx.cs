/*
 * Builds the control tree of the expression editor user control: a hidden, absolutely placed 600
 * by 404 panel next to a same-size hidden iframe, holding three repeaters, an enum drop-down,
 * copy, paste, confirm and cancel buttons, a title and three hidden inputs. Static markup comes
 * from inline literals and from two blocks of a shared string resource, so FrameworkInitialize
 * sets the resource pointer before the tree is built. Each repeater template turns every bound
 * item's Value and Text into a span or an option. Client behavior is attached only as script
 * strings naming ExpressionEditor_ functions.
 */
namespace ASPX.common.expression {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Fetch.WebControls;
    using Salary.Web.Common;
    using System.Runtime.CompilerServices;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class expressioneditor_ascx : Salary.Web.Common.Expression.ExpressionEditor {
        
        /// <summary>
        /// Each of these three fields holds the DataBoundLiteralControl from the matching item
        /// template; since the build method runs once per repeater item, a field ends up pointing
        /// at the literal of the last item built.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl __control3;
        
        private System.Web.UI.DataBoundLiteralControl __control5;
        
        private System.Web.UI.DataBoundLiteralControl __control8;
        
        /// <summary>
        /// Shared by every instance; filled once by the first constructor and later handed to
        /// SetStringResourcePointer so the resource-based literals can read their text from it.
        /// </summary>
        private static object __stringResource;
        
        public expressioneditor_ascx() {
            if ((__initialized == false)) {
                // Only the first instance loads the resource; the numeric arguments are passed to
                // ReadStringResource as they stand.
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(expressioneditor_ascx), 3771, 140);
                __initialized = true;
            }
        }
        
        /// <summary>
        /// False means handlers such as Page_Load are not wired up by their names for this control.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// The framework resolves relative URLs in this control against this directory.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Common/Expression");
            }
        }
        
        /// <summary>
        /// Creates the hidden iframe placed just before DivParent; its 600 by 404 size matches the
        /// Width and Height given to DivParent, and its src of about:blank loads no page.
        /// </summary>
        private System.Web.UI.Control __BuildControlifr_DivParent() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("iframe");
            this.ifr_DivParent = @__ctrl;
            @__ctrl.ID = "ifr_DivParent";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginWidth", "0");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginHeight", "0");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("src", "about:blank");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameBorder", "no");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("noResize", "");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("width", "600");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("scrolling", "no");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("height", "404");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" "));
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control3() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // Four static strings interleave with three bound strings as static0, bound0, static1,
            // bound1, static2, bound2, static3; for an item with Value X and Text Y the output is
            // a span with title X and value X whose content is Y.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(4, 3);
            this.__control3 = @__ctrl;
            @__ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t<span class=\"button\" Keyword=\"yes\" style=\"width:100px;\" title=\'");
            @__ctrl.SetStaticString(1, "\' value=\'");
            @__ctrl.SetStaticString(2, "\' >\r\n\t\t\t\t\t\t\t\t\t");
            @__ctrl.SetStaticString(3, "\r\n\t\t\t\t\t\t\t\t</span>\r\n\t\t\t\t\t\t\t");
            // The bound strings are filled only when DataBinding fires, that is when the repeater
            // is data bound; until then they render as nothing.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control3);
            return @__ctrl;
        }
        
        public void __DataBind__control3(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.RepeaterItem Container;
            System.Web.UI.DataBoundLiteralControl target;
            target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            // The cast to RepeaterItem throws if this literal is bound outside a repeater item, so
            // the template must stay inside a Repeater.
            Container = ((System.Web.UI.WebControls.RepeaterItem)(target.BindingContainer));
            // DataBinder.Eval reads the Value and Text properties of the item's DataItem and fails
            // if the item lacks them; Convert.ToString turns a null result into an empty string.
            // Indexes 0 and 1 both get Value, for the title and value attributes.
            target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Value")));
            target.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Value")));
            target.SetDataBoundString(2, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Text")));
        }
        
        /// <summary>
        /// Runs once per repeater item, creating a new literal and adding it to that item's
        /// container.
        /// </summary>
        private void __BuildControl__control2(System.Web.UI.Control __ctrl) {
            this.__BuildControl__control3();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control3);
        }
        
        private System.Web.UI.Control __BuildControlRptKeyword() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.RptKeyword = @__ctrl;
            @__ctrl.ID = "RptKeyword";
            // With view state off, the keyword items are not restored on postback, so RptKeyword
            // shows items only on requests where it is data bound again.
            @__ctrl.EnableViewState = false;
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the bordered, scrolling keywords box, 218 by 360 pixels at left 371 and top 32,
        /// that wraps RptKeyword; its single onclick handler receives clicks that bubble up from
        /// every keyword span inside it.
        /// </summary>
        private System.Web.UI.Control __BuildControlExpressionEditor_DivKeywords() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("DIV");
            this.ExpressionEditor_DivKeywords = @__ctrl;
            @__ctrl.ID = "ExpressionEditor_DivKeywords";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "BORDER-RIGHT: gray 1px solid; BORDER-TOP: gray 1px solid; Z-INDEX: 101; LEFT: 371px; OVERFLOW: auto; BORDER-LEFT: gray 1px solid; WIDTH: 218px; BORDER-BOTTOM: gray 1px solid; POSITION: absolute; TOP: 32px; HEIGHT: 360px; BACKGROUND-COLOR: #f0f0f4");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ExpressionEditor_ItemSelected();");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlRptKeyword();
            __parser.AddParsedSubObject(this.RptKeyword);
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control5() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // Three static and two bound strings: an item with Value X and Text Y renders as a
            // span with value X and content Y, without the title and fixed width of the RptKeyword
            // items.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(3, 2);
            this.__control5 = @__ctrl;
            @__ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t<span class=\"button\" Keyword=\"yes\" value=\'");
            @__ctrl.SetStaticString(1, "\'>\r\n\t\t\t\t\t\t\t\t\t");
            @__ctrl.SetStaticString(2, "\r\n\t\t\t\t\t\t\t\t</span>\r\n\t\t\t\t\t\t\t");
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control5);
            return @__ctrl;
        }
        
        public void __DataBind__control5(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.RepeaterItem Container;
            System.Web.UI.DataBoundLiteralControl target;
            target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.RepeaterItem)(target.BindingContainer));
            target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Value")));
            // Index 0 gets Value for the value attribute and index 1 gets Text for the span
            // content; the same DataItem property rules as in __DataBind__control3 apply.
            target.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Text")));
        }
        
        private void __BuildControl__control4(System.Web.UI.Control __ctrl) {
            this.__BuildControl__control5();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control5);
        }
        
        /// <summary>
        /// Unlike RptKeyword, this repeater keeps its default view state, so its items can be
        /// rebuilt from view state on postback without binding again.
        /// </summary>
        private System.Web.UI.Control __BuildControlRptFixKeyword() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.RptFixKeyword = @__ctrl;
            @__ctrl.ID = "RptFixKeyword";
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// The header opens the ExpressionEditor_SelFunction SELECT and its empty, preselected
        /// first option; the matching close tag comes only from the footer template, so header and
        /// footer must change together.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t<SELECT id=\"ExpressionEditor_SelFunction\" style=\"WIDTH: 107px\" onkeydown=\"Expre" +
                        "ssionEditor_SelFunction_onkeydown()\">\r\n\t\t\t\t\t\t\t\t\t<OPTION selected></OPTION>\r\n\t\t\t\t\t\t" +
                        "\t"));
        }
        
        private System.Web.UI.Control __BuildControl__control8() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // Renders each function item as an option element whose value is the item's Value and
            // whose text is its Text.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(3, 2);
            this.__control8 = @__ctrl;
            @__ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t<option value=\'");
            @__ctrl.SetStaticString(1, "\'>");
            @__ctrl.SetStaticString(2, "</option>\r\n\t\t\t\t\t\t\t");
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control8);
            return @__ctrl;
        }
        
        public void __DataBind__control8(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.RepeaterItem Container;
            System.Web.UI.DataBoundLiteralControl target;
            target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.RepeaterItem)(target.BindingContainer));
            target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Value")));
            target.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.Text")));
        }
        
        private void __BuildControl__control7(System.Web.UI.Control __ctrl) {
            this.__BuildControl__control8();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.__control8);
        }
        
        /// <summary>
        /// Footer that closes the SELECT opened by the header template.
        /// </summary>
        private void __BuildControl__control9(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t</SELECT>\r\n\t\t\t\t\t\t\t"));
        }
        
        private System.Web.UI.Control __BuildControlRptFunction() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.RptFunction = @__ctrl;
            @__ctrl.ID = "RptFunction";
            // Header, items and footer render in that order, so one SELECT wraps all function
            // options after the empty first one.
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control7));
            @__ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control9));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the enum drop-down; the width string is parsed with the invariant culture so
        /// 117px reads the same under any server culture, and its change event calls the client
        /// function ExpressionEditor_SelEnum.
        /// </summary>
        private System.Web.UI.Control __BuildControlDdlEnums() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DdlEnums = @__ctrl;
            @__ctrl.ID = "DdlEnums";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 105");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("117px", System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "ExpressionEditor_SelEnum();");
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControlBtnCopy() {
            Fetch.WebControls.ImageButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageButton();
            this.BtnCopy = @__ctrl;
            @__ctrl.ID = "BtnCopy";
            // The script text passed as ClientScript names the client function
            // ExpressionEditor_Copy.
            @__ctrl.ClientScript = "ExpressionEditor_Copy();return;";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 103; LEFT: 295px; POSITION: absolute; TOP: 108px");
            @__ctrl.ImageUrl = "/images/copy.png";
            @__ctrl.CssClass = "btnImg";
            // Background and border both use RGB 240, 240, 244, which is #f0f0f4, the same color
            // as the keywords box background.
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(244)))));
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(244)))));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the confirm button, caption 确  认 (confirm), at left 99; with width 77 it ends at
        /// 176, leaving 14 pixels before the cancel button at left 190.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextButton1() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.TextButton1 = @__ctrl;
            @__ctrl.ID = "TextButton1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101; LEFT: 99px; POSITION: absolute; TOP: 111px; TEXT-ALIGN: center");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("77px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "确  认";
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(239)))));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The caption is supplied twice, as Text and as a parsed child literal; how the two
            // combine is up to TextButton.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确  认"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the cancel button, caption 取  消 (cancel), with the same width and color, RGB 234,
        /// 234, 239 or #eaeaef, as the confirm button.
        /// </summary>
        private System.Web.UI.Control __BuildControlTextButton2() {
            Fetch.WebControls.TextButton @__ctrl;
            @__ctrl = new Fetch.WebControls.TextButton();
            this.TextButton2 = @__ctrl;
            @__ctrl.ID = "TextButton2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 102; LEFT: 190px; POSITION: absolute; TOP: 111px; TEXT-ALIGN: center");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("77px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Text = "取  消";
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(239)))));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取  消"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the paste image button at left 323, 28 pixels right of the copy button, naming
        /// ExpressionEditor_Paste in its script text and using the copy button's colors.
        /// </summary>
        private System.Web.UI.Control __BuildControlBtnPaste() {
            Fetch.WebControls.ImageButton @__ctrl;
            @__ctrl = new Fetch.WebControls.ImageButton();
            this.BtnPaste = @__ctrl;
            @__ctrl.ID = "BtnPaste";
            @__ctrl.ClientScript = "ExpressionEditor_Paste();return;";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 104; LEFT: 323px; POSITION: absolute; TOP: 108px");
            @__ctrl.ImageUrl = "/images/paste.png";
            @__ctrl.CssClass = "btnImg";
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(244)))));
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(244)))));
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControlTitleBar() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.TitleBar = @__ctrl;
            @__ctrl.ID = "TitleBar";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Literal accepts only literal content and takes this LiteralControl's text, 表达式编辑器
            // (expression editor), as its Text.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("表达式编辑器"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden, absolutely placed panel that holds the whole editor; its keydown goes
        /// to ExpressionEditor_onkeydown, and every child below is added in render order.
        /// </summary>
        private System.Web.UI.Control __BuildControlDivParent() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.DivParent = @__ctrl;
            @__ctrl.ID = "DivParent";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "ExpressionEditor_onkeydown()");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "DISPLAY: block; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transpare" +
                    "nt");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("600px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("404px", System.Globalization.CultureInfo.InvariantCulture);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t<DIV class=\"PopWinForBig\" style=\"Z-INDEX: 401; LEFT: 0px; WIDTH: 599; POSITION: absol" +
                        "ute; TOP: 0px; HEIGHT: 100%\"\r\n\t\t\t\t\tMS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t"));
            this.__BuildControlExpressionEditor_DivKeywords();
            __parser.AddParsedSubObject(this.ExpressionEditor_DivKeywords);
            // Text read from the string resource at offset 0 with length 481; true marks it as
            // ASCII only.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 481, true));
            this.__BuildControlRptFixKeyword();
            __parser.AddParsedSubObject(this.RptFixKeyword);
            // The other input and its labels are plain HTML, not server controls, so the server
            // sees the typed text only as the posted form field ExpressionEditor_else.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<BR>\r\n\t\t\t\t\t\t&nbsp;其他：<INPUT id=\"ExpressionEditor_else\" onkeydown=\"ExpressionEdit" +
                        "or_onkeydown()\" style=\"WIDTH: 150px\"\r\n\t\t\t\t\t\t\ttype=\"text\" name=\"ExpressionEditor_else\">&nb" +
                        "sp;函数：\r\n\t\t\t\t\t\t"));
            this.__BuildControlRptFunction();
            __parser.AddParsedSubObject(this.RptFunction);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<BR>&nbsp;"));
            this.__BuildControlDdlEnums();
            __parser.AddParsedSubObject(this.DdlEnums);
            // The enum value SELECT is plain HTML starting with a single empty option; its choice
            // reaches the server only as the posted field selEnumValue.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<SELECT id=\"ExpressionEditor_SelEnumValue\" onkeydown=\"ExpressionEditor_SelEnumValue" +
                        "_onkeydown();\"\r\n\t\t\t\t\t\t\tstyle=\"WIDTH: 233px\" name=\"selEnumValue\">\r\n\t\t\t\t\t\t\t" +
                        "<OPTION selected></OPTION>\r\n\t\t\t\t\t\t</SELECT>\r\n\t\t\t\t\t\t"));
            this.__BuildControlBtnCopy();
            __parser.AddParsedSubObject(this.BtnCopy);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<BR>\r\n\t\t\t\t\t\t<HR width=\"100%\" color=\"gray\" SIZE=\"1\">\r\n\t\t\t\t\t\t"));
            this.__BuildControlTextButton1();
            __parser.AddParsedSubObject(this.TextButton1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlTextButton2();
            __parser.AddParsedSubObject(this.TextButton2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            this.__BuildControlBtnPaste();
            __parser.AddParsedSubObject(this.BtnPaste);
            // The second resource block, offset 481 and length 804, ends at 481 + 804 = 1285, the
            // maximum offset passed to SetStringResourcePointer; changing either block means
            // changing that number too.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(481, 804, false));
            this.__BuildControlTitleBar();
            __parser.AddParsedSubObject(this.TitleBar);
            // These closing tags end markup opened earlier in this panel, so they must stay the
            // last child added.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t</DIV>\r\n\t\t\t\t</DIV>\r\n\t\t\t\t\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControlHidExp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.HidExp = @__ctrl;
            @__ctrl.ID = "HidExp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            // HtmlInputControl.Name returns UniqueID and its setter stores nothing, so this field
            // posts under its UniqueID rather than Hidden1; the same holds for HidExpDisp and
            // HidFocus.
            @__ctrl.Name = "Hidden1";
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControlHidExpDisp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.HidExpDisp = @__ctrl;
            @__ctrl.ID = "HidExpDisp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.Name = "Hidden2";
            return @__ctrl;
        }
        
        private System.Web.UI.Control __BuildControlHidFocus() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.HidFocus = @__ctrl;
            @__ctrl.ID = "HidFocus";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.Name = "HiddenFocus";
            return @__ctrl;
        }
        
        /// <summary>
        /// Lays out the root: a stylesheet link and a full-size table cell holding the iframe, then
        /// DivParent, then the three hidden inputs, in that render order.
        /// </summary>
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"/Salary.Net/css/button.css\" rel=\"stylesheet\">\r\n<table style=\"Z-INDEX:" +
                        " 1000; LEFT: 0px; WIDTH: 100%; POSITION: absolute; TOP: 0px; HEIGHT: 100%\"\r\n\t" +
                        "height=\"100%\" width=\"100%\">\r\n\t<tr>\r\n\t\t<td>"));
            this.__BuildControlifr_DivParent();
            __parser.AddParsedSubObject(this.ifr_DivParent);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            this.__BuildControlDivParent();
            __parser.AddParsedSubObject(this.DivParent);
            this.__BuildControlHidExp();
            __parser.AddParsedSubObject(this.HidExp);
            this.__BuildControlHidExpDisp();
            __parser.AddParsedSubObject(this.HidExpDisp);
            this.__BuildControlHidFocus();
            __parser.AddParsedSubObject(this.HidFocus);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</td>\r\n\t</tr>\r\n</table>\r\n"));
        }
        
        protected override void FrameworkInitialize() {
            // The resource-based literals created during the tree build use this pointer and its
            // 1285 limit, so it is set first.
            this.SetStringResourcePointer(__stringResource, 1285);
            this.__BuildControlTree(this);
        }
        
        private static bool __initialized = false;
    }
}
