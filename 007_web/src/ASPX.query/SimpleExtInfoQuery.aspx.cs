/*
 * Builds this query page's control tree in code rather than from markup. FrameworkInitialize runs
 * the base setup and then BuildControlTree, which asks BuildForm1 for the post form and appends
 * closing markup after it. BuildForm1 interleaves literal HTML layout fragments with server
 * controls, and the order of its AddParsedSubObject calls is the order they render. Each Build
 * method stores its new control in the matching inherited field before the control is added, so
 * base-class code reaches the same instance that renders.
 */
namespace ASPX.query
{
	using System.Drawing;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// 基本信息查询定义
	/// </summary>
	public class simpleextinfoquery_aspx : Salary.Web.Query.SimpleExtInfoQuery, IRequiresSessionState
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		/// <summary>
		/// Returning false stops the page from binding handlers such as Page_Load by method name,
		/// so events must be wired explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		protected override void FrameworkInitialize()
		{
			base.FrameworkInitialize();
			// The tree is built right after base initialization, so the controls exist before any
			// later page event runs.
			BuildControlTree(this);
		}

		private void BuildControlTree(Control container)
		{
			IParserAccessor parser = container;
			BuildForm1();
			parser.AddParsedSubObject(Form1);
			parser.AddParsedSubObject(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}

		private void BuildForm1()
		{
			Form1 = new System.Web.UI.HtmlControls.HtmlForm();
			Form1.ID = "Form1";
			Form1.Method = "post";

			IParserAccessor parser = Form1;
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t<table style=\"Z-INDEX: 110\" height=\"100%\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\"\r\n\t\t\t\tbgColor=\"#f0f0f4\" border=\"0\">\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td valign=top>\r\n\t\t\t\t\t\t<span style=\"width:120px;height:100%\">\r\n\t\t\t\t\t\t"));

			ASPX.common.runtime.runtimeinfomodule_ascx module = new ASPX.common.runtime.runtimeinfomodule_ascx();
			RuntimeInfoModule1 = module;
			// A user control created with new has to be initialized against its page before it
			// joins the tree.
			module.InitializeAsUserControl(this.Page);
			module.ID = "RuntimeInfoModule1";
			parser.AddParsedSubObject(module);

			// Each Build call has to come before the add that follows it, because the add reads
			// the field that the Build call sets.
			BuildDDLExts();
			parser.AddParsedSubObject(DDLExts);
			parser.AddParsedSubObject(new LiteralControl("</span><span style=\"WIDTH: 100%; POSITION: relative; HEIGHT: 30px\" MS_POSITIONING=\"GridLayout\">"));

			BuildDropDownList2();
			parser.AddParsedSubObject(DropDownList2);
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));

			BuildLabel2();
			parser.AddParsedSubObject(Label2);
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t</span>\r\n\t\t\t\t\t"));

			BuildTextButton1();
			parser.AddParsedSubObject(TextButton1);
			parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t<div style=\"PADDING-RIGHT: 50px; DISPLAY: inline; PADDING-LEFT: 50px; PADDING-BOTTOM: 10px; MARGIN: 10px 50px; PADDING-TOP: 10px; POSITION: relative\"\r\n\t\t\t\t\tMS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t"));

			BuildTable2();
			parser.AddParsedSubObject(Table2);
			parser.AddParsedSubObject(new LiteralControl("</div>\r\n\t\t\t</div>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));
		}

		private void BuildDDLExts()
		{
			DropDownList list = new DropDownList();
			DDLExts = list;
			list.ID = "DDLExts";
			list.Height = Unit.Pixel(36);
			// Changing the selection posts the form back at once instead of waiting for the query
			// button.
			list.AutoPostBack = true;
			list.Width = Unit.Pixel(332);
		}

		private void BuildDropDownList2()
		{
			DropDownList list = new DropDownList();
			DropDownList2 = list;
			list.ID = "DropDownList2";
			list.Attributes["style"] = "Z-INDEX: 102; LEFT: 70px; POSITION: relative; TOP: 9px";
			// Each value pairs a keyword with a count, for example "top:3". The displayed text is
			// separate from the value.
			list.Items.Add(new ListItem("全部", "all"));
			list.Items.Add(new ListItem("最近(后)一条", "last:1"));
			list.Items.Add(new ListItem("最早一条", "first:1"));
			list.Items.Add(new ListItem("最近(后)三条", "top:3"));
			list.Items.Add(new ListItem("最早三条", "bottom:3"));
			list.Items.Add(new ListItem("最近(后)第三条", "last:3"));
			list.Items.Add(new ListItem("最早第三条", "first:3"));
		}

		private void BuildLabel2()
		{
			System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
			Label2 = label;
			label.ID = "Label2";
			label.Attributes["style"] = "Z-INDEX: 100; LEFT: 2px; POSITION: absolute; TOP: 14px";
			label.Height = Unit.Pixel(10);
			label.Width = Unit.Pixel(71);
			// View state is not needed here, because the text is reassigned every time the tree is
			// built.
			label.EnableViewState = false;
			label.Text = "信息范围：";
		}

		private void BuildTextButton1()
		{
			Fetch.WebControls.ImageTextButton button = new Fetch.WebControls.ImageTextButton();
			TextButton1 = button;
			button.ID = "TextButton1";
			// The path is rooted, so the image resolves from the site root whatever folder the
			// page sits in.
			button.ImageUrl = "/images/run.png";
			button.CssClass = "btnImgInPage";
			button.Attributes["style"] = "Z-INDEX: 102; LEFT: 550px; POSITION: relative; TOP: 0px";
			button.Text = "查询";
			button.BackColor = Color.WhiteSmoke;
		}

		private void BuildTable2()
		{
			Table table = new Table();
			Table2 = table;
			table.ID = "Table2";
			table.Attributes["style"] = "PADDING-LEFT: 50px;Z-INDEX: 101";
			table.CssClass = "TableStyle";
			table.Width = Unit.Pixel(600);
		}
	}
}
