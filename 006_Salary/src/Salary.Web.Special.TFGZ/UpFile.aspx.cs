/*
 * Receives a folder of uploaded Access databases, named by the "UploadFolderPath" page value, and
 * files the chosen one under the application's UploadFiles tree. A tag.txt marker in the folder
 * makes the submission a JG kind; without it the submission is an SY kind. If the folder holds one
 * .mdb file, it is processed at once; if it holds several, they are listed and TextButton1
 * processes the selected one. ToAcceptPage runs the matching checks (CheckSYDb/CheckSYWJDb or
 * CheckJGFile), which fill dwdm, FileDesc and needReturn, then CheckDWDM. It then copies the file
 * to a month/unit/type folder plus an SRC copy, deletes the source folder and reports an outcome
 * named after the file type.
 */
using System;
using System.Data;
using Fetch.Common;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.DataConfig;
using Salary.DataModi;
using Salary.Login;
using Salary.Menu;
using Salary.Rule;
using Salary.Purview;
using Salary.UIP;
using Salary.SystemFramework;
using System.IO;
using File = System.IO.File;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// updatefile 的摘要说明。
	/// </summary>
	public class UpFileController : WebViewBase
	{
		/// <summary>
		/// Full paths from Directory.GetFiles; filled on the first request and not kept across
		/// postbacks.
		/// </summary>
		protected string [] fileNames;
		/// <summary>
		/// JG is an interim value set from the tag.txt marker; CheckJGFile replaces it with a
		/// specific agency kind, and ToAcceptPage's copy switch returns without copying when JG is
		/// still set.
		/// </summary>
		enum FileType{Empty=0,JGSP=1,JGBFBK=2,JGXX=3,JGLTX=4,SY=5,JG=6,CZZWCJ=7};
		/// <summary>
		/// Kept in ViewState and unboxed directly, so it must be set on the first request before
		/// any read; an unset value makes the cast throw.
		/// </summary>
		FileType fileType
		{
			get
			{
				return (FileType)ViewState["FileType"];
			}
			set
			{
				ViewState["FileType"]=value;
			}
		}
		protected System.Web.UI.WebControls.ListBox ListBox1;
		protected System.Web.UI.WebControls.Label LblDWMC;
		protected System.Web.UI.WebControls.Label LblFileType;
		protected Fetch.WebControls.TextButton TextButton1;

		/// <summary>
		/// Defaults to false when unset; the check methods set it for approval-type submissions.
		/// </summary>
		protected bool needReturn
		{
			get
			{
				object obj=this["NeedReturn"];
				if(obj==null)
					return false;
				else
					return (bool)obj;
			}
			set
			{
				this["NeedReturn"]=value;
			}
		}
		/// <summary>
		/// Holds a name relative to path until ToAcceptPage rewrites it to the full destination
		/// path of the copied file.
		/// </summary>
		private string dbFile
		{
			get
			{
				return (string)this["DBFile"];
			}
			set
			{
				this["DBFile"]=value;
			}
		}
		/// <summary>
		/// Returns "" when unset, so the SY checks can append comma-separated labels without a null
		/// check.
		/// </summary>
		private string FileDesc
		{
			get
			{
				if(this["FileDesc"]==null)
					return "";
				else
					return (string)this["FileDesc"];
			}
			set
			{
				this["FileDesc"]=value;
			}
		}
		private string dwdm
		{
			get
			{
				return (string)this["dwdm"];
			}
			set
			{
				this["dwdm"]=value;
			}
		}
		private string dwmc
		{
			get
			{
				return (string)this["dwmc"];
			}
			set
			{
				this["dwmc"]=value;
			}
		}
		/// <summary>
		/// Unboxed directly, so it is readable only after CheckDWDM has succeeded.
		/// </summary>
		private int deptid
		{
			get
			{
				return (int)this["deptid"];
			}
			set
			{
				this["deptid"]=value;
			}
		}
		/// <summary>
		/// Stored with a trailing "/" by Page_Load, so file names can be appended to it directly.
		/// </summary>
		private string path
		{
			get
			{
				return (string)this["srcPath"];
			}
			set
			{
				this["srcPath"]=value;
			}
		}
		#region WebForm 设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.TextButton1.Click += new EventHandler(TextButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private Fetch.Common.WebCommonDialog Dialog;
		/// <summary>
		/// Dialog is a plain field, so it is rebuilt on every request, postbacks included.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Dialog = new Fetch.Common.WebCommonDialog(Page);
			if(!Page.IsPostBack)
			{
				// Without an upload folder there is nothing to process: the error is stored for
				// the "Error" report and shown.
				object dir=this["UploadFolderPath"];
				if(dir==null)
				{
					Exception exc=new Exception("未提供上报文件路径");
					this["Exception"]=exc;
					this.Report("Error");
					Dialog.ShowError("",exc);
					return;
				}
				path=(string)dir;
				if(!path.EndsWith("/"))
					path+="/";
				// Presence of the marker decides the branch ToAcceptPage takes: JG reads the
				// marker, SY opens the database.
				if(File.Exists(path+"tag.txt"))
					fileType=FileType.JG;
				else
					fileType=FileType.SY;
				// Only top-level *.mdb files are considered.
				fileNames=Directory.GetFiles(path,"*.mdb");
				if(fileNames.Length==0)
				{
					Exception exc=new Exception("指定目录下没有Access数据库文件");
					this["Exception"]=exc;
					this.Report("Error");
					Dialog.ShowError("",exc);
					return;
				}
				if(fileNames.Length==1)
				{
					// GetFiles returns path plus name, so stripping path leaves the bare name,
					// e.g. "D:/up/" and "D:/up/a.mdb" give "a.mdb".
					dbFile=fileNames[0].Replace(path,"");
					ToAcceptPage();
					return;
				}
				else if(fileNames.Length>1)
				{
					for(int i=0;i<fileNames.Length;i++)
					{
						ListBox1.Items.Add(fileNames[i].Replace(path,""));
					}
				}
			}
			// Runs on every request, postbacks included, re-checking any unit code already found
			// and reporting an error if it no longer resolves.
			if(dwdm!=null&&dwdm!="")
			{
				if(!CheckDWDM())
				{
					Exception exc=new Exception(dwdm+"不是合法的单位代码");
					this["Exception"]=exc;
					this.Report("Error");
					Dialog.ShowError("",exc);
				}
			}
		}
		/// <summary>
		/// Needs path and dbFile (relative name) set and fileType SY or JG; the checks below must
		/// run first because they fill dwdm, which CheckDWDM turns into dwmc for the destination
		/// folder.
		/// </summary>
		private void ToAcceptPage()
		{
			if(this.fileType==FileType.SY)
			{
				// CheckSYDb fails when none of its key tables yields a unit code; CheckSYWJDb's
				// result then selects which message is shown.
				if(!CheckSYDb(this.path+this.dbFile))
				{
					if(!CheckSYWJDb(this.path+this.dbFile))
					{
						Dialog.ShowMessage("该文件不包含SCJB1表或SCJB1表中记录少于SCBX1表");
						return;
					}
					else
					{
						Dialog.ShowMessage("该文件不是事业上报文件或该文件没有数据");
						return;
					}
				}
				else if(FileDesc==""||FileDesc==null)
				{
					// When CheckSYDb found a unit code but SCTAG gave no description, CheckSYWJDb
					// must also pass; it may append to FileDesc and overwrite dwdm.
					if(!CheckSYWJDb(this.path+this.dbFile))
					{
						Dialog.ShowMessage("该文件不包含SCJB1表或SCJB1表中记录少于SCBX1表");
						return;
					}
				}
			}
			if(this.fileType==FileType.JG)
			{
				// Reads tag.txt, setting dwdm and replacing JG with the specific agency kind used
				// by the switches below.
				if(!CheckJGFile())
					return;
			}
			if(!CheckDWDM())
			{
				Dialog.ShowMessage("单位代码不合法");
				return;
			}
			Salary.Common.Context.Context cont=new Salary.Common.Context.WebContext(Page);
			string destPath=SystemFramework.ApplicationConfiguration.ApplicationFilePath+"/UploadFiles/下级送盘/";
			// Layout is ApplicationFilePath/UploadFiles/<fixed folder>/<yyyy-MM of the current
			// business date>/<dwmc>/<type folder>.
			destPath+=Fetch.Common.DateFormat.Format(Salary.Common.Time.TimeController.CurrentDate(cont),"yyyy-MM")+"/"+dwmc+"/";
			try
			{
				switch(this.fileType)
				{
					case FileType.JGBFBK:
						destPath+="机关补发补扣";
						break;
					case FileType.JGSP:
						destPath+="机关审批盘";
						break;
					case FileType.JGXX:
						destPath+="机关信息盘";
						break;
					case FileType.JGLTX:
						destPath+="机关离退休信息盘";
						break;
					case FileType.SY:
						destPath+="事业";
						break;
					case FileType.CZZWCJ:
						destPath+="行政职务采集";
						break;
					// JG or Empty stops here without copying or reporting.
					default:
						return;
				}
				if(!Directory.Exists(destPath))
					Directory.CreateDirectory(destPath);
				destPath+="/";
				if(!Directory.Exists(destPath+"SRC"))
					Directory.CreateDirectory(destPath+"SRC");
				//保存上报文件地址,供返回上报结果页面使用
				this["DisposedUploadFolderPath"]=destPath;
				// Agency submissions keep their marker file beside both the main and SRC copies.
				if(this.fileType!=FileType.SY)
				{
					File.Copy(@path+"Tag.txt",@destPath+"Tag.txt",true);
					File.Copy(@path+"Tag.txt",@destPath+"SRC/Tag.txt",true);
				}
				// Stripping both path prefixes before prepending destPath gives a full path
				// whether dbFile held a bare or prefixed name, e.g. "a.mdb" becomes
				// destPath+"a.mdb".
				this.dbFile=destPath+this.dbFile.Replace(path,"").Replace(destPath,"");//设置上报文件的路径
				// Count of files already in the type folder, including any Tag.txt just copied;
				// bounds the suffix search below.
				int n=Directory.GetFiles(destPath).Length;//判断路径下已有的文件个数
				#region 生成与其不同名的电子文件
				// Base name between the last "/" and the last ".", e.g. ".../SY/a.mdb" gives "a".
				string filename=dbFile.Substring(dbFile.LastIndexOf("/")+1,dbFile.LastIndexOf(@".")-dbFile.LastIndexOf("/")-1);
				string newName=string.Empty;
				if(n==0)
				{
					File.Copy(@dbFile.Replace(destPath,path),@dbFile);
				}
				else
				{
					// Uses the original name if it is free; otherwise it takes the first free "_i"
					// suffix, e.g. with a.mdb and a_1.mdb present the copy becomes a_2.mdb.
					for(int i=1;i<=n;i++)
					{
						if(!File.Exists(dbFile))
						{
							File.Copy(@dbFile.Replace(destPath,path),@dbFile);							
							break;
						}
						if(!File.Exists(destPath+filename+"_"+i+".mdb"))
						{
							File.Copy(@dbFile.Replace(destPath,path),@dbFile.Replace(filename,filename+"_"+i.ToString()));
							newName=filename+"_"+i.ToString();
							break;
						}
					}
				}
				// SRC copy keeps the original name and overwrites any earlier one.
				File.Copy(@dbFile.Replace(destPath,path),@dbFile.Replace(destPath,destPath+"SRC/"),true);
				// Points dbFile at the suffixed copy so the pages reached by Report see the file
				// that was actually written.
				if(newName!=null && newName!=string.Empty && newName!="")
					dbFile=dbFile.Replace(filename,newName);
				#endregion
				// Removes the whole upload folder recursively, including any .mdb files that were
				// listed but not chosen.
				Directory.Delete(path,true);
				//保存上报文件地址,供返回上报结果页面使用
				this["DisposedUploadFolderPath"]=destPath;
			}
			catch(Exception exception)
			{
				// Any failure while creating folders, copying or deleting is stored and reported
				// as "Error" instead of a type outcome.
				this["Exception"]=exception;
				this.Report("Error");
				return;
			}

			// Outcome names follow the file type; CZZWCJ reports "XZZWCJ".
			switch(this.fileType)
			{
				case FileType.JGBFBK:
					this.Report("JGBFBK");
					break;
				case FileType.JGSP:
					this.Report("JGSP");
					break;
				case FileType.JGXX:
					this.Report("JGXX");
					break;
				case FileType.JGLTX:
					this.Report("JGLTX");
					break;
				case FileType.SY:
					this.Report("SY");
					break;
				case FileType.JG:
					break;
				case FileType.CZZWCJ:
					this.Report("XZZWCJ");
					break;
			}
		}
		/// <summary>
		/// The list item text is the relative name Page_Load added; with no selection nothing
		/// happens.
		/// </summary>
		private void TextButton1_Click(object sender, System.EventArgs e)
		{
			if(this.ListBox1.SelectedItem==null)
				return;
			this.dbFile=this.ListBox1.SelectedItem.Text;
			ToAcceptPage();			
		}
		/// <summary>
		/// Returns false with no message when the first line is empty or the file is empty; an
		/// unrecognised second line shows a message and returns false.
		/// </summary>
		private bool CheckJGFile()
		{
			#region 上报文件格式简要说明
			//
			//上报盘根目录下必须有标志文件tag.txt,每行的含义如下：
			//第一行：单位代码；
			//第二行包括以下结果：
			/*	
			 *  ""|Empty:         为在职审批-非审批通过状态的审批盘	
			 *  "Audited":        为在职审批-审批完成状态的审批盘
			 *  "Single":         为个别在职人员信息盘	
			 *  "All":            为全单位在职人员信息盘
			 *  "Retire":         为全单位离退休人员信息盘
			 *  "SingleRetire":   为个别离退休人员信息盘
			 *  "Makeup":         为补发补扣盘
			 *  "数据采集":       为行政职务采集盘
			 * */
			#endregion
			using(StreamReader sr=new StreamReader(this.path+"tag.txt",System.Text.Encoding.GetEncoding("GB2312")))
			{
				string aux=sr.ReadLine();
				if(aux==""||aux==null)
					return false;
				dwdm=aux.Trim();
				aux=sr.ReadLine();
				// A missing second line is treated as empty, which selects the unapproved
				// approval-disk case.
				if(aux==null)
					aux="";
				aux=aux.Trim();
				switch(aux)
				{
					case "":
						fileType=FileType.JGSP;
						FileDesc="机关审批盘";
						needReturn=true;
						break;
					case "Audited":
						fileType=FileType.JGSP;
						FileDesc="机关审批盘,已通过审批";
						needReturn=true;
						break;
					case "Makeup":
						fileType=FileType.JGBFBK;
						FileDesc="机关补发补扣上报盘";
						break;
					case "Single":
						fileType=FileType.JGXX;
						FileDesc="机关个别在职人员信息盘";
						break;
					case "All":
						fileType=FileType.JGXX;
						FileDesc="机关全单位在职人员信息盘";
						break;
					case "Retire":
						FileDesc="机关全单位离退休人员信息盘";
						fileType=FileType.JGLTX;
						break;
					case "SingleRetire":
						FileDesc="机关个别离退休人员信息盘";
						fileType=FileType.JGLTX;
						break;
					case "数据采集":
						FileDesc="行政公务员职务记录采集";
						fileType=FileType.CZZWCJ;
						break;
					default:
						Dialog.ShowMessage("标志文件格式不正确");
						return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Fills dwdm and FileDesc from the SY database and returns true when a unit code was
		/// found. First it reads SCTAG: the first row's second column sets a base description for
		/// codes 01 to 03, and every row adds an approval label. Then it probes the key tables in
		/// order for a unit code.
		/// </summary>
		private bool CheckSYDb(string dbFileName)
		{
			#region 是否是事业上报 

			// 只要SCJB1表中该唯一键对应有数据，该唯一键所在的表必不为空

			#endregion
			#region 函数变量
			string[] keys={"SCJB1","SCLT1","SCBF1","SCLT5","SDELETED","SCLTD","SCDP8"};
			// Cleared so the return value reflects this file, not a code left over from an earlier
			// check.
			dwdm="";
			Fetch.DatabaseAccess.DB db=new Fetch.DatabaseAccess.DB("oleDb","Provider=Microsoft.Jet.OLEDB.4.0;Data source="+dbFileName);
			System.Data.IDbCommand comm=db.getCommand();
			System.Data.IDbConnection cnn=db.getConnection();
			#endregion
			#region 判断上报类型
			cnn.Open();
			comm.Connection=cnn;
			System.Data.IDataReader reader=null;
			try
			{
				comm.CommandText="Select * from SCTAG";
				reader=comm.ExecuteReader();
				if(reader.Read())
				{
					#region 获取上报类型
					if(!reader.IsDBNull(1))
					{
						string code=reader.GetString(1).Trim();
						if(code=="01")
							FileDesc="事业在职全信息上报，含单位信息";
						if(code=="02")
							FileDesc="事业在职全信息上报";
						if(code=="03")
							FileDesc="事业个人信息上报";
					}
					#endregion
					#region 显示审批类型
					do
					{
						string code=reader.IsDBNull(1)?"":reader.GetString(1).Trim();
						if(code=="21"||code=="22"||code=="23")
						{
							// The IndexOf test adds each label once, so rows with codes 04 and 05
							// produce a single in-service approval label.
							if(FileDesc.IndexOf("事业离退休变动审批")<0)
							{
								if(FileDesc!="")
									FileDesc+=",";
								FileDesc+="事业离退休变动审批";
								needReturn=true;
							}
						}
						if(code=="04"||code=="05"||code=="06")
						{
							if(FileDesc.IndexOf("事业在职变动审批")<0)
							{
								if(FileDesc!="")
									FileDesc+=",";
								FileDesc+="事业在职变动审批";
								needReturn=true;
							}
						}
						if(code=="10")
						{
							if(FileDesc.IndexOf("事业工资额增加10%")<0)
							{
								if(FileDesc!="")
									FileDesc+=",";
								FileDesc+="事业工资额增加10%";
							}
						}
						if(code=="09")
						{
							if(FileDesc.IndexOf("事业免税")<0)
							{
								if(FileDesc!="")
									FileDesc+=",";
								FileDesc+="事业免税";
							}
						}
						if(code=="20")
						{
							if(FileDesc.IndexOf("事业离退休个人信息审批")<0)
							{
								if(FileDesc!="")
									FileDesc+=",";
								FileDesc+="事业离退休个人信息审批";
								needReturn=true;
							}
						}
					}while(reader.Read());
					#endregion
					reader.Close();
				}
			}
			catch
			{
			}
			finally
			{
				if(reader!=null)
					reader.Close();
			}
			#endregion
			#region 判断是否为正常的事业上报文件
			for(int i=0;i<keys.Length;i++)
			{
				try
				{
					// Queries the column named after the table plus "00", e.g. "select SCJB100
					// from SCJB1"; ExecuteScalar gives the first row, and a null result for an
					// empty table moves on to the next key.
					comm.CommandText="select "+keys[i]+"00 from "+keys[i];
					object a=comm.ExecuteScalar();
					if(a!=null)
					{
						dwdm=((string)a).Trim();
						break;
					}
				}
				catch{}
			}
			cnn.Close();
			if(dwdm=="")
				return false;
			return true;
			#endregion
		}
		/// <summary>
		/// Resolves dwdm through the department dataset for the runtime time scope, storing dwmc,
		/// deptid and the department id in the runtime info; returns false when the name lookup
		/// gives "".
		/// </summary>
		private bool CheckDWDM()
		{
			Salary.Common.Context.Context cont=new Salary.Common.Context.WebContext(Page);
			RuntimeInfo info=this.GetRuntimeInfo();
			if(info==null)
			{
				info=new RuntimeInfo(GetArguments(),cont);
				// An argument-based runtime info with no clause falls back to one built from the
				// context alone.
				if(info.Clause(cont)=="")
					info=new RuntimeInfo(cont);
			}
			TimeScope s=info.Time;

			DeptFixDS @fixDS =DeptFixDS.GenerateDeptFixDS(s,cont,new DataField("dfc00",""));
			dwmc=@fixDS.GetNameBySpecial("dfc00",dwdm);
			if(dwmc=="")
				return false;
			if(info==null)
				info=new RuntimeInfo(cont);
			info.DeptID=@fixDS.GetIDBySpecial("dfc00",dwdm);
			deptid=info.DeptID;
			SetRuntimeInfo(info);
			return true;
		}

		/// <summary>
		/// Appends a label when SCBX1 has rows, fails when scjb1 has fewer rows than SCBX1, then
		/// takes dwdm from the first key table that yields a value. Any error in the counts returns
		/// false, and the finally closes the connection on every path.
		/// </summary>
		private bool CheckSYWJDb(string dbFileName)
		{
			#region 是否是事业上报 

			// 只要SCJB1表中该唯一键对应有数据，该唯一键所在的表必不为空
			#endregion
			#region 函数变量
			string[] keys={"SCJB1","SCBX1"};
			Fetch.DatabaseAccess.DB db=new Fetch.DatabaseAccess.DB("oleDb","Provider=Microsoft.Jet.OLEDB.4.0;Data source="+dbFileName);
			System.Data.IDbCommand comm=db.getCommand();
			System.Data.IDbConnection cnn=db.getConnection();
			#endregion
			#region 判断是否为正常的事业上报文件
			cnn.Open();
			int scbx1Num,scjb1Num;
			comm.Connection=cnn;
			try
			{
				comm.CommandText="select count(*) from SCBX1";
				// The cast expects count(*) to come back as Int32; any other type throws into the
				// outer catch, which returns false.
				scbx1Num=(int)comm.ExecuteScalar();
				if(scbx1Num>0)
				{
					#region 全单位五险
					if(FileDesc!="")
						FileDesc+=",";
					FileDesc+="全单位五金信息";
					#endregion
				}
				comm.CommandText="select count(*) from scjb1";
				scjb1Num=(int)comm.ExecuteScalar();
				if(scjb1Num<scbx1Num)
					return false;

				for(int i=0;i<keys.Length;i++)
				{
					try
					{
						comm.CommandText="select "+keys[i]+"00 from "+keys[i];
						object a=comm.ExecuteScalar();
						if(a!=null)
						{
							dwdm=((string)a).Trim();
							break;
						}
					}
					catch{}
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				cnn.Close();
			}
			#endregion
			return true;
		}
	}
}
