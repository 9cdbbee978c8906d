/*
 * Adds previous-step and next-step buttons to the ChangeState page; each one loads the flow chosen
 * in DDLFlows and moves its current step one place along its step list.
 */
using System;
using System.Web.UI.WebControls;

namespace Salary.Web.WorkFlow
{
	/// <summary>
	/// 工作流程列表：ChangeState 的页面，另有把流程移到上一步、下一步的按钮。
	/// </summary>
	public class WorkFlowList : ChangeState
	{
		protected Button BtnPreStep;
		protected Button BtnNextStep;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			BtnPreStep.Click += delegate { MoveStep(-1); };
			BtnNextStep.Click += delegate { MoveStep(1); };
		}

		private void MoveStep(int offset)
		{
			// The flow is loaded fresh from its file and the state table, so the move starts from
			// the saved current step.
			Salary.WorkFlow.WorkFlow flow = Salary.WorkFlow.WorkFlow.GetWorkFlow(DDLFlows.SelectedValue);
			if (flow == null) return;
			Salary.WorkFlow.Step[] steps = flow.ListSteps();
			for (int i = 0; i < steps.Length; i++)
			{
				// When the current step is already first (offset -1) or last (offset 1), or no
				// step has the current name, nothing changes.
				if (steps[i].StepName == flow.CurrentStep && i + offset >= 0 && i + offset < steps.Length)
				{
					flow.SetCurrentStep(steps[i + offset].StepName, new Salary.Common.Context.WebContext(this));
					return;
				}
			}
		}
	}
}
