/*
 * Tests the salary query engine, data compare, text output and Excel report builders, first by
 * calling them directly against the seeded database and then through the running site as a
 * logged-on user would. QueryRuleTests builds SystemContext, RuntimeInfo and frame objects itself
 * and runs them in a non-parallel collection, because it changes seeded rows for a while.
 * QueryPageTests gets its browsers from the shared Site fixture. It scrapes postback targets, ajax
 * urls and keys out of each returned page with Target, and it waits for background jobs with
 * FinishTask before it answers their dialog. Several tests change seeded rows, history tables or
 * upload folders and undo the change in a finally block, so other tests see the seeded state
 * again.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using NPOI.HSSF.UserModel;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.Query;
using Xunit;

namespace Salary.Tests
{
    /// <summary>The rule tests change seeded rows for a moment: they run alone, without the site.</summary>
    [CollectionDefinition("QueryRules", DisableParallelization = true)]
    public class QueryRulesCollection { }

    /// <summary>Query engine, data compare, text and Excel report builders (part 003) against the seeded database.</summary>
    [Collection("QueryRules")]
    public class QueryRuleTests
    {
        /// <summary>
        /// Walks up from the test binaries' folder until it finds one holding Salary.Web.csproj,
        /// and returns that folder; the tests reach the web project's config, templates and upload
        /// files from it. TrimEnd strips the trailing slash that BaseDirectory carries, so
        /// GetDirectoryName moves up a level: "/x/app/bin/" becomes "/x/app/bin", whose parent is
        /// "/x/app".
        /// </summary>
        internal static string Root
        {
            get
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "Salary.Web.csproj"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
                return root;
            }
        }

        /// <summary>
        /// Wraps an expression text and a column title as a QueryItem, the form in which the ad-hoc
        /// QueryInstance below takes its items.
        /// </summary>
        static QueryItem Item(string exp, string title)
        {
            var item = new QueryItem();
            item.Expression = new Salary.Common.Expression.Expression(exp);
            item.Title = title;
            return item;
        }

        [Fact]
        public void SavedQueryRunsOverTheSalaryTablesForTheRuntimeScope()
        {
            // A SystemContext with no logon and an empty TimeUnit run saved query 501 over the
            // current tables. Execute gives a list of results, and only the first one is read
            // here.
            var context = new SystemContext(null);
            var query = Salary.Query.DataAccess.QueryDataAccess.SearchById(new Guid("00000000-0000-0000-0000-000000000501"), context);
            var info = new RuntimeInfo(context);
            var all = new QueryExecutor(query, context, info, Salary.Common.Time.TimeScope.TimeUnit.Empty).Execute(context);
            Assert.Equal(3, all[0].DataMatrix.Rows.Count);
            Assert.Equal("人员类型", all[0].Items[3].Title);
            Assert.Equal("张三", all[0].DataMatrix.Rows[0]["emp_name"]);
            Assert.Equal("财务处", all[0].DataMatrix.Rows[0]["dept_name"]);

            // Only DeptID changes between the two runs, so the drop from three rows to one comes
            // from the unit filter. BaseInfoCount is handed a fresh RuntimeInfo without that
            // filter and still counts all three.
            info.DeptID = 2;
            var dept = new QueryExecutor(query, context, info, Salary.Common.Time.TimeScope.TimeUnit.Empty).Execute(context);
            Assert.Equal("王五", dept[0].DataMatrix.Rows[0]["emp_name"]);
            Assert.Equal(1, dept[0].DataMatrix.Rows.Count);
            Assert.Equal(3, QueryExecutor.BaseInfoCount(new RuntimeInfo(context), context));
        }

        [Fact]
        public void QueryGivesNothingWhenAFieldIsNotReadableInTheScope()
        {
            // Runs as admin in scope 1 and adds read right 999, tying dept_name in that scope to
            // it. Until the RolePurview row (1, 999) exists, the executor returns no results and
            // lists exactly one missing right; after that row is added, the same executor gives
            // all three rows and an empty PurviewLack.
            var context = new SystemContext(new Salary.Login.Logon("admin"));
            var query = Salary.Query.DataAccess.QueryDataAccess.SearchById(new Guid("00000000-0000-0000-0000-000000000501"), context);
            var info = new RuntimeInfo(context);
            info.Scope = Salary.Purview.ScopeDataAccess.SearchByID(1, context);
            context.ExecuteNonQuery("insert into Purview values (999, '工资保密', '')");
            context.ExecuteNonQuery("insert into FieldPurview values (1, 1, 'dept_name', 999, 0)");
            try
            {
                // One executor is executed twice, so the second outcome shows that Execute reads
                // the rights again on each call.
                var executor = new QueryExecutor(query, context, info, Salary.Common.Time.TimeScope.TimeUnit.Empty);
                Assert.Equal(0, executor.Execute(context).Count);
                Assert.Single(executor.PurviewLack);
                context.ExecuteNonQuery("insert into RolePurview values (1, 999)");
                Assert.Equal(3, executor.Execute(context)[0].DataMatrix.Rows.Count);
                Assert.Empty(executor.PurviewLack);
            }
            finally
            {
                // Deletes the grant and the field link before the right they name, leaving no row
                // that refers to 999.
                context.ExecuteNonQuery("delete from RolePurview where purview_id=999");
                context.ExecuteNonQuery("delete from FieldPurview where read_purview=999");
                context.ExecuteNonQuery("delete from Purview where purview_id=999");
            }
        }

        [Fact]
        public void ExtensionTableDirectorPicksTheLatestOrEarliestRows()
        {
            var context = new SystemContext(null);
            // Employee 1 gets three current rows and one whose disable date has already passed;
            // employee 2 gets a single current row.
            context.ExecuteNonQuery("create table ext_qtest (emp_id int, implement_date datetime, disable_date datetime, v varchar(20))");
            try
            {
                context.ExecuteNonQuery("insert into ext_qtest values (1,'2001-01-01','9999-12-31','a1'),(1,'2002-01-01','9999-12-31','a2'),(1,'2003-01-01','9999-12-31','a3'),"
                    + "(1,'2000-01-01','2001-01-01','old'),(2,'2005-01-01','9999-12-31','b1')");
                // Runs an ad-hoc query of ext.v with the given director and row count, and returns
                // the v column in emp_id then sort_index order so the sequence can be compared.
                Func<string, int, string[]> run = (director, count) =>
                {
                    var qi = new QueryInstance();
                    // The table is named without its ext_ prefix, yet the rows read back come from
                    // ext_qtest.
                    qi.ExtTable = "qtest";
                    qi.ExtTableDirector = director;
                    qi.ExtTableRowCount = count;
                    qi.Items.AddItem(Item("ext.v", "值"));
                    qi.Order = "emp_id,sort_index";
                    var qr = new QueryExecutorInstance(qi, new RuntimeInfo(context), "", null).ExecuteResult(context, -1, -1);
                    var values = new string[qr.DataMatrix.Rows.Count];
                    for (int i = 0; i < values.Length; i++) values[i] = (string)qr.DataMatrix.Rows[i][0];
                    return values;
                };
                // Traced against the rows above: last 1 takes each employee's newest current row
                // (a3, b1) and first 1 takes the oldest (a1, b1). Last 2 takes the second newest,
                // which employee 2 lacks, leaving only a2. Top 2 takes each employee's newest two
                // (a2, a3, b1), and all with 0 takes every current row. The disabled row is in
                // none of the five results.
                Assert.Equal(new[] { "a3", "b1" }, run("last", 1));
                Assert.Equal(new[] { "a1", "b1" }, run("first", 1));
                Assert.Equal(new[] { "a2" }, run("last", 2));
                Assert.Equal(new[] { "a2", "a3", "b1" }, run("top", 2));
                Assert.Equal(new[] { "a1", "a2", "a3", "b1" }, run("all", 0));
            }
            finally
            {
                context.ExecuteNonQuery("drop table ext_qtest");
            }
        }

        [Fact]
        public void DataCompareFindsNewRemovedAndChangedEmployees()
        {
            var context = new SystemContext(null);
            // November is history (the *His tables); in December 4 joins, 3 leaves and 2 moves from 财务处 to 人事处
            context.ExecuteNonQuery("insert into employeefixhis select * from employeefix");
            context.ExecuteNonQuery("insert into departmentfixhis select * from departmentfix");
            context.ExecuteNonQuery("delete from employeefix where emp_id=3");
            context.ExecuteNonQuery("update employeefix set dept_id=2 where emp_id=2");
            context.ExecuteNonQuery("insert into employeefix values (4,'赵六',2,0,1,'','','','','','',NULL,'',NULL,'2026-12-01','9999-12-31','2000-01-01','9999-12-31')");
            try
            {
                var define = Salary.Query.DataAccess.DataCompareDefineDataAccess.SearcherById(new Guid("00000000-0000-0000-0000-000000000521"), context);
                // The comparer gets the later month as its first and third dates and the earlier
                // month as its second, and its results are read by casting DataCompareWay to an
                // index.
                var comparer = new DataComparer(define, new DateTime(2026, 12, 1), new DateTime(2026, 11, 1), new DateTime(2026, 12, 1), new RuntimeInfo(context));
                comparer.Compare(context);
                var removed = comparer.CompareResults[(int)DataCompareWay.DelNew].DataMatrix;
                var added = comparer.CompareResults[(int)DataCompareWay.NewTable].DataMatrix;
                var changed = comparer.CompareResults[(int)DataCompareWay.DiffEnd].DataMatrix;
                // DelNew holds the one employee who left and NewTable the one who joined. DiffEnd
                // holds both versions of the moved employee, one row per month told apart by
                // bgn_date, so dept_id reads 1 for the earlier month and 2 for the later.
                Assert.Equal("王五", Assert.Single(removed.Select()) ["emp_name"]);
                Assert.Equal("赵六", Assert.Single(added.Select())["emp_name"]);
                Assert.Equal(2, changed.Rows.Count);
                Assert.Equal("1", changed.Select("bgn_date='2026-11-01'")[0]["dept_id"].ToString());
                Assert.Equal("2", changed.Select("bgn_date='2026-12-01'")[0]["dept_id"].ToString());

                // A fresh comparer over the same define, with only CompareNew turned off, reports
                // no joiner.
                define.CompareNew = false;
                comparer = new DataComparer(define, new DateTime(2026, 12, 1), new DateTime(2026, 11, 1), new DateTime(2026, 12, 1), new RuntimeInfo(context));
                comparer.Compare(context);
                Assert.Empty(comparer.CompareResults[(int)DataCompareWay.NewTable].DataMatrix.Rows);
            }
            finally
            {
                // The order matters: employee 3 is copied back from employeefixhis before the
                // history tables are emptied, because that copy is the only place its row is still
                // kept.
                context.ExecuteNonQuery("delete from employeefix where emp_id=4");
                context.ExecuteNonQuery("update employeefix set dept_id=1 where emp_id=2");
                context.ExecuteNonQuery("insert into employeefix select * from employeefixhis where emp_id=3");
                context.ExecuteNonQuery("delete from employeefixhis");
                context.ExecuteNonQuery("delete from departmentfixhis");
            }
        }

        [Fact]
        public void TextBuilderPadsChineseAsTwoAndWritesTheCountRowFirst()
        {
            // Reads the rymd.xml layout from the web project and hands it a two-row table under
            // the name the layout expects. Build writes into a fresh temp folder and returns the
            // file name within it.
            var frame = new Fetch.Report.TextFrame();
            frame.ReadXml(Path.Combine(Root, "SalaryApplicationFiles/TextOutputConfig/rymd.xml"));
            var data = new DataSet();
            var t = data.Tables.Add("人员名单");
            t.Columns.Add("emp_id"); t.Columns.Add("emp_name"); t.Columns.Add("dept_name");
            t.Rows.Add("1", "张三", "财务处");
            t.Rows.Add("2", "Li", "人事处");
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            string file = new Fetch.Report.TextBuilder(data, frame).Build(dir);
            // The file is read back as code page 936 and split on CRLF. The first line holds the
            // table name and the row count. In the rows below, padding counts a Chinese character
            // as two columns: a two-character Chinese name takes 4 and gets 6 spaces, and the
            // two-letter Latin one takes 2 and gets 8, so both end at width 10 before the bar.
            string[] lines = File.ReadAllText(dir + file, Encoding.GetEncoding(936)).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("人员名单|2", lines[0]);
            Assert.Equal("1     |张三      |财务处", lines[1]);
            Assert.Equal("2     |Li        |人事处", lines[2]);
        }

        [Fact]
        public void TextBuilderWritesValuesWiderThanTheirColumns()
        {
            var frame = new Fetch.Report.TextFrame();
            frame.ReadXml(Path.Combine(Root, "SalaryApplicationFiles/TextOutputConfig/rymd.xml"));
            // GroupCol[0] is shrunk to 2 and the name is eleven Chinese characters, yet the value
            // is written whole with no padding. The first 30 characters count as the header line
            // with its CRLF (8), then "1     |" (7), the name (11), and the bar with the unit (4).
            frame.GroupCol[0].length = 2;
            var data = new DataSet();
            var t = data.Tables.Add("人员名单");
            t.Columns.Add("emp_id"); t.Columns.Add("emp_name"); t.Columns.Add("dept_name");
            t.Rows.Add("1", "阿卜杜热合曼买买提艾力", "财务处");
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            string file = new Fetch.Report.TextBuilder(data, frame).Build(dir);
            Assert.Equal("人员名单|1\r\n1     |阿卜杜热合曼买买提艾力|财务处", File.ReadAllText(dir + file, Encoding.GetEncoding(936)).Substring(0, 30));
        }

        [Fact]
        public void ExcelReportIsDrawnFromItsFrameAndTemplate()
        {
            // NewReportBuilder takes the frame, the .xls template and the provider config. Build
            // is given the admin context and a RuntimeInfo, writes the workbook to a temp path and
            // returns true on success.
            var context = new SystemContext(new Salary.Login.Logon("admin"));
            string config = Path.Combine(Root, "SalaryApplicationFiles/Resource/");
            var frame = new Fetch.Report.NewReportFrame();
            frame.ReadXml(config + "ReportConfig/人员名单.xml");
            var builder = new Fetch.Report.NewReportBuilder(frame, config + "ReportConfig/人员名单.xls", config + "基本配置/ReportProviderConfig.xml");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            Assert.True(builder.Build(context, new RuntimeInfo(context), file));
            using (var fs = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(fs).GetSheet("人员名单");
                // Row 0 holds the title, row 1 the column heads, and data starts at row 2. The
                // third employee is therefore in row 4, with the unit in column 1 and the type in
                // column 2.
                Assert.Equal("人员名单（工资管理中心）", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("姓名", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("张三", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal("人事处", sheet.GetRow(4).GetCell(1).StringCellValue);
                Assert.Equal("离退休人员", sheet.GetRow(4).GetCell(2).StringCellValue);
            }
        }

        /// <summary>
        /// Fills a new row from name and value pairs, so values alternates column name and value.
        /// It links the row to parent when one is given and then adds it to the table.
        /// </summary>
        static DataRow Add(DataTable table, DataRow parent, params object[] values)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < values.Length; i += 2) row[(string)values[i]] = values[i + 1];
            if (parent != null) row.SetParentRow(parent);
            table.Rows.Add(row);
            return row;
        }

        [Fact]
        public void LegacyReportBuilderDrawsTheMasterAreaFromAFrame()
        {
            // Builds a one-sheet frame by hand. The sheet's master_area names the area, which
            // reads result 人员 from row 3, column 1. The three Map rows place the columns at
            // offsets 1 to 3 on row offset 1, and Databinding ties the DataSet table 人员 to that
            // result.
            var frame = new Fetch.Report.ReportFrame();
            var sheet = Add(frame.Sheet, null, "sheet_id", "人员名单", "master_area", "名单", "page_size", 100000, "pagebindgroup", "");
            var area = Add(frame.Area, sheet, "area_id", "名单", "result_id", "人员", "area_mode", (int)Fetch.Report.AreaMode.Master,
                "first_row", 3, "first_col", 1, "size_row", 1, "size_col", 3, "line_per_page", 100, "col_per_line", 1);
            string[] cols = { "姓名", "单位", "部门" };
            for (int i = 0; i < cols.Length; i++) Add(frame.Map, area, "col_id", cols[i], "col_offset", i + 1, "row_offset", 1);
            Add(frame.Databinding, null, "Outdata_id", "人员", "Result_id", "人员");
            var data = new DataSet();
            var t = data.Tables.Add("人员");
            foreach (var c in cols) t.Columns.Add(c);
            t.Rows.Add("张三", "财务处", "会计科");
            t.Rows.Add("王五", "人事处", "");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            new Fetch.Report.ReportBuilder(data, frame, Path.Combine(Root, "SalaryApplicationFiles/Resource/ReportConfig/人员名单.xls")).Build(file);
            using (var fs = File.OpenRead(file))
            {
                var s = new HSSFWorkbook(fs).GetSheet("人员名单");
                // The head row comes from the template. The data shows that first_row 3 with
                // col_offset 1 lands at zero-based row 2, column 0, which puts the second
                // employee's unit at row 3, column 1.
                Assert.Equal("姓名", s.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("张三", s.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal("人事处", s.GetRow(3).GetCell(1).StringCellValue);
            }
        }
    }

    /// <summary>The query, report, text-output, data-compare and download jobs as a user runs them from the menu.</summary>
    [Collection("Site")]
    public class QueryPageTests
    {
        readonly Site site;
        public QueryPageTests(Site site) { this.site = site; }

        /// <summary>
        /// Opens a fresh browser on the shared Site and logs on as admin, failing the test at once
        /// if the log-on does not succeed; each test works in its own session.
        /// </summary>
        Browser LoggedOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        /// <summary>
        /// Matches with Singleline so .*? can span lines. It fails with the pattern as the message
        /// when nothing matches, and returns group 1.
        /// </summary>
        static string Target(string html, string pattern)
        {
            var m = Regex.Match(html, pattern, RegexOptions.Singleline);
            Assert.True(m.Success, pattern);
            return m.Groups[1].Value;
        }

        /// <summary>Waits for the background task the page started (its monitor dialog names it) to reach <paramref name="state"/>, then answers the dialog as the monitor does.</summary>
        void FinishTask(Browser b, string state = "Completed", string answer = "Success")
        {
            // The first pass always polls. After that, polling goes on every 500 ms while the
            // state is still Running, for at most 120 polls, about a minute. A separate browser
            // does the polling so that b stays on the page whose dialog is answered afterwards
            // through ModalDialog2's return value.
            string id = Target(b.Html, @"btaskId=([0-9a-f-]{36})");
            var poll = site.NewBrowser();
            for (int i = 0; i < 120 && (i == 0 || poll.Html.Contains("<State>Running</State>")); i++)
            {
                Thread.Sleep(500);
                poll.Get("/Common/GetBackgroupTaskState.aspx?taskid=" + id);
            }
            Assert.Contains("<State>" + state + "</State>", poll.Html);
            b.PostBack("ModalDialog2", "", "ModalDialog2_ReturnValue", answer);
        }

        [Fact]
        public void QueryListShowsTheSavedQueriesAndDeletesOne()
        {
            // Adds a throwaway query row to delete. The regex skips the first __doPostBack after
            // its name cell and posts the second one, and the test then checks that both the page
            // and the table no longer hold the row.
            Db.Scalar("insert into query values ('00000000-0000-0000-0000-000000000599','临时查询','','*0',0,0,'',2,null,null)");
            var b = LoggedOn();
            b.Get("/Query/QueryListForm.aspx");
            Assert.Contains("人员名单", b.Html);
            Assert.Contains("<td>名单</td>", b.Html);
            b.PostBack(Target(b.Html, @"临时查询</td>.*?__doPostBack\(&#39;[^&]*&#39;.*?__doPostBack\(&#39;([^&]*)&#39;"));
            Assert.DoesNotContain("临时查询", b.Html);
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from query where query_id='00000000-0000-0000-0000-000000000599'")));
            b.PostBack("btnAdd");
            Assert.Equal("/AjaxNet/default.aspx", b.Location.AbsolutePath);
        }

        [Fact]
        public void SavedQueryRunsInTheDefaultPageAndExcelFormats()
        {
            var b = LoggedOn();
            // ExeQuery redirects to DefaultFormat when no format is given and to PageFormat for
            // format=page, and it answers format=excel with the HTML table itself. The Excel
            // button instead writes a script that loads the file into a hidden frame; the test
            // follows that src and reads the same table.
            b.Get("/Query/ExeQuery.aspx?queryid=00000000-0000-0000-0000-000000000501");
            Assert.EndsWith("/Query/DefaultFormat.aspx", b.Location.AbsolutePath);
            Assert.Contains("共3条", b.Html);
            Assert.Contains("王五", b.Html);
            b.PostBack("BtnExcel");
            Assert.Contains("<td>张三</td><td>财务处</td>", b.Get(Target(b.Html, @"ifr_myajax_fileDownload'\).src='([^']*)'")));
            b.Get("/Query/ExeQuery.aspx?format=page&queryid=00000000-0000-0000-0000-000000000501");
            Assert.EndsWith("/Query/PageFormat.aspx", b.Location.AbsolutePath);
            Assert.Contains("李四", b.Html);
            b.Get("/Query/ExeQuery.aspx?format=excel&queryid=00000000-0000-0000-0000-000000000501");
            Assert.Contains("<td>张三</td><td>财务处</td>", b.Html);
        }

        [Fact]
        public void ExeQueryRefusesAQueryIdThatIsNotAGuid()
        {
            var b = LoggedOn();
            b.Get("/Query/ExeQuery.aspx?queryid=人员名单");
            Assert.Contains("缺少合法QueryID", b.Html);
        }

        /// <summary>The quick query page opened with 姓名 as its first item; gives the page's ajax command.</summary>
        Func<string, string, string> QuickQuery(Browser b)
        {
            // Builds a format string from the page's ajax url and key: {0} is the command,
            // appended straight after that url, and {1} is the escaped parameter. Init is sent
            // before the name item is added. Each call returns the answer's body, so callers
            // assert on what the command sent back.
            b.Get("/Query/QueryExpress.aspx");
            string url = Target(b.Html, @"__myAjax.url=""([^""]*)""") + "{0}&Param={1}&MyAjaxKey=" + Target(b.Html, @"__myAjax.myAjaxKey='([^']*)'");
            Func<string, string, string> command = (c, p) => b.Get(string.Format(url, c, Uri.EscapeDataString(p)));
            command("Init", "");
            command("AddContentItem", "emp_name|姓名|");
            return command;
        }

        [Fact]
        public void QuickQueryRunsTheChosenItemsAndConditions()
        {
            var b = LoggedOn();
            var command = QuickQuery(b);
            command("AddContentItem", "dept_name|单位|");
            // Parameters are bar-separated: field and title, then for a condition the operator,
            // its label and the value twice. The answer is script that adds the row to the page's
            // condition list, numbered 0, 1, 2 in the order conditions are added.
            Assert.Contains("insertConditionItem('单位','等于','人事处',0)", command("AddConditionItem", "dept_name|单位|=|等于|人事处|人事处"));
            // ExeQuery answers with an <a t="window"> whose text is the HTML-encoded result url
            // relative to /Query/; it is decoded before it is loaded.
            b.Get("/Query/" + WebUtility(Target(command("ExeQuery", "|"), @"<a t=""window"">([^<]*)<")));
            Assert.Contains("共1条", b.Html);
            Assert.Contains("王五", b.Html);
        }

        /// <summary>A value typed for a condition is compared as it stands, with its braces and backslash.</summary>
        [Fact]
        public void QuickQueryComparesATypedValueAsItStands()
        {
            var b = LoggedOn();
            var command = QuickQuery(b);
            command("AddConditionItem", "dept_name|单位|=|等于|财务处|财务处");
            // The answers echo each value inside a script literal. The braces pass through
            // unchanged, while the single backslash typed after A001 comes back doubled, which is
            // why the C# literal holds four. Neither typed value equals a stored one as it stands,
            // so both employees of the chosen unit remain in the result.
            Assert.Contains("insertConditionItem('姓名','不等于','{张三}',1)", command("AddConditionItem", "emp_name|姓名|<>|不等于|{张三}|{张三}"));
            Assert.Contains("insertConditionItem('人员编号','不等于','A001\\\\',2)", command("AddConditionItem", "efc02|人员编号|<>|不等于|A001\\|A001\\"));
            b.Get("/Query/" + WebUtility(Target(command("ExeQuery", "|"), @"<a t=""window"">([^<]*)<")));
            Assert.Contains("共2条", b.Html);
            Assert.Contains("张三", b.Html);
            Assert.Contains("李四", b.Html);
        }

        /// <summary>
        /// Decodes HTML entities in a scraped url before it is requested.
        /// </summary>
        static string WebUtility(string s) { return System.Net.WebUtility.HtmlDecode(s); }

        [Fact]
        public void ExtensionInfoQueryFindsThePeopleWhoseRowsMatch()
        {
            // Gives employees 1 and 2 one current 学历 row each; the finally removes one matching
            // row per employee with limit 1.
            Db.Scalar("insert into ext_学历 values (1,'2000-01-01','9999-12-31','本科'),(2,'2000-01-01','9999-12-31','硕士')");
            try
            {
                var b = LoggedOn();
                // The logged-on page's menu links to SimpleExtInfoQuery, and its option list must
                // show 学历 exactly once. Posting TextButton1 with an operator and a value for input
                // 0 writes a window.open script, whose url under /Query/ shows only the matching
                // employee.
                b.Get(Target(b.Html, @"(/Query/SimpleExtInfoQuery.aspx\?[^&]*)&#39;"));
                Assert.Single(Regex.Matches(b.Html, "<option[^>]*>学历</option>"));
                b.PostBack("TextButton1", "", "Operator0", "=", "Input0", "本科");
                b.Get("/Query/" + Target(b.Html, @"window.open\('([^']*)'\)"));
                Assert.Contains("张三", b.Html);
                Assert.DoesNotContain("李四", b.Html);
            }
            finally
            {
                Db.Scalar("delete from ext_学历 where emp_id=1 and xl='本科' limit 1");
                Db.Scalar("delete from ext_学历 where emp_id=2 and xl='硕士' limit 1");
            }
        }

        [Fact]
        public void ExtensionInfoQueryRunDirectlyTakesItsDefaultCondition()
        {
            Db.Scalar("insert into ext_学历 values (1,'2000-01-01','9999-12-31','本科'),(2,'2000-01-01','9999-12-31','硕士')");
            try
            {
                var b = LoggedOn();
                // With DirectExecute=yes the form is skipped: property picks the extension,
                // default_xl gives the value for column xl, and the page redirects straight to the
                // result.
                b.Get("/Query/SimpleExtInfoQuery.aspx?property=学历&default_xl=本科&DirectExecute=yes");
                Assert.Equal("/Query/DefaultFormat.aspx", b.Location.AbsolutePath);
                Assert.Contains("张三", b.Html);
                Assert.DoesNotContain("李四", b.Html);
            }
            finally
            {
                Db.Scalar("delete from ext_学历 where emp_id=1 and xl='本科' limit 1");
                Db.Scalar("delete from ext_学历 where emp_id=2 and xl='硕士' limit 1");
            }
        }

        /// <summary>The pages that register validateCurrentElement() (扩展信息查询, 表单批量修改, 扩展信息批量修改) get, with the runtime-info
        /// module, PowerIsDate (a date the server reads, as yyyy-MM-dd, else '') and the check that their TextButton1 runs before it
        /// posts: a message is shown and nothing is posted.</summary>
        internal static void ChecksBeforePosting(string html)
        {
            // Both asserts match the page's script text exactly, so any change of spacing or
            // quoting in that script fails them.
            Assert.Contains("function PowerIsDate(s)", html);
            Assert.Contains("closest(\"#TextButton1\")?validateCurrentElement():\"\";if(m){alert(m);e.preventDefault();}", html);
        }

        [Fact]
        public void ExtensionInfoQueryChecksADateBeforeItPosts()
        {
            var b = LoggedOn();
            b.Get(Target(b.Html, @"(/Query/SimpleExtInfoQuery.aspx\?[^&]*)&#39;"));
            // Posting DDLExts chooses the extension and rebuilds the inputs; Input6 is the date
            // field whose check the script must contain.
            b.PostBack("DDLExts", "", "DDLExts", "06工资审批表数据信息");
            // 2026-13-45 in 执行日期: PowerIsDate gives '', the message is shown and the query is not posted
            Assert.Contains("var vDate=PowerIsDate(Form1.all.Input6.value); if(vDate==\"\")return '执行日期必须是日期型值';", b.Html);
            ChecksBeforePosting(b.Html);
            b.PostBack("TextButton1", "", "Operator6", "=", "Input6", "2026-12-01");   // 20261201 typed, posted as PowerIsDate writes it back
            Assert.Contains("window.open('DefaultFormat.aspx?", b.Html);
        }

        /// <summary>The runtime-info module's person boxes, 全选 and dialogs send their commands to the module's own MyAjax object.</summary>
        [Fact]
        public void ExtensionInfoQueryTicksAPersonThroughTheModulesObject()
        {
            var b = LoggedOn();
            string page = b.Get(Target(b.Html, @"(/Query/SimpleExtInfoQuery.aspx\?[^&]*)&#39;"));
            // a command sent by the MyAjax object an answer names: the page must make that object
            Func<string, string, string, string> send = (ajax, command, param) => System.Net.WebUtility.HtmlDecode(b.Get(
                Target(page, "var " + ajax + @"=new MyAjax\(""\w+""\);\s*" + ajax + @"\.url=""([^""]+)""") + command + "&Param=" + Uri.EscapeDataString(param)
                + "&MyAjaxKey=" + Target(page, ajax + @"\.myAjaxKey='([^']+)'")));
            const string module = "__RuntimeInfoModule_myAjax";   // the module's start-up script makes it and sends Init, its buttons send through it
            string list = send(module, "Init", "");
            // The Init answer's 全选 box names the object its click commands, and each person row
            // names its object and its id. The test sends through whichever object the answer
            // names, which only works if the page declared it.
            string all = Target(list, @"id=""CheckAll"" type=""checkbox"" onclick=""(\w+)\.Command\(&#39;CheckAll&#39;");
            Assert.Contains("success", send(all, "CheckAll", "false"));
            var row = Regex.Match(list, @"cell\.innerText='张三';.*?onclick='(\w+)\.Command\(\\""CheckOne\\"",\\""(\d+)\|");
            Assert.Contains("已选1人", send(row.Groups[1].Value, "CheckOne", row.Groups[2].Value + "|true"));   // 张三's box ticked
            // the dialogs (the condition editor cancelled, the unit tree giving 人事处) hand their value to the object id as the command arg
            foreach (var dialog in new[] { new[] { "Condition", "Cancel", "success" }, new[] { "MultiDepartment", "2", "人事处" } })
            {
                // Each dialog command answers with an <a t="dialog"> naming an object and the
                // command to send to it. Sending the dialog's value there, Cancel for the
                // condition editor and unit id 2 for the tree, must answer with success or with
                // the unit's name.
                var open = Regex.Match(send(module, dialog[0], ""), @"<a t=""dialog"" id=""(\w+)"" arg=""(\w+)");
                Assert.Contains(dialog[2], send(open.Groups[1].Value, open.Groups[2].Value, dialog[1]));
            }
        }

        [Fact]
        public void ReportListBuildsTheExcelReportAndDownloadsIt()
        {
            var b = LoggedOn();
            b.Get("/Query/ReportForm.aspx");
            // Picks the reportname link of a DgReports row. FinishTask waits for the background
            // build and answers its dialog, after which the browser is on the download page and
            // its body is not HTML.
            b.PostBack(Target(b.Html, @"__doPostBack\(&#39;(DgReports[^&]*reportname)&#39;"));
            FinishTask(b);
            Assert.Equal("/Common/FileDownload.aspx", b.Location.AbsolutePath);
            Assert.DoesNotContain("<html", b.Html);
        }

        [Fact]
        public void ReportListBuiltPerUnitIsZippedOneWorkbookAUnit()
        {
            var b = LoggedOn();
            b.Get("/Query/ReportForm.aspx");
            // Posting DDLBuildMode with the link builds one workbook per unit. The zip must hold
            // exactly two entries named by unit, and the workbook for unit 2 has its single
            // employee in row 2 and no row 3.
            b.PostBack(Target(b.Html, @"__doPostBack\(&#39;(DgReports[^&]*reportname)&#39;"), "", "DDLBuildMode", "按单位生成");
            FinishTask(b);
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(new MemoryStream(b.GetBytes("/Common/FileDownload.aspx"))))
            {
                Assert.Equal(2L, zip.Count);
                var xls = new MemoryStream();
                zip.GetInputStream(zip.GetEntry("人事处.xls")).CopyTo(xls);
                xls.Position = 0;
                var sheet = new HSSFWorkbook(xls).GetSheet("人员名单");
                Assert.Equal("王五", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Null(sheet.GetRow(3));
                Assert.NotNull(zip.GetEntry("财务处.xls"));
            }
        }

        [Fact]
        public void ExcelReportFromTheMenuRunsInTheBackground()
        {
            var b = LoggedOn();
            // The menu url is read from the Menu table. The built file is fetched through the
            // .ashx handler and checked at byte level before NPOI reads it.
            b.Get((string)Db.Scalar("select url from Menu where title='人员名单报表'"));
            b.PostBack("Button1");
            FinishTask(b);
            Assert.DoesNotContain("<html", b.Html);
            byte[] xls = b.GetBytes("/reportfiles/人员名单_xls.ashx");
            AssertSheetsStartAtBof(xls);
            var sheet = new HSSFWorkbook(new MemoryStream(xls)).GetSheet("人员名单");
            Assert.Equal("人员类型", sheet.GetRow(1).GetCell(2).StringCellValue);   // the head over the query's 人员类型
            Assert.Equal("离退休人员", sheet.GetRow(4).GetCell(2).StringCellValue);
        }

        /// <summary>Each BoundSheet record of the workbook stream gives the offset of its sheet's BOF record, as a strict reader (Excel, xlrd) demands.</summary>
        static void AssertSheetsStartAtBof(byte[] xls)
        {
            // Reads the raw Workbook stream out of the compound file and walks its records. Each
            // record is a 2-byte type and a 2-byte length followed by its data, so p moves by 4
            // plus that length: a record of length 16 at p = 0 puts the next one at 20. For each
            // record of type 0x85, the first 4 data bytes are read as an offset into the stream,
            // and the record found there must have type 0x809; at least one 0x85 record must
            // exist.
            var poifs = new NPOI.POIFS.FileSystem.POIFSFileSystem(new MemoryStream(xls));
            var b = new byte[((NPOI.POIFS.FileSystem.DocumentEntry)poifs.Root.GetEntry("Workbook")).Size];
            poifs.CreateDocumentInputStream("Workbook").ReadFully(b);
            int sheets = 0;
            for (int p = 0; p + 4 <= b.Length; p += 4 + BitConverter.ToUInt16(b, p + 2))
                if (BitConverter.ToUInt16(b, p) == 0x85)
                {
                    sheets++;
                    Assert.Equal(0x809, BitConverter.ToUInt16(b, BitConverter.ToInt32(b, p + 4)));
                }
            Assert.NotEqual(0, sheets);
        }

        [Fact]
        public void TextOutputListWritesTheTextFile()
        {
            var b = LoggedOn();
            b.Get("/Query/TextOutputForm.aspx");
            // The Textbutton2 link in the 人员名单文本 row sends the file straight to the download page,
            // with no background task, beginning with the count row for all three employees.
            b.PostBack(Target(b.Html, @"人员名单文本.*?__doPostBack\(&#39;(DgTextOutputs[^&]*Textbutton2)&#39;"));
            Assert.Equal("/Common/FileDownload.aspx", b.Location.AbsolutePath);
            Assert.StartsWith("人员名单|3\r\n1     |张三      |财务处\r\n", b.Html);
        }

        [Fact]
        public void TextOutputDialogAddsADefinition()
        {
            var b = LoggedOn();
            b.Get("/Query/TextOutputForm.aspx");
            b.PostBack("ImageTextButton1");
            // ImageTextButton1 opens the dialog module, whose fields are posted under the
            // TextOutputDataModule1$ prefix; the saved row must be marked local_define=1.
            b.PostBack("TextOutputDataModule1$BtnOk", "", "TextOutputDataModule1$TxtName", "工资接口", "TextOutputDataModule1$TxtFormat", "rymd.xml");
            try
            {
                Assert.Equal("rymd.xml", Db.Scalar("select format_file from textoutput where name='工资接口' and local_define=1"));
                b.PostBack("LbtSearch", "", "txtSearch", "工资");   // the search lists only the definitions it names
                Assert.Contains("按工资查看", b.Html);
                Assert.Contains("工资接口", b.Html);
                Assert.DoesNotContain("人员名单文本", b.Html);
            }
            finally
            {
                Db.Scalar("delete from textoutput where name='工资接口'");
            }
        }

        [Fact]
        public void TextOutputRunsInTheBackgroundAndDownloads()
        {
            var b = LoggedOn();
            // TextOutName picks the definition. The background job's file comes back through
            // FileDownload as plain comma-separated lines, one per employee.
            b.Get("/Query/TextOutForm.aspx?TextOutName=人员名单XML");
            b.PostBack("Button1");
            FinishTask(b);
            Assert.Equal("/Common/FileDownload.aspx", b.Location.AbsolutePath);
            Assert.Equal("张三,财务处\r\n李四,财务处\r\n王五,人事处\r\n", b.Html);
        }

        [Fact]
        public void TextOutputRefusedShowsOneFailure()
        {
            var b = LoggedOn();
            // The task for 工资接口 ends in Error. Answered with Error, the page shows the failure
            // text exactly once, together with the server's reason.
            b.Get("/Query/TextOutForm.aspx?TextOutName=工资接口");
            b.PostBack("Button1");
            FinishTask(b, "Error", "Error");
            Assert.Single(Regex.Matches(b.Html, "生成失败"));
            Assert.Contains("文本接口工资接口不存在", b.Html);
        }

        [Fact]
        public void XmlReportFromTheMenuHandsOverItsFile()
        {
            var b = LoggedOn();
            // The ExeXMLReport link is taken from the menu. After its background task the browser
            // is on FileDownload with the generated rows as the body.
            b.Get(Target(b.Html, @"(/Query/ExeXMLReport.aspx\?[^&]*)&#39;"));
            b.PostBack("Button1");
            FinishTask(b);
            Assert.Equal("/Common/FileDownload.aspx", b.Location.AbsolutePath);
            Assert.Contains("王五,人事处", b.Html);
        }

        [Fact]
        public void DataCompareIsDefinedSavedAndRunOverTwoMonths()
        {
            var b = LoggedOn();
            // One BtnFieldSelect post opens the field selector and a second one answers it with
            // the chosen field and its description; BtnSave stores them as "field:description" in
            // projects. The months are set up only after saving. BtnExecute then goes to
            // ExcelFormat, listing the moved employee's earlier row before the later one.
            b.Get("/Query/DataComparerDefineForm.aspx");
            Assert.Contains("function CheckName()", b.Html);
            b.PostBack("BtnFieldSelect");
            b.PostBack("BtnFieldSelect", "", "FieldSelect$SelectedField", "dept_id", "FieldSelect$SelectedFieldDesc", "单位ID");
            b.PostBack("BtnSave", "", "TxtName", "调动比较");
            // November is history; in December 李四 moves from 财务处 to 人事处
            Db.Scalar("insert into employeefixhis select * from employeefix");
            Db.Scalar("insert into departmentfixhis select * from departmentfix");
            Db.Scalar("update employeefix set dept_id=2 where emp_id=2");
            try
            {
                Assert.Equal("dept_id:单位ID", Db.Scalar("select projects from datacomparedefine where name='调动比较'"));
                Assert.Contains("调动比较", b.Html);
                b.PostBack("BtnExecute");
                Assert.EndsWith("/Query/ExcelFormat.aspx", b.Location.AbsolutePath);
                Assert.Matches(new Regex("李四.*财务处.*2026-11-01.*李四.*人事处.*2026-12-01", RegexOptions.Singleline), b.Html);
                b.Get("/Query/DataComparerDefineListForm.aspx");
                // The Textbutton5 link after the define's name deletes it; the count comes back as
                // a long, hence 0L.
                b.PostBack(Target(b.Html, @"调动比较</a>.*?__doPostBack\(&#39;([^&]*Textbutton5)&#39;"));
                Assert.Equal(0L, Db.Scalar("select count(*) from datacomparedefine where name='调动比较'"));
            }
            finally
            {
                Db.Scalar("update employeefix set dept_id=1 where emp_id=2");
                Db.Scalar("delete from employeefixhis");
                Db.Scalar("delete from departmentfixhis");
                Db.Scalar("delete from datacomparedefine where name='调动比较'");
            }
        }

        [Fact]
        public void DataCompareWithABadDateShowsTheErrorAndComparesNothing()
        {
            var b = LoggedOn();
            b.Get("/Query/DataComparerDefineForm.aspx");
            b.PostBack("BtnFieldSelect");
            b.PostBack("BtnFieldSelect", "", "FieldSelect$SelectedField", "dept_id", "FieldSelect$SelectedFieldDesc", "单位ID");
            // A begin date with month 13 keeps the browser on the define form with the date error,
            // and no compare result is shown.
            b.PostBack("BtnExecute", "", "TxtBeginTime", "2026-13-45");
            Assert.EndsWith("/Query/DataComparerDefineForm.aspx", b.Location.AbsolutePath);
            Assert.Contains("输入日期的格式错误", b.Html);
            Assert.DoesNotContain("数据比较没有差异", b.Html);
        }

        [Fact]
        public void ReportDialogRegistersANewReport()
        {
            var b = LoggedOn();
            b.Get("/Query/ReportForm.aspx");
            b.PostBack("ImageTextButton1");
            // The dialog fields are posted under the ReportDataModule1$ prefix; the DrpType value
            // is stored as time_style, and the row is marked local_define=1.
            b.PostBack("ReportDataModule1$BtnOk", "", "ReportDataModule1$TxtName", "工资汇总", "ReportDataModule1$TxtFormat", "工资汇总.xml",
                "ReportDataModule1$TxtFile", "工资汇总.xls", "ReportDataModule1$DrpType", "4");
            try
            {
                var row = Db.Rows("select * from report where name='工资汇总'").Rows[0];
                Assert.Equal("工资汇总.xls", row["excel_file"]);
                Assert.Equal(4, Convert.ToInt32(row["time_style"]));
                Assert.Equal(1, Convert.ToInt32(row["local_define"]));
            }
            finally
            {
                Db.Scalar("delete from report where name='工资汇总'");
            }
        }

        [Fact]
        public void ValidationFromTheMenuListsTheRowsItsQueriesFind()
        {
            var b = LoggedOn();
            string url = Target(b.Html, @"(/Query/ValidateExecuteForm.aspx\?[^&]*)&#39;");
            // Setting sec_id to 0 for employee 3 gives the menu's validation queries a row to
            // find. The page starts a background task, and its id is posted back as
            // __EVENTARGUMENT every 500 ms, up to 60 times, until the page redirects to
            // DefaultFormat listing only that employee.
            Db.Scalar("update employeefix set sec_id=0 where emp_id=3");
            try
            {
                b.Get(url);
                string task = Target(b.Html, @"backgroundTaskId='([0-9a-f-]{36})'");
                for (int i = 0; i < 60 && b.Location.AbsolutePath.EndsWith("ValidateExecuteForm.aspx"); i++)
                {
                    Thread.Sleep(500);
                    b.Post("__EVENTARGUMENT", task);
                }
                Assert.Equal("/Query/DefaultFormat.aspx", b.Location.AbsolutePath);
                Assert.Contains(">王五</td>", b.Html);
                Assert.DoesNotContain(">张三</td>", b.Html);
            }
            finally
            {
                Db.Scalar("update employeefix set sec_id=2 where emp_id=3");
            }
        }

        [Fact]
        public void DataCompareListsItsDefinitionsAndComparesTwoMonths()
        {
            var b = LoggedOn();
            b.Get("/Query/DataComparerDefineListForm.aspx");
            Assert.Contains("人员变动", b.Html);
            // Before any history rows exist, define 521 finds no difference. After the setup, it
            // redirects to ExcelFormat with the result titled by the define's name and the change
            // in month order.
            b.Get("/Query/DataCompareShow.aspx?dataCompareID=00000000-0000-0000-0000-000000000521");
            Assert.Contains("数据比较没有差异", b.Html);
            // November is history; in December 李四 moves from 财务处 to 人事处
            Db.Scalar("insert into employeefixhis select * from employeefix");
            Db.Scalar("insert into departmentfixhis select * from departmentfix");
            Db.Scalar("update employeefix set dept_id=2 where emp_id=2");
            try
            {
                b.Get("/Query/DataCompareShow.aspx?dataCompareID=00000000-0000-0000-0000-000000000521");
                Assert.EndsWith("/Query/ExcelFormat.aspx", b.Location.AbsolutePath);
                Assert.Matches(new Regex("人员变动\\(变动\\).*李四.*财务处.*2026-11-01.*李四.*人事处.*2026-12-01", RegexOptions.Singleline), b.Html);
            }
            finally
            {
                Db.Scalar("update employeefix set dept_id=1 where emp_id=2");
                Db.Scalar("delete from employeefixhis");
                Db.Scalar("delete from departmentfixhis");
            }
        }

        [Fact]
        public void DataCompareWithAMistypedDateShowsTheErrorAndComparesNothing()
        {
            var b = LoggedOn();
            // EndTime has month 13, so the page shows the date error and stays put, reporting
            // neither an empty compare nor a configuration error.
            b.Get("/Query/DataCompareShow.aspx?dataCompareID=00000000-0000-0000-0000-000000000521&BeginTime=2026-11-01&EndTime=2026-13-01");
            Assert.Contains("输入日期的格式错误", b.Html);
            Assert.EndsWith("/Query/DataCompareShow.aspx", b.Location.AbsolutePath);
            Assert.DoesNotContain("数据比较没有差异", b.Html);
            Assert.DoesNotContain("数据比较的参数配置有错", b.Html);
        }

        [Fact]
        public void DownloadTextOfAMonthWithNoUploadsSendsAnEmptyList()
        {
            // Moves the month's upload folder aside so the month has no uploads, and moves it back
            // afterwards. The page still answers 200 with an empty Root element.
            string month = Path.Combine(QueryRuleTests.Root, "SalaryApplicationFiles", "UploadFiles", "下级送盘", "2026-12");
            bool uploaded = Directory.Exists(month);   // other tests upload into it: put it aside
            if (uploaded) Directory.Move(month, month + ".aside");
            try
            {
                var b = LoggedOn();
                b.Get("/UIP/DownloadText.aspx");
                Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
                Assert.Contains("<Root xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" />", b.Html);
            }
            finally
            {
                if (uploaded) Directory.Move(month + ".aside", month);
            }
        }

        [Fact]
        public void DownloadTextSendsTheUploadedFilesOfTheMonth()
        {
            // Writes one small file into a unit folder of the month. The page's XML lists it
            // inside a Document named by that folder, with its bytes base64 encoded. The whole
            // unit folder is deleted afterwards.
            string dir = Path.Combine(QueryRuleTests.Root, "SalaryApplicationFiles", "UploadFiles", "下级送盘", "2026-12", "财务处");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.txt"), "hello");
            try
            {
                var b = LoggedOn();
                b.Get("/UIP/DownloadText.aspx");
                Assert.Contains("function Save()", b.Html);
                Assert.Contains("<Document DirectoryName=\"财务处\"><File><Name>a.txt</Name><Data dt:dt=\"bin.base64\">aGVsbG8=</Data></File></Document>", b.Html);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
