/*
 * Error page in the view framework that shows the exception stored under the view's "Exception"
 * key, formatted by ApplicationLog. Retry and Cancel report those outcomes through Report, while
 * Send files the text as an error message tied to the logged-on user.
 */
namespace Salary.Web.Common
{
	using System;
	using Fetch.Common;
	using System.Web;
	using Salary.UIP;
	using Salary.Common.ErrorMessage;
	using Salary.Common.Context;
	using Salary.Login;
	
	/// <summary>
	/// ExceptionDisplay 的摘要说明。
	/// </summary>
	public class ExceptionDisplay : WebViewBase 
	{
		protected System.Web.UI.WebControls.TextBox TxtError;
		protected Fetch.WebControls.TextButton BtnSend;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected Fetch.WebControls.TextButton BtnRetry;

		private string ErrorTitle=null;

		private void Page_Load(object sender, System.EventArgs e)
		{
			object o=this["Exception"];
			// Without a stored exception the text box keeps its markup content.
			if(o==null)
				return;
			System.Exception exception=(System.Exception)o;
			TxtError.Text=Salary.SystemFramework.ApplicationLog.FormatException(exception,"");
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
			this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			this.BtnRetry.Click += new System.EventHandler(this.BtnRetry_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion


		private void BtnRetry_Click(object sender, System.EventArgs e)
		{
			this.Report("Retry");
		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			this.Report("Cancel");
		}

		private void BtnSend_Click(object sender, System.EventArgs e)
		{
			// The message takes the text box's current, possibly edited, text and the Logon from
			// session; afterwards Send and Retry are disabled and the box shows a sent notice.
			Salary.Common.ErrorMessage.ErrorMessage message=new Salary.Common.ErrorMessage.ErrorMessage(this.ErrorTitle,this.TxtError.Text,(Logon)this.Session["Logon"]);
			ErrorMessageDataAccess.AddError(message,new WebContext(this));
			BtnSend.Enabled=false;
			BtnRetry.Enabled=false;
			TxtError.Text="错误信息已经发送了给管理员, ";
		}
	}
}
