/*
 * Runs a queued batch of department unloads as a background task and reports progress. Callers add
 * date and department pairs with AddTask and set BackgroundTaskID before Run; Run calls
 * HistoryData.Unload for each pair in order on the shared Context, posting a message and
 * percentage after each, then optimizes the two history tables and marks the task finished. An
 * exception stops the batch, with earlier unloads already committed, and is reported through
 * TaskException instead of being thrown.
 */
using System;
using System.Collections;
using Salary.SystemFramework;
using Salary.Common;
using Salary.Common.Time;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Expression;
using Salary.DataAccess;
using Fetch.Common;

namespace Salary.BackData
{
	public class HistoryDataUnloadExecutor:IBackgroundTask
	{
		private class Task
		{
			internal DateTime date;
			internal int deptid;

			public Task(DateTime dt,int dept_id)
			{
				date = dt;
				deptid = dept_id;
			}
		}
		public ArrayList Tasks = new ArrayList();
		public Guid _BackgroundTaskID;
		private Context context;

		#region IBackgroundTask 成员

		public HistoryDataUnloadExecutor(Context context)
		{
			this.context = context;
		}
		public Guid BackgroundTaskID
		{
			get
			{
				return _BackgroundTaskID;
			}
			set
			{
				_BackgroundTaskID = value;
			}
		}

		public void Run()
		{
			// Department names are loaded once up front for the progress messages; an empty name
			// falls back to the numeric id.
			Salary.DataAccess.DeptFixDS ds = Salary.DataAccess.DeptFixDS.GenerateDeptFixDS(context);
			try
			{
				for(int i=0;i<Tasks.Count;i++)
				{
					Task task = (Task)Tasks[i];
					HistoryData.Unload(task.deptid,task.date,context);
					string name = ds.GetNameByID(task.deptid);
					if(name == "")
						name = task.deptid.ToString();
					BackgroundTaskContainer.SetMessage(_BackgroundTaskID,"卸载"+task.date.ToString("yyyy年M月")+"单位："+name+"，第"+(i+1)+"个，共"+Tasks.Count+"个");
					// Integer division after each finished task: with 3 tasks the percent goes 33,
					// 66, 100; an empty list never enters the loop, so nothing divides by zero.
					BackgroundTaskContainer.SetPercent(_BackgroundTaskID,(i+1)*100/this.Tasks.Count);
				}
				BackgroundTaskContainer.SetMessage(_BackgroundTaskID,"重新索引");
				context.ExecuteNonQuery("optimize table EmployeeunfixHis");
				context.ExecuteNonQuery("optimize table departmentunfixHis");
				BackgroundTaskContainer.TaskFinished(BackgroundTaskID);
			}
			catch(Exception ex)
			{
				BackgroundTaskContainer.TaskException(BackgroundTaskID,ex);
			}
		}

		#endregion

		public void AddTask(DateTime date,int dept_id)
		{
			this.Tasks.Add(new Task(date,dept_id));
		}
	}
}
