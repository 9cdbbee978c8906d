/*
 * Draws a grid from a title matrix and a data matrix into four server tables, putting visible key
 * columns in one pair of tables and the other visible columns in the other pair. Cols[c] describes
 * matrix column c+1. SetMatrix supplies the matrices, and DrawTable leaves a table untouched when
 * its matrix is null. Body cells carry row, col and value attributes, and editable columns also
 * carry their edit settings for client script. DrawExcelTable draws everything into one bordered
 * HTML table for export.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Fetch.Common
{
	/// <summary>
	/// TableBuilder 的一列。
	/// </summary>
	public class TableBuilderColumn
	{
		public bool IsKey;
		public bool Visible = true;
		public bool AllowEdit;
		public bool NullAble = true;
		public bool HasDispCol;
		public Type DataType = typeof(string);
		public int DataLen = 10;
		/// <summary>
		/// A DispLen of 0 or less means the width comes from DataLen.
		/// </summary>
		public int DispLen;
		/// <summary>客户端编辑控件的名称（如 EnumSelect），写到格子的 EditControl 属性上。</summary>
		public string EditControl = "";
		public System.Collections.Specialized.NameValueCollection Attributes = new System.Collections.Specialized.NameValueCollection();
	}

	/// <summary>
	/// 由标题矩阵与数据矩阵画出网格：键列（IsKey）画在 TblKeyTitle/TblKey，其余列画在 TblDataTitle/TblData；
	/// 列 i 的 HasDispCol 为 true 时，显示的文字取数据矩阵第 Cols.Length+i+1 列。
	/// 格子带 row/col 属性（数据矩阵的行、列），可编辑的还带 EditControl 等：客户端脚本 TableBuild.js
	/// 把编辑过的值写进页面的数据岛（Matrix 的 XML），再整个交回。
	/// </summary>
	public class TableBuilder
	{
		public TableBuilderColumn[] Cols = new TableBuilderColumn[0];
		public Table TblData;
		public Table TblKey;
		public Table TblDataTitle;
		public Table TblKeyTitle;
		/// <summary>键列的行是否由客户端的数据岛（IE 数据绑定）填出；为 false 时调用者再改动画出的行。这里都在服务器端画出。</summary>
		public bool TblKeyBind = true;
		/// <summary>数据列的行是否由客户端的数据岛填出；同上，这里都在服务器端画出。</summary>
		public bool TblDataBind = true;
		/// <summary>标题中相邻相同的格子是否合并。</summary>
		public bool TitleSpan = true;
		public HtmlTable ExcelTable;

		private Matrix _title;
		private Matrix _data;

		private const int CharWidth = 8;
		private const int RowHeight = 20;

		public void SetMatrix(Matrix title, Matrix data)
		{
			_title = title;
			_data = data;
		}

		private static string Text(object v)
		{
			return v == null || v == DBNull.Value ? "" : v.ToString();
		}

		private int Width(TableBuilderColumn col)
		{
			// Each character is 8 pixels: with DispLen 0 and DataLen 10, a column is 80 pixels
			// wide.
			return (col.DispLen > 0 ? col.DispLen : col.DataLen) * CharWidth;
		}

		/// <summary>键列的总宽（像素）。</summary>
		public int KeyWidth
		{
			get
			{
				int w = 0;
				foreach (TableBuilderColumn c in Cols) if (c.IsKey && c.Visible) w += Width(c);
				return w;
			}
		}

		/// <summary>标题的高度（像素）。</summary>
		public int TitleHeight
		{
			// With no title matrix one row is assumed, which gives 20 pixels.
			get { return (_title == null ? 1 : _title.RowCount) * RowHeight; }
		}

		/// <summary>显示出来的数据列数。</summary>
		public int DataDispColCnt
		{
			get
			{
				int n = 0;
				foreach (TableBuilderColumn c in Cols) if (!c.IsKey && c.Visible) n++;
				return n;
			}
		}

		private string DisplayText(int row, int col)
		{
			// Example with 5 columns: for column index 2 with HasDispCol, the text comes from data
			// column 5+2+1 = 8 when the data has at least 8 columns; otherwise it comes from
			// column 3, the value itself.
			if (Cols[col].HasDispCol && _data.ColCount >= Cols.Length + col + 1)
				return Text(_data[row, Cols.Length + col + 1]);
			return Text(_data[row, col + 1]);
		}

		private void DrawTitle(Table table, bool keys)
		{
			if (table == null || _title == null) return;
			table.Rows.Clear();
			for (int r = 1; r <= _title.RowCount; r++)
			{
				TableRow tr = new TableRow();
				TableCell last = null;
				// The loop stops at whichever is shorter, Cols or the title's columns.
				for (int c = 0; c < Cols.Length && c < _title.ColCount; c++)
				{
					if (Cols[c].IsKey != keys || !Cols[c].Visible) continue;
					string text = Text(_title[r, c + 1]);
					// Each cell is compared with the previous drawn cell's encoded text, so equal
					// neighbours in one title row become one cell. ColumnSpan starts at 0, becomes
					// 2 on the first merge and 3 on the next, and the cell keeps the first
					// column's width.
					if (TitleSpan && last != null && last.Text == HttpUtility.HtmlEncode(text))
					{
						last.ColumnSpan = Math.Max(last.ColumnSpan, 1) + 1;
						continue;
					}
					TableCell td = new TableCell();
					td.Text = HttpUtility.HtmlEncode(text);
					td.Width = Unit.Pixel(Width(Cols[c]));
					tr.Cells.Add(td);
					last = td;
				}
				table.Rows.Add(tr);
			}
		}

		private void DrawBody(Table table, bool keys)
		{
			if (table == null || _data == null) return;
			table.Rows.Clear();
			// 没有数据时画一行隐藏的空行（row 为 0）：客户端插入行（insertRow）照它画出新行
			for (int r = 1; r <= Math.Max(_data.RowCount, 1); r++)
			{
				// blank is true only for the single hidden row drawn when the data has no rows.
				bool blank = r > _data.RowCount;
				TableRow tr = new TableRow();
				if (blank) tr.Style["display"] = "none";
				for (int c = 0; c < Cols.Length && c < _data.ColCount; c++)
				{
					TableBuilderColumn col = Cols[c];
					if (col.IsKey != keys || !col.Visible) continue;
					TableCell td = new TableCell();
					td.Width = Unit.Pixel(Width(col));
					td.Attributes["row"] = blank ? "0" : r.ToString();
					td.Attributes["col"] = (c + 1).ToString();
					// value holds the raw cell text, while the visible text may come from the
					// display column; the blank row gets an empty value and empty text.
					td.Attributes["value"] = blank ? "" : Text(_data[r, c + 1]);
					if (col.AllowEdit)
					{
						td.Attributes["EditControl"] = col.EditControl;
						td.Attributes["DataType"] = col.DataType.Name;
						td.Attributes["DataLen"] = col.DataLen.ToString();
						td.Attributes["NullAble"] = col.NullAble ? "1" : "0";
						// Extra column attributes are copied last, so one with the same name as
						// any attribute set above replaces it.
						foreach (string k in col.Attributes.Keys) td.Attributes[k] = col.Attributes[k];
					}
					td.Text = blank ? "" : HttpUtility.HtmlEncode(DisplayText(r, c));
					tr.Cells.Add(td);
				}
				table.Rows.Add(tr);
			}
		}

		public void DrawTable()
		{
			DrawTitle(TblKeyTitle, true);
			DrawTitle(TblDataTitle, false);
			DrawBody(TblKey, true);
			DrawBody(TblData, false);
		}

		/// <summary>把标题与数据（显示文字）画进 ExcelTable，供导出 Excel。</summary>
		public void DrawExcelTable()
		{
			if (ExcelTable == null) ExcelTable = new HtmlTable();
			ExcelTable.Rows.Clear();
			// Unlike the grid, key and data columns share the same rows here, and title cells are
			// not merged.
			ExcelTable.Border = 1;
			if (_title != null)
				for (int r = 1; r <= _title.RowCount; r++)
				{
					HtmlTableRow tr = new HtmlTableRow();
					for (int c = 0; c < Cols.Length && c < _title.ColCount; c++)
					{
						if (!Cols[c].Visible) continue;
						HtmlTableCell td = new HtmlTableCell("th");
						td.InnerText = Text(_title[r, c + 1]);
						tr.Cells.Add(td);
					}
					ExcelTable.Rows.Add(tr);
				}
			if (_data != null)
				for (int r = 1; r <= _data.RowCount; r++)
				{
					HtmlTableRow tr = new HtmlTableRow();
					for (int c = 0; c < Cols.Length && c < _data.ColCount; c++)
					{
						if (!Cols[c].Visible) continue;
						HtmlTableCell td = new HtmlTableCell();
						// Export cells use the display text rather than the raw value.
						td.InnerText = DisplayText(r, c);
						tr.Cells.Add(td);
					}
					ExcelTable.Rows.Add(tr);
				}
		}
	}
}
