/*
 * Lets the user pick a feedback frame file and builds its output as a background task. The frame
 * list comes from the *.xml files in the feedback frame folder, and the chosen entry is kept in
 * ViewState. The button queues a FeedbackBackgroundBuilder and opens a modal monitor on the task
 * ID. When the dialog posts back "OK", the builder's Feedback is saved to page state for the next
 * step. A copy of the built .mdb is then archived and the output file is redirected to the
 * download page. A "frame" argument that names a listed frame makes the page start the build by
 * itself.
 */
namespace Salary.Web.Special.TFGZ
{
    using Fetch.Common;
    using Fetch.WebControls;
    using Salary.Common.Context;
    using Salary.Feedback;
    using Salary.UIP;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Xml;

    public class BuildeFeedbackForm : WebViewBase
    {
        protected TextButton TextButton1;
        protected DropDownList FeedbackFrameList;
        protected ModalDialog ModalDialog2;
        /// <summary>
        /// Read once per application domain, because the field is static.
        /// </summary>
        private static string ConfigDir = Feedback.FrameFileBaseDir;
        private WebCommonDialog Dialog;
        private Feedback feedback;
        /// <summary>
        /// An instance field, so it restarts at 0 on every request.
        /// </summary>
        private int fileCnt = 0;
        /// <summary>
        /// Returns 0 when ViewState has no entry; SecID follows the same rule.
        /// </summary>
        private int DeptID
        {
            get
            {
                object obj2 = this.ViewState["DeptID"];
                if (obj2 != null)
                {
                    return (int)obj2;
                }
                return 0;
            }
            set
            {
                this.ViewState["DeptID"] = value;
            }
        }
        private string framefilepath
        {
            get
            {
                return (this.ViewState["FeedbackFramePath"] as string);
            }
            set
            {
                this.ViewState["FeedbackFramePath"] = value;
            }
        }
        private int SecID
        {
            get
            {
                object obj2 = this.ViewState["SecID"];
                if (obj2 != null)
                {
                    return (int)obj2;
                }
                return 0;
            }
            set
            {
                this.ViewState["SecID"] = value;
            }
        }
        /// <summary>
        /// Rebuilt on every Page_Load as a root holding one State element with two empty comments;
        /// AddXmlItem appends to that root.
        /// </summary>
        private XmlDocument XmlOutput;

        private void AddXmlItem(string target, string mode, string value)
        {
            XmlElement newChild = this.XmlOutput.CreateElement("node");
            XmlAttribute attribute = this.XmlOutput.CreateAttribute("target");
            attribute.Value = target;
            newChild.Attributes.Append(attribute);
            attribute = this.XmlOutput.CreateAttribute("mode");
            attribute.Value = mode;
            newChild.Attributes.Append(attribute);
            // XML comments may not contain "--", so each occurrence is rewritten before the value
            // is stored as a comment.
            value = value.Replace("--", "&-;&-;");
            XmlComment comment = this.XmlOutput.CreateComment(value);
            newChild.AppendChild(comment);
            this.XmlOutput.FirstChild.AppendChild(newChild);
        }

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void FeedbackFrameList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items were added by text alone, so Value equals the frame file name without its
            // extension.
            this.framefilepath = this.FeedbackFrameList.SelectedItem.Value;
        }

        private void FileDownload(string name)
        {
            string putfile = this.feedback.FeedbackData.BuildOutputFile();
            this.PutFile(putfile, name);
        }

        private void InitializeComponent()
        {
            this.FeedbackFrameList.SelectedIndexChanged += new EventHandler(this.FeedbackFrameList_SelectedIndexChanged);
            this.TextButton1.Click += new EventHandler(this.TextButton1_Click);
            base.Load += new EventHandler(this.Page_Load);
        }

        private void LogBuild()
        {
            WebContext context = new WebContext(this.Page);
            string str = "";
            // Only called when DeptInfo has at least one row, which makes Rows[0] valid. With
            // three departments the folder name is the first department's name followed by 等3个单位.
            if (this.feedback.DeptInfo.Rows.Count == 1)
            {
                str = (string)this.feedback.DeptInfo.Rows[0]["dept_name"];
            }
            else
            {
                str = this.feedback.DeptInfo.Rows[0]["dept_name"] + "等" + ((int)this.feedback.DeptInfo.Rows.Count) + "个单位";
            }
            // Copies are grouped by the current salary month (yyyy-MM) and then by the department
            // label.
            string path = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + @"\UploadFiles\生成上报盘\" + DateFormat.Format(Salary.Common.Time.TimeController.CurrentDate(context), "yyyy-MM") + @"\" + str;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            int num = 1;
            // The time uses hh, a 12-hour clock, so two builds twelve hours apart can produce the
            // same stem; the counter below keeps the names distinct.
            string str3 = str + "_" + this.feedback.FrameName + "_" + DateFormat.Format(DateTime.Now, "yyMMddhhmmss_") + context.Logon.LoginName;
            // Starts at _1.mdb and moves up to the first free number; if _1 and _2 already exist,
            // the copy becomes _3.mdb.
            while (File.Exists(path + @"\" + str3 + "_" + num + ".mdb"))
            {
                num++;
            }
            string TargetName = path + @"\" + str3 + "_" + num + ".mdb";
            this.feedback.FeedbackData.CopyFile(TargetName);
        }

        private void Page_Load(object sender, EventArgs e)
        {
            this.XmlOutput = new XmlDocument();
            // Creates the root element that AddXmlItem attaches nodes to.
            this.XmlOutput.Load(new StringReader("<root xmlns:bk='urn:samples'></root>"));
            XmlElement newChild = this.XmlOutput.CreateElement("State");
            XmlAttribute attribute = this.XmlOutput.CreateAttribute("State");
            newChild.Attributes.Append(attribute);
            XmlComment comment = this.XmlOutput.CreateComment("");
            newChild.AppendChild(comment);
            comment = this.XmlOutput.CreateComment("");
            newChild.AppendChild(comment);
            this.XmlOutput.FirstChild.AppendChild(newChild);
            this.Dialog = new WebCommonDialog(this.Page);
            string str = base.Request.Form["__EVENTARGUMENT"];
            // This branch handles only the first request with no event argument.
            if ((str == null) && !base.IsPostBack)
            {
                Guid guid = Guid.NewGuid();
                // A placeholder ID, so later postbacks can always unbox btaskId; TextButton1_Click
                // replaces it with the real task ID.
                this.ViewState["btaskId"] = guid;
                string argument = base.GetArgument("frame");
                // If the folder has no xml files, the loop below never runs and framefilepath
                // stays unset.
                FileInfo[] files = new DirectoryInfo(ConfigDir).GetFiles("*.xml");
                foreach (FileInfo info in files)
                {
                    this.FeedbackFrameList.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                }
                // Each pass reselects the first item as the default. A match returns early, so
                // when nothing matches the first item stays selected.
                for (int i = 0; i < files.Length; i++)
                {
                    this.FeedbackFrameList.Items[0].Selected = true;
                    this.framefilepath = this.FeedbackFrameList.SelectedItem.Value;
                    // An empty argument or the default query frame path never triggers the
                    // automatic build.
                    if (((argument != "") && (argument != @"\QueryPage\DataOutput\default.frame.xml")) && (argument == this.FeedbackFrameList.Items[i].Text))
                    {
                        this.framefilepath = argument;
                        this.FeedbackFrameList.Items[0].Selected = false;
                        this.FeedbackFrameList.Items[i].Selected = true;
                        this.FeedbackFrameList.Enabled = false;
                        this.TextButton1.Enabled = false;
                        // Locks the choice and, after 100 ms, runs the button's client script and
                        // posts back as if TextButton1 had been clicked.
                        this.Page.RegisterStartupScript("BeginBuild", "<script>var taskId='" + guid.ToString() + "';function ttt(){" + this.TextButton1.ClientScript + ";" + this.Page.GetPostBackEventReference(this.TextButton1) + ";} window.setTimeout('ttt();',100);</script>");
                        return;
                    }
                }
                this.Page.RegisterStartupScript("BeginBuildID", "<script>var taskId='" + guid.ToString() + "';</script>");
            }
            else if (str == "OK")
            {
                // The monitor dialog posts back with "OK" when it closes.
                this.ModalDialog2_SelectOK(null, null);
            }
            else
            {
                // Any other postback re-emits the current task ID for the client script.
                Guid guid2 = (Guid)this.ViewState["btaskId"];
                this.Page.RegisterStartupScript("BeginBuildID", "<script>var taskId='" + guid2.ToString() + "';</script>");
            }
        }

        private void ModalDialog2_SelectOK(object sender, EventArgs e)
        {
            this.ModalDialog2.Visible = false;
            Guid bid = (Guid)this.ViewState["btaskId"];
            string returnValue = this.ModalDialog2.ReturnValue;
            // Any return value other than "Success" is treated as a failure.
            if (returnValue == "Success")
            {
                // A null result, such as when the task was already cleared, does nothing.
                FeedbackBackgroundBuilder builder = (FeedbackBackgroundBuilder)BackgroundTaskContainer.GetTask(bid);
                if (builder != null)
                {
                    // SaveState persists the Feedback under FeedbackData for the following page,
                    // which reads that key in CheckDFC00.
                    base["FeedbackData"] = builder.feedback;
                    base.SaveState();
                    BackgroundTaskContainer.ClearTask(bid);
                    if (builder.feedback.DeptInfo.Rows.Count > 0)
                    {
                        this.feedback = builder.feedback;
                        // Must run before FileDownload, because a successful redirect there ends
                        // the response and nothing after it runs.
                        this.LogBuild();
                        this.FileDownload(builder.feedback.FrameName + ".zip");
                        base.Report("Success");
                    }
                    else
                    {
                        this.Dialog.ShowMessage("没有生成任何数据！");
                        base.Report("NullData");
                    }
                }
            }
            else
            {
                // The exception is read before ClearTask removes it from the container.
                Exception e2 = BackgroundTaskContainer.GetException(bid);
                base["Exception"] = e2;
                BackgroundTaskContainer.ClearTask(bid);
                this.Dialog.ShowMessage("生成失败！\r\n" + Salary.SystemFramework.ApplicationLog.FormatException(e2, ""));
            }
        }

        private void PutFile(string putfile, string fileName)
        {
            // Counts every call, including calls for files that do not exist.
            this.fileCnt++;
            if (File.Exists(putfile))
            {
                FileInfo info = new FileInfo(putfile);
                Guid guid = Guid.NewGuid();
                // A GUID-suffixed key lets several downloads in one session sit side by side; the
                // key goes into the query string.
                this.Session["FileInfo" + guid] = info;
                string str = this.Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?key=" + guid;
                if (fileName != "")
                {
                    str = str + "&FileName=" + fileName;
                }
                // Passing true ends the response here. If the file is missing there is no
                // redirect, and the caller goes on to Report("Success").
                this.Response.Redirect(str, true);
            }
        }

        private void TextButton1_Click(object sender, EventArgs e)
        {
            Guid btaskId;
            if (this.ViewState["btaskId"] != null)
            {
                btaskId = (Guid)this.ViewState["btaskId"];
            }
            else
            {
                btaskId = Guid.Empty;
            }
            Salary.Common.Context.Context context = new WebContext(this);
            Salary.DataAccess.RuntimeInfo runtimeInfo = base.GetRuntimeInfo();
            // Without runtime info from the page state, the build runs with department 0 and an
            // empty department list.
            if (runtimeInfo == null)
            {
                runtimeInfo = new Salary.DataAccess.RuntimeInfo(context);
                runtimeInfo.DeptID = 0;
                runtimeInfo.DeptIDs = new int[0];
            }
            // A null path also passes this test, because only the empty string is excluded.
            if ("" != this.framefilepath)
            {
                Feedback feedback = new Feedback(this.framefilepath);
                FeedbackBackgroundBuilder defaultTask = new FeedbackBackgroundBuilder(feedback, runtimeInfo, context);
                Guid guid2 = BackgroundTaskContainer.AddATask(defaultTask);
                // Overwrites the placeholder so that the OK postback can find this task.
                this.ViewState["btaskId"] = guid2;
                this.ModalDialog2.Visible = true;
                this.ModalDialog2.Parameter = "Dialog";
                // The monitor page receives the same ID in its query string.
                this.ModalDialog2.Url = "/Common/BackgroundTaskMontor.aspx?btaskId=" + guid2.ToString();
                this.ModalDialog2.DialogFeatures = "status:no;scroll=no;help=no;";
            }
        }
    }
}
