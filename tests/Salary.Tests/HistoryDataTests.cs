/*
 * Drives the history-data page through a browser: one month's rows for one unit and one employee
 * are put into the four history tables and unloaded to a file. They are then either reloaded by
 * unit, or zipped, downloaded, deleted, uploaded and reloaded by month. History runs the clean-up
 * deletes first and then the given statements, so each test starts and ends with none of these
 * rows. Month captures every column of the month's rows as text, so a reload can be compared with
 * what was there before unloading.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Salary.Tests
{
    /// <summary>
    /// Tests in the "Site" collection run one after another and receive the shared Site through the
    /// constructor.
    /// </summary>
    [Collection("Site")]
    public class HistoryDataTests
    {
        readonly Site site;
        public HistoryDataTests(Site site) { this.site = site; }

        static void History(string sql)
        {
            // The deletes run before any insert, so a row left by an earlier run cannot clash with
            // the new ones; with null, only this clean-up happens.
            foreach (var t in new[] { "EmployeeFixHis where emp_id=90", "EmployeeUnFixHis where emp_id=90", "DepartmentFixHis where dept_id=9", "DepartmentUnFixHis where dept_id=9" })
                Db.Scalar("delete from " + t);
            // Statements are split on ';', so no inserted value may itself contain a semicolon.
            if (sql != null) foreach (var s in sql.Split(';')) Db.Scalar(s);
        }

        /// <summary>Chooses an action on the first panel, sees August 2026 offered and confirms it.</summary>
        static void Choose(Browser b, string action, string button, string text)
        {
            b.Get("/BackupRestore/HistoryDataForm.aspx");
            b.Post("RBLFirst", action, "Button1_ok", "下一步");
            Assert.Contains("2026年8月", b.Html);
            b.Post(button, text);
        }

        /// <summary>unit 9 with employee 90, whose August 2026 lies in the history tables</summary>
        const string August = "insert into DepartmentFixHis values (9,'历史处',0,'','009','',0,0,'2000-01-01','2026-11-30','2000-01-01','9999-12-31',NULL,NULL,NULL,NULL,NULL,NULL);"
            + "insert into DepartmentUnFixHis values (9,NULL,NULL,0,0,0,0,0,NULL,'2026-08-01','2026-08-31','2026-08-01','9999-12-31');"
            + "insert into EmployeeFixHis values (90,'赵六',9,0,1,'','','C001','','','',NULL,'',NULL,'2000-01-01','2026-11-30','2000-01-01','9999-12-31');"
            + "insert into EmployeeUnFixHis values (90,'',1234.5,0,'2026-08-01','2026-08-31','2026-08-01','9999-12-31')";

        /// <summary>unit 9's August 2026 in the history tables, every column</summary>
        static string Month() => string.Join(";", new[] { "EmployeeUnFixHis where emp_id=90", "DepartmentUnFixHis where dept_id=9" }.Select(t =>
            string.Join("|", Db.Rows("select * from " + t).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray)))));

        [Fact]
        public void A_month_of_history_is_unloaded_to_a_file_and_the_unit_loaded_back_the_same()
        {
            History(August);
            string before = Month();
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            Choose(b, "Export", "Btn2_ok", "卸载");
            // Unloading must remove the month from both variable history tables, which these two
            // counts confirm.
            Assert.Equal(0L, Db.Scalar("select count(*) from EmployeeUnFixHis where emp_id=90"));
            Assert.Equal(0L, Db.Scalar("select count(*) from DepartmentUnFixHis where dept_id=9"));

            // reloaded by unit: unit 9's box is ticked
            b.Get("/BackupRestore/HistoryDataForm.aspx");
            b.Post("RBLFirst", "ImportDept", "Button1_ok", "下一步");
            // The unit checkbox's name is generated by the page, so it is read from the HTML by
            // finding the input whose value is 9, and that name is posted back to tick it.
            b.Post(Regex.Match(b.Html, @"name=""([^""]*)"" value=""9""").Groups[1].Value, "9", "Btn4_ok", "恢复");
            // The reloaded rows must match the snapshot column for column, not only in count.
            Assert.Equal(before, Month());
            History(null);
        }

        [Fact]
        public void History_files_are_zipped_for_download_deleted_and_uploaded_back()
        {
            History(August);
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            Choose(b, "Export", "Btn2_ok", "卸载");

            b.Post("RBLFirst", "Zip", "Button1_ok", "下一步");
            b.Post("RadioButtonList1", "Zip", "Btn_5_OK", "确定");
            // The zip is built as a background task: its id is taken from the ShowBT call and the
            // state page is polled up to 60 times at 500 ms, about 30 seconds, until it reports
            // Completed; then the page is told of the success by a postback.
            string task = Regex.Match(b.Html, @"ShowBT\('([0-9a-f-]{36})'").Groups[1].Value;
            var poll = site.NewBrowser();
            for (int i = 0; i < 60 && !poll.Get("/Common/GetBackgroupTaskState.aspx?taskid=" + task).Contains("<State>Completed</State>"); i++)
                Thread.Sleep(500);
            b.Post("__EVENTTARGET", "BTPostBack", "__EVENTARGUMENT", "ZipSuccess");
            // The download address sits in the script that sets the hidden frame's src; only the
            // 'PK' bytes that begin a zip archive are checked.
            byte[] zip = b.GetBytes(Regex.Match(b.Html, @"ifr_myajax_hdf'\).src='([^']*)'").Groups[1].Value);
            Assert.True(zip.Length > 2 && zip[0] == 'P' && zip[1] == 'K');

            b.Post("RBLFirst", "Zip", "Button1_ok", "下一步");
            b.Post("RadioButtonList1", "Delete", "Btn_5_OK", "确定");
            // Deleting needs a second, confirming postback; afterwards the month is no longer
            // offered for reload.
            b.PostBack("Btn_5_OK", "ConfirmDelete");
            b.Post("RBLFirst", "ImportMonth", "Button1_ok", "下一步");
            Assert.DoesNotContain("2026年8月", b.Html);

            b.Get("/BackupRestore/HistoryDataForm.aspx");
            b.Post("RBLFirst", "UnZip", "Button1_ok", "下一步");
            // Uploading the downloaded archive brings the file back, so the month is offered
            // again, and reloading it restores the employee's amount of 1234.5.
            b.PostFile("InputFile", "history.his.zip", zip, "Btn_6_OK", "上传");
            Choose(b, "ImportMonth", "Btn3_ok", "恢复");
            Assert.Equal(1234.5m, Db.Scalar("select eun16 from EmployeeUnFixHis where emp_id=90 and bgn_date='2026-08-01'"));
            History(null);
        }
    }
}
