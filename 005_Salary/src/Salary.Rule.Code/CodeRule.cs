/*
 * Holds one version of a code rule: the class name and optional DLL that RuleExecutor resolves, a
 * free parameter string, a condition, the read and write field lists, and the referenced rules.
 * WriteDetail and ReadDetail map these fields to and from the version's XML detail element.
 */
using System;
using System.Collections;
using System.Xml;
using Salary.Common.Field;
using Salary.Rule.Common;

namespace Salary.Rule.Code
{
	/// <summary>
	/// 代码计算方法的一个版本：由 RuleExecutor 按 ClassName（可选 DllFile）创建的 CodeEntry 子类执行。
	/// </summary>
	[Serializable]
	public class CodeRule : RuleVersion
	{
		private string _ClassName = "";
		private string _DllFile = "";
		private string _ParametersString = "";
		private Salary.Common.Expression.Expression _Condition = new Salary.Common.Expression.Expression();
		private DataFieldCollection _ReadFields = new DataFieldCollection();
		private DataFieldCollection _WriteFields = new DataFieldCollection();
		private ArrayList _RefRules = new ArrayList();

		public string ClassName { get { return _ClassName; } set { _ClassName = value; } }
		public string DllFile { get { return _DllFile; } set { _DllFile = value; } }
		public string ParametersString { get { return _ParametersString; } set { _ParametersString = value; } }
		public Salary.Common.Expression.Expression Condition { get { return _Condition; } }
		public DataFieldCollection ReadFields { get { return _ReadFields; } }
		public DataFieldCollection WriteFields { get { return _WriteFields; } }
		/// <summary>引用的计算方法（RuleData）</summary>
		public ArrayList RefRules { get { return _RefRules; } }

		/// <summary>
		/// Scalars become attributes on the detail element. Each read field, write field and
		/// referenced rule gets its own Read, Write or Ref child element, which holds only the
		/// field name or the rule ID.
		/// </summary>
		protected override void WriteDetail(XmlElement detail)
		{
			Set(detail, "class", _ClassName);
			Set(detail, "dll", _DllFile);
			Set(detail, "parameters", _ParametersString);
			Set(detail, "condition", _Condition.Exp);
			foreach (DataField f in _ReadFields)
				Set(Add(detail, "Read"), "field", f.FieldName);
			foreach (DataField f in _WriteFields)
				Set(Add(detail, "Write"), "field", f.FieldName);
			foreach (RuleData r in _RefRules)
				Set(Add(detail, "Ref"), "rule", r.ID.ToString());
		}

		/// <summary>
		/// Every list is rebuilt from scratch rather than appended to, so reading the same element
		/// twice does not duplicate entries.
		/// </summary>
		protected override void ReadDetail(XmlElement detail)
		{
			_ClassName = detail.GetAttribute("class");
			_DllFile = detail.GetAttribute("dll");
			_ParametersString = detail.GetAttribute("parameters");
			_Condition = new Salary.Common.Expression.Expression(detail.GetAttribute("condition"));
			_ReadFields = new DataFieldCollection();
			foreach (XmlElement e in Children(detail, "Read"))
				_ReadFields.Add(new DataField(e.GetAttribute("field"), ""));
			_WriteFields = new DataFieldCollection();
			foreach (XmlElement e in Children(detail, "Write"))
				_WriteFields.Add(new DataField(e.GetAttribute("field"), ""));
			_RefRules = new ArrayList();
			// Each reference is rebuilt as a RuleData holding only its ID, until
			// CodeRuleDataAccess.LoadDetail swaps in the full record. A malformed ID makes the
			// Guid constructor throw.
			foreach (XmlElement e in Children(detail, "Ref"))
				_RefRules.Add(new RuleData(new Guid(e.GetAttribute("rule"))));
		}
	}
}
