/*
 * Runs a named text output as a background task and hands the produced file to the user. The first
 * load posts back Button1 automatically through a startup script. Button1_Click registers the page
 * with BackgroundTaskContainer and opens a monitor dialog on the task id, and Run builds the file
 * and leaves it in Session["FileInfo"]. When the dialog returns, ModalDialog2_SelectOK sends the
 * file to a viewer or download page, or shows the task's exception.
 */
namespace Salary.Web.Query
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Fetch.Common;
	using Fetch.WebControls;
	using Salary.Common;
	using Salary.Common.Context;
	using Salary.Common.Time;
	using Salary.Common.Field;
	using Salary.UIP;
	using Salary.DataAccess;
	using Salary.Query;
	using System.IO;

	public class TextOutForm : WebViewBase, IBackgroundTask
	{
		string reportname;

		protected Fetch.WebControls.ModalDialog ModalDialog2;

		WebCommonDialog Dialog;
		WebContext context;

		protected System.Web.UI.WebControls.Button Button1;

		RuntimeInfo info;

		private void Page_Load(object sender, System.EventArgs e)
		{
			context=new WebContext(this.Page);

			// Disables caching so the browser does not reuse an earlier response.
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			Fetch.Common.WebPowerTools.RegistRootPath(this.Page);

			ModalDialog2.SelectOK +=new EventHandler(ModalDialog2_SelectOK);

			Dialog=new WebCommonDialog(this.Page);


			reportname=this.GetArgument("TextOutName");

			condition=this.GetArgument("condition");

			info=this.GetRuntimeInfo() as RuntimeInfo;
			if(info==null)
			{
				info=new RuntimeInfo(this.GetArguments(),context);
			}
			// A missing time scope is filled with a default one built from the context.
			if(info.Time==null)
			{
				info.Time=new TimeScope(context);
			}

			if(!this.Page.IsPostBack)
			{
				ViewState["BuildMode"]=Request.QueryString["BuildMode"];

				if(reportname==null)
				{
					Dialog.ShowMessage("未指定文本接口");
					Button1.Visible =false;
					return ;
				}
				
				// Posts back Button1 as soon as the page loads, so generation starts without a
				// click.
				this.RegisterStartupScript("load","<script>" + Page.GetPostBackEventReference(Button1) + "</script>");
			}
		}

		#region IBackgroundTask Members

		/// <summary>
		/// Checks that the text output exists and that the workflow allows it, then builds the file
		/// into the Temp folder; an empty or null file name counts as failure. Every path ends in
		/// TaskFinished or TaskException for this task id, which is what the monitor waits on, and
		/// Session["FileInfo"] is set only on success.
		/// </summary>
		public void Run()
		{
			try
			{
				TextOutput rep=Salary.Query.DataAccess.TextOutputDataAccess.SearchByName(reportname);
				if(rep==null)
				{
					throw new SystemFramework.ApplicationException("文本接口" + reportname + "不存在！");
				}
				if(Salary.WorkFlow.WorkFlow.Allow(info.EC,"Report",rep.Id.ToString(),context)==false)
				{
					throw new SystemFramework.ApplicationException("系统当前状态下不允许运行该文本接口！");
				}
				string strBuildMode=(string)this.ViewState["BuildMode"];
				if(strBuildMode==null)
				{
					strBuildMode="";
				}

				string tempDir=SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp";
				info.AddtionalCondition.Exp=condition;
				string filename=ReportForm.Build(rep,tempDir,strBuildMode,info,context,BackgroundTaskID);
				if(filename!="" && filename!=null)
				{
					this.Session["FileInfo"]=new FileInfo(filename);
					BackgroundTaskContainer.TaskFinished(BackgroundTaskID);
				}	
				else
				{
					this.Session["FileInfo"]=null;
					BackgroundTaskContainer.TaskException(BackgroundTaskID,new System.ApplicationException("没有生成任何数据"));
				}
			}
			catch(Exception ex)
			{
				this.Session["FileInfo"]=null;
				BackgroundTaskContainer.TaskException(BackgroundTaskID,ex);
			}
		}

		Guid _BackgroundTaskID;
		public Guid BackgroundTaskID
		{
			get { return _BackgroundTaskID; }
			set { _BackgroundTaskID=value; }
		}

		#endregion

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
			Button1.Click +=new EventHandler(Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ModalDialog2_SelectOK(object sender, System.EventArgs e)
		{
			string resultValue=ModalDialog2.ReturnValue;

			// Task id stored by Button1_Click.
			Guid btaskId=(Guid)this.ViewState["btaskId"];

			if(resultValue=="Success")
			{
				if(this.Session["FileInfo"]!=null)
				{
					string tempFileName=((FileInfo)this.Session["FileInfo"]).FullName ;
					
					// For .xls results without the resource file, the file is opened through
					// OfficeFramer when notmastered=yes, or through the client function ppp
					// otherwise. With the resource file present, and for any other file type, the
					// download page serves Session["FileInfo"].
					if(tempFileName.EndsWith(".xls"))
					{
						string localpath=Request.Url.GetLeftPart(UriPartial.Authority);
						string path=localpath+Request.ApplicationPath.TrimEnd('/')+"/reportfiles/"+reportname+"_xls.ashx";
					
						string filename=SystemFramework.ApplicationConfiguration.GetResourceFileName("基本配置\\报表不使用控件.txt");
						if(File.Exists(filename)==false)
						{
						
							if(this.Request.QueryString["notmastered"]=="yes")
							{
								string strLocation="../Common/OfficeFramer.aspx?notmastered=yes&rnd=&url=" + path;
								Response.Redirect(strLocation);
							}
							else
							{
								RegisterStartupScript("kkk","<Script>filename='" + path + "';ppp();</Script>");
								this.ReportFromClient("Finish");
							}
							return ;
						}
						else
						{
							Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Common/FileDownload.aspx",true);
							return ;
						}

					}
					else
					{
						Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Common/FileDownload.aspx",true);
						return ;
					}
				}
			}
			else
			{
				// On any result other than "Success", the stored exception is kept under
				// "Exception" and shown, and the task is cleared.
				Exception ex=BackgroundTaskContainer.GetException(btaskId);
				this["Exception"]=ex;
				BackgroundTaskContainer.ClearTask(btaskId);
				Dialog.ShowMessage("生成失败！\r\n" + Salary.SystemFramework.ApplicationLog.FormatException(ex,""));
				Report("Error");

				return ;
			}
		}

		string condition;

		private void Button1_Click(object sender, System.EventArgs e)
		{
			BackgroundTaskID=BackgroundTaskContainer.AddATask(this);
			this.ViewState["btaskId"]=BackgroundTaskID;
			ModalDialog2.Visible=true;
			ModalDialog2.Parameter="Dialog";
			ModalDialog2.Url="/Common/BackgroundTaskMontor.aspx?btaskId=" + BackgroundTaskID.ToString();
			ModalDialog2.DialogFeatures="status:no;scroll=no;help=no;";
			// BuildMode is stored again at click time, for Run to read.
			ViewState["BuildMode"]=Request.QueryString["BuildMode"];
		}
	}
}
