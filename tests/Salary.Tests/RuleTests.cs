using System;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Salary.Tests
{
    /// <summary>The rule jobs (JOBS.md section 6) as a user does them, on the seeded rules.</summary>
    [Collection("Site")]
    public class RuleTests
    {
        readonly Site site;
        public RuleTests(Site site) { this.site = site; }

        const string Formula = "00000000-0000-0000-0000-000000000402", Line = "00000000-0000-0000-0000-000000000403",
            CustomerCode = "00000000-0000-0000-0000-000000000404", Param = "00000000-0000-0000-0000-000000000405";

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
            Assert.Contains("/Rule/RuleManagerForm.aspx", b.Get("/default.aspx"));
            b.Get("/Rule/RuleManagerForm.aspx");
            Assert.Contains("月末结转", b.Html);
            Assert.Contains("岗位津贴基数", b.Html);
            b.PostBack("LbtSearch", "", "txtSearch", "参数表", "DdlRuleType", "-1");
            Assert.Contains("岗位津贴基数", b.Html);
            Assert.DoesNotContain("结转到下月", b.Html);
        }

        [Fact]
        public void ExecutingTheQueueRunsItsFormulaForTheRuleEtypes()
        {
            Db.Scalar("update employeeunfix set eun16=7, eun22=0");
            var b = LoggedOn();
            b.Get("/Common/RuleExecuteForm.aspx?RuleID=" + Line);
            string task = Regex.Match(b.Html, "backgroundTaskId='([^']*)'").Groups[1].Value;
            Assert.NotEqual("", task);
            for (int i = 0; i < 30 && Convert.ToDecimal(Db.Scalar("select eun16 from employeeunfix where emp_id=2")) != 50m; i++) Thread.Sleep(500);
            Assert.Equal(50m, Convert.ToDecimal(Db.Scalar("select eun16 from employeeunfix where emp_id=2")));
            Assert.Equal(7m, Convert.ToDecimal(Db.Scalar("select eun16 from employeeunfix where emp_id=3")));  // 离退休人员
            b.PostBack("", task);
            Assert.DoesNotContain("Exception", b.Html);
        }

        [Fact]
        public void CodeRuleFormSavesANewVersionFromTheWorkingDate()
        {
            var b = LoggedOn();
            b.Get("/Rule/Code/CodeRuleForm.aspx?ruleid=" + CustomerCode);
            Assert.Contains("NewSYZZCodeRule", b.Html);
            b.Post("__EVENTTARGET", "BtnSave", "TxtClass", "SYZZCodeRule", "TimeModule1$LblBgnDate", "20261201", "TimeModule1$LblImplementDate", "20261201");
            Assert.Equal("SYZZCodeRule", Regex.Match((string)Db.Scalar($"select detail from RuleVersion where rule_id='{CustomerCode}' and bgn_date='2026-12-01' and disable_date='9999-12-31'"), "class=\"([^\"]*)\"").Groups[1].Value);
        }

        [Fact]
        public void FormulaLineAndDescriptionShowTheirRules()
        {
            var b = LoggedOn();
            Assert.Contains("有基数时加100", b.Get("/Rule/Formula/FormulaRuleForm.aspx?ruleid=" + Formula));
            Assert.Contains("岗位津贴", b.Get("/Rule/Line/LineRuleForm.aspx?ruleid=" + Line));
            Assert.Contains("赋值项目 eun16", b.Get("/Rule/RuleDescripForm.aspx?RuleID=" + Line));
        }

        [Fact]
        public void ComplexAndExtPropertyEditorsStartANewRule()
        {
            var b = LoggedOn();
            Assert.Contains("新增计算方法", b.Get("/Rule/Complex/ComplexRuleForm.aspx"));
            b.Get("/Rule/ExtProperty/ExtPropertyRuleForm.aspx");
            Assert.Contains("新增计算方法", b.Html);
            Assert.Contains("学历", b.Html);   // the extension tables to read from
        }

        [Fact]
        public void ParameterPagesShowTheTableItsDataAndItsRule()
        {
            var b = LoggedOn();
            Assert.Contains("岗位津贴标准", b.Get("/Rule/Param/ParamListForm.aspx"));
            Assert.Contains("标准", b.Get("/Rule/Param/ParamDefine.aspx?param_id=1"));
            Assert.Contains("300", b.Get("/Rule/Param/ParamData.aspx?param_id=1"));
            Assert.Contains("eun22", b.Get("/Rule/Param/ParamRuleForm.aspx?ruleid=" + Param));
            Assert.Contains("在职人员", b.Get("/Rule/Param/ParamDiv.aspx?div_id=1"));
        }

        [Fact]
        public void ParameterDefinitionWithoutANameIsRefused()
        {
            var b = LoggedOn();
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
            string row = Regex.Match(b.Html, @"name=""(DgKeywords\$ctl\d+)\$TxtKey""").Groups[1].Value;
            b.Post("__EVENTTARGET", row + "$LbtUpdate", row + "$TxtKey", "奖金", row + "$TxtMessage", "年终奖");
            Assert.Equal("年终奖", Db.Scalar("select message from Keyword where keyword='奖金'"));
        }

        [Fact]
        public void TMakerPageOffersTheBuild()
        {
            var b = LoggedOn();
            Assert.Contains("开始建造T表", b.Get("/Special/TFGZ/TMakerForm.aspx"));
        }

        [Fact]
        public void FileManagerListsThePolicyFiles()
        {
            var b = LoggedOn();
            Assert.Contains("工资调整通知", b.Get("/Rule/FileManagerForm.aspx"));
        }
    }
}
