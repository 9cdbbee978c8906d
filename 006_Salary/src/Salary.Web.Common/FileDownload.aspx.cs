/*
 * Streams a file named in session state to the browser as an attachment. Another page stores a
 * FileInfo in the session under "FileInfo" plus the optional key query value; OnPreRender writes
 * that file whole and ends the request, and shows a message if anything fails, including a missing
 * session entry, which leaves fi null.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

using Fetch.Common;

using Salary;

namespace Salary.Web.Common
{
	/// <summary>
	/// Download 的摘要说明。
	/// </summary>
	[Jordao.MasterPages.NotMastered]
    public class FileDownload: System.Web.UI.Page
	{
		private string Directory;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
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

		protected override void OnPreRender(EventArgs e)
		{
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
			WebCommonDialog wcd = new WebCommonDialog(this.Page);
			FileInfo fi;
			long sPostion = 0;
			try
			{
                string key = Request.QueryString["key"];
                // Key "a" reads Session["FileInfoa"]; no key reads Session["FileInfo"], the entry
                // FolderZipDownload sets.
                if (key == null) { key = ""; }


                fi = (FileInfo)(Session["FileInfo"+key]);
				Directory = fi.DirectoryName.ToString() + "\\" + fi.Name;
				long iTotalLength = fi.Length;  

				string strFileName = fi.Name;

				// A non-empty FileName query value replaces the file's own name as the download
				// name, which is UTF-8 URL-encoded in the header.
				if (Request.QueryString["FileName"]!=null && Request.QueryString["FileName"]!="")
				{
					strFileName = Request.QueryString["FileName"];
				}

				Response.AddHeader("content-disposition", "attachment;filename="+ System.Web.HttpUtility.UrlEncode(strFileName, System.Text.Encoding.UTF8));
				Session.CodePage=936; 
				Response.Charset="gbk";
				Response.Expires=0;						//清缓存
				Response.Buffer = true;					//看来在.NET下这条必须设为真
				Response.Clear();
				Response.ContentType="application/*";
				// Offset 0 and the full length send the whole file; CompleteRequest then tells
				// ASP.NET to skip the remaining pipeline events.
				Response.WriteFile(Directory,sPostion,iTotalLength);
				Response.Flush();
				HttpContext.Current.ApplicationInstance.CompleteRequest();
			}
			catch(Exception)
			{
                wcd.ShowMessage("找不到存放文件的路径");
			}

			base.OnPreRender(e);
		}

	}
}
