/*
 * Runs a named report as a background task and hands the generated file to the browser. On first
 * load, Page_Load checks that a report name was given and registers a script that posts back
 * through Button1. Button1_Click then registers the page with BackgroundTaskContainer and opens
 * ModalDialog2 on the task monitor page. Run builds the report from the RuntimeInfo and condition
 * gathered in Page_Load and reports success or failure to the container, putting the file in
 * Session["FileInfo"]. When the dialog closes, ModalDialog2_SelectOK either sends that file on or
 * shows the stored exception.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.UIP;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.Query;
using Salary.Query.DataAccess;
using Fetch.Common;
using Fetch.Report;
using System.IO;
using Salary.SystemFramework;

namespace Salary.Web.Query
{
	/// <summary>
	/// ExeReport 的摘要说明。
	/// </summary>
	public class ExeReport : WebViewBase,IBackgroundTask
	{
		/// <summary>
		/// Page_Load reads this value again on every request, so it is already set on the instance
		/// that Button1_Click hands to the container as the task.
		/// </summary>
		private string reportname;
		protected Fetch.WebControls.ModalDialog ModalDialog2;
		private WebCommonDialog Dialog;
		private WebContext context;
    protected System.Web.UI.WebControls.Button Button1;
    /// <summary>
    /// Query context passed to ReportForm.Build; Run may prepend the condition argument to its
    /// AddtionalCondition.
    /// </summary>
    private RuntimeInfo info;
		private string condition;

		private void Page_Load(object sender, System.EventArgs e)
		{
			context=new WebContext(Page) ;

			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			WebPowerTools.RegistRootPath(Page) ;	

			ModalDialog2.SelectOK += new EventHandler(ModalDialog2_SelectOK);
			Dialog=new WebCommonDialog(Page);

			reportname = GetArgument("ReportName");
			condition = GetArgument("condition");
			string rpttype = GetArgument("reporttype");
			// Falls back to a RuntimeInfo built from the raw arguments and to a default TimeScope,
			// so Run always has both.
			info=GetRuntimeInfo();//获取RuntimeInfo
			if(info==null)
			{
				info=new RuntimeInfo(GetArguments(),context) ;
			}
			if(info.Time==null)
				info.Time=new Salary.Common.Time.TimeScope(context);
			// For "lthistory" the scope becomes the whole month before the employee's 批准离退时间
			// value. For example, a date in mid-March gives firstD as the first and lastD as the
			// last day of February, with nowD on the first. Only the first ID in info.EmpIDs is
			// used. If SetEnv fails, Page_Load returns before the auto-postback script is
			// registered.
			if(rpttype!=null && rpttype=="lthistory")//履历数据,当月退休人员,根据上一月进行统计
			{
				int empId=info.EmpIDs[0];
				Employee emp = new Employee(empId);
				if(!emp.SetEnv(context,new Salary.Common.Time.TimeScope(context)))
					return ;
				DateTime lt=(DateTime)emp["批准离退时间"];
				DateTime lastM=PowerTools.DateAdd("m",-1,lt);
				DateTime firstD=PowerTools.FirstDayOfMonth(lastM);
				DateTime lastD=PowerTools.LastDayOfMonth(firstD);
				DateTime nowD=firstD;
				Salary.Common.Time.TimeScope ts=new Salary.Common.Time.TimeScope(firstD,lastD,nowD);
				info.Time=ts;
			}

			if(!Page.IsPostBack)
			{
				if(reportname==null)
				{
					Dialog.ShowMessage("未指定报表");
					Button1.Visible = false;
					return ;
				}	
				// Clicks Button1 from script as soon as the page loads, so the task starts without
				// user action.
				RegisterStartupScript("load","<script>"+Page.GetPostBackEventReference(Button1)+"</script>");
			}
		}
		public void Run()
		{
			try
			{				
				Report r = XmlReportDataAccess.SearchByName(reportname);				
				if (r == null)
				{
					//由于已经从菜单中去掉了相应报表的项目，用户不可能进行选择，因此这里应该可以不必考虑报表不存在的问题
					throw new Salary.SystemFramework.ApplicationException("报表"+reportname+"不存在！");
				}				
				if (!Salary.WorkFlow.WorkFlow.Allow(info.EC,"Report",r.Id.ToString(),context))
				{
					throw new Salary.SystemFramework.ApplicationException("系统当前状态下不允许运行该报表！");
				}
				// Button1_Click copies BuildMode from the query string into ViewState; a missing
				// value becomes an empty mode.
				string mode = (string)this.ViewState["BuildMode"];
				if(mode==null)
					mode="";

				string dir;//目标文件夹
				dir = ApplicationConfiguration.ApplicationFilePath + "\\Temp";				
				// A non-empty condition goes in front of any existing additional expression,
				// joined with " and ": condition A with existing B gives "A and B".
				if(condition!=null && condition!="")
				{
					if(info.AddtionalCondition.Exp!="")
						info.AddtionalCondition.Exp=condition+" and "+info.AddtionalCondition.Exp;
					else
						info.AddtionalCondition.Exp=condition;
				}
				// Build returns the output file path; a null or empty path is reported as a task
				// exception, and the session entry is cleared so SelectOK finds no old file.
				string ret = ReportForm.Build(r,dir,mode,info,context,BackgroundTaskID);
				if(ret!="" && ret!=null)
				{
					Session["FileInfo"]=new System.IO.FileInfo(ret);		
					BackgroundTaskContainer.TaskFinished(BackgroundTaskID);
				}
				else 
				{
					Session["FileInfo"]=null;
					BackgroundTaskContainer.TaskException(BackgroundTaskID,new System.ApplicationException("没有生成任何数据"));
				}
			}
			catch(Exception ex)
			{
				// Every failure ends here, including the missing-report and workflow checks above;
				// the exception is kept in the container for SelectOK to read.
				Session["FileInfo"]=null;
				BackgroundTaskContainer.TaskException(BackgroundTaskID,ex);
			}
		}
		private Guid _BackgroundTaskID;
		public Guid BackgroundTaskID
		{
			get
			{
				return _BackgroundTaskID;
			}
			set
			{
				_BackgroundTaskID=value;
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Runs when the monitor dialog closes. ReturnValue "Success" means the task finished; any
		/// other value is treated as failure and shows the exception stored under the task ID kept
		/// in ViewState.
		/// </summary>
		private void ModalDialog2_SelectOK(object sender,EventArgs e)
		{
			string ret = ModalDialog2.ReturnValue;
			Guid btaskId = (Guid)this.ViewState["btaskId"];

			if(ret=="Success")
			{
				if(Session["FileInfo"]!=null)
				{
					string str=((System.IO.FileInfo)Session["FileInfo"]).FullName;
					// .xls output is served through reportname plus "_xls.ashx" under reportfiles,
					// using an absolute URL. If the 报表不使用控件.txt resource exists, the request is
					// transferred to FileDownload.aspx instead.
					if(str.EndsWith(".xls"))
					{
						//不能远程调用
						string rurl = Request.Url.GetLeftPart(UriPartial.Authority) +Request.ApplicationPath.TrimEnd('/') + "/reportfiles/" +this.reportname+"_xls.ashx";
						string fn=Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName("基本配置\\报表不使用控件.txt");
						if(!System.IO.File.Exists(fn))
						{
							//以前使用的web控件
							if(Request.QueryString["notmastered"]=="yes")
							{
								//使用完整的url(http://servername/application/...)，否则会产生bug
                              string rurl2="../Common/OfficeFramer.aspx?notmastered=yes&rnd=&url="+rurl;
								Response.Redirect(rurl2);//这个可能不好，因为程序菜单没有被删除，不太美观
								return;
							}
							else
							{
								// Sets the client variable filename to the report URL and calls
								// the client function ppp().
								Page.RegisterStartupScript("kkk","<Script>filename='"+rurl+"';ppp();</Script>");			
							}
							// Reached only by the script branch, since the notmastered branch has
							// already redirected and returned.
							ReportFromClient("Finish");
						}
						else
						{
							//以前不适用的报表不要用web控件
							Server.Transfer(Request.ApplicationPath.TrimEnd('/')+"/Common/FileDownload.aspx",true);
						}
					}
					else
					{
						// Other extensions redirect to FileDownload.aspx; Session["FileInfo"]
						// still holds the file.
						Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Common/FileDownload.aspx",true);
					}
				}
			}
			else
			{
				Exception ex = BackgroundTaskContainer.GetException(btaskId);
				this["Exception"] = ex;
				// The task is removed from the container only on this failure path, after its
				// exception has been read.
				BackgroundTaskContainer.ClearTask(btaskId);
				Dialog.ShowMessage("生成失败！\r\n" + ApplicationLog.FormatException(ex,""));
				Report("Error");
			}
		}

		/// <summary>
		/// Registers this page instance itself as the task. The ID goes into ViewState so SelectOK
		/// can find the task on a later postback, and into the monitor URL so the dialog can follow
		/// it.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{	
			BackgroundTaskID = BackgroundTaskContainer.AddATask(this);
			this.ViewState["btaskId"]=BackgroundTaskID;
			ModalDialog2.Visible = true;
			ModalDialog2.Parameter = "Dialog";
			ModalDialog2.Url = "/Common/BackgroundTaskMontor.aspx?btaskId=" + BackgroundTaskID.ToString();
			ModalDialog2.DialogFeatures="status:no;scroll=no;help=no;";
			ViewState["BuildMode"] = Request.QueryString["BuildMode"];
		}
	}
}
