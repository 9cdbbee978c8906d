/*
 * Drives a panel-by-panel wizard for moving salary history data out of and back into the database,
 * and for zipping, deleting or re-importing the folder of history files. Pnl1 holds the first
 * choice. Each OK handler collects (month, department) tasks from checked boxes, then either runs
 * them at once or queues them with BackgroundTaskContainer. A queued task's id is kept in
 * ViewState, and a ShowBT script is registered that names a success and a failure outcome. Those
 * outcome names come back in a postback targeted at BTPostBack, which Page_Load routes to
 * BackgroundTaskPostback to clear the task, report errors, start the zip download or return to
 * Pnl1.
 */
using System;
using System.Collections;

using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Fetch.Common;

using Salary.Common.Context;
using Salary.SystemFramework;

using Salary.BackData;
using Salary.DataAccess;

using System.IO;

namespace Salary.Web.BackupRestore
{
    /// <summary>
    /// Every handler rebuilds a WebContext from the page instead of holding one in a field, so it
    /// does not depend on Page_Load having created one.
    /// </summary>
    public class HistoryDataForm : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlInputFile InputFile;
        protected System.Web.UI.WebControls.RadioButtonList RBLFirst;
        protected System.Web.UI.WebControls.Panel Pnl2;
        protected System.Web.UI.WebControls.Panel Pnl1;
        protected System.Web.UI.WebControls.Button Btn2_ok;
        protected System.Web.UI.WebControls.Button Btn2_cancel;
        protected System.Web.UI.WebControls.CheckBoxList CheckBoxList1;
        protected System.Web.UI.WebControls.CheckBoxList CheckBoxList2;
        protected System.Web.UI.WebControls.Panel Pnl3;
        protected System.Web.UI.WebControls.Panel Pnl4;
        protected System.Web.UI.WebControls.CheckBoxList CheckBoxList3;
        protected System.Web.UI.WebControls.Button Btn3_ok;
        protected System.Web.UI.WebControls.Button Btn3_Cancel;
        protected System.Web.UI.WebControls.Button Btn4_ok;
        protected System.Web.UI.WebControls.Button Btn4_Cancel;
        protected System.Web.UI.WebControls.Panel Pnl5;
        protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
        protected System.Web.UI.WebControls.Button Btn_5_OK;
        protected System.Web.UI.WebControls.Button Btn_5_Cancel;
        protected System.Web.UI.WebControls.Button Btn_6_Cancel;
        protected System.Web.UI.WebControls.Button Btn_6_OK;
        protected System.Web.UI.WebControls.Panel Pnl6;
        protected System.Web.UI.WebControls.Button Button1_ok;


        /// <summary>
        /// Created in Page_Load before any event handler runs. BackgroundTaskPostback and the
        /// handlers use it to show errors.
        /// </summary>
        WebCommonDialog Dialog;

        private void Page_Load(object sender, System.EventArgs e)
        {
            Dialog = new WebCommonDialog(this.Page);
            // A postback whose target is "BTPostBack" carries one of the outcome names passed to
            // ShowBT in __EVENTARGUMENT. Any other postback is left to the normal button events.
            if (Request.Form["__EVENTTARGET"] == "BTPostBack")
            {
                BackgroundTaskPostback(Request.Form["__EVENTARGUMENT"]);
            }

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
            this.Button1_ok.Click += new System.EventHandler(this.Button1_ok_Click);
            this.Btn2_ok.Click += new System.EventHandler(this.Btn2_ok_Click);
            this.Btn2_cancel.Click += new System.EventHandler(this.Btn2_cancel_Click);
            this.Btn3_ok.Click += new System.EventHandler(this.Btn3_ok_Click);
            this.Btn3_Cancel.Click += new System.EventHandler(this.Button3_Click);
            this.Btn4_ok.Click += new System.EventHandler(this.Btn4_ok_Click);
            this.Btn4_Cancel.Click += new System.EventHandler(this.Btn4_Cancel_Click);
            this.Btn_5_OK.Click += new System.EventHandler(this.Btn_5_OK_Click);
            this.Btn_5_Cancel.Click += new System.EventHandler(this.Btn_5_Cancel_Click);
            this.Btn_6_OK.Click += new System.EventHandler(this.Btn_6_OK_Click);
            this.Btn_6_Cancel.Click += new System.EventHandler(this.Btn_6_Cancel_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        /// <summary>
        /// Handles the outcome of a queued task. A success clears the task and, for unload and
        /// load, returns to Pnl1. A failure reads the task's exception before clearing it and
        /// reports it, leaving the current panel in place. Each branch checks ViewState["taskid"]
        /// first, so a repeated or stale outcome with no stored id does nothing, except for
        /// ZipSuccess, which still delivers the file.
        /// </summary>
        private void BackgroundTaskPostback(string cmd)
        {
            switch (cmd)
            {
                case "UnloadSuccess":
                case "LoadMonthSuccess":
                case "LoadDeptSuccess":
                    {
                        this.Pnl1.Visible = true;
                        this.Pnl4.Visible = false;
                        this.Pnl3.Visible = false;
                        this.Pnl2.Visible = false;
                        // Clearing both the container entry and the ViewState id keeps a later
                        // outcome postback from acting on the same task again.
                        if (ViewState["taskid"] != null)
                        {
                            Guid id = (Guid)ViewState["taskid"];
                            Fetch.Common.BackgroundTaskContainer.ClearTask(id);
                            this.ViewState["taskid"] = null;
                        }

                        break;
                    }
                case "UnloadFail":
                    if (ViewState["taskid"] != null)
                    {
                        Guid id = (Guid)ViewState["taskid"];
                        Exception ex = BackgroundTaskContainer.GetException(id);
                        BackgroundTaskContainer.ClearTask(id);
                        this.ViewState["taskid"] = null;
                        Dialog.ShowError("卸载历史数据出错", ex);
                    }
                    break;
                case "LoadMonthFail":
                case "LoadDeptFail":
                    if (ViewState["taskid"] != null)
                    {
                        Guid id = (Guid)ViewState["taskid"];
                        Exception ex = BackgroundTaskContainer.GetException(id);
                        BackgroundTaskContainer.ClearTask(id);
                        this.ViewState["taskid"] = null;
                        Dialog.ShowError("恢复历史数据出错", ex);
                    }
                    break;
                case "ZipSuccess":
                    {
                        string tmpfile = (string)ViewState["zipfile"];
                        // Turns the full zip path saved by Btn_5_OK_Click into a bare download
                        // name. For example, ApplicationFilePath + "\Temp\History\X.his.zip"
                        // becomes "X.his.zip".
                        string fname = tmpfile.Replace(ApplicationConfiguration.ApplicationFilePath + @"\Temp\History\", "");
                        PutFile(tmpfile, fname);
                        if (ViewState["taskid"] != null)
                        {
                            Guid id = (Guid)ViewState["taskid"];
                            Fetch.Common.BackgroundTaskContainer.ClearTask(id);
                            this.ViewState["taskid"] = null;
                        }

                    }
                    break;
                case "ZipFail":
                    if (ViewState["taskid"] != null)
                    {
                        Guid id = (Guid)ViewState["taskid"];
                        Exception ex = BackgroundTaskContainer.GetException(id);
                        BackgroundTaskContainer.ClearTask(id);
                        this.ViewState["taskid"] = null;
                        Dialog.ShowError("压缩下载历史数据出错", ex);
                    }
                    break;

            }
        }

        /// <summary>
        /// Routes the first panel's radio choice to the panel for that operation. Only Export and
        /// the two Import choices need data loaded first. Zip and UnZip just switch panels.
        /// </summary>
        private void Button1_ok_Click(object sender, System.EventArgs e)
        {
            switch (this.RBLFirst.SelectedValue)
            {
                case "Export":
                    {
                        ShowExportPnl();
                        break;
                    }
                case "ImportMonth":
                    {
                        ShowImportMonthPnl();
                        break;
                    }
                case "ImportDept":
                    {
                        ShowImportDeptPnl();
                        break;
                    }
                case "Zip":
                    {

                        Pnl5.Visible = true;
                        Pnl1.Visible = false;
                        break;
                    }
                case "UnZip":
                    {
                        Pnl6.Visible = true;
                        Pnl1.Visible = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills CheckBoxList1 with the months that HistoryData.ListForUnload returns for 0, all of
        /// them checked. The text uses the "yyyy年M月" pattern, which Btn2_ok_Click parses back with
        /// the same pattern, so the two must stay in step; month 3 is written as "3", not "03". If
        /// the call returns null, the user stays on Pnl1.
        /// </summary>
        private void ShowExportPnl()
        {
            WebContext context = new WebContext(this.Page);
            DateTime[] datas = HistoryData.ListForUnload(0, (Context)context);
            if (datas == null)
                return;
            this.CheckBoxList1.Items.Clear();
            for (int i = 0; i < datas.Length; i++)
            {
                this.CheckBoxList1.Items.Add(datas[i].ToString("yyyy年M月"));
                this.CheckBoxList1.Items[this.CheckBoxList1.Items.Count - 1].Selected = true;
            }
            Pnl2.Visible = true;
            Pnl1.Visible = false;
        }

        /// <summary>
        /// Fills CheckBoxList2 from HistoryData.ListForLoad(0, …), using the same month text format
        /// and checked state as the export list. Btn3_ok_Click parses that text back.
        /// </summary>
        private void ShowImportMonthPnl()
        {

            WebContext context = new WebContext(this.Page);
            DateTime[] datas = HistoryData.ListForLoad(0, (Context)context);
            if (datas == null)
                return;
            this.CheckBoxList2.Items.Clear();
            for (int i = 0; i < datas.Length; i++)
            {
                this.CheckBoxList2.Items.Add(datas[i].ToString("yyyy年M月"));
                this.CheckBoxList2.Items[this.CheckBoxList2.Items.Count - 1].Selected = true;
            }
            Pnl3.Visible = true;
            Pnl1.Visible = false;
        }

        /// <summary>
        /// Builds one checkbox per department found in any loadable month. The value is the
        /// department id and the text is its name, and items come out in the SortedList's key
        /// order, that is, by name.
        /// </summary>
        private void ShowImportDeptPnl()
        {
            WebContext context = new WebContext(this.Page);
            DateTime[] datas = HistoryData.ListForLoad(0, (Context)context);
            if (datas == null)
                return;
            this.CheckBoxList3.Items.Clear();
            SortedList sl = new SortedList();
            DeptFixDS ds = DeptFixDS.GenerateDeptFixDS((Context)context);
            for (int i = 0; i < datas.Length; i++)
            {
                int[] ids = HistoryData.ListForLoad(datas[i], (Context)context);
                if (ids != null)
                    for (int j = 0; j < ids.Length; j++)
                    {
                        string name = ds.GetNameByID(ids[j]);
                        int reCount = 0;
                        // Resolves name clashes. A repeated id under the same key is skipped,
                        // while a different id gets a numeric suffix. For example, id 5 "Sales"
                        // takes "Sales"; a later id 7 also named "Sales" finds "Sales" held by 5
                        // and takes "Sales1"; id 5 seen again in another month matches "Sales" and
                        // is not added twice.
                        while (true)
                        {
                            string tmp = name;
                            if (reCount > 0)
                                tmp += reCount;
                            if (!sl.Contains(tmp))
                            {
                                sl.Add(tmp, ids[j]);
                                break;
                            }
                            else
                                if (sl[tmp].Equals(ids[j]))
                                break;
                            reCount++;

                        }
                    }
            }
            for (int i = 0; i < sl.Count; i++)
            {
                ListItem li = new ListItem();
                li.Value = sl.GetByIndex(i).ToString();
                li.Text = sl.GetKey(i).ToString();
                this.CheckBoxList3.Items.Add(li);
            }

            Pnl4.Visible = true;
            Pnl1.Visible = false;
        }

        /// <summary>
        /// Queues one unload task per (checked month, department id) pair. flag stays true only
        /// when every month box was checked, and only then does the page go back to Pnl1 after a
        /// synchronous run; otherwise the panel stays open.
        /// </summary>
        private void Btn2_ok_Click(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this.Page);
            HistoryDataUnloadExecutor exe = new HistoryDataUnloadExecutor((Context)context);
            bool flag = true;
            for (int i = 0; i < this.CheckBoxList1.Items.Count; i++)
            {
                if (!this.CheckBoxList1.Items[i].Selected)
                {
                    flag = false;
                    continue;
                }
                DateTime month = DateFormat.Format(this.CheckBoxList1.Items[i].Text, "yyyy年M月");
                int[] datas = HistoryData.ListForUnload(month, (Context)context);
                if (datas == null)
                    continue;
                for (int j = 0; j < datas.Length; j++)
                {
                    exe.AddTask(month, datas[j]);
                }
            }
            // Fewer than 10 tasks run inside this request. For example, 2 months × 4 departments =
            // 8 tasks run now, while 3 × 4 = 12 tasks are queued, and their end is reported
            // through ShowBT and the BTPostBack outcome names.
            if (exe.Tasks.Count < 10)
            {
                exe.Run();
                if (flag)
                    this.Btn2_cancel_Click(null, null);
                return;
            }
            else
            {
                Guid newid = Fetch.Common.BackgroundTaskContainer.AddATask(exe);
                ViewState["taskid"] = newid;
                this.Page.RegisterStartupScript("s", "<script>ShowBT('" + newid.ToString() + "','UnloadSuccess','UnloadFail');</script>");
            }
        }

        private void Btn2_cancel_Click(object sender, System.EventArgs e)
        {
            Pnl1.Visible = true;
            Pnl2.Visible = false;
        }

        private void Button3_Click(object sender, System.EventArgs e)
        {
            Pnl1.Visible = true;
            Pnl3.Visible = false;
        }

        /// <summary>
        /// Same flow as Btn2_ok_Click, but it loads history back by month. ListForLoad(month, …)
        /// supplies the department ids to pair with each checked month.
        /// </summary>
        private void Btn3_ok_Click(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this.Page);
            HistoryDataLoadExecutor exe = new HistoryDataLoadExecutor((Context)context);
            bool flag = true;
            for (int i = 0; i < this.CheckBoxList2.Items.Count; i++)
            {
                if (!this.CheckBoxList2.Items[i].Selected)
                {
                    flag = false;
                    continue;
                }
                DateTime month = DateFormat.Format(this.CheckBoxList2.Items[i].Text, "yyyy年M月");
                int[] datas = HistoryData.ListForLoad(month, (Context)context);
                if (datas == null)
                    continue;
                for (int j = 0; j < datas.Length; j++)
                {
                    exe.AddTask(month, datas[j]);
                }
            }
            if (exe.Tasks.Count < 10)
            {
                exe.Run();
                if (flag)
                    this.Button3_Click(null, null);
                return;
            }
            else
            {
                Guid newid = Fetch.Common.BackgroundTaskContainer.AddATask(exe);
                this.ViewState["taskid"] = newid;
                this.Page.RegisterStartupScript("s", "<script>ShowBT('" + newid.ToString() + "','LoadMonthSuccess','LoadMonthFail');</script>");
            }
        }

        /// <summary>
        /// Loads history back by department. Each checked value is parsed as a department id,
        /// ListForLoad(deptid, …) gives its months, and each month becomes a (month, deptid) task.
        /// The same 10-task threshold and the same all-checked rule decide between running now,
        /// queuing, and returning to Pnl1.
        /// </summary>
        private void Btn4_ok_Click(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this.Page);
            HistoryDataLoadExecutor exe = new HistoryDataLoadExecutor((Context)context);
            bool flag = true;
            for (int i = 0; i < this.CheckBoxList3.Items.Count; i++)
            {
                if (!this.CheckBoxList3.Items[i].Selected)
                {
                    flag = false;
                    continue;
                }
                int deptid = int.Parse(this.CheckBoxList3.Items[i].Value);
                DateTime[] datas = HistoryData.ListForLoad(deptid, (Context)context);
                if (datas == null)
                    continue;
                for (int j = 0; j < datas.Length; j++)
                {
                    exe.AddTask(datas[j], deptid);
                }
            }
            if (exe.Tasks.Count < 10)
            {
                exe.Run();
                if (flag)
                    this.Btn4_Cancel_Click(null, null);
                return;
            }
            else
            {
                Guid newid = Fetch.Common.BackgroundTaskContainer.AddATask(exe);
                this.ViewState["taskid"] = newid;
                this.Page.RegisterStartupScript("s", "<script>ShowBT('" + newid.ToString() + "','LoadDeptSuccess','LoadDeptFail')</script>");
            }
        }

        private void Btn4_Cancel_Click(object sender, System.EventArgs e)
        {
            Pnl1.Visible = true;
            Pnl4.Visible = false;
        }

        private void Btn_5_Cancel_Click(object sender, System.EventArgs e)
        {
            Pnl1.Visible = true;
            Pnl5.Visible = false;
        }

        /// <summary>
        /// Handles both Delete and Zip. Delete takes two requests: the first click only registers a
        /// confirm script, which posts back through this same button with "ConfirmDelete" as the
        /// argument, and only that second request deletes the history files. Zip is always queued
        /// in the background, whatever the folder size.
        /// </summary>
        private void Btn_5_OK_Click(object sender, System.EventArgs e)
        {
            if (Page.Request.Form["__EVENTARGUMENT"] == "ConfirmDelete")
            {
                HistoryData.DeleteHistoryDataFiles();
                Pnl1.Visible = true;
                Pnl5.Visible = false;
            }
            else
                if (this.RadioButtonList1.SelectedValue == "Delete")
                {


                    string clientScript = "if(window.confirm('在删除前请确保已经执行了压缩下载，是否确认删除？'))" + Page.GetPostBackClientEvent(this.Btn_5_OK, "ConfirmDelete");
                    this.Page.RegisterStartupScript("s", "<script>" + clientScript + "</script>");
                    return;
                }
                else
                {
                    ZipFile zip = new ZipFile();
                    // A timestamp to the second keeps each archive name distinct. The ".his.zip"
                    // ending is the one that Btn_6_OK_Click requires for re-import.
                    string fname = ApplicationConfiguration.ApplicationFilePath + @"\Temp\History\历史数据备份_"
                        + DateTime.Now.ToString("yyyyMMddHHmmss") + ".his.zip";
                    if (!Directory.Exists(ApplicationConfiguration.ApplicationFilePath + @"\Temp\History"))
                        Directory.CreateDirectory(ApplicationConfiguration.ApplicationFilePath + @"\Temp\History");
                    zip.Zipname = fname;
                    zip.Unzipdir = HistoryData.Root;

                    zip.AddFolder(HistoryData.Root);
                    Guid newid = Fetch.Common.BackgroundTaskContainer.AddATask(zip);
                    this.ViewState["taskid"] = newid;
                    this.Page.RegisterStartupScript("s", "<script>ShowBT('" + newid.ToString() + "','ZipSuccess','ZipFail');</script>");

                    // The archive path is kept so that the ZipSuccess outcome, arriving on a later
                    // postback, knows which file to send.
                    this.ViewState["zipfile"] = fname;
                    return;
                }
        }

        /// <summary>
        /// Sends an existing file to the browser without leaving the page. A script creates a
        /// hidden iframe once and points its src at the download URL. A missing file produces no
        /// script and no message.
        /// </summary>
        private void PutFile(string putfile, string fileName)
        {
            if (File.Exists(putfile))
            {

                string url = FileDownloadUrl(putfile, fileName);
                this.Page.RegisterStartupScript("HDF_PUTFile", @"<script>if(document.all('ifr_myajax_hdf')==null){window.document.body.insertAdjacentHTML('afterBegin', ""<iframe id='ifr_myajax_hdf' src='about:blank' style='visibility:hidden'></iframe>"")}document.all('ifr_myajax_hdf').src='" + url + "';</script>");
            }
        }


        /// <summary>
        /// Stores the FileInfo in Session under "FileInfo" plus a new Guid, and passes that Guid as
        /// the key query value. This lets several downloads wait in one session without overwriting
        /// each other. FileName is appended only when a name is given.
        /// </summary>
        private string FileDownloadUrl(string srcfile, string fname)
        {
            FileInfo fi = new FileInfo(srcfile);
            Guid key = Guid.NewGuid();
            Session["FileInfo" + key] = fi;

            string Url = Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?key=" + key;
            if (fname != "")
                Url += "&FileName=" + fname;
            return Url;



        }

        /// <summary>
        /// Accepts only uploads whose client file name ends in ".his.zip". The file is saved into a
        /// fresh Guid-named folder under Temp so that uploads cannot overwrite one another, and it
        /// is then unzipped into HistoryData.Root within this request. The registered script then
        /// posts back through Btn_6_Cancel, which returns the wizard to Pnl1.
        /// </summary>
        private void Btn_6_OK_Click(object sender, System.EventArgs e)
        {

            string filename = InputFile.PostedFile.FileName;
            if (filename.EndsWith(".his.zip"))
            {
                string name = Path.GetFileName(filename);
                string tmpdir = ApplicationConfiguration.ApplicationFilePath + @"\Temp\" + System.Guid.NewGuid().ToString() + @"\";
                if (!Directory.Exists(tmpdir))
                    Directory.CreateDirectory(tmpdir);
                InputFile.PostedFile.SaveAs(tmpdir + name);
                ZipFile zip = new ZipFile();
                zip.Unzipdir = HistoryData.Root;
                zip.Zipname = tmpdir + name;

                zip.Unzip();
                this.Page.RegisterStartupScript("s", "<script>" + Page.GetPostBackClientEvent(this.Btn_6_Cancel, "") + "</script>");
                return;
            }
            this.Page.RegisterStartupScript("HDF_PUTFile", "<script>alert('提供的文件扩展名必须是his.zip。')</script>");
        }

        private void Btn_6_Cancel_Click(object sender, System.EventArgs e)
        {
            Pnl1.Visible = true;
            Pnl6.Visible = false;
        }


    }
}
