/*
 * Builds in code the page that shows one error's sender, date and text in a multiline box inside a
 * posted form, with a plain button that closes the window.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Web.Common.ErrorMessage;
using Salary.Rule;


namespace ASPX.common.errormessage
{
	/// <summary>
	/// errorshow 的摘要说明。
	/// </summary>
	public class errorshow_aspx : ErrorShow, IRequiresSessionState
	{
		protected HtmlForm Form1;

		/// <summary>
		/// Page_ handlers are not bound by name.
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
			Label1 = new Label();
			Label1.ID = "Label1";
			Label1.Text = "发送者：";

			LblLoginName = new Label();
			LblLoginName.ID = "LblLoginName";

			Label2 = new Label();
			Label2.ID = "Label2";
			Label2.Text = "发送日期：";

			LblHappenDate = new Label();
			LblHappenDate.ID = "LblHappenDate";

			TxtErrorMessage = new TextBox();
			TxtErrorMessage.ID = "TxtErrorMessage";
			TxtErrorMessage.Width = Unit.Pixel(538);
			TxtErrorMessage.TextMode = TextBoxMode.MultiLine;
			TxtErrorMessage.Rows = 18;
			TxtErrorMessage.Height = Unit.Pixel(292);

			Form1 = new HtmlForm();
			Form1.ID = "Form1";
			Form1.Method = "post";
			Form1.Controls.Add(Label1);
			Form1.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t"));
			Form1.Controls.Add(LblLoginName);
			Form1.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t\t<td class=\"TextStyle\">\r\n\t\t\t\t\t\t"));
			Form1.Controls.Add(Label2);
			Form1.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t"));
			Form1.Controls.Add(LblHappenDate);
			Form1.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr height=\"82%\" >\r\n\t\t\t\t\t<td colspan=\"2\" align=\"center\" valign=\"top\" class=\"TextStyle\"  Height=\"100%\">\r\n\t\t\t\t\t\t"));
			Form1.Controls.Add(TxtErrorMessage);
			Form1.Controls.Add(new LiteralControl("</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr height=\"8%\">\r\n\t\t\t\t\t<td align=\"center\" colspan=\"2\" valign=\"middle\" class=\"TextStyle\"><INPUT type=\"button\" value=\"关 闭\" onclick=\"window.close()\">\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t"));

			Controls.Add(Form1);
			Controls.Add(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}
		#endregion
	}
}
