/*
 * Fills an Excel template with data to produce a report workbook. The template is opened once and
 * copied into the output file. For each configured sheet, the template sheet is renamed to a
 * temporary name, a fresh sheet with the original ID is created, and template rows are copied into
 * it while mapped cells receive values from ReportData. Drawing starts at the sheet's master area
 * and recurses into child areas once per data row. Page heads, page tails and row page breaks are
 * inserted whenever the summed height of new rows would exceed the sheet's PageSize. Paging fields
 * are reset per sheet by DrawSheet, and only the first Build overload calls BuildInsideData before
 * drawing.
 */
namespace Fetch.Report {
    using jxl;
    using jxl.write;
    using jxl.write.biff;
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using Fetch.Common;
    using Salary.Common.Context;
    using Salary.DataAccess;
    
    
    /// <summary>
    /// Keeps drawing state across many private calls, so one instance works on one template and one
    /// output file at a time; the paging fields below are reset for every sheet.
    /// </summary>
    public class NewReportBuilder {
        
        /// <summary>
        /// Tables named by data source that areas draw rows from; the "系统信息" table's first row also
        /// supplies the $ColumnName substitutions made in CopyRows.
        /// </summary>
        private DataSet ReportData;
        
        private NewReportFrame ReportFrame;
        
        /// <summary>
        /// Template workbook read in the constructor; each Build writes a new workbook created as a
        /// copy of it.
        /// </summary>
        private Workbook ReportFormat;
        
        /// <summary>
        /// First OutsideDatas row; each of its child OutsideData rows names a provider type that
        /// BuildOutData calls.
        /// </summary>
        private NewReportFrame.OutsideDatasRow OutsideDatas;
        
        /// <summary>
        /// First DataBindings row; its child bindings describe how the inside tables are derived
        /// from the outside data.
        /// </summary>
        private NewReportFrame.DataBindingsRow DataBindings;
        
        /// <summary>
        /// Extra DataTable.Select expression ANDed into child-area filters by GetAreaData; an empty
        /// string means no extra filter.
        /// </summary>
        private string reportFilter = "";
        
        /// <summary>
        /// Columns the report filter refers to; the filter is applied to a table only when that
        /// table has every one of them.
        /// </summary>
        private string[] reportFilterFields = new string[0];
        
        private WritableWorkbook reportfile;
        
        internal string DataProviderDefinesFile;
        
        private NewReportFrame.SheetRow currentSheet;
        
        /// <summary>
        /// Template copy renamed to the temporary name; rows, row heights, column views and print
        /// settings are read from it.
        /// </summary>
        private WritableSheet srcsheet;
        
        /// <summary>
        /// Sheet being written; it carries the original SheetID and takes the template sheet's
        /// position.
        /// </summary>
        private WritableSheet dessheet;
        
        /// <summary>
        /// Destination row indices already copied (key and value are the same index). Being sorted,
        /// the last entry is the highest row, which MaxRow reads; CopyRows uses it to skip rows
        /// already written, so overlapping copies do not overwrite.
        /// </summary>
        private SortedList CopyedRows = new SortedList();
        
        /// <summary>
        /// Destination row where the current page begins; fixed-position areas add it to their
        /// configured FirstRow.
        /// </summary>
        private int firstRowOfPage = 0;
        
        /// <summary>
        /// Row indices where a new page starts; they are added as row page breaks only after the
        /// whole sheet is drawn.
        /// </summary>
        private ArrayList pageBreaks = new ArrayList();
        
        /// <summary>
        /// Summed height of the rows copied since the page began, compared with the sheet's
        /// PageSize in CopyRows.
        /// </summary>
        private int currentPageSize = 0;
        
        private bool needPageHead = true;
        
        /// <summary>
        /// Height of the sheet-level page tail, computed once per sheet and always reserved when
        /// deciding whether a row still fits on the page.
        /// </summary>
        private int pageTailHeight = 0;
        
        /// <summary>
        /// Data rows drawn on the current page, listed per data source name; a new table is created
        /// on every page so that page tails can aggregate only that page's rows.
        /// </summary>
        private Hashtable htPageDatas = new Hashtable(10);
        
        /// <summary>
        /// Stack of master data rows whose child areas are currently being drawn; AutoPageBreak
        /// reads it to redraw master items at the top of a new page.
        /// </summary>
        private ArrayList areadatas = new ArrayList();
        
        /// <summary>
        /// Written cells containing the {总页数} placeholder; ClearPage fills them once the page count
        /// is known.
        /// </summary>
        private ArrayList alPageCells = new ArrayList();
        
        private int currentPage = 1;
        
        /// <summary>
        /// Holds "Head" for an area while its head rows are being copied, so CopyRows can tell that
        /// a page break happened during a head.
        /// </summary>
        private Hashtable htAreaState = new Hashtable();
        
        /// <summary>
        /// Reads the template at once and takes the first OutsideDatas and DataBindings rows, so
        /// the configuration needs at least one of each; ReportData starts empty.
        /// </summary>
        public NewReportBuilder(NewReportFrame Reportframe, string ExcelFile, string dataProviderDefinesFile) {
            this.DataProviderDefinesFile = dataProviderDefinesFile;
            this.ReportFrame = Reportframe;
            this.ReportFormat = Workbook.getWorkbook(new FileInfo(ExcelFile));
            this.OutsideDatas = this.ReportFrame.OutsideDatas[0];
            this.DataBindings = this.ReportFrame.DataBindings[0];
            this.ReportData = new DataSet();
        }
        
        /// <summary>
        /// Returns the first Report row of the configuration, or null when there is none.
        /// </summary>
        public NewReportFrame.ReportRow GetReport() {
            foreach (NewReportFrame.ReportRow report in this.ReportFrame.Report) {
                return report;
            }
            return null;
        }
        
        /// <summary>
        /// Builds the inside data for this run, then draws every configured sheet; the file is
        /// written only if at least one sheet drew something.
        /// </summary>
        public bool Build(Context context, RuntimeInfo info, string ReportFile) {
            this.BuildInsideData(context, info);
            if (((this.ReportData == null) 
                        || ((this.ReportFrame == null) || (this.ReportFormat == null)))) {
                return false;
            }
            // The output is created as a copy of the template, so every template sheet starts out
            // in it.
            FileInfo file = new FileInfo(ReportFile);
            this.reportfile = Workbook.createWorkbook(file, this.ReportFormat);
            int sheetIndex = 0;
            bool anyDrawn = false;
            bool drawn;
            foreach (NewReportFrame.SheetRow sr in this.ReportFrame.Sheet) {
                // Sheets are numbered from 1 and the number is used as the insertion index of each
                // new sheet.
                sheetIndex = (sheetIndex + 1);
                drawn = this.DrawSheet(context, sr, sheetIndex);
                // Removing the renamed template sheet after each sheet matters: the next DrawSheet
                // gives another sheet the same temporary name, and getSheetID would otherwise find
                // two of them.
                this.reportfile.removeSheet(this.reportfile.getSheetID("brinelor-tmpsheet"));
                // A sheet counts as drawn unless its master area has a data source that returned
                // no rows.
                if (drawn) {
                    anyDrawn = drawn;
                }
            }
            if (anyDrawn) {
                this.reportfile.write();
                this.reportfile.close();
                return true;
            }
            else {
                // Nothing is written when no sheet drew; the closed file is left in place here,
                // unlike in the filter overload.
                this.reportfile.close();
                return false;
            }
        }
        
        /// <summary>
        /// Draws with a report filter applied to child areas. It does not fill ReportData itself,
        /// so it draws from whatever BuildInsideData has already put there, and it deletes the
        /// output file when no sheet drew.
        /// </summary>
        public bool Build(Context context, string filter, string[] fields, string ReportFile) {
            this.reportFilter = filter;
            this.reportFilterFields = fields;
            if (((this.ReportData == null) 
                        || ((this.ReportFrame == null) || (this.ReportFormat == null)))) {
                return false;
            }
            FileInfo file = new FileInfo(ReportFile);
            this.reportfile = Workbook.createWorkbook(file, this.ReportFormat);
            int sheetIndex = 0;
            bool anyDrawn = false;
            bool drawn;
            foreach (NewReportFrame.SheetRow sr in this.ReportFrame.Sheet) {
                sheetIndex = (sheetIndex + 1);
                drawn = this.DrawSheet(context, sr, sheetIndex);
                if (drawn) {
                    anyDrawn = drawn;
                }
                // Frees the temporary sheet name for the next sheet, as in the other overload.
                this.reportfile.removeSheet(this.reportfile.getSheetID("brinelor-tmpsheet"));
            }
            if (anyDrawn) {
                this.reportfile.write();
                this.reportfile.close();
                return true;
            }
            else {
                this.reportfile.close();
                file.Delete();
                return false;
            }
        }
        
        /// <summary>
        /// Starts a page. When nothing has been copied yet (start of a sheet) it only resets the
        /// counters to page 1 and returns false. Otherwise it advances the page number and moves
        /// firstRowOfPage to one below the highest copied row; for example, with rows 0 to 24
        /// copied the new page starts at row 25. A break is recorded only the first time that row
        /// is seen, and the return value tells whether one was added.
        /// </summary>
        private bool NewPage() {
            if ((CopyedRows.Count == 0)) {
                this.currentPage = 1;
                this.htPageDatas = new Hashtable(10);
                this.currentPageSize = 0;
                this.needPageHead = true;
                return false;
            }
            this.currentPage = (this.currentPage + 1);
            this.htPageDatas = new Hashtable(10);
            this.currentPageSize = 0;
            this.firstRowOfPage = (((int)(this.CopyedRows.GetByIndex((CopyedRows.Count - 1))))
                        + 1);
            if ((pageBreaks.Contains(this.firstRowOfPage) == false)) {
                pageBreaks.Add(this.firstRowOfPage);
                this.needPageHead = true;
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Next free destination row: one past the highest copied row, or 0 before anything is
        /// copied.
        /// </summary>
        private int MaxRow {
            get {
                if ((this.CopyedRows.Count == 0)) {
                    return 0;
                }
                return (((int)(this.CopyedRows.GetByIndex((this.CopyedRows.Count - 1)))) + 1);
            }
        }
        
        /// <summary>
        /// Draws one sheet and returns whether its master area drew. The order matters: the source
        /// sheet must be renamed before a sheet with the same ID is created, and srcsheet and
        /// currentSheet must be set before GetPageTailHeight reads row heights.
        /// </summary>
        private bool DrawSheet(Context context, NewReportFrame.SheetRow sheet, int sheetCnt) {
            this.currentSheet = sheet;
            this.srcsheet = this.reportfile.getSheet(sheet.SheetID);
            this.srcsheet.setName("brinelor-tmpsheet");
            this.reportfile.createSheet(sheet.SheetID, sheetCnt);
            this.dessheet = this.reportfile.getSheet(sheet.SheetID);
            // Merged-cell checking is switched off through the workbook settings, reached by
            // casting to the implementation class.
            WorkbookSettings settings = ((WritableSheetImpl)(dessheet)).WorkbookSettings;
            settings.MergedCellCheckingDisabled = true;
            // Column widths come from the template, since only rows are copied later.
            this.srcsheet.copyColumnView(this.dessheet);
            this.SetSheetSettings(this.dessheet, this.srcsheet);
            NewReportFrame.AreaRow masterArea = this.GetAreaBySheet(sheet);
            this.CopyedRows = new SortedList();
            this.firstRowOfPage = 0;
            this.pageTailHeight = this.GetPageTailHeight(null);
            this.pageBreaks = new ArrayList();
            // CopyedRows was just cleared, so this call only resets the page counter, the page
            // data and the head flag.
            this.NewPage();
            if (this.needPageHead) {
                this.DrawPageHead(context, null);
            }
            bool drawn = this.DrawArea(context, masterArea, null, 0);
            // Breaks collected while drawing are applied together at the end.
            foreach (int pageBreak in this.pageBreaks) {
                this.dessheet.addRowPageBreak(pageBreak);
            }
            // By now currentPage holds the sheet's last page number, which ClearPage writes into
            // the {总页数} placeholders.
            this.ClearPage();
            return drawn;
        }
        
        /// <summary>
        /// Draws the sheet's page head area at the top of the page. The flag is cleared first so
        /// that the DrawArea call below does not try to draw the head again.
        /// </summary>
        private void DrawPageHead(Context context, NewReportFrame.AreaRow area) {
            this.needPageHead = false;
            if (((this.currentSheet.IsPageHeadAreaNull() == true) || (this.currentSheet.PageHeadArea == ""))) {
                return;
            }
            NewReportFrame.AreaRow headArea = this.GetAreaByName(this.currentSheet, this.currentSheet.PageHeadArea);
            this.DrawArea(context, headArea, null, 0);
            // When the head is drawn on behalf of an area, that area's last row (and its masters')
            // moves below the head. For example, firstRowOfPage 40, head FirstRow 0 and SizeRow 3
            // give row 43.
            if ((area != null)) {
                this.AddTailRow(area, (this.firstRowOfPage + (headArea.SizeRow + headArea.FirstRow)));
            }
        }
        
        /// <summary>
        /// Draws the sheet's page tail at the next free row. FirstRow is stored relative to the
        /// page because fixed areas add firstRowOfPage back: MaxRow 58 with the page starting at 40
        /// gives FirstRow 18, drawn at row 58.
        /// </summary>
        private void DrawPageTail(Context context) {
            if ((this.currentSheet.IsPageTailAreaNull() || (this.currentSheet.PageTailArea == ""))) {
                return;
            }
            NewReportFrame.AreaRow tailArea = this.GetAreaByName(this.currentSheet, this.currentSheet.PageTailArea);
            tailArea.FirstRow = (this.MaxRow - this.firstRowOfPage);
            // When the tail has a data source, it is drawn from data rebuilt from this page's rows
            // only, such as page subtotals.
            DataTable pageData = this.BuildPageInsideData(context, null);
            if ((pageData == null)) {
                this.DrawArea(context, tailArea, null, 0);
            }
            else {
                this.DrawArea(context, tailArea, 0, null, pageData.Select(""));
            }
        }
        
        /// <summary>
        /// Draws the page tail of the area, then of each master up the chain through recursion, so
        /// the innermost tail comes first; each drawn tail moves its area's last row below it.
        /// </summary>
        private void DrawAreaPageTail(Context context, NewReportFrame.AreaRow area) {
            if (((area.IsPageTailAreaNull() == false) 
                        && (area.PageTailArea != ""))) {
                NewReportFrame.AreaRow tailArea = this.GetAreaByName(this.currentSheet, area.PageTailArea);
                tailArea.FirstRow = (this.MaxRow - this.firstRowOfPage);
                DataTable pageData = this.BuildPageInsideData(context, tailArea);
                if ((pageData == null)) {
                    this.DrawArea(context, tailArea, null, 0);
                }
                else {
                    this.DrawArea(context, tailArea, 0, null, pageData.Select(""));
                }
                this.AddTailRow(area, this.MaxRow);
            }
            if (((area.IsMasterAreaNull() == false) 
                        && (area.MasterArea != ""))) {
                this.DrawAreaPageTail(context, this.GetAreaByName(this.currentSheet, area.MasterArea));
            }
        }
        
        /// <summary>
        /// Height reserved for page tails. With a null area it is the sheet tail alone. Otherwise
        /// it adds the area's own tail to those of all its masters, recursively. Heights are row
        /// dimensions integer-divided by 15, the unit PageSize is compared in; tail rows of
        /// dimension 300 and 450 give 20 + 30 = 50.
        /// </summary>
        private int GetPageTailHeight(NewReportFrame.AreaRow area) {
            NewReportFrame.AreaRow sheetTailArea;
            int sheetTailHeight;
            int sheetTailRow;
            CellView sheetTailRowView;
            if ((area == null)) {
                if ((this.currentSheet.IsPageTailAreaNull()
                            || (this.currentSheet.PageTailArea == ""))) {
                    return 0;
                }
                sheetTailArea = this.GetAreaByName(this.currentSheet, this.currentSheet.PageTailArea);
                sheetTailHeight = 0;
                // The tail's rows are the ones it copies as its head, HeadSrcRowFrom to
                // HeadSrcRowTo inclusive.
                for (sheetTailRow = sheetTailArea.HeadSrcRowFrom; (sheetTailRow <= sheetTailArea.HeadSrcRowTo); sheetTailRow = (sheetTailRow + 1)) {
                    sheetTailRowView = this.srcsheet.getRowView(sheetTailRow);
                    sheetTailHeight = (sheetTailHeight + (sheetTailRowView.Dimension / 15));
                }
                return sheetTailHeight;
            }
            int height = 0;
            NewReportFrame.AreaRow tailArea;
            int tailRow;
            CellView tailRowView;
            if (((area.IsPageTailAreaNull() == false) 
                        && (area.PageTailArea != ""))) {
                tailArea = this.GetAreaByName(this.currentSheet, area.PageTailArea);
                for (tailRow = tailArea.HeadSrcRowFrom; (tailRow <= tailArea.HeadSrcRowTo); tailRow = (tailRow + 1)) {
                    tailRowView = this.srcsheet.getRowView(tailRow);
                    height = (height + (tailRowView.Dimension / 15));
                }
            }
            if (((area.IsMasterAreaNull() == true) 
                        || (area.MasterArea == ""))) {
                return height;
            }
            NewReportFrame.AreaRow masterArea = this.GetAreaByName(this.currentSheet, area.MasterArea);
            return (height + this.GetPageTailHeight(masterArea));
        }
        
        /// <summary>
        /// Fetches the area's rows (filtered by the parent row for child areas) and draws them.
        /// Returns false and draws nothing, not even the head or tail, when a data-bound area gets
        /// no rows. An area without a data source is drawn once with no data.
        /// </summary>
        private bool DrawArea(Context context, NewReportFrame.AreaRow area, DataRow ParentAreaDataRow, int parentCol) {
            if ((area.IsDataSourceNull() == false)) {
                DataRow[] rows = this.GetAreaData(area, ParentAreaDataRow);
                if (((rows == null) 
                            || (rows.Length == 0))) {
                    return false;
                }
                this.DrawArea(context, area, parentCol, ParentAreaDataRow, rows);
            }
            else {
                this.DrawArea(context, area, parentCol, ParentAreaDataRow, null);
            }
            return true;
        }
        
        /// <summary>
        /// Draws the head, then one item per data row, with the child areas of each item drawn
        /// right after it, then the page tails (for leaf areas) and the tail. Page heads are drawn
        /// whenever a break has requested one.
        /// </summary>
        private void DrawArea(Context context, NewReportFrame.AreaRow area, int parentCol, DataRow ParentAreaDataRow, DataRow[] datas) {
            if (this.needPageHead) {
                this.DrawPageHead(context, area);
            }
            this.htAreaState[area.AreaID] = "Head";
            this.DrawAreaHead(context, area);
            this.htAreaState[area.AreaID] = null;
            if ((area.IsDataSourceNull() == false)) {
                int itemIndex = 0;
                // Data-bound areas always arrive here with a non-null array from the overload
                // above.
                for (int dataIndex = 0; (dataIndex < datas.Length); dataIndex = (dataIndex + 1)) {
                    if (this.needPageHead) {
                        this.DrawPageHead(context, area);
                    }
                    int row;
                    int col;
                    NewReportFrame.AreaItemLocationRow location = null;
                    this.GetAreaItemLocation(area, itemIndex, parentCol, out location,
                        out row, out col);
                    DataRow[] mapRows = location.GetMapRows();
                    if ((mapRows.Length == 0)) {
                        mapRows = area.GetAreaMapRows();
                    }
                    int newRow;
                    // Item mode copies the location's template rows for every item. If the copy
                    // forced a page break, the item moves to the row AutoPageBreak left, and
                    // itemIndex becomes -1 so that item positions restart after the increment
                    // below.
                    if (((area.FillMode == "item") 
                                && this.CopyRows(context, area, row, location.SrcRowFrom, location.SrcRowTo, out newRow))) {
                        row = newRow;
                        itemIndex = -1;
                    }
                    ArrayList pageData = new ArrayList();
                    // Each drawn row is remembered under its data source so that page tails can be
                    // built from this page's data.
                    if ((this.htPageDatas.Contains(area.DataSource) == false)) {
                        pageData = new ArrayList();
                        this.htPageDatas[area.DataSource] = pageData;
                    }
                    else {
                        pageData = ((ArrayList)(this.htPageDatas[area.DataSource]));
                    }
                    pageData.Add(datas[dataIndex]);
                    this.DrawAreaItem(area, datas[dataIndex], row, col, location, dataIndex, itemIndex);
                    // The area's last row (and its masters', if lower) moves to below this item's
                    // line.
                    this.AddTailRow(area, (row + area.LineHeight));
                    NewReportFrame.AreaRow[] childAreas = this.GetAreasByMaster(this.currentSheet, area.AreaID);
                    if ((childAreas.Length > 0)) {
                        // The current row is pushed while its children draw, so a page break
                        // inside them can redraw this master item; it is popped afterwards.
                        this.areadatas.Add(datas[dataIndex]);
                    }
                    for (int childIndex = 0; (childIndex < childAreas.Length); childIndex = (childIndex + 1)) {
                        this.DrawArea(context, childAreas[childIndex], datas[dataIndex], col);
                    }
                    if ((childAreas.Length > 0)) {
                        this.areadatas.RemoveAt((this.areadatas.Count - 1));
                    }
                    itemIndex = (itemIndex + 1);
                    // PageBreak 1 puts every item on its own page: the tails are closed, page
                    // placeholders are optionally resolved, a new page begins and the area
                    // continues from its first row.
                    if ((area.PageBreak == 1)) {
                        this.DrawAreaPageTail(context, area);
                        this.DrawPageTail(context);
                        if (area.ClearPage) {
                            this.ClearPage();
                        }
                        this.NewPage();
                        this.AddTailRow(area, this.firstRowOfPage);
                    }
                }
            }
            // Only areas that are no area's master draw the page-tail chain here; a master's tail
            // is drawn through its innermost child by the upward walk in DrawAreaPageTail.
            if ((this.ReportFrame.Area.Select(("MasterArea = \'" + (area.AreaID + "\'"))).Length == 0)) {
                this.DrawAreaPageTail(context, area);
            }
            this.DrawAreaTail(context, area);
        }
        
        /// <summary>
        /// Writes the current page number into every collected {总页数} cell, then sets the counter to
        /// 0. Because of this, the next NewPage call counts from 1 again, so page numbering
        /// restarts after each cleared page group.
        /// </summary>
        private void ClearPage() {
            for (int i = 0; (i < this.alPageCells.Count); i = (i + 1)) {
                jxl.write.WritableCell cell = ((jxl.write.WritableCell)(this.alPageCells[i]));
                string text = cell.Value.ToString();
                text = text.Replace("{总页数}", this.currentPage.ToString());
                cell.Value = text;
            }
            this.alPageCells.Clear();
            this.currentPage = 0;
        }
        
        /// <summary>
        /// Copies the area's head rows and moves its last row below them. Item mode draws a head
        /// only when head rows exist; area mode requires them; other fill modes draw no head. A
        /// float head starts at its master's last row, and a fixed one at FirstRow on the current
        /// page.
        /// </summary>
        private void DrawAreaHead(Context context, NewReportFrame.AreaRow area) {
            if (((area.FillMode == "item") 
                        && (area.HeadSrcRowFrom >= 0))) {
                if ((area.PositionMode == "float")) {
                    int beginRow = this.GetMasterAreaLastRow(area);
                    // The float start is stored in FirstRow so that later item positions in area
                    // mode are measured from it.
                    area.FirstRow = beginRow;
                    int newRow;
                    this.CopyRows(context, area, beginRow, area.HeadSrcRowFrom, area.HeadSrcRowTo, out newRow);
                    // The last row is the larger of the row CopyRows returned and start plus head
                    // height; for a start of 10 and head rows 2 to 4 that is 13, unless a page
                    // break moved the start further down.
                    if ((newRow > ((beginRow + area.HeadSrcRowTo) 
                                - area.HeadSrcRowFrom + 1))) {
                        this.AddTailRow(area, newRow);
                    }
                    else {
                        this.AddTailRow(area, ((beginRow + area.HeadSrcRowTo) 
                                        - area.HeadSrcRowFrom + 1));
                    }
                }
                else {
                    int newRow;
                    this.CopyRows(context, area, (area.FirstRow + this.firstRowOfPage), area.HeadSrcRowFrom, area.HeadSrcRowTo, out newRow);
                    if ((newRow > ((area.FirstRow + this.firstRowOfPage) 
                                + (area.HeadSrcRowTo - area.HeadSrcRowFrom + 1)))) {
                        this.AddTailRow(area, newRow);
                    }
                    else {
                        this.AddTailRow(area, ((area.FirstRow + this.firstRowOfPage) 
                                        + (area.HeadSrcRowTo - area.HeadSrcRowFrom + 1)));
                    }
                }
            }
            if ((area.FillMode == "area")) {
                if ((area.HeadSrcRowFrom < 0)) {
                    // Area fill mode positions items from the head, so a missing head is a
                    // configuration error.
                    throw new System.Exception("配置文件错误，区域的覆盖模式为\'域\'时必须有HeadSrcRowFrom");
                }
                int floatBeginRow;
                int floatNewRow;
                if ((area.PositionMode == "float")) {
                    floatBeginRow = this.GetMasterAreaLastRow(area);
                    area.FirstRow = floatBeginRow;
                    this.CopyRows(context, area, floatBeginRow, area.HeadSrcRowFrom, area.HeadSrcRowTo, out floatNewRow);
                    if ((floatNewRow > ((floatBeginRow + area.HeadSrcRowTo) 
                                - area.HeadSrcRowFrom + 1))) {
                        this.AddTailRow(area, floatNewRow);
                        return;
                    }
                    else {
                        this.AddTailRow(area, ((floatBeginRow + area.HeadSrcRowTo) 
                                        - area.HeadSrcRowFrom + 1));
                        return;
                    }
                }
                int fixedNewRow;
                this.CopyRows(context, area, (area.FirstRow + this.firstRowOfPage), area.HeadSrcRowFrom, area.HeadSrcRowTo, out fixedNewRow);
                if ((fixedNewRow > ((area.FirstRow + this.firstRowOfPage) 
                            + (area.HeadSrcRowTo - area.HeadSrcRowFrom + 1)))) {
                    this.AddTailRow(area, fixedNewRow);
                    return;
                }
                else {
                    this.AddTailRow(area, ((area.FirstRow + this.firstRowOfPage) 
                                    + (area.HeadSrcRowTo - area.HeadSrcRowFrom + 1)));
                }
            }
        }
        
        /// <summary>
        /// Copies the tail rows starting at the area's current last row, for every fill mode except
        /// "none", and moves the last row below them (or further, if a page break moved the copy).
        /// </summary>
        private void DrawAreaTail(Context context, NewReportFrame.AreaRow area) {
            if (((area.FillMode != "none") 
                        && (area.TailSrcRowFrom >= 0))) {
                int newRow;
                this.CopyRows(context, area, area.RuntimeLastRow, area.TailSrcRowFrom, area.TailSrcRowTo, out newRow);
                if ((newRow > ((area.RuntimeLastRow + area.TailSrcRowTo) 
                            - area.TailSrcRowFrom + 1))) {
                    this.AddTailRow(area, newRow);
                    return;
                }
                else {
                    this.AddTailRow(area, ((area.RuntimeLastRow + area.TailSrcRowTo) 
                                    - area.TailSrcRowFrom + 1));
                    return;
                }
            }
        }
        
        /// <summary>
        /// Breaks the page in the middle of an area. It draws the area's tails and the sheet tail,
        /// starts a page, draws the page head, optionally redraws master items, then redraws the
        /// area head.
        /// </summary>
        private void AutoPageBreak(Context context, NewReportFrame.AreaRow area) {
            this.DrawAreaPageTail(context, area);
            this.DrawPageTail(context);
            this.NewPage();
            this.AddTailRow(area, this.firstRowOfPage);
            if (this.needPageHead) {
                this.DrawPageHead(context, area);
            }
            NewReportFrame.AreaRow master = area;
            // Masters are collected only while the area itself and each master found carry
            // DrawMasterOnNewPage; the first one without it stops the walk. dataIndex ends at the
            // stack position of the outermost collected master.
            int dataIndex = this.areadatas.Count;
            ArrayList masters = new ArrayList();
            while (((master.DrawMasterOnNewPage == true)
                        && ((master.IsMasterAreaNull() == false) && (master.MasterArea != "")))) {
                master = this.GetAreaByName(this.currentSheet, master.MasterArea);
                masters.Add(master);
                dataIndex = (dataIndex - 1);
            }
            // Masters are redrawn outermost first. With areadatas holding [orderRow, lineRow] and
            // two collected masters, dataIndex starts at 0, so the outer master gets orderRow and
            // the inner one gets lineRow.
            for (int i = (masters.Count - 1); (0 <= i); i = (i - 1)) {
                master = ((NewReportFrame.AreaRow)(masters[i]));
                DataRow masterData = ((DataRow)(this.areadatas[dataIndex]));
                dataIndex = (dataIndex + 1);
                NewReportFrame.AreaItemLocationRow location;
                int col;
                int row;
                this.GetAreaItemLocation(master, 0, 0, out location, out row, out col);
                DataRow[] mapRows = location.GetMapRows();
                if ((mapRows.Length == 0)) {
                    mapRows = master.GetAreaMapRows();
                }
                int newRow;
                if (((master.FillMode == "item") 
                            && this.CopyRows(context, master, row, location.SrcRowFrom, location.SrcRowTo, out newRow))) {
                    row = newRow;
                }
                this.DrawAreaItem(master, masterData, row, col, location, dataIndex, 0);
                // The broken area's last row follows each redrawn master, so its head lands below
                // them.
                this.AddTailRow(area, (row + master.LineHeight));
            }
            this.DrawAreaHead(context, area);
        }
        
        /// <summary>
        /// Row where a float area starts. It is its master's last row, or the area's page-relative
        /// FirstRow if the master has drawn nothing yet. An area with no master starts at the next
        /// free row.
        /// </summary>
        private int GetMasterAreaLastRow(NewReportFrame.AreaRow area) {
            int lastRow = 0;
            if (((area.IsMasterAreaNull() == false) 
                        && (area.MasterArea != ""))) {
                NewReportFrame.AreaRow master = this.GetAreaByName(this.currentSheet, area.MasterArea);
                if ((master.IsRuntimeLastRowNull() == true)) {
                    lastRow = (area.FirstRow + this.firstRowOfPage);
                }
                else {
                    lastRow = master.RuntimeLastRow;
                }
            }
            else {
                lastRow = this.MaxRow;
            }
            return lastRow;
        }
        
        /// <summary>
        /// Sets the area's last row as given, even if that is higher up the sheet, then raises
        /// every master up the chain to at least that row without ever lowering one. For example,
        /// setting an area to 30 lifts a master at 25 to 30 but leaves a grandmaster at 40
        /// unchanged.
        /// </summary>
        private void AddTailRow(NewReportFrame.AreaRow area, int row) {
            area.RuntimeLastRow = row;
            NewReportFrame.AreaRow master = area;
            while (true) {
                if ((master.IsMasterAreaNull() == true)) {
                    return;
                }
                if ((master.MasterArea == "")) {
                    return;
                }
                master = this.GetAreaByName(this.currentSheet, master.MasterArea);
                if ((master.IsRuntimeLastRowNull() == true)) {
                    master.RuntimeLastRow = 0;
                }
                if ((master.RuntimeLastRow < row)) {
                    master.RuntimeLastRow = row;
                }
            }
        }
        
        /// <summary>
        /// Finds the location and sheet cell of an area's item. Without locations it throws. With
        /// one location every item stacks in it. With several, items are spread over them either in
        /// consecutive blocks or round-robin, and the line inside a location becomes a row offset
        /// of LineHeight per line.
        /// </summary>
        private void GetAreaItemLocation(NewReportFrame.AreaRow area, int index, int parentCol, out NewReportFrame.AreaItemLocationRow location, out int row, out int col) {
            row = 0;
            col = 0;
            int locationCount = area.GetAreaItemLocationRows().Length;
            if ((locationCount == 0)) {
                throw new System.Exception((("报表配置文件错误，区域：" + area.AreaID) 
                                + "项定位信息缺失"));
            }
            int lineIndex = 0;
            if ((locationCount == 1)) {
                location = area.GetAreaItemLocationRows()[0];
                lineIndex = index;
            }
            else {
                lineIndex = -1;
                location = null;
                if (((area.PositionMode == "fix") 
                            && (area.IsDataModeNull() == false))) {
                    if (((area.IsItemLocationModeNull() == true) 
                                || ((area.ItemLocationMode == "") 
                                || (area.ItemLocationMode == "NMode")))) {
                        string[] modeParts = area.DataMode.Split(" ".ToCharArray());
                        if (PowerTools.IsInteger(modeParts[1])) {
                            int count = int.Parse(modeParts[1]);
                            int perLocation = (count / locationCount);
                            int locationIndex = (index / perLocation);
                            location = area.GetAreaItemLocationRows()[locationIndex];
                            lineIndex = (index - (locationIndex * perLocation));
                        }
                    }
                }
                if ((lineIndex == -1)) {
                    location = area.GetAreaItemLocationRows()[(index - ((index / locationCount) * locationCount))];
                    lineIndex = (index / locationCount);
                }
            }
            int lineOffset = 0;
            // Line offsets apply only when items do not each get their own page.
            if (((area.PageBreak == 0) 
                        && (area.IsLineHeightNull() == false))) {
                lineOffset = (lineIndex * area.LineHeight);
            }
            int top = (location.PaddingTop + lineOffset);
            int left = location.PaddingLeft;
            col = (area.FirstCol + left);
            if ((area.PositionMode == "float")) {
                if ((area.FillMode == "area")) {
                    row = (area.FirstRow + top);
                }
                else {
                    // For float items, the first location of a line starts at the master's last
                    // row; the others go one LineHeight higher, back onto the line that the first
                    // item has just added.
                    if (((index - ((index / locationCount) * locationCount)) == 0)) {
                        row = this.GetMasterAreaLastRow(area);
                    }
                    else {
                        row = (this.GetMasterAreaLastRow(area) - area.LineHeight);
                    }
                }
            }
            else {
                // Relative items are placed on the master's last line plus the padding, and
                // shifted right by the master item's column.
                if (((area.PositionMode == "relative") 
                            && ((area.IsMasterAreaNull() == false) 
                            && (area.MasterArea != "")))) {
                    NewReportFrame.AreaRow master = this.GetAreaByName(this.currentSheet, area.MasterArea);
                    row = ((this.GetMasterAreaLastRow(area) - master.LineHeight) 
                                + top);
                    col = ((area.FirstCol + left) + parentCol);
                }
                else {
                    // The first item of a fixed, non-area-mode area with head rows sits below the
                    // head: firstRowOfPage 0, FirstRow 5 and head rows 2 to 3 give row 8 plus the
                    // padding.
                    if ((((area.FillMode != "area") 
                                && ((0 <= area.HeadSrcRowFrom) 
                                && (area.HeadSrcRowFrom <= area.HeadSrcRowTo))) 
                                && (index == 0))) {
                        row = ((((this.firstRowOfPage + area.FirstRow) 
                                        + (area.HeadSrcRowTo - area.HeadSrcRowFrom)) 
                                        + 1) 
                                        + top);
                    }
                    else {
                        row = ((this.firstRowOfPage + area.FirstRow) 
                                    + top);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes one data row into the cells named by the map rows (the location's own maps, or
        /// the area's when it has none). Each template cell must already exist so that its type
        /// decides the outcome: text cells receive formatted text, and number cells receive numeric
        /// strings parsed to decimal.
        /// </summary>
        private void DrawAreaItem(NewReportFrame.AreaRow area, DataRow data, int row, int col, NewReportFrame.AreaItemLocationRow location, int rowIndex, int pageRowIndex) {
            DataRow[] mapRows = location.GetMapRows();
            if ((mapRows.Length == 0)) {
                mapRows = area.GetAreaMapRows();
            }
            foreach (DataRow map in mapRows) {
                string colID = ((string)(map["ColID"]));
                string format = "";
                if ((map.IsNull("Format") == false)) {
                    format = ((string)(map["Format"]));
                }
                int colOffset = 0;
                if ((map.IsNull("ColOffset") == false)) {
                    colOffset = ((int)(map["ColOffset"]));
                }
                int rowOffset = 0;
                if ((map.IsNull("RowOffset") == false)) {
                    rowOffset = ((int)(map["RowOffset"]));
                }
                jxl.write.WritableCell cell = this.dessheet.getWritableCell((colOffset + col), (rowOffset + row));
                // A blank template cell at a mapped position is reported as a configuration error
                // giving its 1-based column and row.
                if ((cell is Blank)) {
                    throw new System.Exception(((((((("报表配置文件错误，单元格(列:" + (cell.Column + 1)) 
                                    + ",行:") 
                                    + (cell.Row + 1)) 
                                    + ")为空白格,所在域：") 
                                    + area.AreaID) 
                                    + " 列：") 
                                    + colID));
                }
                object value;
                // RowIndex and PageRowIndex are built-in 1-based counters used when the data has
                // no such column; an empty ColID keeps the template's own value.
                if ((colID != "")) {
                    if ((data.Table.Columns.Contains(colID) == false)) {
                        if ((colID == "RowIndex")) {
                            value = (rowIndex + 1);
                        }
                        else {
                            if ((colID == "PageRowIndex")) {
                                value = (pageRowIndex + 1);
                            }
                            else {
                                throw new System.Exception((((("报表配置文件错误，区域" + area.AreaID) 
                                                + "的Map中引用到的列") 
                                                + colID) 
                                                + "在数据源中不存在"));
                            }
                        }
                    }
                    else {
                        value = data[colID];
                    }
                }
                else {
                    value = cell.Value;
                }
                if ((cell.Value is string)) {
                    if ((value is System.DBNull)) {
                        value = "";
                    }
                    // Non-text values are formatted with the map's Format when given; for example,
                    // int 7 with format "000" becomes "007". Without a format, dates use the fixed
                    // year-month-day pattern and other values use ToString.
                    if ((value is string) == false) {
                        if (((format != null) && (format != ""))) {
                            if ((value is decimal)) {
                                value = ((decimal)(value)).ToString(format);
                            }
                            else if ((value is int)) {
                                value = ((int)(value)).ToString(format);
                            }
                            else if ((value is long)) {
                                value = ((long)(value)).ToString(format);
                            }
                            else if ((value is DateTime)) {
                                value = ((DateTime)(value)).ToString(format);
                            }
                            else {
                                value = value.ToString();
                            }
                        }
                        else {
                            if ((value is DateTime)) {
                                value = ((DateTime)(value)).ToString("yyyy年M月d日");
                            }
                            else {
                                value = value.ToString();
                            }
                        }
                    }
                    bool replaced = false;
                    string text = ((string)(cell.Value));
                    // When the template text contains $Value, the value is inserted into the
                    // template text instead of replacing it, so "Total: $Value" with 007 becomes
                    // "Total: 007".
                    if ((text.IndexOf("$Value", 0) > -1)) {
                        replaced = true;
                        if ((value == null)) {
                            text = text.Replace("$Value", "");
                        }
                        else {
                            text = text.Replace("$Value", value.ToString());
                        }
                    }
                    if (replaced) {
                        value = text;
                    }
                }
                else {
                    if (((cell is jxl.NumberCell) 
                                && ((value is string) 
                                && PowerTools.IsDecimal(((string)(value)))))) {
                        value = decimal.Parse(((string)(value)));
                    }
                }
                cell.Value = value;
            }
        }
        
        /// <summary>
        /// True for the sheet's page tail area and for any area that some area names as its
        /// PageTailArea; CopyRows skips the fit check for these, so drawing a tail never triggers a
        /// break.
        /// </summary>
        private bool IsPageTailArea(NewReportFrame.AreaRow area) {
            if (((this.currentSheet.IsPageTailAreaNull() == true) || (this.currentSheet.PageTailArea == ""))) {
                return false;
            }
            NewReportFrame.AreaRow tailArea = this.GetAreaByName(this.currentSheet, this.currentSheet.PageTailArea);
            if ((tailArea.AreaID == area.AreaID)) {
                return true;
            }
            if ((this.ReportFrame.Area.Select(("PageTailArea=\'" + (area.AreaID + "\'"))).Length > 0)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Copies template rows srcFromRow to srcToRow to destination rows starting at beginRow,
        /// and returns whether a page break happened first. The out value is the start actually
        /// used, which is the area's last row after a break. Rows already copied are skipped, and
        /// text cells get $Column, {页码} and {总页数} handling.
        /// </summary>
        private bool CopyRows(Context context, NewReportFrame.AreaRow area, int beginRow, int srcFromRow, int srcToRow, out int newBeginRow) {
            newBeginRow = beginRow;
            if ((srcFromRow == -1)) {
                return false;
            }
            bool needBreak = false;
            if ((this.IsPageTailArea(area) == false)) {
                int pageSize = this.currentPageSize;
                // Only rows beyond MaxRow add height. A row fits if page height + sheet tail +
                // area tail chain <= PageSize; with PageSize 1000, 900 used, a 30-high row, a
                // sheet tail of 50 and an area tail of 30, 1010 exceeds it and the page breaks.
                for (int srcRow = srcFromRow; (srcRow <= srcToRow); srcRow = (srcRow + 1)) {
                    if (((beginRow + (srcRow - srcFromRow)) 
                                >= this.MaxRow)) {
                        CellView rowView = this.srcsheet.getRowView(srcRow);
                        pageSize = (pageSize + (rowView.Dimension / 15));
                        if ((this.currentSheet.PageSize < ((pageSize + this.pageTailHeight) 
                                        + this.GetPageTailHeight(area)))) {
                            needBreak = true;
                            break;
                        }
                    }
                }
            }
            if (needBreak) {
                this.AutoPageBreak(context, area);
                beginRow = area.RuntimeLastRow;
                // A break during a head already redrew that head through AutoPageBreak's
                // DrawAreaHead, so copying it again is skipped.
                if ((((string)(this.htAreaState[area.AreaID])) == "Head")) {
                    return needBreak;
                }
            }
            for (int srcRow = srcFromRow; (srcRow <= srcToRow); srcRow = (srcRow + 1)) {
                if ((CopyedRows.Contains((beginRow + (srcRow - srcFromRow))) == false)) {
                    if (((beginRow + (srcRow - srcFromRow)) 
                                >= this.MaxRow)) {
                        this.currentPageSize = (this.currentPageSize + (this.srcsheet.getRowView(srcRow).Dimension / 15));
                    }
                    foreach (Cell srcCell in this.srcsheet.getRow(srcRow)) {
                        jxl.write.WritableCell writableCell = ((jxl.write.WritableCell)(srcCell));
                        // Cells keep their template column and carry their merged ranges along.
                        jxl.write.WritableCell newCell = writableCell.copyToWithMerge(this.dessheet, srcCell.Column, (beginRow + (srcRow - srcFromRow)));
                        if (((newCell.Value != null) 
                                    && (newCell.Value is string))) {
                            string text = ((string)(newCell.Value));
                            bool changed = false;
                            foreach (DataColumn column in this.ReportData.Tables["系统信息"].Columns) {
                                if ((text.IndexOf(("$" + column.ColumnName), 0) > -1)) {
                                    changed = true;
                                    text = text.Replace(("$" + column.ColumnName), ((string)(this.ReportData.Tables["系统信息"].Rows[0][column])));
                                }
                            }
                            // Total-page cells are only collected here and filled in ClearPage,
                            // because the count is not known yet.
                            if ((text.IndexOf("{总页数}") >= 0)) {
                                this.alPageCells.Add(newCell);
                            }
                            if ((text.IndexOf("{页码}") >= 0)) {
                                changed = true;
                                text = text.Replace("{页码}", this.currentPage.ToString());
                            }
                            if (changed) {
                                newCell.Value = text;
                            }
                        }
                        this.dessheet.addCell(newCell);
                    }
                    // Recording the row after its cells are written keeps MaxRow pointing one past
                    // the lowest row written.
                    this.CopyedRows.Add((beginRow + (srcRow - srcFromRow)), (beginRow + (srcRow - srcFromRow)));
                }
            }
            newBeginRow = beginRow;
            return needBreak;
        }
        
        /// <summary>
        /// Selects an area's rows. A child area is filtered by its master's key columns against the
        /// parent row, and the report filter is ANDed in only when a key filter exists and the
        /// table has every filter field. Top-level areas use no filter, and a missing table yields
        /// no rows.
        /// </summary>
        private DataRow[] GetAreaData(NewReportFrame.AreaRow area, DataRow parentRow) {
            string filter = "";
            DataTable table = this.ReportData.Tables[area.DataSource];
            if (((area.IsMasterAreaNull() == false) 
                        && (area.MasterArea != ""))) {
                NewReportFrame.AreaRow master = this.GetAreaByName(this.currentSheet, area.MasterArea);
                string[] keys = this.GetAreaFilter(master);
                filter = this.GetFilterString(parentRow, keys);
                if ((this.reportFilter != "")) {
                    bool allFieldsPresent = true;
                    for (int i = 0; (i < this.reportFilterFields.Length); i = (i + 1)) {
                        if (((table == null) || (table.Columns.Contains(this.reportFilterFields[i])
                                    == false))) {
                            allFieldsPresent = false;
                            break;
                        }
                    }
                    if (((filter != "") 
                                && allFieldsPresent)) {
                        filter = ((("(" + filter) 
                                    + (") and (" 
                                    + (this.reportFilter + ")"))));
                    }
                }
            }
            if ((this.ReportData.Tables.Contains(area.DataSource) == false)) {
                return new DataRow[0];
            }
            DataRow[] rows = table.Select(filter);
            // DataMode "Top N" keeps the first N rows and "Last N" the last N. For 10 rows, "Last
            // 3" returns rows 7 to 9, and "Top 15" returns all 10.
            if ((area.IsDataModeNull() == false)) {
                string[] modeParts = area.DataMode.Split(" ".ToCharArray());
                if (((modeParts[0] == "Top") && PowerTools.IsInteger(modeParts[1]))) {
                    int topCount = int.Parse(modeParts[1]);
                    topCount = ((topCount < rows.Length) ? topCount : rows.Length);
                    DataRow[] topRows = new DataRow[topCount];
                    for (int i = 0; (i < topCount); i = (i + 1)) {
                        topRows[i] = rows[i];
                    }
                    return topRows;
                }
                if (((modeParts[0] == "Last") && PowerTools.IsInteger(modeParts[1]))) {
                    int lastCount = int.Parse(modeParts[1]);
                    lastCount = ((lastCount < rows.Length) ? lastCount : rows.Length);
                    DataRow[] lastRows = new DataRow[lastCount];
                    if ((rows.Length > lastCount)) {
                        for (int i = 0; (i < lastCount); i = (i + 1)) {
                            lastRows[i] = rows[((rows.Length - lastCount) + i)];
                        }
                        return lastRows;
                    }
                    else {
                        return rows;
                    }
                }
            }
            return rows;
        }
        
        /// <summary>
        /// Every outside data row resolves a provider by its DataType and lets it add tables to one
        /// shared DataSet, which becomes the source for the inside bindings.
        /// </summary>
        private DataSet BuildOutData(Context context, RuntimeInfo info) {
            DataSet data = new DataSet();
            NewReportFrame.OutsideDataRow[] outsideRows = this.OutsideDatas.GetOutsideDataRows();
            foreach (NewReportFrame.OutsideDataRow outsideData in outsideRows) {
                NewIReportDataProvider provider = NewReportProviderManager.GetProvider(outsideData.DataType, this.DataProviderDefinesFile);
                provider.BuildData(data, this.ReportFrame, outsideData, context, info);
            }
            return data;
        }
        
        /// <summary>
        /// Builds every binding not marked as page data from the outside data into ReportData.
        /// Page-data bindings are skipped here and built per page by BuildPageInsideData.
        /// </summary>
        public void BuildInsideData(Context context, RuntimeInfo info) {
            NewReportFrame.DataBindingRow[] bindings = this.DataBindings.GetDataBindingRows();
            ArrayList selected = new ArrayList();
            for (int i = 0; (i < bindings.Length); i = (i + 1)) {
                if (((bindings[i].IsPageDataNull() == true) || (bindings[i].PageData == false))) {
                    selected.Add(bindings[i]);
                }
            }
            NewReportDataBuilder builder = new NewReportDataBuilder(this.BuildOutData(context, info), this.ReportData, context);
            builder.Build(((NewReportFrame.DataBindingRow[])(selected.ToArray(typeof(NewReportFrame.DataBindingRow)))));
        }
        
        /// <summary>
        /// Rebuilds a page tail's data source from the rows drawn on the current page. Each
        /// remembered source becomes a cloned table holding copies of its rows, and only the tail's
        /// binding is run over them. Returns null when there is no tail or the tail has no data
        /// source.
        /// </summary>
        private DataTable BuildPageInsideData(Context context, NewReportFrame.AreaRow area) {
            if ((area == null)) {
                if ((this.currentSheet.IsPageTailAreaNull()
                            || (this.currentSheet.PageTailArea == ""))) {
                    return null;
                }
                area = this.GetAreaByName(this.currentSheet, this.currentSheet.PageTailArea);
            }
            if ((area.IsDataSourceNull() || (area.DataSource == ""))) {
                return null;
            }
            DataSet pageDataSet = new DataSet();
            int i;
            DataTable table;
            foreach (string key in this.htPageDatas.Keys) {
                ArrayList rows = ((ArrayList)(this.htPageDatas[key]));
                if ((rows.Count != 0)) {
                    DataRow row = ((DataRow)(rows[0]));
                    table = row.Table.Clone();
                    for (i = 0; (i < rows.Count); i = (i + 1)) {
                        row = ((DataRow)(rows[i]));
                        table.Rows.Add(row.ItemArray);
                    }
                    pageDataSet.Tables.Add(table);
                }
            }
            DataSet result = new DataSet();
            NewReportFrame.DataBindingRow binding = this.GetDataBindingByName(area.DataSource);
            NewReportDataBuilder builder = new NewReportDataBuilder(pageDataSet, result, context);
            NewReportFrame.DataBindingRow[] bindings = new NewReportFrame.DataBindingRow[1];
            bindings[0] = binding;
            builder.Build(bindings);
            return result.Tables[area.DataSource];
        }
        
        /// <summary>
        /// Turns master keys into a DataTable.Select expression joined by " and ". Int and long
        /// values are bare, dates are quoted as yyyy-MM-dd, and other values are quoted with single
        /// quotes doubled. Keys DeptID=5 and Name=x'y give "DeptID = 5 and Name = 'x''y'". An empty
        /// key yields "1=1", and no keys yield "", both of which select every row.
        /// </summary>
        private string GetFilterString(DataRow MasteData, string[] MasteKeys) {
            string[] conditions = new string[MasteKeys.Length];
            for (int i = 0; (i < MasteKeys.Length); i = (i + 1)) {
                string key = MasteKeys[i];
                if ((key == "")) {
                    return "1=1";
                }
                if ((MasteData.Table.Columns[key].DataType == typeof(int))) {
                    conditions[i] = ((key + " = ")
                                + MasteData[key].ToString());
                }
                else {
                    if ((MasteData.Table.Columns[key].DataType == typeof(string))) {
                        conditions[i] = ((((key + " = \'")
                                    + MasteData[key].ToString().Replace("\'", "\'\'")) + "\'"));
                    }
                    else {
                        if ((MasteData.Table.Columns[key].DataType == typeof(long))) {
                            conditions[i] = ((key + " = ")
                                        + MasteData[key].ToString());
                        }
                        else {
                            if ((MasteData.Table.Columns[key].DataType == typeof(System.DateTime))) {
                                conditions[i] = ((key + " = \'")
                                            + DateFormat.Format(((System.DateTime)(MasteData[key])), "yyyy-MM-dd") + "\'");
                            }
                            else {
                                conditions[i] = (((key + " = \'") 
                                            + (MasteData[key].ToString().Replace("\'", "\'\'") + "\'")));
                            }
                        }
                    }
                }
            }
            return string.Join(" and ", conditions);
        }
        
        /// <summary>
        /// Reads the key columns from the master's binding RelateWith text: "Maste(" and the
        /// trailing ")" are stripped, the part before the first comma is taken, and it is split on
        /// "|". "Maste(DeptID|Year,Other)" gives DeptID and Year; an empty relation gives no keys.
        /// </summary>
        private string[] GetAreaFilter(NewReportFrame.AreaRow area) {
            NewReportFrame.DataBindingRow binding = this.GetDataBindingByName(area.DataSource);
            if ((binding == null)) {
                throw new System.Exception(((((("报表配置文件错误，数据源：" + area.DataSource) 
                                + "不存在，该数据源被") 
                                + area.AreaID) 
                                + "引用")));
            }
            string relation = binding.RelateWith.Replace("Maste(", "").TrimEnd(")".ToCharArray());
            if ((relation.Length == 0)) {
                return new string[0];
            }
            string firstRelation = relation.Split(",".ToCharArray())[0].ToString();
            return firstRelation.Split("|".ToCharArray());
        }
        
        /// <summary>
        /// Matches on the binding's InsideData name; the first match wins, and null means there is
        /// none.
        /// </summary>
        private NewReportFrame.DataBindingRow GetDataBindingByName(string DataBindingName) {
            foreach (NewReportFrame.DataBindingRow binding in this.ReportFrame.DataBinding) {
                if ((binding.InsideData == DataBindingName)) {
                    return binding;
                }
            }
            return null;
        }
        
        private NewReportFrame.AreaRow GetAreaBySheet(NewReportFrame.SheetRow sr) {
            string masterAreaName = sr.MasterArea;
            return this.GetAreaByName(sr, masterAreaName);
        }
        
        /// <summary>
        /// Looks only among the given sheet's areas and throws a configuration error when the name
        /// is not found.
        /// </summary>
        private NewReportFrame.AreaRow GetAreaByName(NewReportFrame.SheetRow sr, string name) {
            foreach (NewReportFrame.AreaRow area in sr.GetAreaRows()) {
                if ((area.AreaID == name)) {
                    return area;
                }
            }
            throw new System.Exception(("报表配置文件错误，报表区域：" + (name + "不存在")));
        }
        
        /// <summary>
        /// Returns the areas that name the given area as their master, in the sheet's row order; an
        /// empty array means it has no children.
        /// </summary>
        private NewReportFrame.AreaRow[] GetAreasByMaster(NewReportFrame.SheetRow sr, string name) {
            ArrayList areas = new ArrayList();
            foreach (NewReportFrame.AreaRow area in sr.GetAreaRows()) {
                if (((area.IsMasterAreaNull() == false) 
                            && (area.MasterArea == name))) {
                    areas.Add(area);
                }
            }
            return ((NewReportFrame.AreaRow[])(areas.ToArray(typeof(NewReportFrame.AreaRow))));
        }
        
        /// <summary>
        /// Copies page setup, margins, print options, freeze panes, view settings and protection
        /// from the template sheet, because the destination sheet is created fresh.
        /// </summary>
        private void SetSheetSettings(WritableSheet dessheet, WritableSheet srcsheet) {
            dessheet.Settings.Orientation = srcsheet.Settings.Orientation;
            dessheet.Settings.PaperSize = srcsheet.Settings.PaperSize;
            dessheet.Settings.FitToPages = srcsheet.Settings.FitToPages;
            dessheet.Settings.PageStart = srcsheet.Settings.PageStart;
            dessheet.Settings.FitWidth = srcsheet.Settings.FitWidth;
            dessheet.Settings.FitHeight = srcsheet.Settings.FitHeight;
            dessheet.Settings.HorizontalPrintResolution = srcsheet.Settings.HorizontalPrintResolution;
            dessheet.Settings.VerticalPrintResolution = srcsheet.Settings.VerticalPrintResolution;
            dessheet.Settings.HeaderMargin = srcsheet.Settings.HeaderMargin;
            dessheet.Settings.ScaleFactor = srcsheet.Settings.ScaleFactor;
            dessheet.Settings.LeftMargin = srcsheet.Settings.LeftMargin;
            dessheet.Settings.RightMargin = srcsheet.Settings.RightMargin;
            dessheet.Settings.TopMargin = srcsheet.Settings.TopMargin;
            dessheet.Settings.BottomMargin = srcsheet.Settings.BottomMargin;
            dessheet.Settings.Protected = srcsheet.Settings.Protected;
            dessheet.Settings.Hidden = srcsheet.Settings.Hidden;
            dessheet.Settings.FooterMargin = srcsheet.Settings.FooterMargin;
            dessheet.Settings.Password = srcsheet.Settings.Password;
            dessheet.Settings.PasswordHash = srcsheet.Settings.PasswordHash;
            dessheet.Settings.DefaultColumnWidth = srcsheet.Settings.DefaultColumnWidth;
            dessheet.Settings.DefaultRowHeight = srcsheet.Settings.DefaultRowHeight;
            dessheet.Settings.ZoomFactor = srcsheet.Settings.ZoomFactor;
            dessheet.Settings.ShowGridLines = srcsheet.Settings.ShowGridLines;
            dessheet.Settings.DisplayZeroValues = srcsheet.Settings.DisplayZeroValues;
            dessheet.Settings.HorizontalFreeze = srcsheet.Settings.HorizontalFreeze;
            dessheet.Settings.VerticalFreeze = srcsheet.Settings.VerticalFreeze;
            dessheet.Settings.HorizontalCentre = srcsheet.Settings.HorizontalCentre;
            dessheet.Settings.VerticalCentre = srcsheet.Settings.VerticalCentre;
            dessheet.Settings.Copies = srcsheet.Settings.Copies;
            dessheet.Settings.Footer = srcsheet.Settings.Footer;
        }
    }
}
