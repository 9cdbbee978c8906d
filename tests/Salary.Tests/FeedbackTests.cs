/*
 * Drives the feedback and exchange pages end to end through a logged-on browser, and tests the
 * rules behind them directly against the library types. FeedbackTests get one shared Site through
 * the "Site" xUnit collection; tests that change rows or files undo them, mostly in finally
 * blocks. The page tests chain helpers in a set order: BuildDisk produces a disk, ReadAndMatch
 * uploads it and walks the compare page on to the approval page, and Receive runs the background
 * receive. The regular-expression helpers pull control names, node keys and post-back targets out
 * of each answer's HTML. FeedbackRuleTests build a Context over the web folder and test purview,
 * exchange bags and employee matching without a browser.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Salary.Common.Context;
using Salary.Feedback;
using Salary.SystemFramework;
using Xunit;
using DataTable = System.Data.DataTable;

namespace Salary.Tests
{
    /// <summary>Feedback and exchange jobs as a user does them (menu 上报与接收).</summary>
    [Collection("Site")]
    public class FeedbackTests
    {
        /// <summary>
        /// The shared collection fixture; each test opens fresh browsers on it through NewBrowser.
        /// </summary>
        readonly Site site;
        public FeedbackTests(Site site) { this.site = site; }

        /// <summary>
        /// Walks up from the test binaries' folder one parent at a time until it reaches the folder
        /// holding Salary.Web.csproj, the base for the resource and upload paths the tests write
        /// to. TrimEnd('/') is needed because GetDirectoryName of "/x/bin/Debug/" only drops the
        /// slash; after trimming, "/x/bin/Debug" steps up to "/x/bin".
        /// </summary>
        static string Root()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Salary.Web.csproj"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            return root;
        }

        /// <summary>
        /// Generates an exchange bag in one browser from ticked tree entries and accepts it in a
        /// second one. It checks that the version parameter and the extra menu entry arrive, and
        /// that the site asks for a new logon afterwards.
        /// </summary>
        [Fact]
        public void ExchangeBagIsGeneratedAndAccepted()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            // A menu row for the tree to offer, so it can be ticked and carried in the bag.
            Db.Scalar("insert into Menu values (9902, 8, 92, '交换来的菜单', '', '/default.aspx?bag=2', '', '', NULL)");
            b.Get("/Feedback/ConfigExchangeForm.aspx");
            Assert.Contains("上报格式", b.Html);
            Assert.Contains("MyAjax.prototype.Command", System.Text.Encoding.UTF8.GetString(   // the script the boxes' clicks run is loaded
                b.GetBytes(Regex.Match(b.Html, @"<script[^>]* src=""([^""]*/MyAjax\.js)""").Groups[1].Value)));
            // tick the frame 工资上报 and a menu entry in the tree, then generate the bag with a version the site has not got yet
            string tree = C(b, "TVSrc"), page = null;
            Uri at = null;
            foreach (var pick in new[] { new[] { "上报格式", "工资上报" }, new[] { "菜单", "交换来的菜单" } })
            {
                // Expanding posts the tree's Command field with the key of the group's node, which
                // Key finds by the node's text, so the answer shows the child to be ticked.
                b.Post(tree + "_Command", "Expand", tree + "_Select1", Key(b, pick[0]));
                // The tree page and its address are saved because the MyAjax call replaces the
                // browser's Html and Location; both are put back before the node click is posted.
                page = b.Html;
                at = b.Location;
                // The box id is the number in Command('select','<id>') on the input right before
                // the child's label, matched with the HTML-encoded quotes the page renders. For
                // example, "...&#39;select&#39;,&#39;17&#39;.../>工资上报<" gives "17".
                string box = Regex.Match(page, @"Command\(&#39;select&#39;,&#39;(\d+)&#39;[^>]*/>" + pick[1] + "<").Groups[1].Value;
                // MyAjax sends a box's click as a GET on the page's __myAjax.url, with the box id
                // as Param and the page's myAjaxKey.
                b.Get(Regex.Match(page, @"__myAjax\.url=""([^""]*)""").Groups[1].Value + "select&Param=" + box   // the box's click, through MyAjax
                    + "&MyAjaxKey=" + Regex.Match(page, @"myAjaxKey='([^']+)'").Groups[1].Value);
                Assert.Contains("success", b.Html);
                b.Html = page;
                b.Location = at;
                // the click goes on to the tree node the box is drawn in, which posts Select unless it leaves a box's click to the box
                string node = System.Net.WebUtility.HtmlDecode(Regex.Match(page, @"onclick=""([^""]*)""[^>]*><input[^>]*Command\(&#39;select&#39;,&#39;" + box + "&#39;").Groups[1].Value);
                // If the node's onclick begins with the guard that returns for clicks on an input
                // inside the node, a real click on the box would not select the node, so nothing
                // is posted. With any other handler, Select is posted with the child's key, as the
                // click would.
                if (!node.StartsWith("var c=event.target.closest('input,") || !node.Contains("if(c&&this.contains(c))return;"))
                    b.Post(tree + "_Command", "Select", tree + "_Select1", Key(b, pick[1]));
            }
            // The site's current version goes in as the version the bag needs. The bag's own
            // version, 9.9, is then expected to replace it on accept.
            string version = (string)Db.Scalar("select parameter_value from ApplicationParameter where parameter_name='版本'");
            // Posting BtnSave as the event target answers with the bag's bytes; the leading "PK"
            // is the ZIP file signature.
            byte[] bag = b.PostBytes("__EVENTTARGET", U(b, "BtnSave"), U(b, "TxtVersion"), "9.9", U(b, "TxtNeedVersion"), version);
            Assert.True(bag.Length > 4 && bag[0] == 'P' && bag[1] == 'K', "a bag (zip) is downloaded");
            // The row is removed so that the menu entry seen after the accept can only have come
            // from the bag. It is removed again at the end.
            Db.Scalar("delete from Menu where menu_id=9902");

            var a = site.NewBrowser();
            Assert.True(a.LogOn("admin", "admin"));
            a.Get("/Feedback/ConfigExchangeForm.aspx?Mode=Accept");
            // Uploading with Button1 ("读取") reads the bag and lists its groups before anything is
            // accepted.
            a.PostFile(U(a, "InputFile"), "bag.exchange", bag, U(a, "Button1"), "读取");
            Assert.Matches("(?s)/>上报格式<.*/>菜单<", a.Html);   // the bag holds both ticked groups: 工资上报 of 上报格式 and the menu entry
            a.PostBack(U(a, "BtnAccept"));
            Assert.Contains("接收成功", a.Html);
            Assert.Equal("9.9", Db.Scalar("select parameter_value from ApplicationParameter where parameter_name='版本'"));
            // the answer's script logs off at the address it builds on ApplicationRootPath, which a script on the page defines
            var root = Regex.Match(a.Html, @"var ApplicationRootPath=""([^""]*)"";");
            Assert.True(root.Success, "the page defines ApplicationRootPath");
            // The log-off address is the part inside window.open(ApplicationRootPath+'...') joined
            // to the root the page defines. After following it, /default.aspx must redirect to
            // logon.aspx.
            a.Get(root.Groups[1].Value + "/"
                + Regex.Match(a.Html, @"接收成功！请重新登录系统。'\);window\.open\(ApplicationRootPath\+'/([^']*)','_self'\)").Groups[1].Value);
            a.Get("/default.aspx");
            Assert.Contains("logon.aspx", a.Location.AbsolutePath);
            Assert.True(a.LogOn("admin", "admin"));
            Assert.Contains("交换来的菜单", a.Get("/default.aspx"));   // the menu is loaded again after the accept (ResetCache)
            Db.Scalar("delete from Menu where menu_id=9902");
        }

        /// <summary>A control's name in the form (pages in the master frame have theirs prefixed).</summary>
        static string U(Browser b, string id) => b.Html.Contains("Master$" + id) ? "Master$" + id : id;
        /// <summary>
        /// Does the same check as U, but for the client id form "Master_" that field names such as
        /// tree + "_Command" are built on. If the page holds "Master_TVSrc", C(b, "TVSrc") gives
        /// "Master_TVSrc".
        /// </summary>
        static string C(Browser b, string id) => b.Html.Contains("Master_" + id) ? "Master_" + id : id;

        /// <summary>The event target a control's click posts back.</summary>
        static string PostTarget(Browser b, string id) =>
            Regex.Match(b.Html, @"__doPostBack\((?:'|&#39;)([^'&]*" + id + @")(?:'|&#39;)").Groups[1].Value;

        /// <summary>The key of the tree node showing <paramref name="text"/>.</summary>
        static string Key(Browser b, string text)
        {
            // Only the HTML before the first "/>text<" is searched. The last _Select1 assignment
            // there is the node's own, because its script comes just before its label. If the page
            // sets '3' and then '12' before the label, the key is "12". Text missing from the page
            // makes IndexOf give -1, and Substring throws.
            var keys = Regex.Matches(b.Html.Substring(0, b.Html.IndexOf("/>" + text + "<")), @"_Select1(?:'|&#39;)\)\.value=(?:'|&#39;)(\d+)");
            return keys[keys.Count - 1].Groups[1].Value;
        }

        /// <summary>
        /// The task name is percent-encoded, but args are appended as given, so callers escape
        /// their own values.
        /// </summary>
        static string Task(string graph, string args) => "/UIP/Task.aspx?task=" + Uri.EscapeDataString(graph) + "&" + args;

        /// <summary>Starts the build as the page's start-up script does, waits, and answers "Success" as the progress dialog does.</summary>
        static string[] BuildAndConfirm(Browser b)
        {
            // The start-up script calls __doPostBack with an empty argument just before
            // window.setTimeout; posting back that target starts the build as the page does on
            // load.
            b.PostBack(Regex.Match(b.Html, @"__doPostBack\('([^']*)',''\);\} window.setTimeout").Groups[1].Value);
            // The build runs in the background, and the fixed wait gives it time before the
            // confirm fields are posted.
            Thread.Sleep(5000);
            // Builds the fields the progress dialog would post: the target that takes 'OK', and
            // the dialog's id from "var id" with _ReturnValue set to Success. Callers post these
            // themselves.
            return new[] { "__EVENTTARGET", Regex.Match(b.Html, @"__doPostBack\('([^']*)','OK'\)").Groups[1].Value, "__EVENTARGUMENT", "OK",
                Regex.Match(b.Html, @"var id='([^']*)'").Groups[1].Value + "_ReturnValue", "Success" };
        }

        /// <summary>Menu 自动生成上报盘: the feedback disk of the site's departments is built in the background and downloaded.</summary>
        static byte[] BuildDisk(Browser b)
        {
            // Opens the task on the frame 工资上报; posting BuildAndConfirm's fields then answers with
            // the disk's bytes.
            b.Get(Task("自动生成上报盘", "frame=" + Uri.EscapeDataString("工资上报") + "&etype=*0"));
            return b.PostBytes(BuildAndConfirm(b));
        }

        /// <summary>
        /// Runs 生成上报 from the build page to the approval page. It then drives SanctionFormBehind in
        /// the order the client script sends: Init, then MatchOK with the task id Init started,
        /// then SelectTab, then Build.
        /// </summary>
        [Fact]
        public void FeedbackIsBuiltCheckedAndDownloaded()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            b.Get(Task("生成上报", "FeedbackType=" + Uri.EscapeDataString("生成上报") + "&frame=" + Uri.EscapeDataString("工资上报") + "&etype=*0"));
            Assert.Contains("BuildeFeedbackForm", b.Location.AbsolutePath);
            b.Post(BuildAndConfirm(b));
            Assert.Contains("SanctionForm", b.Location.AbsolutePath);
            Assert.Contains("Sanction.js", b.Html);   // the client script that sends the page's commands
            // The uip_taskid in the approval page's query ties every behind call to the same
            // task's state.
            string task = Regex.Match(b.Location.Query, "uip_taskid=([0-9a-f-]+)").Groups[1].Value;
            string behind = "/Feedback/SanctionFormBehind.aspx?uip_taskid=" + task;
            // Init starts a background match and answers its task id as btaskId. After the wait,
            // MatchOK with that id gives the matched result.
            string match = Regex.Match(b.Get(behind + "&Command=Init"), "btaskId=([0-9a-f-]+)").Groups[1].Value;
            Thread.Sleep(3000);
            Assert.Contains("工作日期：20261201", b.Get(behind + "&Command=MatchOK&taskId=" + match));
            Assert.Contains(">A002<", b.Get(behind + "&Command=SelectTab&Newtab=" + Uri.EscapeDataString("行政工资信息")));   // browse a node's rows
            // Build answers with markup whose src points at Common/FileDownload.aspx. The captured
            // address has no leading slash, so one is added when fetching the zip.
            string download = Regex.Match(b.Get(behind + "&Command=Build"), "src='/(Common/FileDownload.aspx[^']*)'").Groups[1].Value;
            byte[] zip = b.GetBytes("/" + download);
            Assert.True(zip.Length > 4 && zip[0] == 'P' && zip[1] == 'K', "the built feedback is downloaded as a zip");
        }

        /// <summary>
        /// "Annual" ends in 'l', one of the letters of ".xml". The option must still show the whole
        /// name, not one with that letter dropped along with the extension.
        /// </summary>
        [Fact]
        public void FrameWhoseNameEndsInLettersOfItsExtensionIsListedWhole()
        {
            // The frame files are read from SalaryApplicationFiles/Resource/FeedbackConfig below
            // the project root, so the copy shows up as a frame of its own.
            string dir = Path.Combine(Root(), "SalaryApplicationFiles/Resource/FeedbackConfig"), frame = Path.Combine(dir, "Annual.xml");
            File.Copy(Path.Combine(dir, "工资上报.xml"), frame);
            try
            {
                var b = site.NewBrowser();
                Assert.True(b.LogOn("admin", "admin"));
                b.Get(Task("生成上报", "FeedbackType=" + Uri.EscapeDataString("生成上报") + "&etype=*0"));
                Assert.Contains(">Annual</option>", b.Html);
            }
            finally
            {
                // The copy is deleted even when an assertion fails, leaving the folder as it was
                // for the other tests.
                File.Delete(frame);
            }
        }

        /// <summary>Menu 接收上报: the disk is read, its people are matched to this site's and its units compared; then 完成编制审核 leads on
        /// to the approval page, whose buttons check, receive and write the return disk. Gives its behind page's address.</summary>
        static string ReadAndMatch(Browser b, byte[] disk)
        {
            // Opens 接收上报 in approval mode, then uploads the disk and posts TextButton1's post-back
            // target, as its click would.
            b.Get(Task("接收上报", "FeedbackType=" + Uri.EscapeDataString("审批")));
            b.PostFile(U(b, "InputFile"), "disk.zip", disk, "__EVENTTARGET", PostTarget(b, "TextButton1"));
            Assert.Contains("SanctionCompareForm", b.Location.AbsolutePath);
            Assert.Matches("(?s)<HTML><HEAD>.*/Feedback/Sanction.js", b.Html);   // the client script that sends the page's commands
            // The compare page's behind address reuses the uip_taskid from the page's query. It is
            // later switched to SanctionFormBehind for the same task.
            string behind = "/Feedback/SanctionCompareFormBehind.aspx?uip_taskid=" + Regex.Match(b.Location.Query, "uip_taskid=([0-9a-f-]+)").Groups[1].Value;
            string match = Regex.Match(b.Get(behind + "&Command=Init"), "btaskId=([0-9a-f-]+)").Groups[1].Value;
            Thread.Sleep(3000);
            // State="Success" in MatchOK's answer shows the background match, waited on above, has
            // ended.
            Assert.Contains("State=\"Success\"", b.Get(behind + "&Command=MatchOK&taskId=" + match));
            Assert.Contains("上报信息共", b.Get(behind + "&Command=SelectTab&Newtab=" + Uri.EscapeDataString("行政工资信息")));   // units compared
            // Next answers with a window.navigate script; the address after any leading slashes is
            // followed to the approval page of the same task.
            b.Get(Regex.Match(b.Get(behind + "&Command=Next"), @"window.navigate\('/*([^']+)'\)").Groups[1].Value);
            Assert.Contains("SanctionForm", b.Location.AbsolutePath);
            // Only the page name changes; the approval page's behind page keeps the task's
            // uip_taskid.
            behind = behind.Replace("SanctionCompareFormBehind", "SanctionFormBehind");
            // Init on the approval page answers with a script that calls Receive(). Callers go on
            // from here with Receive, Check, Deliver and the other commands.
            Assert.Contains("Receive();", b.Get(behind + "&Command=Init"));
            return behind;
        }

        /// <summary>The checked rows are received in the background; gives the answer to its end.</summary>
        static string Receive(Browser b, string behind)
        {
            // Receive starts a background job and answers its btaskId; after the wait, ReceiveOK
            // with that id must report Success. The answer is returned because it can hold the
            // return disk's download address.
            string receive = Regex.Match(b.Get(behind + "&Command=Receive"), "btaskId=([0-9a-f-]+)").Groups[1].Value;
            Thread.Sleep(5000);
            Assert.Contains("State=\"Success\"", b.Get(behind + "&Command=ReceiveOK&taskId=" + receive));
            return b.Html;
        }

        [Fact]
        public void ReceivedFeedbackIsMatchedAndApproved()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            // Person 2 has two 学历 rows when the disk is built. They are then deleted and efc02 is
            // changed to X9, so both values can only come back by receiving the disk.
            Db.Scalar("insert into ext_学历 values (2, '2026-12-01', '9999-12-31', '博士'), (2, '2026-12-01', '9999-12-31', '硕士')");
            byte[] disk = BuildDisk(b);
            Assert.True(disk.Length > 4 && disk[0] == 'P' && disk[1] == 'K', "a zip is downloaded");
            Db.Scalar("update EmployeeFix set efc02='X9' where emp_id=2; delete from ext_学历 where emp_id=2");
            Receive(b, ReadAndMatch(b, disk));
            Assert.Equal("A002", Db.Scalar("select efc02 from EmployeeFix where emp_id=2"));
            // Ordering group_concat by xl lets the check pass whatever order the two rows were
            // written in.
            Assert.Equal("博士,硕士", Db.Scalar("select group_concat(xl order by xl) from ext_学历 where emp_id=2"));
            Db.Scalar("delete from ext_学历 where emp_id=2");
        }

        [Fact]
        public void RefusedRowsAreNotReceivedAndGoBackOnAReturnDisk()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            byte[] disk = BuildDisk(b);
            // efc02 is set to X9 after building, so A002 would reappear only if the refused row
            // were received.
            Db.Scalar("update EmployeeFix set efc02='X9' where emp_id=2");
            try
            {
                string behind = ReadAndMatch(b, disk);
                Assert.Contains(">A002<", b.Get(behind + "&Command=SelectTab&Newtab=" + Uri.EscapeDataString("行政工资信息")));
                // UnSelectAll unticks the rows. The receive then takes none of them and offers a
                // return disk instead, and efc02 stays X9.
                b.Get(behind + "&Command=UnSelectAll");
                string download = Regex.Match(Receive(b, behind), "src='/(Common/FileDownload.aspx[^']*)'").Groups[1].Value;
                Assert.Contains("返回盘", download);
                byte[] back = b.GetBytes("/" + download);
                Assert.True(back.Length > 4 && back[0] == 'P' && back[1] == 'K', "the return disk is downloaded");
                Assert.Equal("X9", Db.Scalar("select efc02 from EmployeeFix where emp_id=2"));

                // menu 接收返回盘: the sending unit reads the return disk on the approval page and receives it
                b.Get(Task("接收返回盘", "FeedbackType=" + Uri.EscapeDataString("接收返回")));
                b.PostFile(U(b, "InputFile"), "back.zip", back, "__EVENTTARGET", PostTarget(b, "TextButton1"));
                Assert.Contains("SanctionForm", b.Location.AbsolutePath);
                behind = "/Feedback/SanctionFormBehind.aspx?uip_taskid=" + Regex.Match(b.Location.Query, "uip_taskid=([0-9a-f-]+)").Groups[1].Value;
                string match = Regex.Match(b.Get(behind + "&Command=Init"), "btaskId=([0-9a-f-]+)").Groups[1].Value;
                Thread.Sleep(3000);
                // The return disk is matched through the same Init and MatchOK pair, and then
                // received as an ordinary disk.
                Assert.Contains("接收返回的", b.Get(behind + "&Command=MatchOK&taskId=" + match));
                Receive(b, behind);
            }
            finally { Db.Scalar("update EmployeeFix set efc02='A002' where emp_id=2"); }
        }

        [Fact]
        public void APersonKnownByNameOnlyIsConfirmedByHandBeforeReceiving()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            byte[] disk = BuildDisk(b);
            // With the card set to 999, the disk's person 2 matches here by name only. efc02 X9
            // shows later whether the receive wrote the disk's value.
            Db.Scalar("update EmployeeFix set efc05='999', efc02='X9' where emp_id=2");
            try
            {
                string behind = ReadAndMatch(b, disk);
                Assert.Contains("姓名一致", b.Html);   // 李四 of the file and of this site: same name, other ID card
                // Receive is held back while a name-only match is unconfirmed. SetAsOld with
                // emp_id and new_emp_id both 2 confirms the disk's person as this site's person 2,
                // and its answer clears that row's mark.
                Assert.Contains("尚有部分不确定信息", b.Get(behind + "&Command=Receive"));
                Assert.Contains("ClearCheck('2')", b.Get(behind + "&Command=SetAsOld&emp_id=2&new_emp_id=2"));   // 是该人
                Receive(b, behind);
                Assert.Equal("A002", Db.Scalar("select efc02 from EmployeeFix where emp_id=2"));
            }
            finally { Db.Scalar("update EmployeeFix set efc05='110101198102021234', efc02='A002' where emp_id=2"); }
        }

        [Fact]
        public void DataCheckGivesItsExecutionInfo()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            string behind = ReadAndMatch(b, BuildDisk(b));
            // Check runs in the background like Receive: its btaskId is polled with CheckOK after
            // the wait. The answer opens ExeinfoDisplay.aspx in a modal dialog whose info_name is
            // a GUID and whose query carries modi_date.
            string check = Regex.Match(b.Get(behind + "&Command=Check"), "btaskId=([0-9a-f-]+)").Groups[1].Value;
            Thread.Sleep(5000);
            string dialog = Regex.Match(b.Get(behind + "&Command=CheckOK&taskId=" + check), "showModalDialog\\(\"/*([^\"]*ExeinfoDisplay.aspx\\?info_name=[0-9a-f-]+&[^\"]*modi_date=[^\"]*)\"").Groups[1].Value;
            Assert.Contains("efc02", b.Get("/" + dialog));   // the dialog lists the compared changes (its modi_date carries the time)
        }

        [Fact]
        public void ReceivingAFileOfNoKnownFrameIsRefused()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            b.Get(Task("接收上报", "FeedbackType=" + Uri.EscapeDataString("审批")));
            // Three bytes match no frame's disk, and the upload is expected to end on
            // ExceptionDisplay.
            b.PostFile(U(b, "InputFile"), "bad.zip", new byte[] { 1, 2, 3 }, "__EVENTTARGET", PostTarget(b, "TextButton1"));
            Assert.Contains("ExceptionDisplay", b.Location.AbsolutePath);
            Assert.Contains("指定的格式文件不存在", b.Html);
        }

        [Fact]
        public void ADiskNamedInTheTaskIsReadFromTheNetworkUploadsOnly()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            byte[] disk = BuildDisk(b);
            // A fresh folder name keeps this test's files apart; the same disk goes under both
            // UploadFiles/网络上报盘 and Temp, so only the location differs between the two requests.
            string folder = Guid.NewGuid().ToString("N");
            string uploads = Path.Combine(Root(), "SalaryApplicationFiles", "UploadFiles", "网络上报盘", folder), temp = Path.Combine(Root(), "SalaryApplicationFiles", "Temp", folder);
            Directory.CreateDirectory(uploads);
            Directory.CreateDirectory(temp);
            File.WriteAllBytes(Path.Combine(uploads, "disk.zip"), disk);
            File.WriteAllBytes(Path.Combine(temp, "disk.zip"), disk);
            try
            {
                // the address that opens 接收上报 on a disk received over the network: the disk's path, Base64
                Func<string, string> task = path => Task("接收上报", "FeedbackType=" + Uri.EscapeDataString("审批")
                    + "&file=" + Uri.EscapeDataString(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(path))));
                // The path is built with backslashes after the project root. Only the one under
                // 网络上报盘 is read and leads to the compare page.
                b.Get(task(Root() + "\\SalaryApplicationFiles\\UploadFiles\\网络上报盘\\" + folder + "\\disk.zip"));
                Assert.Contains("SanctionCompareForm", b.Location.AbsolutePath);
                b.Get(task(Root() + "\\SalaryApplicationFiles\\Temp\\" + folder + "\\disk.zip"));
                Assert.Contains("ReadFeedbackFile", b.Location.AbsolutePath);   // a file elsewhere on the server is not read: the page asks for the disk
                Assert.Contains("InputFile", b.Html);
            }
            finally
            {
                // Both folders are removed with their files whatever the outcome.
                Directory.Delete(uploads, true);
                Directory.Delete(temp, true);
            }
        }

        /// <summary>交他人处理: the approval goes to another user's mailbox as a link to its task, which that user takes up; the page then goes home.</summary>
        [Fact]
        public void ApprovalDeliveredToAnotherUserLinksItsTask()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            string behind = ReadAndMatch(b, BuildDisk(b));
            Assert.Contains("window.parent.Deliver(&#39;user1&#39;)", b.Html);   // the button of 操作员一 under 交他人处理
            // Deliver to user1 answers with a script that sets window.document.location; following
            // it lands on /Default.aspx.
            b.Get(Regex.Match(b.Get(behind + "&Command=Deliver&target=user1"), "window.document.location='([^']*)'").Groups[1].Value);
            Assert.Equal("/Default.aspx", b.Location.AbsolutePath);
            Assert.Contains("MainContainer", b.Html);

            var u = site.NewBrowser();
            Assert.True(u.LogOn("user1", "1234"));
            // user1's DefaultBehind Init lists mail links to /uip/task.aspx, and the first one
            // found is taken.
            string task = Regex.Match(u.Get("/DefaultBehind.aspx?Command=Init"), "href='(/uip/task.aspx[^']*)'").Groups[1].Value;
            Assert.NotEqual("", task);
            u.Get(task);   // the mail's link (the newest comes first) takes the task up at its view, with its state
            Assert.Contains("SanctionForm", u.Location.AbsolutePath);
            // The behind address comes from the page user1 landed on, with its query, so Init runs
            // against the delivered task's state.
            Assert.Contains("Receive();", u.Get(u.Location.AbsolutePath.Replace("SanctionForm", "SanctionFormBehind") + u.Location.Query + "&Command=Init"));
        }

        /// <summary>数据比较 on the approval page compares only: 李四's number and 学历, changed since the disk was built, stay as they are.</summary>
        [Fact]
        public void DataCheckLeavesTheDataAsItWas()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            // The 本科 row exists when the disk is built. Afterwards efc02 becomes C200 and the row
            // is deleted, so a check that wrote data would change either value.
            Db.Scalar("insert into ext_学历 values (2, '2026-12-01', '9999-12-31', '本科')");
            byte[] disk = BuildDisk(b);
            Db.Scalar("update EmployeeFix set efc02='C200' where emp_id=2; delete from ext_学历 where emp_id=2");
            try
            {
                string behind = ReadAndMatch(b, disk);
                string check = Regex.Match(b.Get(behind + "&Command=Check"), "btaskId=([0-9a-f-]+)").Groups[1].Value;
                Thread.Sleep(5000);
                Assert.Contains("ExeinfoDisplay.aspx", b.Get(behind + "&Command=CheckOK&taskId=" + check));
                Assert.Equal("C200", Db.Scalar("select efc02 from EmployeeFix where emp_id=2"));
                // The expected count is written as a long to match the type the count query
                // returns.
                Assert.Equal(0L, Db.Scalar("select count(*) from ext_学历 where emp_id=2"));
            }
            finally { Db.Scalar("update EmployeeFix set efc02='A002' where emp_id=2; delete from ext_学历 where emp_id=2"); }
        }

        /// <summary>王五 of the disk, here only by name, is received 作为新增: the new person keeps the disk's personnel type (离退休人员).</summary>
        [Fact]
        public void APersonReceivedAsNewKeepsHisPersonnelType()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            byte[] disk = BuildDisk(b);
            // With person 3's card changed, the disk's person is known here by name only, and
            // SetAsNew makes the receive add a new person rather than update 3.
            Db.Scalar("update EmployeeFix set efc05='999' where emp_id=3");
            try
            {
                string behind = ReadAndMatch(b, disk);
                Assert.Contains("ClearCheck('3')", b.Get(behind + "&Command=SetAsNew&emp_id=3"));   // 作为新增
                Receive(b, behind);
                // The added person is the one with that name and another id; etype_id 2 is the
                // type the disk carries.
                Assert.Equal(2, Db.Scalar("select etype_id from EmployeeFix where emp_name='王五' and emp_id<>3"));
            }
            finally { Db.Scalar("update EmployeeFix set efc05='110101195003031234' where emp_id=3; delete u from EmployeeUnFix u join EmployeeFix f on f.emp_id=u.emp_id and f.emp_name='王五' and f.emp_id<>3; delete from EmployeeFix where emp_name='王五' and emp_id<>3"); }
        }

        [Fact]
        public void UnitCodeOfTheReadFileIsSplitIntoItsStatisticalSuperiors()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            // Department 1 gets the code 11-02-001 before building, so the disk carries it.
            // Reading the disk through the 拆分单位编码 menu must split it at the hyphens into dfc01 to
            // dfc03.
            Db.Scalar("update DepartmentFix set dfc00='11-02-001' where dept_id=1");
            try
            {
                byte[] disk = BuildDisk(b);
                b.Get((string)Db.Scalar("select url from Menu where title='拆分单位编码'"));
                b.PostFile(U(b, "InputFile"), "disk.zip", disk, "__EVENTTARGET", PostTarget(b, "TextButton1"));
                // A successful read redirects to the site root.
                Assert.Equal("/", b.Location.AbsolutePath);
                Assert.Equal("11,02,001", Db.Scalar("select concat_ws(',', dfc01, dfc02, dfc03) from DepartmentFix where dept_id=1 and end_date='9999-12-31'"));
            }
            finally { Db.Scalar("update DepartmentFix set dfc00='001' where dept_id=1; update DepartmentFix set dfc01=NULL, dfc02=NULL, dfc03=NULL"); }
        }
    }

    /// <summary>The rules the feedback and exchange jobs rest on.</summary>
    public class FeedbackRuleTests
    {
        /// <summary>
        /// Finds the project root in the same way as Root, starts the application configuration on
        /// its web folder, and returns a SystemContext over a fresh LogonBase. Tests call it before
        /// using ApplicationConfiguration paths.
        /// </summary>
        static Context NewContext()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Salary.Web.csproj"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            ApplicationConfiguration.OnApplicationStart(Path.Combine(root, "web"));
            return new SystemContext(new LogonBase());
        }

        [Fact]
        public void NodePurviewDependsOnTheSiteLevel()
        {
            var logon = new LogonBase();
            // The logon holds right 5 only.
            logon.Purview[5] = true;
            var p = new FeedbackPurview();
            // The string holds node:right pairs split by '|'. "2:x" has no numeric right and is
            // left out, so two items remain. Node 1 needs right 5 and is allowed, node 3 needs 7
            // and is refused, and node 9 is not listed and is refused. An empty purview allows
            // node 9.
            p.FromString("1:5|2:x|3:7");
            Assert.Equal(2, p.Items.Length);
            Assert.True(p.CanAccess("1", logon));
            Assert.False(p.CanAccess("3", logon));
            Assert.False(p.CanAccess("9", logon));
            Assert.True(new FeedbackPurview().CanAccess("9", logon));
        }

        [Fact]
        public void BagNeedingAnotherVersionIsRefused()
        {
            Context context = NewContext();
            // Each bag gets a fresh GUID name under Temp, so tests never write the same file.
            string bag = Path.Combine(ApplicationConfiguration.ApplicationFilePath, "Temp", Guid.NewGuid() + ".exchange");
            Exchange e = Exchange.GetBlank(bag);
            e.AddEntity("上报格式", "工资上报", "工资上报");
            DTOComment c = e.GetComment();
            // The comment is read, changed and set back before Generate writes the bag. The bag's
            // version is 9.1, and its only needed version is 9.0.
            c.Version = "9.1";
            c.NeedVersions = new[] { "9.0" };
            e.SetComment(c);
            e.Generate(context);
            Assert.Empty(e.ErrorMessage);

            // Reading the bag back by its path gives its single entity, keyed 工资上报. Accept then
            // refuses it with 版本不符合, and the version parameter does not become 9.1.
            Exchange back = new Exchange(bag);
            Assert.Equal("工资上报", back.ExchangeEntites.Single().KeyValue);
            back.Accept(context);
            Assert.Contains("版本不符合", back.ErrorMessage.Single());
            Assert.NotEqual("9.1", context.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name='版本'"));
        }

        [Fact]
        public void EveryKindOfElementComesBackFromABag()
        {
            Context context = NewContext();
            // A random name for the database-change entity keeps its resource file apart from any
            // other.
            string rule = "00000000-0000-0000-0000-000000000402", sql = Guid.NewGuid().ToString("N");
            string sqlFile = ApplicationConfiguration.GetResourceFileName("数据库变更\\" + sql + ".sql");
            string report = ApplicationConfiguration.GetResourceFileName("ReportConfig\\人员名单.xls");
            string web = Path.Combine(ApplicationConfiguration.AppRoot, "Feedback", "ReadFeedbackFile.aspx");
            byte[] reportBytes = File.ReadAllBytes(report), webBytes = File.ReadAllBytes(web);
            // The change script is written as a resource file so the bag can carry it; running it
            // on accept adds Enum_xb code 9.
            File.WriteAllText(sqlFile, "insert into Enum_xb values ('9', '未说明',\n 9);\n");
            string bag = Path.Combine(ApplicationConfiguration.ApplicationFilePath, "Temp", Guid.NewGuid() + ".exchange");
            Exchange e = Exchange.GetBlank(bag);
            e.AddEntity("工资计算方法", rule, "岗位津贴");
            e.AddEntity("通用信息代码", "1", "性别");
            e.AddEntity("扩展信息", "学历", "学历");
            e.AddEntity("报表", "人员名单", "人员名单");
            e.AddEntity("网页", "Feedback/ReadFeedbackFile.aspx", "");
            e.AddEntity("菜单", "603", "接收交换包");
            e.AddEntity("数据库变更", sql, sql);
            // An empty version with no needed versions lets Accept run here without a version
            // error.
            e.SetComment(new DTOComment { Version = "", NeedVersions = new string[0] });
            e.Generate(context);
            Assert.Empty(e.ErrorMessage);
            // After generating, every element is removed or renamed, so each value checked after
            // Accept must come from the bag.
            File.Delete(sqlFile);
            File.Delete(report);
            File.Delete(web);
            Db.Scalar("update rules set rule_name='X' where rule_id='" + rule + "'; delete from RuleKeyword where rule_id='" + rule + "';"
                + " update Enum_xb set Text='X' where Code='2'; update SubFldCfg set fld_stitle='X' where fld_table_name='学历';"
                + " update Menu set title='X' where menu_id=603");
            try
            {
                Exchange back = new Exchange(bag);
                back.Accept(context);
                Assert.Empty(back.ErrorMessage);
                Assert.Equal("岗位津贴", Db.Scalar("select rule_name from rules where rule_id='" + rule + "'"));
                Assert.Equal(1L, Db.Scalar("select count(*) from RuleKeyword where rule_id='" + rule + "'"));
                Assert.Equal("女", Db.Scalar("select Text from Enum_xb where Code='2'"));
                Assert.Equal("学历", Db.Scalar("select fld_stitle from SubFldCfg where fld_table_name='学历'"));
                Assert.Equal("接收交换包", Db.Scalar("select title from Menu where menu_id=603"));
                Assert.Equal("未说明", Db.Scalar("select Text from Enum_xb where Code='9'"));
                // The report and the web page must come back byte for byte.
                Assert.Equal(reportBytes, File.ReadAllBytes(report));
                Assert.Equal(webBytes, File.ReadAllBytes(web));
            }
            finally
            {
                Db.Scalar("delete from Enum_xb where Code='9'");
                // The files are restored from the bytes read earlier only when Accept did not
                // write them back.
                if (!File.Exists(report)) File.WriteAllBytes(report, reportBytes);
                if (!File.Exists(web)) File.WriteAllBytes(web, webBytes);
            }
        }

        [Fact]
        public void ParameterTableBagBringsItsDefinitionAndRows()
        {
            Context context = NewContext();
            // One statement list removes parameter table 901 from the four definition tables and
            // drops its data table. It runs before setup, after Generate and at the end.
            const string drop = "delete from Parameter where parameter_id=901; delete from ParameterDiv where parameter_id=901;"
                + " delete from ParameterVal where parameter_id=901; delete from ParameterInstance where parameter_id=901; drop table if exists param_901_901";
            Db.Scalar(drop + "; insert into Parameter values (901, '交换测试表', '测试'); insert into ParameterDiv values (901, 1, 1);"
                + " insert into ParameterVal values (901, 1, '标准', 'a', '', 0);"
                + " insert into ParameterInstance values (901, 901, '2000-01-01', 'param_901_901', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');"
                + " create table param_901_901 (div_1 VARCHAR(100), val_1 DECIMAL(18,2)); insert into param_901_901 values ('1', 300.5), ('2', 120)");
            string bag = Path.Combine(ApplicationConfiguration.ApplicationFilePath, "Temp", Guid.NewGuid() + ".exchange");
            Exchange e = Exchange.GetBlank(bag);
            e.AddEntity("标准表", "901", "交换测试表");
            e.SetComment(new DTOComment { Version = "", NeedVersions = new string[0] });
            e.Generate(context);
            Assert.Empty(e.ErrorMessage);
            // Dropping everything after Generate means the definition, the value and both data
            // rows read after Accept come from the bag.
            Db.Scalar(drop);

            Exchange back = new Exchange(bag);
            back.Accept(context);
            Assert.Empty(back.ErrorMessage);
            Assert.Equal("标准", Db.Scalar("select val_name from ParameterVal where parameter_id=901"));
            // Convert.ToDecimal turns the DECIMAL(18,2) value into 300.5 for the comparison.
            Assert.Equal(300.5m, Convert.ToDecimal(Db.Scalar("select val_1 from param_901_901 where div_1='1'")));
            Assert.Equal(2L, Db.Scalar("select count(*) from param_901_901"));
            Db.Scalar(drop);
        }

        [Fact]
        public void ReceivedPeopleAreMatchedByNameAndIdCard()
        {
            // emp stands for the people read from a disk and dept for its units, with the columns
            // Match is given.
            var emp = new DataTable();
            foreach (var c in new[] { "emp_name", "efc05", "efc02", "dfc00" }) emp.Columns.Add(c);
            emp.Columns.Add("emp_id", typeof(int));
            emp.Rows.Add("张三", "110101800101123", "X1", "001", 101);   // the 15-digit form of 张三's card
            emp.Rows.Add("李四", "000", "X2", "001", 102);               // same name, other card: to be confirmed
            emp.Rows.Add("赵六", "888", "X3", "001", 103);               // nobody here: new
            var dept = new DataTable();
            dept.Columns.Add("dept_id", typeof(int)); dept.Columns.Add("dept_name"); dept.Columns.Add("dfc00");
            // Each unit shows one matching case: 11 matches by code 001, 12 by name, and 13 by
            // neither.
            dept.Rows.Add(11, "别名", "001"); dept.Rows.Add(12, "人事处", "zz"); dept.Rows.Add(13, "新单位", "999");

            DataSet m = new EmployeeMatch().Match(NewContext(), emp, dept, null);

            // People and units share the same match values: 1 for a match on card or code, 2 for a
            // match on name alone, and 0 for none. A name-only person is absent from Emp and waits
            // in matchtmp for confirmation.
            Assert.Equal(1, (int)m.Tables["Emp"].Select("emp_id=101")[0]["emp_id_match"]);
            Assert.Equal(0, (int)m.Tables["Emp"].Select("emp_id=103")[0]["emp_id_match"]);
            Assert.Empty(m.Tables["Emp"].Select("emp_id=102"));
            Assert.Equal(2, (int)m.Tables["matchtmp"].Select("emp_id=102").Single()["emp_id_match"]);
            Assert.Equal(new[] { 1, 2, 0 }, m.Tables["Dept"].Rows.Cast<DataRow>().Select(r => (int)r["dept_id_match"]));
        }
    }
}
