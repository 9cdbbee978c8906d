using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Salary.Common.Context;
using Salary.Feedback;
using Salary.SystemFramework;
using Xunit;

namespace Salary.Tests
{
    [Collection("Site")]
    public class LogonTests
    {
        readonly Site site;
        public LogonTests(Site site) { this.site = site; }

        [Fact]
        public void AdminLogsOnAndSeesTheMenu()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            Assert.Contains("菜单管理", b.Html);
        }

        [Fact]
        public void PagesAndScriptsNameTheirUtf8Charset()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            foreach (var path in new[] { "/secure/logon.aspx", "/AjaxNet/default.aspx", "/aspnet_client/Fetch/Dialog.js" })
            {
                b.Get(path);
                Assert.Equal("utf-8", b.ContentType?.CharSet);
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var b = site.NewBrowser();
            Assert.False(b.LogOn("admin", "wrong"));
            // Without a logon the menu page does not appear.
            Assert.DoesNotContain("菜单管理", b.Get("/Menu/MenuManagerForm.aspx"));
        }

        [Fact]
        public void LogoffEndsTheSession()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            // The page and its location are kept so a post from a page left open can be replayed
            // after logoff.
            string page = b.Get("/Common/ExeInfoBrowser.aspx"); var at = b.Location;
            b.Get("/secure/logoff.aspx");
            b.Get("/Menu/MenuManagerForm.aspx");
            Assert.Contains("logon.aspx", b.Location.AbsolutePath);
            // The old page's form fields are sent with no session behind them.
            b.Html = page; b.Location = at;
            b.Post("BtnSearch", "搜索");   // a page left open: the master page sends its post with no session to the start page
            Assert.Equal("/default.htm", b.Location.AbsolutePath);
            Assert.Contains("/secure/logon.aspx", b.Html);
        }

        [Fact]
        public void LogoffSuspendsTheUsersRunningTask()
        {
            // Counted as a difference from before, since earlier runs may leave suspended tasks
            // behind.
            const string suspended = "select count(*) from UIPTask where login_name='clerk' and state=3";
            long before = Convert.ToInt64(Db.Scalar(suspended));
            var b = site.NewBrowser();
            Assert.True(b.LogOn("clerk", "clerk"));
            b.Get("/UIP/Task.aspx?task=工资向导");
            Assert.Contains("请选择要做的工作", b.Html);
            b.Get("/secure/logoff.aspx");
            // Suspension can land after the logoff response, so it is polled for up to 20 × 500 ms
            // = 10 s.
            for (int i = 0; i < 20 && Convert.ToInt64(Db.Scalar(suspended)) == before; i++) System.Threading.Thread.Sleep(500);
            Assert.Equal(before + 1, Convert.ToInt64(Db.Scalar(suspended)));
        }

        /// <summary>"user#password" encoded as the portal does for ?PWD= (DES with the EncodeSettings key and IV).</summary>
        static string Des(string text)
        {
            // Key and IV are 8 bytes each, as DES requires. The Base64 text is escaped so '+', '/'
            // and '=' survive the query string.
            var des = new DESCryptoServiceProvider().CreateEncryptor(Encoding.UTF8.GetBytes("Salary01"), Encoding.UTF8.GetBytes("Wellatec"));
            var plain = Encoding.UTF8.GetBytes(text);
            return Uri.EscapeDataString(Convert.ToBase64String(des.TransformFinalBlock(plain, 0, plain.Length)));
        }

        [Fact]
        public void SingleSignOnWithTheDesEncodedPassword()
        {
            var b = site.NewBrowser();
            // No form is posted, because the PWD parameter alone logs the user on.
            b.Get("/secure/logon.aspx?PWD=" + Des("admin#admin"));
            Assert.Contains("系统管理", b.Html);
        }

        [Fact]
        public void WebUserLogsOnByUnitAndNameAndTheLogonIsLogged()
        {
            long before = Convert.ToInt64(Db.Scalar("select count(*) from WebLogin_Log where uid=1"));
            var b = site.NewBrowser();
            b.Get("/Special/TFGZ/WebLogon.aspx");
            // Choosing the unit posts back to fill the users list, so a user can be picked only
            // after it.
            b.PostBack("drpDepts", "", "drpDepts", "财务处");
            b.Post("drpUsers", "1", "TxtPassword", "1234", "BtnLogin", "登录");
            Assert.Contains("系统管理", b.Html);
            Assert.Equal(before + 1, Convert.ToInt64(Db.Scalar("select count(*) from WebLogin_Log where uid=1")));
        }

        [Fact]
        public void WebUserLogsOnByCodeOrByDesSingleSignOnAndAWrongPasswordIsRefused()
        {
            const string logged = "select count(*) from WebLogin_Log where uid=1";
            long before = Convert.ToInt64(Db.Scalar(logged));
            var b = site.NewBrowser();
            b.Get("/Special/TFGZ/WebLogon.aspx");
            b.PostBack("rblLoginType", "", "rblLoginType", "2");
            // Type 2 logs on by code. The wrong password must add no log row, since the count at
            // the end expects exactly two more, one per successful logon.
            b.Post("tbUserID", "1", "TxtPassword", "4321", "BtnLogin", "登录");
            Assert.DoesNotContain("系统管理", b.Html);
            b.Post("tbUserID", "1", "TxtPassword", "1234", "BtnLogin", "登录");
            Assert.Contains("系统管理", b.Html);
            // A fresh browser, so the earlier session cannot carry this logon.
            Assert.Contains("系统管理", site.NewBrowser().Get("/Special/TFGZ/WebLogon.aspx?PWD=" + Des("1#1234")));
            Assert.Equal(before + 2, Convert.ToInt64(Db.Scalar(logged)));
        }

        [Fact]
        public void HomePageMailboxPanelShowsTheUsersMessages()
        {
            // Sets up the configuration in the test process from the site's web folder, so the
            // mail call here reaches the same data as the site.
            ApplicationConfiguration.OnApplicationStart(Path.Combine(site.Root, "web"));
            MailManager.SendRichMessage("admin", "升级出现错误", "第3行出错");
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            Assert.Contains("升级出现错误", b.Get("/DefaultBehind.aspx?Command=Init"));
        }

        [Fact]
        public void HomePageQueryPanelRunsThePredefinedTaskQueryForItsRoleOnly()
        {
            // the two predefined task queries the panels run (ids fixed in DefaultBehind), the second for the coming months
            foreach (var q in new[] { "00000000-3487-4b2a-9e5b-6fb20963f47c", "00000000-3487-4b2a-9e5b-6fb20963f47d" })
                Db.Scalar($"insert into query values ('{q}','本月提醒','','*0',0,0,'',2,NULL,NULL); insert into query_instance values ('{q.Replace("00000000-", "00000001-")}','{q}',0,'本月提醒','','','','dept_id,emp_id','','all',0,'','1900-01-01','9999-12-31','1900-01-01','9999-12-31');"
                    + $" insert into query_item values ('{q.Replace("00000000-", "00000001-")}',0,'姓名','emp_name',0,'',0,'')");
            // Role 18 gives clerk the reminder panels. Admin lacks the role and must not see them.
            Db.Scalar("insert into Role values (18,'工作提醒',''); insert into LogonRole values ('clerk',18)");
            try
            {
                var clerk = site.NewBrowser();
                Assert.True(clerk.LogOn("clerk", "clerk"));
                Assert.Contains("本月需要进行的工作提醒", clerk.Get("/DefaultBehind.aspx?Command=Init"));
                Assert.Contains("未来几个月需要进行的工作", clerk.Html);
                Assert.Contains("张三", clerk.Html);
                var admin = site.NewBrowser();
                Assert.True(admin.LogOn("admin", "admin"));
                Assert.DoesNotContain("本月需要进行的工作提醒", admin.Get("/DefaultBehind.aspx?Command=Init"));
            }
            finally
            {
                // Deleting by id prefix removes both queries and their instances.
                Db.Scalar("delete from query_item where instance_id like '00000001-3487-%'; delete from query_instance where query_id like '00000000-3487-%';"
                    + " delete from query where query_id like '00000000-3487-%'; delete from LogonRole where role_id=18; delete from Role where role_id=18");
            }
        }

        [Fact]
        public void ContextOnANamedDataSourceServesTheLoggedOnUserAndSendsOthersToLogon()
        {
            var b = site.NewBrowser();
            // Without a logon the page redirects to logon, with a ReturnUrl that leads back to it.
            b.Get("/Common/Runtime/DeptTreeModule.aspx?server=WebData");
            Assert.Equal("/secure/logon.aspx", b.Location.AbsolutePath);
            Assert.Contains("ReturnUrl=/Common/Runtime/DeptTreeModule.aspx", Uri.UnescapeDataString(b.Location.Query));
            Assert.True(b.LogOn("admin", "admin"));
            Assert.Contains("人事处", b.Get("/Common/Runtime/DeptTreeModule.aspx?server=WebData"));
        }

        [Fact]
        public void ABagLeftForTheNextStartIsAcceptedWhenTheSiteStarts()
        {
            ApplicationConfiguration.OnApplicationStart(Path.Combine(site.Root, "web"));
            // The bag is written under the application path's ExchangeTemp, where the restarted
            // site must pick it up.
            string dir = Path.Combine(ApplicationConfiguration.ApplicationFilePath, "ExchangeTemp"), bag = Path.Combine(dir, "admin.exchange");
            Directory.CreateDirectory(dir);
            Db.Scalar("insert into Menu values (9901, 8, 91, '启动时接收', '', '/default.aspx?bag=1', '', '', NULL)");
            try
            {
                var e = Exchange.GetBlank(bag);
                e.AddEntity("菜单", "9901", "启动时接收");
                e.SetComment(new DTOComment { Version = "", NeedVersions = new string[0] });
                e.Generate(new SystemContext(new LogonBase()));
                // The row is deleted after the bag holds it, so finding it again proves the bag
                // was applied.
                Db.Scalar("delete from Menu where menu_id=9901");
                File.SetLastWriteTimeUtc(Path.Combine(site.Root, "web", "Web.config"), DateTime.UtcNow);   // the site restarts
                System.Threading.Thread.Sleep(5000);   // a request that meets the old application's unload may never be answered
                var b = site.NewBrowser();
                // Retries for up to 60 × 1 s until the restarted site answers a logon and has
                // taken the bag away.
                for (int i = 0; i < 60 && (!b.LogOn("admin", "admin") || File.Exists(bag)); i++) System.Threading.Thread.Sleep(1000);
                Assert.False(File.Exists(bag));
                Assert.Equal("启动时接收", Db.Scalar("select title from Menu where menu_id=9901"));
                Assert.Contains("启动时接收", b.Get("/default.aspx"));
            }
            finally
            {
                // Row and bag are removed even on failure, so a leftover bag is not applied at a
                // later start.
                Db.Scalar("delete from Menu where menu_id=9901");
                File.Delete(bag);
            }
        }
    }
}
