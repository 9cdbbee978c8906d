using System;
using System.Threading;
using Xunit;

namespace Salary.Tests
{
    [Collection("Site")]
    public class BackupTests
    {
        readonly Site site;
        public BackupTests(Site site) { this.site = site; }

        [Fact]
        public void DatabaseIsBackedUpDownloadedAndListedForRestore()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            b.Get("/BackupRestore/BackupRestore.aspx");
            string name = "backup" + DateTime.Now.Ticks;
            b.Post("txt_BakFileName", name, "btnBackup", "备份");
            // the page is posted back (as its task monitor does) until the backup has finished; then its zip comes down
            byte[] zip = new byte[0];
            for (int i = 0; i < 60 && !(zip.Length > 2 && zip[0] == 'P' && zip[1] == 'K'); i++)
            {
                Thread.Sleep(1000);
                zip = b.PostBytes();
            }
            Assert.True(zip.Length > 2 && zip[0] == 'P' && zip[1] == 'K');
            foreach (var page in new[] { "/BackupRestore/BackupRestore.aspx", "/BackupRestore/FileRestore.aspx" })
            {
                b.Get(page);
                Assert.Contains(name, b.Html);
            }
        }
    }
}
