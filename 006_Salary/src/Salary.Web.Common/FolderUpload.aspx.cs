/*
 * Writes files sent from the client into a new per-user upload folder. The hidden TxtXml field
 * holds a cache key for an XmlDocument whose root children each carry a file name and base64 data.
 * btnSend_Click takes that document from the cache, decodes each entry into a timestamped folder
 * under UploadFiles and the login name, stores the folder path under "UploadFolderPath" and
 * reports Success; it reports Error when no document is found or writing fails.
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
using System.Xml;

using Fetch.Common;

using Salary.UIP;
using Salary;

using Salary.Common.Context;

namespace Salary.Web.Common
{
	/// <summary>
	/// Export 的摘要说明
	/// </summary>
	public class FolderUpload : WebViewBase
	{
		protected Fetch.WebControls.TextButton btnSend;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;

		private void Page_Load(object sender, System.EventArgs e)
		{
			btnSend.Click +=new EventHandler(btnSend_Click);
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
			XmlDocument XmlFromCache = GetXmlFromCache();
			// LastChild is the root element, since it follows any XML declaration; without it
			// there is nothing to save.
			if (XmlFromCache == null || XmlFromCache.LastChild == null)
			{
				Report("Error");
				return;
			}
			int iCount = XmlFromCache.LastChild.ChildNodes.Count;

			WebContext context=new WebContext(this.Page);

			// One folder per login name and second, named yyMMdd-hhmmss.
			string path = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + @"/UploadFiles/"+context.Logon.LoginName + "/" + DateFormat.Format(DateTime.Now, "yyMMdd-hhmmss");
			try 
			{
				if(!Directory.Exists(path))
                    Directory.CreateDirectory(path);
			}
			catch (Exception exc)
			{
                this["Exception"] = exc;
                Report("Error");
			}
			path = path + "/" ;
			
			try
			{
				for(int i=0;i<iCount;i++)
				{	
					XmlNode node=XmlFromCache.LastChild.ChildNodes[i];
					// First child is the name, second the base64 content; GetFileName drops any
					// directory part so files land in this folder, and FileMode.Create overwrites
					// a same-named file.
					string filename=Path.GetFileName(node.ChildNodes[0].InnerText);
					string datastream = node.ChildNodes[1].InnerText;
					byte[] data = Convert.FromBase64String(datastream);
					using (FileStream fs = new FileStream(path+filename, FileMode.Create)) 
					{
                        fs.Write(data,0,data.Length); 
					    fs.Close();
                    }
				}			
			}
			catch(Exception exc)
			{
                this["Exception"] = exc;
                Report("Error");
			}

            // Stored with a trailing slash, so callers can append a file name directly.
            this["UploadFolderPath"] = path;
			base.Report("Success");
		}

		private XmlDocument GetXmlFromCache()
		{
			// The cache entry is removed and the field cleared after reading, so each cached
			// document is used once.
			object obj = this.Cache.Get(TxtXml.Value);
			Cache.Remove(TxtXml.Value);
			TxtXml.Value = "";
			
			if (obj != null)
				return (XmlDocument)obj;
			return null;
		}
	}
}
