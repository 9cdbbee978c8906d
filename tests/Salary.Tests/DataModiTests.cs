/*
 * Drives the web application's data-entry jobs end to end through a Browser from the shared "Site"
 * fixture. Each test logs on as admin, posts WebForms events, and checks both the returned HTML
 * and database rows through Db. Helpers add and remove throwaway employees with ids from 9001 up
 * so the seeded employees stay as other tests expect them. Grid edits take the page's XML data
 * island, change one cell, post it to XMLAccept.aspx for a cache key, then post that key with the
 * save event. Background jobs are awaited by polling either the database or the task state page
 * with a bounded number of sleeps.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Salary.Tests
{
    /// <summary>Data entry and modification (JOBS section 5): each job from its menu entry after logon, against the seeded rows.</summary>
    [Collection("Site")]
    public class DataModiTests
    {
        /// <summary>
        /// xUnit injects the collection fixture, so every test in the "Site" collection shares one
        /// running site and those tests do not run in parallel.
        /// </summary>
        readonly Site site;
        public DataModiTests(Site site) { this.site = site; }

        /// <summary>
        /// This seeded form is opened by most edit tests. Its cell a1 is 人员编号 (efc02) and a2 is the
        /// identity number (efc05), as the asserts show.
        /// </summary>
        const string FormId = "6f1c2a50-0000-4000-8000-000000000001";

        /// <summary>
        /// Each call makes a new browser, so tests never share a session. A failed logon stops the
        /// test here.
        /// </summary>
        Browser LogOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        /// <summary>
        /// Used for selects, inserts and deletes alike. Non-query statements simply return no
        /// value.
        /// </summary>
        static object Scalar(string sql) => Db.Scalar(sql);

        /// <summary>An employee of the test's own in unit 1, so that the seeded employees stay as other tests expect them.</summary>
        internal static void AddEmployee(int id, string name, string code)
        {
            // The fixed row puts the person in unit 1, section 1 and etype 1, valid 2000-01-01 to
            // 9999-12-31. Values are concatenated straight into the SQL.
            Scalar("insert into EmployeeFix (emp_id,emp_name,dept_id,sec_id,etype_id,emp_password,efa01,efc02,efc05,bgn_date,end_date,implement_date,disable_date)"
                + " values (" + id + ",'" + name + "',1,1,1,'','','" + code + "','','2000-01-01','9999-12-31','2000-01-01','9999-12-31')");
            // The unfixed row covers December 2026 only.
            Scalar("insert into EmployeeUnFix (emp_id,bgn_date,end_date,implement_date,disable_date) values (" + id + ",'2026-12-01','2026-12-31','2026-12-01','9999-12-31')");
        }

        internal static void RemoveEmployee(int id)
        {
            // Clears every table a test can write for a person, including history and the approval
            // table the delete job fills. Rows that are absent delete as nothing, so this can run
            // after partial setup.
            foreach (var t in new[] { "EmployeeFix", "EmployeeUnFix", "EmployeeFixHis", "EmployeeUnFixHis", "Ext_06工资审批表数据信息" })
                Scalar("delete from " + t + " where emp_id=" + id);
        }

        /// <summary>Sends the edited rows as the page's sendXml() does (XMLAccept keeps them in the cache) and returns the cache key.</summary>
        string SendXml(string xml)
        {
            // Posts with a fresh HttpClient, without the browser's cookies. The trimmed response
            // body is the cache key the save post then refers to.
            using (var http = new HttpClient())
                return http.PostAsync(site.Url + "/Common/XMLAccept.aspx", new StringContent(xml, System.Text.Encoding.UTF8, "text/xml"))
                    .Result.Content.ReadAsStringAsync().Result.Trim();
        }

        /// <summary>The page's data island &lt;XML id="Data"&gt; with the grid's cell (row, col), both from 0, edited to value:
        /// what the grid script TableBuild.js writes into the island and its sendXml() posts.</summary>
        internal static string Edited(string html, int row, int col, string value)
        {
            // The pattern takes the Matrix inside the Data island, either with a closing tag or
            // self-closed when empty. If the island is missing, LoadXml gets an empty string and
            // throws.
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(Regex.Match(html, @"<XML id=""Data"">\s*(<Matrix.*?(?:</Matrix>|/>))", RegexOptions.Singleline).Groups[1].Value);
            ((System.Xml.XmlElement)doc.DocumentElement.ChildNodes[row]).SetAttribute("a" + col, value);
            return doc.OuterXml;
        }

        /// <summary>The tasks' unit step (SelectSingleDeptForm): its unit dialog returns the unit, and the task goes on.</summary>
        internal static void ChooseUnit(Browser b, int dept)
        {
            // BtnDept2 opens the unit dialog. The second post plays the dialog's close: the hidden
            // field named from the page's "var id='…'" plus "_ReturnValue" carries the unit id.
            b.PostBack("BtnDept2");
            b.PostBack("ModalDialog1", "", Regex.Match(b.Html, @"var id='([^']+)'").Groups[1].Value + "_ReturnValue", dept.ToString());
        }

        [Fact]
        public void MenuReachesTheDataEntryJobs()
        {
            var b = LogOn();
            // Every data-entry menu target must appear on the page shown after logon.
            foreach (var entry in new[] { "/DataModi/FormListForm.aspx", "task=多人数据修改", "task=新增人员", "task=删除所选人员", "task=恢复所选人员上月数据", "/DataModi/BatchModiListForm.aspx", "task=单位管理", "task=单人数据修改" })
                Assert.Contains(entry, b.Html);
        }

        [Fact]
        public void FormIsListedAndSavedAsANewForm()
        {
            var b = LogOn();
            Assert.Contains("人员基本信息", b.Get("/DataModi/FormListForm.aspx"));
            b.Get("/DataModi/FormEditForm.aspx?formid=" + FormId);
            // BtnSaveAs stores the opened form under a new name and id, with the time fields set
            // to December 2026.
            b.Post("__EVENTTARGET", "BtnSaveAs", "TxtFormName", "工资录入", "TimeModule1$LblBgnDate", "20261201", "TimeModule1$LblImplementDate", "20261201");
            string id = (string)Scalar("select form_id from FormDefine where form_name='工资录入'");
            Assert.NotEqual(FormId, id);
            // The copy keeps the original's items, so efc05 appears in its item XML.
            Assert.Contains("efc05", (string)Scalar("select items from FormDefine where form_id='" + id + "'"));
            Assert.Contains("工资录入", b.Get("/DataModi/FormListForm.aspx"));
            b.Get("/DataModi/FormEditForm.aspx?formid=" + id);
            // BtnDelete removes the new form and redirects to the list, where only the original
            // remains.
            b.Post("__EVENTTARGET", "BtnDelete");
            Assert.Equal(0L, Scalar("select count(*) from FormDefine where form_id='" + id + "'"));
            Assert.Equal("/DataModi/FormListForm.aspx", b.Location.AbsolutePath);   // where the page's list button goes
            Assert.Contains("人员基本信息", b.Html);
            Assert.DoesNotContain("工资录入", b.Html);
            // The form's etype rows are cleared directly so no rows remain for the removed form.
            Scalar("delete from FormEtype where form_id='" + id + "'");
            Scalar("delete from FormEtypeDetail where form_id='" + id + "'");
        }

        [Fact]
        public void EmployeesAreEditedThroughAFormAndAMissingRequiredValueIsRefused()
        {
            AddEmployee(9003, "周八", "C001");
            try
            {
                var b = LogOn();
                b.Get("/UIP/Task.aspx?task=多人数据修改&formid=" + FormId);
                ChooseUnit(b, 1);
                Assert.Contains("周八", b.Html);
                // Counts the Row elements before the one whose a0 is the person's name, giving
                // that person's row index. If the name is absent, the count equals the number of
                // rows.
                int row = Regex.Matches(Regex.Match(b.Html, @"<XML id=""Data"">.*?</XML>", RegexOptions.Singleline).Value, @"<Row a0=""([^""]*)""").Cast<Match>().TakeWhile(m => m.Groups[1].Value != "周八").Count();
                // Clearing cell a1 (人员编号) must be refused: the message is shown and efc02 keeps
                // C001.
                string key = SendXml(Edited(b.Html, row, 1, ""));
                b.Post("__EVENTTARGET", "BtnSave", "MultiFormModule1$TxtXml", key);
                Assert.Contains("人员编号不能为空", b.Html);   // the refusal reaches the user
                Assert.Equal("C001", Scalar("select efc02 from EmployeeFix where emp_id=9003"));

                // The page is loaded afresh after the refused save, and the same row index is
                // reused on the assumption that the row order has not changed.
                b.Get("/UIP/Task.aspx?task=多人数据修改&formid=" + FormId);
                ChooseUnit(b, 1);
                key = SendXml(Edited(b.Html, row, 1, "C101"));
                b.Post("__EVENTTARGET", "BtnSave", "MultiFormModule1$TxtXml", key);
                Assert.Contains("保存成功", b.Html);
                Assert.Equal("C101", Scalar("select efc02 from EmployeeFix where emp_id=9003"));
            }
            finally { RemoveEmployee(9003); }
        }

        [Fact]
        public void EmployeeIsDeletedAndRecordedForTheLeaversReport()
        {
            AddEmployee(9001, "孙七", "C002");
            try
            {
                var b = LogOn();
                b.Get("/UIP/Task.aspx?task=删除所选人员");   // the menu's task picks the persons first
                // The person is picked through TfgzTests.Pick before the page offers the delete.
                TfgzTests.Pick(b, 9001);
                Assert.Contains("孙七", b.Html);
                b.Post("__EVENTTARGET", "BtnDelete");
                // The delete removes the fixed row and writes the person's name into the approval
                // table as a 减员信息表 row.
                Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from EmployeeFix where emp_id=9001")));
                Assert.Equal("孙七", Scalar("select c00 from Ext_06工资审批表数据信息 where bblx='减员信息表' and emp_id=9001"));
                // The confirmation page returns 'yes' to the dialog that asks before the delete.
                Assert.Contains("window.returnValue='yes'", b.Get("/Common/YesNoPage.html"));
            }
            finally { RemoveEmployee(9001); }
        }

        [Fact]
        public void LastMonthsDataIsRestored()
        {
            AddEmployee(9002, "吴九", "C003");
            try
            {
                // A November history row with efc02 'N001' gives the restore a value different
                // from the current C003.
                Scalar("insert into EmployeeFixHis select emp_id,emp_name,dept_id,sec_id,etype_id,emp_password,efa01,'N001',efc05,efc06,efc07,efd01,efc08,efd02,'2026-11-01','2026-11-30','2026-11-01','9999-12-31' from EmployeeFix where emp_id=9002");
                var b = LogOn();
                b.Get("/UIP/Task.aspx?task=恢复所选人员上月数据");
                TfgzTests.Pick(b, 9002);
                Assert.Contains("吴九", b.Html);
                b.Post("__EVENTTARGET", "BtnRestore");
                // The restore brings back N001 but starts the current row at December 1, not at
                // the history row's November date.
                Assert.Equal("N001", Scalar("select efc02 from EmployeeFix where emp_id=9002"));
                Assert.Equal(new DateTime(2026, 12, 1), Convert.ToDateTime(Scalar("select bgn_date from EmployeeFix where emp_id=9002")));
            }
            finally { RemoveEmployee(9002); }
        }

        [Fact]
        public void BatchModificationIsSavedOnceByNameAndDeletedFromTheList()
        {
            var b = LogOn();
            b.Get("/DataModi/BatchModiListForm.aspx");
            b.Post("__EVENTTARGET", "btnAdd");
            // An empty batch name is refused before anything is stored.
            b.Post("__EVENTTARGET", "BtnSave", "TxtBatchName", "");
            Assert.Contains("请输入批量修改的名称", b.Html);
            b.Post("__EVENTTARGET", "BtnSave", "TxtBatchName", "年终调资");
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from BatchModi where batch_name='年终调资'")));
            // A second, fresh form with the same name is refused, and the count stays at one.
            b.Get("/DataModi/BatchModiForm.aspx");
            b.Post("__EVENTTARGET", "BtnSave", "TxtBatchName", "年终调资");
            Assert.Contains("已存在该名称", b.Html);
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from BatchModi where batch_name='年终调资'")));
            b.Get("/DataModi/BatchModiListForm.aspx");
            // Isolates the table row holding the batch name, then takes the postback target of its
            // Textbutton5 link. &#39; is the HTML-encoded quote.
            var row = Regex.Match(b.Html, @"<tr[^>]*>(?:(?!</tr>).)*年终调资.*?</tr>", RegexOptions.Singleline).Value;
            b.Post("__EVENTTARGET", Regex.Match(row, @"__doPostBack\(&#39;([^&]*Textbutton5)&#39;").Groups[1].Value);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from BatchModi where batch_name='年终调资'")));
        }

        [Fact]
        public void BatchModificationItemTakesTheFieldChosenInThePickerAndItsExpression()
        {
            var b = LogOn();
            b.Get("/DataModi/BatchModiListForm.aspx");
            b.Post("__EVENTTARGET", "btnAdd");
            b.Post("__EVENTTARGET", "BtnAddItem");
            // the picker's button 人员编号: its script writes the field into the picker's hidden boxes (Form1.all, IE's, is given
            // to the browser), then it posts back
            Assert.Contains("Object.defineProperty(HTMLFormElement.prototype,\"all\"", b.Html);
            // Finds the picker button whose onclick writes efc02 and takes the postback target
            // from its href.
            string button = Regex.Match(b.Html, @"FieldSelect_SelectedField\.value=&#39;efc02&#39;[^""]*""\s+href=""javascript:__doPostBack\(&#39;([^&]+)&#39;").Groups[1].Value;
            // Posts the hidden fields that the button's script would have filled.
            b.Post("__EVENTTARGET", button, "FieldSelect$SelectedField", "efc02", "FieldSelect$SelectedFieldDesc", "人员编号");
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            // The expression editor returns the literal 'X999' through its hidden field.
            b.PostBack("ExpressionEditor1$TextButton1", "", "ExpressionEditor1$HidExp", "'X999'");
            try
            {
                b.Post("__EVENTTARGET", "BtnSave", "TxtBatchName", "统一编号");
                // The saved item records the field, its title and the expression as attributes.
                Assert.Contains("field=\"efc02\" title=\"人员编号\" expression=\"'X999'\"", (string)Scalar("select items from BatchModi where batch_name='统一编号'"));
            }
            finally { Scalar("delete from BatchModi where batch_name='统一编号'"); }
        }

        [Fact]
        public void DepartmentIsAddedThroughItsBaseInfoFormAndTakesNoPersonBeforeItHasASection()
        {
            var b = LogOn();
            b.Get("/UIP/Task.aspx?task=单位管理&DeptBaseInfo=6f1c2a50-0000-4000-8000-000000000002&DeptForms=6f1c2a50-0000-4000-8000-000000000002");
            Assert.Contains("财务处", b.Html);
            b.Post("__EVENTTARGET", "BtnAdd");
            // The new unit row holds the name in a0 and the code in a1.
            string key = SendXml("<Data><r a0=\"审计处\" a1=\"003\"/></Data>");
            b.Post("__EVENTTARGET", "SingleFormCoverModule1$BtnOk", "TxtXml", key);
            try
            {
                Assert.Equal("003", Scalar("select dfc00 from DepartmentFix where dept_name='审计处'"));
                // The new unit has no parent unit, so dept_super is 0.
                Assert.Equal(0, Convert.ToInt32(Scalar("select dept_super from DepartmentFix where dept_name='审计处'")));
                Assert.Contains("审计处", b.Html);
                // 新增人员 into it: the person would be on no page (they are joined to their section)
                b.Get((string)Scalar("select url from Menu where title='新增人员'"));
                ChooseUnit(b, Convert.ToInt32(Scalar("select dept_id from DepartmentFix where dept_name='审计处'")));
                // Cell a2 is left empty, as in the other person forms.
                b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"孙七\" a1=\"A005\" a2=\"\"/></Data>"));
                // The unit has no section yet, so adding a person is refused with a message and no
                // employee row is written.
                Assert.Contains("单位没有科室：请先在单位管理中为它增加科室", b.Html);
                Assert.Equal(0L, Scalar("select count(*) from EmployeeFix where emp_name='孙七'"));
            }
            finally
            {
                // Any row the add might have written is removed, so the name stays free for the
                // next run.
                foreach (System.Data.DataRow r in Db.Rows("select emp_id from EmployeeFix where emp_name='孙七'").Rows) RemoveEmployee(Convert.ToInt32(r[0]));
                // Unfixed rows are deleted first, while the subquery can still find the unit's id.
                Scalar("delete from DepartmentUnFix where dept_id=(select dept_id from DepartmentFix where dept_name='审计处')");
                Scalar("delete from DepartmentFix where dept_name='审计处'");
            }
        }

        [Fact]
        public void OneEmployeeIsEditedThroughAFormAndAnEmptyRequiredValueIsRefused()
        {
            AddEmployee(9004, "郑十", "C004");
            string logs = System.IO.Path.Combine(site.Root, "SalaryApplicationFiles/ExecuteInformation");
            // Removes log files of earlier runs that mention this person, so the single-entry
            // check below counts this run only.
            foreach (var log in System.IO.Directory.Exists(logs) ? System.IO.Directory.GetFiles(logs, "*", System.IO.SearchOption.AllDirectories) : new string[0])
                if (System.IO.File.ReadAllText(log).Contains("ID1=\"9004\""))
                    System.IO.File.Delete(log);   // logs of earlier runs for this person
            try
            {
                var b = LogOn();
                b.Get("/UIP/Task.aspx?task=单人数据修改&form=" + FormId);
                ChooseUnit(b, 1);
                // Takes the postback target of the unit list link whose text is the person's name.
                // The quote may be written plain or as &#39;.
                b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*EmpListModule1\$DLName\$[^'&]*)(?:'|&#39;)[^>]*>郑十<").Groups[1].Value);   // the person, from the unit's list
                Assert.Contains("郑十", b.Html);
                // An empty 人员编号 is refused and the stored code stays C004.
                b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"郑十\" a1=\"\" a2=\"\"/></Data>"));
                Assert.Contains("人员编号不能为空", b.Html);
                Assert.Equal("C004", Scalar("select efc02 from EmployeeFix where emp_id=9004"));
                b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"郑十\" a1=\"C777\" a2=\"\"/></Data>"));
                Assert.Equal("C777", Scalar("select efc02 from EmployeeFix where emp_id=9004"));

                // the change, and not the refused entry, is in the execution log that the log browser finds for this person
                b.Get("/Common/ExeInfoBrowser.aspx");
                // Textbutton3 opens the object dialog, and its return value "Emp:9004:郑十" selects
                // the person to search for.
                b.PostBack("Textbutton3");
                b.PostBack("ModalDialog1", "", "ModalDialog1_ReturnValue", "Emp:9004:郑十");
                b.Post("BtnSearch", "搜索");
                // Opens the first log found, through its TextButton1 in the dgRoles grid.
                b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)(dgRoles[^'&]*TextButton1)").Groups[1].Value);
                Assert.Contains("Update Object=Employee ID1=9004 Field=efc02 Value=C777", b.Html);
                // Exactly one efc02 entry must appear, which shows the refused save was not
                // logged.
                Assert.Single(Regex.Matches(b.Html, "Field=efc02"));
            }
            finally { RemoveEmployee(9004); }
        }

        [Fact]
        public void AMistypedDateIsRefusedInTheGridAndInTheOnePersonFormAndAGoodOneIsSaved()
        {
            AddEmployee(9005, "冯五", "C005");
            // A known starting date makes it possible to prove the refused dates changed nothing.
            Scalar("update EmployeeFix set efd01='1990-07-01' where emp_id=9005");
            const string form = "6f1c2a50-0000-4000-8000-0000000000d1";   // 姓名 and the date 参加工作时间
            // A two-item form with the name and the date 参加工作时间 (efd01), made available through a
            // FormEtype row.
            Scalar("insert into FormDefine values ('" + form + "','6f1c2a50-0000-4000-8000-0000000000d2','参加工作时间','姓名、参加工作时间','<Items>"
                + "<Item field=\"emp_name\" title=\"姓名\" format=\"\" expression=\"\" readonly=\"n\" iskey=\"n\" invisible=\"n\" length=\"0\" />"
                + "<Item field=\"efd01\" title=\"参加工作时间\" format=\"\" expression=\"\" readonly=\"n\" iskey=\"n\" invisible=\"n\" length=\"0\" /></Items>',"
                + "'2000-01-01','9999-12-31','2000-01-01','9999-12-31')");
            Scalar("insert into FormEtype values ('" + form + "',0,'*')");
            // Reads the stored date afresh on each call.
            Func<object> efd01 = () => Scalar("select efd01 from EmployeeFix where emp_id=9005");
            try
            {
                var b = LogOn();
                b.Get("/UIP/Task.aspx?task=多人数据修改&formid=" + form);
                ChooseUnit(b, 1);
                int row = Regex.Matches(Regex.Match(b.Html, @"<XML id=""Data"">.*?</XML>", RegexOptions.Singleline).Value, @"<Row a0=""([^""]*)""").Cast<Match>().TakeWhile(m => m.Groups[1].Value != "冯五").Count();
                // Month 13, day 45 in the grid's date cell must come back as a normal page, not an
                // error page.
                b.Post("__EVENTTARGET", "BtnSave", "MultiFormModule1$TxtXml", SendXml(Edited(b.Html, row, 1, "2026-13-45")));
                Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
                // The message contains a literal backslash-n, as it is written into the page's
                // script.
                Assert.Contains("参加工作时间更改失败\\n无法识别的日期：2026-13-45", b.Html);
                Assert.Equal(new DateTime(1990, 7, 1), efd01());

                b.Get("/UIP/Task.aspx?task=单人数据修改&form=" + form);
                ChooseUnit(b, 1);
                b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*EmpListModule1\$DLName\$[^'&]*)(?:'|&#39;)[^>]*>冯五<").Groups[1].Value);
                b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"冯五\" a1=\"2026-13-45\"/></Data>"));
                Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
                Assert.Contains("参加工作时间更改失败\\n无法识别的日期：2026-13-45", b.Html);
                Assert.Equal(new DateTime(1990, 7, 1), efd01());
                // The compact form 20010901 is accepted and stored as September 1, 2001.
                b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"冯五\" a1=\"20010901\"/></Data>"));
                Assert.Equal(new DateTime(2001, 9, 1), efd01());
            }
            finally
            {
                RemoveEmployee(9005);
                Scalar("delete from FormDefine where form_id='" + form + "'");
                Scalar("delete from FormEtype where form_id='" + form + "'");
            }
        }

        [Fact]
        public void EmployeeIsCreatedThroughAFormInTheChosenUnit()
        {
            var b = LogOn();
            b.Get("/UIP/Task.aspx?task=新增人员&formid=" + FormId);   // first the unit (SelectSingleDeptForm), as the menu starts it
            ChooseUnit(b, 2);
            // a0 is the name, a1 the code and a2 the identity number. The unit comes from the
            // dialog, not from the data.
            b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"赵六\" a1=\"A004\" a2=\"110101199001011234\"/></Data>"));
            // Rows[0] throws if no employee was created, before the try block starts.
            var row = Db.Rows("select emp_id,dept_id,sec_id,etype_id,efc02 from EmployeeFix where emp_name='赵六'").Rows[0];
            try
            {
                Assert.Equal(2, Convert.ToInt32(row["dept_id"]));
                Assert.Equal(2, Convert.ToInt32(row["sec_id"]));   // the unit's section 人事科
                // The new person gets etype 1, the same as the seeded employees.
                Assert.Equal(1, Convert.ToInt32(row["etype_id"]));
                Assert.Equal("A004", row["efc02"]);
                // 单人数据修改 lists the new person beside the unit's earlier one
                b.Get((string)Scalar("select url from Menu where title='单人数据修改'"));
                ChooseUnit(b, 2);
                Assert.Matches(@"EmpListModule1\$DLName\$[^>]*>赵六<", b.Html);
                Assert.Matches(@"EmpListModule1\$DLName\$[^>]*>王五<", b.Html);
            }
            finally { RemoveEmployee(Convert.ToInt32(row["emp_id"])); }
        }

        [Fact]
        public void DepartmentIsRemovedFromTheTreesContextMenu()
        {
            // A standalone unit with a high id, so removing it touches no seeded unit.
            Scalar("insert into DepartmentFix values (9301,'撤销处',0,'','930','',0,0,'2000-01-01','9999-12-31','2000-01-01','9999-12-31',NULL,NULL,NULL,NULL,NULL,NULL)");
            Scalar("insert into DepartmentUnFix (dept_id,bgn_date,end_date,implement_date,disable_date) values (9301,'2026-12-01','2026-12-31','2026-12-01','9999-12-31')");
            try
            {
                var b = LogOn();
                b.Get("/UIP/Task.aspx?task=单位管理&DeptBaseInfo=6f1c2a50-0000-4000-8000-000000000002&DeptForms=6f1c2a50-0000-4000-8000-000000000002");
                Assert.Contains("撤销处", b.Html);
                // The tree's context menu posts its command and the selected node through these
                // two hidden fields.
                b.Post("TreeView1_Command", "Remove", "TreeView1_Select1", "9301");
                Assert.Equal(0L, Scalar("select count(*) from DepartmentFix where dept_id=9301"));
                Assert.Equal(0L, Scalar("select count(*) from DepartmentUnFix where dept_id=9301"));
                Assert.DoesNotContain("撤销处", b.Html);
            }
            finally
            {
                // Runs in case the removal left either row behind.
                Scalar("delete from DepartmentFix where dept_id=9301");
                Scalar("delete from DepartmentUnFix where dept_id=9301");
            }
        }

        [Fact]
        public void SectionIsAddedFromTheDepartmentsSectionManager()
        {
            var b = LogOn();
            b.Get("/UIP/Task.aspx?task=单位管理&DeptBaseInfo=6f1c2a50-0000-4000-8000-000000000002&SecBaseInfo=6f1c2a50-0000-4000-8000-000000000003");
            // SectionManager on unit 1 moves to the section manager page for that unit.
            b.Post("TreeView1_Command", "SectionManager", "TreeView1_Select1", "1");
            Assert.Contains("SecManagerForm.aspx", b.Location.AbsolutePath);
            Assert.Contains("会计科", b.Html);
            try
            {
                b.Post("__EVENTTARGET", "BtnAdd");
                b.Post("__EVENTTARGET", "SingleFormCoverModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"出纳科\"/></Data>"));
                // The new section belongs to unit 1.
                Assert.Equal(1, Convert.ToInt32(Scalar("select dept_id from Section where sec_name='出纳科'")));
                Assert.Contains("出纳科", b.Html);
            }
            finally { Scalar("delete from Section where sec_name='出纳科'"); }
        }

        [Fact]
        public void ImportIsDefinedAndRunOnTheKeyedEmployees()
        {
            AddEmployee(9101, "钱一", "D001");
            try
            {
                var b = LogOn();
                Assert.Contains("/DataModi/ImportForm.aspx", b.Html);
                b.Get("/DataModi/ImportForm.aspx");
                Assert.Contains("<script type=\"text/javascript\" src=\"/DataModi/Import.js\"></script>", b.Html);   // readexcel(), modiAid(), checkName(), GetCommandLine()
                // the chosen file 人员ID,人员编号 / 9101,D101 as readexcel() sends it: the sheet's row number, then its cells
                void Choose() => b.Post("__EVENTTARGET", "First", "TxtXml", SendXml("<Matrix><Row a0=\"1\" a1=\"人员ID\" a2=\"人员编号\"/><Row a0=\"2\" a1=\"9101\" a2=\"D101\"/></Matrix>"));
                Choose();
                // modiAid's Items: column 1 to the button 人员ID clicked twice (the key), column 2 to 人员编号; checkName's ImportName
                Assert.Contains("modiAid(&#39;emp_id&#39;,&#39;人员ID&#39;)", b.Html);
                Assert.Contains("modiAid(&#39;efc02&#39;,&#39;人员编号&#39;)", b.Html);
                // Items lists "colN,field,title,flag;" per column, where flag 1 marks the key
                // column, here emp_id.
                b.Post("__EVENTTARGET", "BtnSave", "ImportName", "编号导入", "Items", "col1,emp_id,人员ID,1;col2,efc02,人员编号,0;");
                var id = (string)Scalar("select import_id from ImportDefine where import_name='编号导入'");
                // run at the address GetCommandLine() gives for the saved import
                b.Get("/DataModi/ImportForm.aspx?importid=" + id + "&SimpleMode=yes");
                Choose();
                b.Post("__EVENTTARGET", "BtnRun");
                // The run is in the background, so this waits up to 50 × 200 ms for the new code.
                for (int i = 0; i < 50 && (string)Scalar("select efc02 from EmployeeFix where emp_id=9101") != "D101"; i++)
                    System.Threading.Thread.Sleep(200);
                Assert.Equal("D101", Scalar("select efc02 from EmployeeFix where emp_id=9101"));
                // Posts the result the task monitor dialog returns, which makes the page report
                // success.
                b.Post("__EVENTTARGET", "ModalDialog2", "ModalDialog2_ReturnValue", "Success");
                Assert.Contains("导入成功", b.Html);
            }
            finally
            {
                RemoveEmployee(9101);
                Scalar("delete from ImportDefine where import_name='编号导入'");
            }
        }

        [Fact]
        public void ImportCreatesNewEmployeesInTheirUnitsAndRefusesOnesWithoutAUnit()
        {
            var b = LogOn();
            b.Get((string)Scalar("select url from Menu where title='导入新人员'"));
            // a sheet of 姓名 and 人员编号 only: the menu page has no unit either
            b.Post("__EVENTTARGET", "First", "TxtXml", SendXml("<Matrix><Row a0=\"1\" a1=\"姓名\" a2=\"编号\"/><Row a0=\"2\" a1=\"冯一\" a2=\"E100\"/></Matrix>"));
            b.Post("__EVENTTARGET", "BtnRun", "ImportName", "新人员导入", "Items", "col1,emp_name,姓名,0;col2,efc02,人员编号,0;");
            var poll = site.NewBrowser();
            // The first pass always polls. Polling stops once the state is no longer Running, or
            // after 60 × 300 ms.
            for (int i = 0; i < 60 && (i == 0 || poll.Html.Contains("<State>Running</State>")); i++)
            {
                System.Threading.Thread.Sleep(300);
                // The background task id is read from the page that started the run.
                poll.Get("/Common/GetBackgroupTaskState.aspx?taskid=" + Regex.Match(b.Html, @"btaskId=([0-9a-f-]{36})").Groups[1].Value);
            }
            Assert.Contains("<State>Error</State>", poll.Html);
            b.Post("__EVENTTARGET", "ModalDialog2", "ModalDialog2_ReturnValue", "Error");   // what the task monitor returns
            Assert.Contains("新人员导入：第1行 没有单位", b.Html);
            Assert.Equal(0L, Scalar("select count(*) from EmployeeFix where emp_name='冯一'"));
            // The second sheet adds a unit column, and the field list then offers dept_id (单位ID).
            b.Post("__EVENTTARGET", "First", "TxtXml", SendXml("<Matrix><Row a0=\"1\" a1=\"姓名\" a2=\"编号\" a3=\"单位\"/><Row a0=\"2\" a1=\"冯二\" a2=\"E101\" a3=\"2\"/></Matrix>"));
            Assert.Contains("modiAid(&#39;dept_id&#39;,&#39;单位ID&#39;)", b.Html);
            b.Post("__EVENTTARGET", "BtnSave", "ImportName", "新人员导入", "Items", "col1,emp_name,姓名,0;col2,efc02,人员编号,0;col3,dept_id,单位ID,0;");
            Assert.Equal(1L, Scalar("select count(*) from ImportDefine where import_name='新人员导入'"));
            // The saved definition is deleted at once, and the run below uses the page's current
            // items.
            Scalar("delete from ImportDefine where import_name='新人员导入'");
            b.Post("__EVENTTARGET", "BtnRun");
            // Waits up to 50 × 200 ms for the background run to create the person.
            for (int i = 0; i < 50 && Convert.ToInt32(Scalar("select count(*) from EmployeeFix where emp_name='冯二'")) == 0; i++)
                System.Threading.Thread.Sleep(200);
            var rows = Db.Rows("select emp_id,dept_id,sec_id,etype_id,efc02 from EmployeeFix where emp_name='冯二'").Rows;
            Assert.Equal(1, rows.Count);
            // The person is removed before the asserts, because this test has no finally block.
            RemoveEmployee(Convert.ToInt32(rows[0]["emp_id"]));
            Assert.Equal(2, Convert.ToInt32(rows[0]["dept_id"]));
            Assert.Equal(2, Convert.ToInt32(rows[0]["sec_id"]));   // the unit's section
            Assert.Equal(1, Convert.ToInt32(rows[0]["etype_id"]));
            Assert.Equal("E101", rows[0]["efc02"]);
        }

        [Fact]
        public void ExtensionInfoOfAnEmployeeIsReplacedByTheEditedGrid()
        {
            AddEmployee(9102, "陈三", "D002");
            try
            {
                var b = LogOn();
                b.Get("/DataModi/ExtInfoForm.aspx?empid=9102&info=学历");
                Assert.Contains("学历", b.Html);
                // Cell (0, 0) of the extension grid is the 学历 value, stored in column xl.
                b.Post("__EVENTTARGET", "BtnSave", "TxtXml", SendXml(Edited(b.Html, 0, 0, "本科")));
                Assert.Equal("本科", Scalar("select xl from ext_学历 where emp_id=9102"));
                Assert.Contains("本科", b.Html);
            }
            finally { Scalar("delete from ext_学历 where emp_id=9102"); RemoveEmployee(9102); }
        }

        [Fact]
        public void ExtensionInfoIsAddedToTheChosenEmployee()
        {
            AddEmployee(9103, "褚四", "D003");
            Scalar("insert into ext_学历 values (9103,'2000-01-01','9999-12-31','大专')");   // he has a record already
            try
            {
                var b = LogOn();
                b.Get("/UIP/Task.aspx?task=增加学历&property=学历");   // menu 增加学历
                ChooseUnit(b, 1);
                b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*EmpListModule1\$DLName\$[^'&]*)(?:'|&#39;)[^>]*>褚四<").Groups[1].Value);
                // The page marks the person's latest 学历 record.
                Assert.Matches(@">大专</td>\s*<td[^>]*>←最近一条学历<", b.Html);
                b.Post("__EVENTTARGET", "ExtInfoModule1$BtnSave", "ExtInfoModule1$TxtXml", SendXml(Edited(b.Html, 0, 0, "硕士")));
                // The new record is added beside the old one rather than replacing it, in
                // implement_date order.
                Assert.Equal("大专,硕士", Scalar("select group_concat(xl order by implement_date) from ext_学历 where emp_id=9103"));
                Assert.Matches(@">硕士</td>\s*<td[^>]*>←最近一条学历<", b.Html);   // the person's page again, with his new record
            }
            finally { Scalar("delete from ext_学历 where emp_id=9103"); RemoveEmployee(9103); }
        }

        [Fact]
        public void SingleEmployeeOperationsShowTheEmployeesTabsAndActions()
        {
            AddEmployee(9221, "卫五", "F001");
            try
            {
                var b = LogOn();
                Assert.Contains("task=单人操作", b.Html);
                b.Get("/UIP/Task.aspx?task=单人操作&CommandParameter=单人操作");
                ChooseUnit(b, 1);
                // Builds a URL template from the page's ajax script: the method goes in {0} and
                // its parameter in {1}, followed by the page's ajax key.
                string url = Regex.Match(b.Html, @"__myAjax.url=""([^""]*)""").Groups[1].Value + "{0}&Param={1}&MyAjaxKey=" + Regex.Match(b.Html, @"__myAjax\.myAjaxKey='([^']+)'").Groups[1].Value;
                // Init loads the page state and ChangeEmp switches it to the new person. Both
                // replies are checked together.
                string init = b.Get(string.Format(url, "Init", "")) + b.Get(string.Format(url, "ChangeEmp", "9221"));
                // The reply text is the failure message, so a miss shows what came back.
                Assert.True(init.Contains("卫五"), init);
                Assert.Contains("删除人员", init);
                Assert.Contains("SingleEmpEditForm.aspx?notmastered=yes&amp;mode=SingleForm&amp;empid=9221&amp;formid=" + FormId, init);
                // SetTab returns the link of the person's 学历 extension tab.
                string tab = b.Get(string.Format(url, "SetTab", "学历"));
                Assert.Contains("mode=ExtInfo&amp;empid=9221&amp;property=学历", tab);
                // The Delete action returns a modal call to the delete task for this person.
                string action = b.Get(string.Format(url, "Action", "Delete"));
                Assert.Contains("modalAction('/UIP/Task.aspx?task=删除人员&amp;empid=9221", action);
            }
            finally { RemoveEmployee(9221); }
        }

        [Fact]
        public void SingleEmployeeIsEditedThroughTheFormOfItsTab()
        {
            AddEmployee(9222, "蒋六", "F002");
            try
            {
                var b = LogOn();
                b.Get("/DataModi/SingleEmpEditForm.aspx?notmastered=yes&mode=SingleForm&empid=9222&formid=" + FormId + "&");
                Assert.Contains("蒋六", b.Html);
                // Opened with notmastered=yes, the page has no list bar script.
                Assert.DoesNotContain("UltraWebListbar2_AfterItemSelected", b.Html);
                b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"蒋六\" a1=\"F202\" a2=\"\"/></Data>"));
                Assert.Equal("F202", Scalar("select efc02 from EmployeeFix where emp_id=9222"));
                // The saved page calls ReportUpdateOK() to tell its host tab.
                Assert.Contains("ReportUpdateOK()", b.Html);
            }
            finally { RemoveEmployee(9222); }
        }

        [Fact]
        public void ComplexEditSavesTheFormOfTheChosenEmployee()
        {
            AddEmployee(9223, "沈七", "F003");
            try
            {
                var b = LogOn();
                Assert.Contains("task=综合数据修改", b.Html);
                b.Get("/UIP/Task.aspx?task=综合数据修改&form=" + FormId + "&property=学历");
                ChooseUnit(b, 1);
                b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*EmpListModule1\$DLName\$[^'&]*)(?:'|&#39;)[^>]*>沈七<").Groups[1].Value);
                Assert.Contains("沈七", b.Html);
                b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"沈七\" a1=\"F303\" a2=\"\"/></Data>"));
                Assert.Equal("F303", Scalar("select efc02 from EmployeeFix where emp_id=9223"));
                Assert.Contains("修改成功", b.Html);
            }
            finally { RemoveEmployee(9223); }
        }

        [Fact]
        public void ComplexEditOpensWithOnlyAFormOrOnlyAProperty()
        {
            AddEmployee(9227, "朱八", "F007");
            try
            {
                var b = LogOn();
                // The task opens with only a form.
                b.Get("/UIP/Task.aspx?task=综合数据修改&form=" + FormId);
                ChooseUnit(b, 1);
                b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*EmpListModule1\$DLName\$[^'&]*)(?:'|&#39;)[^>]*>朱八<").Groups[1].Value);
                b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"朱八\" a1=\"F707\" a2=\"\"/></Data>"));
                Assert.Equal("F707", Scalar("select efc02 from EmployeeFix where emp_id=9227"));

                // The task opens with only a property. The check is that the page loads and shows
                // the person.
                b.Get("/UIP/Task.aspx?task=综合数据修改&property=学历");
                ChooseUnit(b, 1);
                b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*EmpListModule1\$DLName\$[^'&]*)(?:'|&#39;)[^>]*>朱八<").Groups[1].Value);
                Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
                Assert.Contains("朱八", b.Html);
            }
            finally { RemoveEmployee(9227); }
        }

        [Fact]
        public void FormBatchModificationChangesEveryChosenEmployeeAndSkipsEmptyItems()
        {
            AddEmployee(9224, "韩八", "F004");
            AddEmployee(9225, "杨九", "F005");
            try
            {
                var b = LogOn();
                Assert.Contains("/DataModi/SimpleEmpBatchModiForm.aspx", b.Html);
                // The person ids arrive as a comma list in the query string.
                b.Get("/DataModi/SimpleEmpBatchModiForm.aspx?formid=" + FormId + "&empids=9224,9225&action=批量修改");
                Assert.Contains("身份证号", b.Html);
                // The page is run through QueryPageTests.ChecksBeforePosting before anything is
                // posted.
                QueryPageTests.ChecksBeforePosting(b.Html);
                // Input0 and Input1 are empty and must be skipped, so only the identity number
                // changes. That is why efc02 keeps F004.
                b.Post("__EVENTTARGET", "TextButton1", "Input0", "", "Input1", "", "Input2", "110101198001010000");
                // Waits up to 50 × 200 ms for both rows to change in the background.
                for (int i = 0; i < 50 && Convert.ToInt32(Scalar("select count(*) from EmployeeFix where efc05='110101198001010000'")) < 2; i++)
                    System.Threading.Thread.Sleep(200);
                Assert.Equal(2, Convert.ToInt32(Scalar("select count(*) from EmployeeFix where emp_id in (9224,9225) and efc05='110101198001010000'")));
                Assert.Equal("F004", Scalar("select efc02 from EmployeeFix where emp_id=9224"));
                b.Post("__EVENTTARGET", "ModalDialog2", "__EVENTARGUMENT", "OK", "ModalDialog2_ReturnValue", "Success");
                Assert.Contains("修改成功", b.Html);
            }
            finally { RemoveEmployee(9224); RemoveEmployee(9225); }
        }

        [Fact]
        public void FormBatchModificationReportsTheEmployeeItCannotChangeAndKeepsHisData()
        {
            AddEmployee(9226, "朱十", "F006");
            try
            {
                var b = LogOn();
                b.Get("/DataModi/SimpleEmpBatchModiForm.aspx?formid=" + FormId + "&empids=9226&action=批量修改");
                // A 60-character value in Input2 is what this test expects to fail for the person.
                b.Post("__EVENTTARGET", "TextButton1", "Input2", new string('1', 60));
                string id = Regex.Match(b.Html, @"btaskId=([0-9a-f-]{36})").Groups[1].Value;
                var poll = site.NewBrowser();
                // The first pass always polls, and polling stops when the state leaves Running or
                // after 60 × 300 ms.
                for (int i = 0; i < 60 && (i == 0 || poll.Html.Contains("<State>Running</State>")); i++)
                {
                    System.Threading.Thread.Sleep(300);
                    poll.Get("/Common/GetBackgroupTaskState.aspx?taskid=" + id);
                }
                b.Post("__EVENTTARGET", "ModalDialog2", "__EVENTARGUMENT", "OK", "ModalDialog2_ReturnValue", "Success");
                // The report names the person whose change failed.
                Assert.Contains("对朱十执行批量修改信息时失败", b.Html);
                // The failed change leaves efc05 at the empty value set when the person was added.
                Assert.Equal("", Scalar("select efc05 from EmployeeFix where emp_id=9226"));
            }
            finally { RemoveEmployee(9226); }
        }
    }
}
