/*
 * Copies one file of the web application, such as a page, script, style sheet or image, between
 * the application root and the exchange bag. `List` walks the root folder and every subfolder for
 * the listed extensions. It returns paths relative to the root, and the chosen relative path
 * becomes `entityName`. `GenerateElement` copies root\<entityName> into the bag, and
 * `AcceptElement` copies it back, creating folders as needed.
 */
using System;
using Fetch.Common;
using Salary.Common;
using System.IO;
using Salary.Common.Context;
using Salary.Common.Expression;
using Salary.SystemFramework;

namespace Salary.Feedback
{
	/// <summary>
	/// WebExchangeEntity 的摘要说明。
	/// </summary>
	public class WebExchangeEntity:IExchangerEntity
	{
		/// <summary>
		/// 元素的名称
		/// </summary>
		public string Name;
		/// <summary>
		/// 实体名称
		/// </summary>
		public string entityName;
		/// <summary>
		/// 所属的Exchange对象
		/// </summary>
		public Exchange exchange;
		/// <summary>
		/// The application root with any trailing backslash removed; unlike the DLL entity, no \bin
		/// is appended.
		/// </summary>
		private string webPath;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="_exchange"></param>
		/// <param name="name"></param>
		/// <param name="keyValue"></param>
		/// <param name="Display"></param>
		public WebExchangeEntity(Exchange _exchange,string name,string keyValue,string Display)
		{
			exchange = _exchange;
			Name = name;
			entityName = keyValue;
			if(ApplicationConfiguration.AppRoot.EndsWith(@"\"))
				webPath = ApplicationConfiguration.AppRoot.Substring(0,ApplicationConfiguration.AppRoot.Length-1);
			else
				webPath = ApplicationConfiguration.AppRoot;
		}

		
		#region IExchangerEntity 成员

		/// <summary>
		/// 列出当前ConfigName可出口的主键和显示对应
		/// </summary>
		/// <param name="context">context</param>
		/// <returns>NameValueCollection</returns>
		public NameValueCollection List(Context context)
		{
			// Only files with these extensions are offered.
			string[] patterns = new string[]{
												"*.aspx","*.ascx","*.js","*.xsd","*.config","*.css"
												,"*.ocx","*.cab","*.htc","*.htm","*.html"
												,"*.inc","*.bmp","*.vbs","*.xslt","*.inf"
												,"*.gif","*.GIF","*.png","*.PNG","*.ico"
												,"*.JPG","*.jpg"
											};
            NameValueCollection nvc = new NameValueCollection();
			AddFolder(webPath,patterns,nvc);
			return nvc;
		}

		/// <summary>
		/// Lists this folder's files pattern by pattern, then recurses depth-first into each
		/// subfolder, adding every match to `nvc`.
		/// </summary>
		public void AddFolder(string path,string[] patterns,NameValueCollection nvc)
		{
			string[] dirs = Directory.GetDirectories(path);
			for(int i = 0;i<patterns.Length;i++)
			{
				string [] files = Directory.GetFiles(path,patterns[i]);
				foreach(string p in files)
				{
                    
					// Cuts the root and its separator off the full path, e.g. root "D:\Site" and
					// file "D:\Site\css\a.css" give "css\a.css", used as both text and value.
					string tmp = p.Substring(webPath.TrimEnd(Path.DirectorySeparatorChar).Length + 1);
                    NameValue nv = new NameValue(tmp, tmp);
                    nvc.Add(nv);
				}
			}
			foreach(string d in dirs)
			{
				AddFolder(d,patterns,nvc);
			}
		}

		/// <summary>
		/// 元素类型名称
		/// </summary>
		public string ConfigName
		{
			get{return this.Name;}
		}

		/// <summary>
		/// 元素名称
		/// </summary>
		public string EntityName
		{
			get{return this.entityName;}
		}

		/// <summary>
		/// 简称名称
		/// </summary>
		public string Display
		{
			get{return this.entityName;}
		}

		/// <summary>
		/// 从数据库得到记录，生成Element
		/// </summary>
		/// <param name="context">context</param>
		public void GenerateElement(Context context)
		{
			// `entityName` is the relative path from `List`, so it may include subfolders.
			string webFile = webPath + @"\" + entityName;
			PutEntityToBag(this,webFile);
		}

		/// <summary>
		/// 将ds内容写到path指向的xml文件里
		/// </summary>
		/// <param name="entity">IExchangerEntity</param>
		/// <param name="path">源文件路径</param>
		public void PutEntityToBag(IExchangerEntity entity, string path)
		{
			string xmlPath = exchange.ElementPath(entity);
			string dir = Path.GetDirectoryName(xmlPath);
			if(!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			// A missing source file is skipped without error.
			if(File.Exists(path))
			{
				if(File.Exists(xmlPath))
				{
					// The read-only flag on an existing bag copy is cleared first, because
					// `File.Copy` with overwrite fails on read-only files.
					File.SetAttributes(xmlPath,FileAttributes.Normal);
				}
				File.Copy(path,xmlPath,true);
			}
		}

		/// <summary>
		/// 将element的内容，入库
		/// </summary>
		/// <param name="context">context</param>
		public void AcceptElement(Context context)
		{
			string webFile = webPath + @"\" + entityName;
			GetElementFromBag(this,webFile);
		}

		/// <summary>
		/// 从path指向的xml文件中读到ds里面
		/// </summary>
		/// <param name="entity">IExchangerEntity</param>
		/// <param name="path">目标文件路径</param>
		public void GetElementFromBag(IExchangerEntity entity, string path)
		{
			string xmlPath = exchange.ElementPath(entity);
			// Creates the target's folder under the web root when the file goes into a subfolder
			// that does not exist yet.
			string dir = Path.GetDirectoryName(path);
			if(!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			if(File.Exists(xmlPath))
			{
				// The read-only flag is cleared so the overwrite can replace the existing web
				// file; if the bag holds no file, nothing changes.
				if(File.Exists(path))
					File.SetAttributes(path,FileAttributes.Normal);

				File.Copy(xmlPath,path,true);
			}
		}
        
		#endregion
	}
}
