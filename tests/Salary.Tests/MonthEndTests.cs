/*
 * Runs the month-end roll-over through the task page on a site of its own and checks the data
 * tables afterwards. Every current and history table is copied before the run and refilled from
 * its copy in finally, and the working-date parameter is set back, so the other tests find the
 * seeded state again.
 */
using System;
using System.Threading;
using Xunit;

namespace Salary.Tests
{
    /// <summary>The month-end roll-over (月末结转). It moves the working month, which the site keeps in memory once read,
    /// so it runs on a site of its own, and the tables and the working month are put back afterwards.</summary>
    public class MonthEndTests
    {
        static readonly string[] Tables = { "EmployeeFix", "EmployeeUnFix", "DepartmentFix", "DepartmentUnFix", "Section",
            "EmployeeFixHis", "EmployeeUnFixHis", "DepartmentFixHis", "DepartmentUnFixHis", "SectionHis" };

        [Fact]
        public void MonthEndFreezesTheMonthIntoHistoryAndMovesTheWorkingMonth()
        {
            // Each table is copied to copy_ plus its name before anything changes.
            foreach (var t in Tables) Db.Scalar($"create table copy_{t} as select * from {t}");
            try
            {
                // Employee 2's amount is changed so the history row written by the roll-over can
                // be checked for it.
                Db.Scalar("update EmployeeUnFix set eun16=123 where emp_id=2");
                using (var site = new Site())
                {
                    var b = site.NewBrowser();
                    Assert.True(b.LogOn("admin", "admin"));
                    Assert.Contains("task=月末结转", b.Get("/default.aspx"));
                    b.Get("/UIP/Task.aspx?task=月末结转&RuleID=00000000-0000-0000-0000-000000000401");
                    Assert.Contains("2027年1月", b.Html);
                    // The roll-over runs in the background: the working-date parameter is polled
                    // up to 60 times at 500 ms, about 30 seconds, until it holds the first day of
                    // the new month.
                    b.Post("DdlMonth", "202701", "jz", "确  认");
                    Assert.Contains("backgroundTaskId", b.Html);
                    for (int i = 0; i < 60 && (string)Db.Scalar("select parameter_value from ApplicationParameter where parameter_name='工作日期'") != "20270101"; i++)
                        Thread.Sleep(500);
                    Assert.Equal("20270101", Db.Scalar("select parameter_value from ApplicationParameter where parameter_name='工作日期'"));
                }
                // Afterwards the current variable table holds three rows for the new month, the
                // old month's amount is kept in history, the fixed and section history rows end on
                // the old month's last day, and the department's fixed row starts on the new
                // month's first day.
                Assert.Equal(3L, Db.Scalar("select count(*) from EmployeeUnFix where bgn_date='2027-01-01' and end_date='2027-01-31'"));
                Assert.Equal(123m, Db.Scalar("select eun16 from EmployeeUnFixHis where emp_id=2 and bgn_date='2026-12-01'"));
                Assert.Equal(new DateTime(2026, 12, 31), Db.Scalar("select end_date from EmployeeFixHis where emp_id=1"));
                Assert.Equal(new DateTime(2026, 12, 31), Db.Scalar("select end_date from SectionHis where sec_id=1"));
                Assert.Equal(new DateTime(2027, 1, 1), Db.Scalar("select bgn_date from DepartmentFix where dept_id=2"));
            }
            finally
            {
                // Each table is emptied, refilled from its copy and the copy dropped, in one call
                // per table.
                foreach (var t in Tables) Db.Scalar($"delete from {t}; insert into {t} select * from copy_{t}; drop table copy_{t}");
                Db.Scalar("update ApplicationParameter set parameter_value='20261201' where parameter_name='工作日期'");
            }
        }
    }
}
