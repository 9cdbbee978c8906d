/*
 * Page that shows a background task's progress and turns its outcome into a result. On the first
 * request the task id comes from the query string or, failing that, from the view's own state, and
 * ViewState["inUIP"] records which source was used. Later posts carry the id as the event
 * argument, and the page checks the task's state in BackgroundTaskContainer. In the view-state
 * case a finished task is cleared and Report is called; otherwise a startup script sets
 * returnMessage.
 */
using System;

namespace Salary.Web.Common
{
	/// <summary>
	/// 后台处理过程显示。后台程序执行完后应该消除容器中的已经运行完毕的任务。
	/// </summary>
	public class BackgroundTaskMontor : Salary.UIP.WebViewBase 
	{
		protected Salary.Web.Common.BackgroundTaskMonitor BackgroundTaskMonitor1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Fetch.Common.WebPowerTools.RegistRootPath(this.Page);
			string kk=this.Request.Form["__EVENTARGUMENT"];
			if(kk==null&&!IsPostBack)
			{
				string btaskId=this.Request.QueryString["btaskId"];
				if(!Fetch.Common.PowerTools.IsGuidString(btaskId))
				{
					btaskId=(string)this["btaskId"];
					if(!Fetch.Common.PowerTools.IsGuidString(btaskId))
					{
						// With no valid id from either source the monitor is hidden and nothing
						// else is done.
						this.BackgroundTaskMonitor1.Visible=false;
						return;
					}
					else
						this.ViewState["inUIP"]=true;
				}
				else
					this.ViewState["inUIP"]=false;
				BackgroundTaskMonitor1.btaskId=new Guid(btaskId);
			}
			else
			{
				Guid tempGuid=new Guid(kk);
				Fetch.Common.BackgroundTaskContainer.TaskState state=Fetch.Common.BackgroundTaskContainer.GetTaskState(tempGuid);
				if(state==Fetch.Common.BackgroundTaskContainer.TaskState.Completed)
				{
					if((bool)this.ViewState["inUIP"])
					{
						Fetch.Common.BackgroundTaskContainer.ClearTask(tempGuid);
						this.Report("Success");
					}
					else
						this.RegisterStartupScript("Return","<script>returnMessage='Success'</script>");
				}
				if(state==Fetch.Common.BackgroundTaskContainer.TaskState.Error)
				{
					Exception ex=Fetch.Common.BackgroundTaskContainer.GetException(tempGuid);
					if((bool)this.ViewState["inUIP"])
						Fetch.Common.BackgroundTaskContainer.ClearTask(tempGuid);
					if(ex!=null)
					{
						// The exception goes under the "Exception" key, the key ExceptionDisplay's
						// Page_Load reads; if the container holds no exception, no error is
						// reported at all.
						this["Exception"]=ex;
						this.SaveState();
						this.Report("Error");
						this.RegisterStartupScript("Return","<script>returnMessage='Error'</script>");
					}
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
	}
}
