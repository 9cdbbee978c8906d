/*
 * Builds in code a hidden popup for deleting errors by sender and date range; FrameworkInitialize
 * runs the base setup before adding it.
 */
namespace ASPX.common.errormessage
{
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;            
	using Fetch.WebControls;
	using Salary.Web.Common.ErrorMessage;
	using Salary.Rule;

    /// <summary>
    /// deleteerrors 的摘要说明。
    /// </summary>
    public class deleteerrors_ascx : DeleteErrors
    {
		/// <summary>
		/// False keeps ASP.NET from binding Page_ handlers by name.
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
			ifr_DivParent = new HtmlGenericControl("iframe");
			ifr_DivParent.ID = "ifr_DivParent";
			ifr_DivParent.Attributes["style"] = "Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent";
			ifr_DivParent.Attributes["marginWidth"] = "0";
			ifr_DivParent.Attributes["marginHeight"] = "0";
			ifr_DivParent.Attributes["src"] = "about:blank";
			ifr_DivParent.Attributes["frameBorder"] = "no";
			ifr_DivParent.Attributes["noResize"] = "";
			ifr_DivParent.Attributes["width"] = "300";
			ifr_DivParent.Attributes["scrolling"] = "no";
			ifr_DivParent.Attributes["height"] = "180";

			LblTitle = new Label();
			LblTitle.ID = "LblTitle";
			LblTitle.Attributes["style"] = "Z-INDEX: 100; LEFT: 48px; POSITION: absolute; TOP: 12px; TEXT-ALIGN: center";
			LblTitle.Width = Unit.Pixel(200);
			LblTitle.CssClass = "TitleText";
			LblTitle.EnableViewState = false;
			LblTitle.Text = "根据日期删除错误信息";

			BtnOk = new TextButton();
			BtnOk.ID = "BtnOk";
			BtnOk.Attributes["style"] = "Z-INDEX: 101; LEFT: 80px; POSITION: absolute; TOP: 148px; TEXT-ALIGN: center";
			BtnOk.TabIndex = 9;
			BtnOk.Width = Unit.Pixel(60);
			BtnOk.ClientScript = "if(!window.confirm('确实要删除吗？'))return";
			((IParserAccessor)BtnOk).AddParsedSubObject(new LiteralControl("确 认"));

			BtnCancel = new TextButton();
			BtnCancel.ID = "BtnCancel";
			BtnCancel.Attributes["style"] = "Z-INDEX: 102; LEFT: 160px; POSITION: absolute; TOP: 148px; TEXT-ALIGN: center";
			BtnCancel.TabIndex = 10;
			BtnCancel.Width = Unit.Pixel(60);
			((IParserAccessor)BtnCancel).AddParsedSubObject(new LiteralControl("取 消"));

			Label2 = new Label();
			Label2.ID = "Label2";
			Label2.Attributes["style"] = "Z-INDEX: 103; LEFT: 68px; POSITION: absolute; TOP: 80px";
			Label2.CssClass = "textStyle";
			Label2.Text = "开始日期：";

			TxtBeginDate = new TextBox();
			TxtBeginDate.ID = "TxtBeginDate";
			TxtBeginDate.Attributes["style"] = "Z-INDEX: 104; LEFT: 136px; POSITION: absolute; TOP: 75px";
			TxtBeginDate.Width = Unit.Pixel(89);
			TxtBeginDate.MaxLength = 8;

			TxtEndDate = new TextBox();
			TxtEndDate.ID = "TxtEndDate";
			TxtEndDate.Attributes["style"] = "Z-INDEX: 105; LEFT: 136px; POSITION: absolute; TOP: 108px";
			TxtEndDate.Width = Unit.Pixel(89);
			TxtEndDate.MaxLength = 8;

			Label1 = new Label();
			Label1.ID = "Label1";
			Label1.Attributes["style"] = "Z-INDEX: 106; LEFT: 68px; POSITION: absolute; TOP: 112px";
			Label1.CssClass = "textStyle";
			Label1.Text = "结束日期：";

			Label3 = new Label();
			Label3.ID = "Label3";
			Label3.Attributes["style"] = "Z-INDEX: 107; LEFT: 80px; POSITION: absolute; TOP: 48px";
			Label3.CssClass = "textStyle";
			Label3.Text = "发送者：";

			ddlLogon = new DropDownList();
			ddlLogon.ID = "ddlLogon";
			ddlLogon.Attributes["style"] = "Z-INDEX: 108; LEFT: 136px; POSITION: absolute; TOP: 44px";
			ddlLogon.Width = Unit.Pixel(89);

			PnlMain = new Panel();
			PnlMain.ID = "PnlMain";
			PnlMain.Attributes["style"] = "DISPLAY: block; FONT-SIZE: 10pt; Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparent";
			PnlMain.Width = Unit.Pixel(300);
			PnlMain.Height = Unit.Pixel(180);
			PnlMain.Controls.Add(new LiteralControl("\r\n\t\t\t\t<DIV class=\"PopWin\" style=\"WIDTH: 100%; POSITION: relative; HEIGHT: 100%\" MS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t"));
			PnlMain.Controls.Add(LblTitle);
			PnlMain.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
			PnlMain.Controls.Add(BtnOk);
			PnlMain.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
			PnlMain.Controls.Add(BtnCancel);
			PnlMain.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
			PnlMain.Controls.Add(Label2);
			PnlMain.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
			PnlMain.Controls.Add(TxtBeginDate);
			PnlMain.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
			PnlMain.Controls.Add(TxtEndDate);
			PnlMain.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
			PnlMain.Controls.Add(Label1);
			PnlMain.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
			PnlMain.Controls.Add(Label3);
			PnlMain.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
			PnlMain.Controls.Add(ddlLogon);

			Controls.Add(new LiteralControl("\r\n<LINK href=\"../../css/Common.css\" rel=\"STYLESHEET\">\r\n<LINK href=\"../../css/button.css\" rel=\"stylesheet\">\r\n<table style=\"Z-INDEX: 1000; LEFT: 0px; WIDTH: 100%; POSITION: absolute; TOP: 0px; HEIGHT: 100%\"\r\n\theight=\"100%\" width=\"100%\">\r\n\t<tr>\r\n\t\t<td>"));
			Controls.Add(ifr_DivParent);
			Controls.Add(new LiteralControl("\r\n\t\t\t"));
			Controls.Add(PnlMain);
			Controls.Add(new LiteralControl("</td>\r\n\t</tr>\r\n</table>\r\n"));
		}
		#endregion
	}
}
