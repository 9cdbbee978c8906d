/*
 * Builds in code a tree page whose popup menu has six items; each writes a command word into
 * TvEtype_Command and submits Form1, and two hidden inputs travel with the post.
 */
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.WebControls.WebMenu;
using Salary.Web.Common.Etype;
using Salary.Rule;


namespace ASPX.common.etype
{
	/// <summary>
	/// etypeselect 的摘要说明。
	/// </summary>
	public class etypeselect_aspx : EtypeSelect, IRequiresSessionState
	{
		protected HtmlForm Form1;

		/// <summary>
		/// Events are not bound by handler name.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get { return false; }
		}

		#region Web 窗体设计器生成的代码
		override protected void FrameworkInitialize()
		{
			base.FrameworkInitialize();
			InitializeComponent();
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			return_etype_string = new HtmlInputHidden();
			return_etype_string.ID = "return_etype_string";
			return_etype_string.Name = "return_etype_string";

			SaveError = new HtmlInputHidden();
			SaveError.ID = "SaveError";
			SaveError.Name = "SaveError";

			WebMenuItemAddAll = new WebMenuItem();
			WebMenuItemAddAll.ID = "WebMenuItemAddAll";
			WebMenuItemAddAll.Text = "选择本类及子类";
			WebMenuItemAddAll.ClientScript = "TvEtype_Command.value='AddAll';Form1.submit();";

			WebmenuitemAdd = new WebMenuItem();
			WebmenuitemAdd.ID = "WebmenuitemAdd";
			WebmenuitemAdd.Text = "选择本类";
			WebmenuitemAdd.ClientScript = "TvEtype_Command.value='AddSelf';Form1.submit();";

			WebmenuitemRmAll = new WebMenuItem();
			WebmenuitemRmAll.ID = "WebmenuitemRmAll";
			WebmenuitemRmAll.Text = "不选本类及子类";
			WebmenuitemRmAll.ClientScript = "TvEtype_Command.value='RmAll';Form1.submit();";

			WebmenuitemRm = new WebMenuItem();
			WebmenuitemRm.ID = "WebmenuitemRm";
			WebmenuitemRm.Text = "不选本类";
			WebmenuitemRm.ClientScript = "TvEtype_Command.value='RmSelf';Form1.submit();";

			Webmenuitem1 = new WebMenuItem();
			Webmenuitem1.ID = "Webmenuitem1";
			Webmenuitem1.Text = "清除本类状态";
			Webmenuitem1.ClientScript = "TvEtype_Command.value='Clear';Form1.submit();";

			Webmenuitem2 = new WebMenuItem();
			Webmenuitem2.ID = "Webmenuitem2";
			Webmenuitem2.Text = "清除本类及子类状态";
			Webmenuitem2.ClientScript = "TvEtype_Command.value='ClearAll';Form1.submit();";

			PopMenu = new WebMenu();
			PopMenu.ID = "PopMenu";
			PopMenu.Width = Unit.Pixel(180);
			PopMenu.CssVisible = false;
			PopMenu.CssFile = "/css/c1menus_OfficeXP.css";
			PopMenu.ZIndex = 800;
			PopMenu.Visible = true;
			PopMenu.Top = "0";
			PopMenu.Left = "0";
			IParserAccessor menu = PopMenu;
			menu.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
			menu.AddParsedSubObject(WebMenuItemAddAll);
			menu.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
			menu.AddParsedSubObject(WebmenuitemAdd);
			menu.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
			menu.AddParsedSubObject(WebmenuitemRmAll);
			menu.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
			menu.AddParsedSubObject(WebmenuitemRm);
			menu.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
			menu.AddParsedSubObject(Webmenuitem1);
			menu.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t"));
			menu.AddParsedSubObject(Webmenuitem2);
			menu.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));

			TvEtype = new Fetch.WebControls.TreeView();
			TvEtype.ID = "TvEtype";
			TvEtype.Attributes["style"] = "Z-INDEX:101;LEFT:0px;OVERFLOW:auto;POSITION:absolute;TOP:0px";
			TvEtype.LeftStep = 20;
			TvEtype.BeginLeft = 1;
			TvEtype.Width = Unit.Pixel(439);
			TvEtype.Height = Unit.Pixel(418);
			TvEtype.BorderColor = Color.Red;
			IParserAccessor tree = TvEtype;
			tree.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
			tree.AddParsedSubObject(PopMenu);
			tree.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));

			Form1 = new HtmlForm();
			Form1.ID = "Form1";
			Form1.Method = "post";
			Form1.Controls.Add(new LiteralControl("\r\n\t\t\t"));
			Form1.Controls.Add(return_etype_string);
			Form1.Controls.Add(new LiteralControl("\r\n\t\t\t"));
			Form1.Controls.Add(SaveError);
			Form1.Controls.Add(new LiteralControl("\r\n\t\t\t"));
			Form1.Controls.Add(TvEtype);
			Form1.Controls.Add(new LiteralControl("\r\n\t\t"));

			Controls.Add(Form1);
			Controls.Add(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}
		#endregion
	}
}
