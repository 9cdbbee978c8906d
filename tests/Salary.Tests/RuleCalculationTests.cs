/*
 * Runs the salary rules against seeded employees through a SystemContext, with no site involved.
 * InTransaction wraps each test in a transaction that is always rolled back, so the changes and
 * asserts leave the seeded data as it was. Field reads a single UnFix column back for one
 * employee. The tests cover formula items chosen by condition and employee type, and a parameter
 * rule in lookup and sum modes. They also check how saving a code rule version splits the versions
 * already in the table.
 */
using System;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Rule;
using Salary.Rule.Code;
using Salary.Rule.Common;
using Salary.Rule.Formula;
using Salary.Rule.Parameter;
using Xunit;

namespace Salary.Tests
{
    /// <summary>The rules' calculations on the seeded employees, each inside a transaction that is rolled back.</summary>
    public class RuleCalculationTests
    {
        /// <summary>
        /// IDs of seeded rules, looked up through RuleDataAccess.
        /// </summary>
        static readonly Guid Formula = new Guid("00000000-0000-0000-0000-000000000402");
        static readonly Guid MonthEnd = new Guid("00000000-0000-0000-0000-000000000401");

        /// <summary>
        /// Rollback runs in finally, so a failed assert still undoes the work; Close follows it to
        /// release the connection.
        /// </summary>
        static void InTransaction(Action<Context> work)
        {
            var c = new SystemContext(null, true);
            c.BeginTrans();
            try { work(c); }
            finally { c.Rollback(); c.Close(); }
        }

        /// <summary>
        /// Builds the SQL with emp_id quoted as text, as the seeded IDs are written ("0001").
        /// </summary>
        static decimal Field(Context c, string field, string empId) =>
            Convert.ToDecimal(c.ExecuteScalar($"select {field} from employeeunfix where emp_id='{empId}'"));

        [Fact]
        public void FormulaTakesTheFirstItemWhoseConditionHoldsOnlyForItsEtypes()
        {
            InTransaction(c =>
            {
                // eun16 starts at 7 for all three, so a 7 afterwards shows the rule left that
                // employee alone.
                c.ExecuteNonQuery("update employeeunfix set eun22=10, eun16=7 where emp_id='0001'");
                c.ExecuteNonQuery("update employeeunfix set eun22=0, eun16=7 where emp_id in ('0002','0003')");
                RuleData rule = RuleDataAccess.GetRuleDataByID(Formula, c);
                var f = (FormulaRule)RuleVersion.SearchFirst(typeof(FormulaRule), rule, c);
                // Employee 0001 has eun22 10, so the first item's condition holds and 10 + 100
                // gives 110. Employee 0002 has 0, so that condition fails and the next item sets
                // 50.
                f.Execute("emp_id in (1,2,3)", c);
                Assert.Equal(110m, Field(c, "eun16", "0001"));   // eun22 > 0: eun22 + 100
                Assert.Equal(50m, Field(c, "eun16", "0002"));    // otherwise 50
                Assert.Equal(7m, Field(c, "eun16", "0003"));     // 离退休人员: not in the rule's etypes
            });
        }

        [Fact]
        public void FormulaWithoutAFieldIsRefused()
        {
            InTransaction(c =>
            {
                var f = new FormulaRule(RuleDataAccess.GetRuleDataByID(Formula, c)) { Name = "无项目" };
                // A bare item with no target field must make Execute throw the application's own
                // ApplicationException.
                f.Items.Add(new FormulaItem(f));
                Assert.Throws<Salary.SystemFramework.ApplicationException>(() => f.Execute("emp_id in (1)", c));
            });
        }

        [Fact]
        public void ParameterRuleLooksUpOrSumsTheVersionInForce()
        {
            InTransaction(c =>
            {
                var p = new ParamRule { Name = "岗位津贴标准", ParamID = 1 };
                // LoadParameter has already read the parameter's detail, which Divs and Vals below
                // are indexed against.
                p.SetParameter(LoadParameter(c));
                ((Salary.Common.Expression.Expression)p.Divs[0]).Exp = "etype_id";
                // The looked-up value is written into eun22 of each employee in the filter.
                p.Vals[0].Value = "eun22";
                p.Execute("emp_id in (1,3)", new DateTime(2026, 12, 1), c);
                Assert.Equal(300m, Field(c, "eun22", "0001"));
                Assert.Equal(120m, Field(c, "eun22", "0003"));

                // Adds a second row for division '1'. In Sum mode employee 0001 gets 300 + 5 =
                // 305, where a lookup takes one row.
                c.ExecuteNonQuery("insert into param_1_1 values ('1', 5)");
                p.CallType = ParamRule.ParamCallType.Sum;
                p.Execute("emp_id in (1)", new DateTime(2026, 12, 1), c);
                Assert.Equal(305m, Field(c, "eun22", "0001"));
            });
        }

        /// <summary>
        /// Reads parameter 1 and its detail rows, so the caller can use its divisions and values.
        /// </summary>
        static Parameter LoadParameter(Context c)
        {
            Parameter p = ParameterDataAccess.SearchByID(1, c);
            p.LoadDetail(c);
            return p;
        }

        [Fact]
        public void SavingAVersionFromTheWorkingDateClosesTheOldOne()
        {
            InTransaction(c =>
            {
                RuleData rule = RuleDataAccess.GetRuleDataByID(MonthEnd, c);
                var code = CodeRuleDataAccess.SearchFirstByRule(rule, c);
                // Starting the new version and its implementation on the working date makes Save
                // close the version already in force.
                code.Bgn_Date = TimeController.CurrentDate(c);
                code.Implement_Date = TimeController.CurrentDate(c);
                code.ClassName = "NewSYZZCodeRule";
                TimeController.Save(code, c);

                var versions = RuleVersion.Search(typeof(Salary.Rule.Code.CodeRule), "rule_id='" + MonthEnd + "'", c);
                // The old content before the start, the old content after it, and the new version.
                Assert.Equal(3, versions.Length);
                Assert.Equal(new DateTime(2026, 11, 30), versions[0].End_Date);     // the old content up to the new start
                Assert.Equal("MonthEnd", ((Salary.Rule.Code.CodeRule)versions[0]).ClassName);
                Assert.Equal(new DateTime(2026, 11, 30), versions[1].Disable_Date); // the old content after it, disabled from the new implementation
                Assert.Equal("NewSYZZCodeRule", ((Salary.Rule.Code.CodeRule)RuleVersion.SearchAt(typeof(Salary.Rule.Code.CodeRule), rule, new DateTime(2026, 12, 1), c)).ClassName);

                // A clone saved as a new version for one later year, carrying the old class name.
                var year = (Salary.Rule.Code.CodeRule)code.CloneAsNew(c);
                year.Bgn_Date = new DateTime(2027, 1, 1);
                year.End_Date = new DateTime(2027, 12, 31);
                year.ClassName = "MonthEnd";
                TimeController.Save(year, c);

                Assert.Equal("MonthEnd", ((Salary.Rule.Code.CodeRule)RuleVersion.SearchAt(typeof(Salary.Rule.Code.CodeRule), rule, new DateTime(2027, 6, 1), c)).ClassName);
                // After the inserted year the version saved first is in force again. ?. passes a
                // null to the assert if no version is found.
                Assert.Equal("NewSYZZCodeRule", ((Salary.Rule.Code.CodeRule)RuleVersion.SearchAt(typeof(Salary.Rule.Code.CodeRule), rule, new DateTime(2028, 1, 1), c))?.ClassName);
            });
        }
    }
}
