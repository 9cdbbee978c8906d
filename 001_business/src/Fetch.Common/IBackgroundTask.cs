using System;

namespace Fetch.Common
{
	/// <summary>
	/// 由 BackgroundTaskContainer 在后台线程中运行的任务
	/// </summary>
	public interface IBackgroundTask
	{
		/// <summary>容器分配的任务标识</summary>
		Guid BackgroundTaskID { get; set; }

		void Run();
	}
}
