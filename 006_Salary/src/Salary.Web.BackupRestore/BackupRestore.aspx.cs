/*
 * Web page that keeps a history of database backups in an XML log and runs backup, restore and
 * delete jobs as background tasks, following each job across postbacks until it completes or
 * fails. The task Guid, the action and the backup name are kept in ViewState and also written as
 * hidden form fields in OnPreRender; Page_Load takes the task id from the posted event argument
 * and asks BackgroundTaskContainer for its state. On completion it logs and offers the new backup
 * for download, restarts the application after a restore, or refreshes the list after a delete; on
 * error it shows the task's exception.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

using Fetch.DatabaseAccess;
using Fetch.Common;
using Salary.Common.Context;
using Salary.SystemFramework;
using Salary.Common.Time;
using Salary.UIP;
namespace Salary.Web.BackupRestore
{
	/// <summary>
	/// BackupRestore 的摘要说明。
	/// </summary>
	public class BackupRestoreAspx : WebViewBase
	{
		WebCommonDialog Dialog1;
		protected System.Web.UI.WebControls.DataGrid dg_BackupHistory;
		protected Salary.Web.Common.BackgroundTaskMonitor BackgroundTaskMonitor1;
		protected System.Web.UI.WebControls.Button   btnBackup;
		protected System.Web.UI.WebControls.TextBox  txt_BakFileName;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			btnBackup.Click+=new EventHandler(btnBackup_Click);
			dg_BackupHistory.ItemCommand+=new DataGridCommandEventHandler(dg_BackupHistory_ItemCommand);
			
			// When the log file is missing it is seeded with an empty root element whose name is
			// the XML-escaped form of the DataSet name " BackupLog".
			BackupLogFile=Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName("..\\BackupLog.xml");
			if (!System.IO.File.Exists(BackupLogFile))
			{
				System.IO.StreamWriter sw = new System.IO.StreamWriter(BackupLogFile, true);
				sw.WriteLine("<?xml version=\"1.0\" standalone=\"yes\"?>");
				sw.WriteLine("<_x0020_BackupLog />");
				sw.Flush();
				sw.Close();
			}

			this.Dialog1=new WebCommonDialog(this.Page);
			context=new WebContext(this.Page);
			// Backups go to a DatabaseBackup folder under the application path, created on demand;
			// dir has no trailing backslash, so callers add one.
			dir=ApplicationConfiguration.ApplicationFilePath;
			if(!dir.EndsWith("\\")){dir=dir+"\\";}
			dir=dir+"DatabaseBackup";
			if(!System.IO.Directory.Exists(dir)){System.IO.Directory.CreateDirectory(dir);}

		
			// A first request without an event argument prepares a new backup; any other request
			// is handled as a status check on a running task.
			string s=this.Request.Form["__EVENTARGUMENT"];
			if(s==null&!this.IsPostBack)
			{
				ReadBackupLog();
				//定义备份文件名到当前日期
				string file=DateFormat.Format(TimeController.CurrentDate(new WebContext(this.Page)),"yyyy-MM-dd");
				// Picks the first unused default name: the date, then date_1, date_2 and so on. If
				// the log already holds the date and date_1, the loop stops at date_2. The match
				// ignores case because the log DataSet does.
				int k=0;
				string FileTemp=file;
				while(log.BackUpList.Select("BackupFileName='"+file+"'").Length>0)
				{
					k++;
					file=FileTemp+"_"+k;
				}
				txt_BakFileName.Text=file;
				
				// A BackupTo argument of "BuildByWorkingDate" starts a backup at once under the
				// default name just chosen.
				string BackupTo=GetArgument("BackupTo");
				if(BackupTo!="" & BackupTo!=null)
					if(BackupTo=="BuildByWorkingDate")
					{
						//自动备份操作
						this.CurrentAction="Backup"; //当前操作设定为备份
						btnBackup_Click(null,null);
					}
			}
			else
			{
				//查询任务是否完成
				if(s!=""){btaskId=new System.Guid(s);}
				// A non-empty event argument has just been parsed as the task Guid (new Guid
				// throws on other text); an empty one keeps the id from ViewState.
				ReadBackupLog();
				if(btaskId!=System.Guid.Empty)
				{
					BackgroundTaskContainer.TaskState ts=BackgroundTaskContainer.GetTaskState(btaskId);
					//如果CurrentAction为空则更新为 表单中的值
					if(this.CurrentAction==null | this.CurrentAction=="")
					{
						// When ViewState has no action, the hidden field written in OnPreRender
						// supplies it.
						CurrentAction=this.Request.Form["CurrentAction"];
					}
					if(ts==BackgroundTaskContainer.TaskState.Completed)
					{
						if(this.CurrentAction=="Backup")
						{
							// Same fallback for the backup name, which the log entry and the
							// download path both need.
							if(this.BackupFile==null | this.BackupFile=="")
							{
								this.BackupFile=this.Request.Form["BackupFile"];
							}
							this.Dialog1.ShowMessage("备份数据库成功！");
							// The log entry is written only once the task reports completion, then
							// the log is reloaded so the grid shows it.
							WriteBackupLog(this.BackupFile);//写当前备份日志
							ReadBackupLog();
							// With a UIP navigator the result is reported back to it; otherwise
							// the zip of the new backup is passed to the shared download page.
							if (base.Navigator!=null)
							{
								base.ReportFromClient("Success");
							}
							else
							{
								Session["FileInfo"]  = new FileInfo(this.dir+"\\"+ BackupFile+".zip");
								// Redirect with endResponse true ends the request here, so nothing
								// after it runs for a backup.
								Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx",true);
							}
						}
						if(this.CurrentAction=="Restore")
						{
							this.Dialog1.ShowMessage("按确定后会退出工资管理系统，请重新启动。");//恢复数据库成功
							// After a restore the application is restarted and a startup script
							// closes the browser window.
							ApplicationConfiguration.Restart();
							this.Page.RegisterStartupScript("UIPNavigateFromClient","<script>window.close();</script>");
						}
						if(this.CurrentAction=="Delete")
						{
							this.Dialog1.ShowMessage("删除备份文件成功！");
							ReadBackupLog();
						}
						// Clearing the id on both the page and the monitor keeps later postbacks
						// from handling the same completion again.
						this.btaskId=System.Guid.Empty;
						this.BackgroundTaskMonitor1.btaskId=System.Guid.Empty;
						
					}
					
					if(ts==BackgroundTaskContainer.TaskState.Error)
					{
						Exception exc=BackgroundTaskContainer.GetException(btaskId);
						// The failed task is removed from the container before its exception is
						// shown.
						BackgroundTaskContainer.ClearTask(btaskId);
						if(exc!=null)
						{
							if (this.CurrentAction=="Backup")
							{
								this.Dialog1.ShowError("备份数据库失败！",exc);
							}
							if (this.CurrentAction=="Restore")
							{
								this.Dialog1.ShowError("恢复数据库失败！",exc);
							}
							if(this.CurrentAction=="Delete")
							{
								this.Dialog1.ShowError("删除备份文件失败！",exc);
							}
						}
						this.btaskId=System.Guid.Empty;
						this.BackgroundTaskMonitor1.btaskId=System.Guid.Empty;
					}
					// The monitor is hidden after every status check, whatever state was returned.
					BackgroundTaskMonitor1.Visible=false;
				}
			}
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
		protected string dir="";

		/// <summary>
		/// Task id of the running job, or Guid.Empty when none is stored.
		/// </summary>
		protected System.Guid btaskId
		{
			get
			{
				object o=ViewState["btaskId"];
				if(o==null)
				{
					return System.Guid.Empty;
				}
				else
				{
					return (System.Guid)o;
				}
			}
			set{ViewState["btaskId"]=value;}
		}

		/// <summary>
		/// Kept in ViewState so the completion handling on a later postback knows which job
		/// finished and which file it made.
		/// </summary>
		protected string CurrentAction{get{return (string)(ViewState["CurrentAction"]);}set{ViewState["CurrentAction"]=value;}}
		protected string BackupFile{get{return (string)(ViewState["BackupFile"]);}set{ViewState["BackupFile"]=value;}}

		/// <summary>
		/// Builds a backup task from the current database connection and hands it to
		/// BackgroundTaskContainer; the page keeps only the task id and shows the monitor while the
		/// task runs.
		/// </summary>
		private void btnBackup_Click(object sender, System.EventArgs e)
		{
			string BakFilePath="";
			//读取数据库连接串和备份路径
			//构造备份文件
			BakFilePath=this.txt_BakFileName.Text.Trim();
			if(BakFilePath=="")
			{
				Dialog1.ShowMessage("请提供备份文件名！");
				return;
			}
			Fetch.DatabaseAccess.DB db=context.db;
			try
			{
				
				Fetch.DatabaseAccess.IDBBackupRestore dbb=db.GetBackupRestore();
				dbb.ConnectString=db.DbConnectString;
				
				dbb.Action="Backup";
				this.CurrentAction=dbb.Action;
				// The target is dir plus the trimmed name; the completion step later looks for
				// that name with .zip added.
				dbb.BackFullFile=this.dir+"\\"+BakFilePath.Trim();
				this.BackupFile=BakFilePath.Trim();


				this.btaskId=BackgroundTaskContainer.AddATask((IBackgroundTask)dbb);
				this.BackgroundTaskMonitor1.btaskId=this.btaskId;
				this.Page.RegisterStartupScript("hidden","<script>changeState(false)</script>");
				this.BackgroundTaskMonitor1.Visible=true;
			}
			catch(Exception ex2)
			{
				// When setting up the task fails, the id is reset and the monitor hidden so later
				// postbacks do not poll a task that was never added.
				btaskId=System.Guid.Empty;
				this.BackgroundTaskMonitor1.btaskId=System.Guid.Empty;
				this.BackgroundTaskMonitor1.Visible=false;
				this.Page.RegisterStartupScript("hidden","<script>changeState(true)</script>");
				this.Dialog1.ShowError("备份数据库失败",ex2);
			}
		}
		/// <summary>
		/// Same pattern as backup, with the full path taken from the grid row; BackupFile is left
		/// unset because restore completion does not read it.
		/// </summary>
		private void RestoreDB(string RestoreFile)
		{
			Fetch.DatabaseAccess.DB db=context.db;
			try
			{
				Fetch.DatabaseAccess.IDBBackupRestore dbb=db.GetBackupRestore();
				dbb.ConnectString=db.DbConnectString;
				
				dbb.Action="Restore";
				this.CurrentAction=dbb.Action;
				dbb.BackFullFile=RestoreFile;

				
				this.btaskId=BackgroundTaskContainer.AddATask((IBackgroundTask)dbb);
				this.BackgroundTaskMonitor1.btaskId=this.btaskId;
				this.Page.RegisterStartupScript("hidden","<script>changeState(false)</script>");
				this.BackgroundTaskMonitor1.Visible=true;
			}
			catch(Exception ex2)
			{
				btaskId=System.Guid.Empty;
				this.BackgroundTaskMonitor1.btaskId=System.Guid.Empty;
				this.Page.RegisterStartupScript("hidden","<script>changeState(true)</script>");
				this.BackgroundTaskMonitor1.Visible=false;
				this.Dialog1.ShowError("恢复数据库失败",ex2);
			}
		}
		/// <summary>
		/// Starts a delete task for the given full path; the caller has already removed the log
		/// entry.
		/// </summary>
		private void DeleteBackupFile(string file)
		{
			Fetch.DatabaseAccess.DB db=context.db;
			try
			{
				IDBBackupRestore dbb=db.GetBackupRestore();
				dbb.ConnectString=db.DbConnectString;
				
				dbb.Action="Delete";
				this.CurrentAction=dbb.Action;
				dbb.BackFullFile=file;

				this.btaskId=BackgroundTaskContainer.AddATask((IBackgroundTask)dbb);
				this.BackgroundTaskMonitor1.btaskId=this.btaskId;
				this.Page.RegisterStartupScript("hidden","<script>changeState(false)</script>");
				this.BackgroundTaskMonitor1.Visible=true;
			}
			catch(Exception ex2)
			{
				btaskId=System.Guid.Empty;
				this.BackgroundTaskMonitor1.btaskId=System.Guid.Empty;
				this.Page.RegisterStartupScript("hidden","<script>changeState(true)</script>");
				this.BackgroundTaskMonitor1.Visible=false;
				this.Dialog1.ShowError("删除备份文件失败",ex2);
			}
		}
		/// <summary>
		/// Runs synchronously: gets a zip of the file and redirects to the download page. The
		/// redirect's ThreadAbortException is rethrown automatically at the end of the empty catch,
		/// so the redirect still happens; any other exception leaves the page unchanged with no
		/// message.
		/// </summary>
		private void DownBackupFile(string file)
		{
			Fetch.DatabaseAccess.DB db=context.db;
			try
			{
				IDBBackupRestore dbb=db.GetBackupRestore();
				dbb.ConnectString=db.DbConnectString;
				dbb.BackFullFile=file;
				string ZipFile=dbb.GetZipFile();

				Session["FileInfo"]  = new FileInfo(ZipFile);
				Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx",true);
			}
			catch
			{}
		}
		/// <summary>
		/// Reads the log into a new BackupLog, appends a row stamped with the server's current time
		/// and rewrites the whole file.
		/// </summary>
		private void WriteBackupLog(string BakFilePath)
		{
			Salary.Web.BackupRestore.BackupLog log=new Salary.Web.BackupRestore.BackupLog();
			if (System.IO.File.Exists(BackupLogFile))
			{
				log.ReadXml(BackupLogFile);
			}
			log.BackUpList.AddBackUpListRow(System.DateTime.Now,BakFilePath);
			log.WriteXml(BackupLogFile);
		}
		/// <summary>
		/// Reloads the shared log from disk and binds the grid to its rows, newest first; with no
		/// file the grid keeps its previous binding.
		/// </summary>
		private void ReadBackupLog()
		{
			//读历史备份日志
			log.Clear();
			if (System.IO.File.Exists(BackupLogFile))
			{
				log.ReadXml(BackupLogFile);
			}
			else
				return;
			dg_BackupHistory.DataSource=log.BackUpList.Select("","BackupDate desc");
			dg_BackupHistory.DataBind();
		}
		private Salary.Common.Context.Context context;
		protected string BackupLogFile="";
		
		/// <summary>
		/// Shared log used by ReadBackupLog and by the default-name search in Page_Load.
		/// </summary>
		BackupLog log=new BackupLog();
		
		/// <summary>
		/// Each row holds its file name in the lbtBackPath label; the full path is dir plus that
		/// name.
		/// </summary>
		private void dg_BackupHistory_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			string BackPath="";
			switch(e.CommandName)
			{
				case "Down":
					BackPath=((System.Web.UI.WebControls.Label)e.Item.FindControl("lbtBackPath")).Text.Trim();
					BackPath=this.dir+"\\"+BackPath;
					this.DownBackupFile(BackPath);
					break;
				case "Restore":
					BackPath=((System.Web.UI.WebControls.Label)e.Item.FindControl("lbtBackPath")).Text.Trim();
					BackPath=this.dir+"\\"+BackPath;
					this.RestoreDB(BackPath);
					break;
				// Deleting first drops the log row found by name and saves the log, then starts
				// the task that deletes the file.
				case "Delete":
					//开始删除操作
					Salary.Web.BackupRestore.BackupLog log=new Salary.Web.BackupRestore.BackupLog();;
					if (System.IO.File.Exists(this.BackupLogFile))
					{
						log.ReadXml(this.BackupLogFile);
					}
					
					log.BackUpList.Rows.RemoveAt(this.GetDataRowByName(((System.Web.UI.WebControls.Label)e.Item.FindControl("lbtBackPath")).Text.ToString()));
					log.WriteXml(this.BackupLogFile);

					BackPath=((System.Web.UI.WebControls.Label)e.Item.FindControl("lbtBackPath")).Text.Trim();
					BackPath=this.dir+"\\"+BackPath;
					this.DeleteBackupFile(BackPath);
					break;
			}
		}
		
		/// <summary>
		/// 根据记录备份文件名，返回这条记录所在XML的行号
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private int GetDataRowByName(string name)
		{
			// Reads the log afresh; the returned index lines up with the caller's copy because
			// both read the same file in the same order. Only exact, case-sensitive name matches
			// count, and -1 means no file or no match.
			Salary.Web.BackupRestore.BackupLog log=new Salary.Web.BackupRestore.BackupLog();
			if (!System.IO.File.Exists(this.BackupLogFile))
			{
				return -1;
			}
			
			log.ReadXml(this.BackupLogFile);
			for(int i=0;i<log.BackUpList.Rows.Count;i++)
			{
				if(log.BackUpList[i].BackupFileName==name)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Hidden fields carry the action and backup name so Page_Load can read them from
		/// Request.Form when ViewState does not supply them.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			this.RegisterHiddenField("CurrentAction",this.CurrentAction);
			this.RegisterHiddenField("BackupFile",this.BackupFile);

			base.OnPreRender (e);
		}

	}
}
