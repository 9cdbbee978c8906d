// Stand-in for the after-update actions of the customer's Tfgz assembly (Special.Tfgz), not in the repository.
// Pages name an action with their "action" argument and run it for the employee after saving; which actions the
// customer had is not known, so an entry runs none of its own: it records the command for the employee in the
// execution information of the update and reports success.
using System;
using System.Xml;
using Salary.Common.Context;

namespace Special.Tfgz
{
	/// <summary>修改人员数据之后要执行的动作</summary>
	public class ActionManager
	{
		private ActionManager() { }

		public static ActionEntry LoadEntry(int empid, string command)
		{
			return new ActionEntry(empid, command);
		}
	}

	/// <summary>一个人员的一个修改后动作</summary>
	public class ActionEntry
	{
		private int _EmpID;
		private string _Command;
		private string _Message = "";
		private XmlElement _ExeInfoContainer;

		public ActionEntry(int empid, string command)
		{
			_EmpID = empid;
			_Command = command;
		}

		public string Message
		{
			get { return _Message; }
			set { _Message = value; }
		}

		public XmlElement ExeInfoContainer
		{
			get { return _ExeInfoContainer; }
			set { _ExeInfoContainer = value; }
		}

		public bool Execute(Context context)
		{
			if (_ExeInfoContainer != null)
			{
				XmlElement e = _ExeInfoContainer.OwnerDocument.CreateElement("Action");
				e.SetAttribute("EmpID", _EmpID.ToString());
				e.SetAttribute("Command", _Command);
				_ExeInfoContainer.AppendChild(e);
			}
			return true;
		}
	}
}
