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
    /// <summary>The rules the feedback and exchange jobs rest on.</summary>
    public class FeedbackRuleTests
    {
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
            logon.Purview[5] = true;
            var p = new FeedbackPurview();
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
            string bag = Path.Combine(ApplicationConfiguration.ApplicationFilePath, "Temp", Guid.NewGuid() + ".exchange");
            Exchange e = Exchange.GetBlank(bag);
            e.AddEntity("上报格式", "工资上报", "工资上报");
            DTOComment c = e.GetComment();
            c.Version = "9.1";
            c.NeedVersions = new[] { "9.0" };
            e.SetComment(c);
            e.Generate(context);
            Assert.Empty(e.ErrorMessage);

            Exchange back = new Exchange(bag);
            Assert.Equal("工资上报", back.ExchangeEntites.Single().KeyValue);
            back.Accept(context);
            Assert.Contains("版本不符合", back.ErrorMessage.Single());
            Assert.NotEqual("9.1", context.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name='版本'"));
        }

        [Fact]
        public void ReceivedPeopleAreMatchedByNameAndIdCard()
        {
            var emp = new DataTable();
            foreach (var c in new[] { "emp_name", "efc05", "efc02", "dfc00" }) emp.Columns.Add(c);
            emp.Columns.Add("emp_id", typeof(int));
            emp.Rows.Add("张三", "110101800101123", "X1", "001", 101);   // the 15-digit form of 张三's card
            emp.Rows.Add("李四", "000", "X2", "001", 102);               // same name, other card: to be confirmed
            emp.Rows.Add("赵六", "888", "X3", "001", 103);               // nobody here: new
            var dept = new DataTable();
            dept.Columns.Add("dept_id", typeof(int)); dept.Columns.Add("dept_name"); dept.Columns.Add("dfc00");
            dept.Rows.Add(11, "别名", "001"); dept.Rows.Add(12, "人事处", "zz"); dept.Rows.Add(13, "新单位", "999");

            DataSet m = new EmployeeMatch().Match(NewContext(), emp, dept, null);

            Assert.Equal(1, (int)m.Tables["Emp"].Select("emp_id=101")[0]["emp_id_match"]);
            Assert.Equal(0, (int)m.Tables["Emp"].Select("emp_id=103")[0]["emp_id_match"]);
            Assert.Empty(m.Tables["Emp"].Select("emp_id=102"));
            Assert.Equal(2, (int)m.Tables["matchtmp"].Select("emp_id=102").Single()["emp_id_match"]);
            Assert.Equal(new[] { 1, 2, 0 }, m.Tables["Dept"].Rows.Cast<DataRow>().Select(r => (int)r["dept_id_match"]));
        }
    }
}
