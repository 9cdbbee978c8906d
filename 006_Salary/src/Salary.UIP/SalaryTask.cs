using System;
using System.Collections.Specialized;
using System.Web;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Common.Context;

namespace Salary.UIP
{
	/// <summary>
	/// 一个任务：Web.config 中一个导航图的一次运行。新任务以请求参数为任务参数、从起始页开始；
	/// 已有的任务（本会话中的）回到它所在的页。
	/// </summary>
	public class SalaryTask
	{
		private string name;
		private Context context;
		private NameValueCollection args;
		private SalaryState state;

		public SalaryTask(string name, Context context, NameValueCollection args)
		{
			this.name = name;
			this.context = context;
			this.args = args;
		}

		/// <summary>取本会话中的任务；没有时返回 false</summary>
		public bool Get(Guid taskId)
		{
			SessionMoniker m = SessionMoniker.GetFromSession(taskId);
			if (m == null)
				return false;
			name = m.NavGraphName;
			state = StateFactory.Load(name, taskId) as SalaryState;
			return state != null;
		}

		/// <summary>使取得的任务重新成为进行中的任务</summary>
		public void Active()
		{
			state.Save();
		}

		/// <summary>转到任务所在的页；新任务先建立状态、记下参数</summary>
		public void Run()
		{
			if (state == null)
			{
				state = (SalaryState)new GraphNavigator(name).StartTask();
				if (args != null)
					foreach (string key in args.Keys)
						if (key != null && key != "task")
							state.Arguments[key] = args[key];
				state.Save();
			}
			HttpContext.Current.Response.Redirect(Navigator.ViewUrl(state.CurrentView, state.TaskId), false);
		}
	}
}
