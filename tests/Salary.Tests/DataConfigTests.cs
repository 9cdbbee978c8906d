/*
 * End-to-end tests that log on to a running site, drive its Web Forms pages by posting form fields
 * and postback targets, and check the effects in the database through Db. The helper methods pull
 * postback targets and form-field names out of the rendered HTML, so the tests need not spell out
 * the full container prefixes. All tests share the Site fixture through the Site collection. Tests
 * that create data remove it again, either through the page or with direct SQL.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Salary.Tests
{
    /// <summary>Data configuration, code tables, memo and error log (JOBS section 4): each page from the menu after logon.</summary>
    [Collection("Site")]
    public class DataConfigTests
    {
        readonly Site site;
        public DataConfigTests(Site site) { this.site = site; }

        /// <summary>
        /// Each call opens a fresh browser session and fails the test at once if the logon is
        /// rejected.
        /// </summary>
        Browser LogOn()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            return b;
        }

        /// <summary>The postback target of the link whose id ends with <paramref name="id"/>.</summary>
        static string Target(Browser b, string id)
        {
            // The HTML encodes the quotes around the target as &#39;. The optional group captures
            // a $-separated container prefix, so both ctl00$Main$BtnSave and a bare BtnSave match,
            // and the full name is returned.
            var m = Regex.Match(b.Html, @"__doPostBack\(&#39;((?:[^&]*\$)?" + Regex.Escape(id) + ")&#39;");
            Assert.True(m.Success, "no button " + id);
            return m.Groups[1].Value;
        }

        /// <summary>The postback target of the link <paramref name="id"/> in the grid row showing <paramref name="text"/>.</summary>
        static string RowTarget(Browser b, string text, string id) =>
            Regex.Match(Regex.Match(b.Html, "<tr[^>]*>(?:(?!</tr>).)*" + text + ".*?</tr>", RegexOptions.Singleline).Value,
                @"__doPostBack\(&#39;([^&]*" + id + ")&#39;").Groups[1].Value;

        /// <summary>
        /// Matches a field name by its last $ segment or exactly; First throws when the page has no
        /// such field.
        /// </summary>
        static string Field(Browser b, string id) => b.Fields().Keys.First(k => k.EndsWith("$" + id) || k == id);

        /// <summary>
        /// Converts the scalar result of a count(*) query to int.
        /// </summary>
        static int Count(string sql) => Convert.ToInt32(Db.Scalar(sql));

        [Fact]
        public void MenuReachesTheDataConfigurationPages()
        {
            var b = LogOn();
            foreach (var page in new[] { "/DataConfig/EtypeManagerForm.aspx", "/DataConfig/FieldManagerForm.aspx", "/DataConfig/ExtTableListForm.aspx",
                "/_Enum/EnumListForm.aspx", "/Memo/MemoManager.aspx", "/Common/ErrorMessage/ErrorMessageForm.aspx" })
                Assert.Contains(page, b.Html);
        }

        [Fact]
        public void EtypeIsAddedUnderItsParentWithTheParentsFieldsRenamedStoppedAndOpensItsFields()
        {
            var b = LogOn();
            b.Get("/DataConfig/EtypeManagerForm.aspx");
            // The tree's name is taken from its hidden _Command field, whose full name carries the
            // container prefix.
            string tree = b.Fields().Keys.First(k => k.EndsWith("TvEtype_Command")).Replace("_Command", "");
            b.Post(tree + "_Command", "Add", tree + "_Select1", "1");   // 增加子类型: the tree draws the name box
            b.Post(tree + "_Command", "AddOk", "TxtEtypeName", "临时工");
            int id = Convert.ToInt32(Db.Scalar("select etype_id from etypes where etype_name='临时工' and etype_parent=1"));
            // The new type starts with as many field configuration rows as its parent, type 1.
            Assert.Equal(Count("select count(*) from FldConfig where etype=1"), Count("select count(*) from FldConfig where etype=" + id));
            Assert.Contains(id + ".临时工", b.Get("/DataConfig/EtypeManagerForm.aspx"));

            b.Post(tree + "_Command", "Rename", tree + "_Select1", id.ToString());
            b.Post(tree + "_Command", "RenameOk", "TxtEtypeName", "临时聘用");
            b.Post(tree + "_Command", "Stop", tree + "_Select1", id.ToString());
            Assert.Equal("y", Db.Scalar("select stoped from etypes where etype_id=" + id));
            // A rename posted while the type is stopped; the assertion below shows that the
            // earlier name is kept.
            b.Post(tree + "_Command", "RenameOk", tree + "_Select1", id.ToString(), "TxtEtypeName", "停用后改名");   // a stopped type keeps its name
            b.Post(tree + "_Command", "Add", tree + "_Select1", id.ToString());   // 增加子类型 on a stopped type adds nothing
            Assert.Contains(id + ".临时聘用", b.Get("/DataConfig/EtypeManagerForm.aspx"));   // and leaves the type in the tree
            // Stop toggles, so a second post sets the flag back to n.
            b.Post(tree + "_Command", "Stop", tree + "_Select1", id.ToString());
            Assert.Equal("n", Db.Scalar("select stoped from etypes where etype_id=" + id));
            Assert.Equal("临时聘用", Db.Scalar("select etype_name from etypes where etype_id=" + id));
            // FieldConfig redirects to the field manager with the type in the query string.
            b.Post(tree + "_Command", "FieldConfig", tree + "_Select1", id.ToString());
            Assert.EndsWith("/DataConfig/FieldManagerForm.aspx", b.Location.AbsolutePath);
            Assert.Equal("etype=" + id, b.Location.Query.TrimStart('?'));
            Db.Scalar("delete from FldConfig where etype=" + id);
            Db.Scalar("delete from etypes where etype_id=" + id);
        }

        [Fact]
        public void FreeFieldIsTakenIntoUseForTheChosenEtypeAndStopped()
        {
            var b = LogOn();
            b.Get("/DataConfig/FieldManagerForm.aspx?etype=2");
            Assert.Contains("efa01", b.Html);
            // The free field efa01 is chosen in the free-field dropdown, then given a name, an
            // alias and enum 1.
            b.Post("__EVENTTARGET", Target(b, "BtnAddField"), Field(b, "DdlFree"), "efa01");
            b.Post("__EVENTTARGET", Target(b, "FieldEditModule1$BtnOk"), Field(b, "TxtName"), "退休补贴", Field(b, "TxtAlias"), "TXBT", Field(b, "DdlEnum"), "1");
            Assert.Equal("y", Db.Scalar("select fld_inuse from FldConfig where fld_name='efa01' and etype=2 and fld_stitle='退休补贴'"));
            Assert.Equal("TXBT,1", Db.Scalar("select concat(fld_ltitle, ',', fld_enum) from FldConfig where fld_name='efa01' and etype=2"));
            // Taking the field into use affects only etype 2; the etype 1 row stays unused and
            // untitled.
            Assert.Equal("n", Db.Scalar("select fld_inuse from FldConfig where fld_name='efa01' and etype=1 and fld_stitle is null"));
            Assert.Contains("退休补贴", b.Html);
            b.Post("__EVENTTARGET", Target(b, "BtnAddField"), "__EVENTARGUMENT", "efa01");   // the field's button opens it for editing
            b.Post("__EVENTTARGET", Target(b, "FieldEditModule1$BtnStop"));
            Assert.Equal("n", Db.Scalar("select fld_inuse from FldConfig where fld_name='efa01' and etype=2"));
            // Resets efa01 for every etype so that the field is free again on the next run.
            Db.Scalar("update FldConfig set fld_inuse='n', fld_stitle=null, fld_ltitle=null, fld_enum=0 where fld_name='efa01'");
        }

        [Fact]
        public void ExtensionTableIsDefinedWithAFieldAndCreated()
        {
            var b = LogOn();
            b.Get("/DataConfig/ExtTableListForm.aspx");
            Assert.Contains("学历", b.Html);
            b.Post("__EVENTTARGET", Target(b, "TextButton3"));
            b.Post("__EVENTTARGET", Target(b, "BtnAddField"));
            b.Post("__EVENTTARGET", Target(b, "ExtTableFieldEditModule1$BtnOk"), Field(b, "TxtFieldName"), "zc", Field(b, "TxtName"), "职称",
                Field(b, "DdlDataType"), "c", Field(b, "TxtLen"), "20");
            b.Post("__EVENTTARGET", Target(b, "BtnSave"), Field(b, "TxtTableName"), "职称信息");
            Assert.Contains("职称信息", b.Html);
            Assert.Equal("职称", Db.Scalar("select fld_stitle from SubFldCfg where fld_table_name='职称信息' and fld_name='zc'"));
            // information_schema with database() checks that the physical table, ext_ plus the
            // table name, was created with column zc of length 20.
            Assert.Equal(1, Count("select count(*) from information_schema.columns where table_schema=database() and table_name='ext_职称信息' and column_name='zc' and character_maximum_length=20"));
            Db.Scalar("drop table ext_职称信息");
            Db.Scalar("delete from SubFldCfg where fld_table_name='职称信息'");
            Db.Scalar("delete from ExtProperty where ext_name='职称信息'");
        }

        [Fact]
        public void CodeTableIsAddedWithItemsMovedAndDeletedAndABadTableNameIsRefused()
        {
            var b = LogOn();
            b.Get("/_Enum/EnumListForm.aspx");
            b.Post("__EVENTTARGET", Target(b, "lbtAdd"));
            // A table name containing a hyphen is rejected with a message, and no enum row is
            // written.
            b.Post("__EVENTTARGET", Target(b, "lbtOK"), Field(b, "txtEnum_Name"), "坏表", Field(b, "txtEnum_Table"), "x-y", Field(b, "txtEnum_Category"), "人员");
            Assert.Contains("通用代码表名无效", b.Html);
            Assert.Equal(0, Count("select count(*) from enum where enum_name='坏表'"));

            b.Get("/_Enum/EnumListForm.aspx");
            b.Post("__EVENTTARGET", Target(b, "lbtAdd"));
            b.Post("__EVENTTARGET", Target(b, "lbtOK"), Field(b, "txtEnum_Name"), "民族", Field(b, "txtEnum_Table"), "mz", Field(b, "txtEnum_Category"), "人员");
            // Saving a valid code table opens its item editor.
            Assert.Contains("EnumEditForm.aspx", b.Location.AbsolutePath);
            foreach (var item in new[] { "01 汉族", "02 回族", "03 满族" })
            {
                b.Post("__EVENTTARGET", Target(b, "lbtAdd"));
                b.Post("__EVENTTARGET", Target(b, "lbtOK"), Field(b, "txtCode"), item.Split(' ')[0], Field(b, "txtText"), item.Split(' ')[1]);
            }
            // Moving one row up and deleting another before saving leaves two items, in the sort
            // order asserted below.
            b.Post("__EVENTTARGET", RowTarget(b, "回族", "lbtUp"));
            b.Post("__EVENTTARGET", RowTarget(b, "满族", "lbtDelete"));
            b.Post("__EVENTTARGET", Target(b, "BtnSave"));
            Assert.Equal("回族,汉族", Db.Scalar("select group_concat(Text order by sort) from Enum_mz"));

            b.Get("/_Enum/EnumListForm.aspx");   // the table is renamed in the list: its items move to the new table
            b.Post("__EVENTTARGET", RowTarget(b, "民族", "lbtEdit"));
            b.Post("__EVENTTARGET", Target(b, "lbtOK"), Field(b, "txtEnum_Table"), "mz2");
            Assert.Equal("回族,汉族", Db.Scalar("select group_concat(Text order by sort) from Enum_mz2"));
            // The old physical table no longer exists after the rename.
            Assert.Equal(0, Count("select count(*) from information_schema.tables where table_schema=database() and table_name='Enum_mz'"));
            Db.Scalar("drop table Enum_mz2");
            Db.Scalar("delete from enum where enum_table in ('mz','mz2')");
        }

        [Fact]
        public void MemoIsAddedEditedAndDeletedAndOneWithoutContentIsRefused()
        {
            var b = LogOn();
            // A random six-character suffix keeps the memo name unique across runs, so the list
            // checks cannot match older memos.
            string name = "备忘" + Guid.NewGuid().ToString("N").Substring(0, 6);
            b.Get("/Memo/MemoManager.aspx");
            b.Post("__EVENTTARGET", Target(b, "LbtAdd"));
            // Empty content is refused with a message and nothing is saved.
            b.Post("__EVENTTARGET", Target(b, "LbtOk"), Field(b, "TxtName"), name, Field(b, "TxtContent"), "", Field(b, "TxtDate"), "2026-12-25");
            Assert.Contains("请输入属性", b.Html);
            Assert.DoesNotContain(name, b.Get("/Memo/MemoManager.aspx"));
            b.Post("__EVENTTARGET", Target(b, "LbtAdd"));
            b.Post("__EVENTTARGET", Target(b, "LbtOk"), Field(b, "TxtName"), name, Field(b, "TxtContent"), "月底前发放", Field(b, "TxtDate"), "2026-12-25");
            Assert.Contains(name, b.Get("/Memo/MemoManager.aspx"));

            b.Post("__EVENTTARGET", RowTarget(b, name, "LbtEdit"));
            b.Post("__EVENTTARGET", Target(b, "LbtOk"), Field(b, "TxtContent"), "月底前发放完毕");
            Assert.Contains("月底前发放完毕", b.Get("/Memo/MemoManager.aspx"));
            b.Post("__EVENTTARGET", RowTarget(b, name, "LbtDelete"));
            Assert.DoesNotContain(name, b.Get("/Memo/MemoManager.aspx"));
        }

        [Fact]
        public void ErrorIsShownAndDeleted()
        {
            // The error is inserted directly, and its id is read back as the largest error_id.
            Db.Scalar("insert into ErrorMessage (login_name,login_real_name,error_message,error_date,error_title) values ('admin','系统管理员','库存不足的详细说明',now(),'测试错误')");
            long id = Convert.ToInt64(Db.Scalar("select max(error_id) from ErrorMessage"));
            var b = LogOn();
            b.Get("/Common/ErrorMessage/ErrorMessageForm.aspx");
            Assert.Contains("测试错误", b.Html);
            Assert.Contains("库存不足的详细说明", b.Get("/common/ErrorMessage/ErrorShow.aspx?errorid=" + id));
            b.Get("/Common/ErrorMessage/ErrorMessageForm.aspx");
            // Finds the row that shows the inserted title and its delete link, in the same way as
            // RowTarget.
            var row = Regex.Match(b.Html, @"<tr[^>]*>(?:(?!</tr>).)*测试错误.*?</tr>", RegexOptions.Singleline).Value;
            var del = Regex.Match(row, @"__doPostBack\(&#39;([^&]*lbtDelete)&#39;").Groups[1].Value;
            b.Post("__EVENTTARGET", del);
            Assert.Equal(0, Count("select count(*) from ErrorMessage where error_id=" + id));
        }

        [Fact]
        public void ErrorsOfOneSenderAreDeletedByDateRange()
        {
            // Four errors: three from errtest (one inside the range, one in a later month, and one
            // at the last second of the range's final day) and one from another sender inside the
            // range.
            Db.Scalar("insert into ErrorMessage (login_name,login_real_name,error_message,error_date,error_title) values " +
                "('errtest','测试员','a','2020-01-05','一月错误'), ('errtest','测试员','b','2020-03-01','三月错误'), ('errtest','测试员','d','2020-01-31 23:59:59','月末错误'), ('errother','他人','c','2020-01-06','他人错误')");
            try
            {
                var b = LogOn();
                b.Get("/Common/ErrorMessage/ErrorMessageForm.aspx");
                b.Post("__EVENTTARGET", Target(b, "lbtDleAll"));
                b.Post("__EVENTTARGET", Target(b, "DeleteError1$BtnOk"), Field(b, "ddlLogon"), "errtest",
                    Field(b, "DeleteError1$TxtBeginDate"), "20200101", Field(b, "DeleteError1$TxtEndDate"), "20200131");
                // Only errtest's later-month error and the other sender's error remain. This shows
                // that the end date covers its whole day and that the sender filter holds.
                Assert.Equal("他人错误,三月错误", Db.Scalar("select group_concat(error_title order by error_date) from ErrorMessage where login_name in ('errtest','errother')"));
            }
            finally
            {
                // finally removes the test rows even when an assertion fails.
                Db.Scalar("delete from ErrorMessage where login_name in ('errtest','errother')");
            }
        }
    }
}
