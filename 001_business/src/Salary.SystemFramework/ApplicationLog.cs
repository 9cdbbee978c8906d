/*
 * Formats an exception chain as text: an optional caller note, then the type name, message and
 * stack trace of each exception down the InnerException chain.
 */
using System;
using System.Text;

namespace Salary.SystemFramework
{
	/// <summary>
	/// 把异常（含内部异常和调用栈）整理成可记录的文本
	/// </summary>
	public class ApplicationLog
	{
		private ApplicationLog() { }

		public static string FormatException(Exception ex)
		{
			return FormatException(ex, "");
		}

		public static string FormatException(Exception ex, string catchInfo)
		{
			StringBuilder sb = new StringBuilder();
			if (catchInfo != null && catchInfo.Length > 0)
				sb.Append(catchInfo).Append(Environment.NewLine);
			// Outermost first; a wrapper with one inner exception yields two blocks.
			for (Exception e = ex; e != null; e = e.InnerException)
			{
				sb.Append(e.GetType().FullName).Append(": ").Append(e.Message).Append(Environment.NewLine);
				sb.Append(e.StackTrace).Append(Environment.NewLine);
			}
			return sb.ToString();
		}
	}
}
