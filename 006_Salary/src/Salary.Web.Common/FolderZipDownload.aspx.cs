/*
 * Zips a stored folder and hands the archive to FileDownload.aspx. On the first request it takes
 * the folder path and optional download name through the page indexer and builds the archive in
 * the user's Temp resource folder. It stores the archive's FileInfo in Session["FileInfo"], the
 * no-key entry FileDownload reads, and registers a script that opens the download page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.IO;

using Salary.UIP;
using Salary;

using Salary.Common.Context;
using Fetch.Common;

namespace Salary.Web.Common
{
	/// <summary>
	/// Export 的摘要说明
	/// </summary>
	public class FolderZipDownload : WebViewBase
	{
		protected System.Web.UI.HtmlControls.HtmlAnchor a;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
				btnSend_Click(sender, e);
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{    
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnSend_Click(object sender, System.EventArgs e)
		{
			WebContext context=new WebContext(this.Page);

			object obj = this["DownloadFolderPath"];
			if (obj == null)
			{
				return;
			}
			string strPath = (string)obj;
			
			obj = this["DownloadName"];

			string downloadName = (obj == null) ? "OutPut.Zip" : (string)obj;

			ZipFile zipFile = new ZipFile();

			// 用压缩类压缩
			string tempPath = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName(context.Logon.LoginName,@"Temp\"+downloadName);
			// The name defaults to OutPut.Zip; one not ending in .zip in any case gets .Zip
			// appended, e.g. Report becomes Report.Zip.
			if (!tempPath.ToLower().EndsWith(".zip"))
			{
				tempPath += ".Zip";
			}

			zipFile.Zipname = tempPath;
			zipFile.AddFolder( strPath );
			zipFile.Run();

			// 用客户端脚本进行下载操作
			this.Session["FileInfo"] = new FileInfo(tempPath);
			// 下载的动作完成之后要通知客户端清除数据
			this.RegisterStartupScript("zzz","<script>window.open('FileDownload.aspx');</script>");
			// Reports Success through the client-side form of Report.
			base.ReportFromClient("Success");
		}
	}
}
