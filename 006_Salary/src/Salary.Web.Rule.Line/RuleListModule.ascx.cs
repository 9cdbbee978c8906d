/*
 * A user control that lists salary rules in a paged DataGrid, filtered by a group of radio
 * buttons, and lets the user pick one rule as a dialog result. Bind reads the checked filter,
 * loads matching RuleData through RuleDataAccess and binds the grid. As each data row binds, its
 * rule is looked up again by ID so the row's hyperlink can point at the edit form for that rule's
 * type. A "Select" command stores the chosen rule in ViewState through SelectedRule and then
 * raises OnOK; the close button raises OnCANCEL instead.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.Rule;
using Salary.Purview;
using Salary.Rule.Common;

namespace Salary.Web.Rule.Line
{
    /// <summary>
    /// Dialog behaviour comes from the PanleDialogBase base class: this class overrides MainPanel
    /// and calls the base's OnOK and OnCANCEL to report the outcome.
    /// </summary>
    public class RuleListModule : Fetch.Common.PanleDialogBase
    {
        protected System.Web.UI.WebControls.RadioButton RbAgent;
        protected System.Web.UI.WebControls.RadioButton RbFormula;
        protected System.Web.UI.WebControls.RadioButton RbCode;
        protected System.Web.UI.WebControls.RadioButton RbParam;
        protected Fetch.WebControls.TextButton TextButton1;
        protected System.Web.UI.WebControls.DataGrid DgRules;
        protected System.Web.UI.WebControls.RadioButton RbAll;
        protected System.Web.UI.WebControls.Panel DivParent;
        protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
        protected System.Web.UI.WebControls.Literal TitleBar;
        protected System.Web.UI.WebControls.RadioButton RbLine;
        protected Fetch.WebControls.ImageButton BtnClose;
        protected System.Web.UI.WebControls.RadioButton RbExt;
        protected System.Web.UI.WebControls.RadioButton RbComplex;
        protected RuleData[] Rules;

        /// <summary>
        /// The ViewState key is prefixed with UniqueID, so several instances of this control on one
        /// page keep separate selections, and the value survives postbacks. Storing it in ViewState
        /// requires RuleData to be serializable.
        /// </summary>
        public RuleData SelectedRule
        {
            get
            {
                // Null means no rule has been selected yet.
                object selectedItem = this.ViewState[UniqueID+"Selected"];
                if(selectedItem != null )
                    return (RuleData)selectedItem;

                return null;
            }
            set
            {
                this.ViewState[UniqueID+"Selected"] = value;
            }
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent runs before base.OnInit so that Page_Load is attached before the
        /// Load event fires.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.DgRules.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DgRules_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Handlers are attached on every request, not only the first. Subscriptions do not
            // persist across postbacks, and postback events are raised after Load, so attaching
            // them here is early enough for them to fire.
            this.RbAll.CheckedChanged += new System.EventHandler(this.RbAll_CheckedChanged);
            this.RbAgent.CheckedChanged += new System.EventHandler(this.RbAgent_CheckedChanged);
            this.RbCode.CheckedChanged += new System.EventHandler(this.RbCode_CheckedChanged);
            this.RbParam.CheckedChanged += new System.EventHandler(this.RbParam_CheckedChanged);
            this.RbFormula.CheckedChanged += new System.EventHandler(this.RbFormula_CheckedChanged);
            this.RbLine.CheckedChanged +=new EventHandler(RbLine_CheckedChanged);
            this.RbExt.CheckedChanged +=new EventHandler(RbExt_CheckedChanged);
            this.RbComplex.CheckedChanged +=new EventHandler(RbComplex_CheckedChanged);
            this.DgRules.ItemCommand +=new DataGridCommandEventHandler(DgRules_ItemCommand);
            this.DgRules.PageIndexChanged += new DataGridPageChangedEventHandler(this.DgRules_PageIndexChanged);
            this.BtnClose.Click +=new EventHandler(this.BtnClose_Click);

            // Data is fetched only on the first load. On postbacks the grid restores itself from
            // ViewState, and the filter and paging handlers call Bind themselves when the list
            // must change.
            if(!this.Page.IsPostBack)
            {
                this.Bind();
            }

            // The client id passed to LockHead is built as ClientID + "_" + grid ID, for example
            // "RuleList1_DgRules". This must match the id the grid renders with. The key ensures
            // the script is registered only once per page.
            if(!this.Page.IsStartupScriptRegistered("lockRuleListModule"))
            {
                this.Page.RegisterStartupScript("lockRuleListModule","<script language=JavaScript >LockHead(Form1.all." + this.ClientID + "_" + this.DgRules.ID + ",1);</script>");
            }
        }


        /// <summary>
        /// Each filter is tested with a separate if, so if several buttons were checked the last
        /// match in this order wins. If none is checked, rules stays null and the grid is not
        /// rebound, which keeps its previous contents.
        /// </summary>
        private void Bind()
        {
            WebContext context = new WebContext(this.Page,true);
            RuleData[] rules = null;

            if(this.RbAll.Checked)
            {
                rules = RuleDataAccess.RuleDatas(context);
            }
            
            if(this.RbAgent.Checked)
            {
                rules = RuleDataAccess.RuleDatas(RuleTypeEnum.ChargeAgent,context);
            }

            if(this.RbCode.Checked)
            {
                rules = RuleDataAccess.RuleDatas(RuleTypeEnum.CodeRuleDefine,context);
            }

            if(this.RbFormula.Checked)
            {
                rules = RuleDataAccess.RuleDatas(RuleTypeEnum.Formula,context);
            }
            
            if(this.RbLine.Checked)
            {
                rules = RuleDataAccess.RuleDatas(RuleTypeEnum.LineFormula,context);
            }

            if(this.RbParam.Checked)
            {
                rules = RuleDataAccess.RuleDatas(RuleTypeEnum.ParameterDefine,context);
            }
            
            if(this.RbExt.Checked)
            {
                rules = RuleDataAccess.RuleDatas(RuleTypeEnum.ExtProperty,context);
            }

            if(this.RbComplex.Checked)
            {
                rules = RuleDataAccess.RuleDatas(RuleTypeEnum.ComplexRule,context);
            }

            // The context is closed once the array has been fetched; binding only needs the array.
            context.Close();

            if(rules != null)
            {
                this.DgRules.DataSource = rules;
                this.DgRules.DataBind();
            }
        }

        /// <summary>
        /// Every filter handler resets the page to 0 before rebinding. Without this, a page index
        /// from a longer list could exceed the page count of the newly filtered list.
        /// </summary>
        private void RbLine_CheckedChanged(object sender, EventArgs e)
        {
            this.DgRules.CurrentPageIndex = 0;
            this.Bind();
        }

        private void RbFormula_CheckedChanged(object sender, EventArgs e)
        {
            this.DgRules.CurrentPageIndex = 0;
            this.Bind();
        }

        private void RbParam_CheckedChanged(object sender, EventArgs e)
        {
            this.DgRules.CurrentPageIndex = 0;
            this.Bind();
        }

        private void RbCode_CheckedChanged(object sender, EventArgs e)
        {
            this.DgRules.CurrentPageIndex = 0;
            this.Bind();
        }

        private void RbAgent_CheckedChanged(object sender, EventArgs e)
        {
            this.DgRules.CurrentPageIndex = 0;
            this.Bind();
        }

        private void RbAll_CheckedChanged(object sender, System.EventArgs e)
        {
            this.DgRules.CurrentPageIndex = 0;
            this.Bind();
        }

        private void RbExt_CheckedChanged(object sender, EventArgs e)
        {
            this.DgRules.CurrentPageIndex = 0;
            this.Bind();
        }

        /// <summary>
        /// The rule ID is read from the first cell's text, and rows whose text is not a GUID are
        /// ignored. The full rule is loaded before the command name is checked, so any command
        /// costs one lookup, but only "Select" stores the rule and raises OnOK. The cast requires
        /// command sources to be LinkButtons.
        /// </summary>
        private void DgRules_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            string id = e.Item.Cells[0].Text;
            if(!Fetch.Common.PowerTools.IsGuidString(id))
                return;

            Guid guid = new Guid(id);
            WebContext context = new WebContext(this.Page,true);
            RuleData data = Salary.Rule.Common.RuleDataAccess.GetRuleDataByID(guid,context);
            context.Close();

            switch(((LinkButton)e.CommandSource).CommandName)
            {
                case "Select":
                    this.SelectedRule = data;
                    this.OnOK(e);
                    break;
                default:
                    break;
            }
        }

        private void DgRules_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // Edit and selection indices are cleared because they refer to row positions on the
            // old page and would otherwise apply to different rows on the new one.
            this.DgRules.EditItemIndex = -1;
            this.DgRules.SelectedIndex = -1;
            this.DgRules.CurrentPageIndex = e.NewPageIndex;
            // The grid needs its data source set again after the page index changes, so Bind is
            // called here.
            Bind();
        }

        protected override Control[] MainPanel()
        {
            return new Control[2]{this.DivParent,this.ifr_DivParent};
        }

        /// <summary>
        /// Cancelling leaves SelectedRule unchanged, so any earlier selection stays in ViewState.
        /// </summary>
        private void BtnClose_Click(object sender, System.EventArgs e)
        {
            this.OnCANCEL(e);
        }


        /// <summary>
        /// The stylesheets are registered at PreRender on every request, after event handlers have
        /// run.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            //加载CSS文件
            Fetch.Common.WebPowerTools.RegistCssFile(this.Page,"/css/Common.css");
            Fetch.Common.WebPowerTools.RegistCssFile(this.Page,"/css/Button.css");

            base.OnPreRender (e);
        }

        /// <summary>
        /// Only data rows (Item and AlternatingItem) are handled, so header, footer and pager rows
        /// are skipped. Each data row opens its own context and fetches its rule again, so a page
        /// of ten rows costs ten lookups.
        /// </summary>
        private void DgRules_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if(e.Item.ItemType==ListItemType.Item ||e.Item.ItemType ==ListItemType.AlternatingItem)
            {
                string id = e.Item.Cells[0].Text;
                if(!Fetch.Common.PowerTools.IsGuidString(id))
                    return;

                Guid guid = new Guid(id);
                WebContext context = new WebContext(this.Page,true);
                RuleData data = Salary.Rule.Common.RuleDataAccess.GetRuleDataByID(guid,context);
                context.Close();
                
                // The row template must contain a HyperLink with ID "HyperLink1", because the
                // result of FindControl is used without a null check.
                HyperLink ctlLink = (HyperLink)e.Item.FindControl("HyperLink1");
                ctlLink.NavigateUrl = BindUrl(data);
            }
        }
        
        /// <summary>
        /// Maps the rule type to a relative edit-form URL that carries the rule ID in the ruleid
        /// query parameter. ChargeAgent and CodeRuleDefine share RuleManagerForm. For example, a
        /// Formula rule yields "../Formula/FormulaRuleForm.aspx?ruleid=" followed by its ID. A null
        /// rule, or a type with no case here, gives an empty string.
        /// </summary>
        private string BindUrl(RuleData rule)
        {
            if(rule!=null)
            {
                string url = "";
                
                switch (rule.RuleType)
                {
                    case RuleTypeEnum.ChargeAgent:
                        url = "../RuleManagerForm.aspx?ruleid=" + rule.ID;
                        break;

                    case RuleTypeEnum.CodeRuleDefine:
                        url = "../RuleManagerForm.aspx?ruleid=" + rule.ID;
                        break;

                    case RuleTypeEnum.ParameterDefine:
                        url = "../Param/ParamRuleForm.aspx?ruleid=" + rule.ID;
                        break;

                    case RuleTypeEnum.Formula:
                        url = "../Formula/FormulaRuleForm.aspx?ruleid=" + rule.ID;
                        break;

                    case RuleTypeEnum.LineFormula:
                        url = "../Line/LineRuleForm.aspx?ruleid=" + rule.ID;
                        break;
                        
                    case RuleTypeEnum.ExtProperty:
                        url = "../ExtProperty/ExtPropertyRuleForm.aspx?ruleid=" + rule.ID;
                        break;

                    case RuleTypeEnum.ComplexRule:
                        url = "../Complex/ComplexRuleForm.aspx?ruleid=" + rule.ID;
                        break;

                    default:
                        break;
                }
                
                return url;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Resets to the first page before rebinding, the same as the other filter handlers.
        /// </summary>
        private void RbComplex_CheckedChanged(object sender, EventArgs e)
        {
            this.DgRules.CurrentPageIndex = 0;
            this.Bind();
        }
    }
}
