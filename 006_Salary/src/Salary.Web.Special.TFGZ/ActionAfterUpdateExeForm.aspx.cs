/*
 * Runs one post-update action for the employee named in the query string and writes as the whole
 * response either the action's message or the formatted exception.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.Common.Context;
using Jordao.MasterPages;

namespace Salary.Web.Special.TFGZ
{
	//用于异动操作确认对话框被拒绝的后台执行
	[NotMastered]
	public class ActionAfterUpdateExeForm : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// empid and Action come from the query string, and a missing or non-numeric empid
			// throws before any action is loaded.
			int id=int.Parse(Request.QueryString["empid"]);
			WebContext context=new WebContext(this.Page);
			DataAccess.RuntimeInfo info0=new DataAccess.RuntimeInfo(context);
			DataAccess.RuntimeInfo info=new DataAccess.RuntimeInfo();
			info.EmpID=id;
			info.SecID=0;
			info.DeptID=0;
			info.DeptIDs=new int[0];
			info.Scope=info0.Scope;
			string command=Request.QueryString["Action"];
			
			ActionAfterUpdate action=new ActionAfterUpdate(id,command);

			// An execution-information document named after the command and the logged-in user
			// collects the action's log through ExeInfoContainer. It is saved only when Execute
			// returns without throwing.
			Salary.Common.ExecuteInfo.ExceuteInformation exeInfo = Salary.Common.ExecuteInfo.ExceuteInformation.GenerateExceuteInformation("执行"+command,context.Logon);
			action.ExeInfoContainer= exeInfo.DocumentElement;

			try
			{
				action.Execute(context);
				Response.Write(action.Message);
				exeInfo.Save();
			}
			catch(Exception exp)
			{
				Response.Write(Salary.SystemFramework.ApplicationLog.FormatException(exp,""));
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
	}
}
