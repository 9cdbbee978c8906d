using System;
using Xunit;

namespace Salary.Tests
{
    [Collection("Site")]
    public class LanlefenTests
    {
        readonly Site site;
        public LanlefenTests(Site site) { this.site = site; }

        [Fact]
        public void ParameterListOpensItsDataPageWhichShowsExportsAndReturnsToTheList()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            b.Get("/Special/TFGZ/XJParamListForm.aspx");
            b.PostBack("dgParams$ctl01$TextButton1");
            Assert.EndsWith("/Special/LANLEFEN/XJParamData.aspx", b.Location.AbsolutePath);
            Assert.Contains("岗位津贴标准", b.Html);
            Assert.Matches("<Col>300(\\.00)?</Col>.*<Col>120(\\.00)?</Col>", b.Html);
            b.PostBack("Imagetextbutton1");
            Assert.EndsWith("/Common/Excel.aspx", b.Location.AbsolutePath);
            Assert.Matches("300.*120", b.Html.Replace("\n", ""));
            b.Get("/Special/TFGZ/XJParamListForm.aspx");
            b.PostBack("dgParams$ctl01$TextButton1");
            b.PostBack("ItbReturn");
            Assert.EndsWith("/Special/TFGZ/XJParamListForm.aspx", b.Location.AbsolutePath);
        }
    
        [Fact]
        public void AfterUpdateActionRunsForTheEmployeeFromTheMenu()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            Assert.Contains("/Special/TFGZ/ActionAfterUpdateExeForm.aspx?empid=1", b.Get("/default.aspx"));
            b.Get("/Special/TFGZ/ActionAfterUpdateExeForm.aspx?empid=1&Action=退休");
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.DoesNotContain("Exception", b.Html);
        }
    }
}
