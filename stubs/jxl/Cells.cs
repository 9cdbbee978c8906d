// Stand-in for jxl (Java Excel API for .NET): cells, sheets and row views, over NPOI's HSSF.
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace jxl
{
	public interface Cell
	{
		int Column { get; }
		int Row { get; }
		object Value { get; }
	}

	/// <summary>A cell with no content.</summary>
	public interface Blank : Cell { }

	/// <summary>A cell holding a number.</summary>
	public interface NumberCell : Cell { }

	/// <summary>A cell holding text.</summary>
	public interface LabelCell : Cell { }

	public interface Sheet
	{
		string getName();
		Cell[] getRow(int row);
		Cell getCell(int column, int row);
		int Rows { get; }
	}

	/// <summary>Size of a row or column (row height in twips).</summary>
	public class CellView
	{
		private int dimension;

		public CellView(int dimension)
		{
			this.dimension = dimension;
		}

		public int Dimension
		{
			get { return dimension; }
		}
	}
}

namespace jxl.write
{
	public interface WritableCell : Cell
	{
		new object Value { get; set; }
		/// <summary>Copy of this cell (value, style, row height and merged area) at column, row of sheet.</summary>
		WritableCell copyToWithMerge(WritableSheet sheet, int column, int row);
	}

	public interface WritableSheet : Sheet
	{
		void setName(string name);
		void copyColumnView(WritableSheet sheet);
		CellView getRowView(int row);
		WritableCell getWritableCell(int column, int row);
		void addCell(WritableCell cell);
		void removeRow(int row);
		void addRowPageBreak(int row);
		SheetSettings Settings { get; }
	}
}

namespace jxl.write.biff
{
	/// <summary>A cell at a position of a sheet; its kind follows what the position holds.</summary>
	internal class CellImpl : jxl.write.WritableCell
	{
		protected WritableSheetImpl sheet;
		protected int column, row;

		internal static CellImpl At(WritableSheetImpl sheet, int column, int row)
		{
			ICell c = sheet.Find(column, row);
			CellType type = c == null ? CellType.Blank : c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
			// A date-formatted number, also one from a formula, comes back as NumberImpl and so
			// passes a NumberCell test; jxl reads it as a DateCell, which is no NumberCell.
			// Boolean and error cells come back as a plain CellImpl, not as jxl's BooleanCell or
			// ErrorCell.
			switch (type)
			{
				case CellType.Blank: return new BlankImpl(sheet, column, row);
				case CellType.Numeric: return new NumberImpl(sheet, column, row);
				case CellType.String: return new LabelImpl(sheet, column, row);
				default: return new CellImpl(sheet, column, row);
			}
		}

		internal CellImpl(WritableSheetImpl sheet, int column, int row)
		{
			this.sheet = sheet;
			this.column = column;
			this.row = row;
		}

		internal ISheet Sheet { get { return sheet.sheet; } }
		public int Column { get { return column; } }
		public int Row { get { return row; } }

		public object Value
		{
			get
			{
				ICell c = sheet.Find(column, row);
				if (c == null) return "";
				CellType type = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
				switch (type)
				{
					case CellType.Numeric:
						if (DateUtil.IsCellDateFormatted(c)) return c.DateCellValue;
						return c.NumericCellValue;
					case CellType.String: return c.StringCellValue;
					case CellType.Boolean: return c.BooleanCellValue;
					default: return "";
				}
			}
			set
			{
				ICell c = sheet.Make(column, row);
				if (value == null || value is DBNull) c.SetCellValue("");
				else if (value is string) c.SetCellValue((string)value);
				else if (value is DateTime) c.SetCellValue((DateTime)value);
				else if (value is bool) c.SetCellValue((bool)value);
				else if (value is IConvertible && !(value is char)) c.SetCellValue(Convert.ToDouble(value));
				else c.SetCellValue(value.ToString());
			}
		}

		public jxl.write.WritableCell copyToWithMerge(jxl.write.WritableSheet target, int toColumn, int toRow)
		{
			WritableSheetImpl dest = (WritableSheetImpl)target;
			ICell src = sheet.Find(column, row);
			IRow srcRow = sheet.sheet.GetRow(row);
			ICell c = dest.Make(toColumn, toRow);
			if (srcRow != null)
				dest.sheet.GetRow(toRow).Height = srcRow.Height;
			if (src != null)
			{
				c.CellStyle = src.CellStyle;
				switch (src.CellType)
				{
					case CellType.Numeric: c.SetCellValue(src.NumericCellValue); break;
					case CellType.String: c.SetCellValue(src.StringCellValue); break;
					case CellType.Boolean: c.SetCellValue(src.BooleanCellValue); break;
					case CellType.Formula: c.SetCellFormula(src.CellFormula); break;
					default: c.SetCellType(CellType.Blank); break;
				}
			}
			for (int i = 0; i < sheet.sheet.NumMergedRegions; i++)
			{
				CellRangeAddress r = sheet.sheet.GetMergedRegion(i);
				if (r.FirstRow == row && r.FirstColumn == column)
					dest.Merge(new CellRangeAddress(toRow, toRow + r.LastRow - r.FirstRow, toColumn, toColumn + r.LastColumn - r.FirstColumn));
			}
			return At(dest, toColumn, toRow);
		}
	}

	internal class BlankImpl : CellImpl, jxl.Blank
	{
		internal BlankImpl(WritableSheetImpl s, int c, int r) : base(s, c, r) { }
	}

	internal class NumberImpl : CellImpl, jxl.NumberCell
	{
		internal NumberImpl(WritableSheetImpl s, int c, int r) : base(s, c, r) { }
	}

	internal class LabelImpl : CellImpl, jxl.LabelCell
	{
		internal LabelImpl(WritableSheetImpl s, int c, int r) : base(s, c, r) { }
	}
}
