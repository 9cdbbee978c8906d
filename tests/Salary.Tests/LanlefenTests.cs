/*
 * Checks three special pages reached from the menu: the parameter list with its data page and
 * Excel export, the after-update action page, and the ZS pay-rise builder. Each test logs on as
 * the administrator in a new browser. The last test inserts an approval row and removes it in
 * finally, so other tests on the shared site do not see it.
 */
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
            // The first grid row's link is posted back by its generated control name and redirects
            // to the data page, which must show the seeded amounts 300 and 120, with or without
            // two decimals, in that order.
            b.PostBack("dgParams$ctl01$TextButton1");
            Assert.EndsWith("/Special/LANLEFEN/XJParamData.aspx", b.Location.AbsolutePath);
            Assert.Contains("岗位津贴标准", b.Html);
            Assert.Matches("a1=\"300(\\.00)?\".*a1=\"120(\\.00)?\"", b.Html);
            b.PostBack("Imagetextbutton1");
            Assert.EndsWith("/Common/Excel.aspx", b.Location.AbsolutePath);
            // Newlines are removed so that the two values can be matched across lines of the
            // exported HTML.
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
            // Checks only that the page answered OK and shows no exception text, not what the
            // action changed.
            Assert.DoesNotContain("Exception", b.Html);
        }

        [Fact]
        public void ZSPayRiseBuilderFromTheMenuCountsApprovalsByUnitAndMonth()
        {
            Db.Scalar("insert into Ext_06工资审批表数据信息 (emp_id,implement_date,disable_date,bblx,n03,zxrq) values (1,'2026-11-01','9999-12-31','工资变动',1,'2026-11-01')");
            try
            {
                var b = site.NewBrowser();
                Assert.True(b.LogOn("admin", "admin"));
                // The address is read from the menu row, so the test follows whatever URL the menu
                // stores for this title.
                b.Get((string)Db.Scalar("select url from Menu where title='增资表(ZS)'"));
                Assert.Equal("/Special/TFGZ/ZSZZBPreForm.aspx", b.Location.AbsolutePath);
                // Tags and whitespace are stripped before matching, so the unit's name and the
                // month must appear in that order in the visible text.
                Assert.Matches("财务处.*2026年11月", System.Text.RegularExpressions.Regex.Replace(b.Html, "<[^>]+>|\\s", ""));
            }
            finally
            {
                // Deletes by the same report type and implementation date that the insert used.
                Db.Scalar("delete from Ext_06工资审批表数据信息 where bblx='工资变动' and implement_date='2026-11-01'");
            }
        }
    }
}
