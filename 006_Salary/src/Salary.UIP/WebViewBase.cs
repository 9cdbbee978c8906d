/*
 * Gives every page, inside a UIP task or opened on its own, one SalaryState through TaskState.
 * Inside a task this is the controller's state. Otherwise it is a per-path object kept in Session
 * and seeded from the query string. The indexer, runtime info and execute info all go through
 * TaskState, so subclasses work the same either way. Report and ReportFromClient save the state
 * and ask the controller for the next view. When none follows, they stop the matching SalaryTask,
 * complete the task and go to the application root. OnUnload saves any execute info that has
 * recorded entries.
 */
using System;
using NameValueCollection = System.Collections.Specialized.NameValueCollection;
using System.Web;
using Fetch.Common;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Common.Context;
using Salary.Common.ExecuteInfo;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.UIP
{
	/// <summary>
	/// 任务中的一页（?uip_taskid=）：this[] 为任务状态，GetArgument 取任务参数，
	/// Report(值) 按 Web.config 的导航图走到下一页（没有下一页时任务结束，回到首页）。
	/// 不在任务中打开时，参数取自 QueryString，状态存在本页的会话状态里，Report 不导航。
	/// </summary>
	public class WebViewBase : WebFormView
	{
		/// <summary>编译好的视图（ASP.NET 1.1，没有事件验证）按 Web.config 的 pages enableEventValidation：Mono 只为有标记的页设置它，
		/// 否则带参数的回发（GrspbList 的 GetPostBackEventReference(Button1,地址)）被拒绝。</summary>
		public WebViewBase()
		{
			// When the pages section is missing or is not a PagesSection, the cast gives null and
			// the page keeps its default EnableEventValidation.
			System.Web.Configuration.PagesSection pages = System.Web.Configuration.WebConfigurationManager.GetSection("system.web/pages") as System.Web.Configuration.PagesSection;
			if (pages != null)
				EnableEventValidation = pages.EnableEventValidation;
		}

		protected override ControllerBase CreateController(Navigator navigator)
		{
			// Every page on this base gets a SalaryController over the navigator it is handed.
			return new SalaryController(navigator);
		}

		/// <summary>任务状态；不在任务中时为本页（按路径）在会话中的状态。</summary>
		protected SalaryState TaskState
		{
			get
			{
				// A controller whose state is not a SalaryState falls through to the session copy,
				// just like a page outside any task.
				if (Controller != null && Controller.State is SalaryState) return (SalaryState)Controller.State;
				string key = PageStateKey;
				SalaryState s = Session[key] as SalaryState;
				// On the first request for this path in the session, the new state records the
				// path as its view and copies each query-string key that is not null into
				// Arguments.
				if (s == null)
				{
					s = new SalaryState();
					s.CurrentView = Request.Path;
					foreach (string k in Request.QueryString.Keys)
						if (k != null) s.Arguments[k] = Request.QueryString[k];
					Session[key] = s;
				}
				return s;
			}
		}

		private string PageStateKey
		{
			// The key is lower-cased, so differently cased URLs of one page share a single entry.
			// The query string is not part of the key, so the same path opened with other
			// arguments reuses the first state.
			get { return "UIP.PageState:" + Request.Path.ToLower(); }
		}

		/// <summary>请求结束时，任务的执行信息里有修改记录就存入执行日志（后台任务随后写入的记录，在本页下一次请求结束时存入）。</summary>
		protected override void OnUnload(EventArgs e)
		{
			// TaskState is read only when a controller exists or this path already has a session
			// entry, because reading it otherwise would create and store a new state during
			// unload. When Session is null the read is skipped.
			ExceuteInformation info = Controller != null || (Context.Session != null && Context.Session[PageStateKey] != null) ? TaskState.GetExecuteInfo() : null;
			if (info != null && info.DocumentElement != null && info.DocumentElement.HasChildNodes)
				info.Save();
			base.OnUnload(e);
		}

		/// <summary>任务的状态；不在任务中时为 null。</summary>
		protected SalaryState state
		{
			// Unlike TaskState, this never falls back to the session copy, so null here means the
			// page is not in a task.
			get { return Controller == null ? null : Controller.State as SalaryState; }
		}

		public object this[string key]
		{
			get { return TaskState[key]; }
			set { TaskState[key] = value; }
		}

		/// <summary>本节点独有的状态键前缀。</summary>
		public string TaskNodeString()
		{
			SalaryState s = TaskState;
			// Example: graph Pay and view List give the prefix 'Pay.List.'.
			return s.NavigationGraph + "." + s.CurrentView + ".";
		}

		public NameValueCollection GetArguments()
		{
			// Outside a task, the live query string is used rather than the arguments copied into
			// the session state.
			return Controller != null ? TaskState.Arguments : Request.QueryString;
		}

		/// <summary>任务参数；没有时为空串。</summary>
		public string GetArgument(string key)
		{
			string v = GetArguments()[key];
			// A missing key and an empty value both come back as "", so callers cannot tell them
			// apart.
			return v == null ? "" : v;
		}

		/// <summary>参数显示给用户时的文字，子类把 ID 换成名称。</summary>
		protected virtual string TranslateArguments(string key, string value)
		{
			return value;
		}

		/// <summary>按参数 key 的值用 loader 取对象，存入状态的 name 中；参数或对象没有时为 null。</summary>
		public object GetObjectOnLoad(string key, string name, GetObjectDelegate loader)
		{
			string id = GetArgument(key);
			// An empty argument skips the loader and stores null, which overwrites any object
			// stored by an earlier load.
			object o = id == "" ? null : loader(id);
			// The TaskNodeString prefix lets two views in one task use the same name without
			// clashing.
			this[TaskNodeString() + name] = o;
			return o;
		}

		public RuntimeInfo GetRuntimeInfo()
		{
			return TaskState[SalaryState.RuntimeInfoKey] as RuntimeInfo;
		}

		/// <summary>存入任务状态；没有时间范围的运行时信息（如 SetFullRuntimeInfoForm 的）取任务的工作月份。</summary>
		public void SetRuntimeInfo(RuntimeInfo info)
		{
			// A null info is passed on unchanged; only a non-null info without Time gets the
			// working month.
			if (info != null && info.Time == null)
				info.Time = GetWorkingDate();
			TaskState.SetRuntimeInfo(info);
		}

		/// <summary>任务的执行信息，没有时新建一份。</summary>
		public ExceuteInformation GetExecuteInfo()
		{
			ExceuteInformation info = TaskState.GetExecuteInfo();
			if (info == null)
			{
				// Inside a task the log is named after the task id; outside a task it gets a fresh
				// GUID. It is stored in the state, so later requests reuse it.
				string name = Controller != null ? TaskState.TaskId.ToString() : Guid.NewGuid().ToString();
				// Session["Logon"] is cast directly, so a value of another type there throws
				// InvalidCastException.
				info = ExceuteInformation.GenerateExceuteInformation(name, (LogonBase)Session["Logon"]);
				TaskState.SetExecuteInfo(info);
			}
			return info;
		}

		public void SetExecuteInfo(ExceuteInformation info)
		{
			TaskState.SetExecuteInfo(info);
		}

		/// <summary>参数 workindDate（yyyyMM）所指的工作月份，没有时为当前月份。</summary>
		public TimeScope GetWorkingDate()
		{
			WebContext context = new WebContext(this);
			string wd = GetArgument("workindDate");
			// Empty gives the TimeScope of the current context. Otherwise the string is parsed
			// with the yyyyMM pattern.
			return wd == "" ? new TimeScope(context) : new TimeScope(DateFormat.Format(wd, "yyyyMM"), context);
		}

		public void SaveState()
		{
			TaskState.Save();
		}

		/// <summary>下一页的地址；任务到此结束时为首页。</summary>
		protected string NextUrl(string navigateValue)
		{
			SaveState();
			string url = Controller.Navigate(navigateValue);
			// Null means the navigation graph has no next view for this value. Example:
			// ApplicationPath '/salary' gives '/salary/', and '/' gives '/'.
			if (url == null)
			{
				SalaryTask task = new SalaryTask("", new WebContext(this), null);
				if (task.Get(TaskState.TaskId))
					task.Stop();
				Controller.CompleteTask();
				url = Request.ApplicationPath.TrimEnd('/') + "/";
			}
			return url;
		}

		/// <summary>报告本页的结果，转到导航图中它所指的下一页；本次请求已报告过时（UIP 的转向结束了页面）不再报告。</summary>
		public virtual void Report(string navigateValue)
		{
			// A RedirectLocation that is already set means this request has redirected, so a
			// second Report does nothing.
			if (Controller == null || Response.RedirectLocation != null) return;
			// Redirect without ending the response, followed by CompleteRequest, skips the
			// ThreadAbortException; the page's remaining events, OnUnload included, still run.
			Response.Redirect(NextUrl(navigateValue), false);
			Context.ApplicationInstance.CompleteRequest();
		}

		/// <summary>同 Report，但在本页的脚本执行之后才由浏览器转过去。</summary>
		public void ReportFromClient(string navigateValue)
		{
			if (Controller == null) return;
			// The URL sits in a single-quoted script string, so its quotes are escaped.
			RegisterStartupScript("UIPNavigateFromClient", "<script>window.location='" + NextUrl(navigateValue).Replace("'", "\\'") + "';</script>");
		}
	}
}
