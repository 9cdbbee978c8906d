/*
 * Checks the page for restoring deleted employees, end to end through the served site, and what it
 * writes to the database. Each test seeds its employee straight into the tables and drives the
 * pages with a Browser from the shared Site. It then checks both the HTML and the rows through Db.
 * Clear runs before and after each test, so rows left by a failed run are removed the next time.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Salary.Tests
{
    /// <summary>
    /// Joins the "Site" collection, so every test here shares one started site, and its tests never
    /// run beside the other collections'.
    /// </summary>
    [Collection("Site")]
    public class RestoreEmpTests
    {
        readonly Site site;
        public RestoreEmpTests(Site site) { this.site = site; }

        /// <summary>
        /// Deletes employees 95 and 96 from the current, history and approval tables. It runs first
        /// so earlier failures leave nothing behind, and last so other tests see none of these
        /// rows.
        /// </summary>
        static void Clear()
        {
            foreach (var t in new[] { "EmployeeFix", "EmployeeUnFix", "EmployeeFixHis", "EmployeeUnFixHis", "Ext_06工资审批表数据信息" })
                Db.Scalar("delete from " + t + " where emp_id in (95,96)");
        }

        /// <summary>The name of the row's 选择 check box in the list of deleted employees.</summary>
        static string CheckBoxOf(Browser b, string name) =>
            Regex.Match(b.Html, name + @"</td>.*?<input[^>]*type=""checkbox""[^>]*name=""([^""]*chkOne)""", RegexOptions.Singleline).Groups[1].Value;

        [Fact]
        public void An_employee_deleted_by_the_delete_task_is_listed_and_restored()
        {
            // employee 95, with November 2026 archived in the history tables by the month end
            Clear();
            // The current rows begin on the day after the archived month ends, and the history
            // UnFix row holds 2345.6 where the current one holds 0. That difference lets the
            // restore checks below tell which row the values came from.
            foreach (var sql in ("insert into EmployeeFix values (95,'孙七',1,1,1,'','','C095','','','',NULL,'',NULL,'2000-01-01','9999-12-31','2000-01-01','9999-12-31');"
                + "insert into EmployeeUnFix values (95,'',0,0,'2026-12-01','2026-12-31','2026-12-01','9999-12-31');"
                + "insert into EmployeeFixHis values (95,'孙七',1,1,1,'','','C095','','','',NULL,'',NULL,'2000-01-01','2026-11-30','2000-01-01','9999-12-31');"
                + "insert into EmployeeUnFixHis values (95,'',2345.6,0,'2026-11-01','2026-11-30','2026-11-01','9999-12-31')").Split(';'))
                Db.Scalar(sql);
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            Assert.Contains("/BackupRestore/RestoreEmp.aspx", b.Html);
            // Deletes through the delete task itself, so the history rows it leaves behind are the
            // ones the restore page reads.
            b.Get("/UIP/Task.aspx?task=删除人员&empids=95");
            b.Post("__EVENTTARGET", "BtnDelete");
            Assert.Equal(0L, Db.Scalar("select count(*) from EmployeeFix where emp_id=95"));

            b.Get("/BackupRestore/RestoreEmp.aspx");
            Assert.Contains("孙七", b.Html);
            Assert.DoesNotContain("孙七", b.Post("TxtEmpName", "周", "__EVENTTARGET", "BtnSearch"));
            Assert.Contains("孙七", b.Post("TxtEmpName", "孙", "__EVENTTARGET", "BtnSearch"));
            // PostBytes leaves Html unchanged, so the form posted on the next steps is still the
            // search result that lists the employee.
            byte[] output = b.PostBytes("__EVENTTARGET", "BtnOutput");
            Assert.Equal("application/vnd.ms-excel", b.ContentType.MediaType);
            // Decodes with the charset the download declares, not an assumed one.
            string list = System.Text.Encoding.GetEncoding(b.ContentType.CharSet).GetString(output);
            Assert.Contains("孙七", list);
            // The export must be the list alone, not the page with its form state.
            Assert.DoesNotContain("__VIEWSTATE", list);
            // Ticking the row's box and clicking BtnOk first brings up a confirmation for one
            // person, not the restore.
            b.Post("__EVENTTARGET", "BtnOk", CheckBoxOf(b, "孙七"), "on");
            Assert.Contains("确认要恢复下列1人吗", b.Html);
            // PostBack finds BtnOk's full control name from the confirmation page's __doPostBack
            // calls and sends "ok" as the argument that confirms.
            b.PostBack("BtnOk", "ok");
            Assert.Contains("恢复删除人员成功", b.Html);
            Assert.Equal("C095", Db.Scalar("select efc02 from EmployeeFix where emp_id=95"));
            // The restored row starts on the day after the archived month, not on the history
            // row's own start.
            Assert.Equal(new DateTime(2026, 12, 1), Convert.ToDateTime(Db.Scalar("select bgn_date from EmployeeFix where emp_id=95")));
            Assert.Equal(2345.6m, Db.Scalar("select eun16 from EmployeeUnFix where emp_id=95"));
            Assert.DoesNotContain("孙七", b.Get("/BackupRestore/RestoreEmp.aspx"));
            Clear();
        }

        [Fact]
        public void An_employee_whose_unit_is_gone_is_not_restored()
        {
            Clear();
            // Only a history row exists, with 99 in the column the test name treats as a unit that
            // is gone.
            Db.Scalar("insert into EmployeeFixHis values (96,'周八',99,0,1,'','','C096','','','',NULL,'',NULL,'2000-01-01','2026-11-30','2000-01-01','9999-12-31')");
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            b.Get("/BackupRestore/RestoreEmp.aspx");
            // Sends BtnOk with argument "ok" straight away, skipping the confirmation page, so
            // only the unit check can stop the restore.
            b.Post("__EVENTTARGET", "BtnOk", "__EVENTARGUMENT", "ok", CheckBoxOf(b, "周八"), "on");
            Assert.Contains("所属单位已撤销", b.Html);
            Assert.Equal(0L, Db.Scalar("select count(*) from EmployeeFix where emp_id=96"));
            Clear();
        }
    }
}
