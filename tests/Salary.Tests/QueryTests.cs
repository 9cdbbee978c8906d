using System;
using System.Data;
using System.IO;
using System.Text;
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
        static string Root
        {
            get
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "Salary.Web.csproj"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
                return root;
            }
        }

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
            var context = new SystemContext(null);
            var query = Salary.Query.DataAccess.QueryDataAccess.SearchById(new Guid("00000000-0000-0000-0000-000000000501"), context);
            var info = new RuntimeInfo(context);
            var all = new QueryExecutor(query, context, info, Salary.Common.Time.TimeScope.TimeUnit.Empty).Execute(context);
            Assert.Equal(3, all[0].DataMatrix.Rows.Count);
            Assert.Equal("人员类型", all[0].Items[3].Title);
            Assert.Equal("张三", all[0].DataMatrix.Rows[0]["emp_name"]);
            Assert.Equal("财务处", all[0].DataMatrix.Rows[0]["dept_name"]);

            info.DeptID = 2;
            var dept = new QueryExecutor(query, context, info, Salary.Common.Time.TimeScope.TimeUnit.Empty).Execute(context);
            Assert.Equal("王五", dept[0].DataMatrix.Rows[0]["emp_name"]);
            Assert.Equal(1, dept[0].DataMatrix.Rows.Count);
            Assert.Equal(3, QueryExecutor.BaseInfoCount(new RuntimeInfo(context), context));
        }

        [Fact]
        public void ExtensionTableDirectorPicksTheLatestOrEarliestRows()
        {
            var context = new SystemContext(null);
            context.ExecuteNonQuery("create table ext_qtest (emp_id int, implement_date datetime, disable_date datetime, v varchar(20))");
            try
            {
                context.ExecuteNonQuery("insert into ext_qtest values (1,'2001-01-01','9999-12-31','a1'),(1,'2002-01-01','9999-12-31','a2'),(1,'2003-01-01','9999-12-31','a3'),"
                    + "(1,'2000-01-01','2001-01-01','old'),(2,'2005-01-01','9999-12-31','b1')");
                Func<string, int, string[]> run = (director, count) =>
                {
                    var qi = new QueryInstance();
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
            context.ExecuteNonQuery("insert into employeefix values (4,'赵六',2,0,1,'','','','','2026-12-01','9999-12-31','2000-01-01','9999-12-31')");
            try
            {
                var define = Salary.Query.DataAccess.DataCompareDefineDataAccess.SearcherById(new Guid("00000000-0000-0000-0000-000000000521"), context);
                var comparer = new DataComparer(define, new DateTime(2026, 12, 1), new DateTime(2026, 11, 1), new DateTime(2026, 12, 1), new RuntimeInfo(context));
                comparer.Compare(context);
                var removed = comparer.CompareResults[(int)DataCompareWay.DelNew].DataMatrix;
                var added = comparer.CompareResults[(int)DataCompareWay.NewTable].DataMatrix;
                var changed = comparer.CompareResults[(int)DataCompareWay.DiffEnd].DataMatrix;
                Assert.Equal("王五", Assert.Single(removed.Select()) ["emp_name"]);
                Assert.Equal("赵六", Assert.Single(added.Select())["emp_name"]);
                Assert.Equal(2, changed.Rows.Count);
                Assert.Equal("1", changed.Select("bgn_date='2026-11-01'")[0]["dept_id"].ToString());
                Assert.Equal("2", changed.Select("bgn_date='2026-12-01'")[0]["dept_id"].ToString());

                define.CompareNew = false;
                comparer = new DataComparer(define, new DateTime(2026, 12, 1), new DateTime(2026, 11, 1), new DateTime(2026, 12, 1), new RuntimeInfo(context));
                comparer.Compare(context);
                Assert.Empty(comparer.CompareResults[(int)DataCompareWay.NewTable].DataMatrix.Rows);
            }
            finally
            {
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
            string[] lines = File.ReadAllText(dir + file, Encoding.Default).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("人员名单|2", lines[0]);
            Assert.Equal("1     |张三      |财务处", lines[1]);
            Assert.Equal("2     |Li        |人事处", lines[2]);
        }

        [Fact]
        public void ExcelReportIsDrawnFromItsFrameAndTemplate()
        {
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
                Assert.Equal("人员名单（工资管理中心）", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("姓名", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("张三", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal("人事处", sheet.GetRow(4).GetCell(1).StringCellValue);
                Assert.Equal("离退休人员", sheet.GetRow(4).GetCell(2).StringCellValue);
            }
        }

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
                Assert.Equal("姓名", s.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("张三", s.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal("人事处", s.GetRow(3).GetCell(1).StringCellValue);
            }
        }
    }
}
