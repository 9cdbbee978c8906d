/*
 * Page logic for feedback exchange that picks up finished background tasks, identified by the
 * taskId query string, from BackgroundTaskContainer, reads their results and then clears them.
 * MatchOK takes a BuildMatchCover result, adds working tables to it and stores it under
 * "BMValidate". ReceiveOK archives the received data, builds runtime info from the matched IDs and
 * reports the outcome. For "审批", ReceiveOK can also call WriteReturn, which uses the match tables
 * to reload current database values for matched rows and sends them back as a zip. LogBuild stamps
 * department rows and archives the generated file, and the error handlers rethrow the stored task
 * exception.
 */
using System;
using System.Web;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Jordao.MasterPages;
using System.Collections;

using Salary.UIP;
using Salary.Feedback;
using Salary.Common;
using Salary.DataAccess;
using Salary.Common.DataSqlHelper;
using Salary.Common.Time;
using Salary.Common.Context;
using Salary.SystemFramework;

using Fetch.Common;
using Fetch.WebControls;

using Salary.DataModi;
namespace Salary.Web.Feedback
{
    ///<summary>
    ///普通表格编辑页面
    ///</summary>
    public partial class SanctionFormBehind : System.Web.UI.Page
	{
		#region SanctionFormBehind的实现
        /// <summary>
        /// For every non-extension node, this builds one SELECT template with {0}/{1} id
        /// placeholders. Each state=0 row's ids are mapped to matched local ids, and when exactly
        /// one database row comes back, its values replace the row's non-id fields. All rows then
        /// go into a clone of the feedback data, which gets the site stamp and is written to an
        /// archived zip that is sent to the client.
        /// </summary>
        private void WriteReturn()
        {

            if (FeedbackType != "审批")
                return;
            WebContext web = new WebContext(Page);
            // The Sec, Dept and Emp tables of this match result translate received ids into local
            // ids below.
            DataSet webDs = matchdata;
            DataSet matchret = new DataSet();
            string sql="";
            FeedbackNode[] nodes = feedback.ListNode();
            // Refreshed rows are accepted into this copy, and the output file is built from it
            // rather than from feedback.FeedbackData.
            FeedbackData fdata2 = feedback.FeedbackData.Clone();

            for (int i = 0; i < nodes.Length; i++)
            {
                FeedbackNode node = nodes[i];
                // Rows of "扩展表" nodes are neither refreshed nor accepted into fdata2.
                bool en = node.FrameNode.Type == "扩展表";
                if (en)
                    continue;

                Salary.Feedback.DataAccess.FeedbackFrame.FeedbackItemRow[] items = node.FrameNode.GetFeedbackItemRows();
                //因为生成的返回数据库里数据库与上报时数据相比数据是变化过的，所以需要重新读取数据，ADD:2010.0528
                //SELECT item2, item3, item4…， from team t_team,organize t_org,employee t_emp
                //WHere t_team.org_id = t_org.org_id
                //AND t_org.emp_id = t_emp.emp_id

                TableClause table = new TableClause();
                string fitems = "";
                // The item names are joined with commas, for example items dept_id, sec_id, wage
                // give "dept_id,sec_id,wage". The same list also defines the tables given to
                // AddTable.
                for (int j = 0; j < items.Length; j++)
                {
                    if (j > 0)
                        fitems += ",";
                    fitems += items[j].Name;
                }
                string where = "";
                // The comparison ignores case. Any other object name leaves the filter empty, so
                // the template has no id placeholders.
                if (string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                    where = "dept_id={0} and sec_id={1}";
                if (string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                    where = "dept_id={0}";
                if (string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                    where = "emp_id={0}";
                table.AddTable(fitems);
                sql = "select " + fitems + " From " + table.FromTableString(new TimeScope(web), web);
                WhereBuilder wb = new WhereBuilder();
                wb.AddAnd(where);
                wb.AddAnd(table.BuildRelationSql());
                wb.AddAnd(table.BuildTimeSql(new TimeScope(web), web));
                wb.AddAnd(table.BuildVersionSql(new TimeScope(web), web));
                sql += wb.EndString();

                // The field prefix is applied to the whole assembled statement, after all WHERE
                // parts have been added.
                sql = table.AttechFieldPrefix(sql);

                // Only rows with state=0 take part in the refresh; for a section node their
                // dept_id and sec_id must parse as integers.
                DataRow[] lis = feedback.GetNodeData(node, "state=0", web);

                foreach (DataRow dr in lis)
                {
                    int[] id = null;
                    if (string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                    {
                        int dept_id = int.Parse(dr["dept_id"].ToString());
                        int sec_id = int.Parse(dr["sec_id"].ToString());
                        id = new int[2];
                        id[0] = dept_id;
                        id[1] = sec_id;
                        DataTable secMatch = webDs.Tables["Sec"];
                        // A section counts as matched only when both ids have non-zero matches and
                        // exactly one match row exists. For example, dept 3 and sec 7 matched to
                        // 12 and 40 turn the filter into "dept_id=12 and sec_id=40". Otherwise id
                        // becomes null and the row stays as received.
                        DataRow[] drs = secMatch.Select("dept_id=" + id[0] + " and dept_id_match<>0 and sec_id=" + id[1] + " and sec_id_match<>0");
                        if (drs.Length == 1)
                        {
                            id[0] = int.Parse(drs[0]["dept_id_match"].ToString());
                            id[1] = int.Parse(drs[0]["sec_id_match"].ToString());
                        }
                        else
                            id = null;
                    }
                    if (string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                    {
                        id = new int[1];
                        id[0] = int.Parse(dr["dept_id"].ToString());
                        DataRow[] drs = webDs.Tables["Dept"].Select("dept_id=" + id[0] + " and dept_id_match<>0");
                        if (drs.Length == 1)
                            id[0] = int.Parse(drs[0]["dept_id_match"].ToString());
                        else
                            id = null;
                    }
                    if (string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                    {
                        id = new int[1];
                        id[0] = int.Parse(dr["emp_id"].ToString());
                        // Unlike departments and sections, employee match rows are not filtered on
                        // a non-zero emp_id_match.
                        DataRow[] drs = webDs.Tables["Emp"].Select("emp_id=" + id[0]);
                        if (drs.Length == 1)
                            id[0] = int.Parse(drs[0]["emp_id_match"].ToString());
                        else
                            id = null;
                    }

                    if (id != null)
                    {
                        IDbCommand cmd = web.GetCommand();
                        string usql = "";
                        // The number of ids chosen above decides how many placeholders
                        // string.Format fills in the template.
                        if (id.Length == 1)
                            usql = string.Format(sql, id[0]);
                        if (id.Length == 2)
                            usql = string.Format(sql, id[0], id[1]);
                        if (id.Length == 3)
                            usql = string.Format(sql, id[0], id[1], id[2]);
                        cmd.CommandText = usql;

                        matchret = new DataSet();
                        web.db.Fill(cmd, matchret, "Old", false);
                        DataRow olddr = null;
                        // Values are copied only when exactly one current row is found; zero or
                        // several rows leave the received row unchanged.
                        if (matchret.Tables["Old"] != null && matchret.Tables["Old"].Rows.Count == 1)
                            olddr = matchret.Tables["Old"].Rows[0];
                        if (olddr != null)
                        {
                            // For example, with items emp_id and wage, wage is taken from the
                            // database row while emp_id keeps the received value.
                            for (int j = 0; j < items.Length; j++)
                            {
                                string fname = items[j].Name;
                                if (!fname.EndsWith("_id"))//退回的数据中只可能有*_id与源数据库相同,其余应该新的为准
                                    dr[fname] = olddr[fname];//由于原始数据是和数据库同步的，所以这里考虑过滤掉解决同一条记录被接收两次
                            }
                        }
                    }
                }
                // Every state=0 row is accepted, whether or not it was refreshed.
                fdata2.AcceptNodeData(lis);
            }

            // This requires SysInfo to contain at least one row.
            DataRow sysinfo = fdata2.SysInfo.Rows[0];
            string upempid="";
            // The uploader ID is kept in page state only when SysInfo has that column.
            if (fdata2.SysInfo.Columns.Contains("上报人"))
            {
                upempid=(string)sysinfo["上报人"];
                this["UploadEmpID"] = upempid;
            }
            string site;
            object tmp = web.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name='站点名称'");
            // The fallback name applies when the parameter query returns no value.
            if (tmp == null)
                site = "示例中心站点";
            else
                site = (string)tmp;
            // The five site slots are scanned in order. The first empty slot gets this site, and
            // the scan stops at the first slot equal to it. For example, slot1="A", slot2 empty
            // and site "B" results in slot2="B". If the site is already in slot1, nothing changes.
            // If all five slots hold other sites, nothing is written.
            for (int i = 1; i <= 5; i++)
            {
                if(sysinfo.IsNull("接收数据站点"+i))
                        sysinfo["接收数据站点"+i]=site;
                if (!sysinfo.IsNull("接收数据站点" + i) && (string)sysinfo["接收数据站点" + i]==site)
                    break;
            }

            fdata2.AcceptNodeData(new DataRow[] { sysinfo });

            // Return files are archived per month of the current business date and per department
            // name.
            string uploadpath = ApplicationConfiguration.ApplicationFilePath + @"\UploadFiles\审批返回盘\" + DateFormat.Format(TimeController.CurrentDate(web), "yyyy-MM") + @"\" + dept_name;
            if (!System.IO.Directory.Exists(uploadpath))
            {
                System.IO.Directory.CreateDirectory(uploadpath);
            }
            // The numeric suffix is the first unused one, so with _1.zip and _2.zip present the
            // file becomes _3.zip. This keeps File.Copy from hitting an existing target.
            int j2 = 1;

            string tmps = dept_name + "_" + feedback.FrameName + "_" + DateFormat.Format(DateTime.Now, "yyMMddhhmmss_") + web.Logon.LoginName;
            while (System.IO.File.Exists(uploadpath + "\\" + tmps + "_" + j2 + ".zip"))
                j2++;

            string tmpUploadPath = uploadpath + "\\" + tmps + "_" + j2 + ".zip";
            string tmp_file_str = fdata2.BuildOutputFile();
            System.IO.File.Copy(tmp_file_str, tmpUploadPath);
            this["SendFileName"] = tmpUploadPath;
            PutFile(tmpUploadPath,  "返回盘-" + feedback.FrameName + ".zip");
        }

        /// <summary>
        /// When TimeStamp is set, the FromDate is written into that column for every DeptInfo
        /// department and the user is warned. In all cases the current feedback data is then copied
        /// to a numbered .mdb in the monthly upload archive.
        /// </summary>
        private void LogBuild()
        {
            WebContext web = new WebContext(Page);
            if (TimeStamp != null && TimeStamp != "")
            {
                TimeScope ts = new TimeScope(web);
                // TimeStamp is spliced in as a column name. {0} becomes the quoted FromDate and
                // {1} the dept_id. Only rows starting at FromDate that are in force at ViewPoint
                // (implemented on or before it, disabled after it) are updated.
                string sql = "update departmentunfix set "
                    + TimeStamp + "={0} where dept_id={1} and bgn_date="
                    + web.db.DBString(ts.FromDate)
                    + " and implement_date<="
                    + web.db.DBString(ts.ViewPoint)
                    + " and disable_date>"
                    + web.db.DBString(ts.ViewPoint);
                for (int i = 0; i < feedback.DeptInfo.Rows.Count; i++)
                {
                    string dsql = string.Format(sql, web.db.DBString(ts.FromDate), feedback.DeptInfo.Rows[i]["dept_id"]);
                    web.ExecuteNonQuery(dsql);
                }
                // The warning appears only when the timestamp update ran.
                PutScript("alert('注意：\\r\\n生成审批上报盘之后将不允许修改数据！\\r\\n如确实需要修改数据，请在工资发放时间为下月后进行，或者\\r\\n        使用：\"信息交换\" 菜单下 \"取消上报时间\" 功能，\\r\\n        把 本次信息采集截至时间 的值 改为和 上次信息采集截至时间 的值，\\r\\n        记住，必须重新生成审批上报盘！');");
            }

            string uploadpath = ApplicationConfiguration.ApplicationFilePath + @"\UploadFiles\生成上报盘\" + DateFormat.Format(TimeController.CurrentDate(web), "yyyy-MM") + @"\" + dept_name;
            if (!System.IO.Directory.Exists(uploadpath))
            {
                System.IO.Directory.CreateDirectory(uploadpath);
            }

            int j2 = 1;

            string tmps = dept_name + "_" + feedback.FrameName + "_" + DateFormat.Format(DateTime.Now, "yyMMddhhmmss_")+web.Logon.LoginName;
            while (System.IO.File.Exists(uploadpath + "\\" + tmps + "_" + j2 + ".mdb"))
                j2++;

            string tmpUploadPath = uploadpath + "\\" + tmps + "_" + j2 + ".mdb";
            feedback.FeedbackData.CopyFile(tmpUploadPath);
        }

        /// <summary>
        /// The output file is sent under the given download name, and its path is kept under
        /// "accessName".
        /// </summary>
        private void FileDownload(string downloadname)
        {
            string tmp_file = feedback.FeedbackData.BuildOutputFile();
            PutFile(tmp_file, downloadname);
            this["accessName"] = tmp_file;
        }

        /// <summary>
        /// Saves the execution info of a finished FeedbackReceiver task, removes the task and opens
        /// a modal dialog that shows that info.
        /// </summary>
        void CheckOK()
        {
            string taskID = Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskID))
                return;
            Guid guid = new Guid(taskID);
            FeedbackReceiver receiver = (FeedbackReceiver)BackgroundTaskContainer.GetTask(guid);
            Salary.Common.ExecuteInfo.ExceuteInformation ei = receiver.eif;
            BackgroundTaskContainer.ClearTask(guid);

            ei.Save();
            string info_url = "/Common/ExeinfoDisplay.aspx?info_name=" + ei.InfoName + "&display=yes&modi_date=" + ei.date;
            StringBuilder sb = new StringBuilder("window.showModalDialog(\"");
            Random rnd = new Random();
            // The random number makes each dialog URL distinct.
            int code = rnd.Next();
            string src;
            // Parameters are added with "&" when the URL already has a query string and with "?"
            // otherwise.
            if (info_url.IndexOf(".aspx?") > 0)
                src = Page.Request.ApplicationPath.TrimEnd('/') + info_url + "&notmastered=yes&rnd=" + code;
            else
                src = Page.Request.ApplicationPath.TrimEnd('/') + info_url + "?notmastered=yes&rnd=" + code;
            sb.Append(src);
            sb.Append("\",\"Dialog\",\"status:no;scroll=auto;help=no;dialogWidth=800px;dialogHeight=600px;\");");
            PutScript(sb.ToString());
        }
        /// <summary>
        /// Set by MatchOK and read by WriteReturn within the same page instance.
        /// </summary>
        DataSet matchdata=null;
        int select_emp_id = 0;
        /// <summary>
        /// The task must be a finished BuildMatchCover whose matchdata contains a "matchtmp" table.
        /// An empty clone with the same columns is added as "matchtmp_deleted", along with an
        /// EmpStat table (emp_id, stat), before the set is stored under "BMValidate". After that
        /// the task is cleared and Init runs.
        /// </summary>
        void MatchOK()
        {
            string taskID = Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskID))
                return;
            Guid guid = new Guid(taskID);
            BuildMatchCover matcher = (BuildMatchCover)BackgroundTaskContainer.GetTask(guid);
            matchdata = matcher.matchdata;
            DataTable mt_del=matchdata.Tables["matchtmp"].Clone();
            mt_del.TableName = "matchtmp_deleted";
            matchdata.Tables.Add(mt_del);
            DataTable EmpStat = new DataTable();
            EmpStat.TableName = "EmpStat";
            EmpStat.Columns.Add("emp_id", typeof(int));
            EmpStat.Columns.Add("stat", typeof(string));
            matchdata.Tables.Add(EmpStat);
            this["BMValidate"] = matchdata;
            BackgroundTaskContainer.ClearTask(guid);

            // For these two types all items are confirmed through CheckYesToAll before Init.
            if (FeedbackType == "接收人员" || FeedbackType == "审批")
            {
                WebContext web = new WebContext(Page);
                feedback.CheckYesToAll(true, web);
            }
            Init();
        }

        string ____sql = "";
        void ReceiveOK()
        {
            WebContext web = new WebContext(Page);

            // {0} is replaced with a folder named after the feedback type. Any other type returns
            // here, before archiving or touching the task.
            string uploadpath = ApplicationConfiguration.ApplicationFilePath + @"\UploadFiles\{0}\" + DateFormat.Format(TimeController.CurrentDate(web), "yyyy-MM") + @"\" + dept_name;
            switch (FeedbackType)
            {
                case "接收返回":
                    uploadpath = string.Format(uploadpath, "接收审批返回盘");
                    break;
                case "接收人员":
                    uploadpath = string.Format(uploadpath, "接收人员");
                    break;
                case "审批":
                    uploadpath = string.Format(uploadpath, "下级送盘");
                    break;
                default:
                    return;
            }
            if (!System.IO.Directory.Exists(uploadpath))
            {
                System.IO.Directory.CreateDirectory(uploadpath);
            }

            int j2 = 1;

            string tmps = dept_name + "_" + feedback.FrameName + "_" + DateFormat.Format(DateTime.Now, "yyMMddhhmmss_") + web.Logon.LoginName;
            while (System.IO.File.Exists(uploadpath + "\\" + tmps + "_" + j2 + ".mdb"))
                j2++;

            string tmpUploadPath = uploadpath + "\\" + tmps + "_" + j2 + ".mdb";
            // The archive copy is made before the taskId check, so it is written even when taskId
            // is invalid.
            feedback.FeedbackData.CopyFile(tmpUploadPath);

            string taskID = Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskID))
                return;

            Guid guid = new Guid(taskID);
            FeedbackReceiver receiver = (FeedbackReceiver)BackgroundTaskContainer.GetTask(guid);
            state.SetExecuteInfo(receiver.eif);
            receiver.eif.Save();

            ArrayList empids = new ArrayList();
            // The receiver's match result supplies the Emp and Dept tables used below; the task is
            // cleared once its data has been taken.
            DataSet matchret = receiver.match;
            BackgroundTaskContainer.ClearTask(guid);

            // ToArray(typeof(int)) later requires every emp_id_match value to be a boxed int.
            foreach (DataRow dr in matchret.Tables["Emp"].Rows)
                empids.Add(dr["emp_id_match"]);
            if (empids.Count > 0)
            {
                RuntimeInfo ri = state.GetRuntimeInfo(web);
                // Without stored runtime info, a new one is created that takes only the Time of a
                // RuntimeInfo built from the web context.
                if (ri == null)
                {
                    ri = new RuntimeInfo();
                    RuntimeInfo ri1 = new RuntimeInfo(web);
                    ri.Time = ri1.Time;
                }
                // Other types target the matched employees with department 0. "审批" discards the
                // employee list and targets the matched departments instead.
                if (FeedbackType != "审批")
                {
                    ri.EmpIDs = (int[])empids.ToArray(typeof(int));
                    ri.EC = new Salary.Common.Etype.EtypeSelection("*0").AllEtypes;
                    ri.DeptID = 0;
                    state.SetRuntimeInfo(ri);
                }
                else
                {
                    empids.Clear();
                    foreach (DataRow dr in matchret.Tables["Dept"].Rows)
                        empids.Add(dr["dept_id_match"]);
                    ri.EC = new Salary.Common.Etype.EtypeSelection("*0").AllEtypes;
                    ri.DeptIDs = (int[])empids.ToArray(typeof(int));
                    state.SetRuntimeInfo(ri);
                }
            }
            else
            {
                // When no employees matched, the matched department ids are used for every type.
                RuntimeInfo ri = state.GetRuntimeInfo(web);
                if (ri == null)
                {
                    ri = new RuntimeInfo();
                    RuntimeInfo ri1 = new RuntimeInfo(web);
                    ri.Time = ri1.Time;
                }
                foreach (DataRow dr in matchret.Tables["Dept"].Rows)
                    empids.Add(dr["dept_id_match"]);
                ri.EC = new Salary.Common.Etype.EtypeSelection("*0").AllEtypes;
                ri.DeptIDs = (int[])empids.ToArray(typeof(int));
                state.SetRuntimeInfo(ri);
            }

            // For "接收人员", "Success" is reported only when employees matched. "审批" writes the
            // return package only when "needReturn" is set, then reports "Finish".
            switch (FeedbackType)
            {
                case "接收返回":
                    Report("Success");
                    break;
                case "接收人员":
                    if (empids.Count > 0)
                        Report("Success");
                    else
                        Report("Finish");
                    break;
                case "审批":
                    if (this["needReturn"] != null)
                        WriteReturn();

                    Report("Finish");
                    break;
                default:
                    break;
            }
        }

        void ReceiveError()
        {
            // When CenterServerSettings is configured, the receive is cancelled before the task's
            // exception is rethrown.
            object config=System.Configuration.ConfigurationSettings.GetConfig("CenterServerSettings");
            //这是中心系统
            if (config != null)
                CancelReceive();

            string taskID = Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskID))
                return;
            Guid guid = new Guid(taskID);
            Exception exp = BackgroundTaskContainer.GetException(guid);
            BackgroundTaskContainer.ClearTask(guid);
            // The task is cleared before its stored exception is rethrown, so the exception
            // reaches the page's own error handling.
            throw exp;
        }
        /// <summary>
        /// This follows the same steps as ReceiveError, for a failed matching task.
        /// </summary>
        void MatchError()
        {
            object config = System.Configuration.ConfigurationSettings.GetConfig("CenterServerSettings");
            //这是中心系统
            if (config != null)
                CancelReceive();

            string taskID = Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskID))
                return;
            Guid guid = new Guid(taskID);
            Exception exp = BackgroundTaskContainer.GetException(guid);
            BackgroundTaskContainer.ClearTask(guid);
            throw exp;
        }

        internal class InternallException : Exception
        {
            internal InternallException(string msg)
                : base(msg)
            {
            }
        }
        int fileCnt = 0;
        string errMsg = "";
		#endregion
		#region <<Auto Generate>>
	    #region <<Methods>>
        /// <summary>
        /// Names the departmentunfix column that LogBuild stamps; when it is null or empty,
        /// LogBuild skips the update and the warning.
        /// </summary>
        string TimeStamp=null;
		#endregion
		#region Page事件处理
		#endregion
		#endregion
    }
}
