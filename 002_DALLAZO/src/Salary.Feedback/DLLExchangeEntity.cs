/*
 * Moves a single DLL between the application's bin folder and the exchange bag as a whole-file
 * copy; no database is touched. The constructor works out the bin folder. `GenerateElement` copies
 * bin\<entityName> into the path that `exchange.ElementPath` gives, and `AcceptElement` copies it
 * back. `List` offers the DLL file names in bin as the choices, and the key value passed in is the
 * file name.
 */
using Fetch.Common;
using Salary.Common.Context;
using Salary.SystemFramework;
using System;
using System.IO;

namespace Salary.Feedback
{
	/// <summary>
	/// DLLExchangeEntity 的摘要说明。
	/// </summary>
	public class DLLExchangeEntity:IExchangerEntity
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
		/// The application root with any trailing backslash removed, plus \bin.
		/// </summary>
		private string binPath;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="_exchange"></param>
		/// <param name="name"></param>
		/// <param name="keyValue"></param>
		/// <param name="Display"></param>
		public DLLExchangeEntity(Exchange _exchange,string name,string keyValue,string Display)
		{
			exchange = _exchange;
			Name = name;
			entityName = keyValue;
			// Removes a trailing backslash so the "\bin" that follows is not doubled, e.g.
			// "D:\Site\" and "D:\Site" both give "D:\Site\bin".
			if(ApplicationConfiguration.AppRoot.EndsWith(@"\"))
				binPath = ApplicationConfiguration.AppRoot.Substring(0,ApplicationConfiguration.AppRoot.Length-1);
			else
				binPath = ApplicationConfiguration.AppRoot;
			binPath += @"\bin";
		}

		/// <summary>
		/// 列出当前ConfigName可出口的主键和显示对应
		/// </summary>
		/// <param name="context">context</param>
		/// <returns>NameValueCollection</returns>
		public NameValueCollection List(Context context)
		{
			// Only files directly in bin are listed, not those in subfolders.
			string[] files = Directory.GetFiles(binPath,"*.dll");
			NameValueCollection nvc = new NameValueCollection();
			for(int i = 0; i<files.Length;i++)
			{
                // The bare file name serves as both text and value, and it becomes `entityName`
                // when the entity is built.
                NameValue nv = new NameValue(Path.GetFileName(files[i]), Path.GetFileName(files[i]));
                nvc.Add(nv);
			}
			return nvc;
		}

		#region IExchangerEntity 成员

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
			string dllPath = binPath + @"\" + entityName;
			PutEntityToBag(this,dllPath);
		}

		/// <summary>
		/// 将ds内容写到path指向的xml文件里
		/// </summary>
		/// <param name="entity">IExchangerEntity</param>
		/// <param name="path">源文件路径</param>
		public void PutEntityToBag(IExchangerEntity entity, string path)
		{
			string xmlPath = exchange.ElementPath(entity);
			// Here `ElementPath` is a file path, so only its folder is created.
			string dir = Path.GetDirectoryName(xmlPath);            
            if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			// A missing source file is skipped without error, leaving any earlier copy in the bag
			// as it was.
			if(File.Exists(path))
			{
				if(File.Exists(xmlPath))
				{
					// The read-only flag is cleared first because `File.Copy` with overwrite fails
					// on a read-only destination.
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
			string dllPath = binPath + @"\" + entityName;
			GetElementFromBag(this,dllPath);
		}

		/// <summary>
		/// 从path指向的xml文件中读到ds里面
		/// </summary>
		/// <param name="entity">IExchangerEntity</param>
		/// <param name="path">目标文件路径</param>
		public void GetElementFromBag(IExchangerEntity entity, string path)
		{
			string xmlPath = exchange.ElementPath(entity);
			string dir = Path.GetDirectoryName(path);
			if(!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			// Nothing happens when the bag holds no file for this entity.
			if(File.Exists(xmlPath))
			{
				try
				{
					if(File.Exists(path))
						File.SetAttributes(path,FileAttributes.Normal);

					File.Copy(xmlPath,path,true);
				}
				catch(Exception e)
				{
					// If the copy into bin fails, the file is put in bin\Temp under the same name,
					// and the original exception is then thrown again to the caller.
					string tempDir = binPath +@"\Temp";
					if(!Directory.Exists(tempDir))
					{
						Directory.CreateDirectory(tempDir);
					}
					if(File.Exists(tempDir + @"\" + entityName))
					{
						File.SetAttributes(tempDir + @"\" + entityName,FileAttributes.Normal);
					}
					File.Copy(xmlPath,tempDir + @"\" + entityName,true);
					throw e;
				}
			}
		}
		#endregion
	}
}
