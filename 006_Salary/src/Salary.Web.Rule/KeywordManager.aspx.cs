/*
 * Maintains keywords in a paged grid with inline add, edit, update and delete, and links each
 * keyword to rules (RuleData) through the SelectItemCover1 picker. Page_Load reloads the whole
 * keyword collection from the database on every request, so each handler works on current data,
 * but it binds the grid only on the first load. Edits are made in the grid's edit row and saved
 * through KeywordDataAccess. After each change the collection is reloaded and the page index is
 * adjusted to keep the affected row in view. The keyword chosen for rule linking is carried
 * between requests in view state under "keyId".
 */
namespace Salary.Web.Rule
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Jordao.MasterPages;
    using Fetch.Common;
    using Salary.Common;
    using Salary.SystemFramework;
    using Salary.Common.Context;
    using Salary.Rule;
    using Salary.Web;

    public class KeywordManager : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.DataGrid DgKeywords;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected Fetch.WebControls.TextButton BtnAdd;
        protected Salary.Web.Common.SelectItemCover SelectItemCover1;

        private WebCommonDialog Dialog;
        /// <summary>
        /// Refilled from the database in every Page_Load; BtnAdd_Click appends an unsaved entry to
        /// it for that request only.
        /// </summary>
        protected Salary.Rule.KeywordCollection Keywords;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            Dialog = new WebCommonDialog(this);
            // These are wired in Page_Load, which runs before postback events, so the OK and add
            // clicks still reach their handlers.
            SelectItemCover1.OK += new EventHandler(SelectItemCover1_OK);
            this.BtnAdd.Click += new EventHandler(BtnAdd_Click);

            WebContext context = new WebContext(this,true);
            Keywords = KeywordDataAccess.LoadFromDb(context);
            context.Close();
            // On postback the grid rebuilds itself from view state; handlers that change data
            // rebind it themselves.
            if(!this.Page.IsPostBack)
            {
                this.DgKeywords.DataSource = this.Keywords;
                DgKeywords.DataBind();
            }
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            DgKeywords.ItemCommand += new DataGridCommandEventHandler(DgKeywords_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {

 
        }

        private void DgKeywords_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            DgKeywords.EditItemIndex	 = -1;
            DgKeywords. SelectedIndex=-1;
			DgKeywords.CurrentPageIndex = e.NewPageIndex;
 			DgKeywords.DataSource = Keywords;
			DgKeywords.DataBind();       
        }

        private void DgKeywords_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // The first cell holds the keyword id. An empty cell ends the command, and non-numeric
            // text makes int.Parse throw.
            string tempId = e.Item.Cells[0].Text;
            if(tempId == "") return;
            int kid = int.Parse(tempId);
            Salary.Rule.Keyword keyword;
            string word;
            string messages;
            WebContext context = new WebContext(this);
            try
            {
            switch(((LinkButton)e.CommandSource).CommandName)
            {
                case "Rule":
                    // Kept for SelectItemCover1_OK, which runs on a later postback and rebuilds
                    // this keyword's links.
                    this.ViewState["keyId"] = kid;
                    SelectItemCover1.Show();
                    SelectItemCover1.Caption = "关键字 " + ((Label)e.Item.Cells[1].Controls[1]).Text + " 的关联计算方法：";
                    #region 设置关联其它计算方法结果
                    NameValueCollection ownedRules=new NameValueCollection();
                    NameValueCollection unOwnedRules=new NameValueCollection();
                    keyword = new Salary.Rule.Keyword();
                    keyword.ID = kid;
                    // Linked rules go to the owned side and all others to the other side. Each
                    // entry pairs the rule name with its Guid text, which the OK handler parses
                    // back.
                    ArrayList ownedSet = KeywordDataAccess.RelateRules(keyword,context);
                    ArrayList unOwnedSet = KeywordDataAccess.NotRelateRules(keyword,context);
                    foreach(object obj in ownedSet)
                    {
                        RuleData rule=(RuleData)obj;
                        NameValue nv=new NameValue(rule.RuleName, rule.ID.ToString());
                        ownedRules.Add(nv);
                    }
                    foreach(object obj in unOwnedSet)
                    {
                        RuleData rule=(RuleData)obj;
                        NameValue nv=new NameValue(rule.RuleName, rule.ID.ToString());
                        unOwnedRules.Add(nv);
                    }
                    SelectItemCover1.ImportValue(ownedRules,unOwnedRules);
                    SelectItemCover1.OwnerTitle="关联计算方法";
                    SelectItemCover1.NotOwnerTitle="其他计算方法";
                    #endregion
                    break;

                case "Edit":           
                    // Puts the clicked row into edit mode and registers the key script file plus a
                    // startup script that, after 300 ms, sets the body's keydown to keyenter with
                    // DgKeywords as the container.
                    DgKeywords.EditItemIndex= e.Item.ItemIndex;
                    DgKeywords.DataSource = Keywords;
                    DgKeywords.DataBind();
                    RegistKey13Function();
					this.Page.RegisterStartupScript("KeyContainer", 
						"<script> window.setTimeout('document.body.onkeydown=keyenter;curr_container=DgKeywords;',300)</script>");
					this.Page.RegisterStartupScript("submitform",
						"<script>function submitform(){}</script>");
                    break;
                case "Update":   
                    // The edit row's text boxes are the second control in cells 1 and 2.
                    word = ((TextBox)e.Item.Cells[1].Controls[1]).Text;
                    messages = ((TextBox)e.Item.Cells[2].Controls[1]).Text;
                    keyword = new Salary.Rule.Keyword(kid,word,messages);

                    DgKeywords.EditItemIndex= -1;
                    DgKeywords.SelectedIndex = -1;
                    try
                    {
                        // On failure an alert is registered and the method returns without
                        // reloading or rebinding.
                        KeywordDataAccess.SaveToDb (keyword,context);
                    }
                    catch(Exception ex)
                    {
                        RegistError("UpdateError","更新关键词失败:" + ex.Message);
                        return;
                    }
                    Keywords = KeywordDataAccess.LoadFromDb(context);
                    // Finds the saved keyword in the fresh list and pages to it: index 23 with
                    // PageSize 10 gives page 23/10 = 2.
                    int foundIndex = Keywords.IndexOf(keyword);
                    DgKeywords.CurrentPageIndex = foundIndex/DgKeywords.PageSize;
                    DgKeywords.DataSource = Keywords;
                    DgKeywords.DataBind();
                    break;
                case "Delete":  
                        word = "";
                        messages = "";           
                    // The object for the delete call is built from the id alone, with an empty
                    // word and message.
                    keyword = new Salary.Rule.Keyword(kid,word,messages);
                    DgKeywords.EditItemIndex= -1;
                    DgKeywords.SelectedIndex = -1;
                    try
                    {
                        KeywordDataAccess.Delete(keyword,context);
                    }
                    catch(Exception ex)
                    {
                        RegistError("UpdateError","删除关键词失败:" + ex.Message);
                        return;
                    }
                    Keywords = KeywordDataAccess.LoadFromDb(context);
                    // Steps back while the current page would start past the end. With PageSize
                    // 10, deleting one of 21 keywords while on page 2 leaves 20; 2*10 >= 20 moves
                    // to page 1, where 10 < 20 stops the loop. Page 0 is never left.
                    while(DgKeywords.CurrentPageIndex > 0 && DgKeywords.CurrentPageIndex * DgKeywords.PageSize >= Keywords.Count)
                        DgKeywords.CurrentPageIndex -= 1;
                    DgKeywords.DataSource = Keywords;
                    DgKeywords.DataBind();
                    break;
                case "Cancel":
                    // Cancel leaves the data untouched and only ends edit mode.
                    DgKeywords.EditItemIndex= -1;
                    DgKeywords.SelectedIndex = -1;
                    DgKeywords.DataSource = Keywords;
                    DgKeywords.DataBind();
                    break;        
            }
            }
            finally
            {
                context.Close();
            }
        }

        private void RegistError(string key,string msg)
        {
            // Backslashes are doubled first so the escapes added afterwards stay single. Quotes,
            // line breaks and angle brackets are then escaped so the message stays inside the
            // JavaScript string and cannot close the script element, and null becomes an empty
            // message.
            msg = (msg == null ? "" : msg).Replace("\\","\\\\").Replace("\"","\\\"").Replace("'","\\'").Replace("\r","\\r").Replace("\n","\\n").Replace("<","\\x3c").Replace(">","\\x3e");
            // Because scripts are registered by key, a second registration with the same key in
            // one request is ignored.
            Page.RegisterStartupScript(key,string.Format("<script language=javascript>alert(\"{0}\")</script>",msg));
        }

		private void RegistKey13Function()
		{
			Fetch.Common.WebPowerTools.RegistScriptFile(this,"/aspnet_client/Salary.Net/key13.js");
		}

        private void SelectItemCover1_OK(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this.Page);
            context.BeginTrans();
            // keyId must have been stored by the Rule command on an earlier request.
            int keyId = (int)this.ViewState["keyId"];
            Salary.Rule.Keyword keyword = new Salary.Rule.Keyword();
            keyword.ID = keyId;
            try 
            {
                // All existing links are removed and the picker's owned list is added back in one
                // transaction, so a failure leaves the previous links in place.
                KeywordDataAccess.DelRelatRule(keyword,context);
                #region 设置关联其它计算方法结果
                NameValueCollection nvs = SelectItemCover1.Owned;
                foreach(NameValue nv in nvs)
                {
                    RuleData rule = new RuleData(new Guid(nv.Value));
                    KeywordDataAccess.AddRelatRule(keyword,rule,context);
                }
                #endregion
                context.Commit();
            }
            catch(Exception ex)
            {
                context.Rollback();
                Dialog.ShowError("",ex);
            }
            finally
            {
                context.Close();
            }
        }

        private void BtnAdd_Click(object sender, System.EventArgs e)
        {
            Salary.Rule.Keyword kw = new Salary.Rule.Keyword();
            this.Keywords.Add(kw);
            // Opens the new row in edit mode on the last page: with 25 keywords after the add and
            // PageSize 10, the page is (25-1)/10 = 2 and the edit row is (25-1)%10 = 4.
            DgKeywords.CurrentPageIndex = (this.Keywords.Count - 1) / DgKeywords.PageSize;
            DgKeywords.EditItemIndex = (this.Keywords.Count - 1) % DgKeywords.PageSize;
            // The new keyword is not saved here; the grid's Update command is what calls SaveToDb.
            DgKeywords.DataSource = Keywords;
            DgKeywords.DataBind();
			// Registers the same key-handling scripts as the Edit command.
			RegistKey13Function();
			this.Page.RegisterStartupScript("KeyContainer", 
				"<script>window.setTimeout('document.body.onkeydown=keyenter;curr_container=DgKeywords;',300)</script>");
			this.Page.RegisterStartupScript("submitform",
				"<script>function submitform(){}</script>");
        }
    }
}
