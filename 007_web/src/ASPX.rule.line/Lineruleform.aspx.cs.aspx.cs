/*
 * Builds the control tree for a line-rule editing page: a toolbar of image buttons, a rule-name
 * header, a multi-line name box, a time module, a condition button, a repeater listing rule items,
 * and several hidden dialog modules. The constructor fills two static caches once per type, a
 * string resource and a dependency list. FrameworkInitialize then points the page at that resource
 * before the build methods run, because several literal blocks are cut from it. Each
 * __BuildControlX method creates one control, stores it in its field and returns it, and its
 * parent adds it in markup order. Data-binding handlers fill text from the inherited _Line object
 * and from each repeater item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Web.Rule.Line;
using Salary.Common.Context;

namespace ASPX.rule.line
{
	/// <summary>
	/// Page type that inherits the rule-form behaviour from LineRuleForm and, through
	/// IRequiresSessionState, gets read/write session access; it only adds the markup-derived
	/// control tree on top.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
	public class lineruleform_aspx : global::Salary.Web.Rule.Line.LineRuleForm, global::System.Web.SessionState.IRequiresSessionState {
		
		/// <summary>
		/// Literal inside LblRuleName; its only content is the rule name bound in
		/// __DataBind__control2.
		/// </summary>
		private global::System.Web.UI.DataBoundLiteralControl __control2;
		/// <summary>
		/// Row-opening literal of the repeater item template; it carries the 1-based row number.
		/// Because the item template runs once per item, this field always holds the most recently
		/// built row's instance.
		/// </summary>
		private global::System.Web.UI.DataBoundLiteralControl __control5;
		/// <summary>
		/// Per-row select button showing "RuleName(RuleDesc)". Like the other per-row fields, it is
		/// overwritten for each repeater item, so it only references the last row built.
		/// </summary>
		private global::Fetch.WebControls.TextButton __control6;
		/// <summary>
		/// Per-row label bound to the item's RuleTypeDesc.
		/// </summary>
		private global::System.Web.UI.WebControls.Label __control7;
		/// <summary>
		/// Per-row label bound to the item's RuleAgentName.
		/// </summary>
		private global::System.Web.UI.WebControls.Label __control8;
		/// <summary>
		/// Per-row hyperlink that opens in a new window (Target "_blank").
		/// </summary>
		private global::System.Web.UI.WebControls.HyperLink __control9;
		/// <summary>
		/// Per-row button with command name MovePre.
		/// </summary>
		private global::Fetch.WebControls.TextButton __control10;
		/// <summary>
		/// Per-row button with command name MoveNext.
		/// </summary>
		private global::Fetch.WebControls.TextButton __control11;
		/// <summary>
		/// Per-row button with command name Insert.
		/// </summary>
		private global::Fetch.WebControls.TextButton __control12;
		/// <summary>
		/// Per-row button with command name Delete, guarded by a client-side confirm.
		/// </summary>
		private global::Fetch.WebControls.TextButton __control13;
		
		/// <summary>
		/// The page's single server form. Every toolbar button, the editing area, the repeater and
		/// the hidden modules are added under it in __BuildControlForm1.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
		
		/// <summary>
		/// Page markup text shared by all instances. It is loaded once in the constructor and
		/// handed to SetStringResourcePointer so CreateResourceBasedLiteralControl can slice
		/// literal blocks out of it.
		/// </summary>
		private static object @__stringResource;
		
		/// <summary>
		/// Shared list of assemblies and templates the page depends on, built once and assigned to
		/// FileDependencies for every instance.
		/// </summary>
		private static global::System.Collections.ArrayList @__fileDependencies;
		
		/// <summary>
		/// Fills the static resource and dependency caches on first construction only. Both statics
		/// are assigned before __initialized is set to true, so a later instance never sees the
		/// flag set with the caches still unassigned from this path.
		/// </summary>
		public lineruleform_aspx() {
			if ((global::ASPX.rule.line.lineruleform_aspx.__initialized == false)) {
				global::ASPX.rule.line.lineruleform_aspx.@__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(lineruleform_aspx), 3771, 233);
				global::System.Collections.ArrayList fileDependencies = new global::System.Collections.ArrayList();
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Fetch.Common.DLL");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Fetch.WebControls.DLL");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Salary.Rule.DLL");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Expression\ExpressionEditor.ascx");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Line\LineRuleForm.aspx");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Time\TimeModuleStyle2.ascx");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\RuleDataModule.ascx");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Common\Time\TimeModule.ascx");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\Rule\Line\RuleListModule.ascx");
				fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\cyletro\Salary.net\Salary.net\web\bin\Salary.Common.DLL");
				global::ASPX.rule.line.lineruleform_aspx.@__fileDependencies = fileDependencies;
				global::ASPX.rule.line.lineruleform_aspx.@__initialized = true;
			}
			// ScriptTimeout is measured in seconds, so this sets a request time limit of
			// 30,000,000 seconds on every construction.
			this.Server.ScriptTimeout = 30000000;
		}
		
		/// <summary>
		/// Returning false turns off name-based wiring of page events such as Page_Load, so
		/// handlers in the base class must be attached explicitly to run.
		/// </summary>
		protected override bool SupportAutoEvents {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// Directory against which relative URLs in this page are resolved, built from "Rule/Line"
		/// by RuntimeUtils rather than from the request path.
		/// </summary>
		public override string TemplateSourceDirectory {
			get {
				return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule/Line");
			}
		}
		
		/// <summary>
		/// Each toolbar builder creates a control, stores it in the inherited field of the same
		/// name and returns it. The caller then adds the field, so the builder must run before the
		/// field is read.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlToolBarSeparation1() {
			global::Fetch.WebControls.ToolBarSeparation @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
			this.@ToolBarSeparation1 = @__ctrl;
			@__ctrl.ID = "ToolBarSeparation1";
			return @__ctrl;
		}
		
		/// <summary>
		/// Save button; its tooltip and text are the same fixed label, and it uses the toolbar
		/// button CSS class.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnSave() {
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.@BtnSave = @__ctrl;
			@__ctrl.ID = "BtnSave";
			@__ctrl.ToolTip = "保存";
			@__ctrl.ImageUrl = "/images/save.png";
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.Text = "保存";
			return @__ctrl;
		}
		
		private global::System.Web.UI.Control @__BuildControlBtnSaveAs() {
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.@BtnSaveAs = @__ctrl;
			@__ctrl.ID = "BtnSaveAs";
			@__ctrl.ToolTip = "另存为";
			@__ctrl.ImageUrl = "/images/saveas.png";
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.Text = "另存为";
			return @__ctrl;
		}
		
		/// <summary>
		/// The text and tooltip of this button use different labels, so changing one does not
		/// change the other.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnNew() {
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.@BtnNew = @__ctrl;
			@__ctrl.ID = "BtnNew";
			@__ctrl.ToolTip = "新建队列型计算方法";
			@__ctrl.ImageUrl = "/images/new.gif";
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.Text = "新建流水线";
			return @__ctrl;
		}
		
		/// <summary>
		/// Delete button for the rule being edited. Unlike the per-row delete, no confirm script is
		/// attached here.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnDelete() {
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.@BtnDelete = @__ctrl;
			@__ctrl.ID = "BtnDelete";
			@__ctrl.ToolTip = "删除当前编辑的队列型计算方法";
			@__ctrl.ImageUrl = "/images/delete2.gif";
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.Text = "删除";
			return @__ctrl;
		}
		
		private global::System.Web.UI.Control @__BuildControlToolBarSeparation2() {
			global::Fetch.WebControls.ToolBarSeparation @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
			this.@ToolBarSeparation2 = @__ctrl;
			@__ctrl.ID = "ToolBarSeparation2";
			return @__ctrl;
		}
		
		/// <summary>
		/// Opens the setting of which personnel types the rule applies to, judging by its tooltip;
		/// its click handling lives in the base class.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnEtype() {
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.@BtnEtype = @__ctrl;
			@__ctrl.ID = "BtnEtype";
			@__ctrl.ToolTip = "设置适用的人员类型";
			@__ctrl.ImageUrl = "/images/groupH16.png";
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.Text = "人员类型";
			return @__ctrl;
		}
		
		private global::System.Web.UI.Control @__BuildControlBtnRuleData() {
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.@BtnRuleData = @__ctrl;
			@__ctrl.ID = "BtnRuleData";
			@__ctrl.ToolTip = "修改所属计算方法的资料";
			@__ctrl.ImageUrl = "/images/export.gif";
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.Text = "基本";
			return @__ctrl;
		}
		
		private global::System.Web.UI.Control @__BuildControlToolBarSeparation3() {
			global::Fetch.WebControls.ToolBarSeparation @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
			this.@ToolBarSeparation3 = @__ctrl;
			@__ctrl.ID = "ToolBarSeparation3";
			return @__ctrl;
		}
		
		/// <summary>
		/// Here ImageUrl is set after Text, unlike the buttons above; the order of these property
		/// assignments has no effect on the result.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnAddItem() {
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.@BtnAddItem = @__ctrl;
			@__ctrl.ID = "BtnAddItem";
			@__ctrl.ToolTip = "新增一条公式项目";
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.Text = "增加一条";
			@__ctrl.ImageUrl = "/images/edit.gif";
			return @__ctrl;
		}
		
		private global::System.Web.UI.Control @__BuildControlToolBarSeparation4() {
			global::Fetch.WebControls.ToolBarSeparation @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
			this.@ToolBarSeparation4 = @__ctrl;
			@__ctrl.ID = "ToolBarSeparation4";
			return @__ctrl;
		}
		
		private global::System.Web.UI.Control @__BuildControlBtnDescription() {
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.@BtnDescription = @__ctrl;
			@__ctrl.ID = "BtnDescription";
			@__ctrl.ToolTip = "方法说明";
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.Text = "方法说明";
			@__ctrl.ImageUrl = "/images/alias.gif";
			return @__ctrl;
		}
		
		/// <summary>
		/// A TextButton with a Text value and also a parsed literal child. Which of the two is
		/// rendered depends on TextButton's rendering, which is not part of this page.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlbtnExport() {
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.@btnExport = @__ctrl;
			@__ctrl.ID = "btnExport";
			@__ctrl.CssClass = "btnImgInToolBar";
			@__ctrl.Text = "版本";
			// Adding the literal through IParserAccessor attaches it as the button's parsed child
			// content, the same way markup between the tags would be.
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("导出"));
			return @__ctrl;
		}
		
		/// <summary>
		/// Builds a literal with one static slot and one bound slot. No static string is set, so
		/// only the rule name bound at data-binding time is rendered.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control2() {
			global::System.Web.UI.DataBoundLiteralControl @__ctrl;
			@__ctrl = new global::System.Web.UI.DataBoundLiteralControl(1, 1);
			this.@__control2 = @__ctrl;
			@__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control2);
			return @__ctrl;
		}
		
		/// <summary>
		/// Fills slot 0 with the rule name from the inherited _Line object. This runs only when
		/// DataBind reaches this control, so the label stays empty on requests that skip binding.
		/// </summary>
		public void @__DataBind__control2(object sender, global::System.EventArgs e) {
			global::System.Web.UI.DataBoundLiteralControl @__ctrl;
			@__ctrl = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
			global::System.Object Container;
			// Container is read from the binding context but not used in this handler.
			Container = @__ctrl.BindingContainer;
			@__ctrl.SetDataBoundString(0, System.Convert.ToString(_Line.Rule.RuleName));
		}
		
		/// <summary>
		/// Title label at the top-left of the form. Its child literal is built by
		/// __BuildControl__control2 first, because the next lines add the __control2 field, which
		/// is unset until that builder runs.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlLblRuleName() {
			global::System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.Label();
			this.@LblRuleName = @__ctrl;
			@__ctrl.ID = "LblRuleName";
			@__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 8px; POSITION: absolute; TOP: 5px";
			@__ctrl.CssClass = "TitleText";
			@__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("18px", global::System.Globalization.CultureInfo.InvariantCulture);
			this.@__BuildControl__control2();
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(this.@__control2);
			return @__ctrl;
		}
		
		/// <summary>
		/// Multi-line text box for the line name, 211 by 60 pixels and absolutely positioned under
		/// the title.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlTxtLineName() {
			global::System.Web.UI.WebControls.TextBox @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.TextBox();
			this.@TxtLineName = @__ctrl;
			@__ctrl.ID = "TxtLineName";
			@__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 48px; POSITION: absolute; TOP: 30px";
			@__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("211px", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
			return @__ctrl;
		}
		
		/// <summary>
		/// Creates the time user control and calls InitializeAsUserControl with this page before
		/// setting any properties, so the control is attached to the page and its own child tree is
		/// ready.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlTimeModule1() {
			ASPX.common.time.timemodulestyle2_ascx @__ctrl;
			@__ctrl = new ASPX.common.time.timemodulestyle2_ascx();
			this.@TimeModule1 = @__ctrl;
			((global::System.Web.UI.UserControl)(this.@TimeModule1)).InitializeAsUserControl(this.Page);
			@__ctrl.ID = "TimeModule1";
			@__ctrl.Left = "0px";
			@__ctrl.Top = "px";
			return @__ctrl;
		}
		
		/// <summary>
		/// Full-width button that shows the line's run condition; its text and tooltip are set only
		/// during data binding.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnCondition() {
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.@BtnCondition = @__ctrl;
			@__ctrl.ID = "BtnCondition";
			@__ctrl.Attributes["style"] = "Z-INDEX: 107; TEXT-ALIGN: left";
			@__ctrl.CssClass = "buttonU";
			@__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBindBtnCondition);
			return @__ctrl;
		}
		
		/// <summary>
		/// The tooltip receives the condition rendered as SQL for the current web context. The text
		/// is a fixed label prefix followed by the condition expression passed through the
		/// inherited translater, so the button shows a readable form and hovering shows the SQL
		/// form.
		/// </summary>
		public void @__DataBindBtnCondition(object sender, global::System.EventArgs e) {
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = ((global::Fetch.WebControls.TextButton)(sender));
			global::System.Object Container;
			Container = @__ctrl.BindingContainer;
			@__ctrl.ToolTip = System.Convert.ToString(_Line.Condition.ToSql(new WebContext(Page)));
			@__ctrl.Text =    System.Convert.ToString(
"运行条件：" + 	base.translater.Translate(_Line.Condition.Exp)
   );
		}
		
		/// <summary>
		/// Header template of the repeater. It emits one 600-character block of the page resource,
		/// starting at offset 0. The footer later closes it with &lt;/TABLE&gt;, so the two must
		/// stay paired.
		/// </summary>
		private void @__BuildControl__control3(global::System.Web.UI.Control @__ctrl) {
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 600, false));
		}
		
		/// <summary>
		/// Row-opening literal with two static strings and one bound string, rendered interleaved
		/// as static 0, bound 0, static 1. For the first item this gives "&lt;tr&gt;&lt;td
		/// width=20px ...&gt;" + "1" + "&lt;/td&gt;&lt;td class=TableItem&gt;".
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control5() {
			global::System.Web.UI.DataBoundLiteralControl @__ctrl;
			@__ctrl = new global::System.Web.UI.DataBoundLiteralControl(2, 1);
			this.@__control5 = @__ctrl;
			@__ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<td width=\"20px\" class=\"TableItem\">");
			@__ctrl.SetStaticString(1, "</td>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<td class=\"TableItem\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t");
			@__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control5);
			return @__ctrl;
		}
		
		/// <summary>
		/// Binding container here is the RepeaterItem, so the cast fails if this literal is moved
		/// outside the repeater's item template.
		/// </summary>
		public void @__DataBind__control5(object sender, global::System.EventArgs e) {
			global::System.Web.UI.DataBoundLiteralControl @__ctrl;
			@__ctrl = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
			global::System.Web.UI.WebControls.RepeaterItem Container;
			Container = ((global::System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
			// ItemIndex is zero-based, so adding 1 numbers the rows from 1: index 0 shows "1",
			// index 4 shows "5".
			@__ctrl.SetDataBoundString(0, System.Convert.ToString((Container.ItemIndex + 1)));
		}
		
		/// <summary>
		/// Per-row button whose CommandName "Select" is the value a row command handler compares
		/// against to know this button was pressed. The "ClicentScript" attribute is an HTML
		/// attribute, separate from the ClientScript property used on the delete button.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control6() {
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.@__control6 = @__ctrl;
			@__ctrl.Attributes["style"] = "Z-INDEX: 104;";
			@__ctrl.ToolTip = "";
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.CommandName = "Select";
			@__ctrl.Attributes["ClicentScript"] = "";
			@__ctrl.CssClass = "button2";
			@__ctrl.ID = "Textbutton1";
			@__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control6);
			return @__ctrl;
		}
		
		/// <summary>
		/// Builds the caption from two properties of the bound item. For RuleName "A" and RuleDesc
		/// "B" it yields "A(B)"; a null RuleDesc adds nothing, giving "A()".
		/// </summary>
		public void @__DataBind__control6(object sender, global::System.EventArgs e) {
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = ((global::Fetch.WebControls.TextButton)(sender));
			global::System.Web.UI.WebControls.RepeaterItem Container;
			Container = ((global::System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
			@__ctrl.Text = System.Convert.ToString((System.Web.UI.DataBinder.Eval(Container.DataItem, "RuleName") + ("(" + (System.Web.UI.DataBinder.Eval(Container.DataItem, "RuleDesc") + ")"))));
		}
		
		private global::System.Web.UI.Control @__BuildControl__control7() {
			global::System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.Label();
			this.@__control7 = @__ctrl;
			@__ctrl.ID = "Label2";
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("60px", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control7);
			return @__ctrl;
		}
		
		/// <summary>
		/// Evaluates the path "DataItem.RuleTypeDesc" starting from the RepeaterItem, so the item's
		/// data object must expose that property or Eval throws at binding time.
		/// </summary>
		public void @__DataBind__control7(object sender, global::System.EventArgs e) {
			global::System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = ((global::System.Web.UI.WebControls.Label)(sender));
			global::System.Web.UI.WebControls.RepeaterItem Container;
			Container = ((global::System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
			@__ctrl.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.RuleTypeDesc"));
		}
		
		private global::System.Web.UI.Control @__BuildControl__control8() {
			global::System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.Label();
			this.@__control8 = @__ctrl;
			@__ctrl.ID = "Label4";
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("96px", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control8);
			return @__ctrl;
		}
		
		/// <summary>
		/// Same path evaluation as the type label, reading RuleAgentName from the bound item.
		/// </summary>
		public void @__DataBind__control8(object sender, global::System.EventArgs e) {
			global::System.Web.UI.WebControls.Label @__ctrl;
			@__ctrl = ((global::System.Web.UI.WebControls.Label)(sender));
			global::System.Web.UI.WebControls.RepeaterItem Container;
			Container = ((global::System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
			@__ctrl.Text = System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container, "DataItem.RuleAgentName"));
		}
		
		/// <summary>
		/// Per-row link with a fixed tooltip and caption. No URL is assigned here, so any target
		/// address has to be set elsewhere.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control9() {
			global::System.Web.UI.WebControls.HyperLink @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.HyperLink();
			this.@__control9 = @__ctrl;
			@__ctrl.CssClass = "button";
			@__ctrl.ID = "HyperLink1";
			@__ctrl.ToolTip = "详细信息";
			@__ctrl.Target = "_blank";
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("详细信息"));
			return @__ctrl;
		}
		
		/// <summary>
		/// The move and insert buttons render their glyph through the font named in the inline
		/// style. The literal child is the character shown in that font, and the CommandName tells
		/// the row handler which action was requested.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control10() {
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.@__control10 = @__ctrl;
			@__ctrl.Attributes["style"] = "Z-INDEX: 104;FONT-FAMILY: \'Wingdings 3\';FONT-SIZE: 12pt;Height: 22px;text-align: center";
			@__ctrl.ToolTip = "前移";
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.CommandName = "MovePre";
			@__ctrl.Attributes["ClicentScript"] = "";
			@__ctrl.CssClass = "button2";
			@__ctrl.ID = "Textbutton5";
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("#"));
			return @__ctrl;
		}
		
		/// <summary>
		/// Counterpart of the MovePre button, with command name MoveNext and the same 20-pixel
		/// width and style.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control11() {
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.@__control11 = @__ctrl;
			@__ctrl.Attributes["style"] = "Z-INDEX: 104;FONT-FAMILY: \'Wingdings 3\';FONT-SIZE: 12pt;Height: 22px;text-align: center";
			@__ctrl.ToolTip = "后移";
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.CommandName = "MoveNext";
			@__ctrl.Attributes["ClicentScript"] = "";
			@__ctrl.CssClass = "button2";
			@__ctrl.ID = "Textbutton6";
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("$"));
			return @__ctrl;
		}
		
		/// <summary>
		/// Insert button; its tooltip says it adds a new entry before this row. It is wider than
		/// the move buttons, at 27 pixels.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control12() {
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.@__control12 = @__ctrl;
			@__ctrl.Attributes["style"] = "Z-INDEX: 104;FONT-FAMILY: \'Wingdings 3\';FONT-SIZE: 12pt;Height: 22px;text-align: center";
			@__ctrl.ToolTip = "在本条前插入一条";
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("27px", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.CommandName = "Insert";
			@__ctrl.Attributes["ClicentScript"] = "";
			@__ctrl.CssClass = "button2";
			@__ctrl.ID = "Textbutton9";
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("O"));
			return @__ctrl;
		}
		
		/// <summary>
		/// Delete button for one row. Its ClientScript returns early when the confirm dialog is
		/// declined, so the Delete command is raised only after the user agrees.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControl__control13() {
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.@__control13 = @__ctrl;
			@__ctrl.Attributes["style"] = "Z-INDEX: 104;FONT-FAMILY: \'Wingdings 2\';FONT-SIZE: 12pt;Height: 22px;text-align: center";
			@__ctrl.ToolTip = "删除";
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("27px", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.CommandName = "Delete";
			@__ctrl.CssClass = "button2";
			@__ctrl.ID = "Textbutton10";
			@__ctrl.ClientScript = "if(!window.confirm(\'确实要删除吗?\'))return;";
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("3"));
			return @__ctrl;
		}
		
		/// <summary>
		/// Item template run once per repeater item. It builds each child with its builder before
		/// adding the matching field, and interleaves fixed cell markup so the output is one
		/// &lt;tr&gt; with seven cells: number and select button, type, agent, link, move buttons,
		/// then insert and delete buttons.
		/// </summary>
		private void @__BuildControl__control4(global::System.Web.UI.Control @__ctrl) {
			this.@__BuildControl__control5();
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(this.@__control5);
			this.@__BuildControl__control6();
			@__parser.AddParsedSubObject(this.@__control6);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<td width=\"60px\" class=\"TableItem\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
			this.@__BuildControl__control7();
			@__parser.AddParsedSubObject(this.@__control7);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<td width=\"96px\" class=\"TableItem\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
			this.@__BuildControl__control8();
			@__parser.AddParsedSubObject(this.@__control8);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<td width=\"60px\" class=\"TableItem\" align=\"center\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
			this.@__BuildControl__control9();
			@__parser.AddParsedSubObject(this.@__control9);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<td width=\"44px\" style=\"height: 100%\" valign=\"middle\" class=\"TableItem\">"));
			this.@__BuildControl__control10();
			@__parser.AddParsedSubObject(this.@__control10);
			this.@__BuildControl__control11();
			@__parser.AddParsedSubObject(this.@__control11);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<td width=\"58px\" style=\"height: 100%\" valign=\"middle\" class=\"TableItem\">"));
			this.@__BuildControl__control12();
			@__parser.AddParsedSubObject(this.@__control12);
			this.@__BuildControl__control13();
			@__parser.AddParsedSubObject(this.@__control13);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t\t\t"));
		}
		
		/// <summary>
		/// Footer template; it only closes the table the header opened.
		/// </summary>
		private void @__BuildControl__control14(global::System.Web.UI.Control @__ctrl) {
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t</TABLE>\r\n\t\t\t"));
		}
		
		/// <summary>
		/// The repeater holds no data source here. Rows appear only after the base class binds it,
		/// and each row is built through __BuildControl__control4.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlRptItems() {
			global::System.Web.UI.WebControls.Repeater @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.Repeater();
			this.@RptItems = @__ctrl;
			@__ctrl.ID = "RptItems";
			// CompiledTemplateBuilder wraps the build method so the repeater can run it into a
			// fresh container for the header, for each item, and for the footer.
			@__ctrl.HeaderTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control3));
			@__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control4));
			@__ctrl.FooterTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control14));
			return @__ctrl;
		}
		
		/// <summary>
		/// Scrollable panel that fills its cell and wraps the repeater in an overflow div, so a
		/// long rule list scrolls instead of stretching the page.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlPanel1() {
			global::System.Web.UI.WebControls.Panel @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.Panel();
			this.@Panel1 = @__ctrl;
			@__ctrl.ID = "Panel1";
			@__ctrl.Attributes["style"] = "OVERFLOW: auto";
			@__ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t<DIV style=\"OVERFLOW: auto; WIDTH: 100%; PADDING-TOP: 0px; HEIGHT: 100%\">"));
			this.@__BuildControlRptItems();
			@__parser.AddParsedSubObject(this.@RptItems);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</DIV>"));
			return @__ctrl;
		}
		
		/// <summary>
		/// Dialog control created hidden; it renders nothing until code sets Visible to true.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlModalDialog1() {
			global::Fetch.WebControls.ModalDialog @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ModalDialog();
			this.@ModalDialog1 = @__ctrl;
			@__ctrl.ID = "ModalDialog1";
			@__ctrl.Visible = false;
			return @__ctrl;
		}
		
		/// <summary>
		/// Rule data user control, initialised against the page and created hidden like the other
		/// dialog modules.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlRuleDataModule1() {
			ASPX.rule.ruledatamodule_ascx @__ctrl;
			@__ctrl = new ASPX.rule.ruledatamodule_ascx();
			this.@RuleDataModule1 = @__ctrl;
			((global::System.Web.UI.UserControl)(this.@RuleDataModule1)).InitializeAsUserControl(this.Page);
			@__ctrl.ID = "RuleDataModule1";
			@__ctrl.Visible = false;
			return @__ctrl;
		}
		
		/// <summary>
		/// List module created hidden. Its ZIndex is set to "400" through the PanleDialogBase cast,
		/// placing it above the page layout, whose styled controls use z-index values around 100.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlRuleListModule1() {
			ASPX.rule.line.rulelistmodule_ascx @__ctrl;
			@__ctrl = new ASPX.rule.line.rulelistmodule_ascx();
			this.@RuleListModule1 = @__ctrl;
			((global::System.Web.UI.UserControl)(this.@RuleListModule1)).InitializeAsUserControl(this.Page);
			@__ctrl.ID = "RuleListModule1";
			@__ctrl.Visible = false;
			((global::Fetch.Common.PanleDialogBase)(@__ctrl)).ZIndex = "400";
			return @__ctrl;
		}
		
		/// <summary>
		/// Expression editor dialog, hidden by default with the same "400" ZIndex as the list
		/// module.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlExpressionEditor1() {
			ASPX.common.expression.expressioneditor_ascx @__ctrl;
			@__ctrl = new ASPX.common.expression.expressioneditor_ascx();
			this.@ExpressionEditor1 = @__ctrl;
			((global::System.Web.UI.UserControl)(this.@ExpressionEditor1)).InitializeAsUserControl(this.Page);
			@__ctrl.ID = "ExpressionEditor1";
			@__ctrl.Visible = false;
			((global::Fetch.Common.PanleDialogBase)(@__ctrl)).ZIndex = "400";
			return @__ctrl;
		}
		
		/// <summary>
		/// Builds the post-back form in document order: the toolbar span, then the export button,
		/// then resource-based markup blocks around the title, name box, time module and condition
		/// button, then the panel and the four hidden modules. The resource blocks are taken at
		/// consecutive offsets: 600+491 ends at 1091, 1091+545 at 1636, 1636+289 at 1925.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlForm1() {
			global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
			@__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
			this.@Form1 = @__ctrl;
			@__ctrl.ID = "Form1";
			@__ctrl.Method = "post";
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t<span class=\"ToolBarContainer\">\r\n\t\t\t\t"));
			this.@__BuildControlToolBarSeparation1();
			@__parser.AddParsedSubObject(this.@ToolBarSeparation1);
			this.@__BuildControlBtnSave();
			@__parser.AddParsedSubObject(this.@BtnSave);
			this.@__BuildControlBtnSaveAs();
			@__parser.AddParsedSubObject(this.@BtnSaveAs);
			this.@__BuildControlBtnNew();
			@__parser.AddParsedSubObject(this.@BtnNew);
			this.@__BuildControlBtnDelete();
			@__parser.AddParsedSubObject(this.@BtnDelete);
			this.@__BuildControlToolBarSeparation2();
			@__parser.AddParsedSubObject(this.@ToolBarSeparation2);
			this.@__BuildControlBtnEtype();
			@__parser.AddParsedSubObject(this.@BtnEtype);
			this.@__BuildControlBtnRuleData();
			@__parser.AddParsedSubObject(this.@BtnRuleData);
			this.@__BuildControlToolBarSeparation3();
			@__parser.AddParsedSubObject(this.@ToolBarSeparation3);
			this.@__BuildControlBtnAddItem();
			@__parser.AddParsedSubObject(this.@BtnAddItem);
			this.@__BuildControlToolBarSeparation4();
			@__parser.AddParsedSubObject(this.@ToolBarSeparation4);
			this.@__BuildControlBtnDescription();
			@__parser.AddParsedSubObject(this.@BtnDescription);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
			this.@__BuildControlbtnExport();
			@__parser.AddParsedSubObject(this.@btnExport);
			// The boolean argument of CreateResourceBasedLiteralControl marks whether the block is
			// ASCII only; this block and the 289-character block at 1636 pass true, the others
			// pass false.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(600, 491, true));
			this.@__BuildControlLblRuleName();
			@__parser.AddParsedSubObject(this.@LblRuleName);
			this.@__BuildControlTxtLineName();
			@__parser.AddParsedSubObject(this.@TxtLineName);
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1091, 545, false));
			this.@__BuildControlTimeModule1();
			@__parser.AddParsedSubObject(this.@TimeModule1);
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1636, 289, true));
			this.@__BuildControlBtnCondition();
			@__parser.AddParsedSubObject(this.@BtnCondition);
			// Literal that closes the condition button's cell and row and opens the row and cell
			// where Panel1 is placed.
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t<TD style=\"HEIGHT: 25px\"></TD>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD></TD>\r\n\t\t\t\t\t\t<TD>"));
			this.@__BuildControlPanel1();
			@__parser.AddParsedSubObject(this.@Panel1);
			// Closes the layout table before the hidden modules are added, so those modules sit
			// outside the table but still inside the form.
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</TD>\r\n\t\t\t<TD></TD>\r\n\t\t\t</TR>\r\n\t\t\t<tr style=\"HEIGHT: 5px\">\r\n\t\t\t\t<td colSpan=\"3\"></td>\r\n\t\t\t</tr>\r\n\t\t\t</TBODY></TABLE>"));
			this.@__BuildControlModalDialog1();
			@__parser.AddParsedSubObject(this.@ModalDialog1);
			this.@__BuildControlRuleDataModule1();
			@__parser.AddParsedSubObject(this.@RuleDataModule1);
			this.@__BuildControlRuleListModule1();
			@__parser.AddParsedSubObject(this.@RuleListModule1);
			this.@__BuildControlExpressionEditor1();
			@__parser.AddParsedSubObject(this.@ExpressionEditor1);
			return @__ctrl;
		}
		
		/// <summary>
		/// Root of the tree: the leading resource block from offset 1925 with length 1309, then the
		/// form, then a closing script. 1925 + 1309 = 3234, the same value later passed to
		/// SetStringResourcePointer.
		/// </summary>
		private void @__BuildControlTree(global::System.Web.UI.Control @__ctrl) {
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1925, 1309, false));
			this.@__BuildControlForm1();
			@__parser.AddParsedSubObject(this.@Form1);
			// The script block is placed after the form, so table1 already exists in the browser
			// when LockHead is called with it.
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t<script language=\"javascript\">\r\n\r\nLockHead(Form1.all.table1,1);\r\n\t\r\n\t\t</script>\r\n\t</body>\r\n</HTML>\r\n"));
		}
		
		/// <summary>
		/// Order matters here. The string resource pointer is set first, because every
		/// CreateResourceBasedLiteralControl call made while building the tree reads from it. After
		/// that, the shared dependency list is attached and view-state MAC checking is turned on.
		/// </summary>
		protected override void FrameworkInitialize() {
			base.SetStringResourcePointer(global::ASPX.rule.line.lineruleform_aspx.@__stringResource, 3234);
			this.@__BuildControlTree(this);
			this.FileDependencies = global::ASPX.rule.line.lineruleform_aspx.@__fileDependencies;
			base.EnableViewStateMac = true;
		}
		
		/// <summary>
		/// Fixed hash identifying this page type; it is returned unchanged for every instance.
		/// </summary>
		public override int GetTypeHashCode() {
			return -1639340432;
		}
		
		/// <summary>
		/// Guard checked by the constructor so the static caches are filled only on the first
		/// construction of this type.
		/// </summary>
		private static bool @__initialized = false;
	}
}
