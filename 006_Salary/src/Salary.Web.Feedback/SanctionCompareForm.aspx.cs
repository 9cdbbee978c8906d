/*
 * A web form page that, on its first request, resolves a feedback mode and a timestamp from
 * request arguments and caches them in the page's keyed base storage. Later requests rely on those
 * cached values. Before rendering, it emits a client script that exposes the task identifier as
 * the global UIPTASKID.
 */
using System;
using System.Web.UI;
using Fetch.Common;
using Fetch.WebControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.UIP;
using Salary.Feedback;

namespace Salary.Web.Feedback
{
	/// <summary>
	/// SanctionCompareForm 的摘要说明。
	/// </summary>
	public class SanctionCompareForm : WebViewBase
	{
		protected System.Web.UI.WebControls.Label LblDeptName;
		protected System.Web.UI.WebControls.Panel PnlCheck;
		protected System.Web.UI.WebControls.Table TblKeyTitle;
		protected System.Web.UI.WebControls.Table TblDataTitle;
		protected System.Web.UI.WebControls.Table TblKey;
		protected System.Web.UI.WebControls.Table TblData;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		protected System.Web.UI.HtmlControls.HtmlTable Table0;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_rybm;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_eid;
		protected System.Web.UI.WebControls.Label labelRecord;
		protected System.Web.UI.WebControls.TextBox TxtPage;
		protected System.Web.UI.WebControls.Label labelPage;
		protected System.Web.UI.WebControls.DropDownList DDLEmp;
		protected System.Web.UI.WebControls.DropDownList DDLTab;


		public static string LocalKey
		{
			get
			{
				// Returns the same fixed key on every access, shared by all instances.
				return "C853095C-094D-4533-8428-9C3D31F9123B";
			}
		}


		private WebCommonDialog Dialog;


		protected override void OnPreRender(EventArgs e)
		{
			// Startup scripts run when the page loads in the browser, so client code can read the
			// task id.
			this.RegisterStartupScript("UIPID","<script>var UIPTASKID='" + base.TaskId.ToString() + "'</script>");
			base.OnPreRender (e);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Dialog = new WebCommonDialog(this.Page);
			// Postbacks skip resolution entirely and rely on values already cached.
			if(!this.IsPostBack)
			{
				//得到类别
				string FeedbackType;
				// A null entry means nothing is cached yet; storing the argument below makes later
				// checks take the else branch.
				if(base["FeedbackType"]==null)
				{
					FeedbackType=base.GetArgument("FeedbackType");
					//如果为空则出错
						if(FeedbackType==string.Empty)
					{
						// Returning here leaves both FeedbackType and TimeStamp uncached.
						Dialog.ShowMessage("必须制定页面运行模式");
						return;
					}
					base["FeedbackType"]=FeedbackType;
				}
				else
				{
					FeedbackType=(string)base["FeedbackType"];
				}
	
				//得到时间戳
				if(base["TimeStamp"]==null)
				{
					string TimeStamp=base.GetArgument("TimeStamp");
					// Only FeedbackType is tested, so an empty TimeStamp argument is still stored.
					if(FeedbackType!=string.Empty)
					{
						base["TimeStamp"]=TimeStamp;
					}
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
			// InitializeComponent runs first so Page_Load is attached before the Load event fires.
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
