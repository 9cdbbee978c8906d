/*
 * Places view-state files in a PageState folder under the application's configured file path.
 */
using Fetch.Common;
using Salary.SystemFramework;

namespace Salary.Common.Web
{
	/// <summary>
	/// ViewStateToFilePage 的摘要说明。
	/// </summary>
	public class ViewStateToFilePage:Fetch.Common.ViewStateToFilePage
	{
		public ViewStateToFilePage()
		{
		}

		#region ViewStateToFilePage 成员
		protected override string FilePath
		{
			get{
				return ApplicationConfiguration.ApplicationFilePath+@"//PageState";
			}
		}
		#endregion
	}
}
