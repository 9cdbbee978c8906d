/*
 * Starts or resumes a salary task when the page loads. A non-empty "task" query value builds a new
 * SalaryTask from that name and the whole query string. Otherwise a "taskid" GUID loads a stored
 * task and activates it. Run is always the last step; with neither value, or an id that Get
 * rejects, the page does nothing.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Salary.Common.Context;

using Salary.UIP;

using Microsoft.ApplicationBlocks.UIProcess;

namespace Salary.Web.UIP 
{
	/// <summary>
	/// Task 的摘要说明。
	/// </summary>
	public class Task : System.Web.UI.Page
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            WebContext context = new WebContext(this.Page,false);

            SalaryTask task;

            string task_str = Request.QueryString["task"];
            if (task_str == "" || task_str == null)
            {
                string taskid_str = Request.QueryString["taskid"];
                if (taskid_str == "" || taskid_str == null)
                {
                    return;
                }

                task = new SalaryTask("",context,null);
                if (!task.Get(new Guid(taskid_str)))
                {
                    return;
                }
                // TaskList's "Active" command redirects here with "TaskId=", which matches
                // "taskid" because ASP.NET query-string keys ignore case.
                task.Active();
            }
            else
            {

                task = new SalaryTask(task_str, context, Request.QueryString);
            }
            task.Run();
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
