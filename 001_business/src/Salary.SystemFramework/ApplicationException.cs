/*
 * A message-only subclass of System.ApplicationException for errors shown to users.
 */
using System;

namespace Salary.SystemFramework
{
	/// <summary>
	/// 应用中可向用户显示的错误
	/// </summary>
	[Serializable]
	public class ApplicationException : System.ApplicationException
	{
		public ApplicationException(string message) : base(message)
		{
		}

}
}
