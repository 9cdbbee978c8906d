/*
 * Opens the shared selection pages and dialogs directly and checks both the value they put in
 * their hidden return fields and the script that hands it back. Modal dialogs are simulated: the
 * opener's HTML and address are saved, the dialog or its framed page is visited, then the opener
 * is restored and the value posted as the dialog's return. Runtime-info modules are driven through
 * their Ajax command URLs with the page's key. Other tests cover uploads, downloads, error
 * reporting, background tasks and the execution log, and remove the rows and files they add.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Salary.Tests
{
    /// <summary>The common selection pages and dialogs (JOBS §3), as the pages that open them use them.</summary>
    [Collection("Site")]
    public class CommonDialogTests
    {
        /// <summary>
        /// Supplied through the constructor; browsers and the site root come from it.
        /// </summary>
        readonly Site site;
        public CommonDialogTests(Site site) { this.site = site; }

        Browser LoggedOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        /// <summary>
        /// Matches an input whose id attribute comes before its value attribute; yields an empty
        /// string when there is no such input.
        /// </summary>
        static string Hidden(string html, string id) =>
            Regex.Match(html, @"<input[^>]*id=""" + id + @"""[^>]*value=""([^""]*)""").Groups[1].Value;

        [Fact]
        public void ChosenEtypeComesBackFromTheSingleEtypeDialog()
        {
            var b = LoggedOn();
            b.Get("/Common/Etype/SingleEtypeSelectionDialog.aspx");
            Assert.Contains("在职人员", b.Html);
            // The tree is posted as its client script does: the command field names the action and
            // the select field the node id.
            b.Post("TvEtype_Command", "Select", "TvEtype_Select1", "1");
            Assert.Equal("1", Hidden(b.Html, "return_etype_string"));
            Assert.Contains("window.pp()", b.Html);
            // The whole script text is compared, so any change in how the value is handed back
            // fails the test.
            Assert.Contains("function pp(){window.returnValue=document.getElementById('return_etype_string').value;window.close();}", b.Html);
        }

        [Fact]
        public void EtypeDialogAddsATypeWithItsSonsAndRemovesIt()
        {
            var b = LoggedOn();
            b.Get("/Common/Etype/EtypeSelectionDialog.aspx?Value=");
            // AddAll on node 1 takes the type with its sub-types, written *1; Clear on the same
            // node empties the selection again.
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
            Assert.Contains("<Script>ppp();</script>", b.Html);
            Assert.Contains("function ppp(){window.returnValue=document.getElementById(\"return_string\").value;window.close();}", b.Html);
            // The lookup page answers with bare text, hence the Trim.
            Assert.Equal("人事处", b.Get("/Common/GetDeptName.aspx?deptid=2").Trim());
        }

        [Fact]
        public void AKeywordAddedForTheDeptTreeIsOfferedThere()
        {
            var b = LoggedOn();
            // A random suffix keeps the keyword from matching one left by an earlier run.
            string key = "单位" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.Equal("Success", b.Get("/Common/Runtime/DeptTreeModuleBehind.aspx?Action=Add&Key=" + System.Uri.EscapeDataString(key)).Trim());
            Assert.Contains(key, b.Get("/Common/Runtime/DeptTreeModule.aspx"));

            // its × button removes it by its place, through the page's Delete(); a keyword button narrows the tree
            Assert.Contains("function Delete(i){Keyword(\"Delete\",i);}", b.Html);
            // Keywords are deleted by position, not text. The pattern finds the keyword's button
            // and the × button after it, then captures the index passed to Delete; the backslashed
            // quotes match the script literal in the page.
            string place = Regex.Match(b.Html, Regex.Escape(key) + @"\\';Form1\.submit\(\);""/><input type=""button"" value=""×"" onclick=""Delete\(\\'(\d+)").Groups[1].Value;
            Assert.Equal("Success", b.Get("/Common/Runtime/DeptTreeModuleBehind.aspx?Action=Delete&Key=" + place).Trim());
            Assert.DoesNotContain(key, b.Get("/Common/Runtime/DeptTreeModule.aspx"));
            // Posting a name fragment narrows the unit tree to units whose names match.
            b.Post("TxtDeptName", "财务");
            Assert.Contains("财务处", b.Html);
            Assert.DoesNotContain("人事处", b.Html);
        }

        [Fact]
        public void MultiDeptTreeSelectsAUnitWithItsSubunits()
        {
            var b = LoggedOn();
            b.Get("/Common/Runtime/MultiDeptTreeModule.aspx?Value=");
            b.Post("TVDept_Command", "AddAll", "TVDept_Select1", "1");
            Assert.Equal("*1", Hidden(b.Html, "return_string"));
            Assert.Contains("function ppp(){window.returnValue=document.getElementById('return_string').value;window.close();}", b.Html);

            // its keyword buttons are kept through the page's Ajax.NET method
            string url = Regex.Match(b.Html, @"__ajaxCall\('([^']+)','AddChild'").Groups[1].Value;
            string key = "部" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
            // Keywords are added and removed through the page's Ajax.NET methods at the URL its
            // __ajaxCall script names; each answers a JSON value of true on success.
            Assert.Contains("\"value\":true", b.PostTo(url + "?_method=AddChild", "Key", key));
            Assert.Contains(key, b.Get("/Common/Runtime/MultiDeptTreeModule.aspx?Value="));
            Assert.Contains("function Add(k){if(k)K(Salary.Web.Common.Runtime.MultiDeptTreeModule.AddChild(k));}", b.Html);
            // Same lookup by position as on the single-unit tree.
            string place = Regex.Match(b.Html, Regex.Escape(key) + @"\\';Form1\.submit\(\);""/><input type=""button"" value=""×"" onclick=""Delete\(\\'(\d+)").Groups[1].Value;
            Assert.Contains("\"value\":true", b.PostTo(url + "?_method=DeleteChild", "Index", place));   // as its × button's Delete() calls it
            Assert.DoesNotContain(key, b.Get("/Common/Runtime/MultiDeptTreeModule.aspx?Value="));
        }

        /// <summary>Opens the runtime-info selection and runs its Init; gives the answer of its behind page to a command.</summary>
        static System.Func<string, string, string> RuntimeInfo(Browser b) => RuntimeInfo(b, out _);

        /// <summary>
        /// The command URL ends where the command name goes, so the name, then Param and the page's
        /// key, are appended. Param is sent as given, so callers escape it. Init runs once before
        /// returning, so every test starts on an initialised module.
        /// </summary>
        static System.Func<string, string, string> RuntimeInfo(Browser b, out string page)
        {
            page = b.Get("/Common/Runtime/RuntimeInfoForm.aspx");
            string key = Regex.Match(b.Html, @"myAjaxKey='([^']+)'").Groups[1].Value;
            string url = Regex.Match(b.Html, @"__myAjax\.url=""([^""]+)""").Groups[1].Value;
            System.Func<string, string, string> command = (name, param) => b.Get(url + name + "&Param=" + param + "&MyAjaxKey=" + key);
            command("Init", "");
            return command;
        }

        [Fact]
        public void RuntimeInfoSelectionNarrowsToOneUnit()
        {
            var b = LoggedOn();
            var command = RuntimeInfo(b);
            // Narrowing to unit 2 must report that unit and a count of one person.
            var answer = command("SingleDepartment", "2");
            Assert.Contains("result=\"success\"", answer);
            Assert.Contains("人事处", answer);
            Assert.Contains("共1人", answer);

            // the unit tree dialog (its ppp() hands the chosen unit back, see ChosenUnitComesBackFromTheDeptTree…)
            Assert.Matches(@"<a t=""dialog""[^>]*arg=""MultiDepartmentReturn[^>]*>/*/Common/Runtime/DeptTreeModule.aspx</a>", command("MultiDepartment", ""));
            // MultiDepartment only answers a dialog link. The tree's chosen value comes back
            // through MultiDepartmentReturn, here unit 1, and the answer then names that unit and
            // counts two persons.
            answer = command("MultiDepartmentReturn", "1");
            Assert.Contains("财务处", answer);
            Assert.Contains("共2人", answer);
        }

        [Fact]
        public void RuntimeInfoSelectionTakesATimeScope()
        {
            var b = LoggedOn();
            var command = RuntimeInfo(b);
            command("SingleDepartment", "2");
            // The value holds three yyyyMMdd dates and a false flag, joined with U+254B and
            // URL-escaped as one parameter.
            var answer = command("SetTime", System.Uri.EscapeDataString("20000101\u254b99991231\u254b20261201\u254bfalse"));   // as SetTime() joins the module's boxes
            Assert.Contains("result=\"success\"", answer);
            Assert.Contains("时间范围：20000101起", answer);
            Assert.Contains("共1人", answer);
        }

        [Fact]
        public void APersonPickedInTheLeftListIsOpened()
        {
            var b = LoggedOn();
            // Opens a task page directly, with the task and property names URL-escaped.
            b.Get("/UIP/Task.aspx?task=" + System.Uri.EscapeDataString("增加学历") + "&property=" + System.Uri.EscapeDataString("学历"));   // menu 增加学历
            DataModiTests.ChooseUnit(b, 1);
            Assert.DoesNotContain("李四(在职人员", b.Html);
            // Postback targets may be quoted with ' or &#39;; the pattern accepts both and takes
            // the name link in the left person list.
            b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*EmpListModule1\$DLName\$[^'&]*)(?:'|&#39;)[^>]*>李四<").Groups[1].Value);
            Assert.Contains("李四(在职人员,财务处,会计科)", b.Html);
        }

        /// <summary>Opens the page a ModalDialog framed over the opener (Dialog.js) and returns to the opener.</summary>
        static string OpenDialog(Browser b)
        {
            // Keeps the opener's HTML and address so they can be put back: visiting the dialog
            // replaces both, and later postbacks must go to the opener.
            string opener = b.Html; var at = b.Location;
            // The dialog address is the first Fetch_Dialog argument in the opener's script.
            string url = Regex.Match(opener, @"Fetch_Dialog\('([^']+)'").Groups[1].Value;
            Assert.Contains("/aspnet_client/Fetch/Dialog.js", opener);
            string dialog = b.Get(url);
            b.Html = opener; b.Location = at;
            return dialog;
        }

        [Fact]
        public void SimpleRuntimeInfoTakesTheEtypesAndTheSectionItsDialogsReturn()
        {
            var b = LoggedOn();
            b.Get("/Common/Runtime/SimpleRuntimeInfoForm.aspx");
            b.PostBack("BtnEtype2");
            var cover = OpenDialog(b);
            Assert.Contains("getElementById(\"EtypeSelectPage\").contentWindow.document.getElementById(\"return_etype_string\").value;window.close()", cover);
            Assert.Contains("document.all.EtypeSelectPage.src='EtypeSelect.aspx", cover);
            string opener = b.Html; var at = b.Location;
            // The cover frames EtypeSelect.aspx. It is visited directly with +1 preselected
            // (escaped as %2B1), and AddAll on node 2 then appends *2.
            b.Get("/Common/Etype/EtypeSelect.aspx?Value=%2B1");
            b.Post("TvEtype_Command", "AddAll", "TvEtype_Select1", "2");
            string es = Hidden(b.Html, "return_etype_string");
            Assert.Equal("+1,*2", es);
            b.Html = opener; b.Location = at;
            // Restoring the opener and posting the value as ModalDialog1's return stands in for
            // the dialog closing.
            b.PostBack("ModalDialog1", "", "ModalDialog1_ReturnValue", es);
            Assert.Contains("人员类型：在职人员,离退休人员", b.Html);

            b.PostBack("BtnDept2");
            // The unit dialog's return is posted at once with unit 1, and the section dialog is
            // then opened for that unit.
            b.PostBack("ModalDialog1", "", "ModalDialog1_ReturnValue", "1");
            b.PostBack("BtnSec2");
            opener = b.Html; at = b.Location;
            OpenDialog(b);
            b.Get("/Common/Runtime/SecTreeModule.aspx?DeptID=1");
            // Selecting section 1 stores it in the hidden return field, which ppp() hands back.
            b.Post("TVSec_Command", "Select", "TVSec_Select1", "1");
            Assert.Equal("1", Hidden(b.Html, "return_string"));
            Assert.Contains("function ppp(){window.returnValue=document.getElementById('return_string').value;window.close();}", b.Html);
            b.Html = opener; b.Location = at;
            b.PostBack("ModalDialog1", "", "ModalDialog1_ReturnValue", "1");
            Assert.Contains("会计科", b.Html);
        }

        [Fact]
        public void RuntimeInfoSelectionOpensAgainOnTheEtypesChosenBefore()
        {
            var b = LoggedOn();
            var command = RuntimeInfo(b, out string page);
            // The page offers the earlier choice *1,*2 as an option. Once that choice is sent, a
            // fresh Init reports it again.
            Assert.Contains("<option value=\"*1,*2\">", page);
            Assert.Contains("result=\"success\"", command("Etype", "*1,*2"));
            var answer = command("Init", "");
            Assert.Contains("result=\"success\"", answer);
            Assert.Contains("*1,*2", answer);
        }

        [Fact]
        public void RuntimeInfoConditionComesBackFromTheExpressionEditorDialog()
        {
            var b = LoggedOn();
            var command = RuntimeInfo(b, out string page);
            Assert.Contains("id=\"BtnCondition\" onclick=\"C('Condition')\"", page);
            // The Condition command answers a dialog link whose text is the editor page's address.
            var dialog = Regex.Match(command("Condition", ""), @"<a t=""dialog""[^>]*arg=""ConditionReturn[^>]*>([^<]+)</a>").Groups[1].Value;
            Assert.Contains("ExpressionEditorForm.aspx", dialog);
            b.Get("/" + System.Net.WebUtility.HtmlDecode(dialog).TrimStart('/'));   // as Dialog.js opens it
            Assert.Contains("<textarea id=\"ExpressionEditor_Text\"", b.Html);
            Assert.Contains("/Common/Expression/ExpressionEditor.js", b.Html);
            Assert.Contains("ExpressionEditor_Init();", b.Html);
            b.PostBack("ExpressionEditor1$TextButton1", "", "ExpressionEditor1$HidExp", "efc02 = 'A001'");
            Assert.Contains("returnValue='efc02 = \\u0027A001\\u0027';window.close();", b.Html);
            var answer = command("ConditionReturn", System.Uri.EscapeDataString("efc02 = 'A001'"));
            Assert.Contains("result=\"success\"", answer);
            Assert.Contains("人员编号 等于 'A001'", answer);
            Assert.Contains("共1人", answer);
        }

        [Fact]
        public void AFolderSentAsXmlIsStoredInTheUsersUploadFolder()
        {
            var b = LoggedOn();
            b.Get("/Common/FolderUpload.aspx");
            Assert.Contains("x.open(\"POST\", \"XMLAccept.aspx\", true);", b.Html);   // its client, as below
            string name = System.Guid.NewGuid().ToString("N") + ".txt";
            // The XML carries the file name and its base64 content. XMLAccept answers a key
            // starting with XML, which the form's btnSend postback then carries in TxtXml.
            string key = b.PostBody("/Common/XMLAccept.aspx", "<Files><File><Name>" + name + "</Name><Data>" +
                System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("工资")) + "</Data></File></Files>").Trim();
            Assert.StartsWith("XML", key);
            b.PostBack("btnSend", "", "TxtXml", key);
            string root = System.AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(root, "Salary.Web.csproj"))) root = System.IO.Path.GetDirectoryName(root.TrimEnd('/'));
            // The file may land in any subfolder of the admin user's upload folder, so the search
            // is recursive and expects exactly one match on its GUID name.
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
            Assert.Contains("/Common/Search.aspx", b.Get("/default.aspx"));
            b.Get("/Common/Search.aspx");
            b.Post("TextBoxSearch", "KeyWord", "ButtonSearch", "Search");
            // The download link is relative to the /Common/ folder.
            var link = Regex.Match(b.Html, @"href=""(FileDownload\.aspx\?key=[^""]+)""").Groups[1].Value;
            Assert.NotEqual("", link);
            Assert.Contains("<SysKeywords>", b.Get("/Common/" + link));
        }

        [Fact]
        public void ACopiedExpressionIsPastedBack()
        {
            var b = LoggedOn();
            b.Get("/Common/Expression/CopyPastExpression.aspx?mode=paste");
            // Copy posts the expression as an XML body, and a later paste returns the same text.
            b.PostBody("/Common/Expression/CopyPastExpression.aspx?mode=copy", "<Expression>efc02 = '1'</Expression>");
            Assert.Equal("<Expression>efc02 = '1'</Expression>", b.Get("/Common/Expression/CopyPastExpression.aspx?mode=paste").Trim());
        }

        [Fact]
        public void CoversFrameTheirPage()
        {
            var b = LoggedOn();
            Assert.Contains("document.all.DeptTreePage.src='DeptTreeModule.aspx?rand=", b.Get("/Common/Runtime/DeptTreeCover.aspx"));
            Assert.Contains("<iframe id=\"DeptTreePage\"", b.Html);
            // DialogCover passes its whole query string on to the framed page, the url parameter
            // included.
            b.Get("/Common/DialogCover.aspx?url=/Common/GetDeptName.aspx&deptid=2");
            Assert.Contains("<iframe id=\"CustomPage\"", b.Html);
            Assert.Contains("document.all.CustomPage.src='/Common/GetDeptName.aspx?url=/Common/GetDeptName.aspx&deptid=2'", b.Html);
            Assert.Contains("window.returnValue=w.returnValue;window.close();", b.Html);
        }

        [Fact]
        public void WorkingMonthIsNotMovedBackward()
        {
            var b = LoggedOn();
            b.Get("/Common/Runtime/MonthSelect.aspx");
            // The first month offered is posted with the jz field, and the page refuses to set the
            // working month to it.
            string first = Regex.Match(b.Html, @"<option[^>]*value=""(\d{6})""").Groups[1].Value;
            b.Post("DdlMonth", first, "jz", "x");
            Assert.Contains("新设置的工资发放表执行时间必须晚于当前时间", b.Html);
        }

        [Fact]
        public void ExecutionLogIsSearchedForTheUnitTheSingleEmpDialogReturns()
        {
            var b = LoggedOn();
            Assert.Contains("/Common/ExeInfoBrowser.aspx", b.Get("/default.aspx"));
            b.Get("/Common/ExeInfoBrowser.aspx");
            // Textbutton3 opens the single-person dialog; its runtime module is then driven by
            // posts to its own Ajax URL with its key.
            b.PostBack("Textbutton3");
            string opener = b.Html; var at = b.Location;
            OpenDialog(b);
            b.Get("/Common/Runtime/SingleEmpSelectForm.aspx");
            string key = Regex.Match(b.Html, @"myAjaxKey='([^']+)'").Groups[1].Value;
            string url = Regex.Match(b.Html, @"__RuntimeInfoModule_myAjax\.url=""([^""]+)""").Groups[1].Value;
            b.PostTo(url + "Init&Param=&MyAjaxKey=" + key);
            string answer = b.PostTo(url + "SingleDepartment&Param=2&MyAjaxKey=" + key);
            Assert.Contains("人事处", answer);
            // The answer builds table rows in script; the code and name cells of a person in unit
            // 2 are checked together.
            Assert.Contains("cell.innerText='B001';row.appendChild(cell);cell=document.createElement('TD');cell.innerText='王五'", answer);   // the unit's persons, 编号 and 姓名
            // Choosing option 2 of the radio list and confirming returns the unit as Dept:id:name,
            // in a script that must open the answer.
            b.Post("RadioButtonList1", "2", "btnConfirm", "确定");
            string value = Regex.Match(b.Html, @"^<Script>returnValue = '([^']*)';window.close\(\);</Script>").Groups[1].Value;
            Assert.Equal("Dept:2:人事处", value);
            b.Html = opener; b.Location = at;
            b.PostBack("ModalDialog1", "", "ModalDialog1_ReturnValue", value);
            Assert.Contains("单位：人事处，单位ID：2", b.Html);
            // BtnField opens the field picker. Posting the chosen field and its label then sets
            // the button's text.
            b.PostBack("BtnField");
            Assert.Contains("机关补贴种类", b.Html);   // the field picker lists the unit's fields
            b.Post("SelectedField", "dfn04", "SelectedFieldDesc", "机关补贴种类");
            Assert.Matches(@"id=""[^""]*BtnField""[^>]*>\s*机关补贴种类", b.Html);
            // Searching must succeed and keep the chosen unit.
            b.Post("BtnSearch", "搜索");
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.Contains("单位：人事处，单位ID：2", b.Html);
        }

        [Fact]
        public void AnErrorSentFromTheErrorDialogIsLoggedForTheAdministrator()
        {
            var b = LoggedOn();
            b.Get("/Common/Dialog/WebDialogErrorCover.aspx?Title=x");
            Assert.Contains("document.all.ErrorPage.src='WebDialogError.aspx?Title=x'", b.Html);
            Assert.Contains("id=\"btnSend\"", b.Html);
            string title = "出错" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
            // Posting the message and title sends the report. The page then disables btnSend and
            // frames the error page for that title.
            b.Post("ErrorMessage", "保存失败", "ErrorTitle", title);
            Assert.Contains("document.getElementById(\"btnSend\").disabled=true", b.Html);
            Assert.Contains("document.all.ErrorPage.src='WebDialogError.aspx?Title=" + title + "'", b.Html);
            Assert.Contains(title, b.Get("/Common/Dialog/WebDialogError.aspx?Title=" + System.Uri.EscapeDataString(title)));   // the framed page shows the title alone
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            // Exactly one row must be logged for this user, message and title; the row is deleted
            // afterwards.
            Assert.Equal(1, System.Convert.ToInt32(Db.Scalar("select count(*) from ErrorMessage where login_name='admin' and error_message='保存失败' and error_title='" + title + "'")));
            Db.Scalar("delete from ErrorMessage where error_title='" + title + "'");
        }

        [Fact]
        public void BackgroundTaskMonitorHandsTheFinishedReportBackToItsPage()
        {
            var b = LoggedOn();
            b.Get("/Query/ExeReport.aspx?ReportName=人员名单");
            b.PostBack("Button1");
            string opener = b.Html; var at = b.Location;
            string monitor = OpenDialog(b);
            Assert.Contains("/scripts/progressbar.js", monitor);
            // The monitor embeds the background task's GUID, which the state page is polled with.
            string id = Regex.Match(monitor, @"backgroundTaskId='([0-9a-f-]{36})'").Groups[1].Value;
            Assert.Contains("/Common/GetBackgroupTaskState.aspx?taskid=", b.Get("/scripts/progressbar.js"));
            // i == 0 forces one poll, since the browser still holds the script. Polling then
            // continues every 500 ms while the state is Running, for at most a minute.
            for (int i = 0; i < 120 && (i == 0 || b.Html.Contains("<State>Running</State>")); i++)
            {
                System.Threading.Thread.Sleep(500);
                b.Get("/Common/GetBackgroupTaskState.aspx?taskid=" + id);
            }
            // The monitor page is restored with its address resolved against the opener's, so the
            // post below goes to the monitor.
            b.Html = monitor; b.Location = new System.Uri(at, Regex.Match(opener, @"Fetch_Dialog\('([^']+)'").Groups[1].Value);
            b.Post("__EVENTTARGET", "", "__EVENTARGUMENT", id);   // as progressbar.js posts when the task stops
            // The answer script stores Success and returns it to the opener.
            Assert.Contains("returnMessage='Success'", b.Html);
            Assert.Contains("window.returnValue=returnMessage;window.close();", b.Html);
            b.Html = opener; b.Location = at;
            b.PostBack("ModalDialog2", "", "ModalDialog2_ReturnValue", "Success");
            // Handing Success back to the opener yields an answer that is not an HTML page, taken
            // as the finished report.
            Assert.DoesNotContain("<html", b.Html);
        }

        [Fact]
        public void ParameterTableIsDownloadedAsExcel()
        {
            var b = LoggedOn();
            b.Get("/Rule/Param/ParamData.aspx?param_id=1");
            // The download leads to the Excel page, which answers a table holding the parameter
            // data.
            b.PostBack("Imagetextbutton1");
            Assert.Equal("/Common/Excel.aspx", b.Location.AbsolutePath);
            Assert.Contains("<table", b.Html);
            Assert.Contains("300", b.Html);
        }

        [Fact]
        public void TimeScopeChosenInItsPopUpIsTakenByTheFieldManager()
        {
            var b = LoggedOn();
            b.Get("/DataConfig/FieldManagerForm.aspx");
            b.PostBack("BtnTimeScope");
            // The pop-up's OK is posted with from, to and view-point dates; the chosen scope then
            // shows in the button's title.
            b.PostBack("TimeScopeModule1$BtnOk", "", "TxtFromDate", "20250101", "TxtToDate", "20251231", "TxtViewPoint", "20251231");
            Assert.Matches(@"id=""[^""]*BtnTimeScope""[^>]*title=""[^""]*2025", b.Html);
        }

        [Fact]
        public void ExecutionLogShowsTheLatestOperation()
        {
            var b = LoggedOn();
            b.Get("/Special/TFGZ/ActionAfterUpdateExeForm.aspx?empid=1&Action=退休");   // an operation that writes a log
            b.Get("/Common/ExeInfoBrowser.aspx");
            b.Post("BtnSearch", "搜索");
            // the list gives the time to the minute: the operation is among the first rows, with the other tests' logs of that minute
            var rows = Regex.Matches(b.Html, @"__doPostBack\((?:'|&#39;)(dgRoles[^'&]*TextButton1)").Cast<Match>().Select(m => m.Groups[1].Value).Take(10).ToList();
            // Each row is opened from a freshly searched list, since opening a row leaves the list
            // page.
            Assert.Contains(rows, row =>
            {
                b.Get("/Common/ExeInfoBrowser.aspx");
                b.Post("BtnSearch", "搜索");
                b.PostBack(row);
                Assert.Equal("/Common/ExeinfoDisplay.aspx", b.Location.AbsolutePath);
                return Regex.IsMatch(b.Html, "<li>数据修改记录,系统管理员,[^<]*<ul><li>");   // the operation's own lines under it
            });
        }

        [Fact]
        public void ExecutionLogListsTheAfternoonBeforeTheMorning()
        {
            // Execution-info files are written straight into a dated folder; their GUID names keep
            // them apart from other entries.
            string day = System.IO.Path.Combine(site.Root, "SalaryApplicationFiles/ExecuteInformation/2026-11-02");
            System.IO.Directory.CreateDirectory(day);
            string morning = System.IO.Path.Combine(day, Guid.NewGuid().ToString()), afternoon = System.IO.Path.Combine(day, Guid.NewGuid().ToString());
            // The two entries differ only in their UTC hour, and their random file names say
            // nothing of order, so the list must sort by time.
            System.IO.File.WriteAllText(morning, "<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"上午\" Executor=\"上午的人\" ExecutorID=\"admin\" ExecuteDate=\"2026-11-02 11:00:00Z\" />");
            System.IO.File.WriteAllText(afternoon, "<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"下午\" Executor=\"下午的人\" ExecutorID=\"admin\" ExecuteDate=\"2026-11-02 13:00:00Z\" />");
            try
            {
                var b = LoggedOn();
                b.Get("/Common/ExeInfoBrowser.aspx");
                b.Post("BtnSearch", "搜索");
                Assert.True(b.Html.IndexOf("下午的人") >= 0 && b.Html.IndexOf("下午的人") < b.Html.IndexOf("上午的人"), "newest first");
                Assert.Contains(">2026-11-2 13:00<", b.Html);   // labelled on the 24-hour clock
            }
            finally
            {
                // The files are removed even if an assertion failed; the folder is left in place.
                System.IO.File.Delete(morning);
                System.IO.File.Delete(afternoon);
            }
        }

        [Fact]
        public void BankFilesAreOfferedByTheFolderDownloadStep()
        {
            var b = LoggedOn();
            b.Get("/UIP/Task.aspx?task=" + System.Uri.EscapeDataString("银行文件"));
            // The task page embeds its background task id. The state page is polled every 500 ms,
            // up to 30 seconds, until it reports Completed or Error.
            string task = Regex.Match(b.Html, "backgroundTaskId='([^']*)'").Groups[1].Value;
            for (int i = 0; i < 60 && !Regex.IsMatch(b.PostTo("/Common/GetBackgroupTaskState.aspx?taskid=" + task), "<State>(Completed|Error)"); i++) System.Threading.Thread.Sleep(500);
            // Reposting the task page then moves it on to the folder download step.
            b.Post();
            Assert.Equal("/Common/FolderDownload.aspx", b.Location.AbsolutePath);
            // Each offered file is a Document element with its name and base64 data; the bank
            // file's bytes are decoded as code page 936.
            var file = Regex.Match(b.Html, @"<Document><Name>rymd\.txt</Name><Data dt:dt=""bin\.base64"">([^<]+)</Data>");
            Assert.Contains("张三", System.Text.Encoding.GetEncoding(936).GetString(System.Convert.FromBase64String(file.Groups[1].Value)));
            // Sending ends the step back at the site root.
            b.PostBack("btnSend");
            Assert.Equal("/", b.Location.AbsolutePath);
        }

        [Fact]
        public void ErrorsOfAFormAreListedInTheErrorMessageWindow()
        {
            // Person 9031 is added for this test and removed in the finally block.
            DataModiTests.AddEmployee(9031, "钱九", "C031");
            try
            {
                var b = LoggedOn();
                b.Get("/UIP/Task.aspx?task=" + System.Uri.EscapeDataString("单人数据修改") + "&form=6f1c2a50-0000-4000-8000-000000000001");
                DataModiTests.ChooseUnit(b, 1);
                b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*EmpListModule1\$DLName\$[^'&]*)(?:'|&#39;)[^>]*>钱九<").Groups[1].Value);
                // The data row has an empty code and a 19-digit id number, one digit over the 18
                // allowed, so saving yields two errors.
                string key = b.PostBody("/Common/XMLAccept.aspx", "<Data><r a0=\"钱九\" a1=\"\" a2=\"1234567890123456789\"/></Data>").Trim();
                b.Post("__EVENTTARGET", "SingleFormModule1$BtnOk", "TxtXml", key);
                // The errors are shown through a window.open of the error message page; its
                // address is taken from that script.
                string list = Regex.Match(b.Html, @"window\.open\(""(/Common/Dialog/WebErrorMessage\.aspx\?message=[^""]+)""").Groups[1].Value;
                Assert.NotEqual("", list);
                Assert.Matches("人员编号不能为空<br>\\s*身份证号超过规定长度18<br>", b.Get(list));
            }
            finally { DataModiTests.RemoveEmployee(9031); }
        }

        [Fact]
        public void KeywordIsRelatedToTheRulesChosenInTheSelectItemCover()
        {
            var b = LoggedOn();
            b.Get("/Rule/KeywordManager.aspx");
            // Opens the related-rules selection from the first keyword-row link whose text ends in
            // 关联.
            b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)(DgKeywords\$ctl\d+\$[^'&]*)(?:'|&#39;)[^>]*>[^<]*关联").Groups[1].Value);
            Assert.Contains("关联计算方法", b.Html);
            // The first rule not yet related is moved over, then confirmed through the cover's OK.
            string other = Regex.Match(b.Html, @"name=""SelectItemCover1\$SelectItems1\$ListNotOwned""[^>]*>\s*<option value=""([^""]+)""").Groups[1].Value;
            b.Post("SelectItemCover1$SelectItems1$ListNotOwned", other, "SelectItemCover1$SelectItems1$Button1", "3");
            b.PostBack("SelectItemCover1$BtnOk");
            // Keyword 1 must then be related to both the rule it already had and the added one.
            // Only the added relation is removed.
            try { Assert.Equal(2, System.Convert.ToInt32(Db.Scalar("select count(*) from RuleKeyword where keyword_id=1 and rule_id in ('00000000-0000-0000-0000-000000000402','" + other + "')"))); }
            finally { Db.Scalar("delete from RuleKeyword where keyword_id=1 and rule_id='" + other + "'"); }
        }

        [Fact]
        public void AnExceptionShownAtTheEndOfATaskIsSentToTheAdministrator()
        {
            var b = LoggedOn();
            b.Get("/UIP/Task.aspx?task=" + System.Uri.EscapeDataString("接收上报") + "&FeedbackType=" + System.Uri.EscapeDataString("审批"));
            // The file input's name depends on whether the page sits inside a master page.
            string file = b.Html.Contains("Master$InputFile") ? "Master$InputFile" : "InputFile";
            // Three bytes are not a valid upload, so the task ends on the exception page.
            b.PostFile(file, "bad.zip", new byte[] { 1, 2, 3 }, "__EVENTTARGET", Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*TextButton1)").Groups[1].Value);
            Assert.Equal("/Common/ExceptionDisplay.aspx", b.Location.AbsolutePath);
            b.PostBack(Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*BtnSend)").Groups[1].Value);
            Assert.Contains("错误信息已经发送了给管理员", b.Html);
            // Exactly one logged message must hold the format-file error; all such rows are
            // removed afterwards.
            try { Assert.Equal(1, System.Convert.ToInt32(Db.Scalar("select count(*) from ErrorMessage where login_name='admin' and error_message like '%指定的格式文件不存在%'"))); }
            finally { Db.Scalar("delete from ErrorMessage where error_message like '%指定的格式文件不存在%'"); }
        }

        [Fact]
        public void AFailedSaveShowsItsExceptionInTheErrorDialog()
        {
            var b = LoggedOn();
            b.Get("/DataConfig/EtypeManagerForm.aspx");
            string tree = Regex.Match(b.Html, @"name=""([^""]*TvEtype)_Command""").Groups[1].Value;
            string name = "错" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
            // A type is added under node 1 with a random name and then looked up to get its id.
            b.Post(tree + "_Command", "AddOk", tree + "_Select1", "1", "TxtEtypeName", name);
            string id = Db.Scalar("select etype_id from etypes where etype_name='" + name + "'").ToString();
            try
            {
                // A 60-character name makes the rename fail. The page opens the error cover with a
                // cache id, and the cover's frame shows the message and the exception stack.
                b.Post(tree + "_Command", "RenameOk", tree + "_Select1", id, "TxtEtypeName", new string('名', 60));
                string cover = Regex.Match(b.Html, @"window\.open\(""(/Common/Dialog/WebDialogErrorCover\.aspx\?CacheId=[^""]+)""").Groups[1].Value;
                string frame = Regex.Match(b.Get(cover), @"document\.all\.ErrorPage\.src='(WebDialogError\.aspx\?[^']+)'").Groups[1].Value;
                Assert.Contains("CacheId=", frame);
                Assert.Contains("更新人员类型出错", b.Get("/Common/Dialog/" + frame));
                Assert.Contains("EtypeManager", b.Html);   // the exception's stack
            }
            finally
            {
                // Removes the type's field configuration rows, then the type itself.
                Db.Scalar("delete from FldConfig where etype=" + id);
                Db.Scalar("delete from etypes where etype_id=" + id);
            }
        }

        [Fact]
        public void EtypeDialogOpensOnTheRulesOwnTypeAndItsTreeOpensToAddAnother()
        {
            var b = LoggedOn();
            b.Get("/Rule/Formula/FormulaRuleForm.aspx?ruleid=00000000-0000-0000-0000-000000000402");   // 岗位津贴: 在职人员 only (+1)
            b.PostBack("BtnEtype");
            string frame = Regex.Match(OpenDialog(b), @"document\.all\.EtypeSelectPage\.src='([^']+)'").Groups[1].Value;
            b.Get("/Common/Etype/" + frame);   // the cover's frame, beside it
            Assert.Equal("+1", Hidden(b.Html, "return_etype_string"));   // what the cover's 确定 hands back unchanged
            // [+] on 0.全部人员 opens it, [-] shuts it (each posts Expand with the node, as the tree's toggle does)
            for (int i = 0; i < 3; i++)
            {
                // Finds the toggle on node 0 and reads + or -. Each Expand post flips it: closed
                // at i=0 and 2, open at 1. After the third post the tree is open and node 2 is
                // listed.
                string toggle = Regex.Match(b.Html, @"TvEtype_Select1'\)\.value='0';document\.getElementById\('TvEtype_Command'\)\.value='Expand';[^>]*>\[([+-])\]").Groups[1].Value;
                Assert.Equal(i % 2 == 0 ? "+" : "-", toggle);
                Assert.Equal(i % 2 == 1, b.Html.Contains("2.离退休人员"));
                b.Post("TvEtype_Command", "Expand", "TvEtype_Select1", "0");
            }
            // the icon before 2.离退休人员 adds it
            var icon = Regex.Match(b.Html, @"onclick=""Form1\.TvEtype_Select1\.value=&#39;2&#39;; TvEtype_Command\.value=&#39;(\w+)&#39;;[^>]*>(?:<[^>]+>)+\w</font></span>2\.离退休人员");
            // The command of the icon before node 2 is read from the page and posted, adding that
            // type with its sub-types after +1.
            b.Post("TvEtype_Command", icon.Groups[1].Value, "TvEtype_Select1", "2");
            Assert.Equal("+1,*2", Hidden(b.Html, "return_etype_string"));
        }

        [Fact]
        public void ExecutionLogIsSetToThePersonPickedInTheSingleEmpDialog()
        {
            var b = LoggedOn();
            b.Get("/Common/ExeInfoBrowser.aspx");
            b.PostBack("Textbutton3");
            string dialog = OpenDialog(b);
            string key = Regex.Match(dialog, @"myAjaxKey='([^']+)'").Groups[1].Value;
            string url = Regex.Match(dialog, @"__RuntimeInfoModule_myAjax\.url=""([^""]+)""").Groups[1].Value;
            // Every list that the module's Init sends must have a matching element in the dialog.
            string list = b.PostTo(url + "Init&Param=&MyAjaxKey=" + key);   // as the module's start-up script asks
            foreach (Match m in Regex.Matches(list, @"<a t=""control"" id=""(\w+)"""))
                Assert.Contains("id=\"" + m.Groups[1].Value + "\"", dialog);   // each list the module sends has its place in the dialog
            // choosing a unit, then a section: the module's change script sends the command it gives the list's id, with the value
            Assert.Contains("[e.target.id];if(c)__RuntimeInfoModule_myAjax.Command(c,e.target.value,", dialog);
            // The dialog's script maps each list id to a command name in the form id:"Command".
            // This helper sends that command with the new value, as the change script does.
            System.Func<string, string, string> change = (select, value) =>
                b.PostTo(url + Regex.Match(dialog, select + @":""(\w+)""").Groups[1].Value + "&Param=" + value + "&MyAjaxKey=" + key);
            // The sections of unit 1 come back as HTML-escaped options.
            Assert.Contains("&lt;option value=\"1\"&gt;会计科&lt;/option&gt;", change("DDLDept", "1"));   // 财务处's sections
            list = change("DDLSection", "1");
            Assert.DoesNotContain("王五", list);   // 会计科's people only
            // The person's EmpID is read from the row script built for the section's list.
            string id = Regex.Match(list, @"cell\.innerText='张三';row\.appendChild\(cell\);row\.EmpID='(\d+)'").Groups[1].Value;
            // a click on the person's row hands back Emp:id:name
            Assert.Contains("if(r&&r.EmpID){window.returnValue=\"Emp:\"+r.EmpID+\":\"+r.cells[1].innerText;window.close();}", dialog);
            // Posted in the form a row click would return, Emp:id:name; the page then shows the
            // person and the person's id.
            b.PostBack("ModalDialog1", "", "ModalDialog1_ReturnValue", "Emp:" + id + ":张三");
            Assert.Contains("个人：张三，个人ID：1", b.Html);
        }
    }
}
