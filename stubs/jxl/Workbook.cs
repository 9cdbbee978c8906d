// Stand-in for jxl (Java Excel API for .NET): workbooks read from and written to .xls files through NPOI's HSSF.
using System;
using System.IO;
using NPOI.HSSF.UserModel;

namespace jxl
{
	/// <summary>A workbook read from an .xls file (a report template).</summary>
	public class Workbook
	{
		internal HSSFWorkbook book;

		internal Workbook(HSSFWorkbook book)
		{
			this.book = book;
		}

		public static Workbook getWorkbook(FileInfo file)
		{
			using (FileStream fs = file.OpenRead())
				return new Workbook(new HSSFWorkbook(fs));
		}

		/// <summary>A new writable workbook for file, starting as a copy of template.</summary>
		public static jxl.write.WritableWorkbook createWorkbook(FileInfo file, Workbook template)
		{
			MemoryStream ms = new MemoryStream();
			template.book.Write(ms);
			ms.Position = 0;
			return new jxl.write.WritableWorkbook(file, new HSSFWorkbook(ms));
		}

		public Sheet[] Sheets
		{
			get
			{
				Sheet[] sheets = new Sheet[book.NumberOfSheets];
				for (int i = 0; i < sheets.Length; i++)
					sheets[i] = new jxl.write.biff.WritableSheetImpl(this, book.GetSheetAt(i));
				return sheets;
			}
		}
	}

	/// <summary>Workbook-wide settings.</summary>
	public class WorkbookSettings
	{
		public bool MergedCellCheckingDisabled;
	}
}
