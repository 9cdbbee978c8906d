/*
 * Typed DataSet whose constructor creates the single Condition table with string columns Name,
 * Expression and Etype; the Condition property returns that table by name.
 */
using System;
using System.Data;

namespace Salary.Common.Expression
{
	/// <summary>
	/// 预定义条件（基本配置\预定义条件.xml）：表 Condition，列 Name、Expression 及其适用的人员类型 Etype
	/// </summary>
	public class PreDefineCondition : DataSet
	{
		public PreDefineCondition() : base("PreDefineCondition")
		{
			DataTable t = Tables.Add("Condition");
			t.Columns.Add("Name", typeof(string));
			t.Columns.Add("Expression", typeof(string));
			t.Columns.Add("Etype", typeof(string));
		}

		public DataTable Condition
		{
			get { return Tables["Condition"]; }
		}
	}
}
