using Xunit;

namespace Salary.Tests
{
    /// <summary>Purview and users (JOBS section 2): each page after logon, against the seeded rows.</summary>
    [Collection("Site")]
    public class PurviewTests
    {
        readonly Site site;
        public PurviewTests(Site site) { this.site = site; }

        Browser Admin()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        [Fact]
        public void ScopeListShowsTheSeededScope()
        {
            var b = Admin();
            Assert.Contains("/Purview/ScopeListForm.aspx", b.Html);
            Assert.Contains("所有人员类型", b.Get("/Purview/ScopeListForm.aspx"));
        }

        [Fact]
        public void PurviewListShowsThePurviews()
        {
            Assert.Contains("数据录入", Admin().Get("/Purview/PurviewListForm.aspx"));
        }

        [Fact]
        public void ApplicationParameterSavesTheSiteName()
        {
            var b = Admin();
            b.Get("/Common/ApplicationParameter.aspx");
            Assert.Contains("工资管理中心", b.Html);
            b.Post("TxtSiteName", "测试站点", "Button1", "保存");
            Assert.Equal("测试站点", Db.Scalar("select parameter_value from ApplicationParameter where parameter_name='站点名称'"));
        }
    }
}
