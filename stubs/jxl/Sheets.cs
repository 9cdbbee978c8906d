// Stand-in for jxl (Java Excel API for .NET): writable workbook and sheets over NPOI's HSSF.
using System;
using System.Collections;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace jxl.write
{
	/// <summary>A workbook being written to a file.</summary>
	public class WritableWorkbook
	{
		private FileInfo file;
		internal HSSFWorkbook book;
		/// <summary>
		/// The stub never reads MergedCellCheckingDisabled, so setting it does nothing, unlike jxl,
		/// where it turns off the merged-cell check when the workbook is written.
		/// </summary>
		internal jxl.WorkbookSettings settings = new jxl.WorkbookSettings();

		internal WritableWorkbook(FileInfo file, HSSFWorkbook book)
		{
			this.file = file;
			this.book = book;
		}

		public WritableSheet getSheet(string name)
		{
			ISheet s = book.GetSheet(name);
			return s == null ? null : new jxl.write.biff.WritableSheetImpl(this, s);
		}

		public WritableSheet getSheet(int index)
		{
			return new jxl.write.biff.WritableSheetImpl(this, book.GetSheetAt(index));
		}

		/// <summary>A new empty sheet at position index.</summary>
		public WritableSheet createSheet(string name, int index)
		{
			ISheet s = book.CreateSheet(name);
			// the new sheet is last already; NPOI's SetSheetOrder to the last place leaves its BoundSheet position one short
			if (index < book.NumberOfSheets - 1) book.SetSheetOrder(name, index);
			return new jxl.write.biff.WritableSheetImpl(this, s);
		}

		public void removeSheet(int index)
		{
			if (index >= 0 && index < book.NumberOfSheets)
				book.RemoveSheetAt(index);
		}

		/// <summary>Position of the sheet named name, -1 when there is none.</summary>
		public int getSheetID(string name)
		{
			return book.GetSheetIndex(name);
		}

		public void write()
		{
			using (FileStream fs = new FileStream(file.FullName, FileMode.Create, FileAccess.Write))
				book.Write(fs);
		}

		public void close()
		{
			book.Close();
		}
	}

	/// <summary>Page and view settings of a sheet.</summary>
	public class SheetSettings
	{
		private ISheet sheet;
		/// <summary>
		/// PageStart, PasswordHash, Hidden, the two freezes, ZoomFactor and any change to the print
		/// resolutions stay in these fields and never reach the NPOI sheet, so a written file
		/// ignores them, unlike jxl, which writes them out.
		/// </summary>
		public int PageStart = 1;
		public int HorizontalPrintResolution;
		public int VerticalPrintResolution;
		public string Password = "";
		public int PasswordHash;
		public bool Hidden;
		public int HorizontalFreeze;
		public int VerticalFreeze;

		internal SheetSettings(ISheet sheet)
		{
			this.sheet = sheet;
			HorizontalPrintResolution = sheet.PrintSetup.HResolution;
			VerticalPrintResolution = sheet.PrintSetup.VResolution;
		}

		public bool Orientation { get { return sheet.PrintSetup.Landscape; } set { sheet.PrintSetup.Landscape = value; } }
		public short PaperSize { get { return sheet.PrintSetup.PaperSize; } set { sheet.PrintSetup.PaperSize = value; } }
		public bool FitToPages { get { return sheet.FitToPage; } set { sheet.FitToPage = value; } }
		public short FitWidth { get { return sheet.PrintSetup.FitWidth; } set { sheet.PrintSetup.FitWidth = value; } }
		public short FitHeight { get { return sheet.PrintSetup.FitHeight; } set { sheet.PrintSetup.FitHeight = value; } }
		public double HeaderMargin { get { return sheet.GetMargin(MarginType.HeaderMargin); } set { sheet.SetMargin(MarginType.HeaderMargin, value); } }
		public double FooterMargin { get { return sheet.GetMargin(MarginType.FooterMargin); } set { sheet.SetMargin(MarginType.FooterMargin, value); } }
		public double LeftMargin { get { return sheet.GetMargin(MarginType.LeftMargin); } set { sheet.SetMargin(MarginType.LeftMargin, value); } }
		public double RightMargin { get { return sheet.GetMargin(MarginType.RightMargin); } set { sheet.SetMargin(MarginType.RightMargin, value); } }
		public double TopMargin { get { return sheet.GetMargin(MarginType.TopMargin); } set { sheet.SetMargin(MarginType.TopMargin, value); } }
		public double BottomMargin { get { return sheet.GetMargin(MarginType.BottomMargin); } set { sheet.SetMargin(MarginType.BottomMargin, value); } }
		public short ScaleFactor { get { return sheet.PrintSetup.Scale; } set { sheet.PrintSetup.Scale = value; } }
		public short Copies { get { return sheet.PrintSetup.Copies; } set { sheet.PrintSetup.Copies = value; } }
		/// <summary>
		/// Setting false never unprotects, and the password used is whatever Password holds when
		/// this turns true; in jxl, false clears protection.
		/// </summary>
		public bool Protected { get { return sheet.Protect; } set { if (value && !sheet.Protect) sheet.ProtectSheet(Password); } }
		public int DefaultColumnWidth { get { return sheet.DefaultColumnWidth; } set { sheet.DefaultColumnWidth = value; } }
		public short DefaultRowHeight { get { return sheet.DefaultRowHeight; } set { sheet.DefaultRowHeight = value; } }
		public int ZoomFactor = 100;
		public bool ShowGridLines { get { return sheet.DisplayGridlines; } set { sheet.DisplayGridlines = value; } }
		public bool DisplayZeroValues { get { return sheet.DisplayZeros; } set { sheet.DisplayZeros = value; } }
		public bool HorizontalCentre { get { return sheet.HorizontallyCenter; } set { sheet.HorizontallyCenter = value; } }
		public bool VerticalCentre { get { return sheet.VerticallyCenter; } set { sheet.VerticallyCenter = value; } }
		public string Footer { get { return sheet.Footer.Center; } set { sheet.Footer.Center = value; } }
	}
}

namespace jxl.write.biff
{
	/// <summary>A sheet of a workbook; cells are read and written in place.</summary>
	public class WritableSheetImpl : jxl.write.WritableSheet
	{
		internal ISheet sheet;
		private jxl.write.WritableWorkbook workbook;
		private jxl.write.SheetSettings settings;

		internal WritableSheetImpl(jxl.write.WritableWorkbook workbook, ISheet sheet)
		{
			this.workbook = workbook;
			this.sheet = sheet;
			settings = new jxl.write.SheetSettings(sheet);
		}

		internal WritableSheetImpl(jxl.Workbook workbook, ISheet sheet)
		{
			this.sheet = sheet;
			settings = new jxl.write.SheetSettings(sheet);
		}

		public jxl.WorkbookSettings WorkbookSettings
		{
			get { return workbook == null ? new jxl.WorkbookSettings() : workbook.settings; }
		}

		internal ICell Find(int column, int row)
		{
			IRow r = sheet.GetRow(row);
			return r == null ? null : r.GetCell(column);
		}

		internal ICell Make(int column, int row)
		{
			IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
			return r.GetCell(column) ?? r.CreateCell(column);
		}

		/// <summary>Merges the range unless it overlaps a merged range already there.</summary>
		internal void Merge(CellRangeAddress range)
		{
			for (int i = 0; i < sheet.NumMergedRegions; i++)
			{
				CellRangeAddress r = sheet.GetMergedRegion(i);
				if (r.FirstRow <= range.LastRow && range.FirstRow <= r.LastRow && r.FirstColumn <= range.LastColumn && range.FirstColumn <= r.LastColumn)
					return;
			}
			sheet.AddMergedRegion(range);
		}

		public string getName()
		{
			return sheet.SheetName;
		}

		public void setName(string name)
		{
			sheet.Workbook.SetSheetName(sheet.Workbook.GetSheetIndex(sheet), name);
		}

		public jxl.Cell[] getRow(int row)
		{
			IRow r = sheet.GetRow(row);
			if (r == null || r.LastCellNum <= 0) return new jxl.Cell[0];
			jxl.Cell[] cells = new jxl.Cell[r.LastCellNum];
			for (int c = 0; c < cells.Length; c++)
				cells[c] = CellImpl.At(this, c, row);
			return cells;
		}

		public jxl.Cell getCell(int column, int row)
		{
			return CellImpl.At(this, column, row);
		}

		public jxl.write.WritableCell getWritableCell(int column, int row)
		{
			return CellImpl.At(this, column, row);
		}

		/// <summary>Number of rows (one past the last row used).</summary>
		public int Rows
		{
			get { return sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1; }
		}

		public void copyColumnView(jxl.write.WritableSheet target)
		{
			ISheet dest = ((WritableSheetImpl)target).sheet;
			int last = 0;
			for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
			{
				IRow row = sheet.GetRow(r);
				if (row != null && row.LastCellNum > last) last = row.LastCellNum;
			}
			for (int c = 0; c < last; c++)
			{
				dest.SetColumnWidth(c, sheet.GetColumnWidth(c));
				dest.SetColumnHidden(c, sheet.IsColumnHidden(c));
			}
		}

		public jxl.CellView getRowView(int row)
		{
			IRow r = sheet.GetRow(row);
			return new jxl.CellView(r == null ? sheet.DefaultRowHeight : r.Height);
		}

		/// <summary>The cell was written into the sheet when it was made (copyToWithMerge); nothing is left to add.</summary>
		public void addCell(jxl.write.WritableCell cell)
		{
			// Unlike jxl, where addCell puts the cell in place and replaces any cell already
			// there, this only checks which sheet the cell belongs to.
			if (((CellImpl)cell).Sheet != this.sheet)
				throw new ArgumentException("cell belongs to another sheet");
		}

		public void removeRow(int row)
		{
			IRow r = sheet.GetRow(row);
			if (r != null) sheet.RemoveRow(r);
			if (row < sheet.LastRowNum)
				sheet.ShiftRows(row + 1, sheet.LastRowNum, -1);
		}

		public void addRowPageBreak(int row)
		{
			if (row > 0) sheet.SetRowBreak(row - 1);
		}

		public jxl.write.SheetSettings Settings
		{
			get { return settings; }
		}
	}
}
