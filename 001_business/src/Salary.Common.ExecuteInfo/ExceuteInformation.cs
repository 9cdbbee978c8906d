/*
 * Represents one execution record as an XML document kept in a file under the application file
 * path, in a folder per root directory and day. Both constructors fill in the executor, the
 * executor ID, a date string and the folder, then build the file name and check it stays inside
 * that folder. The static GenerateExceuteInformation overloads and Save pick an IExeInfo provider
 * through ExeInfoManager and let it load, seed or write the document. Translate only works after
 * the document has a root element, because it picks its translator from that element.
 */
using System;
using System.IO;
using System.Xml;
using Salary.SystemFramework;
using Salary.Common.Context;
using System.Globalization;

namespace Salary.Common.ExecuteInfo
{
	public class ExceuteInformation:XmlDocument
	{
		/// <summary>
		/// Folder holding the record, built in the constructors as ApplicationFilePath/rootpath/day
		/// folder, with the day formatted with the pattern "yyyy-MM-dd"; Save and LoadFromFile
		/// create it when it is missing.
		/// </summary>
		private string _path = null;
		private string _fileName = null;
		/// <summary>
		/// Holds the "u" universal sortable form (pattern yyyy-MM-dd HH:mm:ssZ) when constructed;
		/// LoadFromFile can overwrite it with the file's ExecuteDate attribute.
		/// </summary>
		private string _date=null;
				
        /// <summary>
        /// The provider's loader also sets this from the file's Executor attribute, so after a load
        /// it reflects the stored record rather than the caller's value.
        /// </summary>
        public string executor
        {
            get { return _executor; }
            set
            {
                _executor = value;
            }
        }
		
	
        public string date
        {
            get { return _date; }
            set
            {
                _date = value;
            }
        }

		
		public string InfoName
		{
			get{return _infoName;}
		}
		
		public string executorID
		{
			get{return _executorid;}
			set{_executorid=value;}
		}
		
		/// <summary>
		/// Both constructors set the backing field to false, so every constructed instance reports
		/// false here.
		/// </summary>
		public bool IsLocalExecutor
		{
			get{return _localExecutor;}
		}

		public string FilePath
		{
			get{return _path;}
		}

		public string FileName
		{
			get{return _fileName;}
		}
		
		public LogonBase Logon
		{
			get{return _logon;}
		}
		
		private string _infoName = null;
		/// <summary>
		/// Internal so that LocalExeInfo can test it directly; its Generate methods return null
		/// when it is still empty after loading.
		/// </summary>
		internal  string _executor = String.Empty;
		private string _executorid = "";
		private bool _localExecutor = true;
		private LogonBase _logon = null;
		
		/// <summary>
		/// The date string and the day folder both come from modiDate, so this overload addresses
		/// the record of that day rather than today's.
		/// </summary>
		public ExceuteInformation(string infoName,DateTime modiDate, string executor,string executorid,string rootpath,LogonBase logon)
		{
			_localExecutor = false;
			_executorid = executorid;
			_executor = executor; 
			_logon = logon;
			_infoName = infoName;
            _date = modiDate.ToString("u", DateTimeFormatInfo.InvariantInfo);
			_path = ApplicationConfiguration.ApplicationFilePath + "/" + rootpath +"/" + Fetch.Common.DateFormat.Format(modiDate,"yyyy-MM-dd");
			_fileName = CombineInfoPath(_path, _infoName);
		}

		/// <summary>
		/// Resolves both the folder and folder/infoName to full paths and requires the second to
		/// start with the first plus a separator. For example, folder "r/d" with infoName "../x"
		/// resolves to ".../r/x", which fails the check and throws ArgumentException. The appended
		/// separator stops a sibling folder such as "r/d2" from passing as "r/d". The unresolved
		/// combined path is what gets returned.
		/// </summary>
		private static string CombineInfoPath(string folder, string infoName)
		{
			string baseDir = Path.GetFullPath(folder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
			string combined = folder + "/" + infoName;
			string full = Path.GetFullPath(combined);
			if (!full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("infoName");
			}
			return combined;
		}
		
		/// <summary>
		/// Same as the other constructor, but the date string and the day folder both come from the
		/// current local time.
		/// </summary>
		public ExceuteInformation(string infoName, string executor,string executorid,string rootpath,LogonBase logon)
		{
			_localExecutor = false;
			_executorid = executorid;
			_executor = executor; 

			_logon = logon;
			_infoName = infoName;
			_date = System.DateTime.Now.ToString("u", DateTimeFormatInfo.InvariantInfo);  
			_path = ApplicationConfiguration.ApplicationFilePath + "/" + rootpath + "/" + Fetch.Common.DateFormat.Format(DateTime.Now,"yyyy-MM-dd");
			_fileName = CombineInfoPath(_path, _infoName);
		}
		
		/// <summary>
		/// Throws if nothing has been loaded, since DocumentElement is null until LoadXml has run.
		/// </summary>
		public void Translate(Context.Context context)
		{
			ExecuteInfoTranslator tlt = ExecuteInfoBase.GetTranslator(this.DocumentElement);
			tlt.Translate(context);
		}
				
		/// <summary>
		/// A null logon always makes ExeInfoManager hand back LocalExeInfo.
		/// </summary>
		public static ExceuteInformation GenerateExceuteInformation(string infoName, string executor)
		{
			IExeInfo eixml = ExeInfoManager.GetExeInfoProvider(null);
			return eixml.GenerateExceuteInformation(infoName,executor);
		}
		
		public static ExceuteInformation GenerateExceuteInformation(string infoName,LogonBase logon)
		{
			IExeInfo eixml = ExeInfoManager.GetExeInfoProvider(logon);
			return eixml.GenerateExceuteInformation(infoName,logon);
		}
		
		public static ExceuteInformation GenerateExceuteInformation(string infoName,DateTime modiDate,LogonBase logon)
		{
			IExeInfo eixml = ExeInfoManager.GetExeInfoProvider(logon);
			return eixml.GenerateExceuteInformation(infoName,modiDate,logon);
		}
		
		public static ExceuteInformation GenerateExceuteInformation(string infoName,LogonBase logon,string msg)
		{
			IExeInfo eixml = ExeInfoManager.GetExeInfoProvider(logon);
			return eixml.GenerateExceuteInformation(infoName,logon,msg);
		}
		
		/// <summary>
		/// The provider is looked up again from the stored logon, so a record built without a logon
		/// is written by LocalExeInfo.
		/// </summary>
		public bool Save()
		{
			IExeInfo eixml = ExeInfoManager.GetExeInfoProvider(this._logon);
			return eixml.Save(this);
		}
	}

    /// <summary>
    /// Row type returned by LocalExeInfo.ExeInfoList, which fills InfoName, Executor and ModiDate
    /// only.
    /// </summary>
    [Serializable]
	public class EIData
	{
		private string _InfoName;
		private string _Executor;
		private string _EmpID;
		private DateTime _ModiDate;
		
		public string InfoName
		{
			get{return _InfoName;}
			set{_InfoName = value;}
		}
		public string Executor
		{
			get{return _Executor;}
			set{_Executor = value;}
		}
		public DateTime ModiDate
		{
			get{return _ModiDate;}
			set{_ModiDate = value;}
		}
		public string ExecutorID
		{
			get{return _EmpID;}
			set{_EmpID = value;}
		}
	}
}
