/*
 * Lists the logged-on user's salary tasks by state, one state per tab, and applies row or bulk
 * commands to them. Page_Load picks the first state from the query string. SetGrid shows the
 * columns for that state, syncs the tab and binds the grid. Tab changes and grid commands call
 * SetGrid again. One turns each command into a change on the task plus a matching call on a
 * SalaryController built from the task name, or into a redirect.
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
	/// TaskList 的摘要说明。
	/// </summary>
	public class TaskList : System.Web.UI.Page
	{
		protected Fetch.WebControls.WebTab WebTab1;
		protected Fetch.WebControls.WebTabItem WebTabItem1;
		protected Fetch.WebControls.WebTabItem WebTabItem2;
		protected Fetch.WebControls.WebTabItem Webtabitem4;
		protected System.Web.UI.WebControls.Panel PnlFieldPurview;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected Fetch.WebControls.WebTabItem WebTabItem3;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            if (!this.Page.IsPostBack)//页面第一次加载
            {
                // A missing or non-integer "state" falls back to the waiting list. An integer
                // matching no TaskState value still selects a tab index, but none of SetGrid's
                // column branches run, so the columns keep their markup settings.
                if (PowerTools.IsInteger(Request.QueryString["state"]) )
                {
                    int state_int = int.Parse(Request.QueryString["state"]);
                    SetGrid((TaskState)state_int);
                }
                else
                {
                    SetGrid(TaskState.Wait);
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
			this.WebTab1.TabIndexChanged += new System.EventHandler(this.WebTab1_TabIndexChanged);
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        private void SetGrid(TaskState state)
        {
            WebContext context = new WebContext(this.Page);
            SalaryTask[] tasks = SalaryTask.ListByLogon(context.Logon,state);

            // Tab index and state are offset by one, so state value 3 shows tab 2.
            // WebTab1_TabIndexChanged and every command handler undo this with ActiveTab + 1, so
            // tab order must follow the TaskState numbering.
            WebTab1.ActiveTab = (int)state - 1;

            //活跃任务
            if (state == TaskState.Active )
            {
                // Columns 4 to 7 appear to be the per-row command columns. Column 3 is a date
                // column whose visibility, header and bound field change per state; it is hidden
                // for active tasks.
                DataGrid1.Columns[3].Visible = false;
                DataGrid1.Columns[4].Visible = true;
                DataGrid1.Columns[5].Visible = true;
                DataGrid1.Columns[6].Visible = true;
                DataGrid1.Columns[7].Visible = true;
            }
            //等待任务
            if (state == TaskState.Wait)
            {
                DataGrid1.Columns[3].Visible = true;
                DataGrid1.Columns[3].HeaderText = "进入等待";
                ((BoundColumn)DataGrid1.Columns[3]).DataField = "SuspendDate"	;
                DataGrid1.Columns[4].Visible = true;
                DataGrid1.Columns[5].Visible = false;
                DataGrid1.Columns[6].Visible = true;
                DataGrid1.Columns[7].Visible = true;
            }
            //已删除任务 ，历史记录任务
            if (state == TaskState.Task || state == TaskState.History)
            {
                this.DataGrid1.Columns[3].Visible = true;
                DataGrid1.Columns[3].HeaderText = "结束时间";
                ((BoundColumn)DataGrid1.Columns[3]).DataField = "EndDate"	;
                DataGrid1.Columns[4].Visible = false;
                DataGrid1.Columns[5].Visible = false;
                DataGrid1.Columns[6].Visible = false;
                DataGrid1.Columns[7].Visible = true;
            }

            DataGrid1.DataSource = tasks;
            DataGrid1.DataBind();

        }

        private void WebTab1_TabIndexChanged(object sender, System.EventArgs e)
        {
            // The tab index + 1 gives the state to show, reversing the offset set in SetGrid.
            SetGrid((TaskState)(WebTab1.ActiveTab+1));
        }

        private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            WebContext context = new WebContext(this.Page);
            switch (e.CommandName)
            {
                case "SuspendAll":
                    {
                        // SuspendAll always works on the active tasks, whatever tab is shown.
                        // StopAll and DeleteAll below act on the tasks of the current tab.
                        SalaryTask[] tasks = SalaryTask.ListByLogon(context.Logon, TaskState.Active);
                        for (int i = 0; i < tasks.Length; i++)
                        {
                            One(tasks[i], "Suspend");
                        }
                        SetGrid((TaskState)(WebTab1.ActiveTab + 1));
                        // Each bulk command returns after rebinding, so the single-row code below
                        // never runs for it.
                        return ;
                    }
                case "StopAll":
                    {
                        SalaryTask[] tasks = SalaryTask.ListByLogon(context.Logon, (TaskState)(WebTab1.ActiveTab + 1));
                        for (int i = 0; i < tasks.Length; i++)
                        {
                            One(tasks[i], "Stop");
                        }
                        SetGrid((TaskState)(WebTab1.ActiveTab + 1));
                        return;
                    }
                case "DeleteAll":
                    {
                        SalaryTask[] tasks = SalaryTask.ListByLogon(context.Logon, (TaskState)(WebTab1.ActiveTab + 1));
                        for (int i = 0; i < tasks.Length; i++)
                        {
                            One(tasks[i], "Delete");
                        }
                        SetGrid((TaskState)(WebTab1.ActiveTab + 1));
                        return;
                    }
            }            

            // The first grid cell holds the task's GUID text. A row command acts only if Get finds
            // that task, and the grid is rebound either way.
            string strTaskId = e.Item.Cells[0].Text;
       
            SalaryTask task = new SalaryTask ("",context,null);
            if (task.Get(new Guid(strTaskId)))
            {
                // For "Active" and "ExeInfo", One calls Response.Redirect, which ends the
                // response, so the SetGrid call below is not reached.
                One(task, e.CommandName);
            }
            SetGrid((TaskState)(WebTab1.ActiveTab + 1));
        }

        private void One(SalaryTask task,string cmd)
        {
            // A navigator and controller are built for every command, including the redirect ones
            // that never use them.
            GraphNavigator gm=new GraphNavigator(task.TaskName)         ;
			SalaryController controller =new SalaryController(gm);

            switch (cmd)
            {
                case "Suspend":
                    // The task record is changed first, then the controller. Stop and Delete both
                    // finish with CompleteTask, and command names not listed here do nothing.
                    task.Suspend();
                    controller.SuspendTask();
                    break;
                case "Stop":
                    task.Stop();
                    controller.CompleteTask();
                    break;
                case "Active":
                    {
                        Response.Redirect ( "Task.aspx?TaskId=" + task.TaskIdString );
                        break;
                    }
                case "ExeInfo":
                    // TrimEnd('/') stops a root application path "/" from producing
                    // "//Common/...".
                    Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/ExeinfoDisplay.aspx?info_name=" + task.TaskIdString);
                    break;
				case "Delete":     
                    task.Delete();
                    controller.CompleteTask();
                    break;
            }	
        }
	}
}
