using System;
using System.Net.Http;
using Xunit;

namespace Salary.Tests
{
    /// <summary>Data entry (JOBS section 5), second half: section manager, import, extension info; each from its menu entry after logon.</summary>
    [Collection("Site")]
    public class DataModi2Tests
    {
        readonly Site site;
        public DataModi2Tests(Site site) { this.site = site; }

        Browser LogOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        static object Scalar(string sql) => Db.Scalar(sql);

        string SendXml(string xml)
        {
            using (var http = new HttpClient())
                return http.PostAsync(site.Url + "/Common/XMLAccept.aspx", new StringContent(xml, System.Text.Encoding.UTF8, "text/xml"))
                    .Result.Content.ReadAsStringAsync().Result.Trim();
        }

        [Fact]
        public void SectionIsAddedFromTheDepartmentsSectionManager()
        {
            var b = LogOn();
            b.Get("/UIP/Task.aspx?task=单位管理&DeptBaseInfo=6f1c2a50-0000-4000-8000-000000000002&SecBaseInfo=6f1c2a50-0000-4000-8000-000000000003");
            b.Post("TreeView1_Command", "SectionManager", "TreeView1_Select1", "1");
            Assert.Contains("SecManagerForm.aspx", b.Location.AbsolutePath);
            Assert.Contains("会计科", b.Html);
            try
            {
                b.Post("__EVENTTARGET", "BtnAdd");
                b.Post("__EVENTTARGET", "SingleFormCoverModule1$BtnOk", "TxtXml", SendXml("<Data><r a0=\"出纳科\"/></Data>"));
                Assert.Equal(1, Convert.ToInt32(Scalar("select dept_id from Section where sec_name='出纳科'")));
                Assert.Contains("出纳科", b.Html);
            }
            finally { Scalar("delete from Section where sec_name='出纳科'"); }
        }
    }
}
