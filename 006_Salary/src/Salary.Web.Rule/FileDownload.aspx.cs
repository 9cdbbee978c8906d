/*
 * Streams a file to the browser as an attachment, using a FileInfo that another page placed in
 * session under "FileInfo". All the work is done in OnPreRender. The entry is removed as soon as
 * it is read, so each handoff serves one download, and any failure shows a message dialog instead.
 */
namespace Salary.Web.Rule
{

    using System;
    using Jordao.MasterPages;
    using System.IO;
    using System.Web;
    using System.Text;
    using Fetch.Common;
    
	[NotMastered]
    public class FileDownload : System.Web.UI.Page
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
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

        override protected void OnPreRender(EventArgs e)
		{
			FileInfo fi;
			WebCommonDialog Dialog = new WebCommonDialog(Page);
            long start = 0;
			string filename;
			long count;
			try
			{
				// With no session entry, fi is null, so building the path throws into the catch
				// below.
				fi = (FileInfo)Session["FileInfo"];
				Session.Remove("FileInfo");
				filename = fi.DirectoryName.ToString() + "\\" + fi.Name;
				count = fi.Length;
				// The name is URL-encoded as UTF-8 so that names with non-ASCII characters survive
				// in the header.
				Response.AddHeader("content-disposition", "attachment;filename=" 
					+ HttpUtility.UrlEncode(fi.Name.Trim(), Encoding.UTF8));//获取Unicode格式
				Session.CodePage = 936;//修改本地编码
				Response.Charset = "gbk";
				Response.Expires = 0;
				Response.Buffer = true;
				Response.Clear();
				Response.ContentType = "application/*";
				Response.WriteFile(filename,start,count);
			}
			catch
			{
				Dialog.ShowMessage("找不到存放文件的路径");
			}
			base.OnPreRender (e);
		}
	}
}
