/*
 * Lets the logged-on operator advance their own state within the current step of a chosen
 * workflow. The drop-down lists the workflows, and CurrFlow reloads the selected one on every
 * access. OnPreRender labels the current step, highlights it in the steps grid and builds a table
 * with a button for each of the user's operator entries. Those buttons post back with target
 * "NextState", and Page_Load then moves the matching operator to the next state, saves the flow
 * and redirects.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Salary.Web.WorkFlow
{
	/// <summary>
	/// ChangeState 的摘要说明。
	/// </summary>
	public class ChangeState : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Panel PnlStepList;
		protected System.Web.UI.WebControls.Panel PnlStateList;
		protected System.Web.UI.WebControls.Panel PnlTop;
		protected System.Web.UI.WebControls.Label LblCurrent;
		protected System.Web.UI.WebControls.DropDownList DDLFlows;
		protected System.Web.UI.WebControls.DataGrid DgSteps;

		#region Factory
		private Salary.WorkFlow.WorkFlow currFlow=null;
		

		private Salary.WorkFlow.WorkFlow CurrFlow
		{
			get 
			{
				// The getter does no caching, so each read calls GetWorkFlow again with the
				// selected file name.
				return Salary.WorkFlow.WorkFlow.GetWorkFlow(this.DDLFlows.SelectedValue);
			}
		}

		private string CurrStep
		{
			get 
			{
				return CurrFlow.CurrentStep;
			}
			set 
			{
				CurrFlow.SetCurrentStep(value,new Salary.Common.Context.WebContext(this.Page));
			}
		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			
			if (!this.Page.IsPostBack) 
			{

                // The list is bound only on first load; later requests keep the selection from
                // view state, which is already restored when Load runs.
                Salary.WorkFlow.WorkFlow[] flows = Salary.WorkFlow.WorkFlow.GetWorkFlow(new Salary.Common.Etype.EtypeSelection("*0").AllEtypes);

                this.DDLFlows.DataSource = flows;
                this.DDLFlows.DataTextField = "FlowName";
                this.DDLFlows.DataValueField = "FlowFileName";
                this.DDLFlows.DataBind();

                if (flows!=null&&flows.Length > 0)
                {
                    //default first
                    this.DDLFlows.SelectedIndex = 0;
                }

				if (flows!=null&&flows.Length == 1) 
				{
					return;
				}
			}
            else //回发
            {
                // "__EVENTTARGET" and "__EVENTARGUMENT" are the standard ASP.NET postback fields.
                // The argument is the "LoginClass/LoginName" key that ListOperators writes into
                // each button's NextState(...) call.
                if (Request["__EVENTTARGET"] == "NextState")
                {
                    Salary.WorkFlow.Step currStep = CurrFlow.GetStep(CurrFlow.CurrentStep);

                    if (currStep == null)
                    {
                        return;
                    }


                    Salary.WorkFlow.State[] states = currStep.ListStepState();
                    Salary.WorkFlow.Operator[] operators = currStep.ListOperator();
					//获取数据
					int opPosition = -1;
					int statePosition = -1;

					//寻找 操作员
					for (opPosition=0;opPosition<operators.Length;opPosition++)
					{
                        // If no operator matches, the loop ends with opPosition equal to
                        // operators.Length, and the range check below skips the update.
                        if (operators[opPosition].logon != null && operators[opPosition].logon.LoginClass + "/" + operators[opPosition].logon.LoginName == Request["__EVENTARGUMENT"])
                        {
                            break;
                        }

					}
					//该若干员存在 且 当前状态为其设定的状态
					if (opPosition >=0 && opPosition<operators.Length  
						)
					{
						//找该状态在当前 步骤内音序

						for (statePosition=0;statePosition<states.Length;statePosition++)
						{
							// This finds the operator's current state within the step's ordered
							// states; no match leaves statePosition equal to states.Length.
							if (states[statePosition]._State == operators[opPosition].CurrentState  )
							{
								break;
							}
						}

						//找到该状态 且并不是该步骤内状态最后一个时执行
						if (statePosition >=0 && statePosition<states.Length -1 )
						{

							if (Request["__EVENTTARGET"] == "NextState")
							{
                                operators[opPosition].SetCurrentState(states[statePosition + 1]._State, new Salary.Common.Context.WebContext(this.Page));
              
								CurrFlow.Save();
							}

						}
					}

                    // Redirecting turns the postback into a fresh GET, so a browser refresh cannot
                    // advance the state again. The reloaded page selects the first workflow again.
                    Response.Redirect("ChangeState.aspx",true);
                }

            }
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// The step list and operator table are built in PreRender, after any postback handling, so
		/// they show the state just saved. The table is rebuilt on every request because dynamic
		/// controls are not kept between requests.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			string str="";

            if (CurrFlow != null)
            {
                // With no workflow selected, the label is cleared and neither list is built.
                str += "-" + CurrFlow.CurrentStep;
            }
			LblCurrent.Text=str;

            if (CurrFlow != null)
            {
                this.ListSteps();

                this.ListOperators();
            }

            base.OnPreRender (e);
		}

        /// <summary>
        /// 列出所有环节
        /// </summary>
        private void ListSteps()
        {
            Salary.WorkFlow.Step[] steps = CurrFlow.ListSteps();
            DgSteps.DataSource = steps;
            DgSteps.DataBind();

            for (int i = 0; i < steps.Length; ++i)
            {
                if (steps[i].StepName == CurrFlow.CurrentStep)
                {
                    // The row whose name equals CurrentStep is selected. If several match, the
                    // last one wins; if none match, SelectedIndex keeps its earlier value.
                    DgSteps.SelectedIndex = i;
            
                }
            }

        }

		/// <summary>
		/// 按照操作员选择当前状态，进入一个环节。
		/// </summary>
		private void ListOperators()
		{
            Salary.WorkFlow.Step currStep = CurrFlow.GetStep(CurrFlow.CurrentStep);

			if (currStep == null) 
			{
				return ;
			}


            Salary.WorkFlow.State[] states = currStep.ListStepState();
            Salary.WorkFlow.Operator[] operators = currStep.ListOperator();

			HtmlTable tb=new HtmlTable ();
			tb.Attributes["class"] = "TableStyle";
			tb.Attributes["style"] = "border-width:0px;width:80%;border-collapse:collapse;Z-INDEX: 101";


			// Only operator entries whose LoginClass and LoginName equal the session's "Logon" get
			// a row, and only when their current state is states[i].
			Salary.Login.Logon srcLogon = (Salary.Login.Logon) this.Page.Session["Logon"];


            for (int i = 0; i < states.Length; i++)
            {
                for (int j = 0; j < operators.Length; j++)
                {
                    if (operators[j].logon != null &&
                        operators[j].logon.LoginClass == srcLogon.LoginClass &&
                        operators[j].logon.LoginName == srcLogon.LoginName &&
                        operators[j].CurrentState == states[i]._State)
                    {
                        //表格一行一列
                        HtmlTableRow tr = new HtmlTableRow();
						tr.Attributes["class"] = "TableItem";

                        tb.Rows.Add(tr);
                        HtmlTableCell th = new HtmlTableCell();
                        tr.Cells.Add(th);
                        // The row has two cells: the first stays empty, and th is reassigned so
                        // the button or text goes into the second.
                        th = new HtmlTableCell();
                        tr.Cells.Add(th);


                        // A button offering the next state appears unless the operator is already
                        // in the step's last state; in that case the cell only names the final
                        // state.
                        if (i < states.Length - 1)
                        {
                            //button

                            HtmlButton lb = new HtmlButton();
                            // These are plain client-side buttons with no server click handler,
                            // and their script carries the login key that Page_Load matches.
                            lb.Attributes["onclick"] = "NextState('" + operators[j].logon.LoginClass + "/" + operators[j].logon.LoginName + "')";

                            th.Controls.Add(lb);
                            lb.InnerText = "报告：" + states[i + 1]._State;
                        }
                        else
                        {
                            th.InnerText = "已在：" + states[states.Length - 1]._State;
                        }

                    }
                }
                // One empty TableItem row is added after each state, whether or not that state
                // produced operator rows.
                HtmlTableRow tr1 = new HtmlTableRow();
				tr1.Attributes["class"] = "TableItem";
                tb.Rows.Add(tr1);
            }



			this.PnlStateList.Controls .Add (tb );
		}

	}
}
