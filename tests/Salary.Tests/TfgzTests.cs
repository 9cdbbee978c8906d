/*
 * Xunit tests that drive the salary web application's TFGZ pages through a Browser logged on as
 * admin, and check the resulting location, HTML, downloaded files and database rows. Each page is
 * reached through its Menu row under parent 7, looked up by title. Tests seed or change rows
 * through the static Db.Scalar, act with Get, Post and PostBack, and often undo their changes in a
 * finally block, because the database and the site's file tree are shared by every test in the
 * collection. Pick drives the ajax person picker that several tasks open before their real page,
 * and StandardsOpen follows the modal dialogs that a scale row's links write.
 */
using System;
using Xunit;

namespace Salary.Tests
{
    /// <summary>
    /// Membership in the "Site" collection makes xUnit run these tests one after another with the
    /// rest of that collection and hand each of them the same Site through the constructor, so
    /// their edits to the shared data never overlap.
    /// </summary>
    [Collection("Site")]
    public class TfgzTests
    {
        readonly Site site;
        /// <summary>
        /// The Site is kept only to open browsers and to reach its Root folder.
        /// </summary>
        public TfgzTests(Site site) { this.site = site; }

        /// <summary>
        /// Each call opens a fresh browser and logs on, so no session, cookie or page state carries
        /// over from an earlier test or from an earlier call in the same test.
        /// </summary>
        Browser LoggedOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        /// <summary>
        /// The title goes straight into the query text and the result is cast to string, so the
        /// title must match a Menu row under parent 7 that has a url.
        /// </summary>
        static string Url(string title) => (string)Db.Scalar($"select url from Menu where parent_id=7 and title='{title}'");

        /// <summary>Picks person emp in the task's person picker (RuntimeInfoForm's ajax commands) and goes on to the next page; gives the picker's count.</summary>
        internal static string Pick(Browser b, int emp)
        {
            // The picker's script values are only found on RuntimeInfoForm, so the caller must
            // already have been sent there by the menu entry.
            Assert.Equal("/Common/Runtime/RuntimeInfoForm.aspx", b.Location.AbsolutePath);
            // The ajax key and the command url are scraped from the page's inline script; every
            // command below must carry both.
            string key = System.Text.RegularExpressions.Regex.Match(b.Html, @"myAjaxKey='([^']+)'").Groups[1].Value;
            string url = System.Text.RegularExpressions.Regex.Match(b.Html, @"__myAjax\.url=""([^""]+)""").Groups[1].Value;
            // The command name is appended to the scraped url as it stands, followed by its Param
            // and the key, and each call is a plain GET whose body is the reply.
            Func<string, string, string> command = (name, param) => b.Get(url + name + "&Param=" + param + "&MyAjaxKey=" + key);
            // Init runs first, before any person is checked.
            command("Init", "");
            // A person is checked by sending the id with "|true"; the reply is the picker's count
            // text, such as the "已选1人" one test expects after picking one person.
            string count = command("CheckOne", emp + "|true");
            // OK answers with a script that sets window.location; following that target moves the
            // browser on to the task's next page.
            b.Get(System.Text.RegularExpressions.Regex.Match(command("OK", ""), @"window.location='([^']+)'").Groups[1].Value);
            return count;
        }

        [Theory]
        [InlineData("岗位津贴种类", "/Special/TFGZ/XZBTEditForm.aspx")]
        [InlineData("行政离退代码", "/Special/TFGZ/XZLTFilesEditForm.aspx")]
        [InlineData("参与项目代码", "/Special/TFGZ/CYXMManageEditForm.aspx")]
        [InlineData("单位查询", "/Special/TFGZ/DeptQueryForm.aspx")]
        [InlineData("转正离退花名册", "/Special/TFGZ/ZZLTEtypeSelect.aspx")]
        [InlineData("网络用户执行日志", "/Special/TFGZ/WebUserExeInfoBrowser.aspx")]
        [InlineData("银行文件", "/Special/TFGZ/BankFileForm.aspx")]
        [InlineData("生成转换密钥", "/Special/TFGZ/BuildConvertKey.aspx")]
        [InlineData("参数表列表", "/Special/TFGZ/XJParamListForm.aspx")]
        [InlineData("核对上报单位", "/Feedback/ReadFeedbackFile.aspx")]
        public void MenuEntryOpensItsPage(string title, string page)
        {
            var b = LoggedOn();
            b.Get(Url(title));
            // Location is where the browser ended up after any redirect, so both the status and
            // the final path are checked.
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.Equal(page, b.Location.AbsolutePath);
        }

        [Fact]
        public void PersonDepartmentChoiceEndsTheTask()
        {
            var b = LoggedOn();
            b.Get(Url("按人员类型或单位"));
            Assert.Equal("/Special/TFGZ/PersonDepartment.aspx", b.Location.AbsolutePath);
            // Choosing "按单位" finishes the task, and the browser ends at the site root instead of
            // another form.
            b.Post("Button2", "按单位");
            Assert.Equal("/", b.Location.AbsolutePath);
        }

        [Fact]
        public void DepartmentGetsItsSYBaseTypeSet()
        {
            var b = LoggedOn();
            b.Get(Url("事业补贴单位"));
            // PostBack takes the event target, the event argument, then field name and value
            // pairs; here the unit "2:人事处" is selected in the list of units with no type set.
            b.PostBack("lbnotsetlist", "", "lbnotsetlist", "2:人事处");
            b.PostBack("btnset", "", "ddlBTType", "3");
            Assert.Contains("类型3", b.Html);
            // max is used because DepartmentUnFix may hold more than one row for a unit; the
            // highest dun04 must now be the chosen type 3.
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("select max(dun04) from DepartmentUnFix where dept_id=2")));
            b.PostBack("BtnSearch", "", "ddltype", "deptid", "tbDeptNameOrID", "人事处");   // a name searched as an ID finds nothing
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            // The unit stays listed after the empty search, and the page still answers with status
            // OK.
            Assert.Contains("2:人事处", b.Html);
        }

        [Fact]
        public void XZSubsidyScaleIsAddedFromItsTypeAndItsStandardsOpen()
        {
            var b = LoggedOn();
            b.Get(Url("岗位津贴种类"));
            // The first item's Textbutton3 opens the scale editor of that subsidy type.
            b.PostBack("dgrItems$ctl01$Textbutton3");
            Assert.Equal("/Special/TFGZ/XZBTXXEditForm.aspx", b.Location.AbsolutePath);
            b.PostBack("BtnNew");
            // After BtnNew the new, editable row is the grid's ctl02 row; it is saved with its
            // display name and the type chosen in its drop-down.
            b.PostBack("DgScale$ctl02$lbtOK", "", "DgScale$ctl02$TxtDisp", "通讯补贴", "DgScale$ctl02$DdlistType", "行政其他补贴");
            // The saved scale must sit under param_div_id 88 with param_expression_value1 set to
            // 1.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select param_expression_value1 from ParamDivScale where param_div_id=88 and scale_disp='通讯补贴'")));
            // The four standard links of the new row are each followed to their dialog, which must
            // name its standard.
            StandardsOpen(b, "DgScale$ctl02$", ("lbtGWY", "行政公务员其他补贴金额标准"), ("lbtJG", "行政技术工人其他补贴金额标准"), ("lbtPG", "行政普通工人其他补贴金额标准"), ("lbtXCJ", "行政新参加人员其他补贴金额标准"));
        }

        [Fact]
        public void XZSubsidyScaleMovedToAnotherTypeIsSavedThere()
        {
            var b = LoggedOn();
            b.Get(Url("岗位津贴种类"));
            b.PostBack("dgrItems$ctl01$Textbutton3");
            Assert.Contains("交通补贴", b.Html);   // row 0, of 行政物价性补贴 (43)
            // The scale's type is put back in finally, so later tests still find the row under its
            // first type even when an assertion fails.
            try
            {
                // Textbutton8 puts the first scale row into edit mode, which makes its TxtDisp and
                // DdlistType fields postable.
                b.PostBack("DgScale$ctl01$Textbutton8");
                b.PostBack("DgScale$ctl01$lbtOK", "", "DgScale$ctl01$TxtDisp", "交通补贴", "DgScale$ctl01$DdlistType", "行政福利性补贴");
                // Moving the row changes only its param_div_id, from 43 to 45; the row is still
                // found by its display name.
                Assert.Equal(45, Convert.ToInt32(Db.Scalar("select param_div_id from ParamDivScale where scale_disp='交通补贴'")));
            }
            finally
            {
                Db.Scalar("update ParamDivScale set param_div_id=43 where scale_disp='交通补贴'");
            }
        }

        /// <summary>Each standard link of a scale row opens its standard in the dialog the page writes.</summary>
        static void StandardsOpen(Browser b, string row, params (string link, string name)[] links)
        {
            // The scale page is remembered before any link is clicked, because each followed
            // dialog replaces the browser's current page.
            string page = b.Location.PathAndQuery;
            foreach (var (link, name) in links)
            {
                b.Get(page);   // the opener, under the dialog each link opens
                // The link is posted back under the row's control prefix, such as "DgScale$ctl02$"
                // plus "lbtGWY".
                b.PostBack(row + link);
                // The response writes a showModalDialog call; its first argument is the dialog's
                // URL, which is fetched like a normal page.
                b.Get(System.Text.RegularExpressions.Regex.Match(b.Html, @"showModalDialog\('([^']*)'").Groups[1].Value);
                Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
                Assert.Contains(name, b.Html);
            }
        }

        [Fact]
        public void FeedbackDateOfTodayIsCancelled()
        {
            // unit 91 (its own rows) was fed back on the working date 2026-12-01
            Db.Scalar("insert into DepartmentFix values (91,'撤销处',0,'','091','',0,0,'2000-01-01','9999-12-31','2000-01-01','9999-12-31',NULL,NULL,NULL,NULL,NULL,NULL);"
                + "insert into DepartmentUnFix values (91,'2026-11-01','2026-12-01',0,0,0,0,0,NULL,'2026-12-01','2026-12-31','2026-12-01','9999-12-31')");
            // The two seeded rows for unit 91 are removed in finally, whether or not the
            // cancellation works.
            try
            {
                var b = LoggedOn();
                b.Get(Url("取消上报日期"));
                // The seeded unit must appear in the list of units with a feedback date before its
                // row can be cancelled.
                Assert.Contains("撤销处", b.Html);
                // Textbutton2 of the first grid row cancels that unit's feedback date.
                b.PostBack("DataGrid2$ctl01$Textbutton2");
                // After the cancellation dud03 holds the unit's earlier date, one month before the
                // one it was fed back on.
                Assert.Equal(new DateTime(2026, 11, 1), Db.Scalar("select dud03 from DepartmentUnFix where dept_id=91"));
            }
            finally
            {
                Db.Scalar("delete from DepartmentFix where dept_id=91; delete from DepartmentUnFix where dept_id=91");
            }
        }

        [Fact]
        public void FeedbackDateCancelledLeavesTheOtherUnitsListed()
        {
            Db.Scalar("insert into DepartmentFix values (92,'撤销一处',0,'','092','',0,0,'2000-01-01','9999-12-31','2000-01-01','9999-12-31',NULL,NULL,NULL,NULL,NULL,NULL),"
                + "(93,'撤销二处',0,'','093','',0,0,'2000-01-01','9999-12-31','2000-01-01','9999-12-31',NULL,NULL,NULL,NULL,NULL,NULL);"
                + "insert into DepartmentUnFix values (92,'2026-11-01','2026-12-01',0,0,0,0,0,NULL,'2026-12-01','2026-12-31','2026-12-01','9999-12-31'),"
                + "(93,'2026-11-01','2026-12-01',0,0,0,0,0,NULL,'2026-12-01','2026-12-31','2026-12-01','9999-12-31')");
            try
            {
                var b = LoggedOn();
                b.Get(Url("取消上报日期"));
                // Singleline lets ".*?" cross line breaks; being lazy it stops at the first
                // Textbutton2 after the name 撤销一处, so the cancel link of that unit's row is
                // posted, not the first row's.
                b.PostBack(System.Text.RegularExpressions.Regex.Match(b.Html, @"撤销一处.*?(DataGrid2\$ctl\d+\$Textbutton2)", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value);
                // The cancelled unit leaves the list, while the other unit seeded the same way
                // stays in it.
                Assert.DoesNotContain("撤销一处", b.Html);
                Assert.Contains("撤销二处", b.Html);
            }
            finally
            {
                Db.Scalar("delete from DepartmentFix where dept_id in (92,93); delete from DepartmentUnFix where dept_id in (92,93)");
            }
        }

        [Theory]
        [InlineData("行政在职类别", "/Special/TFGZ/XZZZTypeSelect.aspx")]
        [InlineData("事业在职类别", "/Special/TFGZ/SYZZTypeSelect.aspx")]
        [InlineData("单人报表", "/Special/TFGZ/SimpleTReprotForm.aspx")]
        public void PersonPickersListTheEmployeesOfTheWorkingMonth(string title, string page)
        {
            var b = LoggedOn();
            b.Get(Url(title));
            Assert.Equal(page, b.Location.AbsolutePath);
            // Each picker page must list the seeded employee whose name is asserted here.
            Assert.Contains("王五", b.Html);
        }

        [Fact]
        public void UnitIsMovedIntoAnXZSubsidyType()
        {
            var b = LoggedOn();
            b.Get(Url("岗位津贴种类"));
            // Textbutton4 of the first type opens that type's unit editor.
            b.PostBack("dgrItems$ctl01$Textbutton4");
            Assert.Equal("/Special/TFGZ/XZBTDeptEditForm.aspx", b.Location.AbsolutePath);
            // The list value has the form "id:name"; posting it with Button1 moves unit 2 into the
            // type.
            b.Post("lbNosetDepts", "2:人事处", "Button1", "移入");
            // Moving the unit sets its dfn04 in DepartmentFix to 1.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select dfn04 from DepartmentFix where dept_id=2")));
        }

        [Fact]
        public void SYSubsidyInclusionFlagsAreSavedFromItsSettings()
        {
            var b = LoggedOn();
            b.Get(Url("事业补贴设置"));
            Assert.Contains("事业物价性补贴", b.Html);
            b.PostBack("lbtNaru");
            Assert.Equal("/Special/TFGZ/SYBTNaRuEditForm.aspx", b.Location.AbsolutePath);
            // Textbutton5 puts the first row into edit mode so its NRYL and NRGJJ choices can be
            // posted.
            b.PostBack("dgrItems$ctl01$Textbutton5");
            b.PostBack("dgrItems$ctl01$lbtOK", "", "dgrItems$ctl01$NRYL", "否", "dgrItems$ctl01$NRGJJ", "是");
            // "否" is stored as 0 and "是" as 1, each in its own parameter table, for div_1 and
            // div_2 both '1'.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select val_1 from param_65_62 where div_1='1' and div_2='1'")));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select val_1 from param_68_68 where div_1='1' and div_2='1'")));
        }

        [Fact]
        public void SYSubsidyTypeIsAddedAndAnEmptyNameIsRefused()
        {
            var b = LoggedOn();
            b.Get(Url("事业补贴种类"));
            Assert.Equal("/Special/TFGZ/NewSYBTEditForm.aspx", b.Location.AbsolutePath);
            b.PostBack("lbtAdd");
            b.PostBack("dgrItems$ctl01$lbtOK", "", "dgrItems$ctl01$txtCode", "7", "dgrItems$ctl01$txtText", "");
            // With an empty name the page shows "请输入完整信息" instead of saving, and the same row can
            // be posted again.
            Assert.Contains("请输入完整信息", b.Html);
            b.PostBack("dgrItems$ctl01$lbtOK", "", "dgrItems$ctl01$txtCode", "7", "dgrItems$ctl01$txtText", "交通补贴");
            // The second post saves the name under code 7 in Enum_sybt.
            Assert.Equal("交通补贴", Db.Scalar("select Text from Enum_sybt where Code='7'"));
        }

        [Fact]
        public void LastProjectCodeIsDeletedFromTheList()
        {
            var b = LoggedOn();
            b.Get(Url("参与项目代码"));
            b.PostBack("lbtAdd");
            b.PostBack("dgrItems$ctl01$lbtOK", "", "dgrItems$ctl01$txtCode", "1", "dgrItems$ctl01$txtText", "科研项目");
            Assert.Contains("科研项目", b.Html);
            // Deleting the first and only row removes the code just added from the list.
            b.PostBack("dgrItems$ctl01$lbtDelete");
            Assert.DoesNotContain("科研项目", b.Html);
        }

        [Fact]
        public void SYSubsidyScaleIsAddedUnderItsTypeAndItsStandardsOpen()
        {
            var b = LoggedOn();
            b.Get(Url("事业补贴种类"));
            // lbtDetail of the first type opens its scale editor.
            b.PostBack("dgrItems$ctl01$lbtDetail");
            Assert.Equal("/Special/TFGZ/NewSYBTXXEditForm.aspx", b.Location.AbsolutePath);
            b.PostBack("BtnNew");
            b.PostBack("DgScale$ctl01$lbtOK", "", "DgScale$ctl01$TxtDisp", "住房补贴", "DgScale$ctl01$DdlistType", "事业福利性补贴");
            // The saved scale must sit under param_div_id 1003 with param_expression_value1 set to
            // 1.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select param_expression_value1 from ParamDivScale where param_div_id=1003 and scale_disp='住房补贴'")));
            StandardsOpen(b, "DgScale$ctl01$", ("lbtGL", "事业管理人员福利性补贴标准"), ("lbtZJ", "事业专业技术人员福利性补贴标准"), ("lbtJG", "事业技术工人福利性补贴标准"), ("lbtPG", "事业普通工人福利性补贴标准"));
        }

        [Fact]
        public void SYSubsidyScaleMovedToAnotherTypeIsSavedUnderIt()
        {
            // A scale named 夜班补贴 is seeded under param_div_id 1002, so the test does not depend on
            // the grid's row order.
            Db.Scalar("insert into ParamDivScale (param_div_id,scale_sort,scale_C,scale_N,scale_disp,param_expression_value1) values (1002, 90, '90', 0, '夜班补贴', 1)");
            try
            {
                var b = LoggedOn();
                b.Get(Url("事业补贴种类"));
                b.PostBack("dgrItems$ctl01$lbtDetail");
                // The grid row is found by its display name: the lazy match ends at the first
                // lbtEdit after the name and keeps its ctlNN part.
                string row = System.Text.RegularExpressions.Regex.Match(b.Html, @"(?s)夜班补贴.*?DgScale\$(ctl\d+)\$lbtEdit").Groups[1].Value;
                b.PostBack("DgScale$" + row + "$lbtEdit");
                b.PostBack("DgScale$" + row + "$lbtOK", "", "DgScale$" + row + "$TxtDisp", "夜班补贴", "DgScale$" + row + "$DdlistType", "事业奖金");
                // Choosing 事业奖金 moves the row to param_div_id 1004; finally deletes it whatever
                // the result.
                Assert.Equal(1004, Convert.ToInt32(Db.Scalar("select param_div_id from ParamDivScale where scale_disp='夜班补贴'")));
            }
            finally { Db.Scalar("delete from ParamDivScale where scale_disp='夜班补贴'"); }
        }

        [Fact]
        public void PayRiseApprovalsAreCountedByUnitAndMonth()
        {
            // One approval row of type 工资变动 is seeded for employee 1 with n03 set to 1.
            Db.Scalar("insert into Ext_06工资审批表数据信息 (emp_id,implement_date,disable_date,bblx,n03,zxrq) values (1,'2026-12-01','9999-12-31','工资变动',1,'2026-12-01')");
            try
            {
                var b = LoggedOn();
                b.Get(Url("增资表"));
                Assert.Equal("/Special/TFGZ/ZZBPreForm.aspx", b.Location.AbsolutePath);
                // Tags and whitespace are stripped first, so the unit name and the month match
                // however the page lays them out.
                Assert.Matches("财务处.*2026年12月", System.Text.RegularExpressions.Regex.Replace(b.Html, "<[^>]+>|\\s", ""));
                // The deptname link leads to FileDownload.aspx, whose bytes are then fetched
                // separately.
                b.PostBack("deptname");
                Assert.Equal("/Common/FileDownload.aspx", b.Location.AbsolutePath);
                // The bytes are read as an .xls workbook with NPOI's HSSF reader and the sheet
                // named 增资表 is taken.
                var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(new System.IO.MemoryStream(b.GetBytes("/Common/FileDownload.aspx"))).GetSheet("增资表");
                // Row and cell indexes are zero-based, so the seeded employee's name must be in
                // the first cell of the sheet's third row.
                Assert.Equal("张三", sheet.GetRow(2).GetCell(0).StringCellValue);
            }
            finally
            {
                // Every 工资变动 approval row is deleted, which includes the one seeded above.
                Db.Scalar("delete from Ext_06工资审批表数据信息 where bblx='工资变动'");
            }
        }

        [Fact]
        public void SYSubsidySettingIsAddedAndDeletedWithItsParameterRows()
        {
            var b = LoggedOn();
            b.Get(Url("事业补贴设置"));
            b.PostBack("BtnAdd");
            // After BtnAdd the editable row is ctl02; the setting is saved with type 事业奖金 and the
            // name 取暖补贴.
            b.PostBack("dgrItems$ctl02$lbtOK", "", "dgrItems$ctl02$DdlBTZL", "事业奖金", "dgrItems$ctl02$txtText", "取暖补贴");
            try
            {
                // The code of the new setting is read back from its scale row under param_div_id
                // 48 and used to find its parameter rows.
                var code = (string)Db.Scalar("select scale_C from ParamDivScale where param_div_id=48 and scale_disp='取暖补贴'");
                // Adding the setting also writes parameter rows: val_1 4 in param_70_67 and 16
                // rows in param_68_68.
                Assert.Equal(4, Convert.ToInt32(Db.Scalar("select val_1 from param_70_67 where div_1='" + code + "'")));
                // count(*) is compared with a long, so the query must return an Int64 for the
                // boxed values to be equal.
                Assert.Equal(16L, Db.Scalar("select count(*) from param_68_68 where div_2='" + code + "'"));
                // A standard row is seeded for the code, so the delete below has a dependent row
                // to remove.
                Db.Scalar("insert into param_19_19 values ('" + code + "', 100)");   // its 管理人员 standard
                b.PostBack("dgrItems$ctl02$lbtDelete");
                Assert.Contains("删除成功", b.Html);
                // Deleting the setting also removes the standard rows of its code.
                Assert.Equal(0L, Db.Scalar("select count(*) from param_19_19 where div_1='" + code + "'"));
                // BtnEditGL writes the dialog for the 管理人员 standard, which is then followed like
                // the other dialogs.
                b.PostBack("BtnEditGL");   // 管理人员 opens its standard
                b.Get(System.Text.RegularExpressions.Regex.Match(b.Html, @"showModalDialog\('([^']*)'").Groups[1].Value);
                Assert.Contains("事业管理人员补贴标准", b.Html);
            }
            finally
            {
                // Only the rows with code '1' are kept in each table, which removes everything the
                // add created whether or not it was deleted.
                Db.Scalar("delete from param_19_19; delete from param_70_67 where div_1<>'1'; delete from param_64_63 where div_2<>'1'; delete from param_65_62 where div_2<>'1';"
                    + "delete from param_68_68 where div_2<>'1'; delete from ParamDivScale where param_div_id=48 and scale_C<>'1'");
            }
        }

        [Theory]
        [InlineData("行政在职类别")]
        [InlineData("事业在职类别")]
        public void InServiceCategoryIsChosenFromThePersonsEntryAndWorkDate(string title)
        {
            var b = LoggedOn();
            b.Get(Url(title));
            // Textbutton2 ends the task, and the browser lands at the site root with status OK.
            b.PostBack("Textbutton2");
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.Equal("/", b.Location.AbsolutePath);
        }

        [Fact]
        public void RetirementTypeNeedsLastYearsAssessment()
        {
            var b = LoggedOn();
            b.Get(Url("在职转离退休"));
            Assert.Equal("/Special/TFGZ/NewEmpRetireLTxType.aspx", b.Location.AbsolutePath);
            // The type page shows the person's rank, 正处级.
            Assert.Contains("正处级", b.Html);
            // With this retirement date the page asks for the person's assessment results to be
            // completed first and stays on the same form.
            b.Post("LtxDate", "20280101", "Button1", "确定");
            Assert.Contains("请将该人员考核结果补充完毕", b.Html);
            // A value not of the eight-digit form is refused with "日期格式不正确".
            b.Post("LtxDate", "2026-6", "Button1", "确定");
            Assert.Contains("日期格式不正确", b.Html);
            // An accepted date moves on to NewEmpRetire2to4, which shows the person's start date.
            b.Post("LtxDate", "20260601", "Button1", "确定");
            Assert.Equal("/Special/TFGZ/NewEmpRetire2to4.aspx", b.Location.AbsolutePath);
            Assert.Contains("1990-07-01", b.Html);
            // the pension formula is the customer's, not in the system: the page refuses and the employee stays in service
            b.Post("Button_Confirm", "计算离退休费用");
            // Without a positive 岗位工资 the calculation is refused with "岗位工资必需为正金额".
            Assert.Contains("岗位工资必需为正金额", b.Html);
            // The page is fetched again so the next post starts from a fresh form.
            b.Get(b.Location.PathAndQuery);
            b.Post("Textbox_gwgz", "2000", "Textbox_xjgz", "800", "Button_Confirm", "计算离退休费用");
            Assert.Contains("客户计算规则离退休费计算不在本系统中", b.Html);
            // etype_id stays 1, so the employee is not converted after the refusal.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select etype_id from EmployeeFix where emp_id=1")));
        }

        [Fact]
        public void EtypeReportChoiceEndsWithTheWorkingEtypes()
        {
            var b = LoggedOn();
            b.Get(Url("转正离退花名册"));
            // Choosing "离退" ends the report choice at the site root.
            b.Post("Button2", "离退");
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.Equal("/", b.Location.AbsolutePath);
        }

        [Fact]
        public void PickedPersonsAreNumberedAfterTheHighestNumberOfTheirUnit()
        {
            // Employee 1 loses its number and employee 2 gets '00007', so the highest number of
            // their unit is known.
            Db.Scalar("update EmployeeFix set efc02=case emp_id when 1 then NULL else '00007' end where emp_id in (1,2)");
            try
            {
                var b = LoggedOn();
                b.Get(Url("人员编号"));
                // The picker's count for one person is "已选1人", and the task ends at the site root.
                Assert.Contains("已选1人", Pick(b, 1));
                Assert.Equal("/", b.Location.AbsolutePath);
                // The picked person gets the highest number plus one at the same width: '00007'
                // gives '00008'.
                Assert.Equal("00008", Db.Scalar("select efc02 from EmployeeFix where emp_id=1"));
                // Employee 3 keeps 'B001', so numbering touched only the picked person.
                Assert.Equal("B001", Db.Scalar("select efc02 from EmployeeFix where emp_id=3"));
            }
            finally
            {
                // Both employees get their numbers 'A001' and 'A002' back.
                Db.Scalar("update EmployeeFix set efc02=case emp_id when 1 then 'A001' else 'A002' end where emp_id in (1,2)");
            }
        }

        [Fact]
        public void WebUsersExecutionLogListsTheirOperations()
        {
            // a log that WebExeInfo.Save keeps for the web user 张三 (its file, and its row in ExecuteInfo)
            string name = Guid.NewGuid().ToString(), dir = System.IO.Path.Combine(site.Root, "SalaryApplicationFiles/ExecuteInformation/2026-12-05");
            // The log folder under the site's Root is named by day, and the file gets a Guid name
            // so it cannot clash with others.
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, name), "<?xml version=\"1.0\" encoding=\"utf-8\"?><ExecuteInfo Message=\"数据修改记录\" Executor=\"张三\" ExecutorID=\"1\"><Action EmpID=\"1\" Command=\"退休\" /></ExecuteInfo>");
            // The ExecuteInfo row ties executor 1 and a time to the file's name; the page lists
            // the operation through this row.
            Db.Scalar("insert into ExecuteInfo values (1,'2026-12-05 10:00:00','" + name + "')");
            try
            {
                var b = LoggedOn();
                b.Get(Url("网络用户执行日志"));
                b.Post("BtnSearch", "搜索");
                // Tags are stripped before matching; the day is shown without a leading zero and
                // the time to the minute.
                Assert.Matches("张三\\s*2026-12-5 10:00", System.Text.RegularExpressions.Regex.Replace(b.Html, "<[^>]+>", ""));
            }
            finally
            {
                // The row and its file are both removed in finally.
                Db.Scalar("delete from ExecuteInfo where exeinfo_name='" + name + "'");
                System.IO.File.Delete(System.IO.Path.Combine(dir, name));
            }
        }

        [Fact]
        public void OlderRetirementTypeAndDateGoToTheConversion()
        {
            var b = LoggedOn();
            b.Get(Url("在职转离退休(旧)"));
            // This task opens the person picker first, and only then the type page.
            Pick(b, 1);
            Assert.Equal("/Special/TFGZ/EmpRetireLTxType.aspx", b.Location.AbsolutePath);
            b.Post("DropDownList1", "离休", "LtxDate", "20260601", "Button1", "确定");
            Assert.Equal("/Special/TFGZ/EmpRetire2to4.aspx", b.Location.AbsolutePath);
            // Fields gives the form's current input values by name; Textbox2 holds the picked
            // person's name.
            Assert.Equal("张三", b.Fields()["Textbox2"]);
            // The date is parsed before comparing, so any format DateTime.Parse reads is accepted.
            Assert.Equal(new DateTime(2026, 6, 1), DateTime.Parse(b.Fields()["Textbox6"]));
            // the pension formula is the customer's: the page refuses and the employee stays in service
            b.Post("Button1", "计算并转为离退休人员");
            Assert.Contains("客户计算规则离退休费计算不在本系统中", b.Html);
            // etype_id stays 1 after the refusal.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select etype_id from EmployeeFix where emp_id=1")));
        }

        [Fact]
        public void RetirementOf1to3ListsThePickedPersonsItemsAndRefusesTheCalculation()
        {
            var b = LoggedOn();
            b.Get(Url("在职转离退休1-3"));
            Pick(b, 1);
            b.Post("DropDownList1", "退休", "LtxDate", "20260601", "Button1", "确定");
            Assert.Equal("/Special/TFGZ/EmpRetire1to3.aspx", b.Location.AbsolutePath);
            Assert.Equal("张三", b.Fields()["Textbox2"]);
            // Here Textbox6 must hold the date in exactly the "yyyy-MM-dd" form.
            Assert.Equal("2026-06-01", b.Fields()["Textbox6"]);
            // the pension formula is the customer's: the page refuses and the employee stays in service
            b.Post("Button2", "计算");
            Assert.Contains("客户计算规则离退休费计算不在本系统中", b.Html);
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select etype_id from EmployeeFix where emp_id=1")));
        }

        [Fact]
        public void ApprovalFormListsOpenTheChosenForm()
        {
            // Three approval rows are seeded: a 工资变动 row for employee 1, and a 工资变动 row and a
            // 离退休审批表 row for employee 3.
            Db.Scalar("insert into Ext_06工资审批表数据信息 (emp_id,implement_date,disable_date,bblx,zxrq,bdrq,bdyy) values (1,'2026-12-01','9999-12-31','工资变动','2026-12-01','2026-11-15','晋级'),"
                + "(3,'2026-11-01','9999-12-31','工资变动','2026-11-01','2026-10-20','调资'),(3,'2026-11-01','9999-12-31','离退休审批表','2026-11-01','2026-11-01','退休')");
            // 王五 retired on 2026-12-01: his list is of November (the history tables); the picker narrows it to his etype (2)
            Db.Scalar("insert into EmployeeFixHis values (3,'王五',2,2,2,'','','B001','','','',NULL,'',NULL,'2000-01-01','2026-11-30','2000-01-01','9999-12-31')");
            // The history rows give employee 3 a record for the month before the retirement, which
            // his list is built from.
            Db.Scalar("insert into EmployeeUnFixHis values (3,'',0,0,'2026-11-01','2026-11-30','2026-11-01','9999-12-31')");
            try
            {
                var b = LoggedOn();
                b.Get(Url("个人审批表"));
                Pick(b, 1);
                // Each approval is listed as name, type, change date and reason.
                Assert.Contains("张三 工资变动 2026-11-15 晋级", b.Html);
                // The Button1 call is written HTML-encoded with &#39; for each quote; its argument
                // is taken and decoded before it is posted back.
                b.PostBack("Button1", System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(b.Html, "__doPostBack\\(&#39;Button1&#39;,&#39;(.*?)&#39;\\)").Groups[1].Value));
                Assert.Equal("/Query/ExeReport.aspx", b.Location.AbsolutePath);
                // The report URL carries the employee, the report name and a condition on zxrq; it
                // is compared after unescaping.
                Assert.Equal("?notmastered=yes&empid=1&reportName=工资变动&condition=ext.zxrq='2026-12-01'", Uri.UnescapeDataString(b.Location.Query));
                b.Get(Url("离退休人员审批表"));
                Pick(b, 3);
                Assert.Contains("王五 工资变动 2026-10-20 调资", b.Html);
                // The retiree's list holds only his 工资变动 approval, not the 离退休审批表 one.
                Assert.DoesNotContain("离退休审批表", b.Html);
                // The retiree's list marks its reports as coming from the history tables with
                // reporttype=lthistory.
                Assert.Contains("reporttype=lthistory", b.Html);
                b.PostBack("Button1", System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(b.Html, "__doPostBack\\(&#39;Button1&#39;,&#39;(.*?)&#39;\\)").Groups[1].Value));   // the retiree's form
                Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
                Assert.Equal("/Query/ExeReport.aspx", b.Location.AbsolutePath);
            }
            finally
            {
                // The seeded rows are deleted by their reasons, and the history rows by employee
                // 3.
                Db.Scalar("delete from Ext_06工资审批表数据信息 where bdyy in ('晋级','调资','退休')");
                Db.Scalar("delete from EmployeeFixHis where emp_id=3");
                Db.Scalar("delete from EmployeeUnFixHis where emp_id=3");
            }
        }

        [Fact]
        public void TTablesAreImportedAndTheirComparisonIsRefused()
        {
            var b = LoggedOn();
            b.Get(Url("T表比较"));
            Assert.Equal("/Special/TFGZ/InputTData.aspx", b.Location.AbsolutePath);
            b.PostBack("btnInput");
            // With no data.mdb in the temporary directory the import stops with that message.
            Assert.Contains("目录下未找到 data.mdb 文件！", b.Html);
            string mdb = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "data.mdb");
            // The SQLite provider is loaded by reflection and its factory taken from the static
            // Instance field, which DbProviderFactory classes expose.
            var factory = (System.Data.Common.DbProviderFactory)Type.GetType("Mono.Data.Sqlite.SqliteFactory, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true).GetField("Instance").GetValue(null);
            using (var cn = factory.CreateConnection())
            {
                cn.ConnectionString = "Data Source=" + mdb;
                cn.Open();
                var cmd = cn.CreateCommand();
                // The file is a SQLite database named data.mdb in the temporary directory, with
                // table T101 holding two rows coded '001' and '009'.
                cmd.CommandText = "create table T101 (T10100 text, T10132 text, T10101 text); insert into T101 values ('001','2026-12-01 00:00:00','x'), ('009','2026-12-01 00:00:00','y')";
                cmd.ExecuteNonQuery();
            }
            try
            {
                b.PostBack("btnInput");
                // The import reports that the column mapping of T101 is not in the system.
                Assert.Contains("旧系统T表T101的列与新系统的对照不在本系统中", b.Html);
                // group_concat of the imported codes is just "001", so only the '001' row was
                // imported.
                Assert.Equal("001", Db.Scalar("select group_concat(T10100) from T101"));
                b.Get(Url("T表比较"));
                b.PostBack("btnCompare");
                // Comparing is refused with the same kind of message about the column mapping.
                Assert.Contains("的列与新系统的对照不在本系统中", b.Html);
            }
            finally
            {
                // The import file and the imported rows are removed in finally.
                System.IO.File.Delete(mdb);
                Db.Scalar("delete from T101");
            }
        }

        [Fact]
        public void SubordinateDiskIsUploadedIntoItsUnitsFolder()
        {
            // A new folder under the temporary directory holds the disk file for this run only.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            string mdb = System.IO.Path.Combine(dir, "sy.mdb");
            var factory = (System.Data.Common.DbProviderFactory)Type.GetType("Mono.Data.Sqlite.SqliteFactory, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true).GetField("Instance").GetValue(null);
            using (var cn = factory.CreateConnection())
            {
                cn.ConnectionString = "Data Source=" + mdb;
                cn.Open();
                var cmd = cn.CreateCommand();
                // The disk holds an SCTAG table with one id and code row, and an SCJB1 table with
                // one row.
                cmd.CommandText = "create table SCTAG (id text, code text); insert into SCTAG values ('1','01'); create table SCJB1 (SCJB100 text); insert into SCJB1 values ('001')";
                cmd.ExecuteNonQuery();
            }
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(root, "Salary.Web.csproj"))) root = System.IO.Path.GetDirectoryName(root.TrimEnd('/'));
            // The upload is expected under the month, the unit 财务处 and the 事业 folder.
            string dest = System.IO.Path.Combine(root, "SalaryApplicationFiles/UploadFiles/下级送盘/2026-12/财务处/事业");
            // Leftovers from an earlier run are removed so the existence checks see only this
            // upload.
            if (System.IO.Directory.Exists(dest)) System.IO.Directory.Delete(dest, true);
            try
            {
                var b = LoggedOn();
                b.Get(Url("下级送盘"));
                Assert.Equal("/Common/FolderUpload.aspx", b.Location.AbsolutePath);
                // The file is posted base64-encoded inside a Files XML document to XMLAccept.aspx,
                // whose trimmed reply is a key for the upload.
                string key = b.PostBody("/Common/XMLAccept.aspx", "<Files><File><Name>sy.mdb</Name><Data>" +
                    Convert.ToBase64String(System.IO.File.ReadAllBytes(mdb)) + "</Data></File></Files>").Trim();
                // btnSend is posted with the key in TxtXml, so the page takes the files stored
                // under that key.
                b.PostBack("btnSend", "", "TxtXml", key);
                Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(dest, "sy.mdb")));
                // The file is kept both in the unit's folder and in its SRC subfolder.
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(dest, "SRC/sy.mdb")));
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
                if (System.IO.Directory.Exists(dest)) System.IO.Directory.Delete(dest, true);
            }
        }

        [Theory]
        [InlineData("事业补贴种类", "机关单位补贴设置", "DepartmentFix", "dfn04")]
        [InlineData("事业补贴设置", "事业单位补贴设置", "DepartmentUnFix", "dun06")]
        [InlineData("岗位津贴种类", "机关单位补贴设置", "DepartmentFix", "dfn04")]
        public void PublishedStandardCarriesItsDatabaseChangeInTheBag(string title, string change, string table, string type)
        {
            var b = LoggedOn();
            b.Get(Url(title));
            // Unit 2's type column is set to 1 so the published change has a line for it.
            Db.Scalar("update " + table + " set " + type + "=1 where dept_id=2");   // 人事处 has a subsidy type
            try
            {
                // BtnSave answers with a zip archive; its bytes are opened in memory with
                // SharpZipLib.
                var bag = new ICSharpCode.SharpZipLib.Zip.ZipFile(new System.IO.MemoryStream(b.PostBytes("__EVENTTARGET", "BtnSave", "__EVENTARGUMENT", "")));
                // The SQL for the change is the archive entry named after the change, under the
                // 数据库变更 folder.
                string sql = new System.IO.StreamReader(bag.GetInputStream(bag.GetEntry("数据库变更/" + change + ".sql"))).ReadToEnd();
                // The column is reset to 0 before the line is run, so the check below sees only
                // what the line sets.
                Db.Scalar("update " + table + " set " + type + "=0 where dept_id=2");
                // The script is split on semicolons and the first statement containing dfc00='002'
                // is run.
                Db.Scalar(Array.Find(sql.Split(';'), line => line.Contains("dfc00='002'")));   // the lower level runs 人事处's line
                // Running that line alone brings the unit's column back to 1.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select " + type + " from " + table + " where dept_id=2")));
            }
            finally
            {
                // The column goes back to 0 even when the archive or its entry is missing.
                Db.Scalar("update " + table + " set " + type + "=0 where dept_id=2");
            }
        }

        [Fact]
        public void ConvertKeyIsBuiltFromTheParameterTables()
        {
            var b = LoggedOn();
            b.Get(Url("生成转换密钥"));
            // Button1 answers with the key file's bytes.
            byte[] key = b.PostBytes("Button1", "生成下级数据转换Key文件");
            // The key file is a BinaryFormatter-serialized ArrayList of byte array blocks.
            var blocks = (System.Collections.ArrayList)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(new System.IO.MemoryStream(key));
            // RSA output is as long as the key's modulus, so 128 bytes means a 1024-bit key.
            Assert.Equal(128, ((byte[])blocks[0]).Length);   // the first block, RSA-encrypted
        }

        [Fact]
        public void UnitIsMovedIntoAnSYSubsidyType()
        {
            var b = LoggedOn();
            b.Get(Url("事业补贴种类"));
            // lbtDept of the first type opens that type's unit editor.
            b.PostBack("dgrItems$ctl01$lbtDept");
            Assert.Equal("/Special/TFGZ/NewSYBTDeptEditForm.aspx", b.Location.AbsolutePath);
            try
            {
                b.Post("lbNosetDepts", "2:人事处", "Button1", "移入");
                // max is used because DepartmentUnFix may hold more than one row for the unit; the
                // highest dun06 must be 1.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select max(dun06) from DepartmentUnFix where dept_id=2")));
            }
            finally
            {
                // Every row of unit 2 gets dun06 back to 0.
                Db.Scalar("update DepartmentUnFix set dun06=0 where dept_id=2");
            }
        }

        [Fact]
        public void XZRetirementCodeIsSavedInItsCodeTable()
        {
            var b = LoggedOn();
            b.Get(Url("行政离退代码"));
            b.PostBack("lbtAdd");
            // The row is added as code 1 with text "离休" in the grid before it is saved.
            b.PostBack("dgrItems$ctl01$lbtOK", "", "dgrItems$ctl01$txtCode", "1", "dgrItems$ctl01$txtText", "离休");
            try
            {
                b.PostBack("BtnSave");
                // Get returns the page's HTML, so reloading the menu page shows whether the saved
                // code is listed.
                Assert.Contains("离休", b.Get(Url("行政离退代码")));
                Assert.Equal("离休", Db.Scalar("select Text from Enum_xzlt where Code='1'"));
            }
            finally
            {
                // Every Enum_xzlt row is removed in finally.
                Db.Scalar("delete from Enum_xzlt");
            }
        }

        [Fact]
        public void OlderRetirementUsedAgainTakesTheNewTypeAndDate()
        {
            var b = LoggedOn();
            // The task runs twice for the same person, first as 离休 and then as 退休, each with its
            // own date and the date the form should show.
            foreach (var choice in new[] { new[] { "离休", "20260501", "2026-05-01" }, new[] { "退休", "20260701", "2026-07-01" } })
            {
                b.Get(Url("在职转离退休(旧)"));
                Pick(b, 1);
                b.Post("DropDownList1", choice[0], "LtxDate", choice[1], "Button1", "确定");
                // Each round's form shows the date of that round, so the second choice replaces
                // the first.
                Assert.Equal(DateTime.Parse(choice[2]), DateTime.Parse(b.Fields()["Textbox6"]));
            }
            // After the second round the ratio in Textbox11 is 90.
            Assert.Equal("90", b.Fields()["Textbox11"]);   // 计发比例 of 退休 after 36 years
        }

        [Fact]
        public void RetirementAsLiXiuGetsNoPensionRatioOfItsOwn()
        {
            var b = LoggedOn();
            b.Get(Url("在职转离退休"));
            b.Post("DropDownList1", "离休", "LtxDate", "20260601", "Button1", "确定");
            Assert.Equal("/Special/TFGZ/NewEmpRetire2to4.aspx", b.Location.AbsolutePath);
            Assert.Equal("0", b.Fields()["Textbox_jfbl"]);   // the first version gives 计发比例 for 退休 and 退职 only
        }
    }
}
