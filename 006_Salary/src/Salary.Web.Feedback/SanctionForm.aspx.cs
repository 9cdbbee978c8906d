/*
 * Code-behind for a page that stores a feedback type, an optional time stamp and a RuntimeInfo in
 * page state on its first request. It also writes the current task id into client script on every
 * render. Page_Load is attached in InitializeComponent, which OnInit calls.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;
using Salary.Purview;
using Salary.DataAccess;
using Fetch.Common;
using Salary.Feedback;
using Salary.CodeRule;
using Salary.Common;
using Salary.UIP;
namespace Salary.Web.Feedback
{
	public partial class SanctionForm : Salary.UIP.WebViewBase
	{
        /// <summary>
        /// Fixed key string, the same for every page instance.
        /// </summary>
        public static string LocalKey
        {
            get
            {
                return "C853095C-094D-4533-8428-9C3D31F9123B";
            }
        }

        private WebCommonDialog Dialog;

        protected override void OnPreRender(EventArgs e)
        {
            // Emits a global UIPTASKID script variable that holds TaskId, before the base
            // pre-render step runs.
            RegisterStartupScript("UIPID", "<script>var UIPTASKID='" + TaskId + "'</script>");
            base.OnPreRender(e);
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            Dialog = new WebCommonDialog(Page);
            // State is filled only on the first request; postbacks use what was stored then.
            if (!Page.IsPostBack)
            {
                string FeedbackType;

                if (this["FeedbackType"] == null)
                {
                    FeedbackType = GetArgument("FeedbackType");
                    // Without a feedback type the page shows a message and stops, which leaves
                    // TimeStamp and RuntimeInfo unset.
                    if (FeedbackType == string.Empty)
                    {
                        Dialog.ShowMessage( "必须制定页面运行模式" );
                        return;
                    }
                    this["FeedbackType"] = FeedbackType;
                }
                else
                {
                    FeedbackType = (string)this["FeedbackType"];
                }

                if (this["TimeStamp"] == null)
                {
                    String TimeStamp = GetArgument("TimeStamp");
                    // An empty time stamp argument is not stored, so that key stays null.
                    if (TimeStamp != string.Empty)
                    {
                        this["TimeStamp"] = TimeStamp;
                    }
                }

                if (this["RuntimeInfo"] == null)
                {
                    RuntimeInfo rtinfo = GetRuntimeInfo();
                    if (rtinfo != null)
                    {
                        this["RuntimeInfo"] = rtinfo;
                        // An existing RuntimeInfo is kept, and the fresh one below is not built.
                        return;
                    }
                    // Fallback when GetRuntimeInfo returns null: a new RuntimeInfo over a
                    // WebContext that wraps this page.
                    this["RuntimeInfo"] = new RuntimeInfo(new WebContext(this));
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

    }
}
