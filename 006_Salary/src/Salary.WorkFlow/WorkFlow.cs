/*
 * Reads workflow definitions from the XML files in the WorkFlowConfig resource directory and
 * overlays saved state from the WorkFlowState table. Load parses one file, then applies each table
 * row. A row with an empty step name sets the flow's CurrentStep; any other row sets CurrentState
 * on the matching Operator. Step, State and Operator wrap child elements of the same in-memory
 * XmlElement, so setting through them changes the shared definition. The XML files are only read;
 * all saving goes through SaveState into the table. Every lookup reloads the files and queries the
 * table again.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.SystemFramework;

namespace Salary.WorkFlow
{
	/// <summary>
	/// 工作流程：资源目录 WorkFlowConfig 下每个 XML 文件定义一个流程
	/// （&lt;WorkFlow Name Etype CurrentStep&gt;&lt;Step Name&gt;&lt;State Name/&gt;&lt;Operator LoginClass LoginName CurrentState/&gt;&lt;Allow Type ID/&gt;），
	/// 流程所辖人员类型在当前步骤只允许运行该步骤列出的报表、文本输出等（ID 为 * 时该类全部允许）。
	/// 当前步骤和操作员的当前状态记在表 WorkFlowState 中（没有记录时取流程文件中的值）。
	/// </summary>
	public class WorkFlow
	{
		/// <summary>
		/// Root element of the flow file; Name, CurrentStep and Etype are its attributes.
		/// </summary>
		private XmlElement _Define;
		private string _FileName;

		private WorkFlow(XmlElement define, string fileName)
		{
			_Define = define;
			_FileName = fileName;
		}

		public string Name
		{
			get { return _Define.GetAttribute("Name"); }
		}

		public string FlowName
		{
			get { return Name; }
		}

		/// <summary>流程文件名（WorkFlowConfig 下）</summary>
		public string FlowFileName
		{
			// State rows are keyed by the bare file name, so the table does not depend on where
			// the directory lies.
			get { return Path.GetFileName(_FileName); }
		}

		public string CurrentStep
		{
			get { return _Define.GetAttribute("CurrentStep"); }
		}

		private static string ConfigDir
		{
			get { return ApplicationConfiguration.GetResourceFileName("WorkFlowConfig"); }
		}

		private static WorkFlow Load(string file)
		{
			XmlDocument dom = new XmlDocument();
			dom.Load(file);
			WorkFlow flow = new WorkFlow(dom.DocumentElement, file);
			// Opens its own context and closes it in finally, even if the query fails.
			Context context = new SystemContext(null);
			try
			{
				System.Data.IDbCommand cmd = context.db.getCommand();
				cmd.CommandText = "select step_name,login_class,login_name,current_state from WorkFlowState where flow_file=" + context.db.DBString(flow.FlowFileName);
				System.Data.DataSet ds = new System.Data.DataSet();
				context.db.Fill(cmd, ds, "WorkFlowState");
				foreach (System.Data.DataRow row in ds.Tables[0].Rows)
				{
					// An empty step_name marks the flow-level row; its current_state holds the
					// current step name.
					if (row["step_name"].ToString() == "")
						flow._Define.SetAttribute("CurrentStep", row["current_state"].ToString());
					else
						foreach (XmlElement op in flow._Define.SelectNodes("Step[@Name=" + Quote(row["step_name"].ToString()) + "]/Operator[@LoginClass="
							+ Quote(row["login_class"].ToString()) + " and @LoginName=" + Quote(row["login_name"].ToString()) + "]"))
							op.SetAttribute("CurrentState", row["current_state"].ToString());
				}
			}
			finally
			{
				context.Close();
			}
			return flow;
		}

		private static string Quote(string s)
		{
			// Strips single quotes so the value fits in a single-quoted XPath literal: a'b becomes
			// 'ab'. A stored name that contains a quote then matches no element.
			return "'" + s.Replace("'", "") + "'";
		}

		/// <summary>记下流程（step 为空时）或某步骤中某操作员的当前状态</summary>
		internal void SaveState(string step, string loginClass, string loginName, string state, Context context)
		{
			// Delete followed by insert keeps at most one row per flow, step, login class and
			// login name from this method.
			string key = " where flow_file=" + context.db.DBString(FlowFileName) + " and step_name=" + context.db.DBString(step)
				+ " and login_class=" + context.db.DBString(loginClass) + " and login_name=" + context.db.DBString(loginName);
			context.ExecuteNonQuery("delete from WorkFlowState" + key);
			context.ExecuteNonQuery("insert into WorkFlowState (flow_file,step_name,login_class,login_name,current_state) values ("
				+ context.db.DBString(FlowFileName) + "," + context.db.DBString(step) + "," + context.db.DBString(loginClass) + ","
				+ context.db.DBString(loginName) + "," + context.db.DBString(state) + ")");
		}

		/// <summary>人员类型与所给类型有交集的流程</summary>
		public static WorkFlow[] GetWorkFlow(EtypeCollection ec)
		{
			ArrayList flows = new ArrayList();
			// A missing config directory yields an empty array, so Allow then permits everything.
			if (!Directory.Exists(ConfigDir)) return new WorkFlow[0];
			foreach (string file in Directory.GetFiles(ConfigDir, "*.xml"))
			{
				WorkFlow flow = Load(file);
				// The flow's Etype attribute is expanded through EtypeSelection; the flow is kept
				// if that set shares at least one type with ec.
				if (new EtypeSelection(flow._Define.GetAttribute("Etype")).AllEtypes.And(ec).Count > 0)
					flows.Add(flow);
			}
			return (WorkFlow[])flows.ToArray(typeof(WorkFlow));
		}

		/// <summary>文件名为 fileName 的流程，没有则返回 null</summary>
		public static WorkFlow GetWorkFlow(string fileName)
		{
			if (fileName == null || fileName == "") return null;
			// GetFileName drops any directory part, so only files directly in ConfigDir can be
			// loaded.
			string file = Path.Combine(ConfigDir, Path.GetFileName(fileName));
			return File.Exists(file) ? Load(file) : null;
		}

		public Step[] ListSteps()
		{
			ArrayList steps = new ArrayList();
			// Steps come in document order; WorkFlowList relies on this order for previous and
			// next.
			foreach (XmlElement step in _Define.GetElementsByTagName("Step"))
				steps.Add(new Step(this, step));
			return (Step[])steps.ToArray(typeof(Step));
		}

		/// <summary>名为 name 的步骤，没有则返回 null</summary>
		public Step GetStep(string name)
		{
			// With duplicate step names, the first in document order wins.
			foreach (Step step in ListSteps())
				if (step.StepName == name) return step;
			return null;
		}

		public void SetCurrentStep(string step, Context context)
		{
			// Updates the in-memory attribute and the table row; the empty step, class and login
			// values select the flow-level row that Load reads back.
			_Define.SetAttribute("CurrentStep", step);
			SaveState("", "", "", step, context);
		}

		/// <summary>记下流程的当前步骤</summary>
		public void Save()
		{
			Context context = new SystemContext(null);
			try
			{
				SaveState("", "", "", CurrentStep, context);
			}
			finally
			{
				context.Close();
			}
		}

		/// <summary>流程当前步骤是否允许运行类型为 type、标识为 id 的对象</summary>
		public bool IsAllowed(string type, string id)
		{
			// If the current step names no Step element, nothing is allowed.
			Step step = GetStep(CurrentStep);
			if (step == null) return false;
			// Type must match exactly; ID * allows every id of that type, so Type="Report" ID="*"
			// allows any report.
			foreach (XmlElement allow in step.Define.GetElementsByTagName("Allow"))
				if (allow.GetAttribute("Type") == type && (allow.GetAttribute("ID") == "*" || allow.GetAttribute("ID") == id))
					return true;
			return false;
		}

		/// <summary>人员类型所在的全部流程都允许时才允许</summary>
		public static bool Allow(EtypeCollection ec, string type, string id, Context context)
		{
			// Each matching flow must allow the object; with no matching flows the result is true.
			foreach (WorkFlow flow in GetWorkFlow(ec))
				if (!flow.IsAllowed(type, id))
					return false;
			return true;
		}
	}

	/// <summary>流程中的一个步骤：依次经过的状态和负责的操作员</summary>
	public class Step
	{
		private WorkFlow _Flow;
		internal XmlElement Define;

		internal Step(WorkFlow flow, XmlElement define)
		{
			_Flow = flow;
			Define = define;
		}

		public string StepName
		{
			get { return Define.GetAttribute("Name"); }
		}

		/// <summary>
		/// States are returned in document order, wrapped only by name.
		/// </summary>
		public State[] ListStepState()
		{
			ArrayList states = new ArrayList();
			foreach (XmlElement e in Define.GetElementsByTagName("State"))
				states.Add(new State(e.GetAttribute("Name")));
			return (State[])states.ToArray(typeof(State));
		}

		public Operator[] ListOperator()
		{
			ArrayList ops = new ArrayList();
			foreach (XmlElement e in Define.GetElementsByTagName("Operator"))
				ops.Add(new Operator(_Flow, e));
			return (Operator[])ops.ToArray(typeof(Operator));
		}
	}

	/// <summary>步骤中的一个状态</summary>
	public class State
	{
		public string _State;

		public State(string state)
		{
			_State = state;
		}
	}

	/// <summary>步骤的操作员（一个登录用户）及其当前状态</summary>
	public class Operator
	{
		private WorkFlow _Flow;
		private XmlElement _Define;
		public Salary.Login.Logon logon;

		internal Operator(WorkFlow flow, XmlElement define)
		{
			_Flow = flow;
			_Define = define;
			// logon stays null when the login class is unknown.
			Salary.Login.ILogin login = Salary.Login.LoginManager.GetLoginClassByName(define.GetAttribute("LoginClass"));
			if (login != null) logon = login.GetLogon(define.GetAttribute("LoginName"));
		}

		public string CurrentState
		{
			get { return _Define.GetAttribute("CurrentState"); }
		}

		public void SetCurrentState(string state, Context context)
		{
			_Define.SetAttribute("CurrentState", state);
			// The parent element's Name is used as the step name, so the Operator must sit
			// directly inside its Step.
			_Flow.SaveState(((XmlElement)_Define.ParentNode).GetAttribute("Name"), _Define.GetAttribute("LoginClass"), _Define.GetAttribute("LoginName"), state, context);
		}
	}
}
