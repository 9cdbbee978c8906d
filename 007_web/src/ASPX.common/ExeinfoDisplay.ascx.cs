/*
 * Builds a page in code: a post form whose two-row table holds a show button and a hidden next
 * button in the first row. The second row holds a scrolling panel around a hidden Xml control. The
 * controls are kept in fields inherited from ExeinfoDisplay.
 */
namespace ASPX.common
{
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Salary.Web.Common;

	public class exeinfodisplay_aspx : ExeinfoDisplay, IRequiresSessionState
	{
		protected HtmlForm Form1;

		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		protected override void FrameworkInitialize()
		{
			base.FrameworkInitialize();
			Controls.Add(new LiteralControl("<HTML>\r\n\t<body>\r\n\t\t"));
			Controls.Add(BuildForm());
			Controls.Add(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}

		private Control BuildForm()
		{
			HtmlForm form = new HtmlForm();
			Form1 = form;
			form.ID = "Form1";
			form.Method = "post";

			form.Controls.Add(new LiteralControl("\r\n\t\t\t<TABLE>\r\n\t\t\t\t<TR>\r\n\t\t\t\t\t<TD>"));

			Fetch.WebControls.TextButton show = new Fetch.WebControls.TextButton();
			BtnShow = show;
			show.ID = "BtnShow";
			show.Text = "显示执行信息";
			form.Controls.Add(show);

			form.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t"));

			Fetch.WebControls.TextButton next = new Fetch.WebControls.TextButton();
			Textbutton2 = next;
			next.ID = "Textbutton2";
			// The next button starts hidden and renders nothing until something sets Visible to
			// true.
			next.Visible = false;
			next.Text = "下一步";
			form.Controls.Add(next);

			form.Controls.Add(new LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<TR>\r\n\t\t\t\t\t<TD class=\"TextStyle\">"));
			form.Controls.Add(BuildInfoPanel());
			form.Controls.Add(new LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t</TABLE>\r\n\t\t"));
			return form;
		}

		#region 执行信息 -------------------------------
		private Control BuildInfoPanel()
		{
			Panel panel = new Panel();
			Panel1 = panel;
			panel.ID = "Panel1";
			// OVERFLOW:auto lets long transformed output scroll inside the full-size panel.
			panel.Attributes.Add("style", "Z-INDEX:102; OVERFLOW:auto");
			panel.Height = Unit.Percentage(100);
			panel.Width = Unit.Percentage(100);

			Xml info = new Xml();
			Xml1 = info;
			info.ID = "Xml1";
			// With view state off and Visible false, the Xml content must be supplied again on
			// every request that shows it.
			info.EnableViewState = false;
			info.Visible = false;
			// A relative file name, resolved from the page's own directory.
			info.TransformSource = "ExeinfoDisplayHtml.xslt";
			panel.Controls.Add(info);

			return panel;
		}
		#endregion
	}
}
