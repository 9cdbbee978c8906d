/*
 * Packs files into an XML data island written into the page. On the first request it reads the
 * folder path stored through the page indexer and builds a Root document with one Document element
 * per file, each holding the file's short Name and its bytes as base64 Data. If a DownloadFileName
 * entry names an existing file, only that file is packed instead of the folder. The XML goes into
 * the DataIsland literal, errors are stored under "Exception" and reported, and the send button
 * only reports Success.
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

using Salary.UIP;
using Salary;

using Salary.Common.Context;

namespace Salary.Web.Common
{
	/// <summary>
	/// Export 的摘要说明
	/// </summary>
	public class FolderDownload : WebViewBase
	{
		protected Fetch.WebControls.TextButton btnSend;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
        protected System.Web.UI.WebControls.Literal DataIsland;

		private void Page_Load(object sender, System.EventArgs e)
		{
			btnSend.Click +=new EventHandler(btnSend_Click);

			// 在此处放置用户代码以初始化页面
			if (!Page.IsPostBack)
			{
				object obj = this["DownloadFolderPath"];
				if (obj == null)
				{
					// Nothing is rendered without a folder path.
					return;
				}
				string strPath = (string)obj;
				string[] FilesList = null;

				// Lists only files directly in the folder, not in subfolders.
				FilesList = Directory.GetFiles(strPath);

				XmlDocument doc = new XmlDocument();
				// Root declares the dt prefix that the Data elements' type attribute uses.
				doc.LoadXml("<?xml version=\"1.0\"?><Root xmlns:dt=\"urn:schemas-microsoft-com:datatypes\"/>");

				XmlElement root = doc.DocumentElement;

				try
				{
                    object filePath = this["DownloadFileName"];
                    // A single named file takes priority over the folder listing.
                    if (filePath != null && System.IO.File.Exists(filePath.ToString()))
                    {
                        string fullPath = filePath.ToString();
                                
                        XmlNode docNode = doc.CreateElement("Document");
                        root.AppendChild(docNode);
                        XmlNode typeNode = doc.CreateElement("Name");
                        docNode.AppendChild(typeNode);
                        XmlNode dataNode = doc.CreateElement("Data");
                        docNode.AppendChild(dataNode);
                        // Created by qualified name only, with no namespace URI; its value marks
                        // Data as base64 text.
                        XmlAttribute typeAttr = doc.CreateAttribute("dt:dt");
                        typeAttr.InnerText = "bin.base64";
                        dataNode.Attributes.Append(typeAttr);
                        
                        try
                        {
                            // Opened read-only with shared read; any failure is swallowed, leaving
                            // that Document with empty Name and Data.
                            using (FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                            {
                                byte[] bin = new byte[fs.Length];
                                // The short name is the text after the last slash or backslash,
                                // e.g. C:\out\a.xls gives a.xls; a name with no separator stays
                                // whole, since -1 + 1 is 0.
                                string shortName = fs.Name.Substring(fs.Name.LastIndexOfAny("\\/".ToCharArray()) + 1);
                                typeNode.InnerText = shortName;
                                fs.Read(bin, 0, bin.Length);
                                fs.Close();
                                dataNode.InnerText = Convert.ToBase64String(bin);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Same layout, one Document per file in the folder.
                        foreach (string path in FilesList)
                        {
                            XmlNode docNode = doc.CreateElement("Document");
                            root.AppendChild(docNode);
                            XmlNode typeNode = doc.CreateElement("Name");
                            docNode.AppendChild(typeNode);
                            XmlNode dataNode = doc.CreateElement("Data");
                            docNode.AppendChild(dataNode);
                            XmlAttribute typeAttr = doc.CreateAttribute("dt:dt");
                            typeAttr.InnerText = "bin.base64";
                            dataNode.Attributes.Append(typeAttr);
                            
                            try
                            {
                                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                                {
                                    byte[] bin = new byte[fs.Length];
                                    string shortName = fs.Name.Substring(fs.Name.LastIndexOfAny("\\/".ToCharArray()) + 1);
                                    typeNode.InnerText = shortName;
                                    fs.Read(bin, 0, bin.Length);
                                    fs.Close();
                                    dataNode.InnerText = Convert.ToBase64String(bin);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    string strXml = doc.OuterXml;
                    // If the serializer wrote the attribute as plain dt=, this restores the dt:
                    // prefix declared on Root.
                    strXml = strXml.Replace(" dt=\"bin.base64\"", " dt:dt=\"bin.base64\"");
                    DataIsland.Text = strXml;
				}
				catch (Exception exc)
				{
                    // The exception is passed on through the indexer and the Error result
                    // reported.
                    this["Exception"] = exc;
                    Report("Error");
				}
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnSend_Click(object sender, System.EventArgs e)
		{
			base.Report("Success");
		}
	}
}
