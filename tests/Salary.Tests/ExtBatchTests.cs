/*
 * Drives the running site through a Browser logged on as admin to exercise the 学历 extension
 * property: editing one employee's record, defining and executing saved batch modifications, batch
 * adding, and importing pasted cells. Each result is checked with SQL against ext_学历. Tests create
 * employees with fixed 92xx ids and delete both their ext_学历 rows and the employee in finally
 * blocks, so a failed assert still cleans up. Grid input is first converted by SendXml, and its
 * reply is posted as the page's TxtXml. An import runs as a background task, which Import polls
 * before it answers the task's dialog.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Salary.Tests
{
    /// <summary>Extension info (JOBS section 5): edit per employee, batch modifications and their definitions, import; each from its menu entry.</summary>
    [Collection("Site")]
    public class ExtBatchTests
    {
        /// <summary>
        /// The "Site" collection fixture; xUnit runs the tests of one collection one at a time, so
        /// the fixed employee ids in these tests are not created twice at once.
        /// </summary>
        readonly Site site;
        public ExtBatchTests(Site site) { this.site = site; }

        /// <summary>
        /// Every test starts from a fresh browser; the assert stops the test at once if the admin
        /// logon is refused, instead of letting later page checks fail on the logon page.
        /// </summary>
        Browser LogOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        static object Scalar(string sql) => Db.Scalar(sql);

        /// <summary>
        /// Converts matrix XML the way the page script does: posts it as text/xml to XMLAccept.aspx
        /// and returns the trimmed reply, which the callers then post as TxtXml; the blocking
        /// .Result calls keep the test synchronous.
        /// </summary>
        string SendXml(string xml)
        {
            using (var http = new HttpClient())
                return http.PostAsync(site.Url + "/Common/XMLAccept.aspx", new StringContent(xml, System.Text.Encoding.UTF8, "text/xml"))
                    .Result.Content.ReadAsStringAsync().Result.Trim();
        }

        /// <summary>
        /// The ext_学历 rows go first, then the employee itself.
        /// </summary>
        static void Remove(int id) { Scalar("delete from ext_学历 where emp_id=" + id); DataModiTests.RemoveEmployee(id); }

        [Fact]
        public void MenuReachesTheExtensionInfoJobs()
        {
            var b = LogOn();
            // Only checks that the logged-on start page contains each of the seven task names or
            // page paths; no entry is followed.
            foreach (var entry in new[] { "task=扩展信息修改", "/DataModi/ExtInfoBatchModiForm1.aspx", "/DataModi/ExtPropBatchEditForm.aspx",
                "task=执行扩展属性批量修改", "task=批量增加学历", "/DataModi/ExtpropertyImportForm.aspx", "/DataModi/ExtInfoForm.aspx" })
                Assert.Contains(entry, b.Html);
        }

        [Fact]
        public void ExtensionInfoOfTheChosenEmployeesIsEditedOneByOne()
        {
            DataModiTests.AddEmployee(9201, "蒋一", "F001");
            try
            {
                var b = LogOn();
                b.Get("/UIP/Task.aspx?task=扩展信息修改&property=学历");
                DataModiTests.ChooseUnit(b, 1);
                // Finds the postback target of the name link in EmpListModule1's DLName list; the
                // regex accepts both a plain quote and the &#39; entity around the target.
                b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*EmpListModule1\$DLName\$[^'&]*)(?:'|&#39;)[^>]*>蒋一<").Groups[1].Value);
                Assert.Contains("蒋一", b.Html);
                // The saved matrix has one row whose a0 holds the new value and whose a1 is left
                // empty.
                b.Post("__EVENTTARGET", "ExtInfoModule1$BtnSave", "ExtInfoModule1$TxtXml", SendXml("<Matrix><Row a0=\"博士\" a1=\"\"/></Matrix>"));
                Assert.Equal("博士", Scalar("select xl from ext_学历 where emp_id=9201"));
            }
            finally { Remove(9201); }
        }

        [Fact]
        public void DeletingOneOfTwoRecordsSavedTogetherKeepsTheOther()
        {
            // Works below the web layer, in a transaction that the finally block rolls back, so
            // the rows inserted for employee 1 never persist.
            var c = new Salary.Common.Context.SystemContext(null, true);
            c.BeginTrans();
            try
            {
                // Two current records with identical dates, inserted in one statement.
                c.ExecuteNonQuery("insert into ext_学历 values (1,'2000-01-01','9999-12-31','大专'), (1,'2000-01-01','9999-12-31','本科')");
                var prop = new Salary.DataAccess.ExtProperties(1, c).GetProperty("学历", c);
                prop.Select("1=1");
                prop.Last();
                // Deletes only the row the cursor is on after Last(); the assert then expects
                // exactly one current record, so the delete must not also remove its twin.
                prop.Delete(-1);
                prop.SaveDirect(c);
                Assert.Equal(1, Convert.ToInt32(c.ExecuteScalar("select count(*) from ext_学历 where emp_id=1 and disable_date='9999-12-31'")));
            }
            finally { c.Rollback(); c.Close(); }
        }

        [Fact]
        public void BatchModificationShellListsTheFieldsAndSwitchesPanels()
        {
            var b = LogOn();
            b.Get("/DataModi/ExtInfoBatchModiForm1.aspx");
            // Before BtnCommon is posted the field list is absent; afterwards ListBox1 appears
            // with 学历 as its first option.
            Assert.DoesNotContain("ListBox1", b.Html);
            b.Post("__EVENTTARGET", "BtnCommon");
            Assert.Matches("<select[^>]*ListBox1[^>]*>\\s*<option[^>]*>学历</option>", b.Html);
        }

        /// <summary>Defines a public modification of 学历 whose common item is the given value, as a user does on the definition page.</summary>
        static void DefineBatch(Browser b, string name, string value)
        {
            b.Get("/DataModi/ExtPropBatchEditForm.aspx");
            // Each post acts on the page the previous step left, so this order (add item, open the
            // editor, submit the expression, save) is required.
            b.Post("__EVENTTARGET", "BtnCommonAddItem");
            b.PostBack("Textbutton2");
            // Wrapping the value in &apos; makes the expression a quoted literal rather than a
            // field reference.
            b.PostBack("ExpressionEditor1$TextButton1", "", "ExpressionEditor1$HidExp", "&apos;" + value + "&apos;");
            b.Post("__EVENTTARGET", "BtnSaveAs", "TxtName", name, "CheckBox1", "on");
        }

        /// <summary>
        /// Cuts BaseDirectory at the first "/tests/" and appends the resource folder; for example
        /// "/src/tests/Salary.Tests/bin/" gives
        /// "/src/SalaryApplicationFiles/Resource/扩展属性批量修改/学历/name.xml". If the path contains no
        /// "/tests/", IndexOf returns -1 and Substring throws.
        /// </summary>
        static string Definition(string name) =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.IndexOf("/tests/")), "SalaryApplicationFiles/Resource/扩展属性批量修改/学历", name + ".xml");

        [Fact]
        public void BatchModificationIsDefinedAndSavedByName()
        {
            var b = LogOn();
            try
            {
                DefineBatch(b, "补大专", "大专");
                Assert.Contains("补大专", b.Html);
                // The definition is checked as written to disk, not only as listed on the page.
                var xml = File.ReadAllText(Definition("补大专"));
                Assert.Contains("<col_name>学历</col_name>", xml);
                Assert.Contains("大专", xml);
            }
            finally { File.Delete(Definition("补大专")); }
        }

        [Fact]
        public void SavedBatchModificationIsExecutedAndItsFormulaOverridesTheCommonItemWhereItsConditionHolds()
        {
            DataModiTests.AddEmployee(9202, "沈二", "F002");
            DataModiTests.AddEmployee(9206, "秦六", "F006");
            var b = LogOn();
            try
            {
                DefineBatch(b, "按编号", "中专");
                // Tab 1 holds the formulas; a formula gets a condition, here efc02 = 'F006', and
                // its own item value 本科.
                b.PostBack("WebTab1", "1");
                b.Post("__EVENTTARGET", "BtnFormulaNew");
                b.Post("__EVENTTARGET", "BtnItemCondition");
                b.PostBack("ExpressionEditor1$TextButton1", "", "ExpressionEditor1$HidExp", "efc02 = &apos;F006&apos;");
                b.Post("__EVENTTARGET", "BtnFormulaAddItem");
                b.PostBack("Textbutton2");
                b.PostBack("ExpressionEditor1$TextButton1", "", "ExpressionEditor1$HidExp", "&apos;本科&apos;");
                b.Post("__EVENTTARGET", "BtnSave");
                b.Get("/UIP/Task.aspx?task=执行扩展属性批量修改&property=学历&batchName=按编号");
                DataModiTests.ChooseUnit(b, 1);
                // Runs over all of unit 1; 9202 fails the condition and keeps the common 中专, while
                // 9206 matches it and gets 本科.
                b.Post("__EVENTTARGET", "BtnExecute");
                Assert.Equal("中专", Scalar("select xl from ext_学历 where emp_id=9202"));
                Assert.Equal("本科", Scalar("select xl from ext_学历 where emp_id=9206"));
                Assert.Contains("修改成功", b.Html);
            }
            finally { File.Delete(Definition("按编号")); Remove(9202); Remove(9206); Scalar("delete from ext_学历 where emp_id in (1,2)"); }
        }

        [Fact]
        public void BatchAddInCoverModeReplacesTheCurrentRecords()
        {
            DataModiTests.AddEmployee(9207, "尤七", "F007");
            Scalar("insert into ext_学历 values (9207,'2000-01-01','9999-12-31','初中')");
            try
            {
                var b = LogOn();
                // SupplementMode=no is the cover mode; the seeded 初中 record must stop being
                // current.
                b.Get("/DataModi/SimpleExtInfoBatchModiForm.aspx?property=学历&empids=9207&SupplementMode=no");
                QueryPageTests.ChecksBeforePosting(b.Html);
                b.Post("__EVENTTARGET", "TextButton1", "Input0", "大学");
                // group_concat over current records returns just "大学", proving the old record is
                // not kept alongside.
                Assert.Equal("大学", Scalar("select group_concat(xl) from ext_学历 where emp_id=9207 and disable_date='9999-12-31'"));
            }
            finally { Remove(9207); }
        }

        [Fact]
        public void ExtensionInfoIsAddedToAllChosenEmployeesAtOnce()
        {
            DataModiTests.AddEmployee(9203, "韩三", "F003");
            DataModiTests.AddEmployee(9204, "杨四", "F004");
            try
            {
                var b = LogOn();
                b.Get("/UIP/Task.aspx?task=批量增加学历&property=学历");
                DataModiTests.ChooseUnit(b, 1);
                b.Post("__EVENTTARGET", "TextButton1", "Input0", "高中");
                Assert.Equal(2, Convert.ToInt32(Scalar("select count(*) from ext_学历 where emp_id in (9203,9204) and xl='高中'")));
                // Both sides are distinct-employee counts, so the add reached exactly the unit's
                // people.
                Assert.Equal(Scalar("select count(distinct emp_id) from EmployeeFix where dept_id=1"), Scalar("select count(distinct emp_id) from ext_学历 where xl='高中'"));   // the unit's people, no one else
            }
            finally { Remove(9203); Remove(9204); Scalar("delete from ext_学历 where emp_id in (1,2)"); }
        }

        /// <summary>Pastes rows (number, name, 学历) and runs the import; waits for the background task and answers its dialog.</summary>
        void Import(Browser b, string name, string xl, string answer) =>
            Import(b, "<Matrix><Row a0=\"1\" a1=\"姓名\" a2=\"学历\"/><Row a0=\"2\" a1=\"" + name + "\" a2=\"" + xl + "\"/></Matrix>", answer);

        /// <summary>Posts the cells as the page's pasteexcel() does (XMLAccept, then First) and runs the import as above.</summary>
        void Import(Browser b, string matrix, string answer)
        {
            b.Post("__EVENTTARGET", "First", "TxtXml", SendXml(matrix));
            b.Post("__EVENTTARGET", "BtnRun");
            // The background task id is a 36-character GUID taken from the page; if none is found
            // the id is empty.
            string id = Regex.Match(b.Html, @"btaskId=([0-9a-f-]{36})").Groups[1].Value;
            var poll = site.NewBrowser();
            // Polls at least once, then every 300 ms while the state reads Running, for at most 60
            // rounds (about 18 seconds), from a separate browser so b keeps its page.
            for (int i = 0; i < 60 && (i == 0 || poll.Html.Contains("<State>Running</State>")); i++)
            {
                Thread.Sleep(300);
                poll.Get("/Common/GetBackgroupTaskState.aspx?taskid=" + id);
            }
            // The dialog answer ("Success" or "Error") is posted back as ModalDialog1's return
            // value, which yields the final result page.
            b.Post("__EVENTTARGET", "ModalDialog1", "ModalDialog1_ReturnValue", answer);
        }

        [Fact]
        public void ExtensionPropertiesAreImportedAndAnUnknownEmployeeIsRefused()
        {
            DataModiTests.AddEmployee(9205, "朱五", "F005");
            try
            {
                var b = LogOn();
                // KeyFields=emp_name makes the employee name the matching key.
                b.Get("/DataModi/ExtpropertyImportForm.aspx?property=学历&KeyFields=emp_name");
                Import(b, "朱五", "硕士", "Success");
                Assert.Equal("硕士", Scalar("select xl from ext_学历 where emp_id=9205"));
                Assert.Contains("导入成功", b.Html);
                // An unknown name must be reported and must write nothing, checked by counting 研究生
                // rows.
                Import(b, "朱无", "研究生", "Error");
                Assert.Contains("朱无,找不到", b.Html);
                Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from ext_学历 where xl='研究生'")));
            }
            finally { Remove(9205); }
        }

        [Fact]
        public void CellsPastedFromASpreadsheetAreImportedForAPersonWithARecord()
        {
            DataModiTests.AddEmployee(9209, "许九", "F009");
            Scalar("insert into ext_学历 values (9209,'2000-01-01','9999-12-31','初中')");
            try
            {
                var b = LogOn();
                Assert.Contains("/DataModi/ExtpropertyImportForm.aspx", b.Html);   // menu 扩展属性导入
                Assert.Contains("function pasteexcel()", b.Get("/DataModi/Import.js"));
                b.Get("/DataModi/ExtpropertyImportForm.aspx");
                Assert.Contains("<textarea id=\"Cells\"", b.Html);
                Assert.Contains("pasteexcel();return", b.Html);
                // the cells 单位名称 部门名称 姓名 学历 / 财务处 会计科 许九 硕士 (the page's default keys) pasted in Cells
                Import(b, "<Matrix><Row a0=\"1\" a1=\"单位名称\" a2=\"部门名称\" a3=\"姓名\" a4=\"学历\"/>"
                    + "<Row a0=\"2\" a1=\"财务处\" a2=\"会计科\" a3=\"许九\" a4=\"硕士\"/></Matrix>", "Success");
                Assert.Contains("导入成功", b.Html);
                // Ordered by implement_date, the seeded 2000-01-01 record comes first, so the
                // import added a later 硕士 record and kept the old one.
                Assert.Equal("初中,硕士", Scalar("select group_concat(xl order by implement_date) from ext_学历 where emp_id=9209"));
            }
            finally { Remove(9209); }
        }
    }
}
