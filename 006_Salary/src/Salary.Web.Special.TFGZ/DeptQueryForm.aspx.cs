/*
 * Offers five choice buttons. Each click only reports a fixed result code (ZZNO, LTXNO, ZZYES,
 * LTXYES or Cancel) through Report from WebViewBase. The page reads no input and keeps no state of
 * its own.
 */
namespace Salary.Web.Special.TFGZ
{
	using System;
	using Fetch.Common;
	using Fetch.DatabaseAccess;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Salary.UIP;


	public class DeptQueryForm : WebViewBase
	{

		#region Web 窗体设计器生成的代码
		protected System.Web.UI.WebControls.Button BtnZZYes;
		protected System.Web.UI.WebControls.Button BtnLTXNo;
		protected System.Web.UI.WebControls.Button BtnLTXYes;
		protected System.Web.UI.WebControls.Button BtnCancel;
		protected System.Web.UI.WebControls.Button BtnZZNo;
		protected System.Web.UI.WebControls.Label Label1;


		override protected void OnInit(EventArgs e)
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
			this.BtnZZNo.Click += new System.EventHandler(this.BtnZZNo_Click);
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			this.BtnLTXYes.Click += new System.EventHandler(this.BtnLTXYes_Click);
			this.BtnLTXNo.Click += new System.EventHandler(this.BtnLTXNo_Click);
			this.BtnZZYes.Click += new System.EventHandler(this.BtnZZYes_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		string LocalKey = "1bf0aa69-d06f-440f-a53f-3cd6c3826514";

		/// <summary>
		/// Nothing is loaded here; the buttons alone drive the page.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		private void BtnZZNo_Click(object sender, System.EventArgs e)
		{
			base.Report("ZZNO");
		}

		private void BtnLTXNo_Click(object sender, System.EventArgs e)
		{
			base.Report("LTXNO");		
		}

		private void BtnZZYes_Click(object sender, System.EventArgs e)
		{
			base.Report("ZZYES");	
		}

		private void BtnLTXYes_Click(object sender, System.EventArgs e)
		{
			base.Report("LTXYES");	
		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			base.Report("Cancel");	
		}
	}
}
