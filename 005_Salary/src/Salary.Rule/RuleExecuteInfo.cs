/*
 * Names the log node "RuleExecute". Both constructors pass straight through to ExecuteInfoBase:
 * one takes a container element, the other a parent node.
 */
using System;
using System.Xml;
using Salary.Common.ExecuteInfo;

namespace Salary.Rule
{
	/// <summary>
	/// 一次计算方法执行在执行日志中的节点（RuleName、WorkingDate、Count、Message、SpentTime）
	/// </summary>
	public class RuleExecuteInfo : ExecuteInfoBase
	{
		public RuleExecuteInfo(XmlElement container) : base(container)
		{
		}

		public RuleExecuteInfo(ExecuteInfoBase parent) : base(parent)
		{
		}

		public override string NodeName
		{
			get { return "RuleExecute"; }
		}
	}
}
