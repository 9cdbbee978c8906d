/*
 * Builds the expression editor's control tree in code for the AjaxExpressionEditor base.
 * FrameworkInitialize creates each control the base uses and gives it the expected ID. Most
 * controls go inside DivParent. The keyword lists are repeaters whose items render as div elements
 * carrying a NameValue's text and value. TemplateSourceDirectory points at the AjaxNet folder, and
 * automatic event wiring is off.
 */
namespace ASPX.ajaxnet
{
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The view of the Ajax expression editor that default_aspx creates (its compiled class is not in the first commit):
	/// builds just the controls AjaxExpressionEditor declares and uses, with those IDs; the lists show text and value.
	/// </summary>
	public class ajaxexpressioneditor_ascx : Salary.Web.AjaxNet.AjaxExpressionEditor
	{
		public override string TemplateSourceDirectory
		{
			// Relative URLs inside the control resolve against the AjaxNet folder; for example
			// application '/salary' gives '/salary/AjaxNet'.
			get { return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("AjaxNet"); }
		}

		protected override bool SupportAutoEvents
		{
			// With this off, handler methods are not bound by their names.
			get { return false; }
		}

		protected override void FrameworkInitialize()
		{
			base.FrameworkInitialize();
			// DivParent must exist before any Add call, since Add puts every control into it.
			ExpressionEditor_Cover = new HtmlTable();
			ExpressionEditor_Cover.ID = "ExpressionEditor_Cover";
			Controls.Add(ExpressionEditor_Cover);
			DivParent = new Panel();
			DivParent.ID = "DivParent";
			Controls.Add(DivParent);
			TitleBar = Add(new Literal(), "TitleBar");
			RptFunction = Add(List(), "RptFunction");
			ExpressionEditor_DivFixKeyword = Add(new HtmlGenericControl("div"), "ExpressionEditor_DivFixKeyword");
			// These two repeaters sit inside their own div containers rather than directly in
			// DivParent, so they are added by hand.
			RptFixKeyword = List();
			RptFixKeyword.ID = "RptFixKeyword";
			ExpressionEditor_DivFixKeyword.Controls.Add(RptFixKeyword);
			ExpressionEditor_DivKeywords = Add(new HtmlGenericControl("div"), "ExpressionEditor_DivKeywords");
			RptKeyword = List();
			RptKeyword.ID = "RptKeyword";
			ExpressionEditor_DivKeywords.Controls.Add(RptKeyword);
			DdlEnums = Add(new DropDownList(), "DdlEnums");
			HidExp = Add(new HtmlInputHidden(), "HidExp");
			HidExpDisp = Add(new HtmlInputHidden(), "HidExpDisp");
			HidFocus = Add(new HtmlInputHidden(), "HidFocus");
			oToolTip = Add(new HtmlGenericControl("div"), "oToolTip");
			BtnCopy = Add(new Fetch.WebControls.ImageButton(), "BtnCopy");
			BtnPaste = Add(new Fetch.WebControls.ImageButton(), "BtnPaste");
			TextButton1 = Add(new Fetch.WebControls.TextButton(), "TextButton1");
			TextButton1.Text = "确定";
			TextButton2 = Add(new Fetch.WebControls.TextButton(), "TextButton2");
			TextButton2.Text = "取消";
			ifr_DivParent = new HtmlGenericControl("iframe");
			ifr_DivParent.ID = "ifr_DivParent";
			// The iframe starts hidden and loads about:blank.
			ifr_DivParent.Attributes["src"] = "about:blank";
			ifr_DivParent.Attributes["style"] = "DISPLAY: none";
			Controls.Add(ifr_DivParent);
		}

		private T Add<T>(T control, string id) where T : Control
		{
			control.ID = id;
			DivParent.Controls.Add(control);
			return control;
		}

		/// <summary>A repeater whose items (Fetch.Common.NameValue) show their text and carry their value.</summary>
		private static Repeater List()
		{
			Repeater r = new Repeater();
			// Each repeater gets a template built in code, and BuildItem runs once per item.
			r.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildItem));
			return r;
		}

		private static void BuildItem(Control container)
		{
			Literal item = new Literal();
			// The text is filled at data binding, when the item's DataItem is set. That item must
			// be a Fetch.Common.NameValue, or the cast throws.
			item.DataBinding += delegate
			{
				Fetch.Common.NameValue nv = (Fetch.Common.NameValue)((RepeaterItem)container).DataItem;
				// The value is attribute-encoded and the text HTML-encoded; for example the text
				// A<B is shown as A&lt;B.
				item.Text = "<div class=\"Keyword\" _value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(nv.Value) + "\">"
					+ System.Web.HttpUtility.HtmlEncode(nv.Text) + "</div>";
			};
			container.Controls.Add(item);
		}
	}
}
