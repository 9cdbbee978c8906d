/*
 * A dialog panel for creating or editing a calculation rule. OnInit fills Agents with a blank
 * entry and then every Mandatory rule, before InitializeComponent and base initialization run. The
 * Rule property keeps the edited RuleData in ViewState, and OnDataBinding copies its fields into
 * the inputs. BtnAddOk_Click copies the inputs back and validates the run month before raising
 * OnOK; cancel only hides and raises OnCANCEL. OnPreRender chooses the title from whether the rule
 * id is empty.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.Common.Time;
using Salary.Common.Context;
using Salary.DataAccess;
using Fetch.Common;
using Fetch.WebControls;
using Salary.SystemFramework;
using Salary.DataConfig;
using Salary.Rule;
using Salary.Rule.Common ;

namespace Salary.Web.Rule
{
	public class RuleDataModule : PanleDialogBase
	{
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.WebControls.TextBox TxtDesc;
		protected System.Web.UI.WebControls.DropDownList DdlType;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected System.Web.UI.WebControls.Label LblTitle;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected DropDownList DropDownList1;
		protected System.Collections.ArrayList Agents = new System.Collections.ArrayList();
		protected Label Label1;
		protected TextBox TxtYear;
		protected Label Label2;
		protected Label Label3;
		protected DropDownList DdlRunTimeMode;
		protected TextBox TxtMonth;
		protected TextButton BtnCancel;
		protected TextButton BtnOk;
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(EventArgs e)
		{
			//总是显示空记录
			RuleData r = new RuleData(Guid.Empty);
			r.RuleName = "";
			Agents.Add(r);
			// The context is closed straight after the single query.
			WebContext context = new WebContext(this.Page, true);
			RuleData[] rules = RuleDataAccess.RuleDatas(RuleTypeEnum.Mandatory, context);
			context.Close();
			for (int i = 0; i < rules.Length; i++)
			{
				Agents.Add(rules[i]);
			}
			
			InitializeComponent();
			base.OnInit (e);
		}
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
			BtnOk.Click += new System.EventHandler(this.BtnAddOk_Click);
			BtnCancel.Click += new EventHandler(this.BtnAddCancel_Click);
		}
		#region 公共属性

		public RuleData Rule
		{
			get
			{
				// The key is prefixed with the control ID, so two instances on one page keep
				// separate rules. OnDataBinding and OnPreRender dereference this value, so it must
				// be set before they run.
				return (RuleData)ViewState[ID + "Rule"];
			}
			set
			{
				ViewState[ID + "Rule"] = value;

                //策略类型的非法枚举数-99，因为原有的分析方法成员为非法枚举，
                //当修改非法枚举方法时，需要修改该方法所属类型以及所在的模板。
                if (value.RuleType == -99)
                {
                    DdlType.Enabled = true;
                }
                else
                {
                    DdlType.Enabled = false;
                }
			}
		}

		public string Title
		{
			get
			{
				return LblTitle.Text;
			}
			set
			{
				LblTitle.Text = value;
			}
		}
		#endregion
		protected override void OnDataBinding(EventArgs e)
		{
			TxtName.Text = Rule.RuleName;
			TxtDesc.Text = Rule.RuleDesc;
            // IrregularityMethodFlag rules are shown as Analysis. This changes the Rule object
            // itself, so later reads in the same request see Analysis.
            if (Rule.RuleType == (int)RuleTypeEnum.IrregularityMethodFlag)
            {
                Rule.RuleType = (int)RuleTypeEnum.Analysis;
            }
            DdlType.SelectedValue = Rule.RuleType.ToString();

            //策略在工资项的情况下，只能选择计算方法
            if (Rule.RuleType == (int)RuleTypeEnum.Mandatory)
            {
                DropDownList1.SelectedIndex = 0;
                DropDownList1.Enabled = false;
            }
            else
            {
                DropDownList1.Enabled = true;
            }           
           

            DdlRunTimeMode.SelectedValue = ((int)Rule.RuleRunTimeMode).ToString();

			// A RunYear of 0 means no year and shows as blank; the OK handler maps a blank year
			// back to 0.
			if (Rule.RunYear != 0)
			{
				TxtYear.Text = Rule.RunYear.ToString();
			}
			else
			{
				TxtYear.Text ="";
			}
			TxtMonth.Text = Rule.RuleRunMonth;
			base.OnDataBinding (e);
		}
		protected override void OnPreRender(EventArgs e)
		{
			if(Rule.ID == Guid.Empty)
			{
				Title = "新增计算方法";
			}
			else
			{
				Title = "修改计算方法";
			}
			base.OnPreRender (e);
	
		}
		private void BtnAddOk_Click(object sender, System.EventArgs e)
		{
			// Hidden first; the run-month error path calls Show again.
			Hide();
			this.Rule.RuleName = TxtName.Text;
			this.Rule.RuleDesc = TxtDesc.Text;
            if (DdlType.Enabled)
            {
                this.Rule.RuleType = int.Parse(DdlType.SelectedValue);
            }
           

            // "0" counts as no agent. In that case, or when the list is disabled, RuleAgent keeps
            // its previous value rather than being cleared.
            if (DropDownList1.Enabled && DropDownList1.SelectedValue != "0")
			{
				WebContext context = new WebContext(this.Page, true);
				this.Rule.RuleAgent =RuleDataAccess.GetRuleDataByID(new Guid(DropDownList1.SelectedValue),context );
				context.Close();
			}
			// Year and month are kept only in WheneverTimeScope mode; every other mode resets them
			// to 0 and "".
			if(int.Parse(DdlRunTimeMode.SelectedValue)==(int)RuleData.RuleRunTimeModeEnum.WheneverTimeScope)
			{
				// A year that is neither an integer nor blank, such as "abc", leaves RunYear
				// unchanged.
				if(PowerTools.IsInteger(TxtYear.Text))
				{
					this.Rule.RunYear = int.Parse(TxtYear.Text);
				}
				else if (TxtYear.Text.Trim().Length == 0)
				{
					this.Rule.RunYear = 0;
				}
				try
				{
					// If SetRunMonth throws, its message is shown, the dialog reopens and OnOK is
					// not raised. Name, description, type and agent stay already changed, and the
					// run-time mode is not updated.
					this.Rule.SetRunMonth(TxtMonth.Text);
				}
				catch(Exception ex)
				{
					new WebCommonDialog(this.Page).ShowMessage(ex.Message);
					Show();
					return;
				}
			}
			else
			{
				this.Rule.RunYear = 0;
				this.Rule.SetRunMonth("");
			}
			// The mode is stored only after the month has passed validation.
			this.Rule.RuleRunTimeMode = (RuleData.RuleRunTimeModeEnum)int.Parse(DdlRunTimeMode.SelectedValue);

			OnOK(e);
		}
		private void BtnAddCancel_Click(object sender, System.EventArgs e)
		{
			Hide();
			OnCANCEL(e);
		}
		/// <summary>
		/// Returns PnlMain and ifr_DivParent, in that order, to the base dialog class.
		/// </summary>
		protected override Control[] MainPanel()
		{
			Control[] ctls = new Control[2];
			ctls[0]= PnlMain;
			ctls[1]=ifr_DivParent;
			return ctls;
		}
	}
}
