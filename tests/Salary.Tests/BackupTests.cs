/*
 * Exercises database backup and restore through their pages. A backup is started by posting its
 * form and then polled by reposting until a zip comes down; after that it appears in both lists
 * and can be deleted from either. The restore test downloads a backup and uploads it again. It
 * then checks that data written after the backup is gone and that the site asks for a new logon.
 * Rows and files the tests create are removed afterwards.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Salary.Tests
{
    [Collection("Site")]
    public class BackupTests
    {
        readonly Site site;
        public BackupTests(Site site) { this.site = site; }

        /// <summary>Backs the database up from its page under a new name; the page is posted back (as its task monitor does)
        /// until the backup has finished; returns the name and the zip that then comes down.</summary>
        static string Backup(Browser b, out byte[] zip)
        {
            b.Get("/BackupRestore/BackupRestore.aspx");
            // Ticks make the name unique per run, which the list and file checks rely on.
            string name = "backup" + DateTime.Now.Ticks;
            b.Post("txt_BakFileName", name, "btnBackup", "备份");
            // Starts empty so the first IsZip check fails and polling begins. Up to 60 one-second
            // reposts are made, and the last answer is returned even if it never became a zip.
            zip = new byte[0];
            for (int i = 0; i < 60 && !IsZip(zip); i++)
            {
                Thread.Sleep(1000);
                zip = b.PostBytes();
            }
            return name;
        }

        /// <summary>
        /// A zip starts with the bytes P and K; data of fewer than three bytes never counts.
        /// </summary>
        static bool IsZip(byte[] data) => data.Length > 2 && data[0] == 'P' && data[1] == 'K';

        /// <summary>The postback target of a command of the backup list's row for <paramref name="name"/>.</summary>
        static string Command(Browser b, string name, string command) =>
            Regex.Match(b.Html, name + @"</span>.*?__doPostBack\(&#39;([^&]*" + command + ")&#39;", RegexOptions.Singleline).Groups[1].Value;

        [Fact]
        public void DatabaseIsBackedUpDownloadedAndListedForRestore()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            string name = Backup(b, out byte[] zip);
            Assert.True(IsZip(zip));
            foreach (var page in new[] { "/BackupRestore/FileRestore.aspx", "/BackupRestore/BackupRestore.aspx" })
            {
                b.Get(page);
                Assert.Contains(name, b.Html);
            }
            Delete(b, name);
        }

        /// <summary>Deletes the backup from the current page's list: it leaves the list, and its files the disk.</summary>
        static void Delete(Browser b, string name)
        {
            string page = b.Location.AbsolutePath;
            // The row's delete link is found by the backup's name among the list's postback links.
            b.PostBack(Command(b, name, "lbtDelete"));
            Assert.DoesNotContain(name, b.Get(page));
            string file = Path.Combine(QueryRuleTests.Root, "SalaryApplicationFiles", "DatabaseBackup", name);
            // File removal may lag behind the page, so up to ten seconds (20 × 500 ms) pass
            // waiting for the zip to go before both files are checked.
            for (int i = 0; i < 20 && File.Exists(file + ".zip"); i++) Thread.Sleep(500);
            Assert.False(File.Exists(file) || File.Exists(file + ".zip"));
        }

        [Fact]
        public void A_downloaded_backup_uploaded_on_the_restore_page_brings_the_database_back_and_restarts_the_site()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            string name = Backup(b, out _);
            // The marker is written after the backup was taken, so a successful restore must
            // remove it.
            Db.Scalar("insert into report (id, name) values ('restore-marker', '恢复前')");
            string upload = Path.Combine(QueryRuleTests.Root, "SalaryApplicationFiles", "DatabaseBackup", name + "up");
            try
            {
                b.Get("/BackupRestore/FileRestore.aspx");
                byte[] zip = b.PostBytes("__EVENTTARGET", Command(b, name, "lbtDown"));
                Assert.True(IsZip(zip));
                // 确定 runs copyFile(), which posts the chosen file with its name in Hidden1
                b.Get("/BackupRestore/FileRestore.aspx");
                Assert.Contains("function copyFile()", b.Html);
                Assert.Contains("name=\"InputFile\"", b.Html);
                // Uploaded under a new name so it does not clash with the backup already on disk;
                // Hidden1 carries that name along with the file.
                b.PostFile("InputFile", name + "up.zip", zip, "Hidden1", name + "up.zip", "HiddenForCheck", "", "BtnSubmit", "确定");
                // The page is reposted once a second, for up to a minute, until it shows the
                // notice that confirming exits the system.
                for (int i = 0; i < 60 && !b.Html.Contains("按确定后会退出工资管理系统"); i++)
                {
                    Thread.Sleep(1000);
                    b.Post();
                }
                Assert.Equal(0L, Db.Scalar("select count(*) from report where id='restore-marker'"));
                // the site restarts: the session ends, and the administrator logs on again
                for (int i = 0; i < 60 && b.Location.AbsolutePath != "/secure/logon.aspx"; i++)
                {
                    Thread.Sleep(500);
                    b.Get("/BackupRestore/FileRestore.aspx");
                }
                Assert.True(b.LogOn("admin", "admin"));
                b.Get("/BackupRestore/FileRestore.aspx");
                Delete(b, name);
            }
            finally
            {
                // Runs whether or not the test passed, removing the marker and both forms of the
                // uploaded file.
                Db.Scalar("delete from report where id='restore-marker'");
                File.Delete(upload);
                File.Delete(upload + ".zip");
            }
        }

        [Fact]
        public void The_backup_pages_refuse_a_backup_without_a_name_and_a_restore_without_a_zip()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            b.Get("/BackupRestore/BackupRestore.aspx");
            // A name of one space counts as no name.
            b.Post("txt_BakFileName", " ", "btnBackup", "备份");
            Assert.Contains("请提供备份文件名！", b.Html);
            b.Get("/BackupRestore/FileRestore.aspx");
            // A file name that is not a zip is refused before any restore.
            b.Post("Hidden1", "backup.sql", "BtnSubmit", "确定");
            Assert.Contains("请选择正确的恢复数据库！", b.Html);
        }
    }
}
