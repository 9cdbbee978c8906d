/*
 * Drives the salary web site's rule pages end to end through a scripted browser and checks what
 * they leave in the database. Each test logs on as admin, requests pages, and posts WebForms
 * events by control name. To execute a rule, a test reads the background task id from the returned
 * page and polls the task-state page until it reports Completed or Error. Tests that change seeded
 * data insert or copy rows first and undo the changes in finally blocks, because all tests in the
 * "Site" collection share one site and one database. WithRule and Execute wrap the
 * insert-run-delete cycle for rules a test builds itself.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Salary.Tests
{
    /// <summary>The rule jobs (JOBS.md section 6) as a user does them, on the seeded rules.</summary>
    [Collection("Site")]
    public class RuleTests
    {
        /// <summary>
        /// Shared site fixture, injected by xUnit for the "Site" collection. Tests in one
        /// collection do not run in parallel, and the database edits below rely on that.
        /// </summary>
        readonly Site site;
        public RuleTests(Site site) { this.site = site; }

        /// <summary>
        /// Ids of seeded rules used by several tests. The Formula and Line rules are edited and put
        /// back by tests below, so their finally blocks must restore the seeded versions and etype
        /// rows exactly.
        /// </summary>
        const string Formula = "00000000-0000-0000-0000-000000000402", Line = "00000000-0000-0000-0000-000000000403",
            CustomerCode = "00000000-0000-0000-0000-000000000404", Param = "00000000-0000-0000-0000-000000000405";

        /// <summary>
        /// Each call opens a new browser session and fails the test at once if the admin logon does
        /// not succeed, so later asserts never run against a logon page.
        /// </summary>
        Browser LoggedOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        [Fact]
        public void RuleManagerListsAndSearchesTheRules()
        {
            var b = LoggedOn();
            // Checks that the home page links to the rule manager before opening the manager
            // itself, so a missing menu entry fails here rather than as a page error.
            Assert.Contains("/Rule/RuleManagerForm.aspx", b.Get("/default.aspx"));
            b.Get("/Rule/RuleManagerForm.aspx");
            Assert.Contains("月末结转", b.Html);
            Assert.Contains("岗位津贴基数", b.Html);
            // The search posts the text box and the type dropdown together. With the dropdown at
            // -1, the result must keep the matching rule and drop one that the unfiltered list
            // showed.
            b.PostBack("LbtSearch", "", "txtSearch", "参数表", "DdlRuleType", "-1");
            Assert.Contains("岗位津贴基数", b.Html);
            Assert.DoesNotContain("结转到下月", b.Html);
        }

        [Fact]
        public void ExecutingTheQueueRunsItsFormulaForTheRuleEtypes()
        {
            // Sets eun16 to 7 and eun22 to 0 for everyone, so the rule's result of 50 can only
            // come from this run.
            Db.Scalar("update employeeunfix set eun16=7, eun22=0");
            var b = LoggedOn();
            // Opening the execute page starts the queue in the background. The page carries the
            // task id in a script assignment, which the regex picks out.
            b.Get("/Common/RuleExecuteForm.aspx?RuleID=" + Line);
            string task = Regex.Match(b.Html, "backgroundTaskId='([^']*)'").Groups[1].Value;
            Assert.NotEqual("", task);
            // Polls the database rather than the task state, up to 30 times at 500 ms (about 15
            // seconds), until employee 2 holds the rule's value.
            for (int i = 0; i < 30 && Convert.ToDecimal(Db.Scalar("select eun16 from employeeunfix where emp_id=2")) != 50m; i++) Thread.Sleep(500);
            Assert.Equal(50m, Convert.ToDecimal(Db.Scalar("select eun16 from employeeunfix where emp_id=2")));
            Assert.Equal(7m, Convert.ToDecimal(Db.Scalar("select eun16 from employeeunfix where emp_id=3")));  // 离退休人员
            // Posting back with the task id as event target plays the progress bar's final
            // postback. The page must then render without an exception.
            b.PostBack("", task);
            Assert.DoesNotContain("Exception", b.Html);
        }

        /// <summary>Opens the execute page for a rule and waits for its background task to end; returns the task's state xml.</summary>
        static string Execute(Browser b, string query)
        {
            b.Get("/Common/RuleExecuteForm.aspx?" + query);
            string task = Regex.Match(b.Html, "backgroundTaskId='([^']*)'").Groups[1].Value, state = "";
            // Polls at most 60 times, 500 ms apart (about 30 seconds). The sleep is in the loop's
            // step, so it also runs once after the state that ends the loop. If neither Completed
            // nor Error ever appears, the last state is returned anyway and the caller's assert
            // reports it.
            for (int i = 0; i < 60 && !Regex.IsMatch(state, "<State>(Completed|Error)</State>"); i++, Thread.Sleep(500))
                state = b.PostTo("/Common/GetBackgroupTaskState.aspx?taskid=" + task);
            return state;
        }

        [Fact]
        public void CustomerCodeRuleRunFromTheMenuForThePickedPersonShowsAndLogsTheMissingRule()
        {
            var b = LoggedOn();
            // Takes the execute link from the Menu table by its title, so the test follows
            // whatever query string the menu carries.
            b.Get((string)Db.Scalar("select url from Menu where title='执行：新事业在职核定工资'"));
            // Picks through the shared TfgzTests.Pick helper. The site must then redirect to the
            // execute page, which the next line checks.
            TfgzTests.Pick(b, 1);
            Assert.Equal("/Common/RuleExecuteForm.aspx", b.Location.AbsolutePath);
            // The redirect's query carries the uip_taskid that names the execution log. The page
            // body carries the separate background task id that is polled.
            string uipTask = Regex.Match(b.Location.Query, "uip_taskid=([^&]+)").Groups[1].Value;
            string task = Regex.Match(b.Html, "backgroundTaskId='([^']*)'").Groups[1].Value;
            // Same 60-poll, 500 ms wait as Execute, but it stays on the page this browser already
            // has open instead of opening it again.
            for (int i = 0; i < 60 && !Regex.IsMatch(b.PostTo("/Common/GetBackgroupTaskState.aspx?taskid=" + task), "<State>(Completed|Error)"); i++) Thread.Sleep(500);
            b.PostBack("", task);   // as progressbar.js posts when the task stops
            // Because the called rule is missing, the final postback lands on the exception page,
            // which lists messages only for the picked person.
            Assert.Equal("/Common/ExceptionDisplay.aspx", b.Location.AbsolutePath);
            Assert.Contains("不在本系统中，未对张三计算", b.Html);   // the customer rule it calls is not in this system
            Assert.DoesNotContain("李四", b.Html);                 // not picked
            // the task's log, as the execution log's list opens it
            b.Get("/Common/ExeinfoDisplay.aspx?display=yes&info_name=" + uipTask + "&modi_date=" + DateTime.Now.ToString("yyyy-MM-dd"));
            Assert.Contains("客户计算规则Special.Lanlefen.NewSYRule不在本系统中，未对张三计算。</li>", b.Html);
        }

        [Fact]
        public void CombinedCheckCallsTheXZOrSYCheckByTheEmployeesEtype()
        {
            // Creates a type-1 rule whose detail names a code class with an empty dll, and runs it
            // for employees 1 and 3, whose etypes differ. Each employee must go to a different
            // check, and both messages end up in the one task state that Execute returns.
            WithRule("00000000-0000-0000-0000-000000000493", 1, "<Detail class=\"NewSYXZZZCompareCodeRule\" dll=\"\" parameters=\"\" condition=\"\" />", () =>
            {
                string state = Execute(LoggedOn(), "RuleID=00000000-0000-0000-0000-000000000493&empids=1,3");
                Assert.Contains("NewXZRule.Compare不在本系统中，未对张三计算", state);   // 在职人员 (etype 1)
                Assert.Contains("NewSYRule.Compare不在本系统中，未对王五计算", state);   // etype 2
            });
        }

        [Fact]
        public void AgentRuleRunsTheRulesItIsAgentOf()
        {
            // Same reset as the queue test: eun16 starts at 7, so a 50 can only come from the
            // formula.
            Db.Scalar("update employeeunfix set eun16=7, eun22=0");
            // Makes the new rule the agent of the seeded formula rule. The finally clears
            // rule_agent so later tests see the formula rule with no agent.
            Db.Scalar($"update rules set rule_agent='00000000-0000-0000-0000-000000000494' where rule_id='{Formula}'");
            try
            {
                // The agent rule has type 0 and an empty Detail, so its only effect is to run the
                // rules it is agent of.
                WithRule("00000000-0000-0000-0000-000000000494", 0, "<Detail />", () =>
                    Assert.Contains("<State>Completed</State>", Execute(LoggedOn(), "RuleID=00000000-0000-0000-0000-000000000494&empids=1")));
                // Employee 1 was in empids and gets the formula's 50. Employee 2 was not and keeps
                // 7, which shows that the agent passes its own employee list on.
                Assert.Equal(50m, Db.Scalar("select eun16 from employeeunfix where emp_id=1 and bgn_date='2026-12-01'"));
                Assert.Equal(7m, Db.Scalar("select eun16 from employeeunfix where emp_id=2 and bgn_date='2026-12-01'"));
            }
            finally { Db.Scalar($"update rules set rule_agent=NULL where rule_id='{Formula}'"); }
        }

        [Fact]
        public void RestoreLastMonthRunAsACodeRuleTakesTheEmployeeBackFromHistory()
        {
            // Builds person 9003, who is not among the seeded staff, with a current row and a
            // history row. They differ in efc02 (C903 against N903) and eun16 (0 against 88), so
            // each value taken back from history can be told apart.
            const string rule = "00000000-0000-0000-0000-000000000490";
            Db.Scalar($"insert into rules values ('{rule}', '恢复上月', '', 1, NULL, 0, '', 1)");
            Db.Scalar($"insert into RuleVersion values ('00000000-0000-0000-0001-000000000490', '{rule}', '恢复上月', '<Detail class=\"RestoreLastMonth\" dll=\"\" parameters=\"\" condition=\"\" />', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31')");
            Db.Scalar("insert into EmployeeFix (emp_id,emp_name,dept_id,sec_id,etype_id,emp_password,efa01,efc02,efc05,bgn_date,end_date,implement_date,disable_date) values (9003, '郑十', 1, 1, 1, '', '', 'C903', '', '2026-12-01', '2026-12-31', '2026-12-01', '9999-12-31')");
            Db.Scalar("insert into EmployeeUnFix values (9003, '', 0, 0, '2026-12-01', '2026-12-31', '2026-12-01', '9999-12-31')");
            Db.Scalar("insert into EmployeeFixHis (emp_id,emp_name,dept_id,sec_id,etype_id,emp_password,efa01,efc02,efc05,bgn_date,end_date,implement_date,disable_date) values (9003, '郑十', 1, 1, 1, '', '', 'N903', '', '2026-11-01', '2026-11-30', '2026-11-01', '9999-12-31')");
            Db.Scalar("insert into EmployeeUnFixHis values (9003, '', 88, 0, '2026-11-01', '2026-11-30', '2026-11-01', '9999-12-31')");
            try
            {
                // After the run, the current rows must carry the history values: efc02 N903, and
                // eun16 88 in the current period's row.
                Assert.Contains("<State>Completed</State>", Execute(LoggedOn(), "RuleID=" + rule + "&empids=9003"));
                Assert.Equal("N903", Db.Scalar("select efc02 from EmployeeFix where emp_id=9003"));
                Assert.Equal(88m, Db.Scalar("select eun16 from EmployeeUnFix where emp_id=9003 and bgn_date='2026-12-01'"));
            }
            finally
            {
                // Removes person 9003 from all four tables, then deletes the rule's versions
                // before the rule itself, so nothing of this test remains.
                foreach (var t in new[] { "EmployeeFix", "EmployeeUnFix", "EmployeeFixHis", "EmployeeUnFixHis" })
                    Db.Scalar("delete from " + t + " where emp_id=9003");
                Db.Scalar($"delete from RuleVersion where rule_id='{rule}'; delete from rules where rule_id='{rule}'");
            }
        }

        /// <summary>A rule of the test's own (removed afterwards) with one version whose detail is <paramref name="detail"/>.</summary>
        static void WithRule(string id, int type, string detail, Action run)
        {
            Db.Scalar($"insert into rules values ('{id}', '测试{type}', '', {type}, NULL, 0, '', 1)");
            // The version id is the rule id with its 20th character (the first of the fourth
            // group) replaced by '1'. For example, ...-0000-000000000491 gives
            // ...-1000-000000000491. The version is open over the whole date range, so it is in
            // force whatever the working date.
            Db.Scalar($"insert into RuleVersion values ('{id.Substring(0, 19)}1{id.Substring(20)}', '{id}', '测试', '{detail}', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31')");
            // The finally removes versions and then the rule even when run throws, so a failed
            // assert leaves no rule behind.
            try { run(); }
            finally { Db.Scalar($"delete from RuleVersion where rule_id='{id}'; delete from rules where rule_id='{id}'"); }
        }

        [Fact]
        public void ComplexRuleSetsTheValueItsJoinedParameterTableGives()
        {
            // The type-7 detail joins parameter table 1 as p, matching p.div_1 to the employee's
            // etype, and sets eun22 to p.val_1 + 1. Employee 1 gets 301, so the val_1 for its
            // etype is 300. Employee 3 gets 121, from a val_1 of 120. Employee 2 is not in empids
            // and keeps the 0 set just before.
            WithRule("00000000-0000-0000-0000-000000000491", 7,
                "<Detail mode=\"1\" condition=\"\" where=\"\"><Table param=\"1\" alias=\"p\" relation=\"p.div_1 = employeefix.etype_id\" /><Set field=\"eun22\" exp=\"p.val_1 + 1\" /></Detail>", () =>
            {
                // Zeroing eun22 first makes the expected 0 for employee 2 meaningful. The inner
                // finally zeroes it again for later tests.
                Db.Scalar("update employeeunfix set eun22=0");
                try
                {
                    Assert.Contains("<State>Completed</State>", Execute(LoggedOn(), "RuleID=00000000-0000-0000-0000-000000000491&empids=1,3"));
                    Assert.Equal(301m, Db.Scalar("select eun22 from employeeunfix where emp_id=1 and bgn_date='2026-12-01'"));
                    Assert.Equal(121m, Db.Scalar("select eun22 from employeeunfix where emp_id=3 and bgn_date='2026-12-01'"));
                    Assert.Equal(0m, Db.Scalar("select eun22 from employeeunfix where emp_id=2 and bgn_date='2026-12-01'"));
                }
                finally { Db.Scalar("update employeeunfix set eun22=0"); }
            });
        }

        [Fact]
        public void ExtPropertyRuleTakesTheLatestRecordOrClears()
        {
            // Employee 2 gets two records, and the one implemented later reads 硕士. Employee 1 gets
            // only a record whose implement date lies after the period the checks read. Employee 3
            // gets none.
            Db.Scalar("insert into ext_学历 values (2, '2010-01-01', '9999-12-31', '本科'), (2, '2020-01-01', '9999-12-31', '硕士'), (1, '2030-01-01', '9999-12-31', '博士')");
            // Seeds euc00 with a marker so an untouched row can be told apart from a cleared one.
            Db.Scalar("update employeeunfix set euc00='旧'");
            // A type-6 rule that reads the 学历 extension table in mode 2 and sets euc00 from its xl
            // column.
            WithRule("00000000-0000-0000-0000-000000000492", 6,
                "<Detail table=\"学历\" mode=\"2\" condition=\"\" filter=\"\"><Set field=\"euc00\" exp=\"xl\" /></Detail>", () =>
            {
                try
                {
                    Assert.Contains("<State>Completed</State>", Execute(LoggedOn(), "RuleID=00000000-0000-0000-0000-000000000492&empids=1,2"));
                    Assert.Equal("硕士", Db.Scalar("select euc00 from employeeunfix where emp_id=2 and bgn_date='2026-12-01'"));
                    Assert.Equal("0", Db.Scalar("select euc00 from employeeunfix where emp_id=1 and bgn_date='2026-12-01'"));   // no record in force: cleared
                    // Employee 3 was not in empids, so the marker stays.
                    Assert.Equal("旧", Db.Scalar("select euc00 from employeeunfix where emp_id=3 and bgn_date='2026-12-01'"));
                }
                finally
                {
                    // Deletes only the inserted ext rows, chosen by their implement dates, then
                    // blanks euc00 for everyone.
                    Db.Scalar("delete from ext_学历 where emp_id in (1,2) and implement_date in ('2010-01-01','2020-01-01','2030-01-01')");
                    Db.Scalar("update employeeunfix set euc00=''");
                }
            });
        }

        [Fact]
        public void CodeRuleFormSavesANewVersionFromTheWorkingDate()
        {
            var b = LoggedOn();
            b.Get("/Rule/Code/CodeRuleForm.aspx?ruleid=" + CustomerCode);
            // The editor must show the seeded class name before anything changes.
            Assert.Contains("NewSYZZCodeRule", b.Html);
            // Snapshots the rule's versions into a scratch table, so the finally can put them back
            // after the save adds a version.
            Db.Scalar($"create table copy_RuleVersion as select * from RuleVersion where rule_id='{CustomerCode}'");
            try
            {
                b.PostBack("BtnEtype");   // the etype dialog returns 在职人员 and 离退休人员
                // Posts the modal dialog's return value "+1,+2" as the dialog would, which is how
                // the chosen etypes reach the page.
                b.PostBack("ModalDialog1", "", "ModalDialog1_ReturnValue", "+1,+2");
                // The save posts the class and the begin and implement dates in yyyyMMdd form. The
                // resulting version must begin on that date with an open disable date.
                b.Post("__EVENTTARGET", "BtnSave", "TxtClass", "SYZZCodeRule", "TimeModule1$LblBgnDate", "20261201", "TimeModule1$LblImplementDate", "20261201");
                Assert.Equal("SYZZCodeRule", Regex.Match((string)Db.Scalar($"select detail from RuleVersion where rule_id='{CustomerCode}' and bgn_date='2026-12-01' and disable_date='9999-12-31'"), "class=\"([^\"]*)\"").Groups[1].Value);
                // group_concat of style and etype id, ordered by etype, turns the rows ('+', 1)
                // and ('+', 2) into "+1,+2", which equals the dialog's return value.
                Assert.Equal("+1,+2", Db.Scalar($"select group_concat(style, etype_id order by etype_id) from RuleEtype where rule_id='{CustomerCode}'"));
            }
            finally { Db.Scalar($"delete from RuleEtype where rule_id='{CustomerCode}'; delete from RuleEtypeDetail where rule_id='{CustomerCode}'; delete from RuleVersion where rule_id='{CustomerCode}'; insert into RuleVersion select * from copy_RuleVersion; drop table copy_RuleVersion"); }
        }

        [Fact]
        public void RuleEditorOpensTheVersionPickedInItsVersionList()
        {
            // Copies the Line rule's seeded version into an older version named 旧版, which ends
            // just before the begin date set in the next line. Moving the seeded version's begin
            // forward then leaves two consecutive versions.
            Db.Scalar($"insert into RuleVersion select '00000000-0000-0000-0003-000000000403', rule_id, '旧版', detail, bgn_date, '2026-11-30', implement_date, disable_date from RuleVersion where rule_id='{Line}'");
            Db.Scalar($"update RuleVersion set bgn_date='2026-12-01' where version_id='00000000-0000-0000-0001-000000000403'");
            try
            {
                var b = LoggedOn();
                b.Get("/Rule/Line/LineRuleForm.aspx?ruleid=" + Line);
                Assert.Matches("<option selected=\"selected\" value=\"00000000-0000-0000-0001-000000000403\">20261201起", b.Html);   // one version selected, the one in force
                // Choosing the older version in the time module's dropdown posts that control as
                // the event target. The page must redirect to itself with that version's id in
                // lineid.
                b.Post("__EVENTTARGET", "TimeModule1$DdlTimeObjects", "TimeModule1$DdlTimeObjects", "00000000-0000-0000-0003-000000000403");
                Assert.Equal("?lineid=00000000-0000-0000-0003-000000000403", b.Location.Query);
                Assert.Contains("旧版", b.Html);   // its name
            }
            finally
            {
                // Removes the added version and moves the seeded version's begin back.
                Db.Scalar("delete from RuleVersion where version_id='00000000-0000-0000-0003-000000000403'");
                Db.Scalar("update RuleVersion set bgn_date='2000-01-01' where version_id='00000000-0000-0000-0001-000000000403'");
            }
        }

        [Fact]
        public void FormulaLineAndDescriptionShowTheirRules()
        {
            var b = LoggedOn();
            // Each editor is opened by rule id and must show text from the seeded rule: the
            // formula's description, the line rule's field name, and the assignment line of the
            // generated description.
            Assert.Contains("有基数时加100", b.Get("/Rule/Formula/FormulaRuleForm.aspx?ruleid=" + Formula));
            Assert.Contains("岗位津贴", b.Get("/Rule/Line/LineRuleForm.aspx?ruleid=" + Line));
            Assert.Contains("赋值项目 eun16", b.Get("/Rule/RuleDescripForm.aspx?RuleID=" + Line));
        }

        [Fact]
        public void NewFormulaShowsItsFieldNotSetAndTakesTheFieldChosenInThePicker()
        {
            var b = LoggedOn();
            b.Get("/Rule/Formula/FormulaRuleForm.aspx");   // 新建公式计算方法
            // Fills in and confirms the rule header first. The field button then reads 未设置 until a
            // field is picked.
            b.PostBack("RuleDataModule1$BtnOk", "", "RuleDataModule1$TxtName", "新公式");
            Assert.Matches(@"id=""BtnField""[^>]*>未设置<", b.Html);
            b.PostBack("BtnField");
            // The picker renders one link per field; its script sets FieldSelect_SelectedField
            // before calling __doPostBack. The regex matches the HTML-encoded quotes (&#39;) and
            // captures that link's postback target for eun16.
            string button = Regex.Match(b.Html, @"FieldSelect_SelectedField\.value=&#39;eun16&#39;[^""]*""\s+href=""javascript:__doPostBack\(&#39;([^&]+)&#39;").Groups[1].Value;
            // Posts the captured target with the hidden field and its description filled in, as
            // the link's script would. The button must then show the description.
            b.Post("__EVENTTARGET", button, "FieldSelect$SelectedField", "eun16", "FieldSelect$SelectedFieldDesc", "岗位津贴");
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.Matches(@"id=""BtnField""[^>]*>岗位津贴<", b.Html);
        }

        [Fact]
        public void ComplexAndExtPropertyEditorsStartANewRule()
        {
            var b = LoggedOn();
            // Without a ruleid, both editors open on a new, blank rule.
            Assert.Contains("新增计算方法", b.Get("/Rule/Complex/ComplexRuleForm.aspx"));
            b.Get("/Rule/ExtProperty/ExtPropertyRuleForm.aspx");
            Assert.Contains("新增计算方法", b.Html);
            Assert.Contains("学历", b.Html);   // the extension tables to read from
        }

        [Fact]
        public void ComplexRuleTablePickerListsEachTableOnceWhenOpenedAgain()
        {
            var b = LoggedOn();
            b.Get("/Rule/Complex/ComplexRuleForm.aspx");
            b.PostBack("BtnAddTable");
            // Opening the table picker a second time must not add table 1 again. The outer regex
            // cuts out the SearchParameteTable1$lbTables select, and the inner one counts its
            // options with value 1.
            b.PostBack("BtnAddTable");
            Assert.Single(Regex.Matches(Regex.Match(b.Html, "(?s)<select[^>]*SearchParameteTable1\\$lbTables.*?</select>").Value, "<option[^>]*value=\"1\">"));
        }

        [Fact]
        public void ParameterPagesShowTheTableItsDataAndItsRule()
        {
            var b = LoggedOn();
            // Each parameter page is opened by id and checked for one seeded value: the table's
            // name in the list, a column title, a cell value, the rule's field, and an etype on
            // the division page.
            Assert.Contains("岗位津贴标准", b.Get("/Rule/Param/ParamListForm.aspx"));
            Assert.Contains("标准", b.Get("/Rule/Param/ParamDefine.aspx?param_id=1"));
            Assert.Contains("300", b.Get("/Rule/Param/ParamData.aspx?param_id=1"));
            Assert.Contains("eun22", b.Get("/Rule/Param/ParamRuleForm.aspx?ruleid=" + Param));
            Assert.Contains("在职人员", b.Get("/Rule/Param/ParamDiv.aspx?div_id=1"));
        }

        [Fact]
        public void ParameterTitleSavedAsACopyIsNamedAsTheCopy()
        {
            var b = LoggedOn();
            b.Get("/Rule/Param/ParamDiv.aspx?div_id=47");
            // Saving division 47 as a copy must add exactly one division named 复件类型 while 类型 still
            // occurs once. The finally removes every other division with either name, deleting its
            // scale rows first.
            try
            {
                b.PostBack("BtnSaveAs");
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from ParamDiv where param_div_name='复件类型'")));
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from ParamDiv where param_div_name='类型'")));
            }
            finally { Db.Scalar("delete from ParamDivScale where param_div_id in (select param_div_id from ParamDiv where param_div_id<>47 and param_div_name in ('类型','复件类型')); delete from ParamDiv where param_div_id<>47 and param_div_name in ('类型','复件类型')"); }
        }

        [Fact]
        public void ParameterDataEditedInItsGridIsSavedAsANewVersion()
        {
            var b = LoggedOn();
            b.Get("/Rule/Param/ParamData.aspx?param_id=1");
            // Edited, given the page, 0, 1 and "350", produces the body the grid posts. XMLAccept
            // stores it and answers with a key, trimmed here, which the save then posts in TxtXml.
            string key = b.PostBody("/Common/XMLAccept.aspx", DataModiTests.Edited(b.Html, 0, 1, "350")).Trim();
            try
            {
                // Saving with a begin date creates a new parameter instance. Its data lives in its
                // own table, whose name is found through ParameterInstance.
                b.Post("__EVENTTARGET", "BtnSave", "TxtXml", key, "TimeModule1$LblBgnDate", "20261201", "TimeModule1$LblImplementDate", "20261201");
                Assert.Contains("更新数据成功", b.Html);
                string table = (string)Db.Scalar("select instance_table from ParameterInstance where parameter_id=1 and bgn_date='2026-12-01' and disable_date='9999-12-31'");
                // The row for division 1 in that new table must hold the edited 350.
                Assert.Equal(350m, Convert.ToDecimal(Db.Scalar("select val_1 from " + table + " where div_1='1'")));
            }
            finally
            {
                // Drops the table of every instance other than instance 1, deletes those instance
                // rows, and reopens instance 1's end date.
                foreach (System.Data.DataRow r in Db.Rows("select instance_table from ParameterInstance where parameter_id=1 and instance_id<>1").Rows)
                    Db.Scalar("drop table " + r[0]);
                Db.Scalar("delete from ParameterInstance where parameter_id=1 and instance_id<>1");
                Db.Scalar("update ParameterInstance set end_date='9999-12-31' where instance_id=1");
            }
        }

        [Fact]
        public void ParameterDefinitionWithoutANameIsRefused()
        {
            var b = LoggedOn();
            // Counts the definitions first, so the refused save can be shown to add none.
            long before = Convert.ToInt64(Db.Scalar("select count(*) from Parameter"));
            b.Get("/Rule/Param/ParamDefine.aspx");
            b.Post("__EVENTTARGET", "BtnSave", "TxtName", "");
            Assert.Contains("请提供足够的资料", b.Html);
            Assert.Equal(before, Convert.ToInt64(Db.Scalar("select count(*) from Parameter")));
        }

        [Fact]
        public void KeywordAddedInTheManagerIsStored()
        {
            var b = LoggedOn();
            b.Get("/Rule/KeywordManager.aspx");
            b.Post("__EVENTTARGET", "BtnAdd");
            // Adding puts an empty editable row in the grid. Its control prefix (DgKeywords$ctlNN)
            // is read from the TxtKey input's name and reused for the update link and both text
            // boxes.
            string row = Regex.Match(b.Html, @"name=""(DgKeywords\$ctl\d+)\$TxtKey""").Groups[1].Value;
            b.Post("__EVENTTARGET", row + "$LbtUpdate", row + "$TxtKey", "奖金", row + "$TxtMessage", "年终奖");
            Assert.Equal("年终奖", Db.Scalar("select message from Keyword where keyword='奖金'"));
        }

        [Fact]
        public void ParameterRuleIsExportedAsAnExchangeBag()
        {
            var b = LoggedOn();
            b.Get("/Rule/Param/ParamRuleForm.aspx?ruleid=" + Param);
            // PostBytes returns the raw export. Exchange reads from a path, so the bytes go to a
            // temp file that the finally deletes. The bag must hold exactly one entity, keyed by
            // the Param rule id.
            byte[] bag = b.PostBytes("__EVENTTARGET", "btnExport");
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(file, bag);
            try { Assert.Equal(Param, new Salary.Feedback.Exchange(file).ExchangeEntites.Single().KeyValue); }
            finally { System.IO.File.Delete(file); }
        }

        [Fact]
        public void TMakerCopiesTheBlankTableAndRunsTheMakerInTheBackground()
        {
            var b = LoggedOn();
            Assert.Contains("开始建造T表", b.Get("/Special/TFGZ/TMakerForm.aspx"));
            // Posting Button1 with its caption as the value starts the maker as a background task,
            // whose id is then read from the page.
            b.Post("Button1", "按下本按钮，开始建造T表，可能需要一段时间，请耐心等待");
            string task = Regex.Match(b.Html, "backgroundTaskId='([^']*)'").Groups[1].Value;
            Assert.NotEqual("", task);
            for (int i = 0; i < 60 && !Regex.IsMatch(b.PostTo("/Common/GetBackgroupTaskState.aspx?taskid=" + task), "<State>(Completed|Error)"); i++) Thread.Sleep(500);
            // An empty post after the wait plays the page's own return postback. The page must
            // report the missing definition file and show its start button again.
            b.Post();
            Assert.Contains("TMaker.xml", b.Html);   // the T table definition is not in this system: the maker reports it
            Assert.Contains("开始建造T表", b.Html);
        }

        [Fact]
        public void PolicyFileAddedWithItsUploadIsListedAndDownloaded()
        {
            var b = LoggedOn();
            Assert.Contains("工资调整通知", b.Get("/Rule/FileManagerForm.aspx"));
            b.PostBack("ImageTextButton2");   // 新增; the browser sends the file's name with the folder it was chosen in
            // The upload names the file with a folder part. Cleanup deletes it from the store
            // under its bare name.
            b.PostFile("FileDataModule1$InputFile", "notices/rule7-notice.txt", System.Text.Encoding.UTF8.GetBytes("政策内容"), "__EVENTTARGET", "FileDataModule1$BtnOk",
                "FileDataModule1$TxtFileName", "补贴通知", "FileDataModule1$TxtFileNum", "2号", "FileDataModule1$TxtFileDept", "人事处", "FileDataModule1$TxtAcptDept", "财务处");
            try
            {
                Assert.Equal("2号", Db.Scalar("select file_num from RuleFile where file_name='补贴通知'"));
                // Singleline lets .*? cross lines to the first download button after the new
                // title. Posting that button returns the stored bytes, which must decode as UTF-8
                // to the uploaded text.
                string download = Regex.Match(b.Html, @"补贴通知.*?(DgFiles\$ctl\d+\$TextButton1)", RegexOptions.Singleline).Groups[1].Value;
                Assert.Equal("政策内容", System.Text.Encoding.UTF8.GetString(b.PostBytes("__EVENTTARGET", download, "__EVENTARGUMENT", "")));
            }
            finally
            {
                Db.Scalar("delete from RuleFile where file_name='补贴通知'");
                System.IO.File.Delete(System.IO.Path.Combine(site.Root, "SalaryApplicationFiles/RuleFileStore/rule7-notice.txt"));
            }
        }

        [Fact]
        public void PolicyFileUploadedUnderAnotherPolicysFileNameLeavesThatFileAsItWas()
        {
            var b = LoggedOn();
            b.Get("/Rule/FileManagerForm.aspx");
            b.PostBack("ImageTextButton2");
            b.PostFile("FileDataModule1$InputFile", "rule9-notice.txt", System.Text.Encoding.UTF8.GetBytes("第一份"), "__EVENTTARGET", "FileDataModule1$BtnOk",
                "FileDataModule1$TxtFileName", "一号通知", "FileDataModule1$TxtFileNum", "1号");
            try
            {
                b.PostBack("ImageTextButton2");
                // A second policy uploads different content under the same file name. Downloading
                // the first policy must still return the first content.
                b.PostFile("FileDataModule1$InputFile", "rule9-notice.txt", System.Text.Encoding.UTF8.GetBytes("第二份"), "__EVENTTARGET", "FileDataModule1$BtnOk",
                    "FileDataModule1$TxtFileName", "二号通知", "FileDataModule1$TxtFileNum", "2号");
                string download = Regex.Match(b.Html, @"一号通知.*?(DgFiles\$ctl\d+\$TextButton1)", RegexOptions.Singleline).Groups[1].Value;
                Assert.Equal("第一份", System.Text.Encoding.UTF8.GetString(b.PostBytes("__EVENTTARGET", download, "__EVENTARGUMENT", "")));
            }
            finally
            {
                Db.Scalar("delete from RuleFile where file_name in ('一号通知','二号通知')");
                System.IO.File.Delete(System.IO.Path.Combine(site.Root, "SalaryApplicationFiles/RuleFileStore/rule9-notice.txt"));
            }
        }

        [Fact]
        public void RuleDescriptionIsSavedAsAFile()
        {
            var b = LoggedOn();
            // Takes the description link, query included, from the home page's menu rather than
            // building it here.
            b.Get(Regex.Match(b.Get("/default.aspx"), "/Rule/RuleDescripForm.aspx[^'\"]*").Value);   // menu 说明：月度计算
            b.PostBack("BtnSave");   // 保存为文件: the hidden frame is pointed at the download
            // Pulls the iframe's src out of the script assignment and fetches it as bytes. The
            // file must carry the description without the page's form markup.
            string file = System.Text.Encoding.UTF8.GetString(b.GetBytes(Regex.Match(b.Html, @"ifr_myajax_x'\)\.src='([^']*)'").Groups[1].Value));
            Assert.Contains("赋值项目 eun16", file);
            Assert.DoesNotContain("<form", file);
        }

        [Fact]
        public void EtypesChosenInTheFormulaEditorAreSavedWithTheRule()
        {
            // Snapshots the formula rule's versions. The finally restores them and resets the
            // etype rows to the seeded etype 1 with style '+'.
            Db.Scalar($"create table copy_RuleVersion as select * from RuleVersion where rule_id='{Formula}'");
            try
            {
                var b = LoggedOn();
                b.Get("/Rule/Formula/FormulaRuleForm.aspx?ruleid=" + Formula);   // the rule list's 选择
                b.PostBack("BtnEtype");   // 人员类型
                b.PostBack("ModalDialog1", "", "ModalDialog1_ReturnValue", "+1,+2");
                b.Post("__EVENTTARGET", "BtnSave", "TimeModule1$LblBgnDate", "20261201", "TimeModule1$LblImplementDate", "20261201");
                // The two etypes chosen in the dialog must give two RuleEtypeDetail rows.
                Assert.Equal(2L, Db.Scalar($"select count(*) from RuleEtypeDetail where rule_id='{Formula}'"));
            }
            finally
            {
                Db.Scalar($"delete from RuleVersion where rule_id='{Formula}'; insert into RuleVersion select * from copy_RuleVersion; drop table copy_RuleVersion");
                Db.Scalar($"delete from RuleEtype where rule_id='{Formula}'; insert into RuleEtype values ('{Formula}', 1, '+'); delete from RuleEtypeDetail where rule_id='{Formula}'; insert into RuleEtypeDetail values ('{Formula}', 1)");
            }
        }

        [Fact]
        public void EditedPolicyFileOpensAgainWithItsDate()
        {
            var b = LoggedOn();
            b.Get("/Rule/FileManagerForm.aspx");
            // Finds the edit button after the seeded policy's title. This grid's id spells it
            // Textbutton3 with a lower-case b.
            string edit = Regex.Match(b.Html, @"工资调整通知.*?(DgFiles\$ctl\d+\$Textbutton3)", RegexOptions.Singleline).Groups[1].Value;
            b.PostBack(edit);
            // The edit form fills the year from the stored file date.
            Assert.Equal("2026", b.Fields()["FileDataModule1$TxtYear"]);
            try
            {
                // Resaves the policy with a new number and a one-byte file.
                b.PostFile("FileDataModule1$InputFile", "rule21-notice.txt", new byte[] { 65 }, "__EVENTTARGET", "FileDataModule1$BtnOk", "FileDataModule1$TxtFileNum", "人发〔2026〕2号");
                Assert.Equal("人发〔2026〕2号", Db.Scalar("select file_num from RuleFile where file_name='工资调整通知'"));
                b.PostBack(edit);
                Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
                // After the save, reopening the form must succeed and show today's month.
                Assert.Equal(DateTime.Today.Month.ToString(), b.Fields()["FileDataModule1$TxtMonth"]);
            }
            finally
            {
                // Puts back the seeded number, date and empty folder, and deletes the uploaded
                // file.
                Db.Scalar("update RuleFile set file_num='人发〔2026〕1号', file_date='2026-11-30 0:00:00', file_dir='' where file_name='工资调整通知'");
                System.IO.File.Delete(System.IO.Path.Combine(site.Root, "SalaryApplicationFiles/RuleFileStore/rule21-notice.txt"));
            }
        }

        [Fact]
        public void RunMonth13InTheRuleHeaderIsRefusedAndNothingStored()
        {
            var b = LoggedOn();
            b.Get("/Rule/RuleManagerForm.aspx");
            // Finds the 修改 link of the 岗位津贴 row after that row's anchor text.
            b.PostBack(Regex.Match(b.Html, @">岗位津贴</a>.*?(DgRules\$ctl\d+\$Textbutton3)", RegexOptions.Singleline).Groups[1].Value);   // 修改
            // Posts run-time mode 2 with month 13 and a changed description. The page must answer
            // OK with the error text instead of failing.
            b.Post("__EVENTTARGET", "RuleDataModule1$BtnOk", "RuleDataModule1$DdlRunTimeMode", "2", "RuleDataModule1$TxtMonth", "13", "RuleDataModule1$TxtDesc", "改过");
            Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
            Assert.Contains("执行月份13非法", b.Html);
            // The stored description joined with run_month must still read the seeded value,
            // showing that neither field was saved.
            Assert.Equal("在职人员岗位津贴", Db.Scalar($"select concat(rule_desc,run_month) from rules where rule_id='{Formula}'"));
        }
    }
}
