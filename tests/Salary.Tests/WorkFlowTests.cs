/*
 * These tests drive the salary site through a Browser from the shared "Site" fixture, logged on as
 * admin, and check page HTML, redirect locations and counts read with Db.Scalar. Task tests read
 * the UIPTask state counts (1, 2, 3, 4) before an action and compare them after it, so leftover
 * rows from earlier runs do not matter.
 */
using System;
using Xunit;

namespace Salary.Tests
{
    /// <summary>
    /// xUnit gives every class in the "Site" collection the same Site instance and does not run
    /// those classes in parallel.
    /// </summary>
    [Collection("Site")]
    public class WorkFlowTests
    {
        readonly Site site;
        public WorkFlowTests(Site site) { this.site = site; }

        /// <summary>
        /// Each call opens a new browser, so no session carries over between tests. The test fails
        /// here if the logon is refused.
        /// </summary>
        Browser LoggedOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        [Fact]
        public void MenuReachesTheTaskAndWorkFlowJobs()
        {
            var b = LoggedOn();
            foreach (var entry in new[] { "/UIP/TaskList.aspx", "task=工资向导", "/WorkFlow/NotMasteredWizard.aspx", "/WorkFlow/ChangeState.aspx", "/WorkFlow/WorkFlowList.aspx" })
                Assert.Contains(entry, b.Html);
        }

        [Fact]
        public void WizardTaskLeadsFromNodeToNodeAndBackThenToItsCommand()
        {
            var b = LoggedOn();
            b.Get("/UIP/Task.aspx?task=工资向导");
            Assert.Contains("请选择要做的工作", b.Html);
            // The posted SelectedItem picks the wizard branch: 0 goes to the next node, while 1
            // (below) runs its command and lands on TaskList.aspx.
            b.Post("SelectedItem", "0", "WizardControl$btn_NextStep", "下一步");
            Assert.Contains("选择查询方式", b.Html);
            b.Post("WizardControl$btn_PreStep", "上一步");
            Assert.Contains("请选择要做的工作", b.Html);
            b.Post("SelectedItem", "1", "WizardControl$btn_NextStep", "下一步");
            Assert.EndsWith("/UIP/TaskList.aspx", b.Location.AbsolutePath);
            Assert.Contains("工资向导", b.Html);
        }

        [Fact]
        public void SuspendedTaskIsContinuedAtItsStep()
        {
            var b = LoggedOn();
            b.Get("/UIP/Task.aspx?task=工资向导");
            b.Post("SelectedItem", "0", "WizardControl$btn_NextStep", "下一步");
            Assert.Contains("选择查询方式", b.Html);
            // A suspended task is counted under state 3, so suspending the first listed active
            // task raises this count by exactly one.
            const string waiting = "select count(*) from UIPTask where login_name='admin' and state=3";
            long before = (long)Db.Scalar(waiting);
            b.Get("/UIP/TaskList.aspx?state=1");
            b.PostBack("DataGrid1$ctl01$BtnSuspend");
            Assert.Equal(before + 1, Db.Scalar(waiting));
            b.Get("/UIP/TaskList.aspx");
            b.PostBack("DataGrid1$ctl01$BtnActive");
            // Reactivating does not restart the task at Task.aspx. It reopens Wizard.aspx, where
            // the saved wizard shows its opening prompt again.
            Assert.EndsWith("/WorkFlow/Wizard.aspx", b.Location.AbsolutePath);
            Assert.Contains("请选择要做的工作", b.Html);
        }

        [Fact]
        public void StoppedTaskGoesToTheHistoryAndIsDeletedFromIt()
        {
            var b = LoggedOn();
            b.Get("/UIP/Task.aspx?task=工资向导");
            const string count = "select count(*) from UIPTask where login_name='admin' and state=";
            // Stopping moves one task from state 1 to 2. Deleting it from the history moves it
            // from 2 to 4, so the row stays in the table.
            long active = (long)Db.Scalar(count + 1), history = (long)Db.Scalar(count + 2), deleted = (long)Db.Scalar(count + 4);
            b.Get("/UIP/TaskList.aspx?state=1");
            b.PostBack("DataGrid1$ctl01$BtnStop");
            Assert.Equal(active - 1, Db.Scalar(count + 1));
            Assert.Equal(history + 1, Db.Scalar(count + 2));
            b.Get("/UIP/TaskList.aspx?state=2");
            b.PostBack("DataGrid1$ctl01$BtnDelete");
            Assert.Equal(history, Db.Scalar(count + 2));
            Assert.Equal(deleted + 1, Db.Scalar(count + 4));
        }

        [Fact]
        public void WizardWithoutFrameAsksForAnItemBeforeCompleting()
        {
            var b = LoggedOn();
            b.Get("/WorkFlow/NotMasteredWizard.aspx?NodeFileName=工资向导.xml&NodeID=开始");
            b.Post("WizardControl$btn_Complete", "完成");
            Assert.Contains("请选择一个项目", b.Html);
        }

        [Fact]
        public void StepsMoveInTheListAndTheOperatorReportsItsNextState()
        {
            var b = LoggedOn();
            b.Get("/WorkFlow/WorkFlowList.aspx");
            Assert.Contains("-录入", b.Html);
            b.Post("BtnNextStep", "下一步");
            // The step row with an empty step_name holds the current state, and the next-step
            // button moves it on to 审核.
            Assert.Equal("审核", Db.Scalar("select current_state from WorkFlowState where step_name=''"));
            b.Get("/WorkFlow/ChangeState.aspx");
            Assert.Contains("报告：已审核", b.Html);
            // The NextState value names a login class and user joined by a slash.
            b.PostBack("NextState", "Salary.Login.DefaultLogin/admin");
            Assert.Equal("已审核", Db.Scalar("select current_state from WorkFlowState where step_name='审核' and login_name='admin'"));
            Assert.Contains("已在：已审核", b.Get("/WorkFlow/ChangeState.aspx"));
            b.Get("/WorkFlow/WorkFlowList.aspx");
            b.Post("BtnPreStep", "上一步");
            Assert.Equal("录入", Db.Scalar("select current_state from WorkFlowState where step_name=''"));
        }

        [Fact]
        public void WizardEndedAtItsLastStepIsListedAsFinished()
        {
            var b = LoggedOn();
            // Split gives one more piece than there are matches; two mentions give 3. Only the
            // change in this number is checked.
            Func<int> finished = () => { b.Get("/UIP/TaskList.aspx"); b.PostBack("WebTab1", "1"); return b.Html.Split(new[] { "工资向导" }, StringSplitOptions.None).Length; };   // the 完成 tab
            int before = finished();
            b.Get("/UIP/Task.aspx?task=工资向导");
            // Item 2 with the complete button ends the wizard at its last step.
            b.Post("SelectedItem", "2", "WizardControl$btn_Complete", "完成");   // 结束向导
            Assert.Equal(before + 1, finished());
        }
    }
}
