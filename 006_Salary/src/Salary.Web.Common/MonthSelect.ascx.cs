/*
 * A control for moving the payroll run month forward. On the first load, DdlMonth lists each month
 * from the current payroll date through next calendar month, with the last one selected. The jz
 * button checks the choice is later than the current payroll date. When the departmentfix table is
 * empty, it resets the date at once and reports "progress end". Otherwise it passes a RuntimeInfo
 * with a time scope from the old date to the new one to the base SetRuntimeInfo and reports
 * "Success".
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.WebControls;
using Fetch.Common;

using Salary.UIP;

using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.Common.Time;
namespace Salary.Web.Common
{
	/// <summary>
	///		MonthSelect 的摘要说明。
	/// </summary>
	public class MonthSelect : WebViewBase
    {
		protected System.Web.UI.WebControls.Label Label;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button jz;
		protected System.Web.UI.WebControls.DropDownList DdlMonth;
		private WebCommonDialog Dialog;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new WebCommonDialog(this.Page);
			if (!IsPostBack) 
			{
				DateTime nextTime=DateTime.Now.AddMonths(1);
				DateTime currentDate = TimeController.CurrentDate(new WebContext(this.Page));
				// Counts months inclusively. For example, a payroll date in January with next
				// month being April of the same year gives 4-1+1 = 4 items, January through April.
				// A payroll date after next month gives a count of zero or less and an empty list.
				int monthAmount=(nextTime.Year*12+nextTime.Month)-(currentDate.Year*12+currentDate.Month)+1;
				int i;
				for(i=0;i<monthAmount;i++)
				{
					// The item value is yyyyMM, which textDate_TextChanged parses back with the
					// same pattern. The text is the year and month in Chinese form.
					string monthValue=Fetch.Common.DateFormat.Format(currentDate,"yyyyMM");
					object[] pa={currentDate.Year,"年",currentDate.Month,"月"};
					string monthText=string.Concat(pa);
					ListItem luti=new ListItem(monthText,monthValue);
					this.DdlMonth.Items.Add(luti);
					currentDate=currentDate.AddMonths(1);
				}
				// Selects the last item added, which is next calendar month.
				this.DdlMonth.SelectedIndex=i-1;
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
			this.jz.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			textDate_TextChanged();
		}



		private void Button2_Click(object sender, System.EventArgs e)
		{
			WebContext   context = new WebContext(this.Page);
			TimeController.CurrentDate(context);
		}
		private void textDate_TextChanged()
		{
			WebContext context = new WebContext(this.Page);
			DateTime oldSetTime=TimeController.CurrentDate(context);
			string newSetTime =this.DdlMonth.SelectedItem.Value;
			// An empty value stops with a message, and the payroll date is not changed.
			if (newSetTime=="")
			{
				Dialog.ShowMessage("请输入新的工资发放表执行时间");
				return;
			}
			DateTime newSetDateTime=Fetch.Common.DateFormat.Format(newSetTime,"yyyyMM");
			// The new month must be strictly later than the current payroll date. The same month
			// or an earlier one is rejected.
			if (newSetDateTime<=oldSetTime)
			{
				Dialog.ShowMessage("新设置的工资发放表执行时间必须晚于当前时间");
				return;
			}


			// A null result from the scalar query is taken to mean there are no departments. Only
			// then is the date reset directly without building a time scope.
			object obj = context.ExecuteScalar("select dept_id from departmentfix");
			if (obj==null)
			{
				//没有可用单位在数据库中
				TimeController.ResetCurrentDate(newSetDateTime,context);
				Report("progress end");
				return ;
			}
			RuntimeInfo runinfo=new RuntimeInfo();
			TimeScope scope=new TimeScope(oldSetTime,newSetDateTime,context);
			runinfo.Time=scope;
			base.SetRuntimeInfo(runinfo);
			Report("Success");

		}




	}
}
