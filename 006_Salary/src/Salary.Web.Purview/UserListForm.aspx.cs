/*
 * Lists every login returned by the session user's login class in a grid and handles the grid's
 * row commands. Select opens UserManagerForm.aspx with the row's login name as User_Name, Delete
 * removes that login and rebinds the grid, and the toolbar button opens the same form with no
 * user.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Field;
using Fetch.Common;
using Salary.Purview;
using Salary.Login;
using Salary.UIP;

namespace Salary.Web.Purview
{
	public class UserListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgUsers;
		protected Fetch.WebControls.TextButton TextButton3;
		Salary.Login.Logon logon;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			logon = Session["Logon"] as Salary.Login.Logon;
			// Only the first request binds; on postback the grid's rows come back from view state,
			// so ItemCommand can still find each row's controls.
			if(!Page.IsPostBack)
			{
				Salary.Login.Logon[] l = logon.LoginClass.ListLogon();
				dgUsers.DataSource = l;
				dgUsers.DataBind();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.dgUsers.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgUsers_ItemCommand);
			this.TextButton3.Click += new System.EventHandler(this.TextButton3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void TextButton3_Click(object sender, System.EventArgs e)
		{
			//导航到UserManagerForm
			Response.Redirect("UserManagerForm.aspx",true);
		}

		private void dgUsers_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The login name comes from the row's TxtBtnName control, so every grid row template
			// must contain that control.
			Fetch.WebControls.TextButton  TxtBtnName = (Fetch.WebControls.TextButton)e.Item.FindControl("TxtBtnName") ;
			String strLogonName = TxtBtnName.Text;
			switch(e.CommandName)
			{
				case "Select":
					//跳转到UserManagerForm.aspx
					Response.Redirect("UserManagerForm.aspx?User_Name="+strLogonName, true);
					break;
                case "Delete":
					//删除该用户
					ILogin Login = logon.LoginClass;
					Logon _Logon = Login.GetLogon(strLogonName);
					Login.RemoveLogon(_Logon);

					// Rebinding from a fresh list makes the removed login disappear in this
					// response.
					Logon[] tmp = Login.ListLogon();
					dgUsers.DataSource = tmp;
					dgUsers.DataBind();
					break;
				default:
					break;
			}
		}
	}
}
