/*
 * Hosts the Wizard user control and passes each Report event from it to the base view's Report,
 * along with the control's ReportCommand.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Salary.UIP;
using Salary.SystemFramework;

namespace Salary.Web.WorkFlow
{
	/// <summary>
	///		Wizard 的摘要说明。
	/// </summary>
	public class Wizard1 : Salary.UIP.WebViewBase
	{
		protected Salary.Web.WorkFlow.Wizard WizardControl;

		/// <summary>
		/// Postback click events run after Load, so the handler attached here is in place before
		/// the wizard raises Report.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			WizardControl.Report += new EventHandler(WizardControl_Report);
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{  
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void WizardControl_Report(object sender, EventArgs e)
		{
			base.Report(WizardControl.ReportCommand);
		}
	}
}
