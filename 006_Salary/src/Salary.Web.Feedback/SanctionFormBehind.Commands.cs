/*
 * The command side of the sanction feedback page. Each request names a task id and a Command query
 * value. Command loads the task's SalaryState, pulls the feedback type, feedback data and match
 * results out of it, then hands off to one handler per command name. Handlers share per-task
 * values through the string indexer, which forwards to that loaded state, so nothing here may read
 * the indexer or _Pages before Command has loaded it. Most handlers change rows in the feedback
 * data, pass them to AcceptNodeData, then redraw part of the page by rendering controls to HTML or
 * by sending script through PutInnerHTML and PutScript.
 */
namespace Salary.Web.Feedback
{
    using Fetch.Common;
    using Fetch.DatabaseAccess;
    using Fetch.WebControls;
    using Jordao.MasterPages;
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using NameValueCollection = System.Collections.Specialized.NameValueCollection;

    [NotMastered]
    public partial class SanctionFormBehind : Page
    {
        /// <summary>
        /// Filled from the state key "FeedbackData" in Command, which throws if it is null, so
        /// every handler can dereference it.
        /// </summary>
        private Salary.Feedback.Feedback feedback;
        /// <summary>
        /// Per-request cache for _Pages, so the state lookup happens once per request.
        /// </summary>
        private NameValueCollection _pages;
        private Salary.UIP.SalaryState state;
        /// <summary>
        /// Built again on every Page_Load and not kept in state.
        /// </summary>
        private XmlDocument XmlOutput;
        /// <summary>
        /// Filled from state in Command. DrawAddInfo compares it with "生成上报" to choose editable
        /// inputs or read-only text.
        /// </summary>
        private string FeedbackType;
        private Salary.Common.DataSqlHelper.TableClause tc;

        /// <summary>
        /// Per-tab current page numbers, keyed by tab name, as strings. On the first read in a
        /// request the getter takes the collection from state. If state has none, it creates an
        /// empty one and stores it there, so later requests of the same task get the same instance.
        /// </summary>
        private NameValueCollection _Pages
        {
            get
            {
                if (this._pages == null)
                {
                    object obj2 = this["_Pages"];
                    if (obj2 == null)
                    {
                        this._pages = new NameValueCollection();
                        this["_Pages"] = this._pages;
                    }
                    else
                    {
                        this._pages = (NameValueCollection)obj2;
                    }
                }
                return this._pages;
            }
            set
            {
                this["_Pages"] = this._pages;
            }
        }

        /// <summary>
        /// Prefix for keys that belong to this form, as in LocalKey + "CurrentTab". It reads the
        /// static SanctionForm.LocalKey, so every instance shares one prefix.
        /// </summary>
        public string LocalKey
        {
            get
            {
                return SanctionForm.LocalKey;
            }
        }

        /// <summary>
        /// Reads and writes go straight to the task state loaded in Command. Before that load,
        /// state is null and any access throws NullReferenceException.
        /// </summary>
        protected object this[string key]
        {
            get
            {
                return this.state[key];
            }
            set
            {
                this.state[key] = value;
            }
        }

        /// <summary>
        /// Reads uip_taskid through Request's combined indexer and returns null when it is absent
        /// or empty, which Command turns into a session-lost error. Text that is not a GUID makes
        /// the Guid constructor throw FormatException.
        /// </summary>
        private Microsoft.ApplicationBlocks.UIProcess.SessionMoniker GetSessionMoniker()
        {
            object taskId = base.Request["uip_taskid"];
            if ((taskId == null) || (taskId.ToString() == ""))
            {
                return null;
            }
            Microsoft.ApplicationBlocks.UIProcess.SessionMoniker moniker = Microsoft.ApplicationBlocks.UIProcess.SessionMoniker.GetFromSession(new Guid(taskId.ToString()));
            return moniker;
        }

        /// <summary>
        /// Builds a fresh XmlOutput: a root element declaring the bk namespace, holding one State
        /// element with an empty State attribute and two empty comments. Then it takes
        /// SelectedEmpId from the query string; select_emp_id changes only when that value passes
        /// PowerTools.IsInteger.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            this.XmlOutput = new XmlDocument();
            this.XmlOutput.Load(new StringReader("<root xmlns:bk='urn:samples'></root>"));
            XmlElement newChild = this.XmlOutput.CreateElement("State");
            XmlAttribute node2 = this.XmlOutput.CreateAttribute("State");
            newChild.Attributes.Append(node2);
            XmlComment comment3 = this.XmlOutput.CreateComment("");
            newChild.AppendChild(comment3);
            comment3 = this.XmlOutput.CreateComment("");
            newChild.AppendChild(comment3);
            // FirstChild is the root element loaded just above, so State becomes its only child.
            this.XmlOutput.FirstChild.AppendChild(newChild);
            string str = base.Request.QueryString["SelectedEmpId"];
            if (PowerTools.IsInteger(str))
            {
                this.select_emp_id = int.Parse(str);
            }
        }

        /// <summary>
        /// Runs in a fixed order: find the moniker, load the state, copy the shared values into
        /// fields, validate, then dispatch. Validation runs before the Command value is read, so
        /// even a request with no Command fails when the session, the type or the data is missing.
        /// </summary>
        private void Command()
        {
            Microsoft.ApplicationBlocks.UIProcess.SessionMoniker sessionMoniker = this.GetSessionMoniker();
            if (sessionMoniker == null)
            {
                // The message reads "session lost, please log in again".
                throw new InternallException("会话丢失，请重新登录");
            }
            // The state is keyed by the moniker's navigation graph and task id, so each task keeps
            // its own set of values.
            this.state = (Salary.UIP.SalaryState)Microsoft.ApplicationBlocks.UIProcess.StateFactory.Load(sessionMoniker.NavGraphName, sessionMoniker.TaskId);
            this.FeedbackType = (string)this["FeedbackType"];
            this.TimeStamp = (string)this["TimeStamp"];
            this.feedback = (Salary.Feedback.Feedback)this["FeedbackData"];
            this.matchdata = (DataSet)this["BMValidate"];
            // Only FeedbackType and feedback are required here. TimeStamp and matchdata may still
            // be null after these checks.
            if (this.FeedbackType == null)
            {
                // The messages read "illegal call, no operation type given" and "illegal call, no
                // data supplied".
                throw new InternallException("非法调用，未指定操作类型");
            }
            if (this.feedback == null)
            {
                throw new InternallException("非法调用，未提供待处理的数据");
            }
            string str = base.Request.QueryString["Command"];
            string key = str;
            if (str == null)
            {
                return;
            }

            // A Command name that matches no case falls out of the switch and does nothing.
            switch (key)
            {
                case "Init":
                    this.Init();
                    return;

                case "WriteReturn":
                    this.WriteReturn();
                    return;

                case "Build":
                    // LogBuild runs before the download. The file name is the frame name plus
                    // ".zip", so a FrameName of "A" downloads "A.zip".
                    this.LogBuild();
                    this.FileDownload(this.feedback.FrameName + ".zip");
                    return;

                case "Check":
                    this.Check();
                    return;

                case "Receive":
                    this.Receive();
                    return;

                case "ReceiveOK":
                    this.ReceiveOK();
                    return;

                case "MatchOK":
                    this.MatchOK();
                    return;

                case "MatchError":
                    this.MatchError();
                    return;

                case "CheckOK":
                    this.CheckOK();
                    return;

                case "ReceiveError":
                    this.ReceiveError();
                    return;

                case "SelectEmp":
                    this.SetEmp();
                    return;

                case "SelectTab":
                    this.SelectTab();
                    return;

                case "SetTab":
                    {
                        // A missing or empty Newtab leaves the stored current tab unchanged, and
                        // SetTab then redraws that tab.
                        string str2 = base.Request.QueryString["Newtab"];
                        if ((str2 != null) && (str2 != ""))
                        {
                            this[this.LocalKey + "CurrentTab"] = str2;
                        }
                        this.SetTab();
                        return;
                    }
                case "SetPage":
                    {
                        string pageIndex = base.Request.QueryString["page"];
                        this.SetPage(pageIndex);
                        return;
                    }
                case "PrePage":
                    this.PrePage();
                    return;

                case "NextPage":
                    this.NextPage();
                    return;

                case "SelectOne":
                    {
                        string str4 = base.Request.QueryString["index"];
                        // A non-integer index is ignored silently. When SelectOne returns false,
                        // the script shows a no-permission alert and flips the clicked checkbox
                        // back, so the browser matches the unchanged selection.
                        if (PowerTools.IsInteger(str4) && !this.SelectOne(int.Parse(str4), true))
                        {
                            this.PutScript("alert('对不起，您没有权限处理本项数据。');window.document.activeElement.checked=!window.document.activeElement.checked;");
                        }
                        return;
                    }
                case "SelectAll":
                    this.SelectAll(true);
                    return;

                case "UnSelectOne":
                    {
                        // Same as SelectOne, but it asks SelectOne to clear the row; a refusal
                        // also reverts the checkbox.
                        string str5 = base.Request.QueryString["index"];
                        if (PowerTools.IsInteger(str5) && !this.SelectOne(int.Parse(str5), false))
                        {
                            this.PutScript("alert('对不起，您没有权限处理本项数据。');window.document.activeElement.checked=!window.document.activeElement.checked;");
                        }
                        return;
                    }
                case "UnSelectAll":
                    this.SelectAll(false);
                    return;

                case "SetAsNew":
                    {
                        // A missing or non-integer emp_id makes this a no-op; SetAsIgnor below
                        // follows the same rule.
                        string str6 = base.Request.QueryString["emp_id"];
                        if (PowerTools.IsInteger(str6))
                        {
                            this.SetAsNew(int.Parse(str6));
                            return;
                        }
                        return;
                    }
                case "SetAsIgnor":
                    {
                        string str7 = base.Request.QueryString["emp_id"];
                        if (PowerTools.IsInteger(str7))
                        {
                            this.SetAsIgnor(int.Parse(str7));
                        }
                        return;
                    }
                case "SetAsOld":
                    {
                        string str8 = base.Request.QueryString["emp_id"];
                        // Both emp_id and new_emp_id must pass IsInteger; if either fails, nothing
                        // happens.
                        if (!PowerTools.IsInteger(str8))
                        {
                            return;
                        }
                        string str9 = base.Request.QueryString["new_emp_id"];
                        if (PowerTools.IsInteger(str9))
                        {
                            this.SetAsOld(int.Parse(str8), int.Parse(str9));
                        }
                        return;
                    }
                case "SetAsExistAll":
                    this.SetAsExistAll();
                    return;

                case "SetAsExistAll1":
                    this.SetAsExistAll1();
                    return;

                case "Deliver":
                    {
                        // Deliver runs only for a non-empty target.
                        string target = base.Request.QueryString["target"];
                        if ((target != null) && (target != ""))
                        {
                            this.Deliver(target);
                        }
                        return;
                    }
                case "ReDrawCheck":
                    this.ReDrawCheck();
                    return;

                case "ShowExtProp":
                    {
                        string str11 = base.Request.QueryString["index"];
                        if (PowerTools.IsInteger(str11))
                        {
                            this.ShowExtProp(int.Parse(str11));
                        }
                        return;
                    }
                case "Filter":
                    {
                        // The current tab's name picks out its per-tab keys. "<tab>ListColumn" is
                        // one SortedList per column that maps the shown filter value to a filter
                        // string. "<tab>ColFilterString" holds the active filter string for each
                        // column.
                        string str12 = (string)this[this.LocalKey + "CurrentTab"];
                        SortedList[] listArray = (SortedList[])this[str12 + "ListColumn"];
                        // int.Parse throws FormatException if filterColIndex is missing or not a
                        // number, and an index past the array throws IndexOutOfRangeException.
                        int index = int.Parse(base.Request.QueryString["filterColIndex"]);
                        string key2 = base.Request.QueryString["filterValue"];
                        string str14 = (string)listArray[index][key2];
                        // A value with no entry in the column's list becomes "", which clears that
                        // column's filter. For example, filterColIndex=2 with an unknown value
                        // sets strArray[2] to "".
                        if (str14 == null)
                        {
                            str14 = "";
                        }
                        string[] strArray = (string[])this[str12 + "ColFilterString"];
                        strArray[index] = str14;
                        this[str12 + "ColFilterString"] = strArray;
                        // After a filter change the tab goes back to page "1", so the old page
                        // number cannot point past the shorter result.
                        this._Pages[str12] = "1";
                        this.DrawContent();
                        return;
                    }
                case "CancelRefuse":
                    {
                        string str15 = base.Request.QueryString["emp_id"];
                        if (PowerTools.IsInteger(str15))
                        {
                            // Each matching row is restored by adding a copy of its ItemArray to
                            // matchtmp, then deleting the original from matchtmp_deleted. The row
                            // cannot be moved directly because a DataRow belongs to one table.
                            foreach (DataRow row in this.matchdata.Tables["matchtmp_deleted"].Select("emp_id=" + str15))
                            {
                                this.matchdata.Tables["matchtmp"].Rows.Add(row.ItemArray);
                                row.Delete();
                                DataRow[] rowArray2 = this.matchdata.Tables["EmpStat"].Select("emp_id=" + str15);
                                // Only when EmpStat holds exactly one row for the employee is its
                                // second column written back as that employee's stat in EmpInfo
                                // and accepted, after which the EmpStat row is removed. The code
                                // assumes EmpInfo contains the employee; if it does not,
                                // rowArray3[0] throws.
                                if (rowArray2.Length == 1)
                                {
                                    DataRow[] rowArray3 = this.feedback.EmpInfo.Select("emp_id=" + str15);
                                    rowArray3[0]["stat"] = rowArray2[0][1];
                                    this.feedback.FeedbackData.AcceptNodeData(rowArray3);
                                    rowArray2[0].Delete();
                                }
                            }
                        }
                        // ReDrawCheck runs even when emp_id is not an integer and nothing was
                        // restored.
                        this.ReDrawCheck();
                        return;
                    }
                case "UpdateAddInfo":
                    this.UpdateAddInfo();
                    return;

                case "Lock":
                    this.Lock();
                    return;

                case "Unlock":
                    this.Unlock();
                    return;

                case "CancelReceive":
                    this.CancelReceive();
                    return;

                case "SendToCenterServer":
                    // LogBuild runs before the send, as it does before the Build download.
                    this.LogBuild();
                    this.SendToCenterServer();
                    return;
            }
        }

        /// <summary>
        /// Acts only when the stored FileName exists and its path, compared in lowercase, contains
        /// the network upload folder. Otherwise it does nothing and shows no message. The file is
        /// copied into the matching place under the exchange upload folder, then the original is
        /// removed.
        /// </summary>
        private void CancelReceive()
        {
            string sourceFile = (string)this["FileName"];
            if ((((sourceFile != null) && (sourceFile != "")) && (sourceFile.ToLower().IndexOf(@"salaryapplicationfiles\uploadfiles\网络上报盘") >= 0)) && File.Exists(sourceFile))
            {
                // The target is the whole lowercased path with the upload segment swapped, so the
                // copied path is all lowercase.
                string str2 = sourceFile.ToLower().Replace(@"salaryapplicationfiles\uploadfiles\网络上报盘", @"salaryapplicationfiles\exchangeupload");
                string path = str2.Substring(0, str2.LastIndexOf('\\'));
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // If the name is taken, a counter suffix is added and ".zip" is always used. For
                // example, if "x.zip" and "x_1.zip" both exist, the loop stops at 2 and the copy
                // becomes "x_2.zip".
                if (File.Exists(str2))
                {
                    int num = 1;
                    string str4 = str2.Substring(0, str2.LastIndexOf('.'));
                    while (File.Exists(str4 + "_" + num + ".zip"))
                    {
                        num++;
                    }
                    str2 = str4 + "_" + num + ".zip";
                }
                File.Copy(sourceFile, str2);
                // The source folder, keeping its trailing backslash, is checked after the delete.
                string destDirName = sourceFile.Substring(0, sourceFile.LastIndexOf('\\') + 1);
                if (File.Exists(sourceFile))
                {
                    File.Delete(sourceFile);
                }
                DirectoryInfo info = new DirectoryInfo(destDirName);
                // GetFiles counts only files directly in the folder. Delete(true) then also
                // removes any subfolders it still holds.
                if (info.GetFiles().Length == 0)
                {
                    info.Delete(true);
                }
                // The flag is set in task state before DrawButton, so the redrawn buttons can
                // reflect the cancelled receive.
                this["ReceiveCanceled"] = true;
                this.DrawButton();
            }
        }

        /// <summary>
        /// Keeps a copy of SysInfo in state as "SysData". It reuses a stored accessName when one is
        /// present; otherwise it builds the output file and uses the name BuildOutputFile returns.
        /// That name is stored as SendFileName, which SendToWebServer requires, and then Report
        /// runs.
        /// </summary>
        private void SendToCenterServer()
        {
            string accessName = (string)this["accessName"];
            DataTable table = this.feedback.FeedbackData.SysInfo.Copy();
            this["SysData"] = table;
            if ((accessName == null) || (accessName == ""))
            {
                accessName = this.feedback.FeedbackData.BuildOutputFile();
            }
            this["SendFileName"] = accessName;
            this.Report("SendToCenterServer");
        }

        /// <summary>
        /// SendFileName is set only by SendToCenterServer. Without it, the user sees an alert
        /// asking them to generate the return disk before sending.
        /// </summary>
        private void SendToWebServer()
        {
            string str = (string)this["SendFileName"];
            if ((str == null) || (str == ""))
            {
                this.PutScript("alert('请先生成返回盘，然后发送！')");
            }
            else
            {
                this.Report("SendToWebServer");
            }
        }

        /// <summary>
        /// Single quotes in the department id are doubled so that a quote cannot end the filter
        /// literal early. A null id becomes "", which matches no row. Only the first match is set
        /// to unlock 0 and accepted; the list is redrawn either way.
        /// </summary>
        private void Lock()
        {
            string key = base.Request.QueryString["deptid"];
            string filterKey = (key == null) ? "" : key.Replace("'", "''");
            DataRow[] rowArray = this.feedback.FeedbackData.DeptList.Select("dept_id='" + filterKey + "'");
            if (rowArray.Length > 0)
            {
                DataRow row = rowArray[0];
                row["unlock"] = 0;
                this.feedback.FeedbackData.AcceptNodeData(new DataRow[] { row });
            }
            this.DrawDeptList();
        }

        /// <summary>
        /// Marks the first matching department as unlocked (unlock 1) and accepts it. When the
        /// DataSource/WebData config section exists, it also updates that department's
        /// departmentunfix rows whose valid date ranges contain the current date.
        /// </summary>
        private void Unlock()
        {
            string key = base.Request.QueryString["deptid"];
            string filterKey = (key == null) ? "" : key.Replace("'", "''");
            DataRow[] rowArray = this.feedback.FeedbackData.DeptList.Select("dept_id='" + filterKey + "'");
            if (rowArray.Length > 0)
            {
                DataRow row = rowArray[0];
                row["unlock"] = 1;
                this.feedback.FeedbackData.AcceptNodeData(new DataRow[] { row });
                IDictionary config = (IDictionary)ConfigurationSettings.GetConfig("DataSource/WebData");
                if (config != null)
                {
                    Salary.Common.Context.Context context = new Salary.Common.Context.WebServerContext(this, "WebData");
                    // The current date comes from TimeController for the web data context and is
                    // compared against the begin, end, implement and disable dates in the update.
                    DateTime time = Salary.Common.Time.TimeController.CurrentDate(context);
                    string safeKey = (key == null) ? null : key.Replace("'", "''");
                    string sql = "update departmentunfix set dud03 = dud02 where dept_id = '" + safeKey + "'and bgn_date <= '" + time + "' and end_date > '" + time + "' and implement_date <= '" + time + "' and disable_date > '" + time + "'";
                    context.ExecuteNonQuery(sql);
                }
            }
            this.DrawDeptList();
        }

        /// <summary>
        /// Runs only when SysInfo has the 上报人 column. It hides the paging controls, since this tab
        /// shows a single record, and reads the first SysInfo row. The three contact fields are
        /// cast to string, so those columns must not hold DBNull.
        /// </summary>
        private void DrawAddInfo()
        {
            if (this.feedback.FeedbackData.SysInfo.Columns.Contains("上报人"))
            {
                Panel control = new Panel();
                this.PutScript("labelPage.style.display='none';Form1.TxtPage.style.display='none';labelRecord.style.display='none';nextPage.style.display='none';prePage.style.display='none';");
                // The Access connection opened here is closed at the end of this method.
                this.feedback.FeedbackData.AccessCon.Open();
                DataRow row = this.feedback.FeedbackData.SysInfo.Rows[0];
                HtmlGenericControl control2 = new HtmlGenericControl("span");
                control2.InnerText = "   办公电话：";
                HtmlGenericControl control3 = new HtmlGenericControl("span");
                control3.InnerText = "   手机：";
                HtmlGenericControl control4 = new HtmlGenericControl("span");
                control4.InnerText = "   电子邮件：";
                // For the "生成上报" type, the fields are editable inputs limited to 30 characters.
                // Their names, Phone, CellPhone and Email, match the query keys UpdateAddInfo
                // reads. The Save button calls the page's UpdateAddInfo script.
                if (this.FeedbackType == "生成上报")
                {
                    HtmlInputText text = new HtmlInputText();
                    text.MaxLength = 30;
                    text.Name = "Phone";
                    text.ID = "Phone";
                    text.Value = (string)row["联系电话"];
                    HtmlInputText text2 = new HtmlInputText();
                    text2.MaxLength = 30;
                    text2.Name = "CellPhone";
                    text2.ID = "CellPhone";
                    text2.Value = (string)row["手机"];
                    HtmlInputText text3 = new HtmlInputText();
                    text3.MaxLength = 30;
                    text3.Name = "Email";
                    text3.ID = "Email";
                    text3.Value = (string)row["电子邮件"];
                    control.Controls.Add(control2);
                    control.Controls.Add(text);
                    control.Controls.Add(control3);
                    control.Controls.Add(text2);
                    control.Controls.Add(control4);
                    control.Controls.Add(text3);
                    HtmlInputButton button = new HtmlInputButton();
                    button.Value = "保存";
                    button.Attributes["onclick"] = "UpdateAddInfo();return;";
                    control.Controls.Add(button);
                }
                else
                {
                    // In read-only mode the reporter's name is shown only when SysInfo has that
                    // column. The label spans created above are reused in both branches.
                    if (row.Table.Columns.Contains("上报人姓名"))
                    {
                        HtmlGenericControl control5 = new HtmlGenericControl("span");
                        control5.InnerText = "   上报人：";
                        HtmlGenericControl control6 = new HtmlGenericControl("span");
                        control6.InnerText = (string)row["上报人姓名"];
                        control.Controls.Add(control5);
                        control.Controls.Add(control6);
                    }
                    HtmlGenericControl control7 = new HtmlGenericControl("span");
                    control7.InnerText = (string)row["联系电话"];
                    HtmlGenericControl control8 = new HtmlGenericControl("span");
                    control8.InnerText = (string)row["手机"];
                    HtmlGenericControl control9 = new HtmlGenericControl("span");
                    control9.InnerText = (string)row["电子邮件"];
                    control.Controls.Add(control2);
                    control.Controls.Add(control7);
                    control.Controls.Add(control3);
                    control.Controls.Add(control8);
                    control.Controls.Add(control4);
                    control.Controls.Add(control9);
                }
                // The panel is never added to the page. It is rendered to a string and pushed into
                // PnlAddInfo, and the current tab is recorded as 附加信息.
                StringBuilder stringBuilder = new StringBuilder();
                HtmlTextWriter writer = new HtmlTextWriter(new StringWriter(stringBuilder));
                control.RenderControl(writer);
                this.PutInnerHTML("PnlAddInfo", stringBuilder.ToString());
                this[this.LocalKey + "CurrentTab"] = "附加信息";
                this.feedback.FeedbackData.AccessCon.Close();
            }
        }

        /// <summary>
        /// Shows a header row plus one row for each department whose unlock is 0. After Unlock sets
        /// a department to 1, it drops out of this list on the redraw. The unlock column is cast to
        /// int, so it must hold an int.
        /// </summary>
        private void DrawDeptList()
        {
            Panel control = new Panel();
            this.PutScript("labelPage.style.display='none';Form1.TxtPage.style.display='none';labelRecord.style.display='none';nextPage.style.display='none';prePage.style.display='none';");
            HtmlTable control2 = new HtmlTable();
            HtmlTableRow row = new HtmlTableRow();
            HtmlTableCell cell = new HtmlTableCell();
            cell.Attributes["class"] = "head";
            cell.InnerText = "单位代码";
            row.Cells.Add(cell);
            cell = new HtmlTableCell();
            cell.Attributes["class"] = "head";
            cell.InnerText = "单位名称";
            row.Cells.Add(cell);
            cell = new HtmlTableCell();
            cell.InnerText = "是否解锁";
            cell.Attributes["class"] = "head";
            row.Cells.Add(cell);
            control2.Rows.Add(row);
            foreach (DataRow row2 in this.feedback.FeedbackData.DeptList.Select("unlock=0"))
            {
                string str = row2["dept_id"].ToString();
                row = new HtmlTableRow();
                cell = new HtmlTableCell();
                cell.InnerText = (string)row2["dfc00"];
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = (string)row2["dept_name"];
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                int num = (int)row2["unlock"];
                if (num == 0)
                {
                    // The department id is placed in double quotes inside the single-quoted
                    // onclick attribute and passed to the page's Unlock script function.
                    cell.InnerHtml = "<span class=button onclick='Unlock(\"" + str + "\")'>解锁</span>";
                }
                else
                {
                    cell.InnerHtml = "<span class=button onclick='Lock(\"" + str + "\")'>锁定</span>";
                }
                row.Cells.Add(cell);
                control2.Rows.Add(row);
            }
            control.Controls.Add(control2);
            StringBuilder stringBuilder = new StringBuilder();
            HtmlTextWriter writer = new HtmlTextWriter(new StringWriter(stringBuilder));
            control.RenderControl(writer);
            // As in DrawAddInfo, the HTML goes to the client through PutInnerHTML, and the current
            // tab is recorded as 解除锁定.
            this.PutInnerHTML("PnlDeptList", stringBuilder.ToString());
            this[this.LocalKey + "CurrentTab"] = "解除锁定";
            this.feedback.FeedbackData.AccessCon.Close();
        }

        /// <summary>
        /// A contact field missing from the query string is saved as "", not left as it was. The
        /// values are written to the first SysInfo row, accepted through AcceptNodeData, and
        /// confirmed with a saved alert.
        /// </summary>
        private void UpdateAddInfo()
        {
            string s = "";
            string str2 = "";
            string str3 = "";
            if (base.Request.QueryString["Phone"] != null)
            {
                s = base.Request.QueryString["Phone"];
            }
            if (base.Request.QueryString["Email"] != null)
            {
                str2 = base.Request.QueryString["Email"];
            }
            if (base.Request.QueryString["CellPhone"] != null)
            {
                str3 = base.Request.QueryString["CellPhone"];
            }
            DataRow row = this.feedback.SysInfo.Rows[0];
            row["联系电话"] = s;
            row["电子邮件"] = str2;
            row["手机"] = str3;
            this.feedback.FeedbackData.AcceptNodeData(new DataRow[] { row });
            this.PutScript("alert('保存成功！')");
        }
    }
}
