/*
 * Searches files under the application file directory by part of their name and shows them in a
 * paged grid. The search button returns to the first page and binds. Paging binds at the new page
 * index. Each bind walks the whole directory tree again. FormatLink and FormatSize turn a FileInfo
 * item into a download link and a size text.
 */
using System;
using System.Collections;
using System.IO;
using System.Web.UI.WebControls;
using Salary.SystemFramework;

namespace Salary.Web.Common
{
	/// <summary>
	/// 在应用文件目录（ApplicationFilePath）下按文件名查找文件，列出名称（下载链接）、大小与修改时间。
	/// </summary>
	public class Search : System.Web.UI.Page
	{
		protected Label LabelSearch;
		protected TextBox TextBoxSearch;
		protected Button ButtonSearch;
		protected DataGrid DataGrid1;
		protected Label LabelMsg;

		protected override void OnInit(EventArgs e)
		{
			ButtonSearch.Click += new EventHandler(ButtonSearch_Click);
			DataGrid1.PageIndexChanged += new DataGridPageChangedEventHandler(DataGrid1_PageIndexChanged);
			base.OnInit(e);
		}

		private FileInfo[] Find(string text)
		{
			ArrayList found = new ArrayList();
			DirectoryInfo root = new DirectoryInfo(ApplicationConfiguration.ApplicationFilePath);
			// A missing directory gives an empty result rather than an exception.
			if (root.Exists)
				foreach (FileInfo fi in root.GetFiles("*", SearchOption.AllDirectories))
					if (fi.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0) found.Add(fi);
			return (FileInfo[])found.ToArray(typeof(FileInfo));
		}

		private void Bind()
		{
			FileInfo[] files = Find(TextBoxSearch.Text.Trim());
			LabelMsg.Text = files.Length == 0 ? "没有找到文件。" : "";
			DataGrid1.DataSource = files;
			DataGrid1.DataBind();
		}

		private void ButtonSearch_Click(object sender, EventArgs e)
		{
			DataGrid1.CurrentPageIndex = 0;
			Bind();
		}

		private void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			Bind();
		}

		/// <summary>文件的下载地址（经 FileDownload.aspx）。</summary>
		protected string FormatLink(object item)
		{
			FileInfo fi = (FileInfo)item;
			Guid key = Guid.NewGuid();
			// Each call adds a new session entry, so every render adds one entry per row shown.
			Session["FileInfo" + key] = fi;
			return "FileDownload.aspx?key=" + key;
		}

		protected string FormatSize(object item)
		{
			long size = ((FileInfo)item).Length;
			// Sizes are shown in whole kilobytes, rounded down, once they reach 1024 bytes; for
			// example 1500 gives '1 KB'.
			return size < 1024 ? size + " B" : (size / 1024) + " KB";
		}
	}
}
