/*
 * Shows the progress page for the bank-file background task and hands off the result. On the first
 * load it queues a new BankFile task, reading format files from TextOutputConfig. It then keeps
 * the task ID in ViewState, the monitor control and a client script variable. Each postback reads
 * the task state, which leads to the download report, the error report, or neither.
 */
namespace Salary.Web.Special.TFGZ
{
    using Fetch.Common;
    using Salary.Common.Context;
    using Salary.SystemFramework;
    using Salary.UIP;
    using System;
    using System.Runtime.CompilerServices;
    using System.Web.UI;

    public class BankFileForm : WebViewBase
    {
        protected Salary.Web.Common.BackgroundTaskMonitor BackgroundTaskMonitor1;
        private WebCommonDialog Dialog;

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            base.Load += new EventHandler(this.Page_Load);
        }

        private void Page_Load(object sender, EventArgs e)
        {
            this.Dialog = new WebCommonDialog(this.Page);
            WebContext context = new WebContext(this);
            if (!this.Page.IsPostBack)
            {
                string baseDir = ApplicationConfiguration.ApplicationFilePath + @"\TextOutputConfig\";
                BankFile file = new BankFile(context, baseDir);
                // The container returns the ID, which ties this page to the queued task across
                // postbacks.
                this.btaskId = BackgroundTaskContainer.AddATask(file);
                this.BackgroundTaskMonitor1.btaskId = this.btaskId;
                // Exposes the ID to the progress-bar script as backgroundTaskId.
                this.Page.RegisterStartupScript("taskId", "<script>var backgroundTaskId='" + this.btaskId.ToString() + "';</script>");
                WebPowerTools.RegistCssFile(this.Page, "/css/progressbar.css");
                WebPowerTools.RegistScriptFile(this.Page, "/scripts/progressbar.js");
            }
            else
            {
                // Any state other than Completed or Error only hides the monitor below.
                BackgroundTaskContainer.TaskState taskState = BackgroundTaskContainer.GetTaskState(this.btaskId);
                if (taskState == BackgroundTaskContainer.TaskState.Completed)
                {
                    BackgroundTaskContainer.ClearTask(this.btaskId);
                    // Points the download at the same bankfiles folder that BankFile writes into.
                    base["DownloadFolderPath"] = ApplicationConfiguration.ApplicationFilePath + "\\bankfiles\\";
                    base.Report("Down");
                }
                if (taskState == BackgroundTaskContainer.TaskState.Error)
                {
                    Exception exception = BackgroundTaskContainer.GetException(this.btaskId);
                    BackgroundTaskContainer.ClearTask(this.btaskId);
                    // The task is cleared even when no exception was recorded, and in that case no
                    // report is made.
                    if (exception != null)
                    {
                        base["Exception"] = exception;
                        base.SaveState();
                        base.Report("Error");
                    }
                }
                this.BackgroundTaskMonitor1.Visible = false;
            }
        }

        /// <summary>
        /// Unboxes straight from ViewState, so it relies on the first load having stored a value
        /// there.
        /// </summary>
        protected Guid btaskId
        {
            get
            {
                return (Guid)this.ViewState["btaskId"];
            }
            set
            {
                this.ViewState["btaskId"] = value;
            }
        }
    }
}
