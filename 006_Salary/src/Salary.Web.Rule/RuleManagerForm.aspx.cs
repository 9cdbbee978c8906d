/*
 * Lists salary calculation rules in a paged grid and lets the user filter, add, edit and delete
 * them, open their editors, and assign keywords and employee types. The current result set lives
 * in ViewState["Rules"] and the page index in ViewState["CurrenPage"], so Page_Load restores both
 * on each postback before any click handler runs. Handlers that change data reload Rules, store
 * them again and call DateBind. ViewState["Kind"] tells the shared RuleDataModule1 editor whether
 * it is adding or editing, and ViewState["ruleId"] keeps the rule chosen for the keyword or
 * employee-type dialog until that dialog reports back.
 */
namespace Salary.Web.Rule
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Salary.Common.Context;
    using Salary.Common.Etype;
    using Fetch.Common;
    using Salary.Common;
    using System.Collections;
    using Fetch.WebControls;
    using Salary.Rule;
    using Salary.Rule.Common;
	using Salary.Web.Common;

    public class RuleManagerForm : System.Web.UI.Page
    {
        /// <summary>
        /// Rows per grid page; DateBind slices Rules by it and PerPage derives the last page index
        /// from it.
        /// </summary>
        private const int PageSize = 18;
        protected System.Web.UI.WebControls.DataGrid DgRules;
		protected DropDownList DdlRuleType;
        protected System.Web.UI.WebControls.Label LblCaption;
        /// <summary>
        /// Result set the grid was last bound to, restored from ViewState on postback so paging
        /// works on the same list the user last saw.
        /// </summary>
        protected Salary.Rule.RuleData[] Rules;
        protected ImageTextButton ImageTextButton1;
        protected RuleDataModule RuleDataModule1;        
		protected Salary.Web.Common.SelectItemCover SelectItems1;
        protected ModalDialog ModalDialog1;
        protected Panel Panel1;
        protected HtmlInputHidden GridScroll;
        protected ArrayList Agents = new ArrayList();
		protected TextButton LbtSearch;
		protected TextBox txtSearch;
		protected TextButton tbFirst;
        protected TextButton tbPre;
		protected TextButton tbNext;
		protected TextButton tbEnd;		
        private WebCommonDialog Dialog;
		/// <summary>
		/// Zero-based page index; it survives between requests only because it is written to and
		/// read back from ViewState["CurrenPage"].
		/// </summary>
		private int CurrenPage=0;

        protected override void OnPreRender(EventArgs e)
        {
            // The hidden GridScroll field posts back the grid div's scroll offset, and replaying
            // it keeps the list at the same position after a postback. A missing value, or one
            // that PowerTools.IsInteger rejects, becomes 0, so only integer text is written into
            // the script.
            string scroll = Request.Form["GridScroll"];
            if (scroll=="" || scroll==null || !PowerTools.IsInteger(scroll))
            {
                scroll="0";
            }
            this.Page.RegisterStartupScript("GridScroll","<script language=javascript>GridDiv.scrollTop="+scroll+";</script>");
            base.OnPreRender(e);
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            // The four paging buttons share PerPage and are told apart by their CommandName.
            this.RuleDataModule1.OK += new System.EventHandler(this.RuleDataModule1_OK);
            this.RuleDataModule1.CANCEL += new System.EventHandler(this.RuleDataModule1_CANCEL);
            this.SelectItems1.OK+=new EventHandler(SelectItems1_OK);
			this.ModalDialog1.SelectOK+=new EventHandler(ModalDialog1_SelectOK);
            this.tbEnd.Click+=new EventHandler(PerPage);
			this.tbFirst.Click+=new EventHandler(PerPage);		
			this.tbNext.Click+=new EventHandler(PerPage);	
			this.tbPre.Click+=new EventHandler(PerPage);	
			this.ImageTextButton1.Click+=new EventHandler(ImageTextButton1_Click);				    
			this.LbtSearch.Click+=new EventHandler(LbtSearch_Click);
			Dialog = new WebCommonDialog(this);
			WebContext context=new WebContext(this,true);
            try
            {
                if (!this.IsPostBack)
                {
					// The page index is stored on the first visit because postbacks cast
					// ViewState["CurrenPage"] straight to int.
					CurrenPage=0;
					this.ViewState["CurrenPage"]=CurrenPage;

                    // A numeric RuleType query value preselects that type and runs the same search
                    // as the search button, which also stores Rules and resets the page. Otherwise
                    // every rule is listed, with the "-1" dropdown entry and the caption for all.
                    string ruleType = Page.Request["RuleType"];
                    if (PowerTools.IsInteger(ruleType))
                    {
						this.DdlRuleType.SelectedValue = ruleType;//前个页面传来的计算方法类型
                        this.LblCaption.Text = this.DdlRuleType.SelectedItem.Text + " 计算方法";
                        this.LbtSearch_Click(new object(),new EventArgs());                        
                    }
                    else
                    {
						Rules=RuleDataAccess.RuleDatas(context);
						this.ViewState["Rules"]=Rules;
						DateBind(Rules,0);
						this.DdlRuleType.SelectedValue = "-1";
                        this.LblCaption.Text = "全部";
                    }

                    // A ruleid that names an agent-type rule replaces the list above with the
                    // rules that agent covers, selects the "-2" entry and hides the editor. A rule
                    // of any other type, or an unknown id, leaves the list unchanged.
                    string ruleID = Page.Request["ruleid"];
                    if (ruleID!=null && PowerTools.IsGuidString(ruleID))
                    {
                        Guid ruleGuid = new Guid(ruleID);
						RuleData rule=RuleDataAccess.GetRuleDataByID(ruleGuid,context);
                        if (rule!=null && rule.RuleType ==RuleType.AGENTY)
                        {
							Rules = RuleDataAccess.RuleDatas(rule,context);
							this.ViewState["Rules"]=Rules;
							DateBind(Rules,CurrenPage);
                            this.LblCaption.Text = rule.RuleName + " 代理的计算方法";
                            
							this.DdlRuleType.SelectedValue = "-2";
                            RuleDataModule1.Hide();
                        }
                    }

                }
                else
                {
					// On postback the page index and list are restored; if no list was stored, all
					// rules are reloaded.
					CurrenPage=(int)this.ViewState["CurrenPage"];
					if(this.ViewState["Rules"]!=null)
					{
						Rules=(RuleData[])this.ViewState["Rules"];
					}
					else
					{
						Rules = RuleDataAccess.RuleDatas(context);
					}
					
					DateBind(Rules,CurrenPage);
                }
            }
            finally
            {
                context.Close();
            }
			WebPowerTools.RegistScriptFile(this,"/aspnet_client/salary.net/EtypeSelect.js");
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
			this.txtSearch.TextChanged+=new EventHandler(this.txtSearch_TextChanged);
			this.LbtSearch.Click+=new EventHandler(this.LbtSearch_Click);
			this.DgRules.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgRules_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// 重定向到指定的计算方法。
        /// </summary>
        /// <param name="rule">计算方法</param>
        private void RedirectConcreteRule(RuleData rule)
        {
			// A null rule, such as an id that no longer exists, does nothing. Each concrete type
			// redirects to its own editor page with the id in the query string, and
			// Redirect(url,false) lets the current request finish. An agent rule stays on this
			// page and lists the rules it covers, the same as the ruleid path in Page_Load. Types
			// not listed fall through to default and do nothing.
			if(rule!=null)
			{
				switch (rule.RuleType)
				{
					case RuleType.CODE://代码
						Response.Redirect("Code/CodeRuleForm.aspx?ruleid="+rule.ID,false);
						break;
					case RuleType.PARAM://参数
						Response.Redirect("Param/ParamRuleForm.aspx?ruleid="+rule.ID,false);
						break;
					case RuleType.FORMULA://数学表达式
						Response.Redirect("Formula/FormulaRuleForm.aspx?ruleid="+rule.ID,false);
						break;
					case RuleType.LINE://线性
						Response.Redirect("Line/LineRuleForm.aspx?ruleid="+rule.ID,false);
						break;
					case RuleType.AGENTY://代理模式
						Rules = RuleDataAccess.RuleDatas(rule,new WebContext(this));
						this.ViewState["Rules"]=Rules;
						DateBind(Rules,CurrenPage);
						LblCaption.Text=rule.RuleName+" 代理的计算方法";
						DdlRuleType.SelectedValue="-2";
						RuleDataModule1.Hide();
						break;
					case RuleType.EXTPROPERTY://解析扩展属性
						Response.Redirect("ExtProperty/ExtPropertyRuleForm.aspx?ruleid="+rule.ID,false);
						break;
					case RuleType.COMPLEX://复合公式
						Response.Redirect("Complex/ComplexRuleForm.aspx?ruleid="+rule.ID,false);
						break;
					default:
						break;
				}
			}
        }

        private void DgRules_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {

            // Cell 0 of the row holds the rule id, and rows whose first cell is not a GUID are
            // ignored. The rule is loaded once here and used by every command below.
            string ruleStrDataGrid = ((System.Web.UI.WebControls.TableRow)e.Item).Cells[0].Text;
            if (!PowerTools.IsGuidString(ruleStrDataGrid))
                return;
            Guid rid = new Guid(ruleStrDataGrid);
            WebContext context=new WebContext(this);
            RuleData rule = RuleDataAccess.GetRuleDataByID(rid,context);

            switch (((LinkButton)e.CommandSource).CommandName)
            {
                case "Select" : //选择计算方法
                    this.RedirectConcreteRule(rule);
                    break;

                // Setting "Edit" in Kind makes RuleDataModule1_OK call UpdateRule instead of
                // AddRule.
                case "Edit" :
                    this.ViewState["Kind"]="Edit";
                    this.RuleDataModule1.Rule=rule;
                    this.RuleDataModule1.DataBind();
                    RuleDataModule1.Show();
                    break;

                // The delete runs in its own transaction and is rolled back with an error dialog
                // on failure. In either case the full rule list is reloaded and the current page
                // rebound, so any earlier filter is dropped.
                case "Delete" : //从数据库中删除指定的计算方法
					try
					{
						context.BeginTrans();
						RuleDataAccess.DeleteRule(rule,context);
						context.Commit();
                    }
                    catch(Exception ex)
					{
						context.Rollback();
                        Dialog.ShowError("删除计算方法失败，请查阅日志文件。",ex);
                    }
					finally
					{
						context.Close();
					}
					Rules = RuleDataAccess.RuleDatas(context);
					this.ViewState["Rules"]=Rules;
					DateBind(Rules,CurrenPage);
                    break;

                // Stores the rule id for ModalDialog1_SelectOK, then opens the employee-type
                // picker with the rule's current selection, serialised by EtypeSelection.ToString
                // and URL-encoded into the Value parameter.
                case "Etype" : //人员类型选择
                    this.ViewState["ruleId"]=rid;
					EtypeSelection etype=new EtypeSelection(rule,context);
					ModalDialog1.Visible=true;
					string url=HttpUtility.UrlEncode(etype.ToString());
					ModalDialog1.Url="/Common/Etype/EtypeSelectCover.aspx?Value="+url;
                    break;

                // Stores the rule id for SelectItems1_OK and fills both lists of the picker:
                // keywords already related to the rule and all the others. Each keyword goes in as
                // name Key and value ID text, so the OK handler can parse the IDs back.
                case "Keyword" :  //关键字选择
                    this.ViewState["ruleId"]=rid;
                    this.SelectItems1.Show();
                    this.SelectItems1.Caption="计算方法 " + rule.RuleName +" 的关联关键字：";
                    
                    Fetch.Common.NameValueCollection owner=new Fetch.Common.NameValueCollection();
                    Fetch.Common.NameValueCollection notOwner=new Fetch.Common.NameValueCollection();
					KeywordCollection owned=KeywordDataAccess.RelateKeywords(rule,context);
					KeywordCollection notOwned=KeywordDataAccess.NotRelateKeywords(rule,context);
					foreach (Keyword keyword in owned)
                    {
                        Fetch.Common.NameValue nv = new Fetch.Common.NameValue(keyword.Key, keyword.ID.ToString());
                        owner.Add(nv);
                    }

                    foreach(Keyword keyword in notOwned)
                    {
                        Fetch.Common.NameValue nv = new Fetch.Common.NameValue(keyword.Key, keyword.ID.ToString());
                        notOwner.Add(nv);
                    }

                    SelectItems1.OwnerTitle="关联关键字";
                    SelectItems1.NotOwnerTitle="其他关键字";
                    SelectItems1.ImportValue(owner,notOwner);
                    break;
            }
        }

		private void ImageTextButton1_Click(object sender, System.EventArgs e)
		{
			// A new rule starts as RuleType.NULL. When the dropdown holds a real type (a value of
			// 0 or more) that type is preset; the negative "-1" and "-2" entries leave it unset.
			RuleData ruleData=new RuleData();
			ruleData.RuleType=RuleType.NULL;
			if(int.Parse(this.DdlRuleType.SelectedValue)>=0)			
			{
				ruleData.RuleType=int.Parse(this.DdlRuleType.SelectedValue);
			}
			this.ViewState["Kind"]="Add";
			RuleDataModule1.Rule=ruleData;
			this.RuleDataModule1.DataBind();
			RuleDataModule1.Show();
		}

        /// <summary>
        /// Saves the editor's rule in one transaction and picks update or add from
        /// ViewState["Kind"]. If Kind is missing, nothing is written but the commit still runs. On
        /// failure the editor stays open and the list is not reloaded. On success Kind is cleared,
        /// all rules are reloaded onto the current page and the editor is hidden.
        /// </summary>
        private void RuleDataModule1_OK(object sender, System.EventArgs e)
        {
			RuleData rule=RuleDataModule1.Rule;

			WebContext context=new WebContext(this);
            try
            {
                context.BeginTrans();
                if (this.ViewState["Kind"]!=null)
                {
					if(this.ViewState["Kind"].Equals("Edit"))//当编辑的时候
					{
						RuleDataAccess.UpdateRule(rule,context);
					}
					else if(this.ViewState["Kind"].Equals("Add"))//当增加的时候
					{
						RuleDataAccess.AddRule(rule,context);
					}
                }
                context.Commit();
                this.ViewState["Kind"]=null;
            }
            catch(Exception ex)
            {
                context.Rollback();
                Dialog.ShowError("保存计算方法失败，请查阅日志文件。", ex);
                RuleDataModule1.Show();
                return;
            }
            finally
            {
                context.Close();
            }
            
            Rules = RuleDataAccess.RuleDatas(context);
            this.ViewState["Rules"]=Rules;
            DateBind(Rules,CurrenPage);
            RuleDataModule1.Hide();
        }

        private void RuleDataModule1_CANCEL(object sender, System.EventArgs e)
        {
            RuleDataModule1.Hide();
            this.ViewState["Kind"]=null;
        }


        /// <summary>
        /// Replaces the rule's keyword links. All existing relations are deleted, then one is added
        /// for each item in the picker's Owned list, with its value parsed back to the keyword ID.
        /// Everything commits or rolls back together, so an error keeps the earlier links.
        /// </summary>
        private void SelectItems1_OK(object sender, EventArgs e)
        {
            WebContext context= new WebContext(this.Page);
            context.BeginTrans();

            Guid ruleID = new Guid(ViewState["ruleId"].ToString());
            RuleData rule = new RuleData(ruleID);

            try
            {
                //删除该规则所有的关联关键字
                KeywordDataAccess.DelRelatRule(rule,context);

                //增加选中的关联关键字

                foreach (Fetch.Common.NameValue nv in this.SelectItems1.Owned)
                {	
					Keyword keyword=new Keyword();
                    keyword.ID = int.Parse(nv.Value);
                    KeywordDataAccess.AddRelatRule(keyword,rule,context);
                }

                context.Commit();
            }
            catch (Exception ex)
            {
                context.Rollback();
                Dialog.ShowError("",ex);
            }
            finally
            {
                context.Close();
            }
        }

        private void ModalDialog1_SelectOK(object sender,EventArgs e)
        {	
			// Only the id is needed here: a RuleData built from the id stored by the Etype
			// command, plus the dialog's return value, is enough for SaveToDB inside one
			// transaction.
			Guid ruleID = new Guid(ViewState["ruleId"].ToString());
			RuleData rule=new RuleData(ruleID);
			EtypeSelection etypeSel=new EtypeSelection(rule,ModalDialog1.ReturnValue);

			WebContext context= new WebContext(this.Page);
			context.BeginTrans();
            try
            {	
				etypeSel.SaveToDB(rule,context);

				context.Commit();
            }
            catch (Exception ex)
            {
                context.Rollback();
                Dialog.ShowError("更新计算方法人员类型信息错",ex);
            }
            finally
            {
                context.Close();
            }
		}

		/// <summary>
		/// Filters by the search text and the dropdown type, updates the caption, stores the result
		/// and goes back to page 0. txtSearch's TextChanged is routed here as well.
		/// </summary>
		private void LbtSearch_Click(object sender, EventArgs e)
		{
			WebContext context=new WebContext(this.Page);
			Rules=RuleDataAccess.RuleDatas(txtSearch.Text,int.Parse(DdlRuleType.SelectedValue),context);
			LblCaption.Text = this.DdlRuleType.SelectedItem.Text + " 计算方法";
			this.ViewState["Rules"]=Rules;
			CurrenPage=0;
			this.ViewState["CurrenPage"]=CurrenPage;
			DateBind(Rules,0);
		}

		/// <summary>
		/// Binds one page of rules. A list of at most PageSize items is bound whole and the page
		/// index is ignored. A longer list is sliced from CurrenPage*PageSize for up to PageSize
		/// items: with 40 rules and page 2, j runs from 36 to 39 and four rows are shown. A start
		/// past the end gives an empty grid.
		/// </summary>
		public void DateBind(RuleData[] rules,int CurrenPage)
		{
			if (rules.Length<=PageSize)
			{
				this.DgRules.DataSource=rules;
			}
			else
			{
				int i=0;
				int j=CurrenPage*PageSize;
				ArrayList rulelist=new ArrayList();
				for(;j<rules.Length;j++)
				{
					if(i>=PageSize)
					{
						break;
					}
					rulelist.Add(rules[j]);
					i++;
				}
				this.DgRules.DataSource=(RuleData[])rulelist.ToArray(typeof(RuleData));
			}
			this.DgRules.DataBind();
		}

		/// <summary>
		/// Buttons send FIRST, PREVIOUS, NEXT or LAST as CommandName, matched without regard to
		/// case. The last index is (Length-1)/PageSize, with a floor of 0 for an empty list: 37
		/// rules give 36/18 = 2, so pages 0 to 2. Any other name leaves the page unchanged but
		/// still rebinds.
		/// </summary>
		public void PerPage(object sender, System.EventArgs e)
		{
			string cmmd=((LinkButton)sender).CommandName;
			switch(cmmd.ToUpper())
			{
				case "FIRST":
					CurrenPage=0;
					break;
				case "PREVIOUS":
					CurrenPage=Math.Max(CurrenPage-1,0);
					break;
				case "NEXT":
					CurrenPage=Math.Min(CurrenPage+1,Math.Max(Rules.Length-1,0)/PageSize);
					break;
				case "LAST":
					CurrenPage=Math.Max(Rules.Length-1,0)/PageSize;
					break;
			}
			this.ViewState["CurrenPage"]=CurrenPage;
			DateBind(Rules,CurrenPage);
		}

		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			// Editing the search text posts back through the same filter as the search button.
			this.LbtSearch_Click(sender,e);
		}
		#endregion
    }
}
