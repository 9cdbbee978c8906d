/*
 * Builds the parameter-table picker's controls in code for the SearchParameteTable base. An empty
 * div and the main panel go into the control itself. Every label, text box, list, hidden field and
 * button goes into PnlMain with the ID the base uses, and those implementing ITextControl get the
 * given text. Automatic event wiring is off.
 */
namespace ASPX.rule.complex
{
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The view of the parameter-table picker that complexruleform_aspx creates (its compiled class is not in the first commit):
	/// builds just the controls SearchParameteTable declares, with those IDs.
	/// </summary>
	public class searchparametetable_ascx : Salary.Web.Rule.Complex.SearchParameteTable
	{
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		protected override void FrameworkInitialize()
		{
			base.FrameworkInitialize();
			ifr_DivParent = new HtmlGenericControl("div");
			ifr_DivParent.ID = "ifr_DivParent";
			Controls.Add(ifr_DivParent);
			PnlMain = new Panel();
			PnlMain.ID = "PnlMain";
			Controls.Add(PnlMain);
			// Add appends to PnlMain, so it must run after the panel is created.
			Label1 = Add(new Label(), "Label1", "参数表：");
			lbTables = Add(new ListBox(), "lbTables", null);
			Label4 = Add(new Label(), "Label4", "名称：");
			TxtName = Add(new TextBox(), "TxtName", null);
			Label5 = Add(new Label(), "Label5", "别名：");
			TxtAlias = Add(new TextBox(), "TxtAlias", null);
			Label7 = Add(new Label(), "Label7", "");
			TxtSearch = Add(new TextBox(), "TxtSearch", null);
			Search_TableID = Add(new HtmlInputHidden(), "Search_TableID", null);
			BtnOk = Add(new Fetch.WebControls.TextButton(), "BtnOk", "确定");
			BtnCancel = Add(new Fetch.WebControls.TextButton(), "BtnCancel", "取消");
		}

		private T Add<T>(T control, string id, string text) where T : Control
		{
			control.ID = id;
			// Null skips setting the text, while an empty string, as for Label7, still sets it.
			// Controls without ITextControl are left as they are.
			if (text != null && control is ITextControl)
				((ITextControl)control).Text = text;
			PnlMain.Controls.Add(control);
			return control;
		}
	}
}
