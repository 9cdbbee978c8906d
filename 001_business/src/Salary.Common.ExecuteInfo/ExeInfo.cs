/*
 * Keeps per-user operation records as XML files and indexes each saved file in an ExecuteInfo
 * database table by user id, date and file name. The GenerateExceuteInformation and
 * GetWebUserExceuteInfo methods build an ExceuteInformation, try Load to read an existing file
 * into it, and otherwise seed a root ExecuteInfo element carrying Message, Executor, ExecutorID
 * and ExecuteDate attributes. Save writes the document back as UTF-8 and, when the name is a GUID
 * string and the user id an integer, inserts or updates the matching table row. ExeInfoList later
 * queries that table by date range, opens each listed file, filters its nodes by field, object IDs
 * and target, and returns the matches newest first.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
using System.IO;
using Fetch.Common;
using Salary.Common.Context;
using Salary.SystemFramework;

namespace Salary.Common.ExecuteInfo
{

	/// <summary>
	/// 网络版的系统操作信息记录：
	///		生成、装载、保存操作记录文件，
	///		并按日期、操作者、字段和对象查询操作记录。
	/// </summary>
    public class WebExeInfo : IExeInfo
	{


		
		/// <summary>
		/// Passed to every ExceuteInformation constructor here and appended to ApplicationFilePath
		/// in ExeInfoList, so changing it moves both where records are written and where they are
		/// looked up.
		/// </summary>
		private string RootDir = "ExecuteInformation";

		public WebExeInfo()
		{
            
		}
		#region IExeInfo 成员

		public string ExeInfoType
		{
			get
			{
				return "WebExeInfo";
			}
		}

		/// <summary>
		/// Builds delimited ID strings, queries ExecuteInfo rows in the date range (optionally for
		/// one user), then opens each row's file and keeps it only if some node passes the field,
		/// ID1, target and ID2 checks.
		/// </summary>
		public EIData[] ExeInfoList(DateTime fromDate, DateTime toDate, string field, int[] id1, int[] id2, string target,string executorID)
		{
			//从ExecuteInfo表中查询指定日期范围内的记录，读取对应的记录文件，将符合条件的记录装载入EIData，按时间倒序排列。
			//field为字段名，id1为主要对象ID，id2为次要对象ID，target为目标类型(emp,dept,sec)
			string folder = ApplicationConfiguration.ApplicationFilePath + @"/" + RootDir;
			System.Collections.SortedList list = new System.Collections.SortedList();
			// Each list is wrapped in leading and trailing commas so a ",v," search matches whole
			// IDs only: id1 {3,15} gives ",3,15,", and ID1="5" searched as ",5," is not found.
			string ids1="";
			string ids2 = "";
			if(id1.Length>0)
			{
			
				for(int i=0;i<id1.Length;i++)
				{
					ids1+="," + id1[i];
				}
				ids1+=",";
			}
			// ID2 filtering applies only when exactly one primary ID is given; otherwise ids2
			// stays empty and ID2 attributes are ignored.
			if(id1.Length==1 && id2.Length>0)
			{
				for(int j=0;j<id2.Length;j++)
				{
					ids2+="," +id2[j];
				}
				ids2+=",";
			}
			Context.WebLogonContext _context = new WebLogonContext();
			DataSet ds = new DataSet();
			IDbCommand cmd = _context.GetCommand();
			string sql;
            if(executorID!=null && executorID!="")
            {
                // A non-integer executor ID returns an empty array before any query is built.
                if(!PowerTools.IsInteger(executorID))
                    return new EIData[0];
                // Both date bounds are strict comparisons against date-only strings.
                sql="select * from ExecuteInfo where uid = " + executorID + " and exeinfo_date<'" + toDate.ToString("yyyy-MM-dd") + "' and exeinfo_date>'" + fromDate.ToString("yyyy-MM-dd") + "'";
            }
            else
            {
                sql = "select * from ExecuteInfo where exeinfo_date<'" + toDate.ToString("yyyy-MM-dd") + "' and exeinfo_date >'" + fromDate.ToString("yyyy-MM-dd") + "'";
            }
			cmd.CommandText=sql;
			_context.db.Fill(cmd,ds);
			DataTable table = ds.Tables[0];
			foreach(System.Data.DataRow row in table.Rows)
			{
				DateTime date = (DateTime)row["exeinfo_date"];
				string exeInfoname = row["exeinfo_name"].ToString();
				// The file path is rebuilt as folder/yyyy-MM-dd/name from the row's date; rows
				// whose file does not exist are skipped without error.
				string filename = folder + @"/" + date.ToString("yyyy-MM-dd") + @"/" + exeInfoname;  
				if(File.Exists(filename))
				{
					XmlTextReader xmlReader = new XmlTextReader(filename);
					try
					{
						// In a file written by Save the second Read lands on the root ExecuteInfo
						// element, whose Executor attribute is read below; a file that fails to
						// parse is closed and skipped.
						xmlReader.Read();
						xmlReader.Read();
					}
					catch
					{
						xmlReader.Close();
						continue;
					}
					string exeInfoUID = row["uid"].ToString();
					string exeInfoExecutor = xmlReader.GetAttribute("Executor");
					//符合条件的对象都放入Sorted数组里，最后将数组反向放入EIData[]内。
					//筛选field 和 主对象 id1
					if(field!=string.Empty || id1.Length>0 || (id1.Length==1 && id2.Length>0))
					{
						bool select = false;
						// Scans the remaining nodes; the first one passing every check sets select
						// and stops the scan, otherwise the file is dropped.
						while(xmlReader.Read())
						{
							// The field test ignores case; an empty field lets any node through,
							// even one without a Field attribute.
							if(field==string.Empty || string.Compare(xmlReader.GetAttribute("Field"),field,true)==0)
							{
								if(ids1!="")
								{
                                    string v1 = xmlReader.GetAttribute("ID1");
                                    if (v1 == null || v1 == "" || ids1.IndexOf("," + v1 + ",") < 0)
										continue;
                                    // For target "emp", a node whose Field starts with d or s
                                    // breaks out of the scan with select still false, so the file
                                    // is dropped; for "dept" any other first letter does so; "sec"
                                    // or an empty target skips this test.
                                    if (target != null && target != "" && target!="sec")
                                    {
										string fieldStr;
										fieldStr=  xmlReader.GetAttribute("Field");
										if(fieldStr!=null && fieldStr!="")
										{
											bool select1 = false;
											string exeinfoType = fieldStr.Substring(0,1);
                                            switch (target)
                                            {
                                                case "emp":
                                                    if (exeinfoType == "d" || exeinfoType == "s")
                                                        select1 = true;
                                                    break;
                                                case "dept":
                                                    if (exeinfoType != "d" && exeinfoType != "s")
                                                        select1 = true;
                                                    break;
                                            }
											if(select1) break;
										
										}
									}
                                    //筛选 副对象 id2
									if(ids2!="")
									{
										// ID2 must appear whole in ids2 or the scan moves on to
										// the next node.
										if(xmlReader.GetAttribute("ID2")==null || xmlReader.GetAttribute("ID2")=="" || ids2.IndexOf("," + xmlReader.GetAttribute("ID2") + ",")<0)
											continue;
									}
								}
								select = true;
								break;
							}
						}
						if(!select)
						{
							xmlReader.Close();
							continue;
						}
					}
					xmlReader.Close();
					//将该文件装载入EIData
					EIData eid = new EIData();
					eid.Executor = exeInfoExecutor;
					eid.ExecutorID = exeInfoUID;
					eid.ModiDate = date;
					eid.InfoName = exeInfoname;
					//最后装载如SortedList，
					list.Add(Fetch.Common.DateFormat.Format(date,"yyyy-MM-dd HH:mm")+exeInfoname,eid);
				}
			}
			EIData[] eidata = new EIData[list.Count];
			// Fills the array from the end of the sorted list, so ascending entries A, B, C come
			// back as C, B, A.
			for(int i=eidata.Length-1;i>=0;i--) //反序装入eidata[] 数组，保证按日期排队。
			{
                eidata[eidata.Length - 1 - i] = (EIData)list.GetByIndex(i);
			}
			return eidata;
		}

        /// <summary>
        /// Returns null when logon is null or has no NetLogin entry; the executor name comes from
        /// RealName and the ID from EmpID.
        /// </summary>
        public ExceuteInformation GenerateExceuteInformation(string infoName, LogonBase logon)
		{
            //没有，生成一个新的记录对象
			string executor = logon != null ? logon.RealName : "";
			ExceuteInformation exeinfo;
			if(logon!=null && logon["NetLogin"]!=null)
			{
                string id = logon["EmpID"].ToString();
				exeinfo = new ExceuteInformation(infoName,executor,id,RootDir,logon);
			}
			else
			{
				return null;
			}
			//装载记录器
			if(!Load(exeinfo))
			{
				string Message ="数据修改记录";
				// A fresh document is built only when Load finds no file; the Executor and
				// ExecutorID attributes are added only when the executor name is non-empty.
				exeinfo.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + Message + "\"/>");
				if(executor!="")
				{
					XmlAttribute xmlatt = exeinfo.CreateAttribute("Executor");
					exeinfo.DocumentElement.Attributes.Append(xmlatt);
					xmlatt.Value= exeinfo.executor;
					xmlatt = exeinfo.CreateAttribute("ExecutorID");
					exeinfo.DocumentElement.Attributes.Append(xmlatt);
					xmlatt.Value= exeinfo.executorID;
				}

				//执行日期
				XmlAttribute execAtt = exeinfo.CreateAttribute("ExecuteDate");
				exeinfo.DocumentElement.Attributes.Append(execAtt);
				execAtt.Value= exeinfo.date;
			}
			// A record whose _executor ends up empty is returned as null rather than handed to the
			// caller.
			if(exeinfo._executor=="")
				return null;
			return exeinfo;
		}

        /// <summary>
        /// Same steps as the overload above, with modiDate passed through to the ExceuteInformation
        /// constructor.
        /// </summary>
        public ExceuteInformation GenerateExceuteInformation(string infoName, DateTime modiDate, LogonBase logon)
		{
            //没有，生成一个新的记录对象
			string executor = logon != null ? logon.RealName : "";
			ExceuteInformation exeinfo;
			if(logon!=null && logon["NetLogin"]!=null)
			{
				string id = logon["EmpID"].ToString();
				exeinfo = new ExceuteInformation(infoName,modiDate,executor,id,RootDir,logon);
			}
			else
			{
				return null;
			}
			//装载记录器
			if(!Load(exeinfo))
			{
				string Message ="数据修改记录";
				exeinfo.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + Message + "\"/>");
				if(executor!="")
				{
					XmlAttribute xmlatt = exeinfo.CreateAttribute("Executor");
					exeinfo.DocumentElement.Attributes.Append(xmlatt);
					xmlatt.Value= exeinfo.executor;
					xmlatt = exeinfo.CreateAttribute("ExecutorID");
					exeinfo.DocumentElement.Attributes.Append(xmlatt);
					xmlatt.Value= exeinfo.executorID;
				}

				//执行日期
				XmlAttribute execAtt = exeinfo.CreateAttribute("ExecuteDate");
				exeinfo.DocumentElement.Attributes.Append(execAtt);
				execAtt.Value= exeinfo.date;
			}
			if(exeinfo._executor=="")
				return null;
			return exeinfo;
		}

        public ExceuteInformation GenerateExceuteInformation(string infoName, LogonBase logon, string msg)
		{
            //没有，生成一个新的记录对象
			string executor = logon != null ? logon.RealName : "";
			ExceuteInformation exeinfo;
			if(logon!=null && logon["NetLogin"]!=null)
			{
				string id = logon["EmpID"].ToString();
				exeinfo = new ExceuteInformation(infoName,executor,id,RootDir,logon);
			}
			else
			{
				return null;
			}
			//装载记录器
			if(!Load(exeinfo))
			{
				// msg sets the root Message only for a newly seeded document; a loaded file keeps
				// its own Message.
				if(msg=="")
				{
					msg="数据修改记录";
				}
				string Message = msg;
				exeinfo.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + Message + "\"/>");
				if(executor!="")
				{
					XmlAttribute xmlatt = exeinfo.CreateAttribute("Executor");
					exeinfo.DocumentElement.Attributes.Append(xmlatt);
					xmlatt.Value= exeinfo.executor;
					xmlatt = exeinfo.CreateAttribute("ExecutorID");
					exeinfo.DocumentElement.Attributes.Append(xmlatt);
					xmlatt.Value= exeinfo.executorID;
				}

				//执行日期
				XmlAttribute execAtt = exeinfo.CreateAttribute("ExecuteDate");
				exeinfo.DocumentElement.Attributes.Append(execAtt);
				execAtt.Value= exeinfo.date;
			}
			if(exeinfo._executor=="")
				return null;
			return exeinfo;
		}

        /// <summary>
        /// Needs no logon: the executor ID is empty and the record is keyed only by name and
        /// executor text.
        /// </summary>
        public ExceuteInformation GenerateExceuteInformation(string infoName, string executor)
		{
            //没有，生成一个新的记录对象
			ExceuteInformation exeinfo = new ExceuteInformation(infoName,executor,"",RootDir,null);
			//装载记录器
			if(!Load(exeinfo))
			{
				string Message ="数据修改记录";
				exeinfo.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + Message + "\"/>");
				if(executor!="")
				{
					XmlAttribute xmlatt = exeinfo.CreateAttribute("Executor");
					exeinfo.DocumentElement.Attributes.Append(xmlatt);
					xmlatt.Value= exeinfo.executor;
					xmlatt = exeinfo.CreateAttribute("ExecutorID");
					exeinfo.DocumentElement.Attributes.Append(xmlatt);
					xmlatt.Value= exeinfo.executorID;
				}

				//执行日期
				XmlAttribute execAtt = exeinfo.CreateAttribute("ExecuteDate");
				exeinfo.DocumentElement.Attributes.Append(execAtt);
				execAtt.Value= exeinfo.date;
			}
			if(exeinfo._executor=="")
				return null;
			return exeinfo;
		}
		/// <summary>
		/// 保存操作结果
		/// </summary>
		public bool Save(ExceuteInformation exeinfo)
		{
			// Without a root element nothing is written and false is returned.
			if(exeinfo.DocumentElement!=null)
			{
				//新建日期文件夹
				Directory.CreateDirectory(exeinfo.FilePath);
				//写入数据
				using(StreamWriter sr = new StreamWriter(exeinfo.FileName,false,Encoding.UTF8))
				{
					sr.Write(exeinfo.OuterXml);
					string id = exeinfo.executorID;
					// exeinfo.date must be in the "u" (yyyy-MM-dd HH:mm:ssZ) pattern; ParseExact
					// throws FormatException otherwise, and that exception leaves Save.
					DateTime date = DateTime.ParseExact(exeinfo.date,"u",System.Globalization.DateTimeFormatInfo.InvariantInfo);
					string filename = exeinfo.InfoName;
					// Otherwise only the file is written and no table row is kept for it.
					if(PowerTools.IsGuidString(filename) && PowerTools.IsInteger(id))
					{
						// Any database failure is swallowed: the file stays written and Save still
						// returns true.
						try
						{											
							
							Context.WebLogonContext webcontext = new WebLogonContext();
							string sql = "select count(*) from ExecuteInfo where uid={0} and exeinfo_name='{1}'";
							sql = string.Format(sql,id,filename);
							// The count decides between update and insert, keeping one row per
							// user and file name.
							int count =(int)webcontext.ExecuteScalar(sql);
							if(count>0)
							{
								sql = "update ExecuteInfo set exeinfo_date='{0}' where uid={1} and exeinfo_name='{2}'";
								// date.ToString() uses the current culture's format for the stored
								// date text.
								sql = string.Format(sql,date.ToString(),id,filename);
							}
							else
							{
								sql = "insert into ExecuteInfo(uid,exeinfo_date,exeinfo_name) values ({0},'{1}','{2}')";
								sql = string.Format(sql,id,date.ToString(),filename);
							}
							webcontext.ExecuteNonQuery(sql);
						}
						catch
						{
							
						}					
					}
				
				}
				return true;
			}
			return false;
		}


        public bool Load(ExceuteInformation exeinfo)
		{
			//装载信息
			return LoadFromFile(exeinfo);
		}

        private bool LoadFromFile(ExceuteInformation exeinfo)
		{

			// The folder is created even when only loading, so a later Save finds it in place.
			if(!Directory.Exists(exeinfo.FilePath))
			{
				Directory.CreateDirectory(exeinfo.FilePath);
			}
			if(File.Exists(exeinfo.FileName))
			{
				// An existing file is read only if PowerTools.IsGuidString accepts FileName;
				// otherwise Load reports false and callers seed a fresh document.
				if(!PowerTools.IsGuidString(exeinfo.FileName))
				{
					return false;
				}
				using(StreamReader sr = new StreamReader(exeinfo.FileName,Encoding.UTF8))
				{
					// Attributes present in the file overwrite executor, executorID and date on
					// the object; missing ones leave the constructor's values.
					exeinfo.LoadXml(sr.ReadToEnd());
					XmlAttribute  xmlatt = exeinfo.DocumentElement.Attributes["Executor"];
					if(xmlatt !=null)
					{
						exeinfo.executor= xmlatt.Value;
					}
					xmlatt = exeinfo.DocumentElement.Attributes["ExecutorID"];
					if(xmlatt !=null)
					{
						exeinfo.executorID = xmlatt.Value;
					}
					xmlatt = exeinfo.DocumentElement.Attributes["ExecuteDate"];
					if(xmlatt !=null)
					{
						exeinfo.date = xmlatt.Value;
					}
				
				}
				return true;
			}
			return false;
		}
        /// <summary>
        /// Starts with an empty executor name; returns null unless the loaded or seeded ExecutorID
        /// equals executorID and _executor is non-empty.
        /// </summary>
        public ExceuteInformation GetWebUserExceuteInfo(string infoName, string executorID)
        {
            //没有，生成一个新的记录对象
            ExceuteInformation exeinfo = new ExceuteInformation(infoName, "", executorID, RootDir, null);
            //装载记录器
            if (!Load(exeinfo))
            {
                string Message = "数据修改记录";
                exeinfo.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + Message + "\"/>");

                XmlAttribute xmlatt = exeinfo.CreateAttribute("Executor");
                exeinfo.DocumentElement.Attributes.Append(xmlatt);
                xmlatt.Value = exeinfo.executor;
                xmlatt = exeinfo.CreateAttribute("ExecutorID");
                exeinfo.DocumentElement.Attributes.Append(xmlatt);
                xmlatt.Value = exeinfo.executorID;

                //执行日期
                XmlAttribute execAtt = exeinfo.CreateAttribute("ExecuteDate");
                exeinfo.DocumentElement.Attributes.Append(execAtt);
                execAtt.Value = exeinfo.date;
            }
            if (exeinfo._executor == "" || exeinfo.executorID != executorID)
                return null;
            return exeinfo;
        }

        /// <summary>
        /// Same as the overload above, with modiDate passed through to the constructor.
        /// </summary>
        public ExceuteInformation GetWebUserExceuteInfo(string infoName, DateTime modiDate, string executorID)
        {
            //没有，生成一个新的记录对象
            ExceuteInformation exeinfo = new ExceuteInformation(infoName, modiDate, "", executorID, RootDir, null);
            //装载记录器
            if (!Load(exeinfo))
            {
                string Message ="数据修改记录";
                exeinfo.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + Message + "\"/>");

				XmlAttribute xmlatt = exeinfo.CreateAttribute("Executor");
				exeinfo.DocumentElement.Attributes.Append(xmlatt);
				xmlatt.Value= exeinfo.executor;
				xmlatt = exeinfo.CreateAttribute("ExecutorID");
				exeinfo.DocumentElement.Attributes.Append(xmlatt);
				xmlatt.Value= exeinfo.executorID;

				//执行日期
				XmlAttribute execAtt = exeinfo.CreateAttribute("ExecuteDate");
				exeinfo.DocumentElement.Attributes.Append(execAtt);
				execAtt.Value= exeinfo.date;
			}
			if(exeinfo._executor=="" || exeinfo.executorID!=executorID)
				return null;
			return exeinfo;
        }
        #endregion
    }
}
