/*
 * Lists the database backups recorded in an XML log and lets the user restore, download or delete
 * them, or upload a zip and restore from it. Restore and delete are handed to
 * BackgroundTaskContainer as IDBBackupRestore tasks. The task id lives in the monitor control and
 * round-trips through a hidden btaskId form field written in OnPreRender, so each later Page_Load
 * can poll the task's state. A ViewState flag set before a restore tells that poll to restart the
 * application and close the window once the task completes; download and delete clear the flag.
 * Page_Load must run first on each request, because it builds the context, the backup directory
 * path and the dialog that the event handlers use.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Fetch.DatabaseAccess;
using Salary.SystemFramework;
using System.Data;
using Salary.Common;
using Salary.Common.Context;

namespace Salary.Web.BackupRestore
{
    /// <summary>
    /// 上传数据库备份文件
    /// </summary>
    public class FileRestore : System.Web.UI.Page
    {
        /// <summary>
        /// Built in Page_Load from this page. RestoreDB, DownBackupFile and DeleteBackupFile take
        /// their DB from it, so they can only run after Page_Load.
        /// </summary>
        Context context;
        private WebCommonDialog Dialog1;

        /// <summary>
        /// Full path of the DatabaseBackup folder under the application file path. It is rebuilt on
        /// every load, and grid commands prefix each listed file name with it.
        /// </summary>
        protected string dir = "";
        /// <summary>
        /// Resolved path of the backup log XML. GetDataRowByName and the Delete command reread this
        /// file rather than reusing the field below.
        /// </summary>
        protected string BackupLogFile = "";
        #region  Web 窗体设计器生成的代码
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
            this.BtnSubmit.ServerClick += new System.EventHandler(this.BtnSubmit_ServerClick);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
        /// <summary>
        /// Holds the id of the running background task through its btaskId. The btaskId property
        /// below reads and writes it, and its visibility decides whether progress is shown.
        /// </summary>
        protected Salary.Web.Common.BackgroundTaskMonitor BackgroundTaskMonitor1;
        protected System.Web.UI.HtmlControls.HtmlInputButton BtnSubmit;
        protected System.Web.UI.HtmlControls.HtmlInputFile InputFile;
        protected System.Web.UI.HtmlControls.HtmlInputHidden TextBoxHiddenTwo;
        protected System.Web.UI.WebControls.DataGrid dg_BackupHistory;
        protected System.Web.UI.HtmlControls.HtmlInputHidden HiddenForCheck;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        /// <summary>
        /// Dataset filled by ReadBackupLog on every load and bound to dg_BackupHistory.
        /// </summary>
        private BackupLog log = new BackupLog();

        private void Page_Load(object sender, System.EventArgs e)
        {

            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            // The grid command handler is attached here rather than in InitializeComponent.
            // Postback events are raised after Load, so Down, Restore and Delete clicks still
            // reach it.
            this.dg_BackupHistory.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dg_BackupHistory_ItemCommand);
            this.BackupLogFile = ApplicationConfiguration.GetResourceFileName("..\\BackupLog.xml");
            // On the first use, a minimal XML document with an empty root element is written, so
            // that the ReadXml call in ReadBackupLog has a file to load.
            if (!File.Exists(this.BackupLogFile))
            {
                StreamWriter sw = new StreamWriter(this.BackupLogFile, true);
                sw.WriteLine("<?xml version=\"1.0\" standalone=\"yes\"?>");
                sw.WriteLine("<_x0020_BackupLog />");
                sw.Flush();
                sw.Close();
            }
            ReadBackupLog();
            context = new WebContext(this.Page);
            dir = ApplicationConfiguration.ApplicationFilePath;
            // The trailing separator is added only when missing. For example, "D:\App" and
            // "D:\App\" both become "D:\App\DatabaseBackup".
            if (!dir.EndsWith("\\")) dir += "\\";
            dir += "DatabaseBackup";
            // The directory is echoed to the client in a hidden field, and BtnSubmit_ServerClick
            // reads it back to build the restore path.
            TextBoxHiddenTwo.Value = dir;
            Dialog1 = new WebCommonDialog(this.Page);
            //验证和启动后台任务

            if (this.btaskId == Guid.Empty)
            {
                // When the monitor holds no id, the id is recovered from the hidden field written
                // in OnPreRender. A posted all-zero Guid string parses back to Guid.Empty, so
                // nothing is polled.
                string strBTaskID = Request.Form["btaskId"];
                if (strBTaskID != null
                    && strBTaskID != string.Empty)
                    btaskId = new Guid(strBTaskID);
            }
            if (this.btaskId != Guid.Empty)
            {
                // Polls the task that an earlier request queued. Only the Completed and Error
                // states are acted on here.
                BackgroundTaskContainer.TaskState state = Fetch.Common.BackgroundTaskContainer.GetTaskState(this.btaskId);
                if (state == Fetch.Common.BackgroundTaskContainer.TaskState.Completed)
                {
                    this.btaskId = Guid.Empty;
                    BackgroundTaskMonitor1.btaskId = Guid.Empty;
                    // Only a completed restore has the flag set to true. A missing ViewState entry
                    // compares as not equal to true, so downloads and deletes skip the restart.
                    if (true.Equals(ViewState["checkForClose"]))
                    {
                        ApplicationConfiguration.Restart();
                        this.Page.RegisterStartupScript("CloseAlert", "<script>alert('按确定后会退出工资管理系统，请重新启动。');</script>");
                        this.Page.RegisterStartupScript("UIPNavigateFromClient", "<script>window.opener =null;window.close();</script>");
                    }
                }
                // On failure the stored exception is read before ClearTask drops the task, and
                // then it is shown in the error dialog.
                if (state == Fetch.Common.BackgroundTaskContainer.TaskState.Error)
                {
                    Exception ex = BackgroundTaskContainer.GetException(this.btaskId);
                    BackgroundTaskContainer.ClearTask(this.btaskId);
                    Dialog1.ShowError("恢复数据库失败！", ex);
                    this.btaskId = Guid.Empty;
                    BackgroundTaskMonitor1.btaskId = Guid.Empty;
                }
                // The monitor is hidden whenever a task id was present on entry. A handler that
                // queues a new task later in this request makes it visible again.
                BackgroundTaskMonitor1.Visible = false;

            }


        }


        protected override void OnPreRender(EventArgs e)
        {
            // Writes the current task id, or the empty Guid, into the form. This lets the next
            // postback's Page_Load find and poll the task.
            this.RegisterHiddenField("btaskId", btaskId.ToString());
            base.OnPreRender(e);
        }

        /// <summary>
        /// Stored in the monitor control rather than in a field, so the id persists in whatever way
        /// the monitor keeps its own state.
        /// </summary>
        protected Guid btaskId
        {
            get
            {
                return this.BackgroundTaskMonitor1.btaskId;
            }
            set
            {
                BackgroundTaskMonitor1.btaskId = value;
            }
        }

        private void BtnSubmit_ServerClick(object sender, System.EventArgs e)
        {

            string temp = HiddenForCheck.Value.ToString(); //用于判断是否进行 数据恢复 用于解决 重新恢复 两次 没有 选择恢复文件时，提示 没有选择工作信息

            if (temp.Equals("no"))
            {
                return;
            }

            // Hidden1 carries the client-side path of the chosen file. Only names ending in ".zip"
            // are accepted.
            string filename = Request.Form["Hidden1"];
            if (filename == "" || !filename.EndsWith(".zip"))
            {
                Dialog1.ShowMessage("请选择正确的恢复数据库！");
                return;
            }
            string RestoreFile = TextBoxHiddenTwo.Value.Trim().ToString();
            string FileName = Path.GetFileName(filename);
            // Cuts the directory and the extension. For example, "C:\x\Bak_01.zip" becomes
            // "Bak_01", and RestoreFile becomes dir + "\Bak_01", with no extension.
            int position = FileName.LastIndexOf(".");
            FileName = FileName.Substring(0, position);
            RestoreFile = RestoreFile + "\\" + FileName;
            HttpPostedFile upload = Request.Files["InputFile"]; //copyFile() 随表单上传的备份文件，放到备份目录
            // An uploaded file is saved as dir\Bak_01.zip. With no upload, the restore uses a file
            // of that name already in the backup folder.
            if (upload != null && upload.ContentLength > 0)
            {
                Directory.CreateDirectory(TextBoxHiddenTwo.Value);
                upload.SaveAs(RestoreFile + ".zip");
            }
            RestoreDB(RestoreFile);
        }


        /// <summary>
        /// Queues a restore of the backup at RestoreFile, which is given without its ".zip"
        /// extension, as a background task. On failure, the task id and the monitor are reset so
        /// that the next load does not poll a task that was never added.
        /// </summary>
        private void RestoreDB(string RestoreFile)
        {
            DB db = context.db;
            try
            {
                // The flag is set before queuing, so that the Page_Load poll after completion
                // restarts the application.
                ViewState["checkForClose"] = true;
                IDBBackupRestore br = db.GetBackupRestore();
                br.ConnectString = db.DbConnectString;
                br.Action = "Restore";
                br.BackFullFile = RestoreFile;
                // Storing the returned id through the property puts it in the monitor, which
                // OnPreRender then writes into the hidden field.
                btaskId = BackgroundTaskContainer.AddATask((IBackgroundTask)br);
                this.Page.RegisterStartupScript("hidden", "<script>changeState(false)</script>");
                BackgroundTaskMonitor1.Visible = true;
            }
            catch (Exception ex)
            {
                this.btaskId = Guid.Empty;
                BackgroundTaskMonitor1.btaskId = Guid.Empty;
                BackgroundTaskMonitor1.Visible = false;
                Dialog1.ShowError("恢复数据库失败", ex);
            }
        }

        /// <summary>
        /// Has the backup component produce the zip for the given backup path. It then passes the
        /// zip's FileInfo to the shared download page through Session["FileInfo"] and redirects
        /// there, ending this response.
        /// </summary>
        private void DownBackupFile(string file)
        {
            DB db = context.db;
            try
            {
                IDBBackupRestore br = db.GetBackupRestore();
                br.ConnectString = db.DbConnectString;
                br.BackFullFile = file;
                //filename是包含完整路径和文件名的
                string filename = br.GetZipFile();
                Session["FileInfo"] = new FileInfo(filename);
                Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx", true);


            }
            catch
            { }

        }

        /// <summary>
        /// Reloads the log from disk and returns the index of the first row whose BackupFileName
        /// equals name. It returns -1 when the log file is missing or has no such row. The index
        /// follows the row order in the file, not the date-sorted order shown in the grid.
        /// </summary>
        private int GetDataRowByName(string name)
        {
            BackupLog log = new BackupLog();
            if (!File.Exists(this.BackupLogFile))
            {
                return -1;
            }
            log.ReadXml(this.BackupLogFile);
            for (int i = 0; i < log.BackUpList.Rows.Count; i++)
            {
                if (log.BackUpList[i].BackupFileName == name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Queues a Delete action for the backup file. The close flag is cleared, so completion of
        /// this task does not restart the application.
        /// </summary>
        private void DeleteBackupFile(string file)
        {
            ViewState["checkForClose"] = false;
            DB db = context.db;
            try
            {
                IDBBackupRestore br = db.GetBackupRestore();
                br.ConnectString = db.DbConnectString;
                br.Action = "Delete";
                br.BackFullFile = file;
                btaskId = BackgroundTaskContainer.AddATask((IBackgroundTask)br);
                this.BackgroundTaskMonitor1.btaskId = this.btaskId;
                this.Page.RegisterStartupScript("hidden", "<script>changeState(false)</script>");
                BackgroundTaskMonitor1.Visible = true;

            }
            catch (Exception ex)
            {
                this.btaskId = Guid.Empty;
                BackgroundTaskMonitor1.btaskId = Guid.Empty;
                this.Page.RegisterStartupScript("hidden", "<script>changeState(true)</script>");
                BackgroundTaskMonitor1.Visible = false;
                Dialog1.ShowError("删除备份文件失败", ex);
            }
        }

        private void ReadBackupLog()
        {

            if (File.Exists(this.BackupLogFile))
                log.ReadXml(this.BackupLogFile);
            else
                return;
            // The grid shows the log rows sorted by BackupDate, newest first.
            dg_BackupHistory.DataSource = log.BackUpList.Select("", "BackupDate desc");
            dg_BackupHistory.DataBind();
        }

        private void dg_BackupHistory_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "Down":
                    {
                        ViewState["checkForClose"] = false;
                        // The lbtBackPath label in each grid row holds the backup file name
                        // relative to dir.
                        string file = ((Label)e.Item.FindControl("lbtBackPath")).Text.Trim();
                        file = dir + "\\" + file;
                        DownBackupFile(file);
                    }
                    break;
                case "Restore":
                    {
                        ViewState["checkForClose"] = true;
                        string file = ((Label)e.Item.FindControl("lbtBackPath")).Text.Trim();
                        file = dir + "\\" + file;
                        RestoreDB(file);
                    }
                    break;
                case "Delete":
                    {
                        ViewState["checkForClose"] = false;
                        // Delete first removes the row from the log file and saves it, and then
                        // queues deletion of the file itself.
                        BackupLog log = new BackupLog();
                        if (File.Exists(this.BackupLogFile))
                        {
                            log.ReadXml(this.BackupLogFile);
                        }
                        log.BackUpList.Rows.RemoveAt(this.GetDataRowByName(((Label)e.Item.FindControl("lbtBackPath")).Text.ToString()));
                        log.WriteXml(this.BackupLogFile);
                        string file = ((Label)e.Item.FindControl("lbtBackPath")).Text.Trim();
                        file = dir + "\\" + file;
                        DeleteBackupFile(file);
                    }
                    break;
            }
        }
    }
}
