/*
 * Chooses how execution records are stored and lets callers create, save and search them.
 * ExeInfoManager maps the logon's LoginClassName to a provider class through the "ExeInfoProvider"
 * configuration section and falls back to LocalExeInfo for a null logon, a missing section or an
 * unmapped entry. LocalExeInfo keeps each record as a UTF-8 XML file under
 * ApplicationFilePath/ExecuteInformation/day folder. Its Generate overloads first try to load an
 * existing file. Otherwise they seed a root ExecuteInfo element carrying Message, Executor,
 * ExecutorID and ExecuteDate. ExeInfoList scans every day folder, filters files by their root and
 * child attributes, and returns matches newest first.
 */
using System;
using System.Xml;
using System.Configuration;
using Salary.Common.Context;
using System.IO;
using System.Collections.Specialized;
using System.Text;

namespace Salary.Common.ExecuteInfo
{
	/// <summary>
	/// Summary description for ExeInfoManager.
	/// </summary>
	public class ExeInfoManager
	{
		public ExeInfoManager()
		{
			
		}

		public static IExeInfo GetExeInfoProvider(LogonBase logon)
		{
			string className;
			if(logon==null)
			{
				className = "Salary.Common.ExecuteInfo.LocalExeInfo";
			}
			else
			{
				string logoncm = logon.LoginClassName;
				object section = ConfigurationSettings.GetConfig("ExeInfoProvider");
				if (section!=null)
				{	
					NameValueCollection Namevalue = (NameValueCollection)section; 
					if(Namevalue[logoncm]!=null)
					{
						className=Namevalue[logoncm];
					}
					else
						className = "Salary.Common.ExecuteInfo.LocalExeInfo";
				}
				else
					className = "Salary.Common.ExecuteInfo.LocalExeInfo";
			}

			// Type.GetType with a namespace-qualified name only searches the calling assembly and
			// mscorlib, so a provider in another assembly needs an assembly-qualified name in the
			// configuration.
			Type t = Type.GetType(className); 
			// CreateInstance with a null member name and no arguments runs the parameterless
			// constructor; NonPublic lets a non-public constructor be used as well.
			return (IExeInfo)t.InvokeMember(null, System.Reflection.BindingFlags.CreateInstance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly,null,null,null);
		}
	}

	public class LocalExeInfo : IExeInfo
	{
		/// <summary>
		/// Folder under ApplicationFilePath that holds one subfolder per day; ExeInfoList scans the
		/// same folder.
		/// </summary>
		string RootDir = "ExecuteInformation";	
		public LocalExeInfo()
		{}
		public string ExeInfoType
		{
			get{return "LocalExeInfo";}
		}
		public ExceuteInformation GenerateExceuteInformation(string infoName, string executor)
		{
			// No logon is given, so the executor ID is empty and the record is later saved through
			// LocalExeInfo.
			ExceuteInformation ei=new ExceuteInformation(infoName,executor,"",RootDir,null);
			// When the file exists, Load replaces the document and copies its Executor, ExecutorID
			// and ExecuteDate into the instance, so the caller's executor can be overridden.
			if(!this.Load(ei))
			{
				string  msg = "数据修改记录";
				ei.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + msg + "\"/>");
				XmlAttribute att;
				// An empty executor leaves out both the Executor and ExecutorID attributes; only
				// Message and ExecuteDate are written.
				if(executor!="")
				{
					att = ei.CreateAttribute("Executor");
					ei.DocumentElement.Attributes.Append(att);
					att.Value = ei.executor;
					att = ei.CreateAttribute("ExecutorID");
					ei.DocumentElement.Attributes.Append(att);
					att.Value = ei.executorID;
				}
				att = ei.CreateAttribute("ExecuteDate");
				ei.DocumentElement.Attributes.Append(att);
				att.Value = ei.date;
			}
			// A null result means no executor is known. For example, executor "" with a stored
			// file carrying Executor="A" returns the record, while executor "" with no file
			// returns null.
			if(ei._executor=="") return null;
			else return ei;
		}
		/// <summary>
		/// The executor comes from logon.RealName and the ID from logon.LoginName, so logon must
		/// not be null here.
		/// </summary>
		public  ExceuteInformation GenerateExceuteInformation(string infoName,LogonBase logon)
		{
			string  msg = "数据修改记录";

			string executor = logon.RealName;
			string executorid = logon.LoginName;
			
			ExceuteInformation ei=new ExceuteInformation(infoName,executor,executorid,RootDir,logon);
			if(!this.Load(ei))
			{
				
				ei.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + msg + "\"/>");
				XmlAttribute att;
				if(executor!="")
				{
						att = ei.CreateAttribute("Executor");
						ei.DocumentElement.Attributes.Append(att);
						att.Value = ei.executor;
						att = ei.CreateAttribute("ExecutorID");
						ei.DocumentElement.Attributes.Append(att);
						att.Value = ei.executorID;

				}

				att = ei.CreateAttribute("ExecuteDate");
				ei.DocumentElement.Attributes.Append(att);
				att.Value = ei.date;
			}
			if(ei._executor=="") return null;
			else return ei;
		}

		/// <summary>
		/// Passes modiDate through, so both the day folder searched and the seeded ExecuteDate
		/// belong to that day.
		/// </summary>
		public  ExceuteInformation GenerateExceuteInformation(string infoName,DateTime modiDate,LogonBase logon)
		{
			string  msg = "数据修改记录";

			string executor = logon.RealName;
			string executorid = logon.LoginName;
			
			ExceuteInformation ei=new ExceuteInformation(infoName,modiDate,executor,executorid,RootDir,logon);
			if(!this.Load(ei))
			{
				
				ei.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + msg + "\"/>");
				XmlAttribute att;
				if(executor!="")
				{
					att = ei.CreateAttribute("Executor");
					ei.DocumentElement.Attributes.Append(att);
					att.Value = ei.executor;
					att = ei.CreateAttribute("ExecutorID");
					ei.DocumentElement.Attributes.Append(att);
					att.Value = ei.executorID;
				}

				att = ei.CreateAttribute("ExecuteDate");
				ei.DocumentElement.Attributes.Append(att);
				att.Value = ei.date;
			}
			if(ei._executor=="") return null;
			else return ei;
		}

		/// <summary>
		/// The message is only used when no file exists yet; an empty msg falls back to the same
		/// default text as the other overloads.
		/// </summary>
		public  ExceuteInformation GenerateExceuteInformation(string infoName,LogonBase logon,string msg)
		{
			string executor = logon.RealName;
			string executorid = logon.LoginName;
			ExceuteInformation ei=new ExceuteInformation(infoName,executor,executorid,RootDir,logon);
			if(!this.Load(ei))
			{
				if(msg=="")
					msg = "数据修改记录";
				ei.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"" + msg + "\"/>");
				
				XmlAttribute att;
				if(executor!="")
				{
						att = ei.CreateAttribute("Executor");
						ei.DocumentElement.Attributes.Append(att);
						att.Value = ei.executor;
						att = ei.CreateAttribute("ExecutorID");
						ei.DocumentElement.Attributes.Append(att);
						att.Value = ei.executorID;
				}

				att = ei.CreateAttribute("ExecuteDate");
				ei.DocumentElement.Attributes.Append(att);
				att.Value = ei.date;
			}
			if(ei._executor=="") return null;
			else return ei;
		}
		/// <summary>
		/// Returns false without writing when the document has no root. Otherwise it creates the
		/// day folder if needed and overwrites any existing file.
		/// </summary>
		public bool Save(ExceuteInformation exeinfo)
		{
			if(exeinfo.DocumentElement != null)
			{
				if(!Directory.Exists(exeinfo.FilePath))
				{
					Directory.CreateDirectory(exeinfo.FilePath);
				}

				using(StreamWriter sw = new StreamWriter(exeinfo.FileName,false,System.Text.Encoding.UTF8))
				{
					sw.Write(exeinfo.OuterXml);
				}
						
				return true;
			}
			else
				return false;
		}
		public bool Load(ExceuteInformation exeinfo)
		{
			if(LoadFromFile(exeinfo))
				return true;
			else return false;
		}
		/// <summary>
		/// Creates the day folder even for a pure lookup, and returns false when the file is absent
		/// so the caller seeds a new document.
		/// </summary>
		private bool LoadFromFile(ExceuteInformation exeinfo)
		{
			
			if(!Directory.Exists(exeinfo.FilePath))
			{
				Directory.CreateDirectory(exeinfo.FilePath);
			}

			if(File.Exists(exeinfo.FileName))
			{
				using(StreamReader sr = new StreamReader(exeinfo.FileName,System.Text.Encoding.UTF8))
				{
					// Cleared before parsing so the reader does not resolve external resources
					// that the file refers to.
					exeinfo.XmlResolver = null;
					exeinfo.LoadXml(sr.ReadToEnd());
					// Each root attribute that is present overrides the value set by the
					// constructor; a missing one leaves that value unchanged.
					XmlAttribute att = exeinfo.DocumentElement.Attributes["Executor"];
					if(att!=null)
					{
						exeinfo.executor = att.Value;
					}
					att = exeinfo.DocumentElement.Attributes["ExecutorID"];
					if(att!=null)
					{
						exeinfo.executorID = att.Value;
					}
					att = exeinfo.DocumentElement.Attributes["ExecuteDate"];
					if(att!=null)
					{
						exeinfo.date = att.Value;
					}
				}
				return true;
			}
			else
				return false;
		}public EIData[] ExeInfoList(string Who,DateTime fromDate,DateTime toDate,string field,int[] id1,int[] id2,string target)
		{
			// Keys are the modification minute ("yyyy-MM-dd HH:mm") followed by InfoName, so
			// entries sort by time and then name. Two matches with the same minute and name would
			// make SortedList.Add throw ArgumentException.
			System.Collections.SortedList sortlist = new System.Collections.SortedList();
			string Id1 = "";
			string Id2 = "";
			// Builds a comma-fenced list so that IndexOf only matches whole IDs: {3,17} gives
			// ",3,17,", which contains ",17," but not ",1,".
			if (id1.Length>0)
			{
				for(int i=0;i<id1.Length;i++)
				{
					Id1 = Id1 + "," + id1[i];
				}
				Id1 = Id1 + ",";
			}
			// The ID2 filter only applies when exactly one ID1 is given.
			if (id1.Length==1&&id2.Length>0)
			{
				for(int i=0;i<id2.Length;i++)
				{
					Id2 = Id2 + "," + id2[i];
				}
				Id2 = Id2 + ",";
			}			
			string temp = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + "/" + this.RootDir;
			// Only the direct subfolders of the root, and the files directly inside them, are
			// examined.
			string [] xdirs = System.IO.Directory.GetDirectories(temp);
			foreach(string xdir in xdirs)
			{
				string [] file2 = System.IO.Directory.GetFiles(xdir);
				foreach(string file in file2)
				{
					XmlTextReader xr = new XmlTextReader(file);
					xr.XmlResolver = null;
					try
					{
						// Files written by Save start with the XML declaration followed directly
						// by the root element, so two reads put the reader on the root. A file
						// that cannot be read that far is skipped.
						xr.Read();
						xr.Read();
					}
					catch
					{
						xr.Close();
						continue;
					}
					string Executor,ExecutorID,ExecuteDate;
					Executor = xr.GetAttribute("Executor");
					ExecutorID = xr.GetAttribute("ExecutorID");
					ExecuteDate = xr.GetAttribute("ExecuteDate");
					// ExecuteDate must be in the "u" pattern that the constructors write.
					DateTime modiDate = DateTime.ParseExact(ExecuteDate,"u",System.Globalization.DateTimeFormatInfo.InvariantInfo);
					// Both date bounds are inclusive. Records whose ExecutorID passes IsInteger
					// are also left out.
					if (modiDate<fromDate || modiDate>toDate || Fetch.Common.PowerTools.IsInteger(ExecutorID))
					{
						xr.Close();
						continue;
					}
					// An empty Who accepts every executor; otherwise the name must match
					// case-insensitively.
					if(Who!=string.Empty && string.Compare(Who,Executor,true)!=0)
					{
						xr.Close();
						continue;
					}
					if (field!=string.Empty || id1.Length>0 || (id1.Length==1&&id2.Length>0))
					{
						bool found = false;
						// Scans the remaining nodes in document order and stops at the first one
						// that passes every filter, which marks the file as a match.
						while(xr.Read())
						{
							// A node without a Field attribute compares as different, so it is
							// skipped whenever a field filter is set.
							if(field!=string.Empty && string.Compare(xr.GetAttribute("Field"),field,true)!=0)continue;
							if (Id1!="")
							{
								string d = xr.GetAttribute("ID1");
								if (d==null||d==""||Id1.IndexOf("," + d + ",")<0) continue;
								// For "emp" or "dept", the first letter of Field decides. When
								// btmp becomes true, the break leaves the whole while loop with
								// found still false, so the file is excluded. For example, target
								// "emp" and Field "dX" ends the scan at that node even if later
								// nodes would match.
								if (target != null && target != "" && target != "sec")
								{
									string tmp = xr.GetAttribute("Field");
									if (tmp != null && tmp != "")
									{
										bool btmp = false;
										string head = tmp.Substring(0,1);
										switch(target)
										{
											case("emp"):
												if (head=="d" || head=="s")
													btmp = true;
												break;
											case ("dept"):
												if (head!="d" && head!="s")
													btmp = true;
												break;
										}
										if (btmp)
											break;
									}
								}
								// Applies only when Id2 was built, that is, when exactly one ID1
								// was given.
								if (Id2!="")
								{
									string d1 = xr.GetAttribute("ID2");
									if (d1==null||d1==""||Id2.IndexOf("," + d1 + ",")<0) continue;
								}
							}
							found = true;
							break;
						}
						if(!found)
						{
							xr.Close();
							continue;
						}
					}
					xr.Close();
					EIData ed = new EIData();
					ed.Executor = Executor;
					ed.ModiDate = modiDate;
					// Strips the root folder and then the day folder from the path. For example,
					// "<app>/ExecuteInformation/<day>/a.xml" becomes "a.xml". The day is taken
					// from ExecuteDate, so a file whose folder differs from its own date keeps the
					// folder in its name.
					string InfoName = file.Replace("\\","/").Replace(temp.Replace("\\","/") + "/","");
					InfoName = InfoName.Replace(Fetch.Common.DateFormat.Format(modiDate,"yyyy-MM-dd") + "/","");
					ed.InfoName = InfoName;
					sortlist.Add(Fetch.Common.DateFormat.Format(modiDate,"yyyy-MM-dd HH:mm") + InfoName,ed);
				}

			}
			EIData[] datas = new EIData[sortlist.Count];
			// Copies in reverse, so the ascending sort becomes newest first: keys A<B<C give [C,
			// B, A].
			for(int i=datas.Length-1;i>=0;i--)
			{
				datas[datas.Length-1-i] = (EIData)sortlist.GetByIndex(i);	
			}
			return datas;
		}
	}
}
