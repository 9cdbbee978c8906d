/*
 * Starts a calculation rule as a background task, then reports its result on later postbacks. On
 * the first request the page checks RuleID, works out the working date and runtime info, and
 * builds a RuleExecutor. It registers the executor with BackgroundTaskContainer and passes the
 * returned task id to the monitor control and to client script. On later requests the task id
 * arrives in __EVENTARGUMENT: a completed task is cleared and reported as Success, and a failed
 * task with a stored exception is reported as Error. TranslateArguments shows a rule's name in
 * place of its id.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using Salary.UIP;
using Salary.Common.Context;
using Salary.Rule;
using Salary.DataAccess;
using Salary.Common.Time;
using Salary.Common.ExecuteInfo;
using Fetch.Common;
using Salary.Rule.Common;

namespace Salary.Web.Common
{
	/// <summary>
	/// 执行一个计算方法取得后台线程ID
	/// 一个后台线程对应一个前台工作序号整个执行的最细颗粒
	/// </summary>
	public class RuleExecuteForm : WebViewBase
	{
		protected System.Web.UI.WebControls.LinkButton prePage;
		protected Salary.Web.Common.BackgroundTaskMonitor BackgroundTaskMonitor1;
		/// <summary>
		/// The value lives in ViewState; reading it before it has been set unboxes null to Guid and
		/// throws.
		/// </summary>
		protected System.Guid btaskId
		{
			get
			{
				return (System.Guid)this.ViewState["btaskId"];
			}
			set
			{
				this.ViewState["btaskId"] = value;
			}
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			WebPowerTools.RegistRootPath(this.Page);

			string eventArgument = Request.Form["__EVENTARGUMENT"];
			// The start branch runs only when neither an event argument nor a postback is present.
			if (eventArgument == null && !IsPostBack)
			{
				string ruleId = GetArgument("RuleID");
				if(!PowerTools.IsGuidString(ruleId))
				{
					this["Exception"]=new Exception("计算方法ID非法！");
					Report("Error");
					return;
				}

                RuleData rule = new RuleData(new Guid(ruleId));
                WebContext context = new WebContext(this.Page);
				string wd = GetArgument("WorkingDate");
				// Only an empty string falls back to the current date; any other value is parsed
				// as yyyyMM.
				DateTime workingDate = (wd==string.Empty)?TimeController.CurrentDate(context):Fetch.Common.DateFormat.Format(wd,"yyyyMM");
				
				rule = RuleDataAccess.GetRuleDataByID(rule.ID,context);

				ExceuteInformation info = GetExecuteInfo();

				RuntimeInfo runtimeInfo = GetRuntimeInfo();
				// Runtime info from GetRuntimeInfo is preferred, and one built from the query
				// string is the fallback. An existing one with no Time gets a new TimeScope.
				if(runtimeInfo==null)
				{
					runtimeInfo = new RuntimeInfo(this.Request.QueryString,context);
				}
				else if(runtimeInfo.Time ==null)
				{
					runtimeInfo.Time = new TimeScope(context);
				}
                RuleExecutor re = new RuleExecutor(rule,workingDate,runtimeInfo,context,info);
                this.btaskId=BackgroundTaskContainer.AddATask(re);

				BackgroundTaskMonitor1.btaskId=this.btaskId;
				// Writes the task id into page script so client code can send it back as the event
				// argument read above.
				this.Page.RegisterStartupScript("taskId","<script>var backgroundTaskId='"+btaskId.ToString()+"';</script>");

				WebPowerTools.RegistCssFile(this,"/css/progressbar.css");
				WebPowerTools.RegistScriptFile(this,"/scripts/progressbar.js");

			}
			else
			{
				// A non-GUID argument hides the monitor and does nothing else.
				if (!PowerTools.IsGuidString(eventArgument))
				{
					BackgroundTaskMonitor1.Visible = false;
					return;
				}
				btaskId = new Guid(eventArgument);
				
				BackgroundTaskContainer.TaskState state = BackgroundTaskContainer.GetTaskState(btaskId);

				// In any other state, such as still running, the task is not cleared, so a later
				// postback can check it again.
				if(state == BackgroundTaskContainer.TaskState.Completed)
				{
					BackgroundTaskContainer.ClearTask(btaskId);
					Report("Success");
				}
				if(state == BackgroundTaskContainer.TaskState.Error)
				{
					Exception ex = BackgroundTaskContainer.GetException(btaskId);
					BackgroundTaskContainer.ClearTask(btaskId);
					// If no exception was stored, the task is cleared and no report is made.
					if (ex!=null)
					{
						this["Exception"] = ex;
						this.SaveState();
						Report("Error");
					}
				}
                
				BackgroundTaskMonitor1.Visible = false;

			}
		}
		#region Through
		protected override string TranslateArguments(string key, string value)
		{
			// The key is matched case-insensitively. An existing rule returns its name, and
			// anything else goes to the base translation.
			if(key.ToLower()=="ruleid" && PowerTools.IsGuidString(value))
			{
				Guid g = new Guid(value);
				WebContext context = new WebContext(this.Page);
				
				RuleData o = new RuleData(g);
                o = RuleDataAccess.GetRuleDataByID(o.ID, context);
				if(o!=null)
				{
					return o.RuleName;
				}
			}
			return base.TranslateArguments (key,value);
		}
		#endregion
		override protected void OnInit(EventArgs e)
		{
			//CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);

		}

		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}

}
