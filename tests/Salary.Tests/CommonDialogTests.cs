using System.Text.RegularExpressions;
using Xunit;

namespace Salary.Tests
{
    /// <summary>The common selection pages and dialogs (JOBS §3), as the pages that open them use them.</summary>
    [Collection("Site")]
    public class CommonDialogTests
    {
        readonly Site site;
        public CommonDialogTests(Site site) { this.site = site; }

        Browser LoggedOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        static string Hidden(string html, string id) =>
            Regex.Match(html, @"<input[^>]*id=""" + id + @"""[^>]*value=""([^""]*)""").Groups[1].Value;

        [Fact]
        public void ChosenEtypeComesBackFromTheSingleEtypeDialog()
        {
            var b = LoggedOn();
            b.Get("/Common/Etype/SingleEtypeSelectionDialog.aspx");
            Assert.Contains("在职人员", b.Html);
            b.Post("TvEtype_Command", "Select", "TvEtype_Select1", "1");
            Assert.Equal("1", Hidden(b.Html, "return_etype_string"));
        }

        [Fact]
        public void EtypeDialogAddsATypeWithItsSonsAndRemovesIt()
        {
            var b = LoggedOn();
            b.Get("/Common/Etype/EtypeSelectionDialog.aspx?Value=");
            b.Post("TvEtype_Command", "AddAll", "TvEtype_Select1", "1");
            Assert.Equal("*1", Hidden(b.Html, "return_etype_string"));
            b.Post("TvEtype_Command", "Clear", "TvEtype_Select1", "1");
            Assert.Equal("", Hidden(b.Html, "return_etype_string"));
        }

        [Fact]
        public void ChosenUnitComesBackFromTheDeptTreeAndItsNameIsLookedUp()
        {
            var b = LoggedOn();
            b.Get("/Common/Runtime/DeptTreeModule.aspx");
            Assert.Contains("人事处", b.Html);
            b.Post("TVDept_Command", "Select", "TVDept_Select1", "2");
            Assert.Equal("2", Hidden(b.Html, "return_string"));
            Assert.Equal("人事处", b.Get("/Common/GetDeptName.aspx?deptid=2").Trim());
        }

        [Fact]
        public void AKeywordAddedForTheDeptTreeIsOfferedThere()
        {
            var b = LoggedOn();
            string key = "单位" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.Equal("Success", b.Get("/Common/Runtime/DeptTreeModuleBehind.aspx?Action=Add&Key=" + System.Uri.EscapeDataString(key)).Trim());
            Assert.Contains(key, b.Get("/Common/Runtime/DeptTreeModule.aspx"));
        }

        [Fact]
        public void MultiDeptTreeSelectsAUnitWithItsSubunits()
        {
            var b = LoggedOn();
            b.Get("/Common/Runtime/MultiDeptTreeModule.aspx?Value=");
            b.Post("TVDept_Command", "AddAll", "TVDept_Select1", "1");
            Assert.Equal("*1", Hidden(b.Html, "return_string"));

            // its keyword buttons are kept through the page's Ajax.NET method
            string url = Regex.Match(b.Html, @"__ajaxCall\('([^']+)','AddChild'").Groups[1].Value;
            string key = "部" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.Contains("\"value\":true", b.PostTo(url + "?_method=AddChild", "Key", key));
            Assert.Contains(key, b.Get("/Common/Runtime/MultiDeptTreeModule.aspx?Value="));
        }

        [Fact]
        public void SingleDeptStepTakesTheUnitTheDialogReturns()
        {
            var b = LoggedOn();
            b.Get("/Common/Runtime/SelectSingleDeptForm.aspx");
            b.PostBack("BtnDept2");
            Assert.Contains("/Common/Runtime/DeptTreeModule.aspx", b.Html);
            var dialog = Regex.Match(b.Html, @"var id='([^']+)'").Groups[1].Value;
            b.PostBack("ModalDialog1", "", dialog + "_ReturnValue", "2");
            Assert.Contains("人事处", b.Html);
        }

        [Fact]
        public void RuntimeInfoSelectionNarrowsToOneUnit()
        {
            var b = LoggedOn();
            b.Get("/Common/Runtime/RuntimeInfoForm.aspx");
            string key = Regex.Match(b.Html, @"myAjaxKey='([^']+)'").Groups[1].Value;
            string url = Regex.Match(b.Html, @"__myAjax\.url=""([^""]+)""").Groups[1].Value;
            b.Get(url + "Init&Param=&MyAjaxKey=" + key);
            var answer = b.Get(url + "SingleDepartment&Param=2&MyAjaxKey=" + key);
            Assert.Contains("result=\"success\"", answer);
            Assert.Contains("人事处", answer);
            Assert.Contains("共1人", answer);
        }

        [Fact]
        public void AFolderSentAsXmlIsStoredInTheUsersUploadFolder()
        {
            var b = LoggedOn();
            b.Get("/Common/FolderUpload.aspx");
            string name = System.Guid.NewGuid().ToString("N") + ".txt";
            string key = b.PostBody("/Common/XMLAccept.aspx", "<Files><File><Name>" + name + "</Name><Data>" +
                System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("工资")) + "</Data></File></Files>").Trim();
            Assert.StartsWith("XML", key);
            b.PostBack("btnSend", "", "TxtXml", key);
            string root = System.AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(root, "Salary.Web.csproj"))) root = System.IO.Path.GetDirectoryName(root.TrimEnd('/'));
            var files = System.IO.Directory.GetFiles(System.IO.Path.Combine(root, "SalaryApplicationFiles/UploadFiles/admin"), name, System.IO.SearchOption.AllDirectories);
            Assert.Single(files);
            Assert.Equal("工资", System.IO.File.ReadAllText(files[0]));
        }

        [Fact]
        public void EtypesAreListedForTheExpressionEditor()
        {
            var b = LoggedOn();
            Assert.Contains("1:在职人员", b.Get("/Common/Expression/Enum.aspx?enum=etype"));
        }

        [Fact]
        public void AFoundFileDownloads()
        {
            var b = LoggedOn();
            b.Get("/Common/Search.aspx");
            b.Post("TextBoxSearch", "KeyWord", "ButtonSearch", "Search");
            var link = Regex.Match(b.Html, @"href=""(FileDownload\.aspx\?key=[^""]+)""").Groups[1].Value;
            Assert.NotEqual("", link);
            Assert.Contains("<SysKeywords>", b.Get("/Common/" + link));
        }
    }
}
