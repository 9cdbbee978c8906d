/*
 * Keeps a salary task's data in the UIP State bag under three fixed keys, and lets the controller
 * end or suspend the task. Arguments are created on first access. The runtime scope is built once
 * from them and then cached, so arguments changed after the first GetRuntimeInfo call do not alter
 * it. Before completing or suspending, the controller loads the saved state by task ID if it has
 * none, and then sends the browser to the application root.
 */
using System;
using System.Collections.Specialized;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Common.Context;
using Salary.Common.ExecuteInfo;
using Salary.DataAccess;

namespace Salary.UIP
{
	/// <summary>
	/// 工资系统任务的状态：任务参数（TaskArgumentsHolder）、运行范围（RuntimeInfo）与执行信息。
	/// </summary>
	[Serializable]
	public class SalaryState : State
	{
		public const string ArgumentsKey = "TaskArgumentsHolder";
		public const string RuntimeInfoKey = "RuntimeInfo";
		public const string ExecuteInfoKey = "ExecuteInfo";

		/// <summary>当前所在的节点（视图）。</summary>
		public string CurrentNode
		{
			get { return CurrentView; }
			set { CurrentView = value; }
		}

		public NameValueCollection Arguments
		{
			get
			{
				// The as-cast means that a missing entry, or one of another type, is replaced by
				// an empty collection stored under the key.
				NameValueCollection args = this[ArgumentsKey] as NameValueCollection;
				if (args == null)
				{
					args = new NameValueCollection();
					this[ArgumentsKey] = args;
				}
				return args;
			}
		}

		/// <summary>任务的运行范围；还没有时按任务参数生成。</summary>
		public RuntimeInfo GetRuntimeInfo(Context context)
		{
			RuntimeInfo info = this[RuntimeInfoKey] as RuntimeInfo;
			if (info == null)
			{
				// Only built when nothing is cached; SetRuntimeInfo can replace it directly.
				info = new RuntimeInfo(Arguments, context);
				this[RuntimeInfoKey] = info;
			}
			return info;
		}

		public void SetRuntimeInfo(RuntimeInfo info)
		{
			this[RuntimeInfoKey] = info;
		}

		public ExceuteInformation GetExecuteInfo()
		{
			// Returns null until SetExecuteInfo has stored a value.
			return this[ExecuteInfoKey] as ExceuteInformation;
		}

		public void SetExecuteInfo(ExceuteInformation info)
		{
			this[ExecuteInfoKey] = info;
		}
	}

	/// <summary>
	/// 工资系统任务的控制器。
	/// </summary>
	public class SalaryController : ControllerBase
	{
		public SalaryController(Navigator navigator) : base(navigator)
		{
		}

		public new SalaryState State
		{
			get { return base.State as SalaryState; }
		}

		/// <summary>调用者的上下文</summary>
		public Salary.Common.Context.Context Context;

		/// <summary>结束任务（控制器由任务的导航器建立时，结束该任务）</summary>
		public void CompleteTask(object result)
		{
			// Attaches the saved state first when none is attached. The result argument is not
			// used.
			LoadState();
			CompleteTask();
		}

		/// <summary>结束任务，返回浏览器应转到的地址（首页）</summary>
		public string CompleteTaskUrl()
		{
			CompleteTask(null);
			return HomeUrl();
		}

		/// <summary>挂起任务，返回浏览器应转到的地址（首页）</summary>
		public string SuspendTaskUrl()
		{
			LoadState();
			SuspendTask();
			return HomeUrl();
		}

		private void LoadState()
		{
			GraphNavigator nav = Navigator as GraphNavigator;
			// State is loaded only through a GraphNavigator with a non-empty task ID; otherwise
			// State is left as it is, which may be null.
			if (base.State == null && nav != null && nav.TaskId != Guid.Empty)
				base.State = StateFactory.Load(nav.NavigationGraph, nav.TaskId);
		}

		private static string HomeUrl()
		{
			// TrimEnd avoids a double slash: an application path of "/" gives "/", and "/Salary"
			// gives "/Salary/".
			return System.Web.HttpContext.Current.Request.ApplicationPath.TrimEnd('/') + "/";
		}
	}

	/// <summary>按键取对象（如按 ID 取表单）。</summary>
	public delegate object GetObjectDelegate(string id);
}
