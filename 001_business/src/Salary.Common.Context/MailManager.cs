/*
 * Static helpers that build a new MailBox for the given login name on every call. Each call
 * therefore rereads that user's file, and each send call appends one message and saves it.
 */
using Salary.Common.Context;


namespace Salary.Common.Context
{
	/// <summary>
	/// 管理邮箱的类。
	/// </summary>
	public class MailManager
	{
		public static void SendMessage(string who,string title,string content)
		{
			MailBox mb = new MailBox(who);
			mb.AddTextView(title,content,System.DateTime.Now);
		}

		public static void SendRichMessage(string who,string title,string content)
		{
			MailBox mb = new MailBox(who);
			mb.AddHtmlView(title,content,System.DateTime.Now);
		}

		public static string[][] ListMessage(string who)
		{
			MailBox mb = new MailBox(who);
			string[][] arr = mb.ListView();
			return arr;
		}

		public static MailBox GetMailBox(string who)
		{
			return new MailBox(who);
		}
	}
}
