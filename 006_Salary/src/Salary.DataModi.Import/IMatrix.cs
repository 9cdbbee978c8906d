using System;
using System.Data;

namespace Salary.DataModi.Import
{
	/// <summary>要导入的数据：若干行，每行按列名取值</summary>
	public interface IMatrix
	{
		int RowCount { get; }
		bool HasColumn(string colName);
		object this[int row, string colName] { get; }
	}

	/// <summary>一张数据表的各行</summary>
	public class DataTableToIMatrix : DataRowsToIMatrix
	{
		public DataTableToIMatrix(System.Data.DataTable table) : base(table.Select())
		{
		}
	}

	/// <summary>若干数据行（同一张表）</summary>
	public class DataRowsToIMatrix : IMatrix
	{
		private DataRow[] rows;

		public DataRowsToIMatrix(DataRow[] rows)
		{
			this.rows = rows;
		}

		public int RowCount
		{
			get { return rows.Length; }
		}

		public bool HasColumn(string colName)
		{
			return rows.Length > 0 && rows[0].Table.Columns.Contains(colName);
		}

		public object this[int row, string colName]
		{
			get { return rows[row][colName]; }
		}
	}
}
