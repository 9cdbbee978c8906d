/*
 * Shows a message taken from the Message query-string value and lets the user answer it. Each of
 * the two buttons passes a fixed answer string, "Yes" or "No", to Report from the WebViewBase base
 * class.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;


using Fetch.Common;

using Salary.UIP;

namespace Salary.Web.Common
{
	/// <summary>
	///		YesNoPage 中可用的摘要说明。
	/// </summary>
	public class YesNoPage : Salary.UIP.WebViewBase
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Filled only on the first request; on postbacks the label keeps its text through view
			// state.
			if (!Page.IsPostBack)
			{
				// Encoding stops markup in the query string from being rendered as HTML. A missing
				// Message leaves the label empty.
				Label1.Text = HttpUtility.HtmlEncode(this.Request.QueryString["Message"]);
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Button1 answers "Yes" and Button2 answers "No".
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			Report("Yes");
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Report("No");
		}
	}
}
