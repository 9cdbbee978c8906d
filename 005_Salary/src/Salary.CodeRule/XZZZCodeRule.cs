/*
 * Applies XZRule.Caculate to each ID loaded by Init and keeps the executor's background task
 * updated with progress and outcomes. Init must be called first to fill ids for the current
 * Context. Execute suspends _Update and opens the context connection only when needed. Failures do
 * not interrupt the loop. After both are restored, one exception carries every collected message
 * and stack trace.
 */
using System;

using Salary.DataAccess;
using Salary.Rule.Code;
using Salary.Common.Time;
using Salary.Common.Field;
using Salary.Common.Context;

using Fetch.Common;

using Salary.SystemFramework;

using Special.Tfgz;

namespace Salary.CodeRule
{
	public class XZZZCodeRule : CodeEntry
	{
		/// <summary>
		/// Rows from QuickIDs; element 0 of each row is the ID passed to XZRule.Caculate.
		/// </summary>
		private int[][] ids = null;

		public override void Init(Salary.Rule.Code.CodeRule code
			, TimeScope time
			, DataAccess.RuntimeInfo info
			, Rule.RuleExecutor executor)
		{
			base.Init(code,time,info,executor);
			ids = info.QuickIDs(DataTable._EmployeeFix, Context);
		}

		public override long Execute()
		{
			_Update.EndUpdate();

			// Remembering the prior state keeps the method from closing a connection it did not
			// open.
			bool closed = (_Update.Context.Connection == null
				|| _Update.Context.Connection.State != System.Data.ConnectionState.Open);
			if (closed)
				_Update.Context.Open();            


			string error = "";
			for (int i = 0; i<ids.Length; i++)
			{
				// Integer percent before the current ID: 5 of 10 IDs gives 50. An empty ids array
				// means no iterations and no division.
				Fetch.Common.BackgroundTaskContainer.SetPercent(
					_Executor.BackgroundTaskID
					,i*100/ids.Length);
				try
				{
					XZRule.Caculate(ids[i][0], this._Update.Context, _Executor.ExecuteInfo.XmlElement);
					Fetch.Common.BackgroundTaskContainer.SetMessage(
						_Executor.BackgroundTaskID, "人员ID:"+ids[i][0]+"核算成功,第"+(i+1).ToString()+"人,共"+ids.Length+"人");
				}
				catch (Exception e)
				{
					string error2 =e.Message;
					// Stack traces go only into error, which begins each failure with a line
					// break. error2 keeps messages alone for the task display.
					error+="\r\n" + e.Message + e.StackTrace;
					// The walk stops at the first inner exception whose message is empty.
					while (e.InnerException !=null && e.InnerException.Message != "" && e.InnerException.Message !=null)
					{
						// Repeated inner messages equal to the outer one are not added twice.
						if (e.Message != e.InnerException.Message)
						{
							error2 += "\r\n" +e.InnerException.Message;
							error += "\r\n" +e.InnerException.Message + "\r\n" + e.InnerException.StackTrace;
						}
						e=e.InnerException;
					}
					Fetch.Common.BackgroundTaskContainer.SetMessage(
						_Executor.BackgroundTaskID, error2);
				}
			}

			if (closed)
				_Update.Context.Close();
			
			// Updates are resumed before any exception is thrown, so a failed ID does not leave
			// _Update suspended.
			_Update.BeginUpdate();
			if (error != "")
				throw new System.Exception(error);

			Fetch.Common.BackgroundTaskContainer.SetMessage(
				_Executor.BackgroundTaskID, "执行结束：行政在职核定工资");
			// This returns the count of IDs attempted, including failures.
			return ids.Length;
		}

	}
}
