/*
 * Page that runs a named data validation as a background task and, once it finishes, sends the
 * result to a formatting page. The first GET builds a ValidateExecutor, registers it with
 * BackgroundTaskContainer and stores the returned task Guid in ViewState and on the progress
 * monitor. Later postbacks carry the task id in __EVENTARGUMENT, or fall back to ViewState, and
 * check the task state. On completion the result goes into Session under a fresh id; on error the
 * stored exception is reported.
 */
using System;
using Salary.Common;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.Query;
using Salary.UIP;
using Salary.Web.Common;
using Fetch.Common;
using System.Data;


namespace Salary.Web.Rule
{
	public class ValidateExecuteForm : WebViewBase
	{
		#region 控件定义

		private Fetch.Common.WebCommonDialog Dialog;
		protected System.Web.UI.WebControls.LinkButton prePage;
		protected Salary.Web.Common.BackgroundTaskMonitor BackgroundTaskMonitor1;

		#endregion

		/// <summary>
		/// Reading this before it is set unboxes a null ViewState entry and throws, so a read needs
		/// the id set in this request or an earlier one.
		/// </summary>
		protected Guid btaskId
		{
			get
			{
				return (Guid)(ViewState["btaskId"]);
			}
			set
			{
				ViewState["btaskId"] = value;
			}
		}

		private void Page_Load(object sender, EventArgs e)
		{
			Ajax.Utility.RegisterTypeForAjax(typeof(Salary.Web.Rule.ValidateExecuteForm)); 
			// Non-null only on a postback raised with an argument, where it holds the task Guid as
			// text.
			string btid = Request.Form["__EVENTARGUMENT"];
			Dialog=new WebCommonDialog(this.Page);
			if(btid == null && IsPostBack == false)
			{
				string validateName = this.GetArgument("ValidateName");

				if(validateName==null || validateName=="")
				{
					this["Exception"]=new Exception("验证名为空非法！");
					this.Report("Error");
					Dialog.ShowMessage("需要指定验证名");
				}
			

				WebContext context = new WebContext(this.Page);

				DataValidate ReportTable=DataValidate.GetValidate(validateName);
				if(ReportTable==null)
				{
					return;
				}

				// Runtime info from GetRuntimeInfo is preferred; otherwise it is built from the
				// query string and the context.
				Salary.DataAccess.RuntimeInfo info=this.GetRuntimeInfo();
				if(info==null)
					info=new Salary.DataAccess.RuntimeInfo(this.Request.QueryString,context);

				ValidateExecutor executor=new ValidateExecutor(ReportTable,info);
				executor.PrepareRun(context);

				// The container returns the Guid that later requests use to look up this executor.
				btaskId=BackgroundTaskContainer.AddATask(executor);


				BackgroundTaskMonitor1.btaskId=btaskId;
				
				// Exposes the task id to client script as the variable backgroundTaskId.
				this.Page.RegisterStartupScript("taskId","<script>var backgroundTaskId='"+btaskId.ToString()+"';</script>");
				Fetch.Common.WebPowerTools.RegistCssFile(Page,"/css/progressbar.css");
				Fetch.Common.WebPowerTools.RegistScriptFile(Page,"/scripts/progressbar.js");
			}
			else
			{
				if(btid != null && btid != "")
					btaskId = new Guid(btid);
				BackgroundTaskContainer.TaskState state=BackgroundTaskContainer.GetTaskState(btaskId);
				if(state==BackgroundTaskContainer.TaskState.Completed)
				{
					BackgroundTaskMonitor1.Visible=false;
					Salary.Query.ValidateExecutor executor=(Salary.Query.ValidateExecutor)BackgroundTaskContainer.GetTask(btaskId);

					Guid id=Guid.NewGuid();
					if(executor.Result.Count>0)
					{
						// The Session key is "QueryObject" plus a new Guid, and the same Guid is
						// appended as resultid; for example, format "bar" gives
						// PageFormat.aspx?<args>&rowsperpage=1&pagebreak=no&resultid=<id>.
						this.Session["QueryObject"+id.ToString()]=executor.Result;
						BackgroundTaskContainer.ClearTask(btaskId);
						string url="";
						string format=this.GetArgument("format");
						if(format==null) format="";
						// A missing format becomes "" and, like any unknown value, goes to
						// DefaultFormat.aspx; matching ignores case.
						switch(format.ToLower())
						{
							case "page":
								url="PageFormat.aspx?"+this.GetArguments()+"&resultid="+id.ToString();
								break;
							case "bar":
								url="PageFormat.aspx?"+this.GetArguments()+"&rowsperpage=1&pagebreak=no&resultid="+id.ToString();
								break;
							case "excel":
								url="ExcelFormat.aspx?"+this.GetArguments()+"&resultid="+id.ToString();
								break;
							default:
								url="DefaultFormat.aspx?"+this.GetArguments()+"&resultid="+id.ToString();
								break;
						}

						if(executor.Result.Count>0)
						{
							// With a Controller state, the URL opens in a new window and Success
							// is reported from the client; otherwise the response is redirected
							// and ended.
							if(Controller!=null && Controller.State!=null)
							{
								this.RegisterStartupScript("zzz","<script>window.open('"+url+"');</script>");
								ReportFromClient("Success");
							}
							else
								Response.Redirect(url,true);
						}
						else
						{
							this.Report("Success");
						}
					}
					else
					{
						Dialog.ShowMessage("验证没有异常！");
						this.Report("Success");
					}
				}
				// On error the task is removed, and Error is reported only when the container
				// returned an exception.
				if(state==BackgroundTaskContainer.TaskState.Error)
				{
					BackgroundTaskMonitor1.Visible=false;
					Exception exp=BackgroundTaskContainer.GetException(btaskId);
					BackgroundTaskContainer.ClearTask(btaskId);
					if(exp!=null)
					{
						this["Exception"]=exp;
						this.SaveState();
						this.Report("Error");
					}
					
				}
			}
		}

		/// <summary>
		/// Lets client script report Success through the Ajax registration done in Page_Load, with
		/// read-only session access.
		/// </summary>
		[Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.Read)]
		public void Report_ajax()
		{
			this.Report("Success");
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
