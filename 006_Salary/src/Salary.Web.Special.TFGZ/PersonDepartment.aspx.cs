/*
 * Shows the HTML-encoded Message query-string value in Label1 on the first load. Each of the three
 * buttons calls the inherited Report method with a fixed string: Etype1, Etype2 or Finish.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.UIP;
using Fetch.Common;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// PersonDepartment 的摘要说明。
	/// </summary>
	public class PersonDepartment : WebViewBase
	{
		#region 窗体设计器生成的代码
		protected Button Button1;
		protected Button Button3;
		protected Button Button2;
		protected Label Label1;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!Page.IsPostBack)
			{
				Label1.Text=HttpUtility.HtmlEncode(Request.QueryString["Message"]);
			}
		}
		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{   
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button3.Click+=new EventHandler(Button3_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, EventArgs e)
		{
			this.Report("Etype1");			
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			this.Report("Etype2");	
			// Only the Etype2 button sets ReportChoseMode, and it does so after Report returns.
			this.Session["ReportChoseMode"]="Department";				
		}

		private void Button3_Click(object sender, EventArgs e)
		{
			this.Report("Finish");
		}
	}
}
