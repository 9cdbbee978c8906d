/*
 * Drives the change-password page through a logged-on browser from the shared Site fixture. The
 * page must reject a confirm that differs, a new password holding a quote, and a wrong current
 * password, and then accept a valid change. The test then checks that the stored value is not the
 * typed one, that only the new password logs on, and that the seeded one is put back before it
 * follows the page's redirect home.
 */
using Xunit;

namespace Salary.Tests
{
    [Collection("Site")]
    public class PasswordTests
    {
        readonly Site site;
        public PasswordTests(Site site) { this.site = site; }

        [Fact]
        public void ChangedPasswordIsTheOneThatLogsOn()
        {
            // Later log-on checks use fresh browsers, so b keeps its session on the form for the
            // postbacks that follow.
            var b = site.NewBrowser();
            Assert.True(b.LogOn("user1", "1234"));
            b.Get("/Purview/ChangeUserPwdForm.aspx");
            b.PostBack("BtnOk", "", "TxtPwd", "1234", "TxtNewPwd", "5678", "TxtConfirmPwd", "5679");
            Assert.Contains("新密码与确认密码不同", b.Html);
            b.PostBack("BtnOk", "", "TxtPwd", "1234", "TxtNewPwd", "56'78", "TxtConfirmPwd", "56'78");
            Assert.Contains("新密码中请不要包含以下字符", b.Html);
            b.PostBack("BtnOk", "", "TxtPwd", "wrong", "TxtNewPwd", "5678", "TxtConfirmPwd", "5678");
            Assert.Contains("密码输入错误", b.Html);
            b.PostBack("BtnOk", "", "TxtPwd", "1234", "TxtNewPwd", "5678", "TxtConfirmPwd", "5678");
            Assert.Contains("密码更新成功", b.Html);
            Assert.NotEqual("5678", Db.Scalar("select password from Logon where login_name='user1'"));   // stored hashed, not as typed
            Assert.True(site.NewBrowser().LogOn("user1", "5678"));
            Assert.False(site.NewBrowser().LogOn("user1", "1234"));
            b.PostBack("BtnOk", "", "TxtPwd", "5678", "TxtNewPwd", "1234", "TxtConfirmPwd", "1234");   // put the seeded password back
            Assert.True(site.NewBrowser().LogOn("user1", "1234"));
            b.Get(System.Text.RegularExpressions.Regex.Match(b.Html, "document.location.href='([^']*)'").Groups[1].Value);   // after 密码更新成功 the page sends the browser home
            Assert.Equal("/", b.Location.AbsolutePath);
            Assert.Contains("MainContainer", b.Html);
        }
    }
}
