/*
 * Presents import data as rows addressed by column name. Adapters cover DataRow arrays, whole
 * DataTables and a Fetch.Common.Matrix of sheet cells, so the import executor reads all of them
 * the same way.
 */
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
		/// <summary>
		/// Select() with no filter returns every row of the table.
		/// </summary>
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
			// An empty row array reports no columns, because there is no row through which to
			// reach the table.
			return rows.Length > 0 && rows[0].Table.Columns.Contains(colName);
		}

		public object this[int row, string colName]
		{
			get { return rows[row][colName]; }
		}
	}
}

namespace Salary.DataModi.Import
{
	/// <summary>页面读出的 Excel 表（Fetch.Common.Matrix，列从 1 起）：列名 colN 为第 N+1 列</summary>
	public class MatrixToIMatrix : IMatrix
	{
		private Fetch.Common.Matrix matrix;

		public MatrixToIMatrix(Fetch.Common.Matrix matrix)
		{
			this.matrix = matrix;
		}

		public int RowCount
		{
			get { return matrix.RowCount; }
		}

		public bool HasColumn(string colName)
		{
			int n;
			// Accepts "col" followed by an integer n only when n is below ColCount. For example,
			// with ColCount 5, "col4" is accepted and "col5" is not.
			return colName.StartsWith("col") && int.TryParse(colName.Substring(3), out n) && n < matrix.ColCount;
		}

		public object this[int row, string colName]
		{
			// Shifts both indexes by one for the 1-based matrix. Row 0 with "col2" reads
			// matrix[1,3]. A name without a number after "col" makes int.Parse throw.
			get { return matrix[row + 1, int.Parse(colName.Substring(3)) + 1]; }
		}
	}
}
