/*
 * Holds a list of assignments, each a DataField to set and an Expression that gives its value. The
 * collection stores them in the version detail XML as Set elements. It also turns them into the
 * set part of an SQL update, where the caller decides what SQL replaces each expression.
 */
using System;
using System.Collections;
using Salary.Common.Field;

namespace Salary.Rule.Common
{
	/// <summary>
	/// 一项赋值：工资项目 = 表达式
	/// </summary>
	[Serializable]
	public class SetItem
	{
		private DataField _Field;
		private Salary.Common.Expression.Expression _Exp = new Salary.Common.Expression.Expression();

		public DataField Field { get { return _Field; } set { _Field = value; } }
		public Salary.Common.Expression.Expression Exp { get { return _Exp; } set { _Exp = value; } }
	}

	[Serializable]
	public class SetItemCollection : CollectionBase
	{
		public SetItem this[int index]
		{
			get { return (SetItem)List[index]; }
			set { List[index] = value; }
		}

		public int Add(SetItem item)
		{
			return List.Add(item);
		}

		internal void Write(System.Xml.XmlElement detail)
		{
			foreach (SetItem item in this)
			{
				System.Xml.XmlElement e = (System.Xml.XmlElement)detail.AppendChild(detail.OwnerDocument.CreateElement("Set"));
				// A null field is stored as an empty name, and reading it back gives a DataField
				// with an empty name rather than null.
				e.SetAttribute("field", item.Field == null ? "" : item.Field.FieldName);
				e.SetAttribute("exp", item.Exp.Exp);
			}
		}

		internal static SetItemCollection Read(System.Xml.XmlElement detail)
		{
			SetItemCollection c = new SetItemCollection();
			foreach (System.Xml.XmlElement e in detail.SelectNodes("Set"))
			{
				SetItem item = new SetItem();
				// Only the field name is stored, so the field is rebuilt from the name with an
				// empty second argument.
				item.Field = new DataField(e.GetAttribute("field"), "");
				item.Exp = new Salary.Common.Expression.Expression(e.GetAttribute("exp"));
				c.Add(item);
			}
			return c;
		}

		/// <summary>SQL 的 set 部分：每项为 表.项目=值，值由 value(表达式的 SQL) 给出</summary>
		internal string SetClause(Salary.Common.Context.Context context, System.Func<string, string> value)
		{
			string sets = "";
			foreach (SetItem item in this)
			{
				// Throws an ApplicationException for a null field, or for a field whose Table is
				// null, before the clause is complete.
				if (item.Field == null || item.Field.Table == null)
					throw new Salary.SystemFramework.ApplicationException("赋值的工资项目" + (item.Field == null ? "" : item.Field.FieldName) + "不存在。");
				// Each term is table.field=value(SQL of the expression), separated by commas; two
				// items give T.a=v0,T.b=v1. The delegate is called once per item in list order,
				// and ComplexRule relies on that order to number its columns.
				sets += (sets == "" ? "" : ",") + item.Field.TableName + "." + item.Field.FieldName + "=" + value(item.Exp.ToSql(context));
			}
			return sets;
		}
	}
}
