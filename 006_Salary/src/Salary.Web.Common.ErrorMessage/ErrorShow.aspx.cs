/*
 * Shows the display name, date and text of one error message, looked up by the errorid query value
 * that the error list page puts in its dialog URL.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;
using Salary.Common.ErrorMessage;
namespace Salary.Web.Common.ErrorMessage
{
	/// <summary>
	/// ErrorShow 的摘要说明。
	/// </summary>
	public class ErrorShow : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label LblLoginName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label LblHappenDate;
		protected System.Web.UI.WebControls.TextBox TxtErrorMessage;
		protected System.Web.UI.WebControls.Label Label1;
		private Salary.Common.ErrorMessage.ErrorMessage Em;
		private void Page_Load(object sender, System.EventArgs e)
		{
			Salary.Common.Context.WebContext context=new WebContext(this.Page);
			string errorIdStr=this.Page.Request.QueryString["errorid"];
			// A missing or empty errorid leaves Em null, and BindData then returns without filling
			// any control; a non-numeric value makes long.Parse throw.
			if(errorIdStr!=null && errorIdStr!="")
			{
				long errorGuid=long.Parse(errorIdStr);
				this.Em=ErrorMessageDataAccess.ErrorById(errorGuid,context);
			}
			this.BindData(Em);
		}


		public void BindData(Salary.Common.ErrorMessage.ErrorMessage em)
		{
			if(em==null)
				return;
			this.LblLoginName.Text=em.ShowName;
			// ToShortDateString drops the time of day and formats by the current culture.
			this.LblHappenDate.Text=em.Date.ToShortDateString();
			this.TxtErrorMessage.Text=em.Message;
	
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
