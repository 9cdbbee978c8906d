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
    }
}
