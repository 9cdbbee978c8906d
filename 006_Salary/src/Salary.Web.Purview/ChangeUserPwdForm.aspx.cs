/*
 * Lets a logged-in user change their password. Page_Load takes the current Logon from session
 * state. The OK handler checks the new entry, verifies the old password, changes it, and schedules
 * a redirect to the application root. It then logs in again with the new password and puts the
 * fresh Logon back into the session.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.HtmlControls;
using Salary.Login;
using Salary.Common.Context;
using Fetch.Common;

namespace Salary.Web.Purview
{
	/// <summary>
	/// ChangeUserPwdForm 。
	/// </summary>
	public class ChangeUserPwdForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TxtPwd;
		protected System.Web.UI.WebControls.TextBox TxtNewPwd;
		protected System.Web.UI.WebControls.TextBox TxtConfirmPwd;
		private Logon logon;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected Fetch.WebControls.TextButton BtnOk;
		private WebCommonDialog Dialog;
	
		#region Web Form Designer generated code
		/// <summary>
		/// OnInit。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN : This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();

			base.OnInit(e);
		}
		/// <summary>
		/// !Designer支持所需的方法 - 不要使用代码编辑器修改
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
			this.Load += new EventHandler(Page_Load);
		}
		#endregion

		private void Page_Load(object sender, EventArgs e)
		{
			// Read on every request; when no one is logged in, logon is null.
			if ( Session["Logon"] != null )
				logon=(Logon)Session["Logon"];	
			else
				logon = null;
		}
		private void BtnReset_Click(object sender, EventArgs e)
		{ 
			TxtConfirmPwd.Text="";
			TxtNewPwd.Text="";
			TxtPwd.Text="";
		}

		/// <summary>
		/// The checks run in order (confirm matches, allowed characters, old password, change), and
		/// the first one that fails shows a message and stops. All three inputs are trimmed, so
		/// leading and trailing spaces are never part of the password.
		/// </summary>
		private void BtnOk_Click(object sender, EventArgs e)
		{  
			Dialog = new WebCommonDialog(this);
			WebSystemContext context = new WebSystemContext(this);
			String oldPwd = TxtPwd.Text.Trim();
			String newPwd = TxtNewPwd.Text.Trim();	
			String confirmPwd = TxtConfirmPwd.Text.Trim();
					
			if ( newPwd != confirmPwd)
			{				
				Dialog.ShowMessage("新密码与确认密码不同！");
				return;
			}
			if (PowerTools.ContainBadChar(newPwd))
			{
				Dialog.ShowMessage("修改失败，新密码中请不要包含以下字符： @@ + ' -- % ^ & ? ( ) < > [ ] { } / \\ ; : \" \"\"  ，请修改后重试！");
				return ;
			}
			if (!LoginManager.CheckPasswordInLogon( logon, oldPwd))
			{
				Dialog.ShowMessage("密码输入错误！");
				return;
			}
			
			if( !LoginManager.ChangePassword(logon, newPwd))
			{
				Dialog.ShowMessage("密码更新失败！");
				return;
			}
			
			Dialog.ShowMessage("密码更新成功！");
			Dialog.WaitObject = "document.body";
			// Redirects to the application root: an ApplicationPath of "/Salary" gives "/Salary/",
			// and "/" gives "/".
			this.Page.RegisterStartupScript("ToDefault","<script>document.location.href='"+Request.ApplicationPath.TrimEnd('/')+"/'</script>");
			
			// Logs in again with the new password; if that fails, the session keeps the earlier
			// Logon object.
			logon = LoginManager.login(logon.LoginName, newPwd);
			
			if (logon != null && logon.Vertifyed == true)
			{
				Session.Add("Logon", logon);				 
			}
		}
	}
}
