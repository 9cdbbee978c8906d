/*
 * Stamps the session entry "K" with the server's current time on every load of this page; OnInit
 * runs InitializeComponent, which attaches Page_Load to the Load event, so the stamp depends on
 * that wiring.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Resources;
using Fetch.DatabaseAccess;
using Fetch.WebControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Rule;
using Salary.Purview;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.UIP;
using System.Data.SqlClient;
using Salary.DataAccess;
using Salary.DataModi;
using Salary.Login;
using Fetch.Report;
using Ajax;
using Jordao.MasterPages;
using Fetch.Common;
using System.Data.OleDb;
using System.Security.Cryptography;
using Salary.Web.DataConfig;

namespace Salary.Web
{
	/// <summary>
	/// summary of ReConnect。
	/// </summary>
	[NotMastered()]
	public class ReConnect : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Overwrites any earlier value, so "K" holds the time of the latest request;
			// DateTime.Now is local server time, not UTC.
			Session["K"] = DateTime.Now;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// Page_Load is already attached here, well before the Load event fires later in the
			// page lifecycle.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
