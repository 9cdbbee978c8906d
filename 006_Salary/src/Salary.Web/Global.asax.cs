/*
 * At application start, finds the bin folder, moves staged DLLs into place and, only if none were
 * moved, registers this object as a background task and starts a cleanup scheduler thread. Run,
 * the IBackgroundTask entry point, calls Begin. Begin runs a data step, loads the login, type and
 * menu dictionaries, then applies the .exchange files that PreBegin listed at start. The static
 * BeginTaskID is shared by Application_Start, Begin and the BackgroundTaskID property. When a
 * session ends, the tasks stored in it are suspended and the user is signed out.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.ApplicationBlocks.UIProcess;
using Fetch.Common;
using System.Threading;
using System.IO;
using Salary.Common;
using Salary.Common.Etype;
using Salary.Common.Context;
using Salary.Menu;
using Salary.UIP;
using Salary.SystemFramework;
using System.Web.Security;
using Salary.Feedback;
using Salary.Login;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Ajax;

namespace Salary.Web
{
	/// <summary>
	/// summary of Global。
	/// </summary>
	public class Global : System.Web.HttpApplication,IBackgroundTask
	{
		string binPath;
		public static Guid BeginTaskID;
		public Thread schedulerThread = null;
		/// <summary>
		/// Starts as an empty array, so Begin skips the upgrade step when PreBegin finds no
		/// ExchangeTemp folder.
		/// </summary>
		string []exchangefiles = new string[0];
		public Global()
		{
			InitializeComponent();
		}	
		
		
        protected void Application_Start(Object sender, EventArgs e)
        {
			Ajax.Utility.HandlerPath = "csharpwrapper";

			ApplicationConfiguration.OnApplicationStart(Context.Server.MapPath(Context.Request.ApplicationPath));
			// A trailing backslash is trimmed so the appended "\bin" has one separator, e.g.
			// "C:\App\" becomes "C:\App\bin".
			if(ApplicationConfiguration.AppRoot.EndsWith("\\"))
			{
				binPath = ApplicationConfiguration.AppRoot.Substring(0,ApplicationConfiguration.AppRoot.Length-1);
			}
			else
			{
				binPath = ApplicationConfiguration.AppRoot;
			}
			binPath += "\\bin";
			// PreBegin runs here, before Begin, so the upgrade file list is taken once, at start.
			PreBegin();
			// MeansBegin returns false when any DLL was replaced, and then no task or scheduler
			// thread is started for this run.
			if(MeansBegin())
			{
				BeginTaskID = BackgroundTaskContainer.AddATask(this);
				ThreadStart schedulerStart = new ThreadStart(ClearTemp);
				schedulerThread = new Thread(schedulerStart);
				schedulerThread.Start();
			}
        }
		/// <summary>
		/// 答复解决预备清除临时文件
		/// </summary>
		void PreBegin()
		{
			string tempdir = ApplicationConfiguration.ApplicationFilePath + @"\ExchangeTemp";
			if(Directory.Exists(tempdir))
			{
				exchangefiles= Directory.GetFiles(tempdir,"*.exchange");
			}
		}
		/// <summary>
		/// 清除升级文件，加载数据字典;
		/// </summary>
		/// 
		void Begin()
		{
			SystemContext sysContext = new SystemContext(null);
			
			#region 加载数据字典
			BackgroundTaskContainer.SetMessage(BeginTaskID,"正在处理数据");
			try
			{
				sysContext.Open();
				global::Special.Lanlefen.TempBug b = new global::Special.Lanlefen.TempBug(sysContext);
				b.Execute();
				// This return skips the upgrade step and its finally block, so BeginTaskID is not
				// cleared. The finally block below still closes sysContext.
				if(b.NeedReboot)
				{
					BackgroundTaskContainer.SetMessage(BeginTaskID,"应用需要重新启动。");
					return;
				}
				BackgroundTaskContainer.SetMessage(BeginTaskID,"数据处理完成");

				BackgroundTaskContainer.SetMessage(BeginTaskID,"正在加载");
				LoginManager.Init();
				EtypeDictionary.Init();
				MenuDictionary.Init();
				
				BackgroundTaskContainer.SetMessage(BeginTaskID,"加载完成");
			}
			catch 
			{
				// A load failure only sets a message, and the upgrade step still runs afterwards.
				BackgroundTaskContainer.SetMessage(BeginTaskID,"加载失败");
			}
			finally
			{
				sysContext.Close();
			}
			#endregion

			try
			{
				if(exchangefiles!=null && exchangefiles.Length>0)
				{
					string tempdir = ApplicationConfiguration.ApplicationFilePath + @"\ExchangeTemp";
					BackgroundTaskContainer.SetMessage(BeginTaskID,"正在进行升级");
					
					SystemContext sysContext1 = new SystemContext(null);
					for(int i=0;i<exchangefiles.Length;i++)
					{
						// The file name without its extension names the mail recipient, e.g.
						// "u01.exchange" gives "u01".
						string usercode = Path.GetFileNameWithoutExtension(exchangefiles[i]);
						try
						{
							Exchange exchange1 = new Exchange(exchangefiles[i]);
							exchange1.bktaskId = BeginTaskID;
							exchange1.Accept(sysContext1,true);
							if(exchange1.ErrorMessage.Length>0)MailManager.SendRichMessage(usercode,"升级出现错误",String.Join( "<br>",exchange1.ErrorMessage));
							// The file is deleted only after Accept returns, so a file that throws
							// stays in ExchangeTemp and PreBegin lists it again at the next start.
							File.Delete(exchangefiles[i]);
						}
						catch (Exception ex)
						{
							BackgroundTaskContainer.SetMessage(BeginTaskID,"升级失败");
							MailManager.SendRichMessage(usercode,"升级出现错误",ApplicationLog.FormatException(ex,""));
						}
					}
					// The finally block below makes these same two calls again.
					BackgroundTaskContainer.TaskFinished(BeginTaskID);
					BackgroundTaskContainer.ClearTask(BeginTaskID);
				}
			}
			catch(Exception ex2)
			{
				try{
					MailManager.SendRichMessage("All_Users","升级出现错误",String.Join("<br>",new string[]{ex2.Message}));
				}
				catch{}
			}
			finally
			{
				BackgroundTaskContainer.TaskFinished(BeginTaskID);
				BackgroundTaskContainer.ClearTask(BeginTaskID);
				// Reset to Guid.Empty, so BackgroundTaskID reads Guid.Empty after Begin finishes.
				BeginTaskID = Guid.Empty;
			}
		}
		/// <summary>
		/// 清除临时文件;
		/// </summary>
		void ClearTemp()
		{
			while(true)
			{
				// 1,200,000 ms is a first wait of 20 minutes.
				Thread.Sleep(1200000);//20分钟
				TempFileClear tf = new TempFileClear();
				ThreadStart tempDir = new ThreadStart(tf.Execute);
				// Both jobs run on their own threads, so a slow job does not delay the next cycle.
				Thread temp = new Thread(tempDir);
				temp.Start();
				ThreadStart clearTask = new ThreadStart(ClearTask);
				Thread t = new Thread(clearTask);
				t.Start();
				// 1000*60*60*24 ms is 24 hours, so each cleanup runs once a day.
				Thread.Sleep(1000*60*60*24);//一天后执行;
			
			}
		}
		/// <summary>
		/// 清除临时任务;
		/// </summary>
		void ClearTask()
		{
			// Tasks older than 32 days before now are passed to SalaryTask.ClearTask.
			DateTime  w = DateTime.Now.AddDays(-32);
			SystemContext s = new SystemContext(null);
			SalaryTask.ClearTask(w,s);
		}

		private bool MeansBegin()
		{
			bool updated = false;
			// A file such as "temp_temp_X.dll" is copied over "X.dll" and then deleted. Errors are
			// swallowed, so a locked file stays and is tried again at the next start.
			foreach(string s in Directory.GetFiles(binPath+@"\","temp_temp_*.dll"))
			{
				try
				{
					string s2 = s.Replace(@"\temp_temp_",@"\");
					File.Copy(s,s2,true);
					File.Delete(s);
					updated = true;
				}
				catch
				{
				}
			}
			if(Directory.Exists(binPath+@"\Temp"))
			{
				foreach(string s in Directory.GetFiles(binPath+@"\Temp","*.dll"))
				{
					try
					{
						File.Copy(s,binPath+@"\"+Path.GetFileName(s),true);
						File.Delete(s);
						updated = true;
					}
					catch
					{
					}
				}
			}
			// Returns true only when no DLL was moved.
			return !updated;
		}
        protected void Session_Start(Object sender, EventArgs e)
        {
			int I = 0;
			I++;
        }
        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
		}
        protected void Application_EndRequest(Object sender, EventArgs e)
        {
        }
        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
        }
        protected void Application_Error(Object sender, EventArgs e)
        {
        }
        protected void Session_End(Object sender, EventArgs e)
        {
			// Sessions with no "Logon" entry end here without suspending tasks or signing out.
			LogonBase logon = (LogonBase)Session["Logon"];
			if(logon==null)return;
			LogonContext context = new LogonContext(logon,true);
			SessionMoniker[] taskIdList = SessionMoniker.GetAllFromSession(Session);

			for(int i=0;i<taskIdList.Length;i++)
			{
				// A new SalaryTask is made for each id. It is loaded with Get and then suspended.
				SalaryTask task = new SalaryTask("",context,null);
				task.Get(taskIdList[i].TaskId);
				task.Suspend();

			}
			context.Close();

			FormsAuthentication.SignOut();
        }
        protected void Application_End(Object sender, EventArgs e)
        {
			if(schedulerThread!=null)
			{
				// Only the scheduler loop is aborted. Cleanup threads it already started are left
				// running.
				schedulerThread.Abort();
			}
        }
			
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

		/// <summary>
		/// Exposes the static BeginTaskID as an instance property, so every Global instance reads
		/// and writes the same id.
		/// </summary>
		public Guid BackgroundTaskID
		{
			get
			{
				return BeginTaskID;
			}
			set
			{
				BeginTaskID=value;
			}
		}

		public void Run()
		{
			Begin();
		}
	}
}
