/*
 * Builds the text-output page's post form in code. The form holds a modal dialog field and a
 * Button1 field, both assigned before they are added so the base class can use them.
 */
namespace ASPX.query
{
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// 文本格式输出定义
	/// </summary>
	public class textoutform_aspx : Salary.Web.Query.TextOutForm, IRequiresSessionState
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		protected override void FrameworkInitialize()
		{
			base.FrameworkInitialize();
			BuildControlTree(this);
		}

		private void BuildControlTree(Control container)
		{
			IParserAccessor parser = container;
			BuildForm1();
			parser.AddParsedSubObject(Form1);
			parser.AddParsedSubObject(new LiteralControl("\r\n\t</body>\r\n</HTML>"));
		}

		private void BuildForm1()
		{
			Form1 = new System.Web.UI.HtmlControls.HtmlForm();
			Form1.ID = "Form1";
			Form1.Method = "post";

			IParserAccessor parser = Form1;
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));

			Fetch.WebControls.ModalDialog dialog = new Fetch.WebControls.ModalDialog();
			ModalDialog2 = dialog;
			dialog.ID = "ModalDialog2";
			// With Visible false, the dialog is left out of the output entirely until code sets it
			// visible.
			dialog.Visible = false;
			parser.AddParsedSubObject(dialog);
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));

			Button button = new Button();
			Button1 = button;
			button.ID = "Button1";
			// The display:none style keeps the button in the rendered page but hides it in the
			// browser, unlike the dialog.
			button.Attributes["style"] = "Z-INDEX: 101; LEFT: 16px; POSITION: absolute; TOP: 40px;display:none;";
			button.Text = " 生  成 ";
			button.Width = Unit.Pixel(96);
			parser.AddParsedSubObject(button);
		}
	}
}
