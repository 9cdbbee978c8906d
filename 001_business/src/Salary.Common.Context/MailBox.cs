/*
 * Keeps one user's messages in ApplicationFilePath\Documents_and_Settings\<login
 * name>\mailbox.xml, creating the folder and an empty MemoRoot file when missing. Each message is
 * a Memo element with title, contentType, date and GUID key attributes, and its body sits in a
 * CDATA section. The document is loaded once in the constructor, changed in memory and saved to
 * the file after every add, edit or delete. Listing walks the elements from last to first, so the
 * newest message comes first.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using Salary.Common.Context;
using Salary.SystemFramework;
using Fetch.Common;


namespace Salary.Common.Context
{
	/// <summary>
	/// 完成“邮箱”的类。
	/// </summary>
	public class MailBox
	{
		private string Who;
		private XmlDocument doc;
		private string docPath;

		public MailBox(string logonName)
		{
			Who = logonName;
			InitialDoc();
		}

		private XmlDocument InitialDoc()
		{
			doc = new XmlDocument();
			// A null XmlResolver stops Load from fetching external DTDs or entities.
			doc.XmlResolver = null;
			string name = Who;
			string filePath = ApplicationConfiguration.ApplicationFilePath;

			string path = filePath + "\\Documents_and_Settings\\" + name;
			if(!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			docPath = path + "\\mailbox.xml";
			FileInfo fi = new FileInfo(docPath);
			if(!fi.Exists)
			{
				if(!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}

				// The new file holds only an empty MemoRoot element, so DocumentElement exists
				// when messages are added.
				StreamWriter sw = new StreamWriter(docPath,true);
				sw.WriteLine("<MemoRoot>");
				sw.WriteLine("</MemoRoot>");
				sw.Flush();
				sw.Close();
				doc.Load(docPath);
			}
			else
			{
				doc = new XmlDocument();
				doc.XmlResolver = null;
				try
				{
					doc.Load(docPath);
				}
				catch(Exception)
				{
				}
			}
			return doc;
		}

		private XmlElement CreateViewAtt(string name,string content,string contentType,DateTime date)
		{
			XmlElement elem = doc.CreateElement("Memo");
			// The title attribute is left out for a null or empty name, which is why ListView
			// reads a missing title as an empty string.
			if(name!=null && name != "")
			{
				XmlAttribute Att =doc.CreateAttribute("title");	
				Att.Value = name;
				elem.SetAttributeNode(Att);
			}
			if(content != "")
			{
				elem.AppendChild(doc.CreateCDataSection(content));
			}
			XmlAttribute Att2 = doc.CreateAttribute("contentType");
			Att2.Value = contentType;
			elem.SetAttributeNode(Att2);
			XmlAttribute Att3 =doc.CreateAttribute("date");	
			// ListView(DateTime) parses this same yyyy-MM-dd HH:mm:ss text back, so both formats
			// must change together.
			Att3.Value = DateFormat.Format(date,"yyyy-MM-dd HH:mm:ss");
			elem.SetAttributeNode(Att3);
			XmlAttribute Att4 = doc.CreateAttribute("key");
			Att4.Value = Guid.NewGuid().ToString();
			elem.SetAttributeNode(Att4);
			return elem;
		}

		public void AddTextView(string name,string content,DateTime date)
		{
			XmlElement elem = CreateViewAtt(name,content,"text",date);
			doc.DocumentElement.AppendChild(elem);
            doc.Save(docPath);
		}

		public void AddHtmlView(string name,string content,DateTime date)
		{
			XmlElement elem = CreateViewAtt(name,content,"html",date);
			doc.DocumentElement.AppendChild(elem);
            doc.Save(docPath);
		}

		public void EditView(int Index,XmlElement viewElem)
		{
			// Index counts in document order, the reverse of ListView. With memos A, B and C saved
			// in that order, ListView returns C, B, A, so ListView row 0 is index 2 here.
			doc.DocumentElement.ReplaceChild(viewElem,doc.DocumentElement.ChildNodes[Index]);
			doc.Save(docPath);
		}

		public void Delete(string key)
		{
			// Only the first match from the end is removed and saved. With no match, the file is
			// not written.
			for(int i = doc.DocumentElement.ChildNodes.Count - 1;i>=0;i--)
			{
				if(key == doc.DocumentElement.ChildNodes[i].Attributes["key"].InnerText)
				{
					doc.DocumentElement.RemoveChild(doc.DocumentElement.ChildNodes[i]);
					doc.Save(docPath);
					return ;
				}
			}
		}

		public string[][] ListView()
		{
			ArrayList array = new ArrayList();
			for(int i = doc.DocumentElement.ChildNodes.Count - 1;i>=0;i--)
			{
				// Each row holds title, date, body, key and contentType, in that order. The
				// date-filtered overload returns the same rows without contentType.
				string[] li = new string[5];
				li[0] = doc.DocumentElement.ChildNodes[i].Attributes["title"] == null ? "" : doc.DocumentElement.ChildNodes[i].Attributes["title"].InnerText;
				li[1] = doc.DocumentElement.ChildNodes[i].Attributes["date"].InnerText;
				li[2] = doc.DocumentElement.ChildNodes[i].FirstChild == null ? "" : ((XmlCDataSection)doc.DocumentElement.ChildNodes[i].FirstChild).Data;
				li[3] = doc.DocumentElement.ChildNodes[i].Attributes["key"].InnerText;
				li[4] = doc.DocumentElement.ChildNodes[i].Attributes["contentType"].InnerText;
				array.Add(li);
			}
			return (string[][])array.ToArray(typeof(string[]));
		}

		public string[][] ListView(DateTime Begin)
		{
			ArrayList array = new ArrayList();
			for(int i = doc.DocumentElement.ChildNodes.Count - 1;i>=0;i--)
			{
				DateTime date = DateFormat.Format(doc.DocumentElement.ChildNodes[i].Attributes["date"].InnerText,"yyyy-MM-dd HH:mm:ss");
				// Only messages strictly later than Begin are returned.
				if(date > Begin)
				{
					string[] li = new string[4];
					li[0] = doc.DocumentElement.ChildNodes[i].Attributes["title"] == null ? "" : doc.DocumentElement.ChildNodes[i].Attributes["title"].InnerText;
					li[1] = doc.DocumentElement.ChildNodes[i].Attributes["date"].InnerText;
					li[2] = doc.DocumentElement.ChildNodes[i].FirstChild == null ? "" : ((XmlCDataSection)doc.DocumentElement.ChildNodes[i].FirstChild).Data;
					li[3] = doc.DocumentElement.ChildNodes[i].Attributes["key"].InnerText;
					array.Add(li);
				}
			}
			return (string[][])array.ToArray(typeof(string[]));
		}
	}
}
