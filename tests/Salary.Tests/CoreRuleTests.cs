/*
 * Checks the library's core rules with xUnit asserts on fixed values. The areas covered are date
 * parsing and shifting, splitting and intersecting time scopes, the table and type a field name
 * maps to, etype selections turned into SQL conditions, expression translation, and the objects a
 * runtime range selects. The helpers D and Scopes keep expected results short: a scope list is
 * compared as one string of "yyyyMMdd-yyyyMMdd" pairs. The etype and runtime tests read the seeded
 * database through a SystemContext built with null. Their expected ids hold only while the seed
 * rows are as described at the etype test.
 */
using System;
using System.Linq;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataAccess;
using Xunit;
using Expression = Salary.Common.Expression.Expression;
using FieldTable = Salary.Common.Field.DataTable;

namespace Salary.Tests
{
    /// <summary>The rules of part 001 that every job rests on: dates, time scopes, field names, etype selections, expressions, runtime selections.</summary>
    public class CoreRuleTests
    {
        static DateTime D(int y, int m, int d) { return new DateTime(y, m, d); }

        /// <summary>
        /// Each scope becomes "from-to" in yyyyMMdd form, and scopes are joined with single spaces.
        /// For example, a December 2026 month scope renders as "20261201-20261231".
        /// </summary>
        static string Scopes(TimeScope[] scopes)
        {
            return string.Join(" ", scopes.Select(s => s.FromDate.ToString("yyyyMMdd") + "-" + s.ToDate.ToString("yyyyMMdd")));
        }

        [Fact]
        public void Dates_are_parsed_formatted_and_shifted()
        {
            Assert.Equal(D(2026, 12, 31), DateFormat.Format("20261231", "yyyyMMdd"));
            // An impossible month gives the ErrorDate sentinel rather than an exception, so
            // callers must compare against ErrorDate().
            Assert.Equal(DateFormat.ErrorDate(), DateFormat.Format("2026-13-01", "yyyy-MM-dd"));
            // An empty input takes the same sentinel path as a malformed one.
            Assert.Equal(DateFormat.ErrorDate(), DateFormat.Format("", "yyyyMMdd"));
            Assert.Equal("202612", DateFormat.Format(D(2026, 12, 5), "yyyyMM"));
            // Adding a month to January 31 clamps to the last day of February, which is the 28th
            // because 2026 is not a leap year.
            Assert.Equal(D(2026, 2, 28), PowerTools.DateAdd("m", 1, D(2026, 1, 31)));
            // Going back a year from February 29, 2024 lands on February 28, 2023, since 2023 has
            // no 29th.
            Assert.Equal(D(2023, 2, 28), PowerTools.DateAdd("y", -1, D(2024, 2, 29)));
            Assert.Equal(D(2027, 1, 1), PowerTools.DateAdd("d", 1, D(2026, 12, 31)));
            // 2024 is a leap year, so the month end is the 29th.
            Assert.Equal(D(2024, 2, 29), PowerTools.LastDayOfMonth(D(2024, 2, 10)));
        }

        [Fact]
        public void TimeScope_splits_into_months_seasons_half_years_and_years()
        {
            // Every scope in this test is built with the same third argument. Scopes with
            // different third arguments do not intersect, as shown in the next test.
            var vp = D(2026, 12, 1);
            // The default split is by month, and partial months at either end widen to whole
            // months. November 15 to February 10 therefore yields four full months across the year
            // boundary.
            Assert.Equal("20261101-20261130 20261201-20261231 20270101-20270131 20270201-20270228",
                Scopes(new TimeScope(D(2026, 11, 15), D(2027, 2, 10), vp).Split()));
            // Season splits align to calendar quarters. February 1 to August 31 touches Q1, Q2 and
            // Q3, so those three full quarters come back.
            Assert.Equal("20260101-20260331 20260401-20260630 20260701-20260930",
                Scopes(new TimeScope(D(2026, 2, 1), D(2026, 8, 31), vp).Split(TimeScope.TimeUnit.Season)));
            // A season split that crosses the year end gives Q4 2026 and Q1 2027.
            Assert.Equal("20261001-20261231 20270101-20270331",
                Scopes(new TimeScope(D(2026, 11, 1), D(2027, 1, 31), vp).Split(TimeScope.TimeUnit.Season)));
            // Half-year splits align to January–June and July–December. March 2026 to June 2027
            // covers three half-years.
            Assert.Equal("20260101-20260630 20260701-20261231 20270101-20270630",
                Scopes(new TimeScope(D(2026, 3, 1), D(2027, 6, 30), vp).Split(TimeScope.TimeUnit.HalfYear)));
            // Year splits widen to whole calendar years: May 2025 to February 2026 gives 2025 and
            // 2026.
            Assert.Equal("20250101-20251231 20260101-20261231",
                Scopes(new TimeScope(D(2025, 5, 1), D(2026, 2, 28), vp).Split(TimeScope.TimeUnit.Year)));
        }

        [Fact]
        public void TimeScope_relations_intersection_and_table_predicates()
        {
            var vp = D(2026, 12, 1);
            // The date-plus-relation constructor picks a period relative to the date. With
            // ultiSeason, May 10 (in Q2) yields the previous quarter, January–March.
            var season = new TimeScope(D(2026, 5, 10), (int)TimeScope.TimeRelationEnum.ultiSeason, vp);
            Assert.Equal("20260101-20260331", Scopes(new[] { season }));
            // With ultiHalfYear, May 10 (first half of 2026) yields the previous half-year,
            // July–December 2025.
            var half = new TimeScope(D(2026, 5, 10), (int)TimeScope.TimeRelationEnum.ultiHalfYear, vp);
            Assert.Equal("20250701-20251231", Scopes(new[] { half }));

            var year = new TimeScope(D(2026, 1, 1), D(2026, 12, 31), vp);
            // And intersects scopes in a chain. The year 2026 intersected with
            // 2025-01-01..2026-06-30 gives January–June 2026. Intersecting that with
            // 2026-03-01..2027-01-01 gives March–June.
            Assert.Equal("20260301-20260630", Scopes(new[] { year.And(new TimeScope(D(2025, 1, 1), D(2026, 6, 30), vp)).And(new TimeScope(D(2026, 3, 1), D(2027, 1, 1), vp)) }));
            // The dates are identical but the third argument differs, and And returns null instead
            // of a scope.
            Assert.Null(year.And(new TimeScope(D(2026, 1, 1), D(2026, 12, 31), D(2026, 11, 1))));

            var context = new SystemContext(null);
            var month = new TimeScope(D(2026, 12, 1), D(2026, 12, 31), vp);
            // For EmployeeUnFix and a one-month scope, the predicate matches the period exactly
            // with equality on both bounds.
            Assert.Equal("EmployeeUnFix.bgn_date='2026-12-01 00:00:00' and EmployeeUnFix.end_date='2026-12-31 00:00:00'", month.TableTimeString("EmployeeUnFix", context));
            // For EmployeeFix the predicate is an overlap test: the row starts before the scope
            // ends and ends after it starts.
            Assert.Equal("EmployeeFix.bgn_date<='2026-12-31 00:00:00' and EmployeeFix.end_date>='2026-12-01 00:00:00'", month.TableTimeString("EmployeeFix", context));
            // A year-long scope on EmployeeUnFix falls back to the overlap form, since no single
            // month row can equal it.
            Assert.Equal("EmployeeUnFix.bgn_date<='2026-12-31 00:00:00' and EmployeeUnFix.end_date>='2026-01-01 00:00:00'", year.TableTimeString("EmployeeUnFix", context));
        }

        [Fact]
        public void TimeScope_of_the_previous_month_and_a_month_cut_short()
        {
            var vp = D(2026, 12, 1);
            // ultiMonth from December 10 gives the whole previous month, November.
            Assert.Equal("20261101-20261130", Scopes(new[] { new TimeScope(D(2026, 12, 10), (int)TimeScope.TimeRelationEnum.ultiMonth, vp) }));
            var month = new TimeScope(D(2026, 12, 1), D(2026, 12, 31), vp);
            // Intersecting a month with a shorter span inside it keeps the shorter span.
            Assert.Equal("20261201-20261215", Scopes(new[] { month.And(new TimeScope(D(2026, 12, 1), D(2026, 12, 15), vp)) }));
        }

        [Fact]
        public void DataField_name_decides_its_table_and_type()
        {
            // In these cases the field name's letters fix its table and type: efc is EmployeeFix
            // string, eud is EmployeeUnFix date, dfc is DepartmentFix string, sfn is Section int.
            // A two-digit suffix is a built-in field.
            var f = new DataField("efc02", "");
            Assert.True(f.Table == FieldTable.EmployeeFix && f.DataType == SupportedType.String && !f.IsExt);
            f = new DataField("eud03", "");
            Assert.True(f.Table == FieldTable.EmployeeUnFix && f.DataType == SupportedType.DateTime);
            f = new DataField("dfc00", "");
            Assert.True(f.Table == FieldTable.DepartmentFix && f.DataType == SupportedType.String);
            f = new DataField("sfn01", "");
            Assert.True(f.Table == FieldTable.Section && f.DataType == SupportedType.Int);
            // A three-digit suffix, or a name outside the pattern altogether, makes the field an
            // extension field.
            Assert.True(new DataField("efc123", "").IsExt);
            Assert.True(new DataField("学历", "").IsExt);
            f = new DataField("dept_id", "");
            // dept_id is a fixed field that belongs to both the employee and the department
            // tables.
            Assert.True(f.IsFix && f.IsFieldOf(FieldTable.EmployeeFix) && f.IsFieldOf(FieldTable.DepartmentFix));
        }

        [Fact]
        public void EtypeSelection_gives_the_etype_condition()
        {
            // seed tree: 0 全部人员 with children 1 在职人员, 2 离退休人员, 3 离职人员, 4 聘用人员
            Assert.Equal("1=1", new EtypeSelection("*0").ToConditionString());
            Assert.Equal("etype_id in (1)", new EtypeSelection("+1").ToConditionString());
            // "*0,-2" is the root's tree minus node 2. The next line shows the order of terms does
            // not change the result.
            Assert.Equal("etype_id in (0,1,3,4)", new EtypeSelection("*0,-2").ToConditionString());
            Assert.Equal("etype_id in (0,1,3,4)", new EtypeSelection("-2,*0").ToConditionString());
            // "/1" removes node 1 from the tree, giving the same list form as "-".
            Assert.Equal("etype_id in (0,2,3,4)", new EtypeSelection("*0,/1").ToConditionString());
            // GetES writes each selected node back as a "+id" term, so a tree-minus-one selection
            // becomes explicit single nodes.
            Assert.Equal("+0,+2,+3,+4", new EtypeSelection("*0,-1").AllEtypes.GetES().ToString());
        }

        [Fact]
        public void Expression_translates_to_sql()
        {
            var context = new SystemContext(null);
            // &date; marks a date literal, which becomes a quoted full timestamp. &apos; and
            // &nbsp; become a quote and a space inside the string literal.
            Assert.Equal("bgn_date >= '2026-12-01 00:00:00' and emp_name = '张 三'",
                new Expression("bgn_date >= &date;2026-12-01 and emp_name = &apos;张&nbsp;三&apos;").ToSql(context));
            // An enum between &enumbegin; and &enumend; is replaced by the value after its colon,
            // quoted when it is a string code.
            Assert.Equal("etype_id = 1 and efc05 = 'A01'", new Expression("etype_id = &enumbegin;etype:1&enumend; and efc05 = &enumbegin;3:A01&enumend;").ToSql(context));
            // Function:Name calls become lower-case SQL functions, and the spaces around
            // parentheses and commas are dropped.
            Assert.Equal("year(bgn_date) = 2026 and round(efa01,2) > 0",
                new Expression("Function:Year ( bgn_date ) = 2026 and Function:Round ( efa01 , 2 ) > 0").ToSql(context));

            // This adds a row to the static PreCondition table, which later tests in the same
            // process will see.
            Expression.PreCondition.Condition.Rows.Add("在职", "etype_id = 1");
            // A named precondition expands to its condition in parentheses. Splitting and
            // rejoining on spaces makes the compare ignore extra whitespace the expansion leaves.
            Assert.Equal("( etype_id = 1 ) and dept_id = 1", string.Join(" ",
                new Expression("PreCondition:在职 and dept_id = 1").ToSql(context).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
            // An unknown precondition name throws the framework's ApplicationException rather than
            // producing SQL.
            Assert.Throws<Salary.SystemFramework.ApplicationException>(() => new Expression("PreCondition:没有 and 1 = 1").ToSql(context));
        }

        [Fact]
        public void Expression_is_shown_with_its_multi_word_keywords()
        {
            var translater = new Salary.Common.Expression.Translater(new SystemContext(null));
            // Field codes are shown by their titles, and "is not null" and "is null" become
            // multi-word keywords translated as whole phrases.
            Assert.Equal("人员编号 不为空 并且 人员编号 为空", translater.Translate("efc02 is not null and efc02 is null"));
        }

        [Fact]
        public void RuntimeInfo_selects_the_objects_of_its_range()
        {
            var context = new SystemContext(null);
            var info = new RuntimeInfo(context);
            // A fresh RuntimeInfo selects nothing extra, so its clause is empty.
            Assert.Equal("", info.Clause(context));
            info.DeptID = 1;
            // QuickIDs returns one id array per object, and the first element is the object's id.
            // Unit 1 holds employees 1 and 2 in the seed.
            Assert.Equal(new[] { 1, 2 }, info.QuickIDs(FieldTable.EmployeeFix, context).Select(ids => ids[0]));
            info.DeptID = 0;
            // With the unit cleared, the etype selection +2 alone picks employee 3.
            info.EC = new EtypeSelection("+2").AllEtypes;
            Assert.Equal(new[] { 3 }, info.QuickIDs(FieldTable.EmployeeFix, context).Select(ids => ids[0]));
            // The same range asked for the Etype table gives the etype itself.
            Assert.Equal(new[] { 2 }, info.QuickIDs(FieldTable.Etype, context).Select(ids => ids[0]));
            info.EC = new EtypeCollection();
            // Selecting by employee id gives that employee's department, 2.
            info.EmpIDs = new[] { 3 };
            Assert.Equal(new[] { 2 }, info.QuickIDs(FieldTable.DepartmentFix, context).Select(ids => ids[0]));
            info.EmpIDs = new[] { 2, 3 };
            // The additional condition narrows employees 2 and 3 to the one named 王五.
            info.AddtionalCondition = new Expression("emp_name = &apos;王五&apos;");
            Assert.Equal(new[] { 3 }, info.QuickIDs(FieldTable.EmployeeFix, context).Select(ids => ids[0]));

            // Clone copies Time, so moving the copy's start date leaves the original's unchanged.
            var copy = info.Clone();
            copy.Time.FromDate = copy.Time.FromDate.AddMonths(-1);
            Assert.NotEqual(copy.Time.FromDate, info.Time.FromDate);
        }
    }
}
