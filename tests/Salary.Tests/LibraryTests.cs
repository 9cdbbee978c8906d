/*
 * Calls library classes directly, outside any page request: a page base class that keeps view
 * state in files, an employee-id finder that matches uploaded rows to employees, and the menu
 * business class. The view-state test runs in a separate AppDomain through PageRunner, a
 * MarshalByRefObject, so its results come back as a plain object array, and the domain is unloaded
 * in finally. Employees and Upload build small in-memory tables for the finder.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using Xunit;

namespace Salary.Tests
{
    /// <summary>Library classes that no page reaches (JOBS section 13), each called for what it does.</summary>
    public class LibraryTests
    {
        /// <summary>A page of the program's base class, its state methods opened for the test.</summary>
        class StatePage : Salary.Common.Web.ViewStateToFilePage
        {
            /// <summary>
            /// FilePath, SavePageStateToPersistenceMedium and LoadPageStateFromPersistenceMedium
            /// are protected members of the base page, so these wrappers let the runner call them.
            /// </summary>
            public string Folder => FilePath;
            public void Save(object state) => SavePageStateToPersistenceMedium(state);
            public object Load() => LoadPageStateFromPersistenceMedium();
        }

        /// <summary>Runs the page in a domain of its own: under Mono a page turns the domain's configuration into the web one,
        /// which would hide the tests' connection string.</summary>
        public class PageRunner : MarshalByRefObject
        {
            /// <summary>Saves the state, then reads it back in the next request that posts the file's name; returns the folder, file and state read, and the application file path the domain sees.</summary>
            public object[] RoundTrip(string first, int second)
            {
                // The files present before saving are recorded, so the one new file after Save is
                // the state file; Single throws if none or more than one appeared.
                var page = new StatePage();
                Directory.CreateDirectory(page.Folder);
                var before = Directory.GetFiles(page.Folder);
                page.Save(new Pair(first, second));
                var file = Directory.GetFiles(page.Folder).Except(before).Single();

                var next = new StatePage();
                // The second page needs a request whose form carries __VIEWSTATEFILE with the file
                // name, and HttpRequest has no public setter for its form, so the private field,
                // under either of two names, is replaced by reflection.
                var request = new HttpRequest("x.aspx", "http://localhost/x.aspx", "");
                var field = typeof(HttpRequest).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .First(f => f.Name.Equals("form", StringComparison.OrdinalIgnoreCase) || f.Name == "_form");
                // With nonPublic true, Activator can create the field's declared type even when
                // its constructor is not public.
                var form = (NameValueCollection)Activator.CreateInstance(field.FieldType, true);
                form.Add("__VIEWSTATEFILE", Path.GetFileName(file));
                field.SetValue(request, form);
                var context = new HttpContext(request, new HttpResponse(new StringWriter()));
                // The method that attaches a context to a Page is looked up under either private
                // name; the first one that exists is invoked and the loop stops.
                foreach (var m in new[] { "SetContext", "SetIntrinsics" })
                {
                    var set = typeof(Page).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(HttpContext) }, null);
                    if (set != null) { set.Invoke(next, new object[] { context }); break; }
                }
                var state = (Pair)next.Load();
                // The state file is deleted so that repeated runs leave nothing behind in the
                // folder.
                File.Delete(file);
                return new object[] { page.Folder, file, state.First, state.Second, Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath };
            }
        }

        [Fact]
        public void PageStateIsKeptInAFileAndReadBackByItsName()
        {
            // The new domain reuses this domain's setup information, so it loads the same
            // assemblies and test configuration.
            var domain = AppDomain.CreateDomain("page", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var runner = (PageRunner)domain.CreateInstanceAndUnwrap(typeof(PageRunner).Assembly.FullName, typeof(PageRunner).FullName);
                var r = runner.RoundTrip("工资", 42);
                // The state folder must lie under the application file path that the domain sees,
                // and the file inside that folder.
                Assert.StartsWith((string)r[4], (string)r[0]);
                Assert.StartsWith((string)r[0], (string)r[1]);
                Assert.Equal("工资", r[2]);
                Assert.Equal(42, r[3]);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static DataTable Employees()
        {
            var v = new DataTable();
            v.Columns.Add("emp_code"); v.Columns.Add("emp_name");
            v.Columns.Add("etype_id", typeof(int)); v.Columns.Add("dept_id", typeof(int)); v.Columns.Add("emp_id", typeof(int));
            // Code 002 appears twice with the same name but different dept_id and emp_id, so a
            // lookup by code and name finds two employees.
            v.Rows.Add("001", "张三", 1, 1, 1);
            v.Rows.Add("002", "李四", 2, 1, 2);
            v.Rows.Add("002", "李四", 2, 2, 3);
            return v;
        }

        /// <summary>Rows as read from a file (unchanged).</summary>
        static DataTable Upload(params string[] codeNames)
        {
            var t = new DataTable("EFA");
            t.Columns.Add("EFA00"); t.Columns.Add("EFA01");
            t.Columns.Add("etype_id", typeof(int)); t.Columns.Add("dept_id", typeof(int)); t.Columns.Add("emp_id", typeof(int));
            for (int i = 0; i < codeNames.Length; i += 2) t.Rows.Add(codeNames[i], codeNames[i + 1]);
            t.AcceptChanges();
            return t;
        }

        [Fact]
        public void EmpIdFinderFillsTheIdsDropsUnknownRowsAndRefusesAnAmbiguousOne()
        {
            // The filter is a format string; its {0} and {1} are filled from each uploaded row's
            // code and name to look up the employee.
            var finder = new Salary.Web.Special.TFGZ.EMPIDFinder(Employees(), "emp_code='{0}' and emp_name='{1}'");
            var table = Upload("001", "张三", "009", "无此人");
            // The row for 001 takes emp_id 1 and etype_id 1 from the employee table, the unknown
            // 009 row is removed, and SetEmps still returns true; the ambiguous 002 makes it
            // return false.
            Assert.True(finder.SetEmps(table));
            Assert.Single(table.Rows);
            Assert.Equal(1, table.Rows[0]["emp_id"]);
            Assert.Equal(1, table.Rows[0]["etype_id"]);

            Assert.False(finder.SetEmps(Upload("002", "李四")));
        }

        [Fact]
        public void MenuBusinessListsTheMenuTreeByParentAndOrder()
        {
            DataView menus = new Fetch.Framework.BasicBusiness.MenuBusiness().GetMenus();
            // GetMenus returns every Menu row, ordered so that parent_id never decreases from one
            // row to the next.
            Assert.Equal(Convert.ToInt32(Db.Scalar("select count(*) from Menu")), menus.Count);
            var designer = menus.Cast<DataRowView>().Single(r => (string)r["url"] == "/AjaxNet/default.aspx");
            Assert.Equal(5, Convert.ToInt32(designer["parent_id"]));
            for (int i = 1; i < menus.Count; i++)
                Assert.True(Convert.ToInt32(menus[i - 1]["parent_id"]) <= Convert.ToInt32(menus[i]["parent_id"]));
            Assert.Equal(0, Fetch.Framework.BasicBusiness.MenuBusiness.getMenusByUser("admin").Count);
        }
    }
}
