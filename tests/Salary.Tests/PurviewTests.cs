/*
 * Tests purview and user management in two ways: PurviewTests drives each administration page
 * through a browser on the shared site, and PurviewRuleTests calls PurviewManager and the
 * data-access classes directly with a context built for a given logon. The page tests find
 * postback targets and field names in the returned HTML with Target and Field, and call Ajax.NET
 * methods through Ajax. Several tests change seeded rows and put them back at the end, in finally
 * or through RestoreFieldPurviews. The rule tests form a collection with parallelization disabled,
 * because they change seeded rows while they run.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Salary.Common.Context;
using Salary.Login;
using Salary.Purview;
using Xunit;

namespace Salary.Tests
{
    /// <summary>Purview and users (JOBS section 2): each page from the menu after logon, against the seeded rows.</summary>
    [Collection("Site")]
    public class PurviewTests
    {
        readonly Site site;
        public PurviewTests(Site site) { this.site = site; }

        /// <summary>
        /// Logs on with the login name posted as both name and password.
        /// </summary>
        Browser LogOn(string user = "admin")
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn(user, user));
            return b;
        }

        /// <summary>The postback target of the link or button showing <paramref name="text"/> (in a grid row containing <paramref name="row"/>).</summary>
        static string Target(Browser b, string text, string row = null)
        {
            string html = b.Html;
            // With a row, the HTML is first cut down to the first table row containing that text;
            // the tempered pattern cannot cross a </tr>, so the row text and the closing tag
            // belong to the same row, and a label shared by many rows is found in the right one.
            if (row != null) html = Regex.Match(html, "<tr[^>]*>(?:(?!</tr>).)*" + Regex.Escape(row) + ".*?</tr>", RegexOptions.Singleline).Value;
            // The target is the first argument of __doPostBack, HTML-encoded between &#39; quotes,
            // on the element whose text, after an optional image, is exactly the label followed by
            // '<'; for example <a
            // href="javascript:__doPostBack(&#39;dg$ctl02$Del&#39;,&#39;&#39;)">删除</a> gives
            // dg$ctl02$Del for the label 删除.
            var m = Regex.Match(html, @"__doPostBack\(&#39;([^&]+)&#39;[^>]*>(?:<img[^>]*>)?" + Regex.Escape(text) + "<");
            Assert.True(m.Success, "no button " + text);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// A posted field is matched by its whole name or by its last $-separated part, so a
        /// control inside a naming container is found by its short id; the first match wins.
        /// </summary>
        static string Field(Browser b, string id) => b.Fields().Keys.First(k => k.EndsWith("$" + id) || k == id);

        static int Count(string sql) => Convert.ToInt32(Db.Scalar(sql));

        /// <summary>Calls an Ajax.NET method of a page as its client proxy does.</summary>
        static string Ajax(Browser b, string type, string method, params string[] args) =>
            b.PostTo("/csharpwrapper/" + type + ",Salary.Web.ashx?_method=" + method, args);

        [Fact]
        public void MenuReachesThePurviewPagesOnlyForTheAdministrator()
        {
            // The administrator's start page must link every purview page, while a clerk gets the
            // application-parameter page but not the role list.
            var admin = LogOn();
            foreach (var page in new[] { "/Purview/UserListForm.aspx", "/Purview/LoginClassListForm.aspx", "/Purview/RoleListForm.aspx",
                "/Purview/PurviewListForm.aspx", "/Purview/RawPurviewListForm.aspx", "/Purview/ScopeListForm.aspx",
                "/Purview/FieldPurviewForm.aspx", "/AjaxNet/FieldPurviewForm.aspx", "/Common/ApplicationParameter.aspx" })
                Assert.Contains(page, admin.Html);
            var clerk = LogOn("clerk");
            Assert.DoesNotContain("/Purview/RoleListForm.aspx", clerk.Html);
            Assert.Contains("/Common/ApplicationParameter.aspx", clerk.Html);
        }

        [Fact]
        public void UserListDeletesAUserAndOpensTheUserEditor()
        {
            Db.Scalar("insert into Logon values ('tmpuser', 'DefaultLogin', '临时用户', 'x', '')");
            var b = LogOn();
            b.Get("/Purview/UserListForm.aspx");
            // The row holding tmpuser is found by its login name and its button labelled 3 is
            // posted; the user is gone and the list shows the seeded users again.
            b.PostBack(Target(b, "3", "tmpuser"));
            Assert.Equal(0, Count("select count(*) from Logon where login_name='tmpuser'"));
            Assert.Contains("录入员甲", b.Html);
            // Clicking a user's name redirects to the editor with that name in User_Name.
            b.PostBack(Target(b, "clerk"));
            Assert.Contains("UserManagerForm.aspx?User_Name=clerk", b.Location.ToString());
            Assert.Contains("已分配角色", b.Html);
        }

        [Fact]
        public void UserEditorCreatesAUserWithARoleAndRefusesAnEmptyName()
        {
            var b = LogOn();
            b.Get("/Purview/UserManagerForm.aspx");
            // Each refused save shows its message and stores no row: an empty name, a name already
            // taken, an empty password, and a password that differs from its confirmation.
            b.PostBack("BtnSave", "", "TxtName", "", "TxtRealName", "无名");
            Assert.Contains("新用户必须输入登录名", b.Html);
            b.PostBack("BtnSave", "", "TxtName", "clerk", "TxtRealName", "重名", "TxtPwd", "pw", "TxtPwdAgain", "pw");
            Assert.Contains("该用户名已存在", b.Html);
            b.PostBack("BtnSave", "", "TxtName", "zhao", "TxtRealName", "赵六", "TxtPwd", "", "TxtPwdAgain", "");
            Assert.Contains("新用户必须输入密码", b.Html);
            Assert.Equal(0, Count("select count(*) from Logon where login_name='zhao'"));
            // Role 2 is moved from the not-owned list to the owned one before the last save, so
            // the saved user gets that role and can log on with the saved password.
            b.Post("SelectItems1$ListNotOwned", "2", "SelectItems1$Button1", "3");
            b.PostBack("BtnSave", "", "TxtName", "zhao", "TxtRealName", "赵六", "TxtPwd", "pw", "TxtPwdAgain", "pv");
            Assert.Contains("密码与确认密码输入不同", b.Html);
            Assert.Equal(0, Count("select count(*) from Logon where login_name='zhao'"));
            b.PostBack("BtnSave", "", "TxtName", "zhao", "TxtRealName", "赵六", "TxtPwd", "pw", "TxtPwdAgain", "pw");
            Assert.Equal("赵六", Db.Scalar("select real_name from Logon where login_name='zhao'"));
            Assert.Equal(1, Count("select count(*) from LogonRole where login_name='zhao' and role_id=2"));
            Assert.True(site.NewBrowser().LogOn("zhao", "pw"));
        }

        [Fact]
        public void UserEditorSavesAUsersPropertyAndRefusesOneWithoutValue()
        {
            Db.Scalar("insert into Logon values ('propuser', 'DefaultLogin', '属性用户', 'x', '')");
            try
            {
                var b = LogOn();
                b.Get("/Purview/UserManagerForm.aspx?User_Name=propuser");
                // Tab 1 holds the extended properties; a property with an empty value is refused,
                // and one with a value reaches the table only when BtnSave is posted.
                b.PostBack("WebTab1", "1");
                b.PostBack(Target(b, "增加"));
                b.PostBack(Target(b, "确定"), "", Field(b, "TxtExtProp"), "工号", Field(b, "TxtValue"), "");
                Assert.Contains("必须输入值", b.Html);
                b.PostBack(Target(b, "确定"), "", Field(b, "TxtExtProp"), "工号", Field(b, "TxtValue"), "A01");
                b.PostBack("BtnSave");
                // ext_props holds entries of the form name|type|value, separated and enclosed by
                // '~' as the seeded value shows, so only the outer tildes are trimmed before
                // comparing.
                Assert.Equal("工号|c|A01", ((string)Db.Scalar("select ext_props from Logon where login_name='propuser'")).Trim('~'));
            }
            finally
            {
                Db.Scalar("delete from Logon where login_name='propuser'");
            }
        }

        [Fact]
        public void UserEditorKeepsAPropertyRenamedToATakenName()
        {
            Db.Scalar("insert into Logon values ('propuser2', 'DefaultLogin', '属性用户', 'x', '~工号|c|A01~部门|c|B02~')");
            try
            {
                var b = LogOn();
                b.Get("/Purview/UserManagerForm.aspx?User_Name=propuser2");
                b.PostBack("WebTab1", "1");
                b.PostBack(Target(b, "编辑", "工号"));
                // Renaming the first property to the second one's name is refused, and saving
                // afterwards keeps both properties as they were.
                b.PostBack(Target(b, "确定"), "", Field(b, "TxtExtProp"), "部门", Field(b, "TxtValue"), "A01");
                Assert.Contains("扩展属性名重复", b.Html);
                b.PostBack("BtnSave");
                string props = (string)Db.Scalar("select ext_props from Logon where login_name='propuser2'");
                Assert.Contains("工号|c|A01", props);
                Assert.Contains("部门|c|B02", props);
            }
            finally
            {
                Db.Scalar("delete from Logon where login_name='propuser2'");
            }
        }

        [Fact]
        public void RoleListDeletesARole()
        {
            // Role 90 is inserted only as a row for the list to delete.
            Db.Scalar("insert into Role values (90, '临时角色', '')");
            var b = LogOn();
            b.Get("/Purview/RoleListForm.aspx");
            b.PostBack(Target(b, "删除", "临时角色"));
            Assert.DoesNotContain("临时角色", b.Html);
            Assert.Equal(0, Count("select count(*) from Role where role_id=90"));
        }

        [Fact]
        public void RoleEditorSavesPurviewsLogonsAndLoginClasses()
        {
            var b = LogOn();
            b.Get("/Purview/RoleListForm.aspx");
            // TextButton3 opens an empty role editor; each tab uses the same SelectItems1 control,
            // so purview 2, the clerk logon and the FsWebLogin class are moved in turn by
            // switching tabs before each move.
            b.PostBack("TextButton3");
            b.Post("SelectItems1$ListNotOwned", "2", "SelectItems1$Button1", "3");
            b.PostBack("WebTab1", "1");
            b.Post("SelectItems1$ListNotOwned", "clerk", "SelectItems1$Button1", "3");
            b.PostBack("WebTab1", "2");
            b.Post("SelectItems1$ListNotOwned", "FsWebLogin", "SelectItems1$Button1", "3");
            // Saving returns to the role list and writes one row into each of the three link
            // tables for the new role.
            b.PostBack("BtnSave", "", "TxtName", "审核员", "TxtDesc", "审核数据");
            Assert.Contains("RoleListForm.aspx", b.Location.ToString());
            int id = Convert.ToInt32(Db.Scalar("select role_id from Role where role_name='审核员'"));
            Assert.Equal(1, Count("select count(*) from RolePurview where purview_id=2 and role_id=" + id));
            Assert.Equal(1, Count("select count(*) from LogonRole where login_name='clerk' and role_id=" + id));
            Assert.Equal(1, Count("select count(*) from LoginClassRole where login_class='FsWebLogin' and role_id=" + id));
        }

        [Fact]
        public void RoleAndPurviewEditorsSaveACopyAndDeleteIt()
        {
            var b = LogOn();
            b.Get("/Purview/RoleManagerForm.aspx?Role_id=2");
            // Save as copies role 2 with as many purview links under a new name and leaves role
            // 2's name unchanged; the copy is then deleted, and the purview editor is checked the
            // same way with purview 2.
            b.PostBack("BtnSaveAs", "", "TxtName", "录入员副本");
            int role = Convert.ToInt32(Db.Scalar("select role_id from Role where role_name='录入员副本'"));
            Assert.Equal(Count("select count(*) from RolePurview where role_id=2"), Count("select count(*) from RolePurview where role_id=" + role));
            Assert.Equal("录入员", Db.Scalar("select role_name from Role where role_id=2"));
            b.Get("/Purview/RoleManagerForm.aspx?Role_id=" + role);
            b.PostBack("BtnDelete");
            Assert.Equal(0, Count("select count(*) from Role where role_id=" + role));

            b.Get("/Purview/PurviewManagerForm.aspx?Purview_id=2");
            b.PostBack("BtnSaveAs", "", "TxtName", "数据录入副本");
            int purview = Convert.ToInt32(Db.Scalar("select purview_id from Purview where purview_name='数据录入副本'"));
            Assert.Equal("数据录入", Db.Scalar("select purview_name from Purview where purview_id=2"));
            b.Get("/Purview/PurviewManagerForm.aspx?Purview_id=" + purview);
            b.PostBack("BtnDelete");
            Assert.Equal(0, Count("select count(*) from Purview where purview_id=" + purview));
        }

        [Fact]
        public void LoginClassListShowsTheClassesAndSetsAllowedAndBasicRoles()
        {
            var b = LogOn();
            b.Get("/Purview/LoginClassListForm.aspx");
            b.PostBack(Target(b, "FsWebLogin"));
            // Choosing a class only renders script that draws the role table on the client; its
            // contents come from the Ajax calls below.
            Assert.Contains("loginClassName='FsWebLogin';DrawRoleTable()", b.Html);
            Assert.Contains("function DrawRoleTable()", b.Html);
            string page = "Salary.Web.Purview.LoginClassListForm";
            // Allowing role 2 adds its LoginClassRole row, marking it basic sets is_basic to 'y',
            // and disallowing it removes the row again.
            Ajax(b, page, "SetAllowRole", "loginClassName", "FsWebLogin", "roleId", "2", "allow", "true");
            Ajax(b, page, "SetBasicRole", "loginClassName", "FsWebLogin", "roleId", "2", "isBasic", "true");
            Assert.Equal("y", Db.Scalar("select is_basic from LoginClassRole where login_class='FsWebLogin' and role_id=2"));
            // DrawRoleTable fills the template once per role; here {0} gives the role name and {2}
            // gives 'checked' for role 2 once it is basic.
            Assert.Contains("录入员:checked", Ajax(b, page, "DrawRoleTable", "loginClassName", "FsWebLogin", "itemTemplate", "{0}:{2}|"));
            Ajax(b, page, "SetAllowRole", "loginClassName", "FsWebLogin", "roleId", "2", "allow", "false");
            Assert.Equal(0, Count("select count(*) from LoginClassRole where login_class='FsWebLogin' and role_id=2"));
        }

        [Fact]
        public void ScopeListShowsTheSeededScope()
        {
            var b = LogOn();
            Assert.Contains("所有人员类型", b.Get("/Purview/ScopeListForm.aspx"));
            // Choosing the seeded scope opens its editor with scope_id 1.
            b.PostBack(Target(b, "全部人员"));
            Assert.Contains("ScopeManagerForm.aspx?scope_id=1", b.Location.ToString());
        }

        [Fact]
        public void ScopeEditorSavesAScopeWithAVariableAndEtypes()
        {
            var b = LogOn();
            b.Get("/Purview/ScopeManagerForm.aspx");
            b.PostBack(Target(b, "+"));
            // '+' opens the variable editor and 'P' confirms it; the variable is stored as
            // name;type;;caption, as the saved scope_var shows.
            b.PostBack(Target(b, "P"), "", Field(b, "TextBox3"), "dept", Field(b, "TextBox4"), "部门", Field(b, "DropDownList1"), "c");
            // The ModalDialog1 postback returns the value +1 from the dialog, which leads to etype
            // 1 being stored with the scope.
            b.PostBack("ModalDialog1", "", "ModalDialog1_ReturnValue", "+1");
            b.PostBack("BtnExpression");
            // The expression is posted in the hidden field and shown back in words, with the field
            // name replaced by its caption.
            b.PostBack("ExpressionEditor1$TextButton1", "", "ExpressionEditor1$HidExp", "efc02 = '1'");
            Assert.Contains("人员编号 等于 '1'", b.Html);
            b.PostBack("BtnSave", "", "TxtName", "在职范围", "TxtDesc", "在职人员");
            Assert.Equal("dept;c;;部门", Db.Scalar("select scope_var from Scope where scope_name='在职范围'"));
            Assert.Equal("efc02 = '1'", Db.Scalar("select scope_exp from Scope where scope_name='在职范围'"));
            Assert.Equal(1, Count("select count(*) from ScopeEtypeDetail d join Scope s on s.scope_id=d.scope_id where s.scope_name='在职范围' and d.etype_id=1"));
        }

        [Fact]
        public void ScopeEditorOpensThePurviewTabsOnlyOfASavedScopeAndDeletesIt()
        {
            var b = LogOn();
            b.Get("/Purview/ScopeManagerForm.aspx");
            // The purview tabs refuse to open until the scope is saved; after saving, tab 2 shows
            // the rules' grid with its three columns, and deleting returns to the scope list.
            b.PostBack("WebTab1", "1");
            Assert.Contains("请先保存当前范围", b.Html);
            b.PostBack("BtnSave", "", "TxtName", "临时范围", "TxtDesc", "");
            Assert.Equal(1, Count("select count(*) from Scope where scope_name='临时范围'"));
            b.PostBack("WebTab1", "2");
            Assert.Contains("<th scope=\"col\">计算方法</th><th scope=\"col\">执行</th><th scope=\"col\">修改</th>", b.Html);   // the rules' object purviews
            b.PostBack("BtnDelete");
            Assert.EndsWith("/Purview/ScopeListForm.aspx", b.Location.AbsolutePath);
            Assert.Equal(0, Count("select count(*) from Scope where scope_name='临时范围'"));
        }

        [Fact]
        public void PurviewListShowsThePurviews()
        {
            var b = LogOn();
            Assert.Contains("数据录入", b.Get("/Purview/PurviewListForm.aspx"));
            b.PostBack(Target(b, "编辑", "数据录入"));
            Assert.Contains("PurviewManagerForm.aspx?Purview_id=2", b.Location.ToString());
        }

        [Fact]
        public void PurviewEditorSavesRolesAndRawPurviewsAndShowsFieldAndObjectPurviews()
        {
            var b = LogOn();
            b.Get("/Purview/PurviewManagerForm.aspx");
            // Tabs 0 and 1 move role 2 and raw purview 2 into the new purview; saving maps raw
            // purview 2 to it and links it to role 2.
            b.Post("SelectItems1$ListNotOwned", "2", "SelectItems1$Button1", "3");
            b.PostBack("WebTab1", "1");
            b.Post("SelectItems1$ListNotOwned", "2", "SelectItems1$Button1", "3");
            b.PostBack("BtnSave", "", "TxtName", "删除权", "TxtDesc", "删除人员");
            int id = Convert.ToInt32(Db.Scalar("select purview_id from Purview where purview_name='删除权'"));
            Assert.Equal(id, Convert.ToInt32(Db.Scalar("select purview_id from RawPurview where raw_purview_id=2")));
            Assert.Equal(1, Count("select count(*) from RolePurview where role_id=2 and purview_id=" + id));
            // Raw purview 2 is mapped back to purview 1 before the field and object purview tabs
            // of purview 1 are checked.
            Db.Scalar("update RawPurview set purview_id=1 where raw_purview_id=2");
            b.Get("/Purview/PurviewManagerForm.aspx?Purview_id=1");
            b.PostBack("WebTab1", "2");
            Assert.Contains(">人员编号</td>", b.Html);
            b.PostBack("WebTab1", "3");
            Assert.Contains("计算方法", b.Html);
        }

        [Fact]
        public void RawPurviewListMapsASystemPurview()
        {
            var b = LogOn();
            b.Get("/Purview/RawPurviewListForm.aspx");
            // The '#' button in the row of 权限修改 starts editing it; 'P' saves the purview chosen in
            // the row's dropdown, here 2, and the seeded mapping to 1 is put back afterwards.
            b.PostBack(Target(b, "#", "权限修改"));
            b.PostBack(Target(b, "P"), "", b.Fields().Keys.First(k => k.StartsWith("dgRawPurviews$")), "2");
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select purview_id from RawPurview where raw_purview_id=1")));
            Db.Scalar("update RawPurview set purview_id=1 where raw_purview_id=1");
        }

        [Fact]
        public void FieldPurviewFormSetsTheReadAndWritePurviews()
        {
            var b = LogOn();
            b.Get("/Purview/FieldPurviewForm.aspx");
            // After scope 1 is chosen, TextButton12 in one etype's row opens it for editing, and
            // the first two dropdowns then carry read purview 2 and write purview 1.
            b.PostBack("DdlFieldScope", "", "DdlFieldScope", "1");
            var row = Regex.Match(b.Html, "<tr[^>]*>(?:(?!</tr>).)*离退休人员.*?</tr>", RegexOptions.Singleline).Value;
            b.PostBack(Regex.Match(row, @"__doPostBack\(&#39;([^&]+TextButton12)&#39;").Groups[1].Value);
            var dd = b.Fields().Keys.Where(k => k.StartsWith("DgFieldPurview$")).ToArray();
            b.PostBack(Target(b, "P"), "", dd[0], "2", dd[1], "1");
            Assert.Equal(1, Count("select count(*) from FieldPurview where scope_id=1 and etype_id=2 and read_purview=2 and write_purview=1"));
            b.PostBack(Regex.Match(b.Html, @"__doPostBack\(&#39;([^&]+TextButton12)&#39;").Groups[1].Value);   // the first row is the standard
            dd = b.Fields().Keys.Where(k => k.StartsWith("DgFieldPurview$")).ToArray();
            // Textbutton1 in the standard row applies its read purview 2 across the scope, so no
            // row of scope 1 keeps another read purview and efc05 then has rows for at least two
            // etypes.
            b.PostBack("DgFieldPurview$ctl00$Textbutton1", "", dd[0], "2");
            Assert.Equal(0, Count("select count(*) from FieldPurview where scope_id=1 and read_purview<>2"));
            Assert.True(Count("select count(*) from FieldPurview where scope_id=1 and field_name='efc05'") >= 2);
            RestoreFieldPurviews();
        }

        /// <summary>Field purviews restrict what queries read: put back the seeded ones only.</summary>
        static void RestoreFieldPurviews() =>
            Db.Scalar("delete from FieldPurview where not (scope_id=1 and (etype_id=1 and field_name='efc02' or etype_id=0 and field_name='dfn04')); update FieldPurview set read_purview=2, write_purview=1");

        [Fact]
        public void AjaxFieldPurviewFormFiltersAndChangesAPurview()
        {
            var b = LogOn();
            b.Get("/AjaxNet/FieldPurviewForm.aspx?scope_id=1");
            b.PostBack("DdlFieldScope", "", "DdlFieldScope", "1");
            Assert.Contains("身份证号", b.Html);
            Assert.Contains("Salary.Web.AjaxNet.FieldPurviewForm.ChangeSure=", b.Html);
            Assert.Contains("function ReadAction()", b.Html);
            // ChangeSure, called as the client proxy would, sets the write purview of efc05 for
            // etype 2 in scope 1 to purview 2 and answers with text containing true.
            Assert.Contains("true", Ajax(b, "Salary.Web.AjaxNet.FieldPurviewForm", "ChangeSure",
                "scope_id", "1", "etypeid", "2", "fieldname", "efc05", "purId", "2", "chose", "Write"));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select write_purview from FieldPurview where scope_id=1 and etype_id=2 and field_name='efc05'")));
            RestoreFieldPurviews();
        }

        [Fact]
        public void ApplicationParameterSavesTheSiteAndOnlyAPurviewHolderTheVersion()
        {
            var b = LogOn();
            b.Get("/Common/ApplicationParameter.aspx");
            Assert.Contains("工资管理中心", b.Html);
            // The administrator saves both the site name and the version, and the seeded system
            // level is posted back unchanged.
            b.Post("TxtSiteName", "测试站点", "TxtVersion", "6.1", "Button1", "保存");
            Assert.Equal("测试站点", Db.Scalar("select parameter_value from ApplicationParameter where parameter_name='站点名称'"));
            Assert.Equal("6.1", Db.Scalar("select parameter_value from ApplicationParameter where parameter_name='版本'"));
            Assert.Equal("主控站点", Db.Scalar("select parameter_value from ApplicationParameter where parameter_name='系统级别'"));   // the seeded level, shown and posted back
            var clerk = LogOn("clerk");
            clerk.Get("/Common/ApplicationParameter.aspx");
            // For a clerk the version box is disabled and a posted version is ignored; the
            // administrator then saves the seeded values again.
            Assert.Matches("<input[^>]*name=\"TxtVersion\"[^>]*disabled", clerk.Html);
            clerk.Post("TxtVersion", "9.9", "Button1", "保存");
            Assert.Equal("6.1", Db.Scalar("select parameter_value from ApplicationParameter where parameter_name='版本'"));
            b.Get("/Common/ApplicationParameter.aspx");
            b.Post("TxtSiteName", "工资管理中心", "TxtVersion", "6.0", "Button1", "保存");
        }
    }

    /// <summary>The purview rules the pages rest on, through PurviewManager as the pages call it; they change seeded rows for a moment, so they run alone.</summary>
    [CollectionDefinition("PurviewRules", DisableParallelization = true)]
    public class PurviewRulesCollection { }

    [Collection("PurviewRules")]
    public class PurviewRuleTests
    {
        /// <summary>
        /// Builds a context for a logon of a login class; the login classes are read once, while
        /// the list is still empty, and are shared by later calls.
        /// </summary>
        static Context As(string loginName, string loginClass = "DefaultLogin")
        {
            if (LoginManager.logins.Count == 0) LoginManager.Init();
            return new SystemContext(LoginManager.GetLoginClassByName(loginClass).GetLogon(loginName));
        }

        [Fact]
        public void RawPurviewIsHeldThroughTheMappedPurviewOfAUsersRole()
        {
            // A raw purview counts only when it is mapped to a purview that one of the user's
            // roles holds: the administrator has it, the clerk does not, and an unknown name or a
            // name mapped to purview 0 gives false.
            Assert.True(PurviewManager.HasRawPurview("权限修改", As("admin")));
            Assert.False(PurviewManager.HasRawPurview("权限修改", As("clerk")));
            Assert.False(PurviewManager.HasRawPurview("没有这个系统权限", As("admin")));
            Db.Scalar("replace into RawPurview values (90, '未映射', 0)");
            Assert.False(PurviewManager.HasRawPurview("未映射", As("admin")));
        }

        [Fact]
        public void BasicRolesOfTheLoginClassGiveTheirPurviewsToEveryUserOfTheClass()
        {
            // FsWebLogin user 1 gets the purview only when role 1 is both allowed and basic for
            // the class; allowing it alone is not enough, and removing the role takes the purview
            // away again.
            var ctx = As("1", "FsWebLogin");
            Assert.False(PurviewManager.HasRawPurview("权限修改", ctx));
            var login = LoginManager.GetLoginClassByName("FsWebLogin");
            var admins = RoleDataAccess.SearchByID(1, ctx);
            LoginClassDataAccess.Add(login, admins, ctx);
            Assert.False(PurviewManager.HasRawPurview("权限修改", ctx));
            LoginClassDataAccess.SetBasic(login, admins, true, ctx);
            Assert.True(PurviewManager.HasRawPurview("权限修改", ctx));
            LoginClassDataAccess.Del(login, admins, ctx);
            Assert.False(PurviewManager.HasRawPurview("权限修改", ctx));
        }

        [Fact]
        public void ObjectPurviewListsThePurviewsAUserLacks()
        {
            // HasPurview returns the purviews the user lacks for the object in the scope: none for
            // the administrator, only 系统管理 for the clerk, and none for an object that no purview
            // refers to.
            var scope = ScopeDataAccess.SearchByID(1, As("admin"));
            var deleting = new CommonPurviewObject("DeleteEmployee", "删除人员");
            Assert.Empty(PurviewManager.HasPurview(deleting, scope, "删除人员", As("admin")));
            var lack = PurviewManager.HasPurview(deleting, scope, "删除人员", As("clerk"));
            Assert.Equal("系统管理", Assert.Single(lack).Name);
            Assert.Empty(PurviewManager.HasPurview(new CommonPurviewObject("Other", "其他"), scope, "其他", As("clerk")));
        }

        [Fact]
        public void FieldWriteNeedsTheWritePurviewOfEveryEtypeInTheScope()
        {
            var ctx = As("clerk");
            var scope = ScopeDataAccess.SearchByID(1, ctx);
            var field = new Salary.Common.Field.DataField("efc02", "");
            // The clerk may not write efc02 for the etypes of selection +1 while the administrator
            // may; efc05 is writable for the clerk, and with a null scope the check passes.
            var serving = new Salary.Common.Etype.EtypeSelection("+1").AllEtypes;
            Assert.False(PurviewManager.CanWrite(scope, field, serving, ctx));
            Assert.True(PurviewManager.CanWrite(scope, field, serving, As("admin")));
            Assert.True(PurviewManager.CanWrite(scope, new Salary.Common.Field.DataField("efc05", ""), serving, ctx));
            Assert.True(PurviewManager.CanWrite(null, field, serving, ctx));
        }
    }
}
