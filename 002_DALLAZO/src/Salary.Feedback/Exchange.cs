/*
 * Builds and applies exchange bags: zip archives holding a Tag.xml config plus per-entry files,
 * handled inside a temporary working folder. A bag is opened either by unzipping an existing
 * archive or from the blank template. After that, AfertRead fills the class-name-to-type map and
 * the ordered entry list that every later operation walks. Generate asks each entry's
 * IExchangerEntity handler to write its files into the working folder, then saves Tag.xml and zips
 * the folder back to the bag path. Accept checks the bag's required versions against the database,
 * applies system entries first and then each other entry in its own transaction, records the new
 * version and resets caches. Per-entry failures in Generate and in Accept's non-system pass are
 * collected in ErrorMessage rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Salary.Common.Context;
using Fetch.Common;
using Salary.SystemFramework;
using Salary.DataAccess;
using Salary.Rule;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Specialized;

namespace Salary.Feedback
{
	/// <summary>
	///  程序交换中的对象，这个类是做成交换的“袋子”的对象
	/// </summary>
	public class Exchange
	{
		/// <summary>
		/// Returns a new array copy of the collected messages, so callers read errors after Accept
		/// or Generate returns; an empty array means nothing was recorded.
		/// </summary>
		public string[] ErrorMessage
		{
			get
			{
				return (string[])_ErrorMessage.ToArray(typeof(string)); 
			}
		}

		/// <summary>
		/// Copy of the entry list in its current order: index order after loading, with AddEntity
		/// appending at the end.
		/// </summary>
		public DTOEntity[] ExchangeEntites
		{
			get
			{
				return (DTOEntity[])Entites.ToArray(typeof(DTOEntity)); 
			}
		}




		/// <summary>
		/// When not empty, Accept posts a progress message naming each entry to this background
		/// task before applying it.
		/// </summary>
		public  System.Guid bktaskId = System.Guid.Empty;

		/// <summary>
		/// Bag description whose Version and NeedVersions drive Accept; the loading constructor and
		/// SetComment set it, while a blank bag keeps a new default until SetComment is called.
		/// </summary>
		DTOComment _Comment = new DTOComment();
	
		ArrayList _ErrorMessage = new ArrayList();



		/// <summary>
		/// Used by GetBlank, which fills config, basePath and bagFile itself.
		/// </summary>
		private Exchange()
		{
		}

		internal ExchangeConfig config;
		/// <summary>
		/// Working folder, a new GUID-named directory under Temp\Exchange per instance so separate
		/// bags do not mix files; every ElementPath result lies beneath it.
		/// </summary>
		string basePath="";
		internal string bagFile;
		ArrayList Entites = new ArrayList();
		/// <summary>
		/// Maps element class name to type name, filled from ElementClass rows; it is passed with a
		/// class name to ObjectTypeSettings to create each entry's handler.
		/// </summary>
		System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
		
		/// <summary>
		///表示交换“袋子”不需要QE来控制
		/// </summary>
		public bool  DelayLoad = false;
		
		/// <summary>
		/// 从已生成的袋子中装载交换生成器
		/// </summary>
		/// <param name="BagFile"></param>
		public Exchange(string BagFile)
		{
			//
			// 读取信息
			//
			bagFile = BagFile;
			// The whole archive is extracted into a fresh folder, and Tag.xml at its root is the
			// bag's config.
			basePath = ApplicationConfiguration.ApplicationFilePath+"\\Temp\\Exchange\\"+Guid.NewGuid().ToString();
			Fetch.Common.ZipFile zf = new Fetch.Common.ZipFile();
			zf.Unzipdir = basePath;
			zf.Zipname = BagFile;
			zf.Unzip();
			string configFile = basePath +"\\"+"Tag.xml";
			config =new ExchangeConfig();
			config.ReadXml(configFile);
			// Order matters: AfertRead and GetComment both read the config just loaded.
			AfertRead();
			_Comment = GetComment();
		}

		/// <summary>
		/// Adds every ElementClass row to nvc and turns ExchangeEntity rows into DTOEntity objects.
		/// It appends without clearing, so it runs once per instance; a repeated class name would
		/// add a second value under the same key in nvc.
		/// </summary>
		private void AfertRead()
		{
			for(int i=0;i<this.config.ElementClass.Rows.Count;i++)
			{
				ExchangeConfig.ElementClassRow row = (ExchangeConfig.ElementClassRow)config.ElementClass.Rows[i];
				nvc.Add(row.ClassName,row.Type);
			}

			// An empty filter selects all rows, sorted by the index column, so Entites follows the
			// bag's recorded order.
			foreach(ExchangeConfig.ExchangeEntityRow row in this.config.ExchangeEntity.Select("","index"))
			{
				DTOEntity entity  = new DTOEntity();
				entity.KeyValue = row.KeyValue;
				entity.ConfigName = row.Name;
				entity.Display = row.Display;
				entity.index = row.index;
				Entites.Add(entity);

			}
		}

		/// <summary>
		/// 创建空的交换“袋子”
		/// </summary>
		/// <param name="BagFile"></param>
		public static Exchange GetBlank(string BagFile)
		{
			Exchange exchange = new Exchange();
			exchange.config = new ExchangeConfig();
			exchange.basePath = ApplicationConfiguration.ApplicationFilePath+"\\Temp\\Exchange\\"+Guid.NewGuid().ToString();
			exchange.bagFile = BagFile;
			// The blank bag starts from the ConfigExchange.xml template in resources; without it
			// the config and entry list stay empty.
			string configFile = ApplicationConfiguration.GetResourceFileName(@"基本配置\ConfigExchange.xml");
			if(System.IO.File.Exists(configFile))
			{
				exchange.config.ReadXml(configFile);
				exchange.AfertRead();
			}
			return exchange;
		}

		/// <summary>
		/// 接收程序交换的动作要做
		/// </summary>
		public void Accept(Context context)
		{
			// Applies the bag including system entries, then logs the bag version. The log line is
			// written whenever the bag's Version is non-blank, even if the inner call stopped
			// early on a failed version check or on delayed loading.
			Accept(context,false);

			//记录升级动作日志
			string filePath= Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath;
			string updatePath = filePath +@"\Update";
			string updateLog = updatePath + @"\Log.txt";
			// Any I/O or other exception in logging is swallowed, so logging cannot make Accept
			// fail.
			try
			{
				if (!System.IO.Directory.Exists(updatePath))
				{
					System.IO.Directory.CreateDirectory(updatePath);
				}
				if(!System.IO.File.Exists(updateLog))
				{
					using(System.IO.StreamWriter sw = System.IO.File.CreateText(updateLog))
					{
						if(this._Comment.Version.Trim()!="")
						{
							// Each line has the form "timestamp|version"; for example, a bag
							// versioned 2.3 appends the current time, a bar, and 2.3.
							sw.WriteLine(DateTime.Now.ToString()+"|"+this._Comment.Version.Trim());
							sw.Flush();
							sw.Close();
						}
					}
				}
				else
				{
					using(System.IO.StreamWriter sw = System.IO.File.AppendText(updateLog))
					{
						if(this._Comment.Version.Trim()!="")
						{
							sw.WriteLine(DateTime.Now.ToString()+"|"+this._Comment.Version.Trim());
							sw.Flush();
							sw.Close();
						}
					}
				}

			}
			catch{}
		

		}

		/// <summary>
		/// 接收程序交换的动作要做
		/// </summary>
		/// <param name="noSys">默认的系统DLL不接受，除非你指定</param>
		public void Accept(Context context,bool noSys)
		{
            #region 检查版本
            // The check runs only when the bag lists required versions; when the version parameter
            // is missing or no match is found, an error is recorded and nothing is applied.
            if (this._Comment.NeedVersions.Length > 0)
            {

                object ver = context.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name='版本'");
                string nv2 = "";

                if (ver == null)
                {
                    _ErrorMessage.Add(@"接收时出现错误，具体原因：本机目前的版本不符合接受条件，至少要以下版本：" + string.Join("，", this._Comment.NeedVersions));
                    return;
                }

                else
                {
                    // Short form of the installed version: values longer than 3 chars are cut to 3
                    // if under 10 long, otherwise to 10. For example, '2.1ABC' gives '2.1', and a
                    // 12-char value keeps its first 10; values of 3 chars or fewer are treated as
                    // '2.0'.
                    nv2 = ver.ToString().Trim();
                    if (nv2.Length > 3)
                    {
                        nv2 = nv2.Length < 10 ? nv2.Substring(0, 3) : nv2.Substring(0, 10);
                    }
                    else
                    {
                        nv2 = "2.0";
                    }
                }
                bool same = false;
                // A required version matches if it equals, ignoring case and outer spaces, either
                // the short form or the full installed value.
                string nv1 = ver.ToString().Trim();
                for (int i = 0; i < this._Comment.NeedVersions.Length; i++)
                {
                    if (string.Compare(this._Comment.NeedVersions[i].Trim(), nv2, true) == 0 || (string.Compare(this._Comment.NeedVersions[i].Trim(), nv1, true) == 0))
                    {
                        same = true;
                        break;
                    }
                }
                if (!same)
                {
                    _ErrorMessage.Add(@"接收时出现错误，具体原因：本机目前的版本不符合接受条件，至少要以下版本：" + string.Join("，", this._Comment.NeedVersions));

                    return;
                }
            }
            #endregion 检查版本


			// Distinct ResetKey values of applied entries; each named cache is reset once, after
			// all entries and the version update.
			StringCollection resetKey = new StringCollection();
			//接收时的CACHS重置键值

			DelayLoad=false;
			// First pass, skipped when noSys is true: only entries whose element class is '系统' are
			// applied, directly on the context with no transaction and no try/catch, so an
			// exception here leaves Accept.
			if(!noSys)
			{
				ObjectTypeSettings ots =new ObjectTypeSettings(nvc,"系统");
				for(int i=0; i<Entites.Count; i++)
				{
					DTOEntity dto = (DTOEntity)Entites[i];
					// Select(...)[0] requires a ConfigElement row for every entry's config name.
					ExchangeConfig.ConfigElementRow elementRow = (ExchangeConfig.ConfigElementRow)config.ConfigElement.Select("Name='"+dto.ConfigName +"'")[0];
					if (elementRow.ClassName =="系统")
					{
						IExchangerEntity entity =(IExchangerEntity)ots.Create(this,dto.ConfigName,dto.KeyValue,dto.Display);

                        if (this.bktaskId != System.Guid.Empty)
                        {
                            Fetch.Common.BackgroundTaskContainer.SetMessage(this.bktaskId, "正在更新：" + entity.Display);
                        }
                        entity.AcceptElement(context); 

						// An entry named Feedback.dll (any case) switches the bag to delayed
						// loading.
						if(string.Compare(entity.EntityName,"Feedback.dll",true)==0)
							this.DelayLoad = true;

					}
				}
			}

			// In delayed mode the bag is copied to ExchangeTemp\<LoginName>.exchange and Accept
			// returns, skipping the non-system entries, the version update and cache resets.
			// Clearing the read-only attribute first lets Copy overwrite an earlier copy.
			if(this.DelayLoad)
			{
				string filename = ApplicationConfiguration.ApplicationFilePath+ "\\ExchangeTemp\\";
				if(!System.IO.Directory.Exists(filename))
					System.IO.Directory.CreateDirectory(filename);
				filename += context.Logon.LoginName + ".exchange";
				if(System.IO.File.Exists(filename)) System.IO.File.SetAttributes(filename,System.IO.FileAttributes.Normal);
				System.IO.File.Copy(this.bagFile,filename,true);
				return;
			}

			// Second pass: each non-system entry gets its own transaction, committed after
			// AcceptElement. On an exception the message is recorded, the context is rolled back
			// and the loop continues, so one bad entry does not stop the rest.
			for(int i=0; i<Entites.Count; i++)
			{
				DTOEntity dto = (DTOEntity)Entites[i];
				try
				{
					ExchangeConfig.ConfigElementRow elementRow = (ExchangeConfig.ConfigElementRow)config.ConfigElement.Select("Name='"+dto.ConfigName +"'")[0];
					if (elementRow.ClassName !="系统")
					{
						context.BeginTrans();
						ObjectTypeSettings ots =new ObjectTypeSettings(nvc,elementRow.ClassName);
						IExchangerEntity entity =(IExchangerEntity)ots.Create(this,dto.ConfigName,dto.KeyValue,dto.Display);

                        if (this.bktaskId != System.Guid.Empty)
                        {
                            Fetch.Common.BackgroundTaskContainer.SetMessage(this.bktaskId, "正在更新：" + entity.Display);
                        }


                        entity.AcceptElement(context); context.Commit();
						// Reset keys are collected only after a commit; null, empty and
						// already-listed keys are skipped, and the Contains test is
						// case-sensitive.
						if(!elementRow.IsNull("ResetKey") && elementRow.ResetKey!="" && elementRow.ResetKey!=null && !resetKey.Contains(elementRow.ResetKey))
						{
							resetKey.Add(elementRow.ResetKey);
						}

					}
				}
				catch(System.Exception es)
				{
					_ErrorMessage.Add(@"接收"+dto.ConfigName +"：" + dto.Display + @" 时出现错误，具体原因："+es.Message);

					context.Rollback();
				}
			}

			//写入袋子指定版本
			if(this._Comment.Version.Trim()!="")
			{
				// The old value is read before the delete so that its suffix can be carried into
				// the new row.
				object ver = context.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name='版本'");
				context.ExecuteNonQuery("delete from ApplicationParameter where parameter_name='版本'");
				// The suffix is what follows the first 3 chars (values under 10 long) or the first
				// 10. For example, installed '2.1XY' with bag version '2.2' stores '2.2XY'. An
				// installed value of 3 chars or fewer, an empty suffix, or a bag version of 11 or
				// more chars stores the bag version alone.
				if (ver != null && ver.ToString().Length>3)
				{
					//是定制版
					string v2 = ver.ToString().Length<10?ver.ToString().Substring(3,ver.ToString().Length-3):ver.ToString().Substring(10,ver.ToString().Length-10);
					if(v2 == "")
					{
						// Single quotes are doubled so the version text stays one SQL string
						// literal.
						context.ExecuteNonQuery("insert into ApplicationParameter (parameter_name,parameter_value,parameter_datatype)values('版本','"+ _Comment.Version.Trim().Replace("'", "''")  +"','c')");
					}
					else
					{
						if(_Comment.Version.Trim().Length<11)
						{
							context.ExecuteNonQuery("insert into ApplicationParameter (parameter_name,parameter_value,parameter_datatype)values('版本','"+ (_Comment.Version.Trim() +v2).Replace("'", "''")+"','c')");
						}
						else
						{
							context.ExecuteNonQuery("insert into ApplicationParameter (parameter_name,parameter_value,parameter_datatype)values('版本','"+ _Comment.Version.Trim().Replace("'", "''") +"','c')");
						}
					}
				}
				else
				{
					context.ExecuteNonQuery("insert into ApplicationParameter (parameter_name,parameter_value,parameter_datatype)values('版本','"+ _Comment.Version.Trim().Replace("'", "''") +"','c')");
				}

			}
			
			// Runs only after every entry and the version row have been written.
			for(int i=0; i<resetKey.Count; i++)
			{
				ResetCache.Reset(resetKey[i],context);
			}




		}


		/// <summary>
		/// 生成程序交换的动作要做
		/// </summary>
		/// <param name="context">项目上下文</param>
		public void Generate(Context context)
		{
			// Every entry is generated, system ones included; a failing entry is recorded and
			// skipped, and the bag is still written with the remaining files.
			for(int i=0; i<Entites.Count; i++)
			{
				DTOEntity dto = (DTOEntity)Entites[i];
				try
				{
					ExchangeConfig.ConfigElementRow elementRow = (ExchangeConfig.ConfigElementRow)config.ConfigElement.Select("Name='"+dto.ConfigName +"'")[0];
					ObjectTypeSettings ots =new ObjectTypeSettings(nvc,elementRow.ClassName);
					IExchangerEntity entity =(IExchangerEntity)ots.Create(this,dto.ConfigName,dto.KeyValue,dto.Display);
					entity.GenerateElement(context);

				}
				catch(System.Exception es)
				{
					_ErrorMessage.Add(@"生成"+dto.ConfigName +"：" + dto.Display + @" 时出现错误，具体原因："+es.Message);
				}
			}
			// Handlers have written their files beneath basePath through ElementPath; Tag.xml is
			// written beside them and the whole folder is zipped to bagFile.
			if(!System.IO.Directory.Exists(this.basePath))
			{
				System.IO.Directory.CreateDirectory(basePath);
			}
			string configFile = basePath +"\\"+"Tag.xml";
			this.config.WriteXml(configFile);
			Fetch.Common.ZipFile zf = new Fetch.Common.ZipFile();
			
			zf.Unzipdir = basePath;
			zf.Zipname = bagFile;
			zf.AddFolder(basePath);
			zf.Run();
		}
		
		/// <summary>
		/// 添加一个配置和键值的记录
		/// </summary>
		/// <param name="configName"></param>
		/// <param name="keyValue"></param>
		/// <param name="display"></param>
		public void AddEntity(string configName,string keyValue,string display)
		{
			// The new index is one past the last list entry's index, which is the largest while
			// the list stays in index order. For example, indexes 1, 2, 5 give 6, and an empty
			// list gives 1.
			long indexmax = 0;	
			DTOEntity dto = new DTOEntity();
			dto.ConfigName = configName;
			dto.KeyValue = keyValue;
			dto.Display = display;
			for(int i=0; i<Entites.Count; i++)
			{
				DTOEntity d = (DTOEntity)Entites[i];
				// A match on config name and key (ignoring case) only replaces the in-memory
				// Display; no row is added, and its ExchangeEntity row keeps the old display.
				if (string.Compare(d.ConfigName,dto.ConfigName,true)==0 && string.Compare(d.KeyValue,dto.KeyValue,true)==0)
				{
					d.Display = display;
					return;
				}
				indexmax = d.index;
			}
			indexmax ++;
			dto.index = indexmax;
			Entites.Add(dto);
			//增加到作用表中
			this.config.ExchangeEntity.AddExchangeEntityRow(configName,keyValue,display,indexmax);
		}

		/// <summary>
		/// 去掉一个配置和键值的记录
		/// </summary>
		/// <param name="configName"></param>
		/// <param name="keyValue"></param>
		public void RemoveEntity(string configName,string keyValue)
		{
	
			// Only the first matching list entry is removed, but every matching ExchangeEntity row
			// is deleted; with no match nothing changes.
			DTOEntity dto = new DTOEntity();
			dto.ConfigName = configName;
			dto.KeyValue = keyValue;
			for(int i=0; i<Entites.Count; i++)
			{
				DTOEntity d = (DTOEntity)Entites[i];
				if (string.Compare(d.ConfigName,dto.ConfigName,true)==0 && string.Compare(d.KeyValue,dto.KeyValue,true)==0)
				{
					// Select returns an array, so deleting rows while looping over it is allowed.
					foreach(ExchangeConfig.ExchangeEntityRow row in this.config.ExchangeEntity.Select(""))
					{
						if (string.Compare(row.Name,d.ConfigName,true)==0 && string.Compare(row.KeyValue,d.KeyValue,true)==0)
							row.Delete();
					}
					Entites.RemoveAt(i);
					return;
				}
			}
		}


		/// <summary>
		/// 列出所有配置节点
		/// </summary>
		/// <returns>配置名称的数组</returns>
		public string[]  ListElement()
		{
			// Names come back in ConfigElement table order.
			string[] config1 = new string[config.ConfigElement.Count];
			for(int i=0; i<config.ConfigElement.Count;i++)
			{
				config1[i] = ((ExchangeConfig.ConfigElementRow)config.ConfigElement.Rows[i]).Name;
			}
			return config1;
		}


		/// <summary>
		/// 列出所有配置节点的可用交换的对象
		/// </summary>
		/// <param name="elementName">元素名</param>
		/// <param name="context">项目上下文</param>
		/// <returns>名称和值的集合</returns>
		public Fetch.Common.NameValueCollection ListExhcangableEntity(string elementName,Context context)
		{
			DataRow[] rows = this.config.ConfigElement.Select("Name='"+elementName+"'");
			// The element name must match exactly one ConfigElement row, otherwise null is
			// returned; the handler is created with null key and display only to call List.
			if(rows.Length==1)
			{
				string classname = (string)rows[0]["ClassName"];

                ObjectTypeSettings ots = new ObjectTypeSettings(nvc, classname);
                IExchangerEntity entity = (IExchangerEntity)ots.Create(this, elementName, null, null);

                return entity.List(context);
			}
			return null;
		}


		/// <summary>
		/// 得到元素的可交换物件
		/// </summary>
		/// <param name="entity">交换包的内容</param>
		/// <returns>路径</returns>
		public string ElementPath(IExchangerEntity entity)
		{
			// For example, basePath B, config name Forms and entity name Sub\A give B\Forms\Sub\A;
			// FileExchangeEntity appends its extension to this.
			return basePath + "\\" + entity.ConfigName +"\\" + entity.EntityName; 
		}

		/// <summary>
		/// 交换“袋子”的内容的附加文件
		/// </summary>
		/// <param name="entity">元素的物件</param>
		/// <param name="info">一般是作为文件夹的名称，但你也可以不服从这个名称命名习惯</param>
		/// <returns></returns>
		public string ElementAddtionalInfoPath(IExchangerEntity entity,string info)
		{
			// Additional data sits in a folder or file named info under the entity's ElementPath.
			return basePath + "\\" + entity.ConfigName +"\\" + entity.EntityName +"\\"+ info; 
		}



		/// <summary>
		/// 放入附加的文件到交换“袋子”里。
		/// </summary>
		/// <param name="entity">交换包的内容</param>
		/// <param name="infoName">信息名</param>
		/// <param name="fileName">要附加的文件名</param>
		public void PutAdditionalFileToBag(IExchangerEntity entity,string infoName,string fileName)
		{
			// The folder is created even when the source is missing; a missing source is skipped
			// silently, and an existing target is overwritten after its read-only flag is cleared.
			string path  = ElementAddtionalInfoPath(entity,infoName);
			if(!System.IO.Directory.Exists(path))
			{
				System.IO.Directory.CreateDirectory(path);
			}
			if(System.IO.File.Exists(fileName))
			{
				string targetFile = System.IO.Path.GetFileName(fileName);
				if(System.IO.File.Exists(path+@"\"+targetFile))
					System.IO.File.SetAttributes(path+@"\"+targetFile,System.IO.FileAttributes.Normal);
				System.IO.File.Copy(fileName,path+@"\"+targetFile,true);
			}
		}

		/// <summary>
		/// 从交换“袋子”中获取文件名
		/// </summary>
		/// <param name="entity">元素的物件</param>
		/// <param name="infoName">附加信息的名称</param>
		/// <returns></returns>
		public string[] GetAdditionalFileFromBag(IExchangerEntity entity,string infoName)
		{
			string path  = ElementAddtionalInfoPath(entity,infoName);
			// Directory.GetFiles throws if nothing was ever put under this info name, because the
			// folder then does not exist.
			return System.IO.Directory.GetFiles(path);
		}

		/// <summary>
		/// 放入附加的信息到交换“袋子”里。
		/// </summary>
		/// <param name="entity">交换包的内容</param>
		/// <param name="infoName">信息名</param>
		/// <param name="information">信息的对象实体</param>
		public void PutAdditionalInfomationToBag(IExchangerEntity entity,string infoName,object information)
		{
			// Here the info path is itself the file, written with BinaryFormatter. Its parent
			// folder must already exist, since FileStream creates no folders, and an existing file
			// is replaced.
			string path  = ElementAddtionalInfoPath(entity,infoName);

			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf =  new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

			System.IO.FileStream fs = new System.IO.FileStream(path,System.IO.FileMode.Create,System.IO.FileAccess.Write,System.IO.FileShare.Write);
			bf.Serialize(fs,information);
			fs.Close();
		}

		/// <summary>
		/// 从交换“袋子”中获取附加信息。
		/// </summary>
		/// <param name="entity">交换包的内容</param>
		/// <param name="infoName">信息名</param>
		/// <returns>附加信息的对象</returns>
		public object GetAdditionalInfomationFromBag(IExchangerEntity entity,string infoName)
		{
			// Reads back the object written by PutAdditionalInfomationToBag under the same info
			// name.
			string path  = ElementAddtionalInfoPath(entity,infoName);

			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf =  new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

			System.IO.FileStream fs = new System.IO.FileStream(path,System.IO.FileMode.Open,System.IO.FileAccess.Read);
			return bf.Deserialize(fs);
		}

		/// <summary>
		/// 得到袋子的说明
		/// </summary>
		public DTOComment GetComment()
		{
			DTOComment comment = new DTOComment();
			// Only the first BagComment row is read; with none, a new DTOComment is returned as
			// is.
			if(config.BagComment.Rows.Count==0) return comment;
			ExchangeConfig.BagCommentRow row = (ExchangeConfig.BagCommentRow)config.BagComment.Rows[0];
			if(!row.IsBuildDateNull()) comment.BuildDate = row.BuildDate ;
			if(!row.IsBuilderNull()) comment.Builder = row.Builder ;
			if(!row.IsCommentNull()) comment.Comment = row.Comment ;
			if(!row.IsVersionNull()) comment.Version = row.Version ;
			if(!row.IsWorkingDateNull()) comment.WorkingDate = row.WorkingDate ;
			// One slot per NeedVersion row; a row with a null version leaves its slot null.
			comment.NeedVersions = new string[config.NeedVersion.Rows.Count];
			for(int i=0; i<comment.NeedVersions.Length ; i++)
			{
				ExchangeConfig.NeedVersionRow rowv = (ExchangeConfig.NeedVersionRow)config.NeedVersion.Rows[i];
				if(!rowv.IsVersionNull())
					comment.NeedVersions[i] = rowv.Version;
			}
			return comment;
		}

		/// <summary>
		/// 设置袋子的版本说明
		/// </summary>
		/// <param name="comment"></param>
		public void SetComment(DTOComment comment)
		{
			ExchangeConfig.BagCommentRow row;
			// Reuses the first BagComment row or creates one, then overwrites every field;
			// NeedVersion rows are cleared and rebuilt, linked to that row.
			if(config.BagComment.Rows.Count==0)
			{
				row = config.BagComment.NewBagCommentRow();
				config.BagComment.AddBagCommentRow(row);
			}
			else
			{
				row = (ExchangeConfig.BagCommentRow)config.BagComment.Rows[0];
			}
			row.Version = comment.Version;
			row.Comment = comment.Comment;
			row.BuildDate = comment.BuildDate;
			row.WorkingDate = comment.WorkingDate;
			row.Builder = comment.Builder;
			config.NeedVersion.Rows.Clear();
			for(int i=0; i< comment.NeedVersions.Length; i++)
			{
				config.NeedVersion.AddNeedVersionRow(comment.NeedVersions[i],row);
			}
			// Updated so that Accept on this instance uses the new versions without reloading.
			_Comment = comment;
		}

	}
}
