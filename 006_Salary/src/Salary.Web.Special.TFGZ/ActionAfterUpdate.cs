/*
 * Wraps an ActionEntry, loaded by employee id and command, so it can act as an ICommandCaller.
 * Message, Execute and ExeInfoContainer pass straight through to that entry, while the caller
 * description, style and id return an empty string, the type's default and zero.
 */
namespace Salary.Web.Special.TFGZ
{
	using Salary.Common.Context;
	using Salary.DataAccess;
	using Salary.Common.ExecuteInfo;
	using global::Special.Tfgz;
	using System.Xml;

	public class ActionAfterUpdate : Salary.DataAccess.ICommandCaller
	{
		private ActionEntry action;		

		public ActionAfterUpdate(int empid,string command)
		{
			action=ActionManager.LoadEntry(empid,command);
		}

		public string Message
		{
			get{return this.action.Message;}
			set{this.action.Message=value;}
		}

		public bool Execute(Context context)
		{
			return action.Execute(context);
		}

		#region ICommandCaller 成员

		public string CallerDescription
		{
			get
			{
				return "";
			}
		}

		public Salary.DataAccess.ICommandCallerStyle CallerStyle
		{
			get
			{
				return default(Salary.DataAccess.ICommandCallerStyle);
			}
		}

		public int CallerID
		{
			get
			{
				return 0;
			}
		}

		#endregion

		#region IExeInfoContainer 成员

		public XmlElement ExeInfoContainer
		{
			get
			{
				return action.ExeInfoContainer;
			}
			set
			{
				action.ExeInfoContainer=value;
			}
		}

		#endregion
	}
}
