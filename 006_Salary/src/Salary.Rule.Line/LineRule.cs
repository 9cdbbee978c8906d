/*
 * Stores one queue-rule version as a condition expression and an ordered list of rule references.
 * Both are written to and read back from the version's detail XML element.
 */
using System;
using System.Collections;
using System.Xml;
using Salary.Rule.Common;

namespace Salary.Rule.Line
{
	/// <summary>
	/// 队列计算方法的一个版本：按顺序执行的计算方法（RuleData）列表
	/// </summary>
	[Serializable]
	public class LineRule : RuleVersion
	{
		private ArrayList _Items = new ArrayList();
		private Salary.Common.Expression.Expression _Condition = new Salary.Common.Expression.Expression();

		public ArrayList Items { get { return _Items; } }
		public Salary.Common.Expression.Expression Condition { get { return _Condition; } }

		public RuleData this[int index]
		{
			get { return (RuleData)_Items[index]; }
			set { _Items[index] = value; }
		}

		protected override void WriteDetail(XmlElement detail)
		{
			Set(detail, "condition", _Condition.Exp);
			// Null entries and rules with an empty ID are not written, so they are absent from the
			// list after it is read back.
			foreach (RuleData r in _Items)
				if (r != null && r.ID != Guid.Empty)
					Set(Add(detail, "Item"), "rule", r.ID.ToString());
		}

		protected override void ReadDetail(XmlElement detail)
		{
			_Condition = new Salary.Common.Expression.Expression(detail.GetAttribute("condition"));
			_Items = new ArrayList();
			// Each item is rebuilt from its rule ID alone, in document order.
			foreach (XmlElement e in Children(detail, "Item"))
				_Items.Add(new RuleData(new Guid(e.GetAttribute("rule"))));
		}
	}
}
