/*
 * Defines in code the tables that hold one batch change definition for an extension property
 * table: a header row, common items, formulas with their items, and parameter tables with their
 * items. Each table is a generic DataTable subclass that creates rows of a given DataRow subclass,
 * so rows taken from it can be cast to that class and read through named properties. Two relations
 * join Formula.id to FormulaItem.formula_id and Parameter.id to ParameterItem.parameter_id, and
 * FormulaRow and ParameterRow return their items by walking those relations. Add decides each
 * column's type and default from the column name alone.
 */
using System;
using System.Data;

namespace Salary.DataModi.ExtPropertyBatchModi
{
	/// <summary>
	/// 扩展属性批量修改的定义（类型化数据集，存为 XML）：修改本身（名称、说明、条件、人员类型），
	/// 共同项目，按条件的公式及其项目，按条件的参数表（标题表达式）及其项目（数值列写入的项目）。
	/// 项目的 col_name 为扩展属性项目的描述，col_value 为表达式（参数项目为数值列名）。
	/// </summary>
	public class DSExtBatchModi : DataSet
	{
		public DSExtBatchModi()
		{
			// WriteXml uses DataSetName as the root element name of the saved file.
			DataSetName = "DSExtBatchModi";
			// The order of names in each Add call is the column order, and therefore the value
			// order for Rows.Add(params object[]); ExtPropBatchModi adds CommonItem rows as
			// (col_name, col_value) and FormulaItem rows as (formula_id, col_name, col_value).
			Add(new Table<ExtPropBatchModiRow>("ExtPropBatchModi"), "batch_name", "description", "batch_condition", "etype");
			Add(new Table<CommonItemRow>("CommonItem"), "col_name", "col_value");
			Add(new Table<FormulaRow>("Formula"), "id", "condition", "decsription");
			Add(new Table<FormulaItemRow>("FormulaItem"), "formula_id", "col_name", "col_value");
			Add(new Table<ParameterRow>("Parameter"), "id", "condition", "decsription", "param_id", "div1", "div2", "div3", "div4");
			Add(new Table<ParameterItemRow>("ParameterItem"), "parameter_id", "col_name", "col_value");
			// These relations are added with the default constraints, so a child row must name an
			// existing parent id, and deleting a Formula or Parameter row also deletes its items.
			Relations.Add("Formula_FormulaItem", Tables["Formula"].Columns["id"], Tables["FormulaItem"].Columns["formula_id"]);
			Relations.Add("Parameter_ParameterItem", Tables["Parameter"].Columns["id"], Tables["ParameterItem"].Columns["parameter_id"]);
		}

		private void Add(DataTable table, params string[] columns)
		{
			foreach (string name in columns)
			{
				// "id" and any name ending in "_id" (formula_id, param_id, parameter_id) become
				// int columns; every other column is a string.
				DataColumn c = table.Columns.Add(name, name == "id" || name.EndsWith("_id") ? typeof(int) : typeof(string));
				if (name == "id")
				{
					// id is filled by auto-increment from 1 when a row is added without one, which
					// is why AddFormula and SetParameter never set it.
					c.AutoIncrement = true;
					c.AutoIncrementSeed = 1;
				}
				else
					c.DefaultValue = c.DataType == typeof(int) ? (object)0 : "";
			}
			Tables.Add(table);
		}

		/// <summary>行为 TRow 的表</summary>
		private class Table<TRow> : DataTable where TRow : DataRow
		{
			public Table(string name) : base(name)
			{
			}

			/// <summary>
			/// GetRowType and NewRowFromBuilder together make the table create and report rows of
			/// class TRow instead of plain DataRow.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(TRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// The row classes have internal constructors, so the NonPublic binding flag is
				// needed; the builder is passed as the only argument.
				return (TRow)Activator.CreateInstance(typeof(TRow), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public,
					null, new object[] { builder }, null);
			}
		}

		/// <summary>
		/// Getters cast the column value directly, so a DBNull value would throw; they rely on the
		/// defaults set in Add.
		/// </summary>
		public class ExtPropBatchModiRow : DataRow
		{
			internal ExtPropBatchModiRow(DataRowBuilder rb) : base(rb) { }
			public string batch_name { get { return (string)this["batch_name"]; } set { this["batch_name"] = value; } }
			public string description { get { return (string)this["description"]; } set { this["description"] = value; } }
			public string batch_condition { get { return (string)this["batch_condition"]; } set { this["batch_condition"] = value; } }
			public string etype { get { return (string)this["etype"]; } set { this["etype"] = value; } }
		}

		public class CommonItemRow : DataRow
		{
			internal CommonItemRow(DataRowBuilder rb) : base(rb) { }
			public string col_name { get { return (string)this["col_name"]; } set { this["col_name"] = value; } }
			public string col_value { get { return (string)this["col_value"]; } set { this["col_value"] = value; } }
		}

		public class FormulaRow : DataRow
		{
			internal FormulaRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// id has no setter because its value comes from auto-increment.
			/// </summary>
			public int id { get { return (int)this["id"]; } }
			public string condition { get { return (string)this["condition"]; } set { this["condition"] = value; } }
			public string decsription { get { return (string)this["decsription"]; } set { this["decsription"] = value; } }

			public FormulaItemRow[] GetFormulaItemRows()
			{
				// The children come from the FormulaItem table, which creates FormulaItemRow
				// instances, so each cast holds.
				return Array.ConvertAll(GetChildRows("Formula_FormulaItem"), delegate(DataRow r) { return (FormulaItemRow)r; });
			}
		}

		public class FormulaItemRow : DataRow
		{
			internal FormulaItemRow(DataRowBuilder rb) : base(rb) { }
			public string col_name { get { return (string)this["col_name"]; } set { this["col_name"] = value; } }
			public string col_value { get { return (string)this["col_value"]; } set { this["col_value"] = value; } }
		}

		public class ParameterRow : DataRow
		{
			internal ParameterRow(DataRowBuilder rb) : base(rb) { }
			public int id { get { return (int)this["id"]; } }
			public string condition { get { return (string)this["condition"]; } set { this["condition"] = value; } }
			public string decsription { get { return (string)this["decsription"]; } set { this["decsription"] = value; } }
			/// <summary>
			/// param_id is an int column by Add's "_id" rule, so a new row holds 0 until a value is
			/// set.
			/// </summary>
			public int param_id { get { return (int)this["param_id"]; } set { this["param_id"] = value; } }
			public string div1 { get { return (string)this["div1"]; } set { this["div1"] = value; } }
			public string div2 { get { return (string)this["div2"]; } set { this["div2"] = value; } }
			public string div3 { get { return (string)this["div3"]; } set { this["div3"] = value; } }
			public string div4 { get { return (string)this["div4"]; } set { this["div4"] = value; } }

			public ParameterItemRow[] GetParameterItemRows()
			{
				// As with formulas, every child row is a ParameterItemRow because of the table
				// that created it.
				return Array.ConvertAll(GetChildRows("Parameter_ParameterItem"), delegate(DataRow r) { return (ParameterItemRow)r; });
			}
		}

		public class ParameterItemRow : DataRow
		{
			internal ParameterItemRow(DataRowBuilder rb) : base(rb) { }
			public string col_name { get { return (string)this["col_name"]; } set { this["col_name"] = value; } }
			public string col_value { get { return (string)this["col_value"]; } set { this["col_value"] = value; } }
		}
	}
}
