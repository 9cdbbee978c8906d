/*
 * Tracks each run of a navigation graph as a row in the UIPTask table and sends the browser to the
 * task's current page. For a new task, Run starts the graph, copies the request arguments into the
 * state, saves it and inserts an Active row. For an existing task, Get fills the fields from its
 * row and reloads the saved state. The state-changing methods only rewrite the row's state code
 * and, where one applies, a date column. ListByLogon and ClearTask query or purge rows by owner or
 * by end date.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Common.Context;

namespace Salary.UIP
{
	/// <summary>任务所处的状态（我的任务中的各页）：进行中、等待中、已删除、已结束。</summary>
	public enum TaskState
	{
		/// <summary>
		/// These numbers are what the state column stores. Task (4) marks deleted tasks and History
		/// (2) finished ones, and ClearTask purges both.
		/// </summary>
		Active = 1,
		History = 2,
		Wait = 3,
		Task = 4
	}

	/// <summary>
	/// 一个任务：Web.config 中一个导航图的一次运行。新任务以请求参数为任务参数（运行范围也由它们而来：etype、deptid…）、从起始页开始；
	/// 已有的任务（本会话中的）回到它所在的页。
	/// </summary>
	public class SalaryTask
	{
		private string name;
		private Context context;
		private NameValueCollection args;
		private SalaryState state;
		private Guid taskId = Guid.Empty;
		private string description = "";
		private DateTime bgnDate, suspendDate, endDate;
		private TaskState taskState = TaskState.Active;
		private const string Table = "UIPTask";

		public SalaryTask(string name, Context context, NameValueCollection args)
		{
			this.name = name;
			this.context = context;
			this.args = args;
		}

		public string TaskName { get { return name; } }
		public string TaskIdString { get { return taskId.ToString(); } }
		public string Description { get { return description; } }
		public DateTime Bgndate { get { return bgnDate; } }
		public DateTime SuspendDate { get { return suspendDate; } }
		public DateTime EndDate { get { return endDate; } }
		public TaskState State { get { return taskState; } }

		private static DateTime Date(object o)
		{
			// Null and DBNull columns become DateTime.MinValue, so an unset suspend or end date
			// reads as MinValue instead of throwing.
			return o == null || o == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(o);
		}

		private void Fill(DataRow row)
		{
			taskId = new Guid(row["task_id"].ToString());
			name = row["task_name"].ToString();
			description = row["description"].ToString();
			taskState = (TaskState)Convert.ToInt32(row["state"]);
			bgnDate = Date(row["bgn_date"]);
			suspendDate = Date(row["suspend_date"]);
			endDate = Date(row["end_date"]);
		}

		private static DataTable Select(string where, Context context)
		{
			DataSet ds = new DataSet();
			IDbCommand cmd = context.GetCommand();
			// The newest tasks come first because the rows are sorted by bgn_date descending.
			cmd.CommandText = "select * from " + Table + " where " + where + " order by bgn_date desc";
			context.db.Fill(cmd, ds, Table);
			return ds.Tables[0];
		}

		/// <summary>取任务（及它在本会话中的状态）；没有这个任务时返回 false</summary>
		public bool Get(Guid taskId)
		{
			DataTable t = Select("task_id=" + context.db.DBString(taskId.ToString()), context);
			if (t.Rows.Count == 0)
				return false;
			Fill(t.Rows[0]);
			// If no saved state of this type exists, state stays null, and Run then starts the
			// graph again under a new task ID.
			state = StateFactory.Load(name, taskId) as SalaryState;
			return true;
		}

		private void SetState(TaskState s, string dateField)
		{
			taskState = s;
			// A null dateField updates only the state. Otherwise that column is set to the current
			// time, so Suspend writes state=3 and suspend_date=now.
			context.ExecuteNonQuery("update " + Table + " set state=" + (int)s + (dateField == null ? "" : "," + dateField + "=" + context.db.DBString(DateTime.Now))
				+ " where task_id=" + context.db.DBString(TaskIdString));
		}

		/// <summary>使取得的任务重新成为进行中的任务（在本会话中继续，如交他人处理的任务由接手的人打开）</summary>
		public void Active()
		{
			SetState(TaskState.Active, null);
			// The session moniker is stored only when saved state was found.
			if (state != null)
				new SessionMoniker(name, taskId).StoreInSession();
		}

		/// <summary>任务进入等待</summary>
		public void Suspend()
		{
			SetState(TaskState.Wait, "suspend_date");
		}

		/// <summary>结束任务</summary>
		public void Stop()
		{
			SetState(TaskState.History, "end_date");
		}

		/// <summary>删除任务</summary>
		public void Delete()
		{
			// Deleting is only a change of state to Task with an end date; the row stays until
			// ClearTask removes it.
			SetState(TaskState.Task, "end_date");
		}

		/// <summary>某操作员处于某状态的任务</summary>
		public static SalaryTask[] ListByLogon(LogonBase logon, TaskState s)
		{
			// Uses its own SystemContext, which is closed in finally even if the query throws. The
			// tasks listed carry no arguments and no state.
			SystemContext context = new SystemContext(null);
			try
			{
				DataTable t = Select("login_name=" + context.db.DBString(logon.LoginName) + " and state=" + (int)s, context);
				ArrayList list = new ArrayList();
				foreach (DataRow row in t.Rows)
				{
					SalaryTask task = new SalaryTask("", context, null);
					task.Fill(row);
					list.Add(task);
				}
				return (SalaryTask[])list.ToArray(typeof(SalaryTask));
			}
			finally
			{
				context.Close();
			}
		}

		/// <summary>删去在 before 之前结束的任务记录</summary>
		public static void ClearTask(DateTime before, Context context)
		{
			// Only finished (History) and deleted (Task) rows that ended before the given time are
			// removed; active and waiting tasks are kept.
			context.ExecuteNonQuery("delete from " + Table + " where state in (" + (int)TaskState.Task + "," + (int)TaskState.History + ") and end_date<" + context.db.DBString(before));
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
				// Builds and caches the runtime scope from those arguments before Save, so the
				// scope is stored along with the state.
				state.GetRuntimeInfo(context);
				state.Save();
				taskId = state.TaskId;
				// A non-empty TaskName argument becomes the description; otherwise the graph name
				// is used.
				string desc = state.Arguments["TaskName"];
				context.ExecuteNonQuery("insert into " + Table + " (task_id,task_name,description,login_name,state,bgn_date) values ("
					+ context.db.DBString(TaskIdString) + "," + context.db.DBString(name) + "," + context.db.DBString(desc == null || desc == "" ? name : desc) + ","
					+ context.db.DBString(context.Logon == null ? "" : context.Logon.LoginName) + "," + (int)TaskState.Active + "," + context.db.DBString(DateTime.Now) + ")");
			}
			// Passing false lets the request finish instead of being ended by the redirect.
			HttpContext.Current.Response.Redirect(Navigator.ViewUrl(state.CurrentView, state.TaskId), false);
		}
	}
}
