/*
 * Drives the Ajax.NET query designer page over HTTP, posting to its handler URL the way the page's
 * generated client proxy would. Each designer method returns a JSON answer that is unwrapped to
 * the serialized query instance. The next call is always given the instance the previous call
 * returned. Queries are built step by step, then saved, checked in the database, loaded again and
 * run into the result page. Browsers come from the shared Site fixture, and Db reads stored rows
 * directly.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Salary.Tests
{
    /// <summary>The Ajax.NET query designer (JOBS section 12): opened from the menu, a query designed through its [AjaxMethod]s,
    /// saved through Salary.Query and run into the query result page.</summary>
    [Collection("Site")]
    public class AjaxNetTests
    {
        /// <summary>
        /// Supplied through the constructor; every browser the tests use is made from it.
        /// </summary>
        readonly Site site;
        public AjaxNetTests(Site site) { this.site = site; }

        /// <summary>
        /// Full type name of the designer page. It forms the handler path and the proxy names the
        /// page script declares.
        /// </summary>
        const string Page = "Salary.Web.AjaxNet.WebForm1";

        /// <summary>
        /// The seeded accounts use their user name as password, and the test fails at once if logon
        /// is refused.
        /// </summary>
        Browser LogOn(string user = "admin")
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn(user, user));
            return b;
        }

        /// <summary>Calls a designer method as its client proxy does; returns the value's JSON, fails on an error.</summary>
        static string Call(Browser b, string method, params string[] args)
        {
            // Arguments go as name/value pairs. The answer must end in the null error part. The
            // substring strips the 9-character {"value": prefix and the 14-character suffix, so a
            // 28-character answer carrying "abc" gives Substring(9, 5), the value with its quotes.
            var answer = b.PostTo("/csharpwrapper/" + Page + ",Salary.Web.ashx?_method=" + method, args);
            Assert.EndsWith(",\"error\":null}", answer);
            return answer.Substring("{\"value\":".Length, answer.Length - "{\"value\":".Length - ",\"error\":null}".Length);
        }

        /// <summary>The page's time scope (timeScope=new TimeScope(new DateTime(y,m,d…)…)) as its client sends it back: yyyyMMdd|yyyyMMdd|yyyyMMdd.</summary>
        static string Time(Browser b)
        {
            b.Get("/AjaxNet/default.aspx");
            // Only the first timeScope statement is searched, and it must hold exactly three
            // dates. Each date is rebuilt as a DateTime so single-digit months and days come out
            // zero-padded.
            var dates = Regex.Matches(Regex.Match(b.Html, @"timeScope=new TimeScope\(.*?\);").Value, @"new DateTime\((\d+),(\d+),(\d+)");
            Assert.Equal(3, dates.Count);
            var parts = new string[3];
            for (int i = 0; i < 3; i++)
                parts[i] = new DateTime(int.Parse(dates[i].Groups[1].Value), int.Parse(dates[i].Groups[2].Value), int.Parse(dates[i].Groups[3].Value)).ToString("yyyyMMdd");
            return string.Join("|", parts);
        }

        /// <summary>A query instance travels to and from the client as a LosFormatter string.</summary>
        static string Los(string json) => Regex.Match(json, "\"([^\"]+)\"").Groups[1].Value;

        [Fact]
        public void DesignerSavesAQueryAndRunsIt()
        {
            var b = LogOn();
            Assert.Contains("/AjaxNet/default.aspx", b.Html);
            var time = Time(b);
            Assert.Contains(Page + ".SaveQuery=function", b.Html);
            Assert.Contains("function Save()", b.Html);
            Assert.Contains("LoadQuery('" + Guid.Empty + "')", b.Html);

            // A random six-hex-digit suffix keeps the name unique across runs, so the lookups by
            // name find only this query.
            string name = "设计的查询" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // An empty queryId asks for a new query. Every later call takes the instance returned
            // just before and gives back the changed one.
            var qi = Los(Call(b, "GetQuery", "queryId", "", "time", time));
            qi = Los(Call(b, "SetQueryName", "qi", qi, "name", name));
            // Adds one item at position 0 showing the name expression; len and format are passed
            // as the literal strings -1 and null.
            qi = Los(Call(b, "SetQueryItem", "qi", qi, "action", "add", "index", "0", "text", "姓名", "exp", "emp_name", "len", "-1", "format", "null"));
            qi = Los(Call(b, "SetQueryOrderBy", "qi", qi, "exp", "emp_id"));
            var saved = Call(b, "SaveQuery", "qi", qi);
            // The saved answer carries the new query's GUID in quotes; the pattern takes the first
            // quoted run of 36 hex digits and dashes.
            var id = Regex.Match(saved, "\"([0-9a-f-]{36})\"").Groups[1].Value;
            Assert.Equal(name, Db.Scalar("select query_name from query where query_id='" + id + "'"));
            // QueryList returns option HTML inside a JSON string, so its quotes appear
            // backslash-escaped in the raw answer.
            Assert.Contains("value=\\\"" + id + "\\\">" + name, Call(b, "QueryList", "ctlId", "DDLQueryList", "style", ""));
            Assert.Equal("emp_name", Db.Scalar("select expression from query_item where instance_id in (select instance_id from query_instance where query_id='" + id + "')"));

            // the saved query loads again and runs into the result page
            qi = Los(Call(b, "GetQuery", "queryId", id, "time", time));
            Assert.Contains("姓名", Call(b, "DrawQueryItems", "qi", qi, "itemTemplate", "{0}={1};", "editTemplate", "", "editIndex", "-1"));
            // Runs with no unit, name or date filters and section 0; the returned result id is
            // what the result page reads.
            var result = Los(Call(b, "ExecuteQuery", "qi", qi, "deptid", "", "secid", "0", "ename", "", "fromdate", "", "todate", ""));
            b.Get("/Query/DefaultFormat.aspx?resultid=" + result);
            Assert.Contains("张三", b.Html);
            Assert.Contains("王五", b.Html);
        }

        [Fact]
        public void VersionSetAndSavedAndTheCommandLineRunsTheSavedQuery()
        {
            var b = LogOn();
            var time = Time(b);
            // 版本 shows VersionDiv with the version fields, 设置时间 runs SetVersion(), 生成命令 GetCommandLine()
            Assert.Matches("(?s)<div id=\"VersionDiv\"[^>]*>(?:(?!</div>).)*id=\"ImageButton1\"(?:(?!</div>).)*id=\"DropDownList2\"(?:(?!</div>).)*id=\"TxtEndDate\"", b.Html);
            Assert.Contains("\n return SetVersion()!=null;}\nfunction SetVersion(){return Q(", b.Html);   // Save stops where the version is refused
            Assert.Contains("$('TxtBgnDate').value=M(i[2]);$('TxtEndDate').value=M(i[3]);", b.Html);   // Show() fills the months GetQueryInfo gives
            // Captures the quoted URL prefix that GetCommandLine joins to queryId; appending a
            // saved id later gives the command-line address.
            var command = Regex.Match(b.Html, @"function GetCommandLine\(\)\{.*?'([^']*)'\+queryId").Groups[1].Value;

            var qi = Los(Call(b, "GetQuery", "queryId", "", "time", time));
            qi = Los(Call(b, "SetQueryItem", "qi", qi, "action", "add", "index", "0", "text", "姓名", "exp", "emp_name", "len", "-1", "format", "null"));
            // SetVersion() and Save's Named() pass the version fields: 指定, 202601 - 202612
            string Version(string q) => Los(Call(b, "SetQueryInfo", "qi", q, "cbProtect", "false", "DropDownList2", "3", "TxtBgnDate", "202601", "TxtEndDate", "202612",
                "DDLExtList", "", "selExtTableDirector", "all", "txtN", ""));
            qi = Version(qi);
            qi = Los(Call(b, "SetQueryName", "qi", qi, "name", "版本查询" + Guid.NewGuid().ToString("N").Substring(0, 6)));
            var id = Regex.Match(Call(b, "SaveQuery", "qi", Version(qi)), "\"([0-9a-f-]{36})\"").Groups[1].Value;
            // Mode 3 is stored with its begin and end months as dates on the first day of each
            // month.
            var row = Db.Rows("select time_mode,bgn_date,end_date from query where query_id='" + id + "'").Rows[0];
            Assert.Equal(3, Convert.ToInt32(row[0]));
            Assert.Equal(new DateTime(2026, 1, 1), row[1]);
            Assert.Equal(new DateTime(2026, 12, 1), row[2]);
            // The reloaded query reports the months as JavaScript Date literals, whose months
            // count from 0, so January shows as 0 and December as 11.
            Assert.Contains(",3,new Date(2026,0,1,0,0,0),new Date(2026,11,1,0,0,0),", Call(b, "GetQueryInfo", "qi", Los(Call(b, "GetQuery", "queryId", id, "time", time))));

            // Visiting the command-line address runs the saved query and ends on the result page.
            b.Get(command + id);
            Assert.EndsWith("/Query/DefaultFormat.aspx", b.Location.AbsolutePath);
            Assert.Contains("张三", b.Html);
        }

        [Fact]
        public void FieldSelectAndExpressionEditorGetTheirFieldsAndTranslationFromTheDemoMethods()
        {
            var b = LogOn();
            var time = Time(b);
            Assert.Contains("Salary.Web.AjaxNet.DemoMethods.GetCommonFields=function", b.Html);
            // Assert.Single checks that the person-type option appears exactly once within the
            // editor's code-table select.
            Assert.Single(Regex.Matches(Regex.Match(b.Html, "(?s)<select[^>]*DdlEnums.*?</select>").Value, "<option value=\"etype\">人员类型</option>"));   // the editor's code tables, each once
            var qi = Los(Call(b, "GetQuery", "queryId", "", "time", time));
            // The new query's extended-field string is handed to each DemoMethods call below.
            var ext = Los(Call(b, "GetExtField", "qi", qi));
            // Unlike Call, this posts to the DemoMethods class handler and returns the raw JSON,
            // since only substrings are checked.
            string Demo(string method, params string[] args)
            {
                var answer = b.PostTo("/csharpwrapper/Salary.Web.AjaxNet.DemoMethods,Salary.Web.ashx?_method=" + method, args);
                Assert.EndsWith(",\"error\":null}", answer);
                return answer;
            }
            var fields = Demo("GetCommonFields", "etypes", "+1", "time", time, "fixFieldsInclude", "true", "dataType", "", "table", "", "sortBy", "name", "str_extField", ext);
            Assert.Contains("人员编号", fields);
            Assert.Contains("emp_name", fields);
            // With fixFieldsInclude false, the fixed fields such as the name column drop out of
            // the list.
            Assert.DoesNotContain("emp_name", Demo("GetCommonFields", "etypes", "+1", "time", time, "fixFieldsInclude", "false", "dataType", "", "table", "", "sortBy", "name", "str_extField", ext));
            // Translate renders a condition on a field code in words, using the field's label.
            Assert.Contains("人员编号 等于 '1'", Demo("Translate", "exp", "efc02 = '1'", "etype", "+1", "time", time, "str_extField", ext));
            Assert.Contains("在职人员", Demo("EtypeSelectionDesc", "etypes", "+1"));
        }

        [Fact]
        public void AProtectedQueryIsSavedOnlyByItsManager()
        {
            var admin = LogOn();
            var time = Time(admin);
            var qi = Los(Call(admin, "GetQuery", "queryId", "", "time", time));
            qi = Los(Call(admin, "SetQueryName", "qi", qi, "name", "受保护的查询" + Guid.NewGuid().ToString("N").Substring(0, 6)));
            // Protection is set both by ProtectQuery and by SetQueryInfo with cbProtect true
            // before saving; the saving user is stored as manager.
            qi = Los(Call(admin, "ProtectQuery", "qi", qi, "protect", "true"));
            qi = Los(Call(admin, "SetQueryInfo", "qi", qi, "cbProtect", "true", "DropDownList2", "1", "TxtBgnDate", "", "TxtEndDate", "",
                "DDLExtList", "", "selExtTableDirector", "all", "txtN", ""));
            var id = Regex.Match(Call(admin, "SaveQuery", "qi", qi), "\"([0-9a-f-]{36})\"").Groups[1].Value;
            Assert.Equal("admin", Db.Scalar("select manager from query where query_id='" + id + "'"));

            var clerk = LogOn("clerk");
            var other = Los(Call(clerk, "GetQuery", "queryId", id, "time", time));
            // Posted directly rather than through Call, which would fail on the expected error;
            // the refusal text is looked for anywhere in the answer.
            var answer = clerk.PostTo("/csharpwrapper/" + Page + ",Salary.Web.ashx?_method=SaveQuery", "qi", other);
            Assert.Contains("本查询受保护", answer);
        }
    }
}
