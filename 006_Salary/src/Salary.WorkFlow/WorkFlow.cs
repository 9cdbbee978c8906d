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
	/// （&lt;WorkFlow Name Etype CurrentStep&gt;&lt;Step Name&gt;&lt;Operator Type ID/&gt;），
	/// 流程所辖人员类型在当前步骤只允许运行该步骤列出的报表、文本输出等（ID 为 * 时该类全部允许）。
	/// </summary>
	public class WorkFlow
	{
		private XmlElement _Define;

		private WorkFlow(XmlElement define)
		{
			_Define = define;
		}

		public string Name
		{
			get { return _Define.GetAttribute("Name"); }
		}

		public string CurrentStep
		{
			get { return _Define.GetAttribute("CurrentStep"); }
		}

		/// <summary>人员类型与所给类型有交集的流程</summary>
		public static WorkFlow[] GetWorkFlow(EtypeCollection ec)
		{
			ArrayList flows = new ArrayList();
			string dir = ApplicationConfiguration.GetResourceFileName("WorkFlowConfig");
			if (!Directory.Exists(dir)) return new WorkFlow[0];
			foreach (string file in Directory.GetFiles(dir, "*.xml"))
			{
				XmlDocument dom = new XmlDocument();
				dom.Load(file);
				WorkFlow flow = new WorkFlow(dom.DocumentElement);
				if (new EtypeSelection(dom.DocumentElement.GetAttribute("Etype")).AllEtypes.And(ec).Count > 0)
					flows.Add(flow);
			}
			return (WorkFlow[])flows.ToArray(typeof(WorkFlow));
		}

		/// <summary>流程当前步骤是否允许运行类型为 type、标识为 id 的对象</summary>
		public bool IsAllowed(string type, string id)
		{
			foreach (XmlElement step in _Define.GetElementsByTagName("Step"))
			{
				if (step.GetAttribute("Name") != CurrentStep) continue;
				foreach (XmlElement op in step.GetElementsByTagName("Operator"))
					if (op.GetAttribute("Type") == type && (op.GetAttribute("ID") == "*" || op.GetAttribute("ID") == id))
						return true;
			}
			return false;
		}

		/// <summary>人员类型所在的全部流程都允许时才允许</summary>
		public static bool Allow(EtypeCollection ec, string type, string id, Context context)
		{
			foreach (WorkFlow flow in GetWorkFlow(ec))
				if (!flow.IsAllowed(type, id))
					return false;
			return true;
		}
	}
}
