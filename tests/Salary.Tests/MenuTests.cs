/*
 * Drives the menu manager page by posting TreeView1_Command values and checks the Menu table after
 * each step. Each command names the item it acts on in TreeView1_Select1, and Save writes the
 * posted title and URL to the item that the preceding Add, AddNext, AddPre or Edit opened, so
 * commands must follow that order within one browser. Id looks an item up by title, so every title
 * the tests create must be unique.
 */
using System;
using Xunit;

namespace Salary.Tests
{
    [Collection("Site")]
    public class MenuTests
    {
        readonly Site site;
        public MenuTests(Site site) { this.site = site; }

        Browser MenuManager()
        {
            var b = site.NewBrowser();
            Assert.True(b.LogOn("admin", "admin"));
            b.Get("/Menu/MenuManagerForm.aspx");
            return b;
        }

        /// <summary>
        /// The title is pasted into the SQL text, so it must not contain a quote.
        /// </summary>
        static int Id(string title) => Convert.ToInt32(Db.Scalar($"select menu_id from Menu where title='{title}'"));

        [Fact]
        public void AddedAndEditedItemIsStoredAndShowsInTheFrame()
        {
            var b = MenuManager();
            // Add opens a new child of item 1; after Save its stored parent_id must be 1.
            b.Post("TreeView1_Command", "Add", "TreeView1_Select1", "1");
            b.Post("TreeView1_Command", "Save", "TxtTitle", "工资发放", "TxtUrl", "/Query/Pay.aspx");
            int id = Id("工资发放");
            Assert.Equal(1, Convert.ToInt32(Db.Scalar($"select parent_id from Menu where menu_id={id}")));

            b.Post("TreeView1_Command", "Edit", "TreeView1_Select1", id.ToString());
            Assert.Contains("/Query/Pay.aspx", b.Html);
            b.Post("TreeView1_Command", "Save", "TxtTitle", "工资发放表");
            // The edited title must reach both the table and the menu on the start page.
            Assert.Equal("工资发放表", Db.Scalar($"select title from Menu where menu_id={id}"));
            Assert.Contains("工资发放表", b.Get("/default.aspx"));
        }

        [Fact]
        public void AddBeforeAfterAndTheThreeDeletesPersist()
        {
            var b = MenuManager();
            // AddNext places the new group after item 8 at the same level; Add then nests 月报 under
            // the group, and AddPre puts 日报 before it, so ordering by sort_no gives 日报, 月报.
            b.Post("TreeView1_Command", "AddNext", "TreeView1_Select1", "8");
            b.Post("TreeView1_Command", "Save", "TxtTitle", "报表组");
            int group = Id("报表组");
            b.Post("TreeView1_Command", "Add", "TreeView1_Select1", group.ToString());
            b.Post("TreeView1_Command", "Save", "TxtTitle", "月报");
            b.Post("TreeView1_Command", "AddPre", "TreeView1_Select1", Id("月报").ToString());
            b.Post("TreeView1_Command", "Save", "TxtTitle", "日报");
            Assert.Equal("日报,月报", Db.Scalar($"select group_concat(title order by sort_no) from Menu where parent_id={group}"));

            b.Post("TreeView1_Command", "Remove", "TreeView1_Select1", group.ToString());   // a group is not removed alone
            Assert.Equal(1L, Db.Scalar($"select count(*) from Menu where menu_id={group}"));
            // Remove deletes a leaf; RemoveSelf then deletes the group itself and lifts its
            // remaining child, 月报, to the top with parent_id 0.
            b.Post("TreeView1_Command", "Remove", "TreeView1_Select1", Id("日报").ToString());
            b.Post("TreeView1_Command", "RemoveSelf", "TreeView1_Select1", group.ToString());
            Assert.Equal(0L, Db.Scalar("select count(*) from Menu where title in ('报表组','日报')"));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select parent_id from Menu where title='月报'")));

            // RemoveTotal deletes the item together with the child just added under it.
            b.Post("TreeView1_Command", "Add", "TreeView1_Select1", Id("月报").ToString());
            b.Post("TreeView1_Command", "Save", "TxtTitle", "周报");
            b.Post("TreeView1_Command", "RemoveTotal", "TreeView1_Select1", Id("月报").ToString());
            Assert.Equal(0L, Db.Scalar("select count(*) from Menu where title in ('月报','周报')"));
        }

        [Fact]
        public void ItemOpenToEveryoneStaysOpenWhenSavedUnchanged()
        {
            var b = MenuManager();
            b.Post("TreeView1_Command", "Edit", "TreeView1_Select1", Id("菜单管理").ToString());   // an item of purview 1 (系统管理) opened first
            b.Post("TreeView1_Command", "CancelEdit");   // 取消
            b.Post("TreeView1_Command", "Edit", "TreeView1_Select1", Id("修改密码").ToString());
            // Saving the second item unchanged must keep its purview_id NULL even after an item
            // with a purview was opened in the same session, and a clerk must then see its link.
            b.Post("TreeView1_Command", "Save");
            Assert.Equal(DBNull.Value, Db.Scalar("select purview_id from Menu where title='修改密码'"));
            var clerk = site.NewBrowser();
            Assert.True(clerk.LogOn("clerk", "clerk"));
            Assert.Contains("/Purview/ChangeUserPwdForm.aspx", clerk.Html);
        }
    }
}
