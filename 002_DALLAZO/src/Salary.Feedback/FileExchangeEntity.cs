/*
 * Moves single resource files between the application's resource folders and a bag. The
 * FileElement row matching the element name supplies a resource folder and a file extension. The
 * key value is the file's path relative to that folder without the extension, and it also serves
 * as the display text. List walks the folder tree to offer every file with that extension.
 * GenerateElement copies the resource file into the bag's working folder at ElementPath plus the
 * extension, and AcceptElement copies it back out.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Salary.Common.Context;
using Fetch.Common;
using Salary.SystemFramework;
using Salary.DataAccess;
using Salary.Rule;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Salary.Feedback
{
	public class FileExchangeEntity:IExchangerEntity
	{
		public string Name;
		public string ResourceName;
		public string ResourceTag;

		public Exchange exchange;
		public string entityName;
		public FileExchangeEntity(Exchange _exchange, string name,string keyValue,string Display)
		{
			//
			//创建 初始化
			//
			exchange = _exchange;
			Name = name ;
			this.entityName = keyValue;

			// Without exactly one matching FileElement row, ResourceName and ResourceTag stay
			// null.
			DataRow[] rows = exchange.config.FileElement.Select("Name='"+name+"'");
			if(rows.Length==1)
			{
				ExchangeConfig.FileElementRow row = (ExchangeConfig.FileElementRow) rows[0];
				this.ResourceName = row.ResourceName ;
				this.ResourceTag = row.ResourceTag ;
			}
		}

		/// <summary>
		/// 到处指定配置名节点下面所有的物件清单
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public NameValueCollection List(Context context)
		{
			string path = ApplicationConfiguration.GetResourceFileName(this.ResourceName +"\\");
			NameValueCollection items = new NameValueCollection();
			AddFolder(items,path,path);
			return items;
		}

		/// <summary>
		/// 递归添加文件夹
		/// </summary>
		private void AddFolder(NameValueCollection nvc,string path,string root)
		{
			// Only files with the resource extension are listed; subfolders are walked recursively
			// with the same root, so keys keep their subfolder part.
			string[] xmls = System.IO.Directory.GetFiles(path,"*."+ResourceTag); 
			for(int i=0; i<xmls.Length; i++)
			{
				// Root and extension are stripped by text replacement. For example, root C:\R\
				// with file C:\R\Sub\A.xml and tag xml gives key Sub\A. Replace removes every
				// occurrence, including one inside a folder name.
				xmls[i] = xmls[i].Replace(root,"").Replace("."+ResourceTag,"") ;
				NameValue item = new NameValue(xmls[i],xmls[i]);
				nvc.Add(item);
			}
			string[] dirs = System.IO.Directory.GetDirectories(path);
			for(int i=0; i<dirs.Length; i++)
			{
				AddFolder(nvc,dirs[i],root);
			}
		}

		public string ConfigName
		{
			get{ return this.Name;}
		}
		public string EntityName
		{
			get{ return this.entityName;}
		}
		public string Display
		{
			// Display repeats the key value; the display passed to the constructor is not kept.
			get{ return this.entityName;}
		}
		

		/// <summary>
		/// 生成交换物件
		/// </summary>
		/// <param name="context"></param>
		public void GenerateElement(Context context)
		{
			// Source and bag target share the same relative key, so AcceptElement restores the
			// file to the same place in the receiving installation's resources.
			string sourceFile = ApplicationConfiguration.GetResourceFileName(this.ResourceName +"\\"+this.EntityName +"."+ this.ResourceTag);
			this.PutEntityToBag(this,sourceFile);
		}

		/// <summary>
		/// 接收物件
		/// </summary>
		/// <param name="context"></param>
		public virtual void AcceptElement(Context context)
		{
			string targetFile = ApplicationConfiguration.GetResourceFileName(this.ResourceName +"\\"+this.EntityName +"."+ this.ResourceTag);
			this.GetElementFromBag(this,targetFile);
		}


		/// <summary>
		/// 放入物件到交换“袋子”里
		/// </summary>
		/// <param name="entity">交换包的内容</param>
		/// <param name="path">物件的系统路径</param>
		public void PutEntityToBag(IExchangerEntity entity,string path)
		{
			string targetFile= this.exchange.ElementPath(entity)+"."+this.ResourceTag;
			string dir = System.IO.Path.GetDirectoryName(targetFile);
			if(!System.IO.Directory.Exists(dir))
				System.IO.Directory.CreateDirectory(dir);
			
			
			
			// A missing source file is skipped silently; an existing target has its read-only flag
			// cleared so Copy can overwrite it.
			if(System.IO.File.Exists(path))
			{
				if(System.IO.File.Exists(targetFile))
					System.IO.File.SetAttributes(targetFile,FileAttributes.Normal);
				System.IO.File.Copy(path,targetFile,true);
			}
		}

		/// <summary>
		/// 从交换“袋子”中得到物件
		/// </summary>
		/// <param name="entity">交换包的内容</param>
		/// <param name="path">物件的系统路径</param>
		public void GetElementFromBag(IExchangerEntity entity,string path)
		{
			string sourceFile = this.exchange.ElementPath(entity)+"."+this.ResourceTag;
			string dir = System.IO.Path.GetDirectoryName(path);
			
			if(!System.IO.Directory.Exists(dir))
				System.IO.Directory.CreateDirectory(dir);

			if(System.IO.File.Exists(path))
				System.IO.File.SetAttributes(path,FileAttributes.Normal);


			// The target folder is created and its read-only flag cleared even when the bag holds
			// no file for this entry, in which case nothing is copied.
			if(System.IO.File.Exists(sourceFile))
			{
				if(System.IO.File.Exists(path))
					System.IO.File.SetAttributes(path,FileAttributes.Normal);
				System.IO.File.Copy(sourceFile,path,true);
			}
		}

	}
}
