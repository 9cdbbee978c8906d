/*
 * Lets the user pick a feedback frame (an XML file in the frame directory), builds it as a
 * background task, and keeps the result once a modal monitor dialog reports back. Page_Load fills
 * the frame list. If the "frame" query argument names a listed frame, it locks that choice and
 * posts back through TextButton1 by script. TextButton1_Click queues the task and opens the
 * dialog, whose "OK" postback is handled by ModalDialog2_SelectOK. The task id moves between
 * requests in ViewState under "btaskId".
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common.Context;
using Salary.UIP;
using Salary.Feedback;
using Fetch.Common;
using Salary.SystemFramework;
using Fetch.DatabaseAccess;
using System.IO;

namespace Salary.Web.Feedback
{
	/// <summary>
	/// BuildeFeedbackForm 的摘要说明。
	/// </summary>
	public class BuildeFeedbackForm : WebViewBase
	{
        private static string ConfigDir = Salary.Feedback.Feedback.FrameFileBaseDir;
		protected Fetch.WebControls.TextButton TextButton1;
		protected System.Web.UI.WebControls.DropDownList FeedbackFrameList;
		protected Fetch.WebControls.ModalDialog ModalDialog2;
		private Fetch.Common.WebCommonDialog Dialog;

		/// <summary>
		/// Chosen frame, kept in ViewState across postbacks; it holds the listed name without
		/// ".xml", which TextButton1_Click passes to the Feedback constructor.
		/// </summary>
		private string framefilepath
		{
			get
			{
				object o=this.ViewState["FeedbackFramePath"];
				return o as string;
			}
			set
			{
				this.ViewState["FeedbackFramePath"]=value;
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog=new WebCommonDialog(this.Page);
			string eventArgument=Request.Form["__EVENTARGUMENT"];
			if(eventArgument==null && !IsPostBack)
			{
				// Id first exposed to client script as taskId; TextButton1_Click replaces it with
				// the container's id.
				Guid btaskId=Guid.NewGuid();
				this.ViewState["btaskId"]=btaskId;

				string frame=GetArgument("frame");
				DirectoryInfo dr=new DirectoryInfo(ConfigDir);
				FileInfo[] Fs=dr.GetFiles("*.xml");
				for(int i=0;i<Fs.Length;i++)
				{
					FeedbackFrameList.Items.Add(Path.GetFileNameWithoutExtension(Fs[i].Name));
				}
				// Each pass resets the selection to the first item, so the first frame stays
				// selected when nothing matches "frame". With no XML files the loop never runs, so
				// Items[0] is not touched.
				for(int i=0;i<Fs.Length;i++)
				{
					FeedbackFrameList.Items[0].Selected=true;
					framefilepath=FeedbackFrameList.SelectedItem.Value;
					if(frame!=""&&frame!=null && frame==FeedbackFrameList.Items[i].Text)
					{
						framefilepath=frame;
						FeedbackFrameList.Items[0].Selected=false;
						FeedbackFrameList.Items[i].Selected=true;
						FeedbackFrameList.Enabled=false;
						TextButton1.Enabled=false;
						// Runs the button's client script and postback 100 ms after load, so the
						// build starts without a click while the list and button are disabled.
						Page.RegisterStartupScript("BeginBuild","<script>var taskId='"+btaskId.ToString()+"';"+
							"function ttt(){"+TextButton1.ClientScript+";"+
							Page.GetPostBackEventReference(TextButton1)+";} window.setTimeout('ttt();',100);"+
							"</script>");
						return;
					}
				}
				this.Page.RegisterStartupScript("BeginBuildID","<script>var taskId='"+btaskId.ToString()+"';</script>");
			}
			else if(eventArgument=="OK")
			{
				// The modal dialog posts back with event argument "OK" when it closes.
				ModalDialog2_SelectOK(null,null);
			}
			else
			{
				Guid id=(Guid)this.ViewState["btaskId"];
				this.Page.RegisterStartupScript("BeginBuildID","<script>var taskId='"+id.ToString()+"';</script>");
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
			this.FeedbackFrameList.SelectedIndexChanged += new System.EventHandler(this.FeedbackFrameList_SelectedIndexChanged);
			this.TextButton1.Click += new System.EventHandler(this.TextButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void FeedbackFrameList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			framefilepath=FeedbackFrameList.SelectedItem.Value;
		}

		private void TextButton1_Click(object sender, System.EventArgs e)
		{
			Context context=new WebContext(this);
			Salary.DataAccess.RuntimeInfo runtime=GetRuntimeInfo();
			if(runtime==null)
			{
				runtime=new Salary.DataAccess.RuntimeInfo(context);
				runtime.DeptID=0;
				runtime.DeptIDs=new int[0];
			}
			if(""==framefilepath) {return;}
			Salary.Feedback.Feedback f=new Salary.Feedback.Feedback(framefilepath);
			FeedbackBackgroundBuilder task=new FeedbackBackgroundBuilder(f,runtime,context);
			// The container's id overwrites the Page_Load one; both the monitor page and
			// ModalDialog2_SelectOK use it.
			Guid id=BackgroundTaskContainer.AddATask(task);
			this.ViewState["btaskId"]=id;
			this.ModalDialog2.Visible=true;
			ModalDialog2.Parameter="Dialog";
			ModalDialog2.Url="/Common/BackgroundTaskMontor.aspx?btaskId="+id.ToString();
			ModalDialog2.DialogFeatures="status:no;scroll=no;help=no;";
		}

		private void ModalDialog2_SelectOK(object sender, System.EventArgs e)
		{
			this.ModalDialog2.Visible=false;
			Guid id=(Guid)this.ViewState["btaskId"];
			string result=this.ModalDialog2.ReturnValue;
			// Any return value other than "Success" is treated as failure, and the task's
			// exception is shown.
			if(result=="Success")
			{
				FeedbackBackgroundBuilder task=(FeedbackBackgroundBuilder)BackgroundTaskContainer.GetTask(id);
				if(task!=null)
				{
					this["FeedbackData"]=task.feedback;
					SaveState();
					BackgroundTaskContainer.ClearTask(id);
					// The task is cleared only after its feedback is stored under "FeedbackData"
					// and saved; an empty DeptInfo is still reported, as "NullData".
					if(task.feedback.DeptInfo.Rows.Count>0)
					{
						Report("Success");
					}
					else
					{
						this.Dialog.ShowMessage("没有生成任何数据！");
						Report("NullData");
					}
				}
			}
			else
			{
				Exception ex=BackgroundTaskContainer.GetException(id);
				this["Exception"]=ex;
				BackgroundTaskContainer.ClearTask(id);
				this.Dialog.ShowMessage("生成失败！\r\n"+ApplicationLog.FormatException(ex,""));
			}
		}

	}
}
