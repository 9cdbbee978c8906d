using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Salary.Common.Context;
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
        public void WrongPasswordIsRefused()
        {
            var b = site.NewBrowser();
            Assert.False(b.LogOn("admin", "wrong"));
            Assert.DoesNotContain("菜单管理", b.Get("/Menu/MenuManagerForm.aspx"));
        }

        [Fact]
        public void LogoffEndsTheSession()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            b.Get("/secure/logoff.aspx");
            b.Get("/Menu/MenuManagerForm.aspx");
            Assert.Contains("logon.aspx", b.Location.AbsolutePath);
        }

        [Fact]
        public void SingleSignOnWithTheDesEncodedPassword()
        {
            var des = new DESCryptoServiceProvider().CreateEncryptor(Encoding.UTF8.GetBytes("Salary01"), Encoding.UTF8.GetBytes("Wellatec"));
            var plain = Encoding.UTF8.GetBytes("admin#admin");
            var b = site.NewBrowser();
            b.Get("/secure/logon.aspx?PWD=" + Uri.EscapeDataString(Convert.ToBase64String(des.TransformFinalBlock(plain, 0, plain.Length))));
            Assert.Contains("系统管理", b.Html);
        }

        [Fact]
        public void WebUserLogsOnByUnitAndNameAndTheLogonIsLogged()
        {
            long before = Convert.ToInt64(Db.Scalar("select count(*) from WebLogin_Log where uid=1"));
            var b = site.NewBrowser();
            b.Get("/Special/TFGZ/WebLogon.aspx");
            b.PostBack("drpDepts", "", "drpDepts", "财务处");
            b.Post("drpUsers", "1", "TxtPassword", "1234", "BtnLogin", "登录");
            Assert.Contains("系统管理", b.Html);
            Assert.Equal(before + 1, Convert.ToInt64(Db.Scalar("select count(*) from WebLogin_Log where uid=1")));
        }

        [Fact]
        public void HomePageMailboxPanelShowsTheUsersMessages()
        {
            ApplicationConfiguration.OnApplicationStart(Path.Combine(site.Root, "web"));
            MailManager.SendRichMessage("admin", "升级出现错误", "第3行出错");
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            Assert.Contains("升级出现错误", b.Get("/DefaultBehind.aspx?Command=Init"));
        }
    }
}
