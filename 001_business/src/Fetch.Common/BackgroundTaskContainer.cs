/*
 * Runs each IBackgroundTask on its own background thread and keeps one Entry per task in a static
 * synchronized table keyed by a new Guid, so page requests can poll its state, percent, messages
 * and exception by that Guid. The task reports through SetMessage, SetPercent and TaskFinished,
 * using the ID the container assigns to it. The worker thread records Completed or Error when Run
 * returns or throws. Entries stay in the table until ClearTask removes them, and GetMsgAsXml
 * packages one entry for polling.
 */
using System;
using System.Collections;
using System.Threading;
using System.Xml;

namespace Fetch.Common
{
	/// <summary>
	/// 后台任务容器：在独立线程中运行任务，记录其消息、进度、完成状态和异常，供页面轮询
	/// </summary>
	public class BackgroundTaskContainer
	{
		/// <summary>任务状态</summary>
		public enum TaskState
		{
			/// <summary>没有这个任务</summary>
			None,
			Running,
			Completed,
			Error
		}

		/// <summary>
		/// The worker thread writes these fields and polling threads read them; only Messages is
		/// guarded by a lock.
		/// </summary>
		private class Entry
		{
			public IBackgroundTask Task;
			public TaskState State = TaskState.Running;
			public int Percent;
			public ArrayList Messages = new ArrayList();
			public Exception Exception;
		}

		private static Hashtable _Tasks = Hashtable.Synchronized(new Hashtable());

		private BackgroundTaskContainer() { }

		private static Entry Get(Guid id)
		{
			return (Entry)_Tasks[id];
		}

		/// <summary>加入一个任务并在后台线程中开始运行，返回任务标识</summary>
		public static Guid AddATask(IBackgroundTask task)
		{
			Guid id = Guid.NewGuid();
			Entry entry = new Entry();
			entry.Task = task;
			// The entry is stored and the ID is set on the task before the thread starts, so calls
			// the task makes with its own ID from inside Run already find the entry.
			_Tasks[id] = entry;
			task.BackgroundTaskID = id;
			Thread thread = new Thread(delegate()
			{
				try
				{
					task.Run();
					// A task that already set its own state, such as Error through TaskException,
					// keeps that state; otherwise a normal return marks it Completed at 100
					// percent.
					if (entry.State == TaskState.Running)
						TaskFinished(id);
				}
				catch (Exception e)
				{
					TaskException(id, e);
				}
			});
			// Background threads do not keep the process alive at shutdown.
			thread.IsBackground = true;
			thread.Start();
			return id;
		}

		public static IBackgroundTask GetTask(Guid id)
		{
			Entry e = Get(id);
			return e == null ? null : e.Task;
		}

		public static TaskState GetTaskState(Guid id)
		{
			Entry e = Get(id);
			return e == null ? TaskState.None : e.State;
		}

		public static void SetMessage(Guid id, string message)
		{
			Entry e = Get(id);
			if (e != null)
				lock (e.Messages) e.Messages.Add(message);
		}

		public static string[] GetMessage(Guid id)
		{
			Entry e = Get(id);
			if (e == null)
				return null;
			lock (e.Messages) return (string[])e.Messages.ToArray(typeof(string));
		}

		public static void SetPercent(Guid id, int percent)
		{
			Entry e = Get(id);
			if (e != null)
				e.Percent = percent;
		}

		public static void TaskFinished(Guid id)
		{
			Entry e = Get(id);
			if (e != null)
			{
				e.Percent = 100;
				e.State = TaskState.Completed;
			}
		}

		public static void TaskException(Guid id, Exception exception)
		{
			Entry e = Get(id);
			if (e != null)
			{
				e.Exception = exception;
				e.State = TaskState.Error;
			}
		}

		public static Exception GetException(Guid id)
		{
			Entry e = Get(id);
			return e == null ? null : e.Exception;
		}

		public static void ClearTask(Guid id)
		{
			_Tasks.Remove(id);
		}

		/// <summary>任务状态的XML：Root/State、Percent、Messages/Message、Exception</summary>
		public static XmlDocument GetMsgAsXml(Guid id)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Root><State/><Percent/><Messages/><Exception/></Root>");
			Entry e = Get(id);
			XmlElement root = doc.DocumentElement;
			// An unknown or cleared ID yields State Empty and leaves the other elements empty.
			root["State"].InnerText = e == null ? "Empty" : e.State.ToString();
			if (e != null)
			{
				root["Percent"].InnerText = e.Percent.ToString();
				foreach (string m in GetMessage(id))
					root["Messages"].AppendChild(doc.CreateElement("Message")).InnerText = m;
				if (e.Exception != null)
					root["Exception"].InnerText = e.Exception.Message;
			}
			return doc;
		}
	}
}
