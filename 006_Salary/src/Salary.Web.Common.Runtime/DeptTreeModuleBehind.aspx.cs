/*
 * Handles keyword edits as plain GET requests and returns the result as the bare text "Success" or
 * "False". Page_Load loads the shared and per-login KeyWord.xml files, then reads Action and Key
 * from the query string. "Delete" removes the child at index Key and "Add" appends Key as a new
 * keyword, and each writes the outcome. The file layout and element shape match those read
 * elsewhere.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;

using Salary.Common;
using Salary.Common.Context;

using Fetch.WebControls;
using Salary.UIP;
using Jordao.MasterPages;

namespace Salary.Web.Common.Runtime
{
	/// <summary>
	/// DeptTreeModuleBehind 的摘要说明。
	/// </summary>
	/// 
	[NotMastered]
	public class DeptTreeModuleBehind : System.Web.UI.Page
	{
		/// <summary>
		/// Set by InitialDoc to the current login's KeyWord.xml. AddChild and DeleteChild save
		/// there.
		/// </summary>
		string usrPath = "";
		protected String[] UserKeyword;///用户部门选择框关键字
		protected String[] SysKeyword;///补充关键字
		private XmlDocument usrDoc = null;//用户关键字xml

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!InitialDoc())
			{
				Response.Write("False");
				return;
			}
			string action = Request.QueryString["Action"];
			string Key = Request.QueryString["Key"];
			// Action is case-sensitive. A missing or unknown Action writes an empty response.
			switch(action)
			{			
				case "Delete":
					if(DeleteChild(Key))
					{
						Response.Write("Success");
					}
					else
					{
						Response.Write("False");
					}
					break;
				case "Add":
					if(AddChild(Key))
					{
						Response.Write("Success");
					}
					else
					{
						Response.Write("False");
					}
					break;
				default:
					break;
			}
		}
		private System.Xml.XmlElement CreateElemAtt(string key)
		{
			XmlElement keyNode = usrDoc.CreateElement("Keyword");
			XmlAttribute keyAtt = usrDoc.CreateAttribute("value");
			keyAtt.Value = key;
			keyNode.SetAttributeNode(keyAtt);
			return keyNode;
		}

		/// <summary>
		/// Calls InitialDoc again, so each Add request reads both files twice. Any exception
		/// returns false.
		/// </summary>
		public bool AddChild(string Key)
		{
			try
			{
				InitialDoc();
				System.Xml.XmlElement keyNode = CreateElemAtt(Key);
				usrDoc.DocumentElement.AppendChild(keyNode);
				usrDoc.Save(usrPath);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Key is a zero-based position, for example "0" for the first keyword. Non-numeric text
		/// makes Convert.ToInt32 throw, which returns false.
		/// </summary>
		public bool DeleteChild(string Index)
		{			
			try
			{int i = Convert.ToInt32(Index);
				InitialDoc();
				usrDoc.DocumentElement.RemoveChild(usrDoc.DocumentElement.ChildNodes[i]);
				usrDoc.Save(usrPath);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns false only when an existing per-user file fails to load. A missing session entry
		/// or a missing or unreadable all-users file throws instead. A newly created per-user file
		/// leaves usrDoc null and UserKeyword empty.
		/// </summary>
		private bool InitialDoc()
		{
			this.usrDoc = null;
			XmlDocument sysDoc = null;
			LogonBase lb = (LogonBase) this.Session["Logon"];
			string LoginName = lb.LoginName;
			string appPath = HttpContext.Current.Request.PhysicalApplicationPath;
			string userFile = appPath + @"../SalaryApplicationFiles/Documents_and_Settings/"+LoginName;
			usrPath = userFile + @"/KeyWord.xml";
			string sysPath = appPath + @"../SalaryApplicationFiles/Documents_and_Settings/All_Users/KeyWord.xml";
			
			FileInfo usrFile = new System.IO.FileInfo(usrPath);
			sysDoc = new XmlDocument();
			sysDoc.Load(sysPath);
			int sysNodeCount = sysDoc.DocumentElement.ChildNodes.Count;
			int usrNodeCount = 0;

			if(!usrFile.Exists)
			{
				//创建目录
				if(!System.IO.Directory.Exists(userFile))
				{
					System.IO.Directory.CreateDirectory(userFile);
				}

				//创建文件写入默认关键字
				StreamWriter sr;
				// Append mode on a file that does not exist creates it with an empty UserKeywords
				// root.
				sr = new StreamWriter(usrPath,true);
				sr.WriteLine("<?xml version=\"1.0\" encoding=\"gb2312\"?>");
				sr.WriteLine("<UserKeywords>");
				sr.WriteLine("</UserKeywords>");
				sr.Flush();
				sr.Close();
			}
			else
			{
				this.usrDoc = new XmlDocument();
				try
				{
					this.usrDoc.Load(usrPath);
				}
				catch(Exception)
				{
					return false;
				}
				usrNodeCount = usrDoc.DocumentElement.ChildNodes.Count;
			}
			SysKeyword = new String[sysNodeCount];
			UserKeyword = new String[usrNodeCount];
			for(int i=0;i<sysNodeCount;i++)
			{
				SysKeyword[i] = ((XmlNode)sysDoc.DocumentElement.ChildNodes[i].Attributes["value"]).Value;
			}
			if(this.usrDoc!=null)
			{
				for(int i=0;i<usrNodeCount;i++)
				{
					UserKeyword[i] = ((XmlNode)usrDoc.DocumentElement.ChildNodes[i].Attributes["value"]).Value;
				}
			}
			return true;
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
	}
}
