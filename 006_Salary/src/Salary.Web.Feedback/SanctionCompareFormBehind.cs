namespace Salary.Web.Feedback
{
    using Fetch.Common;
    using Jordao.MasterPages;
    using Microsoft.ApplicationBlocks.UIProcess;
    using Salary.Common;
    using Salary.Common.Context;
    using Salary.Common.DataSqlHelper;
    using Salary.Common.Enum;
    using Salary.Common.ExecuteInfo;
    using Salary.Common.Expression;
    using Salary.Common.Time;
    using Salary.Common.Field;
    using Salary.DataAccess;
    using Salary.DataConfig.Field;
    using Salary.Feedback;
    using static Salary.Feedback.DataAccess.FeedbackFrame;
    using Salary.Query;
    using Salary.SystemFramework;
    using Salary.UIP;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Xml;
    using NameValueCollection = System.Collections.Specialized.NameValueCollection;
    using TableBuilder = Fetch.Common.TableBuilder;
    using DataTable = System.Data.DataTable;

    /// <summary>
    /// Code-behind whose response is an XML document of queued client updates, not a rendered form:
    /// each handler adds nodes through the Put* methods, and OnPreRender writes the document after
    /// running the requested command. Nothing it holds lasts beyond one request except what goes
    /// through the indexer into the SalaryState loaded in Command.
    /// </summary>
    [NotMastered]
    public class SanctionCompareFormBehind : Page
    {
        /// <summary>
        /// Extra text added on its own line after the exception message when OnPreRender reports a
        /// failure; empty means only the message is shown. Init sets it partway through, so
        /// failures after that point carry the extra line.
        /// </summary>
        private string errMsg = "";
        /// <summary>
        /// Counts PutFile calls in this response, so each download gets its own hidden iframe named
        /// ifr_myajax1, ifr_myajax2 and so on. It starts at zero for every request.
        /// </summary>
        private int fileCnt = 0;
        /// <summary>
        /// Feedback data under review, read from state key "FeedbackData" in Command. Command
        /// throws when it is missing, so every handler can rely on it being set.
        /// </summary>
        private Feedback feedback;
        /// <summary>
        /// Per-request cache behind the _Pages property. It stays null until the property is first
        /// read, when it is loaded from state or created and stored there.
        /// </summary>
        private NameValueCollection _pages;
        /// <summary>
        /// Task state loaded in Command from the session moniker. The indexer and every state key
        /// go through it, and OnPreRender saves it after the command runs, even when the command
        /// threw.
        /// </summary>
        private SalaryState state;
        /// <summary>
        /// Column name from state key "TimeStamp". When it is non-empty, LogBuild writes the
        /// current period start into that column of departmentunfix.
        /// </summary>
        private string TimeStamp = null;
        /// <summary>
        /// Match results from state key "BMValidate". They hold the Emp, Dept, Sec and matchtmp
        /// tables, plus the matchtmp_deleted and EmpStat tables that MatchOK adds. Null means
        /// matching has not run yet, which makes Init start it. Handlers that change it store it
        /// back under the same key.
        /// </summary>
        private DataSet matchdata = null;
        /// <summary>
        /// Employee filter from the SelectedEmpId query value; zero means no filter. GetRows limits
        /// employee nodes to this id. SelectAll and SelectOne set it briefly so they can reuse
        /// GetRows for one employee, then restore it.
        /// </summary>
        private int select_emp_id = 0;
        /// <summary>
        /// Response document built in Page_Load. The first child of its root is the State element
        /// that OnPreRender fills, and AddXmlItem appends one node per queued update after it.
        /// </summary>
        private XmlDocument XmlOutput;
        /// <summary>
        /// Operation mode from state key "FeedbackType", such as "接收人员", "审批", "生成上报", "接收返回" or
        /// "财政接收". Most methods branch on it, and Command rejects a request in which it is null.
        /// </summary>
        private string FeedbackType;
        /// <summary>
        /// TableClause built by OldValueSql together with ____sql and reused by later calls in the
        /// same request, because "生成上报" mode fills the $FromTable part and the time condition from
        /// it for each row.
        /// </summary>
        private TableClause tc;
        /// <summary>
        /// SQL template cached by OldValueSql for the rest of the request; an empty string means it
        /// has not been built yet.
        /// </summary>
        private string ____sql = "";

        public SanctionCompareFormBehind()
        {
        }

        /// <summary>
        /// Queues one client update: a node element whose target and mode attributes name the
        /// element and say how to apply the value. The value travels inside an XML comment, so HTML
        /// markup in it needs no escaping. Nodes are appended in call order.
        /// </summary>
        private void AddXmlItem(string target, string mode, string value)
        {
            XmlNode node = this.XmlOutput.CreateElement("node");
            XmlAttribute attribute = this.XmlOutput.CreateAttribute("target");
            attribute.Value = target;
            node.Attributes.Append(attribute);
            attribute = this.XmlOutput.CreateAttribute("mode");
            attribute.Value = mode;
            node.Attributes.Append(attribute);
            // An XML comment may not contain "--", so each occurrence is replaced by the marker
            // "&-;&-;" before the comment is created; "a--b" becomes "a&-;&-;b".
            value = value.Replace("--", "&-;&-;");
            XmlComment newChild = this.XmlOutput.CreateComment(value);
            node.AppendChild(newChild);
            // FirstChild is the root element loaded in Page_Load, so every update node lands after
            // the State element.
            this.XmlOutput.FirstChild.AppendChild(node);
        }

        /// <summary>
        /// Starts the background task that matches the file's departments, sections and employees
        /// against the system, then queues a script that opens the task monitor dialog. When the
        /// dialog closes, the script calls back with MatchOK or MatchError and the task id, so the
        /// results are picked up in a later request.
        /// </summary>
        private void BuildMatch()
        {
            WebContext context = new WebContext(this.Page);
            BuildMatchCoverCompare task = new BuildMatchCoverCompare(context, this.FeedbackType, this.feedback);
            // Receiving employees needs a target department. The runtime info in state supplies
            // it; when none is stored, a new one is built from the "TaskArgumentsHolder" state
            // value.
            if (this.FeedbackType == "接收人员")
            {
                int deptid = 0;
                RuntimeInfo ri = this.state.GetRuntimeInfo(context);
                if (ri == null)
                {
                    ri = new RuntimeInfo((NameValueCollection)this["TaskArgumentsHolder"], new WebContext(this.Page));
                }
                // A nonzero DeptID wins; otherwise the first entry of DeptIDs is taken, so DeptID
                // 0 with DeptIDs {7, 9} gives 7. When neither is set the result is 0, which is
                // rejected below with an InternallException and reported as a Failure.
                if (ri.DeptID != 0)
                {
                    deptid = ri.DeptID;
                }
                else if ((ri.DeptIDs != null) && (ri.DeptIDs.Length > 0))
                {
                    deptid = ri.DeptIDs[0];
                }
                if (deptid == 0)
                {
                    throw new InternallException("接收人员必须指定目标单位!");
                }
                task.setDeptid(deptid);
            }
            // The returned Guid is the only handle on the task. It goes into the monitor URL and
            // into both callback commands.
            Guid item = BackgroundTaskContainer.AddATask(task);
            string url = "/Common/BackgroundTaskMontor.aspx?btaskId=" + item.ToString();
            StringBuilder script = new StringBuilder("var ret=window.showModalDialog(\"");
            // A random number is appended so that each dialog URL differs. The URL already
            // contains ".aspx?", so the branch that appends with "&" is the one taken.
            int rnd = new Random().Next();
            string fullurl = (url.IndexOf(".aspx?") > 0) ? (this.Page.Request.ApplicationPath.TrimEnd('/') + url + "&notmastered=yes&rnd=" + rnd.ToString()) : (this.Page.Request.ApplicationPath.TrimEnd('/') + url + "?notmastered=yes&rnd=" + rnd.ToString());
            script.Append(fullurl);
            script.Append("\",\"Dialog\",\"status:no;scroll=auto;help=no;\");");
            // Any of these dialog results counts as failure and goes to MatchError, which rethrows
            // the task's exception; any other result goes to MatchOK.
            script.Append("if(ret=='Error'||ret==null||ret=='undefined'||ret=='Cancel'||ret=='cancel'){");
            script.Append("try{MasterDispWait(\"正在处理数据，请等待...\");}catch(e){};_demo('MatchError','taskId=" + item.ToString() + "','正在加载，请稍侯...');");
            script.Append("}else{");
            script.Append("try{MasterDispWait(\"正在处理数据，请等待...\");}catch(e){};_demo('MatchOK','taskId=" + item.ToString() + "','正在加载，请稍侯...');");
            script.Append("}");
            this.PutScript(script.ToString());
        }

        /// <summary>
        /// Fills tb with a comparison grid for one feedback node. For ordinary nodes each record in
        /// frows takes two rows: the file values marked "新" and the current system values marked
        /// "旧", with changed cells highlighted. Extension-table nodes take one row per record with
        /// a change marker. It also adds the row checkboxes, optional column filter dropdowns and
        /// client sizing variables. For ordinary nodes frows must hold at least one row, because
        /// the column count comes from frows[0].
        /// </summary>
        protected void DrawAPage(TableBuilder tb, FeedbackNode fn, DataRow[] frows, DataSet Match)
        {
            Salary.Common.Etype.EtypeData etd;
            // The first etype of the node's selection is the context for FieldDictionary.GetField;
            // when the selection has no etypes, an EtypeData(0) is used instead.
            Salary.Common.Etype.EtypeSelection es = new Salary.Common.Etype.EtypeSelection(fn.FrameNode.Etype);
            if (es.AllEtypes.Count == 0)
            {
                etd = new Salary.Common.Etype.EtypeData(0);
            }
            else
            {
                etd = es.AllEtypes[0];
            }
            WebContext context = new WebContext(this.Page);
            DateTime dt = TimeController.CurrentDate(context);
            TimeScope time = new TimeScope(context);
            Matrix titleMatrix = null;
            // hasEtypeCol is the number of key columns before the data columns. removedCol is the
            // number of leading item fields that are skipped because the key name columns show
            // them instead.
            int hasEtypeCol = 0;
            int removedCol = 0;
            // Extension-table nodes take their columns from the ExtTable fields: a name column, a
            // marker column and the checkbox column, followed by one column per field.
            bool isExt = fn.FrameNode.Type == "扩展表";
            Salary.DataConfig.Field.ExtTable et = null;
            FeedbackItemRow[] frs = fn.FrameNode.GetFeedbackItemRows();
            Salary.DataConfig.Field.Field[] _field = new Salary.DataConfig.Field.Field[frs.Length];
            if (isExt)
            {
                hasEtypeCol = 3;
                et = new Salary.DataConfig.Field.ExtTable(fn.FrameNode.Name, context);
                tb.Cols = new TableBuilderColumn[et.Fields.Count + hasEtypeCol];
                titleMatrix = new Matrix(et.Fields.Count + hasEtypeCol, 1);
                tb.Cols[0] = new TableBuilderColumn();
                tb.Cols[0].IsKey = true;
                tb.Cols[0].DataType = typeof(string);
                titleMatrix[1, 1] = "姓名";
                tb.Cols[1] = new TableBuilderColumn();
                tb.Cols[1].IsKey = true;
                tb.Cols[1].DataType = typeof(string);
                titleMatrix[1, 2] = " ";
            }
            else
            {
                // The key layout depends on the object type. Department and employee nodes use one
                // name column (3 key columns, 1 field skipped). Section nodes use a department
                // name and a section name (4 key columns, 2 fields skipped).
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                {
                    hasEtypeCol = 3;
                    removedCol = 1;
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                {
                    hasEtypeCol = 4;
                    removedCol = 2;
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                {
                    hasEtypeCol = 3;
                    removedCol = 1;
                }
                // The column count is the source table's column count minus one, plus the key
                // columns, minus the skipped fields. For a section node over a 12-column table
                // that is 11 + 4 - 2 = 13.
                tb.Cols = new TableBuilderColumn[((frows[0].Table.Columns.Count - 1) + hasEtypeCol) - removedCol];
                titleMatrix = new Matrix(((frows[0].Table.Columns.Count - 1) + hasEtypeCol) - removedCol, 1);
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                {
                    tb.Cols[0] = new TableBuilderColumn();
                    tb.Cols[0].IsKey = true;
                    tb.Cols[0].DataType = typeof(string);
                    titleMatrix[1, 1] = "单位名称";
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                {
                    tb.Cols[0] = new TableBuilderColumn();
                    tb.Cols[0].IsKey = true;
                    tb.Cols[0].DataType = typeof(string);
                    titleMatrix[1, 1] = "单位名称";
                    tb.Cols[1] = new TableBuilderColumn();
                    tb.Cols[1].IsKey = true;
                    tb.Cols[1].DataType = typeof(string);
                    titleMatrix[1, 2] = "部门名称";
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                {
                    tb.Cols[0] = new TableBuilderColumn();
                    tb.Cols[0].IsKey = true;
                    tb.Cols[0].DataType = typeof(string);
                    titleMatrix[1, 1] = "姓名";
                }
                // The column before the checkbox is the marker column that holds "新" or "旧".
                // titleMatrix is 1-based, so column index hasEtypeCol - 2 has its title at
                // position hasEtypeCol - 1.
                tb.Cols[hasEtypeCol - 2] = new TableBuilderColumn();
                tb.Cols[hasEtypeCol - 2].IsKey = true;
                tb.Cols[hasEtypeCol - 2].DataType = typeof(string);
                titleMatrix[1, hasEtypeCol - 1] = " ";
            }
            // The last key column is boolean and carries the checkbox. Only "接收返回" mode gives it a
            // title.
            tb.Cols[hasEtypeCol - 1] = new TableBuilderColumn();
            tb.Cols[hasEtypeCol - 1].IsKey = true;
            tb.Cols[hasEtypeCol - 1].DataType = typeof(bool);
            if (this.FeedbackType == "接收返回")
            {
                titleMatrix[1, hasEtypeCol] = "是否接收";
            }
            int FieldCount = frs.Length;
            if (isExt)
            {
                FieldCount = et.Fields.Count;
            }
            // The data column for field c sits at hasEtypeCol + c - removedCol. For a section node
            // (4 key columns, 2 skipped) field 2 lands at column 4, with its title at position 5.
            for (int c = removedCol; c < FieldCount; c++)
            {
                tb.Cols[(hasEtypeCol + c) - removedCol] = new TableBuilderColumn();
                tb.Cols[(hasEtypeCol + c) - removedCol].IsKey = false;
                if (isExt)
                {
                    tb.Cols[(hasEtypeCol + c) - removedCol].DataType = et.Fields[c].DataType.Type;
                    titleMatrix[1, ((hasEtypeCol + c) - removedCol) + 1] = et.Fields[c].Desc;
                }
                else
                {
                    // _field is indexed by item position, so the slots below removedCol stay null;
                    // the proxy-enum search in GetDataTranslate skips null slots.
                    _field[c] = FieldDictionary.GetField(new DataField(frs[c].Name, ""), etd, time, context);
                    tb.Cols[(hasEtypeCol + c) - removedCol].DataType = _field[c].DataType.Type;
                    titleMatrix[1, ((hasEtypeCol + c) - removedCol) + 1] = frs[c].Desc;
                    // An item with an empty description still gets a column, only hidden, so
                    // column positions stay aligned with item positions.
                    if (frs[c].Desc == "")
                    {
                        tb.Cols[(hasEtypeCol + c) - removedCol].Visible = false;
                    }
                }
            }
            DataSet outData = new DataSet();
            int rowIndex = 0;
            int count = frows.Length;
            Matrix dataTable;
            // Ordinary nodes need two matrix rows per record (file and system); extension nodes
            // need one.
            if (isExt)
            {
                dataTable = new Matrix(titleMatrix.ColCount, count);
            }
            else
            {
                dataTable = new Matrix(titleMatrix.ColCount, count * 2);
            }
            for (int i = 0; i < frows.Length; i++)
            {
                // rowIndex is increased here and again after each ordinary record. So record i
                // (0-based) writes its file row at 2i + 1 and its system row at 2i + 2, while
                // extension records use row i + 1.
                rowIndex++;
                DataRow row = frows[i];
                if (!isExt)
                {
                    int dept_id;
                    int[] ids = null;
                    // Section rows take their names from DeptInfo and SecInfo. Each lookup must
                    // find exactly one row; otherwise the file is rejected with an
                    // InternallException.
                    if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                    {
                        dept_id = int.Parse(row["dept_id"].ToString());
                        int sec_id = int.Parse(row["sec_id"].ToString());
                        ids = new int[] { dept_id, sec_id };
                        DataRow[] dps = this.feedback.DeptInfo.Select("dept_id=" + dept_id);
                        if (dps.Length != 1)
                        {
                            throw new InternallException("上报文件错误，部门的单位ID不在DeptInfo中。");
                        }
                        dataTable[rowIndex, 1] = (string)dps[0]["dept_name"];
                        DataRow[] secs = this.feedback.SecInfo.Select("dept_id=" + dept_id + " and sec_id=" + sec_id);
                        if (secs.Length != 1)
                        {
                            throw new InternallException("上报文件错误，部门的单位ID不在SecInfo中。");
                        }
                        dataTable[rowIndex, 2] = (string)secs[0]["sec_name"];
                        // The file row gets marker "新" and checkbox value "1"; the system row
                        // below it gets "旧" and a blank checkbox cell.
                        dataTable[rowIndex, 3] = "新";
                        dataTable[rowIndex, 4] = "1";
                        dataTable[rowIndex + 1, 1] = "";
                        dataTable[rowIndex + 1, 2] = "";
                        dataTable[rowIndex + 1, 3] = "旧";
                        dataTable[rowIndex + 1, 4] = " ";
                        // File ids are mapped to the system's ids through the Sec match table.
                        // Only a single nonzero match keeps them; otherwise ids becomes null and
                        // the system row stays empty apart from its marker.
                        dps = Match.Tables["Sec"].Select("dept_id=" + ids[0] + " and dept_id_match<>0 and sec_id=" + ids[1] + " and sec_id_match<>0");
                        if (dps.Length == 1)
                        {
                            ids[0] = int.Parse(dps[0]["dept_id_match"].ToString());
                            ids[1] = int.Parse(dps[0]["sec_id_match"].ToString());
                        }
                        else
                        {
                            ids = null;
                        }
                    }
                    // Department records follow the same pattern, with one id mapped through the
                    // Dept match table.
                    if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                    {
                        ids = new int[] { int.Parse(row["dept_id"].ToString()) };
                        DataRow[] dps = this.feedback.DeptInfo.Select("dept_id=" + ids[0]);
                        if (dps.Length != 1)
                        {
                            throw new InternallException("上报文件错误，单位ID不在DeptInfo中。");
                        }
                        dataTable[rowIndex, 1] = (string)dps[0]["dept_name"];
                        dataTable[rowIndex, 2] = "新";
                        dataTable[rowIndex, 3] = "1";
                        dataTable[rowIndex + 1, 1] = "";
                        dataTable[rowIndex + 1, 2] = "旧";
                        dataTable[rowIndex + 1, 3] = " ";
                        dps = Match.Tables["Dept"].Select("dept_id=" + ids[0] + " and dept_id_match<>0");
                        if (dps.Length == 1)
                        {
                            ids[0] = int.Parse(dps[0]["dept_id_match"].ToString());
                        }
                        else
                        {
                            ids = null;
                        }
                    }
                    // Employee records take the name from EmpInfo and map emp_id through the Emp
                    // match table, using only a single nonzero match.
                    if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                    {
                        ids = new int[] { int.Parse(row["emp_id"].ToString()) };
                        DataRow[] emps = this.feedback.EmpInfo.Select("emp_id=" + ids[0]);
                        if (emps.Length != 1)
                        {
                            throw new InternallException("上报文件错误，人员的ID不在EmpInfo中。");
                        }
                        dataTable[rowIndex, 1] = (string)emps[0]["emp_name"];
                        dataTable[rowIndex, 2] = "新";
                        dataTable[rowIndex, 3] = "1";
                        dataTable[rowIndex + 1, 1] = "";
                        dataTable[rowIndex + 1, 2] = "旧";
                        dataTable[rowIndex + 1, 3] = " ";
                        emps = Match.Tables["Emp"].Select("emp_id=" + ids[0] + " and emp_id_match<>0");
                        if (emps.Length == 1)
                        {
                            ids[0] = int.Parse(emps[0]["emp_id_match"].ToString());
                        }
                        else
                        {
                            ids = null;
                        }
                    }
                    DataRow oldrow = null;
                    if (ids != null)
                    {
                        // Fill adds rows to the existing "Old" table, so the previous record's
                        // rows are cleared first. Without that, the single-row check below would
                        // fail from the second record on.
                        if ((outData.Tables["Old"] != null) && (outData.Tables["Old"].Rows.Count > 0))
                        {
                            outData.Tables["Old"].Rows.Clear();
                            outData.Tables["Old"].AcceptChanges();
                        }
                        string filter = "";
                        bool doOld = true;
                        // No system values are read in "财政接收" mode. In "生成上报" mode they are also
                        // skipped when the info row for the mapped id has stat '全信息' or '增加', so
                        // those records show an empty system row.
                        if (this.FeedbackType == "财政接收")
                        {
                            doOld = false;
                        }
                        if (this.FeedbackType == "生成上报")
                        {
                            if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                            {
                                filter = "dept_id=" + ids[0] + " and sec_id=" + ids[1];
                                if (this.feedback.SecInfo.Select(filter + " and (stat = '全信息' or stat = '增加')").Length > 0)
                                {
                                    doOld = false;
                                }
                            }
                            if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                            {
                                filter = "dept_id=" + ids[0];
                                if (this.feedback.DeptInfo.Select(filter + " and (stat = '全信息' or stat = '增加')").Length > 0)
                                {
                                    doOld = false;
                                }
                            }
                            if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                            {
                                filter = "emp_id=" + ids[0];
                                if (this.feedback.EmpInfo.Select(filter + " and (stat = '全信息' or stat = '增加')").Length > 0)
                                {
                                    doOld = false;
                                }
                            }
                        }
                        if (doOld)
                        {
                            IDbCommand cmd = context.GetCommand();
                            // OldValueSql supplies the SELECT for this object's ids. A system row
                            // is used only when exactly one row comes back.
                            string oldsql = this.OldValueSql(fn, ids, context);
                            cmd.CommandText = oldsql;
                            context.db.Fill(cmd, outData, "Old", false);
                            if ((outData.Tables["Old"] != null) && (outData.Tables["Old"].Rows.Count == 1))
                            {
                                oldrow = outData.Tables["Old"].Rows[0];
                            }
                        }
                    }
                    // Each field is translated for display. The file row is translated with Match,
                    // so department ids show as the matched system departments; the system row is
                    // translated without it. Fields below removedCol are skipped because the key
                    // columns already name the object.
                    for (int j = removedCol; j < frs.Length; j++)
                    {
                        string trans = "";
                        string cell_fetch_string = "";
                        this.GetDataTranslate(_field, row, j, context, Match, out trans, out cell_fetch_string);
                        dataTable[rowIndex, ((hasEtypeCol + j) - removedCol) + 1] = trans;
                        if (oldrow != null)
                        {
                            this.GetDataTranslate(_field, oldrow, j, context, null, out trans, out cell_fetch_string);
                            dataTable[rowIndex + 1, ((hasEtypeCol + j) - removedCol) + 1] = trans;
                        }
                    }
                    rowIndex++;
                }
                else
                {
                    // Extension rows show the employee name and a marker. The marker is "全" when
                    // the employee's stat is "增加" or "全信息". Otherwise it is "删" if disable_date is
                    // before the current date and "增" if it is after; a disable_date equal to the
                    // current date leaves the marker cell unset.
                    int emp_id = (int)row["emp_id"];
                    DataRow[] emps = this.feedback.EmpInfo.Select("emp_id=" + emp_id);
                    if (emps.Length != 1)
                    {
                        throw new InternallException("上报文件错误，人员的ID不在EmpInfo中。");
                    }
                    dataTable[rowIndex, 1] = (string)emps[0]["emp_name"];
                    if (((string)emps[0]["stat"] != "增加") && ((string)emps[0]["stat"] != "全信息"))
                    {
                        if ((DateTime)row["disable_date"] < dt)
                        {
                            dataTable[rowIndex, 2] = "删";
                        }
                        if ((DateTime)row["disable_date"] > dt)
                        {
                            dataTable[rowIndex, 2] = "增";
                        }
                    }
                    else
                    {
                        dataTable[rowIndex, 2] = "全";
                    }
                    // Extension rows always get checkbox value "1", and their fields are
                    // translated by name from the ExtTable definition.
                    dataTable[rowIndex, 3] = "1";
                    for (int j = 0; j < et.Fields.Count; j++)
                    {
                        string trans = "";
                        string cell_fetch_string = "";
                        this.GetExtDataTranslate(et.Fields, row, j, context, out trans, out cell_fetch_string);
                        dataTable[rowIndex, (hasEtypeCol + j) + 1] = trans;
                    }
                }
            }
            // The title and data matrices go to the builder before DrawTable. The colouring and
            // checkbox work below then edits the tables that DrawTable produced.
            tb.SetMatrix(titleMatrix, dataTable);
            tb.DrawTable();
            if (!isExt)
            {
                // Ordinary grids compare each file row with the system row below it, column by
                // column. start - hasEtypeCol is the number of visible data columns already
                // passed, and it serves as the cell index.
                int dataCol = 0;
                int start = hasEtypeCol;
                for (int c = hasEtypeCol; c < dataTable.ColCount; c++)
                {
                    if (tb.Cols[c].Visible)
                    {
                        dataCol++;
                        for (int r = 1; r <= dataTable.RowCount; r++)
                        {
                            // r and r + 1 are the file row and system row of one record. Every
                            // branch adds 1 and the loop adds another, so r takes the values 1, 3,
                            // 5 and so on. Equal text, or "True"/"False" against "1"/"0", counts
                            // as unchanged.
                            string changed = (string)dataTable[r, c + 1];
                            string origin = (string)dataTable[r + 1, c + 1];
                            if (changed == origin)
                            {
                                r++;
                            }
                            else if ((string.Compare("True", changed, true) == 0) && (origin == "1"))
                            {
                                r++;
                            }
                            else if ((string.Compare("False", changed, true) == 0) && (origin == "0"))
                            {
                                r++;
                            }
                            else
                            {
                                // A changed value paints both cells grey and turns the file cell's
                                // text red. Table rows are 0-based, so matrix row r is table row r
                                // - 1.
                                tb.TblData.Rows[r - 1].Cells[start - hasEtypeCol].BackColor = Color.LightGray;
                                tb.TblData.Rows[r - 1].Cells[start - hasEtypeCol].ForeColor = Color.Red;
                                tb.TblData.Rows[r].Cells[start - hasEtypeCol].BackColor = Color.LightGray;
                                r++;
                            }
                        }
                        start++;
                    }
                }
            }
            // In "生成上报", "接收返回" and "财政接收" modes the checkboxes are read-only and the check-all
            // box is not placed in the header.
            bool forDisplay = false;
            if (((this.FeedbackType == "生成上报") || (this.FeedbackType == "接收返回")) || (this.FeedbackType == "财政接收"))
            {
                forDisplay = true;
            }
            HtmlInputCheckBox cbx = new HtmlInputCheckBox();
            cbx.ID = "CHECKALL";
            cbx.Style["margin-top"] = "-2px";
            cbx.Attributes["onclick"] = "checkAll()";
            // The check-all box starts checked and is cleared below as soon as any record's state
            // is not 1.
            cbx.Checked = true;
            cbx.Disabled = forDisplay;
            if (!forDisplay)
            {
                cbx.Style["background-color"] = "#9471de";
                tb.TblKeyTitle.Rows[0].Cells[hasEtypeCol - 1].Controls.Clear();
                tb.TblKeyTitle.Rows[0].Cells[hasEtypeCol - 1].Controls.Add(cbx);
            }
            int keyIndex = 0;
            // There is one checkbox per record. Its ID is numbered from 1, but the 0-based index
            // is what goes to checkOne; the box is checked when the record's state is 1.
            for (int i = 1; i <= frows.Length; i++)
            {
                HtmlInputCheckBox cb = new HtmlInputCheckBox();
                cb.Attributes["onclick"] = "checkOne('" + (i - 1) + "')";
                cb.ID = "CHECKONE_" + i;
                int rowState = (int)frows[i - 1]["state"];
                cb.Checked = rowState == 1;
                if (!cb.Checked)
                {
                    cbx.Checked = false;
                }
                cb.Disabled = forDisplay;
                // Section and employee records whose stat is '忽略' get a disabled checkbox.
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                {
                    int sec_id = (int)frows[i - 1]["sec_id"];
                    int dept_id = (int)frows[i - 1]["dept_id"];
                    DataRow[] stats = this.feedback.SecInfo.Select("sec_id=" + sec_id + " and dept_id=" + dept_id + " and stat = '忽略'");
                    if (stats.Length > 0)
                    {
                        cb.Disabled = true;
                    }
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                {
                    int emp_id = (int)frows[i - 1]["emp_id"];
                    // Ordinary grids have two key rows per record, so keyIndex moves in steps of 2
                    // and always points at the record's file row. Extension grids address key rows
                    // directly with i - 1.
                    if (!isExt)
                    {
                        // Clicking the employee name cell calls SetEmpTo with that emp_id.
                        tb.TblKey.Rows[keyIndex].Cells[0].Style["cursor"] = "default";
                        tb.TblKey.Rows[keyIndex].Cells[0].Attributes["onclick"] = "SetEmpTo(" + emp_id + ");";
                    }
                    else
                    {
                        tb.TblKey.Rows[i - 1].Cells[0].Style["cursor"] = "default";
                        tb.TblKey.Rows[i - 1].Cells[0].Attributes["onclick"] = "SetEmpTo(" + emp_id + ");";
                    }
                    DataRow[] stats = this.feedback.EmpInfo.Select("emp_id=" + emp_id + " and stat = '忽略'");
                    if (stats.Length > 0)
                    {
                        cb.Disabled = true;
                    }
                }
                // An enabled checkbox replaces the cell's contents. A disabled one is not placed
                // at all; in "接收返回" mode an unchecked record shows a red "否" in its place.
                if (!cb.Disabled)
                {
                    if (!isExt)
                    {
                        tb.TblKey.Rows[keyIndex].Cells[hasEtypeCol - 1].Controls.Clear();
                        tb.TblKey.Rows[keyIndex].Cells[hasEtypeCol - 1].Controls.Add(cb);
                        keyIndex += 2;
                    }
                    else
                    {
                        tb.TblKey.Rows[i - 1].Cells[hasEtypeCol - 1].Controls.Clear();
                        tb.TblKey.Rows[i - 1].Cells[hasEtypeCol - 1].Controls.Add(cb);
                    }
                }
                else if (!isExt)
                {
                    if (this.FeedbackType == "接收返回")
                    {
                        if (!cb.Checked)
                        {
                            tb.TblKey.Rows[keyIndex].Cells[hasEtypeCol - 1].Controls.Clear();
                            tb.TblKey.Rows[keyIndex].Cells[hasEtypeCol - 1].Text = "否";
                            tb.TblKey.Rows[keyIndex].Cells[hasEtypeCol - 1].Style["Color"] = "red";
                        }
                        else
                        {
                            tb.TblKey.Rows[keyIndex].Cells[hasEtypeCol - 1].Controls.Clear();
                        }
                    }
                    else
                    {
                        tb.TblKey.Rows[keyIndex].Cells[hasEtypeCol - 1].Controls.Clear();
                    }
                    keyIndex += 2;
                }
                else if (this.FeedbackType == "接收返回")
                {
                    if (!cb.Checked)
                    {
                        tb.TblKey.Rows[i - 1].Cells[hasEtypeCol - 1].Controls.Clear();
                        tb.TblKey.Rows[i - 1].Cells[hasEtypeCol - 1].Text = "否";
                        tb.TblKey.Rows[i - 1].Cells[hasEtypeCol - 1].Style["Color"] = "red";
                    }
                    else
                    {
                        tb.TblKey.Rows[i - 1].Cells[hasEtypeCol - 1].Controls.Clear();
                    }
                }
                else
                {
                    tb.TblKey.Rows[i - 1].Cells[hasEtypeCol - 1].Controls.Clear();
                }
                // On extension grids, clicking the marker cell opens the record's extension
                // properties through ShowExtProp with the 0-based index.
                if (isExt)
                {
                    tb.TblKey.Rows[i - 1].Cells[1].Style["cursor"] = "default";
                    tb.TblKey.Rows[i - 1].Cells[1].Attributes["onclick"] = "ShowExtProp('" + (i - 1) + "')";
                }
            }
            // ListColumn holds the column titles that get a filter dropdown, separated by ';'. The
            // value lists and the chosen filter for each dropdown are cached in state under the
            // node name plus "ListColumn" and "ColFilterString".
            if (!fn.FrameNode.IsListColumnNull() && (fn.FrameNode.ListColumn != ""))
            {
                string[] filters = fn.FrameNode.ListColumn.Split(";".ToCharArray());
                SortedList[] list_cols = null;
                object obj2 = this[fn.FrameNode.Name + "ListColumn"];
                string[] sa = (string[])this[fn.FrameNode.Name + "ColFilterString"];
                if (obj2 != null)
                {
                    list_cols = (SortedList[])obj2;
                }
                // This runs on the first build only. For each visible column whose title matches
                // filter j, every row of the node (not just this page) is translated, and the
                // display text is mapped to its filter expression. Empty text is listed as "空白".
                // Different expressions with the same text are joined with " or ", as in "(a=1) or
                // (a=2)".
                if (list_cols == null)
                {
                    list_cols = new SortedList[filters.Length];
                    for (int colIndex = hasEtypeCol - removedCol; colIndex < tb.Cols.Length; colIndex++)
                    {
                        if (tb.Cols[colIndex].Visible)
                        {
                            for (int j = 0; j < filters.Length; j++)
                            {
                                if ((string)titleMatrix[1, colIndex + 1] == filters[j])
                                {
                                    SortedList list = new SortedList();
                                    DataRow[] alla = this.GetAllRows(fn.FrameNode.Name);
                                    for (int jj = 0; jj < alla.Length; jj++)
                                    {
                                        string etrans = "";
                                        string estr = "";
                                        if (fn.FrameNode.Type == "扩展表")
                                        {
                                            this.GetExtDataTranslate(et.Fields, alla[jj], (colIndex - hasEtypeCol) + removedCol, context, out etrans, out estr);
                                        }
                                        else
                                        {
                                            this.GetDataTranslate(_field, alla[jj], (colIndex - hasEtypeCol) + removedCol, context, Match, out etrans, out estr);
                                        }
                                        // Values with neither display text nor filter expression
                                        // are not listed.
                                        if ((etrans != "") || (estr != ""))
                                        {
                                            if (etrans == "")
                                            {
                                                etrans = "空白";
                                            }
                                            if (estr != "")
                                            {
                                                estr = "(" + estr + ")";
                                            }
                                            if (!list.ContainsKey(etrans))
                                            {
                                                list.Add(etrans, estr);
                                            }
                                            else if (((string)list[etrans]).IndexOf(estr) < 0)
                                            {
                                                list[etrans] = (string)list[etrans] + " or " + estr;
                                            }
                                        }
                                    }
                                    list_cols[j] = list;
                                }
                            }
                        }
                    }
                    this[fn.FrameNode.Name + "ListColumn"] = list_cols;
                    // The chosen filter expressions start empty, one per dropdown, which means no
                    // filter; the Filter command fills them in.
                    sa = new string[list_cols.Length];
                    for (int j = 0; j < list_cols.Length; j++)
                    {
                        sa[j] = "";
                    }
                    this[fn.FrameNode.Name + "ColFilterString"] = sa;
                }
                // titleIndex counts visible columns from where the scan starts. For a department
                // node the scan starts at the checkbox column, so the first data column has
                // titleIndex 1 and uses header cell 0; extension grids start at the first data
                // column and use titleIndex directly.
                int titleIndex = 0;
                for (int colIndex = hasEtypeCol - removedCol; colIndex < tb.Cols.Length; colIndex++)
                {
                    if (tb.Cols[colIndex].Visible)
                    {
                        for (int j = 0; j < filters.Length; j++)
                        {
                            if (tb.Cols[colIndex].Visible && ((string)titleMatrix[1, colIndex + 1] == filters[j]))
                            {
                                HtmlSelect sl = new HtmlSelect();
                                // The first option shows the column title with value "NoFilter".
                                // That value is not a key in the cached list, so choosing it
                                // clears the filter in the Filter command. An option is
                                // preselected when its expression equals the stored one.
                                ListItem item = new ListItem(filters[j], "NoFilter");
                                sl.Items.Add(item);
                                DataRow[] notuse = this.GetAllRows(fn.FrameNode.Name);
                                SortedList list = list_cols[j];
                                foreach (string er in list.Keys)
                                {
                                    item = new ListItem(er, er);
                                    sl.Items.Add(item);
                                    if ((string)list[er] == sa[j])
                                    {
                                        item.Selected = true;
                                    }
                                }
                                sl.Style["width"] = "100%";
                                if (fn.FrameNode.Type == "扩展表")
                                {
                                    tb.TblDataTitle.Rows[0].Cells[titleIndex].Controls[0].Controls.Clear();
                                    tb.TblDataTitle.Rows[0].Cells[titleIndex].Controls[0].Controls.Add(sl);
                                }
                                else
                                {
                                    tb.TblDataTitle.Rows[0].Cells[titleIndex - 1].Controls[0].Controls.Clear();
                                    tb.TblDataTitle.Rows[0].Cells[titleIndex - 1].Controls[0].Controls.Add(sl);
                                }
                                // Filter(j) passes the dropdown's position in ListColumn, which
                                // indexes both cached arrays.
                                sl.Attributes["onchange"] = "Filter(" + j + ")";
                            }
                        }
                        titleIndex++;
                    }
                }
            }
            // Client sizing variables: maxrow and maxcol are last indexes, one less than the data
            // row count and the displayed column count.
            string startscript = "CommonTableKeyWidth={0};CommonTableTitleHeight={1};maxrow={2};maxcol={3};";
            this.PutScript(string.Format(startscript, new object[] { tb.KeyWidth, tb.TitleHeight, dataTable.RowCount - 1, tb.DataDispColCnt - 1 }));
            this.PutScript("var TitleMatrixRowCount=" + titleMatrix.RowCount + ";var MatrixColCount=" + dataTable.ColCount + ";var DataMatrixRowCount=" + dataTable.RowCount + ";");
        }

        /// <summary>
        /// Rebuilds the data check panel after match or selection changes. The panel has a header
        /// with the file's work date, version, site and approving sites, then refused items, new
        /// departments and sections, uncertain matches and new employees. Unlike DrawCheck it
        /// always uses this full set of sections whatever the mode, switches the current tab to
        /// "数据检查" and redraws the content.
        /// </summary>
        private void ReDrawCheck()
        {
            // The flag is cleared first, so a redraw is requested again only by a later change.
            this["NeedReDrawCheck"] = null;
            // The feedback data's connection is opened for the section builders that read node
            // rows, and closed at the end.
            this.feedback.FeedbackData.AccessCon.Open();
            Panel PnlCheck1 = new Panel();
            // The paging controls are hidden because the check panel has no pages.
            this.PutScript("labelPage.style.display='none';Form1.TxtPage.style.display='none';labelRecord.style.display='none';nextPage.style.display='none';prePage.style.display='none';");
            string sender = "";
            DataRow row = this.feedback.FeedbackData.SysInfo.Rows[0];
            int i = 1;
            // Approving sites come from columns 接收数据站点1 to 接收数据站点5 and stop at the first null;
            // they are joined with "；", so sites A and B with slot 3 null give "A；B".
            while (i <= 5)
            {
                if (row.IsNull("接收数据站点" + i))
                {
                    break;
                }
                if (sender != "")
                {
                    sender = sender + "；";
                }
                sender = sender + ((string)row["接收数据站点" + i]);
                i++;
            }
            HtmlGenericControl hb2 = new HtmlGenericControl("span");
            if (sender == "")
            {
                hb2.InnerText = "文件未经任何审批";
            }
            else
            {
                hb2.InnerText = "文件已被：" + sender + "审批";
            }
            // Each optional header field is added only when it is not null, followed by a space.
            string sss = "";
            if (!row.IsNull("工作日期"))
            {
                sss = sss + "工作日期：" + ((string)row["工作日期"]) + " ";
            }
            if (!row.IsNull("版本"))
            {
                sss = sss + "版本：" + ((string)row["版本"]) + " ";
            }
            if (!row.IsNull("站点名称"))
            {
                sss = sss + "站点：" + ((string)row["站点名称"]) + " ";
            }
            HtmlGenericControl hb1 = new HtmlGenericControl("span");
            hb1.InnerText = sss;
            PnlCheck1.Controls.Add(hb1);
            PnlCheck1.Controls.Add(hb2);
            this.DrawCheck_Ignor(PnlCheck1);
            this.DrawCheck_new_dept(PnlCheck1);
            this.DrawCheck_doubtful(PnlCheck1);
            this.DrawCheck_new(PnlCheck1);
            // The panel is rendered to HTML here and sent as the innerHTML of PnlCheck, not as a
            // control.
            StringBuilder output = new StringBuilder();
            HtmlTextWriter writer = new HtmlTextWriter(new StringWriter(output));
            PnlCheck1.RenderControl(writer);
            this.PutInnerHTML("PnlCheck", output.ToString());
            this[this.LocalKey + "CurrentTab"] = "数据检查";
            this.DrawContent();
            this.feedback.FeedbackData.AccessCon.Close();
        }

        /// <summary>
        /// Adds the fixed prompt used by the modes that build or receive without reviewing
        /// individual items.
        /// </summary>
        private void DrawCheck_Build(Panel PnlCheck)
        {
            HtmlGenericControl hb1 = new HtmlGenericControl("span");
            hb1.InnerText = "检查一下文件，如果没有异常就点击生成按钮生成文件。";
            PnlCheck.Controls.Add(hb1);
        }

        /// <summary>
        /// Lists file employees whose match is still uncertain, meaning rows left in matchtmp, each
        /// followed by its candidate system employees. Buttons let the user accept a candidate,
        /// treat the person as new, or refuse. Select skips deleted rows, so employees already
        /// resolved by the Set* handlers drop out; when none are left a plain message is shown
        /// instead.
        /// </summary>
        private void DrawCheck_doubtful(Panel PnlCheck)
        {
            DataSet Match = this.matchdata;
            DataRow[] rows = Match.Tables["matchtmp"].Select("1=1");
            if (rows.Length == 0)
            {
                Literal hb1 = new Literal();
                hb1.Text = "数据未见异常，可以执行接收。";
                PnlCheck.Controls.Add(hb1);
            }
            else
            {
                HtmlTable tb = new HtmlTable();
                tb.ID = "TblDouble";
                tb.Attributes["class"] = "TableStyle";
                HtmlTableRow row = new HtmlTableRow();
                HtmlTableCell cell = new HtmlTableCell();
                cell.ColSpan = 7;
                // The header holds two bulk buttons, each confirmed on the client. They send
                // SetAsExistAll1 (name, unit and code agree) and SetAsExistAll (name and the 身份证
                // column agree).
                cell.InnerHtml = "<span style='border:1px;padding-right: 4px;padding-left: 4px;font-size: 12px;padding-bottom: 0px;margin: 0px;line-height: 23px;padding-top: 1px;height: 22px;'>部分信息一致，需要人工确认</span>&nbsp;&nbsp;<span class=button onclick='javascript:if(!window.confirm(&quot;确定通过姓名、单位、编号自动确定人员吗？&quot;))return;SetAsExistAll1()'>姓名、单位、编号确定全部是该人</span>&nbsp;&nbsp;<span class=button onclick='javascript:if(!window.confirm(&quot;确定通过姓名、身份证自动确定人员吗？&quot;))return;SetAsExistAll()'>姓名、身份证确定全部是该人</span>";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                row = new HtmlTableRow();
                cell = new HtmlTableCell();
                cell.ColSpan = 7;
                cell.Attributes["class"] = "TableHeader";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                row = new HtmlTableRow();
                cell = new HtmlTableCell();
                cell.InnerText = "";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.Attributes["class"] = "head";
                cell.InnerText = "单位代码";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.Attributes["class"] = "head";
                cell.InnerText = "人员编码";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "姓名";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "身份证";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                // Every row for an employee carries RowKey with the file emp_id; extra candidate
                // rows also carry RowKey2 with the system id.
                for (int i = 0; i < rows.Length; i++)
                {
                    int emp_id = (int)rows[i]["emp_id"];
                    row = new HtmlTableRow();
                    row.Attributes["RowKey"] = emp_id.ToString();
                    tb.Rows.Add(row);
                    cell = new HtmlTableCell();
                    cell.InnerText = "文件中数据";
                    cell.Attributes["class"] = "SelectItem";
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.InnerText = rows[i]["dfc00"].ToString();
                    cell.Attributes["class"] = "SelectItem";
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.InnerText = rows[i]["efc02"].ToString();
                    cell.Attributes["class"] = "SelectItem";
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "SelectItem";
                    cell.InnerText = rows[i]["emp_name"].ToString();
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "SelectItem";
                    cell.InnerText = (string)rows[i]["efc05"];
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "SelectItem";
                    // When the 身份证 value is empty and the row is marked "未匹配", the person cannot
                    // be added as new, and a message replaces the button.
                    if ((((string)rows[i]["efc05"]) == "") && (((string)rows[i]["checked"]) == "未匹配"))
                    {
                        cell.InnerText = "身份证不正确，无法处理";
                    }
                    else
                    {
                        cell.InnerHtml = "<span class=button onclick='SetAsNew(\"" + emp_id + "\")'>作为新增</span>";
                    }
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "SelectItem";
                    cell.InnerHtml = "<span class=button onclick='Cancel(\"" + emp_id + "\")'>拒接</span>";
                    row.Cells.Add(cell);
                    // Candidates come from the match set's table at index 1, leaving out those
                    // marked '未匹配'. The "本级数据" label cell spans all candidate rows, and the first
                    // candidate shares its row.
                    DataRow[] match_emps = Match.Tables[1].Select("emp_id=" + emp_id + " and checked<> '未匹配'");
                    if (match_emps.Length > 0)
                    {
                        row = new HtmlTableRow();
                        row.Attributes["RowKey"] = emp_id.ToString();
                        tb.Rows.Add(row);
                        cell = new HtmlTableCell();
                        cell.InnerText = "本级数据";
                        cell.Attributes["class"] = "TableItem";
                        if (match_emps.Length > 1)
                        {
                            cell.RowSpan = match_emps.Length;
                        }
                        row.Cells.Add(cell);
                        for (int j = 0; j < match_emps.Length; j++)
                        {
                            if (j > 0)
                            {
                                row = new HtmlTableRow();
                                row.Attributes["RowKey"] = emp_id.ToString();
                                row.Attributes["RowKey2"] = match_emps[j]["emp_id_match"].ToString();
                                tb.Rows.Add(row);
                            }
                            cell = new HtmlTableCell();
                            // dfc00_match may be null and then shows as empty; the other candidate
                            // columns are cast straight to string.
                            if (!match_emps[j].IsNull("dfc00_match"))
                            {
                                cell.InnerText = (string)match_emps[j]["dfc00_match"];
                            }
                            else
                            {
                                cell.InnerText = "";
                            }
                            cell.Attributes["class"] = "TableItem";
                            row.Cells.Add(cell);
                            cell = new HtmlTableCell();
                            cell.InnerText = (string)match_emps[j]["efc02_match"];
                            cell.Attributes["class"] = "TableItem";
                            row.Cells.Add(cell);
                            cell = new HtmlTableCell();
                            cell.InnerText = (string)match_emps[j][DataField.EmpName.FieldName + "_match"];
                            cell.Attributes["class"] = "TableItem";
                            row.Cells.Add(cell);
                            cell = new HtmlTableCell();
                            cell.InnerText = (string)match_emps[j]["efc05_match"];
                            cell.Attributes["class"] = "TableItem";
                            row.Cells.Add(cell);
                            cell = new HtmlTableCell();
                            cell.Attributes["class"] = "TableItem";
                            // Accepting a candidate sends both the file emp_id and the candidate's
                            // system emp_id_match.
                            cell.InnerHtml = "<span class=button style='background-color:#dbe2f0; color: indigo; font-weight: bold; width:100%' onclick='SetAsExist(\"" + emp_id + "\",\"" + match_emps[j]["emp_id_match"] + "\");'>是该人</span>";
                            row.Cells.Add(cell);
                            cell = new HtmlTableCell();
                            cell.InnerText = (string)match_emps[j]["checked"];
                            cell.Attributes["class"] = "TableItem";
                            row.Cells.Add(cell);
                        }
                    }
                }
                PnlCheck.Controls.Add(tb);
            }
        }

        /// <summary>
        /// Lists everything that will not be accepted as filed: departments, sections and employees
        /// with stat '忽略', and for each node the counts of rows with state 0, -1 and -2, each with
        /// its own wording. A refused employee can be clicked to send CancelRefuse. The result sets
        /// the needReturn flag, which decides whether a return file is written in "审批" mode.
        /// </summary>
        private void DrawCheck_Ignor(Panel PnlCheck)
        {
            bool anyIgnor = false;
            WebContext context = new WebContext(this.Page);
            HtmlTable tb = new HtmlTable();
            HtmlTableRow row;
            HtmlTableCell cell;
            for (int i = 0; i < this.feedback.DeptInfo.Rows.Count; i++)
            {
                if ((string)this.feedback.DeptInfo.Rows[i]["stat"] == "忽略")
                {
                    row = new HtmlTableRow();
                    cell = new HtmlTableCell();
                    cell.InnerText = "单位：" + this.feedback.DeptInfo.Rows[i]["dept_name"] + "的上报信息被拒接！";
                    anyIgnor = true;
                    row.Cells.Add(cell);
                    tb.Rows.Add(row);
                }
            }
            // SecInfo and EmpInfo are checked for null before use; DeptInfo is read directly.
            if (this.feedback.SecInfo != null)
            {
                HtmlTableCell cell2;
                for (int i = 0; i < this.feedback.SecInfo.Rows.Count; i++)
                {
                    if ((string)this.feedback.SecInfo.Rows[i]["stat"] == "忽略")
                    {
                        anyIgnor = true;
                        row = new HtmlTableRow();
                        cell2 = new HtmlTableCell();
                        cell2.InnerText = "部门：" + this.feedback.SecInfo.Rows[i]["sec_name"] + "(" + this.feedback.SecInfo.Rows[i]["dept_id"] + ")的上报信息被拒接！";
                        row.Cells.Add(cell2);
                        tb.Rows.Add(row);
                    }
                }
            }
            if (this.feedback.EmpInfo != null)
            {
                for (int i = 0; i < this.feedback.EmpInfo.Rows.Count; i++)
                {
                    if ((string)this.feedback.EmpInfo.Rows[i]["stat"] == "忽略")
                    {
                        anyIgnor = true;
                        row = new HtmlTableRow();
                        HtmlTableCell cell3 = new HtmlTableCell();
                        cell3.InnerText = "个人：" + this.feedback.EmpInfo.Rows[i]["emp_name"] + "(" + this.feedback.EmpInfo.Rows[i]["dept_id"] + "," + this.feedback.EmpInfo.Rows[i]["emp_id"] + ")的上报信息被拒接！点击本条可以取消拒接";
                        cell3.Attributes["class"] = "buttonU";
                        cell3.Style["background-color"] = "#dbe2f0";
                        cell3.Attributes["onclick"] = "CancelRefuse(" + this.feedback.EmpInfo.Rows[i]["emp_id"] + ")";
                        cell3.Style["cursor"] = "default";
                        row.Cells.Add(cell3);
                        tb.Rows.Add(row);
                    }
                }
            }
            // Counts come from GetNodeRowCount with a state filter, for every node returned by
            // ListNode.
            FeedbackNode[] nodes = this.feedback.ListNode();
            for (int i = 0; i < nodes.Length; i++)
            {
                int count = this.feedback.GetNodeRowCount(nodes[i], "state=0", context);
                if (count > 0)
                {
                    anyIgnor = true;
                    row = new HtmlTableRow();
                    cell = new HtmlTableCell();
                    cell.InnerText = nodes[i].FrameNode.Name + " 有 " + count + " 条信息被拒接";
                    row.Cells.Add(cell);
                    tb.Rows.Add(row);
                }
                count = this.feedback.GetNodeRowCount(nodes[i], "state=-1", context);
                if (count > 0)
                {
                    anyIgnor = true;
                    row = new HtmlTableRow();
                    cell = new HtmlTableCell();
                    cell.InnerText = nodes[i].FrameNode.Name + " 有 " + count + " 条信息被拒绝";
                    row.Cells.Add(cell);
                    tb.Rows.Add(row);
                }
                count = this.feedback.GetNodeRowCount(nodes[i], "state=-2", context);
                if (count > 0)
                {
                    anyIgnor = true;
                    row = new HtmlTableRow();
                    cell = new HtmlTableCell();
                    cell.InnerText = nodes[i].FrameNode.Name + " 有 " + count + " 条信息被修改";
                    row.Cells.Add(cell);
                    tb.Rows.Add(row);
                }
            }
            PnlCheck.Controls.Add(tb);
            // needReturn is set when anything is listed and cleared otherwise, so it reflects the
            // latest check.
            if (anyIgnor)
            {
                this["needReturn"] = true;
            }
            else
            {
                this["needReturn"] = null;
            }
        }

        /// <summary>
        /// Builds a table of file employees that already have a system match (emp_id_match not 0),
        /// each with a refuse button; nothing is added when there are none.
        /// </summary>
        private void DrawCheck_match(Panel PnlCheck)
        {
            DataSet Match = this.matchdata;
            DataRow[] rows = Match.Tables["Emp"].Select("emp_id_match<>0");
            if (rows.Length > 0)
            {
                HtmlTable tb = new HtmlTable();
                tb.ID = "TblMatch";
                tb.Attributes["class"] = "TableStyle";
                HtmlTableRow row = new HtmlTableRow();
                HtmlTableCell cell = new HtmlTableCell();
                cell.ColSpan = 7;
                cell.InnerHtml = "<span style='border:1px;padding-right: 4px;padding-left: 4px;font-size: 12px;padding-bottom: 0px;margin: 0px;line-height: 23px;padding-top: 1px;height: 22px;'>以下为已经匹配人员</span>";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                row = new HtmlTableRow();
                cell = new HtmlTableCell();
                cell.ColSpan = 7;
                cell.Attributes["class"] = "TableHeader";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                row = new HtmlTableRow();
                cell = new HtmlTableCell();
                cell.InnerText = "";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.Attributes["class"] = "head";
                cell.InnerText = "单位代码";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.Attributes["class"] = "head";
                cell.InnerText = "人员编码";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "姓名";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "身份证";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                for (int i = 0; i < rows.Length; i++)
                {
                    int emp_id = (int)rows[i]["emp_id"];
                    row = new HtmlTableRow();
                    row.Attributes["RowKey"] = emp_id.ToString();
                    tb.Rows.Add(row);
                    cell = new HtmlTableCell();
                    cell.InnerText = "";
                    cell.Attributes["class"] = "TableItem";
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.InnerText = rows[i]["dfc00"].ToString();
                    cell.Attributes["class"] = "TableItem";
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.InnerText = rows[i]["efc02"].ToString();
                    cell.Attributes["class"] = "TableItem";
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "TableItem";
                    cell.InnerText = rows[i]["emp_name"].ToString();
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "TableItem";
                    cell.InnerText = (string)rows[i]["efc05"];
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "TableItem";
                    cell.InnerHtml = "<span class=button onclick='Cancel(\"" + emp_id + "\")'>拒接</span>";
                    row.Cells.Add(cell);
                }
                PnlCheck.Controls.Add(tb);
            }
        }

        /// <summary>
        /// Lists file employees with no system match (emp_id_match = 0 in the match set's table at
        /// index 0), each with a refuse button.
        /// </summary>
        private void DrawCheck_new(Panel PnlCheck)
        {
            DataSet Match = this.matchdata;
            DataRow[] emps = Match.Tables[0].Select("emp_id_match=0");
            if (emps.Length > 0)
            {
                HtmlTable tb = new HtmlTable();
                tb.ID = "TblNew";
                tb.Attributes["class"] = "TableStyle";
                HtmlTableRow row = new HtmlTableRow();
                HtmlTableCell cell = new HtmlTableCell();
                cell.InnerText = "新增";
                cell.ColSpan = 4;
                cell.Attributes["class"] = "TableHeader";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                row = new HtmlTableRow();
                cell = new HtmlTableCell();
                cell.InnerText = "人员编码";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "姓名";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.ColSpan = 2;
                cell.InnerText = "身份证";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                for (int i = 0; i < emps.Length; i++)
                {
                    // Employees whose EmpInfo stat is '忽略' or '删除' are left out. An employee
                    // missing from EmpInfo is still listed.
                    DataRow[] empsinfo = this.feedback.EmpInfo.Select("emp_id='" + emps[i]["emp_id"] + "'");
                    if ((empsinfo.Length <= 0) || (((string)empsinfo[0]["stat"] != "忽略") && ((string)empsinfo[0]["stat"] != "删除")))
                    {
                        row = new HtmlTableRow();
                        row.Attributes["RowKey"] = emps[i]["emp_id"].ToString();
                        tb.Rows.Add(row);
                        cell = new HtmlTableCell();
                        cell.Attributes["class"] = "TableItem";
                        cell.InnerText = (string)emps[i]["efc02"];
                        row.Cells.Add(cell);
                        cell = new HtmlTableCell();
                        cell.Attributes["class"] = "TableItem";
                        cell.InnerText = (string)emps[i]["emp_name"];
                        row.Cells.Add(cell);
                        cell = new HtmlTableCell();
                        cell.Attributes["class"] = "TableItem";
                        cell.InnerText = (string)emps[i]["efc05"];
                        row.Cells.Add(cell);
                        cell = new HtmlTableCell();
                        cell.Attributes["class"] = "SelectItem";
                        cell.InnerHtml = "<span class=button onclick='Cancel(\"" + emps[i]["emp_id"] + "\")'>拒接</span>";
                        row.Cells.Add(cell);
                    }
                }
                PnlCheck.Controls.Add(tb);
            }
        }

        /// <summary>
        /// Lists departments and sections that have no system match. Their names come from DeptInfo
        /// and SecInfo, so each unmatched id must have a row there.
        /// </summary>
        private void DrawCheck_new_dept(Panel PnlCheck)
        {
            DataSet Match = this.matchdata;
            DataRow[] depts = Match.Tables["Dept"].Select("dept_id_match=0");
            if (depts.Length > 0)
            {
                HtmlTable tb = new HtmlTable();
                tb.Attributes["class"] = "TableStyle";
                HtmlTableRow row = new HtmlTableRow();
                HtmlTableCell cell = new HtmlTableCell();
                cell.InnerText = "新增单位";
                cell.ColSpan = 2;
                cell.Attributes["class"] = "TableHeader";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                row = new HtmlTableRow();
                tb.Rows.Add(row);
                cell = new HtmlTableCell();
                cell.InnerText = "单位编码";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "单位名称";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                for (int i = 0; i < depts.Length; i++)
                {
                    DataRow[] dept = this.feedback.DeptInfo.Select("dept_id=" + depts[i]["dept_id"]);
                    row = new HtmlTableRow();
                    tb.Rows.Add(row);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "TableItem";
                    cell.InnerText = (string)dept[0]["dfc00"];
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "TableItem";
                    cell.InnerText = (string)dept[0]["dept_name"];
                    row.Cells.Add(cell);
                }
                PnlCheck.Controls.Add(tb);
            }
            DataRow[] secs = Match.Tables["Sec"].Select("sec_id_match=0");
            if (secs.Length > 0)
            {
                HtmlTable tb = new HtmlTable();
                tb.Attributes["class"] = "TableStyle";
                HtmlTableRow row = new HtmlTableRow();
                HtmlTableCell cell = new HtmlTableCell();
                cell.InnerText = "新增部门";
                cell.ColSpan = 2;
                cell.Attributes["class"] = "TableHeader";
                row.Cells.Add(cell);
                tb.Rows.Add(row);
                row = new HtmlTableRow();
                tb.Rows.Add(row);
                cell = new HtmlTableCell();
                cell.InnerText = "单位名称";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                cell = new HtmlTableCell();
                cell.InnerText = "部门名称";
                cell.Attributes["class"] = "head";
                row.Cells.Add(cell);
                for (int i = 0; i < secs.Length; i++)
                {
                    DataRow[] sec = this.feedback.SecInfo.Select("dept_id=" + secs[i]["dept_id"] + " and sec_id=" + secs[i]["sec_id"]);
                    DataRow[] dept = this.feedback.DeptInfo.Select("dept_id=" + secs[i]["dept_id"]);
                    row = new HtmlTableRow();
                    tb.Rows.Add(row);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "TableItem";
                    cell.InnerText = (string)dept[0]["dept_name"];
                    row.Cells.Add(cell);
                    cell = new HtmlTableCell();
                    cell.Attributes["class"] = "TableItem";
                    cell.InnerText = (string)sec[0]["sec_name"];
                    row.Cells.Add(cell);
                }
                PnlCheck.Controls.Add(tb);
            }
        }

        /// <summary>
        /// In "审批" mode only, renders a button that calls the client Next function and puts its
        /// HTML into BtnContain.
        /// </summary>
        private void DrawButton()
        {
            StringBuilder output = new StringBuilder();
            HtmlTextWriter writer = new HtmlTextWriter(new StringWriter(output));
            if (this.FeedbackType == "审批")
            {
                HtmlInputButton cbx2 = new HtmlInputButton();
                cbx2.Value = "完成编制审核";
                cbx2.Attributes["onclick"] = "Next();return;";
                cbx2.RenderControl(writer);
                this.PutInnerHTML("BtnContain", output.ToString());
            }
        }

        /// <summary>
        /// In "审批" mode, runs a trial receive as a background task. Receive in check mode uses a
        /// fresh execute record that is not stored in state. The dialog callback shows the results
        /// through CheckOK, or the error through ReceiveError.
        /// </summary>
        private void Check()
        {
            if (this.FeedbackType == "审批")
            {
                // Receive throws an InternallException while uncertain matches remain in matchtmp,
                // so those have to be resolved before this step.
                Guid taskId = this.Receive(false, true);
                string url = "/Common/BackgroundTaskMontor.aspx?btaskId=" + taskId.ToString();
                StringBuilder script = new StringBuilder("var ret=window.showModalDialog(\"");
                int rnd = new Random().Next();
                string fullurl = (url.IndexOf(".aspx?") > 0) ? (this.Page.Request.ApplicationPath.TrimEnd('/') + url + "&notmastered=yes&rnd=" + rnd.ToString()) : (this.Page.Request.ApplicationPath.TrimEnd('/') + url + "?notmastered=yes&rnd=" + rnd.ToString());
                script.Append(fullurl);
                script.Append("\",\"Dialog\",\"status:no;scroll=no;help=no;\");");
                script.Append("if(ret=='Error'||ret==null||ret=='undefined'||ret=='Cancel'||ret=='cancel'){");
                script.Append("try{MasterDispWait(\"正在比较数据，请等待...\");}catch(e){};_demo('ReceiveError','taskId=" + taskId.ToString() + "','正在加载，请稍侯...');");
                script.Append("}else{");
                script.Append("try{MasterDispWait(\"正在比较数据，请等待...\");}catch(e){};_demo('CheckOK','taskId=" + taskId.ToString() + "','正在加载，请稍侯...');");
                script.Append("}");
                this.PutScript(script.ToString());
            }
        }

        /// <summary>
        /// Callback after a successful check. It takes the finished FeedbackReceiver's execute
        /// record, removes the task, and opens the execute-info display dialog for that record. A
        /// taskId that is not a GUID ends the request with no output.
        /// </summary>
        private void CheckOK()
        {
            string taskId = base.Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskId))
            {
                return;
            }
            Guid tid = new Guid(taskId);
            FeedbackReceiver receiver = (FeedbackReceiver)BackgroundTaskContainer.GetTask(tid);
            ExceuteInformation eif = receiver.eif;
            // The receiver is already held in a local, so the task can be cleared here; its id
            // cannot be used again afterwards.
            BackgroundTaskContainer.ClearTask(tid);
            string url = "/Common/ExeinfoDisplay.aspx?info_name=" + eif.InfoName + "&display=yes&modi_date=" + eif.date;
            StringBuilder script = new StringBuilder("window.showModalDialog(\"");
            int rnd = new Random().Next();
            string fullurl = (url.IndexOf(".aspx?") > 0) ? (this.Page.Request.ApplicationPath.TrimEnd('/') + url + "&notmastered=yes&rnd=" + rnd.ToString()) : (this.Page.Request.ApplicationPath.TrimEnd('/') + url + "?notmastered=yes&rnd=" + rnd.ToString());
            script.Append(fullurl);
            script.Append("\",\"Dialog\",\"status:no;scroll=auto;help=no;dialogWidth=800px;dialogHeight=600px;\");");
            this.PutScript(script.ToString());
        }

        /// <summary>
        /// Sends the user named by usr a mailbox entry with a link to this UIP task, labelled with
        /// the department summary and the frame name. It then alerts, sends the browser back to
        /// Default.aspx and clears the Tab_Key state value.
        /// </summary>
        private void Deliver(string usr)
        {
            WebContext context1 = new WebContext(this.Page);
            MailBox mb = new MailBox(usr);
            string strc = "<a href='" + this.Page.Request.ApplicationPath.TrimEnd('/') + "/uip/task.aspx?taskid=" + this.state.TaskId + "' class='button'>&content;审批" + this.dept_name + "的" + this.feedback.FrameName + "&content;</a>";
            mb.AddHtmlView(context1.Logon.RealName, strc, DateTime.Now);
            this.PutScript("alert('传递成功');window.document.location='" + this.Page.Request.ApplicationPath.TrimEnd('/') + "/Default.aspx'");
            this[this.LocalKey + "Tab_Key"] = null;
        }

        /// <summary>
        /// Builds the check panel for the first view, with sections chosen by mode. Unlike
        /// ReDrawCheck it does not change the current tab or redraw the grid. A mode not listed in
        /// the switch leaves the panel empty.
        /// </summary>
        private void DrawCheck()
        {
            this.feedback.FeedbackData.AccessCon.Open();
            Panel PnlCheck1 = new Panel();
            this.PutScript("labelPage.style.display='none';Form1.TxtPage.style.display='none';labelRecord.style.display='none';nextPage.style.display='none';prePage.style.display='none';");
            string sender = "";
            DataRow row = this.feedback.FeedbackData.SysInfo.Rows[0];
            int i = 1;
            while (i <= 5)
            {
                if (row.IsNull("接收数据站点" + i))
                {
                    break;
                }
                if (sender != "")
                {
                    sender = sender + "；";
                }
                sender = sender + ((string)row["接收数据站点" + i]);
                i++;
            }
            HtmlGenericControl hb2 = new HtmlGenericControl("span");
            if (sender == "")
            {
                hb2.InnerText = "文件未经任何审批";
            }
            else
            {
                hb2.InnerText = "文件已被：" + sender + "审批";
            }
            string sss = "";
            if (!row.IsNull("工作日期"))
            {
                sss = sss + "工作日期：" + ((string)row["工作日期"]) + " ";
            }
            if (!row.IsNull("版本"))
            {
                sss = sss + "版本：" + ((string)row["版本"]) + " ";
            }
            if (!row.IsNull("站点名称"))
            {
                sss = sss + "站点：" + ((string)row["站点名称"]) + " ";
            }
            HtmlGenericControl hb1 = new HtmlGenericControl("span");
            hb1.InnerText = sss;
            // "接收返回" shows approvals, refusals, uncertain and new employees. "生成上报" and "财政接收"
            // show only the build prompt. "接收人员" shows the prompt plus uncertain and new
            // employees. "审批" shows everything, including new departments.
            switch (this.FeedbackType)
            {
                case "接收返回":
                    PnlCheck1.Controls.Add(hb1);
                    PnlCheck1.Controls.Add(hb2);
                    this.DrawCheck_Ignor(PnlCheck1);
                    this.DrawCheck_doubtful(PnlCheck1);
                    this.DrawCheck_new(PnlCheck1);
                    break;

                case "生成上报":
                case "财政接收":
                    PnlCheck1.Controls.Add(hb1);
                    this.DrawCheck_Build(PnlCheck1);
                    break;

                case "接收人员":
                    PnlCheck1.Controls.Add(hb1);
                    this.DrawCheck_Build(PnlCheck1);
                    this.DrawCheck_doubtful(PnlCheck1);
                    this.DrawCheck_new(PnlCheck1);
                    break;

                case "审批":
                    PnlCheck1.Controls.Add(hb1);
                    PnlCheck1.Controls.Add(hb2);
                    this.DrawCheck_Ignor(PnlCheck1);
                    this.DrawCheck_new_dept(PnlCheck1);
                    this.DrawCheck_doubtful(PnlCheck1);
                    this.DrawCheck_new(PnlCheck1);
                    break;
            }
            StringBuilder output = new StringBuilder();
            HtmlTextWriter writer = new HtmlTextWriter(new StringWriter(output));
            PnlCheck1.RenderControl(writer);
            this.PutInnerHTML("PnlCheck", output.ToString());
            this.feedback.FeedbackData.AccessCon.Close();
        }

        /// <summary>
        /// Fills tb with a staffing comparison for each DeptInfo department. Each department gets
        /// one row of values stored in Departmentunfix (the system) and one row of counts from the
        /// filed salary nodes. There is one column per FldConfig field whose short title mentions
        /// 编制 or 职数. Cells where the filed count exceeds the system value are highlighted.
        /// </summary>
        protected void DrawComparePage(TableBuilder tb)
        {
            WebContext context = new WebContext(this.Page);
            TimeController.CurrentDate(context);
            TimeScope time = new TimeScope(context);
            // Maps known column titles to a kind. The kind picks the euc00 code list (and eun16
            // value) used to count filed employees for that column; titles not listed here get no
            // condition.
            Dictionary<string, int> yearlist = new Dictionary<string, int>
            {
                { "国家级正职职数", 0},
                { "国家级副职职数", 1},
                { "省部级正职职数", 2},
                { "省部级副职职数", 3},
                { "厅局级正职职数", 4},
                { "厅局级副职职数", 5},
                { "县处级正职职数", 6},
                { "县处级副职职数", 7},
                { "乡科级正职职数", 8},
                { "乡科级副职职数", 9},
                { "科员职数", 10},
                { "办事员职数", 11},

                { "省部级正职非领导职数", 12},
                { "省部级副职非领导职数", 13},
                { "厅局级正职非领导职数", 14},
                { "厅局级副职非领导职数", 15},
                { "县处级正职非领导职数", 16},
                { "县处级副职非领导职数", 17},
                { "乡科级正职非领导职数", 18},
                { "乡科级副职非领导职数", 19},
                { "科员非领导职数", 20},
                { "办事员非领导职数", 21},

                { "正高级职数", 22},
                { "副高级职数", 23},
                { "中级职数", 24},
                { "助理级职数", 25},
                { "员级职数", 26},
            };
            DataSet fldConfig = new DataSet();
            // The fields are the 'dun' FldConfig entries with the fixed bgn_date whose short title
            // contains 编制 or 职数. Each becomes one data column, in the order the query returns
            // them.
            string sql = "select fld_name,fld_stitle from FldConfig where fld_name like '%dun%' and bgn_date = '2006-07-01' and (fld_stitle like '%编制%' or fld_stitle like '%职数%')";
            object obj = null;
            IDbCommand cmd = context.GetCommand();
            cmd.CommandText = sql;
            context.db.Fill(cmd, fldConfig);

            // Three key columns (department name, headcount text, row label) come before the data
            // columns.
            int count = fldConfig.Tables[0].Rows.Count + 3;
            tb.Cols = new TableBuilderColumn[count];
            tb.Cols[0] = new TableBuilderColumn();
            tb.Cols[0].IsKey = true;
            tb.Cols[0].DataType = typeof(string);
            tb.Cols[1] = new TableBuilderColumn();
            tb.Cols[1].IsKey = true;
            tb.Cols[1].DataType = typeof(string);
            tb.Cols[2] = new TableBuilderColumn();
            tb.Cols[2].IsKey = true;
            tb.Cols[2].DataType = typeof(string);
            Matrix titleMatrix = new Matrix(count, 1);
            titleMatrix[1, 1] = "单位名称";
            titleMatrix[1, 2] = "总人数";
            titleMatrix[1, 3] = "编制标识";

            for (int c = 3; c < count; c++)
            {
                tb.Cols[c] = new TableBuilderColumn();
                tb.Cols[c].IsKey = false;
                tb.Cols[c].DataType = typeof(string);
                titleMatrix[1, (c) + 1] = fldConfig.Tables[0].Rows[c - 3]["fld_stitle"].ToString();
            }
            int rowIndex = 0;
            int count1 = this.feedback.DeptInfo.Rows.Count;
            // Each department takes two matrix rows: system values on the first, filed counts on
            // the second.
            Matrix dataTable = new Matrix(count, count1 * 2);
            FeedbackNode node = this.feedback.GetNode("行政工资信息");
            FeedbackNode node1 = this.feedback.GetNode("事业工资信息");
            // The condition column holds the SQL fragment appended after "euc00 in ". It defaults
            // to empty, which means no conditional count for that field.
            DataColumn column = new DataColumn();
            column.DataType = typeof(string);
            column.ColumnName = "condition";
            column.DefaultValue = "";
            fldConfig.Tables[0].Columns.Add(column);
            for (int i = 0; i < fldConfig.Tables[0].Rows.Count; i++)
            {
                string temp = fldConfig.Tables[0].Rows[i]["fld_stitle"].ToString();
                int kind;
                if (!yearlist.TryGetValue(temp, out kind))
                {
                    continue;
                }
                // A field titled 县处级正职职数 has kind 6, so its count uses "euc00 in ('05') and
                // eun16=1". Kinds 22 to 26 use code lists with no eun16 part.
                switch (kind)
                {
                    case 0:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('11') and eun16=1";
                        break;
                    case 1:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('00') and eun16=1";
                        break;
                    case 2:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('01') and eun16=1";
                        break;
                    case 3:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('02') and eun16=1";
                        break;
                    case 4:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('03') and eun16=1";
                        break;
                    case 5:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('04') and eun16=1";
                        break;
                    case 6:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('05') and eun16=1";
                        break;
                    case 7:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('06') and eun16=1";
                        break;
                    case 8:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('07') and eun16=1";
                        break;
                    case 9:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('08') and eun16=1";
                        break;
                    case 10:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('09') and eun16=1";
                        break;
                    case 11:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('10') and eun16=1";
                        break;
                    case 12:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('01') and eun16=0";
                        break;
                    case 13:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('02') and eun16=0";
                        break;
                    case 14:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('03') and eun16=0";
                        break;
                    case 15:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('04') and eun16=0";
                        break;
                    case 16:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('05') and eun16=0";
                        break;
                    case 17:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('06') and eun16=0";
                        break;
                    case 18:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('07') and eun16=0";
                        break;
                    case 19:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('08') and eun16=0";
                        break;
                    case 20:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('09') and eun16=0";
                        break;
                    case 21:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('10') and eun16=0";
                        break;
                    case 22:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('2','3','4')";
                        break;
                    case 23:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('5','6','7')";
                        break;
                    case 24:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('8','9','10')";
                        break;
                    case 25:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('11','12')";
                        break;
                    case 26:
                        fldConfig.Tables[0].Rows[i]["condition"] = "('13')";
                        break;
                }
            }
            for (int i = 0; i < count1; i++)
            {
                // xtbz (system value, default "0") and sbbz (filed count, default 0) are added
                // fresh for each department and removed at the end of the loop, so every
                // department starts from the defaults.
                DataColumn xtbiaozhi = new DataColumn();
                xtbiaozhi.DataType = typeof(string);
                xtbiaozhi.ColumnName = "xtbz";
                xtbiaozhi.DefaultValue = "0";
                DataColumn sebiaozhi = new DataColumn();
                sebiaozhi.DataType = typeof(int);
                sebiaozhi.ColumnName = "sbbz";
                sebiaozhi.DefaultValue = 0;
                fldConfig.Tables[0].Columns.Add(xtbiaozhi);
                fldConfig.Tables[0].Columns.Add(sebiaozhi);
                rowIndex++;
                DataRow row1 = this.feedback.DeptInfo.Rows[i];
                int[] ids = null;
                ids = new int[] { int.Parse(row1["dept_id"].ToString()) };
                // Looking the department up in its own table catches duplicate ids: two DeptInfo
                // rows with the same dept_id throw here.
                DataRow[] dps = this.feedback.DeptInfo.Select("dept_id=" + ids[0]);
                if (dps.Length != 1)
                {
                    throw new InternallException("上报文件错误，单位ID不在DeptInfo中。");
                }

                //循环需要统计的类型
                for (int j = 0; j < fldConfig.Tables[0].Rows.Count; j++)
                {
                    string xtbz = "";
                    // Each field's system value is read from Departmentunfix by column name. A
                    // missing row or an empty value becomes "0"; a DBNull also turns into "" and
                    // then "0".
                    sql = "select {0} from Departmentunfix where dept_id = {1}";
                    obj = context.ExecuteScalar(string.Format(sql, fldConfig.Tables[0].Rows[j]["fld_name"].ToString(), ids[0]));
                    if (obj != null)
                    {
                        xtbz = obj.ToString() != "" ? obj.ToString() : "0";
                    }
                    else
                    {
                        xtbz = "0";
                    }
                    fldConfig.Tables[0].Rows[j]["xtbz"] = xtbz;
                }

                // The department's filed employees form an "emp_id in (...)" filter, such as
                // "emp_id in (3,8,15)". With no employees it becomes "1=0", so every count is 0.
                DataRow[] emps = this.feedback.EmpInfo.Select("dept_id=" + ids[0]);
                string strEmp = "";
                strEmp = emps.Length > 0 ? emps[0]["emp_id"].ToString() : "";
                for (int tem = 1; tem < emps.Length; tem++)
                {
                    strEmp += "," + emps[tem]["emp_id"].ToString();
                }
                string sqlEmp = strEmp != "" ? "emp_id in (" + strEmp + ")" : "1=0";

                // These are the row counts in the two salary nodes for these employees.
                // Conditional counts are taken only when at least one of them is nonzero;
                // otherwise sbbz keeps 0.
                int dataCounthangzhen = this.feedback.GetNodeRowCount(node, sqlEmp, context);
                int dataCountshiye = this.feedback.GetNodeRowCount(node1, sqlEmp, context);
                string tempsql = sqlEmp;

                if (dataCounthangzhen > 0 || dataCountshiye > 0)
                {
                    for (int j = 0; j < fldConfig.Tables[0].Rows.Count; j++)
                    {
                        if (fldConfig.Tables[0].Rows[j]["condition"].ToString() != "" && fldConfig.Tables[0].Rows[j]["condition"].ToString() != null)
                        {
                            // tempsql is reset after each field so conditions never pile up. A
                            // field's filed count is the sum over both nodes.
                            tempsql += " and euc00 in " + fldConfig.Tables[0].Rows[j]["condition"].ToString();
                            fldConfig.Tables[0].Rows[j]["sbbz"] = this.feedback.GetNodeRowCount(node, tempsql, context) + this.feedback.GetNodeRowCount(node1, tempsql, context);
                        }
                        tempsql = sqlEmp;
                    }
                }
                // dun02, dun03 and dun01 are overwritten with the two node counts and the number
                // of filed employees, whatever their condition.
                for (int j = 0; j < fldConfig.Tables[0].Rows.Count; j++)
                {
                    if (fldConfig.Tables[0].Rows[j]["fld_name"].Equals("dun02"))
                    {
                        fldConfig.Tables[0].Rows[j]["sbbz"] = dataCounthangzhen;
                    }
                }
                for (int j = 0; j < fldConfig.Tables[0].Rows.Count; j++)
                {
                    if (fldConfig.Tables[0].Rows[j]["fld_name"].Equals("dun03"))
                    {
                        fldConfig.Tables[0].Rows[j]["sbbz"] = dataCountshiye;
                    }
                }
                for (int j = 0; j < fldConfig.Tables[0].Rows.Count; j++)
                {
                    if (fldConfig.Tables[0].Rows[j]["fld_name"].Equals("dun01"))
                    {
                        fldConfig.Tables[0].Rows[j]["sbbz"] = emps.Length;
                    }
                }
                // The current headcount for the label comes from employeefix. count(*) always
                // returns one value, so obj is not null here.
                sql = "select count(*) from employeefix where dept_id = '{0}'";
                obj = context.ExecuteScalar(string.Format(sql, ids[0]));
                string emp_count = obj.ToString();

                // Row rowIndex holds the system values and row rowIndex + 1 the filed counts.
                // rowIndex is then advanced once more, so the next department starts two rows
                // down.
                dataTable[rowIndex, 1] = (string)dps[0]["dept_name"];
                dataTable[rowIndex, 2] = "当前系统共：" + emp_count + " 人";
                dataTable[rowIndex, 3] = "当前系统编制数";
                dataTable[rowIndex + 1, 1] = "";
                dataTable[rowIndex + 1, 2] = "上报信息共：" + emps.Length + " 人";
                dataTable[rowIndex + 1, 3] = "上报信息编制数";
                for (int j = 3; j < count; j++)
                {
                    dataTable[rowIndex, j + 1] = fldConfig.Tables[0].Rows[j - 3]["xtbz"];
                    dataTable[rowIndex + 1, j + 1] = fldConfig.Tables[0].Rows[j - 3]["sbbz"].ToString();
                }

                rowIndex++;
                fldConfig.Tables[0].Columns.Remove("xtbz");
                fldConfig.Tables[0].Columns.Remove("sbbz");
            }
            tb.SetMatrix(titleMatrix, dataTable);
            tb.DrawTable();

            //设置显示颜色
            int dataCol = 0;
            // Colouring walks each visible data column in row pairs: r is the system row and r + 1
            // the filed row. start - 3 counts the visible data columns already passed and serves
            // as the cell index.
            int start = 3;
            for (int c = 3; c < dataTable.ColCount; c++)
            {
                if (tb.Cols[c].Visible)
                {
                    dataCol++;
                    for (int r = 1; r <= dataTable.RowCount; r++)
                    {
                        string changed = (string)dataTable[r, c + 1];
                        string origin = (string)dataTable[r + 1, c + 1];
                        // Equal values, or a system value greater than the filed one, pass: system
                        // 5 with filed 3 passes, system 3 with filed 5 is marked. Once the two
                        // values differ, both must parse as integers, or int.Parse throws.
                        if (changed == origin)
                        {
                            r++;
                        }
                        else if (int.Parse(changed) > int.Parse(origin))
                        {
                            r++;
                        }
                        else if ((string.Compare("True", changed, true) == 0) && (origin == "1"))
                        {
                            r++;
                        }
                        else if ((string.Compare("False", changed, true) == 0) && (origin == "0"))
                        {
                            r++;
                        }
                        else
                        {
                            // Table rows are 0-based, so Rows[r] is the filed row (red and bold)
                            // and Rows[r - 1] is the system row (bold).
                            tb.TblData.Rows[r].Cells[start - 3].ForeColor = Color.Red;
                            tb.TblData.Rows[r].Cells[start - 3].Font.Bold = true;
                            tb.TblData.Rows[r].Cells[start - 3].BackColor = Color.White;
                            tb.TblData.Rows[r - 1].Cells[start - 3].BackColor = Color.White;
                            tb.TblData.Rows[r - 1].Cells[start - 3].Font.Bold = true;
                            r++;
                        }
                    }
                    start++;
                }
            }
            // Same client sizing variables as in DrawAPage: last row and last displayed column
            // indexes.
            string startscript = "CommonTableKeyWidth={0};CommonTableTitleHeight={1};maxrow={2};maxcol={3};";
            this.PutScript(string.Format(startscript,
                new object[]{
                    tb.KeyWidth,
                    tb.TitleHeight,
                    dataTable.RowCount - 1,
                    tb.DataDispColCnt - 1 } ));
            this.PutScript("var TitleMatrixRowCount=" + titleMatrix.RowCount + ";var MatrixColCount=" + dataTable.ColCount + ";var DataMatrixRowCount=" + dataTable.RowCount + ";");
        }

        /// <summary>
        /// Draws the grid through DrawTabContent, then shows PnlGrid and hides PnlCheck. The "数据检查"
        /// branch would instead redraw the check panel first when NeedReDrawCheck is set, then show
        /// PnlCheck.
        /// </summary>
        private void DrawContent()
        {
            string tab = "在职基本信息";
            if (tab == "数据检查")
            {
                if (this["NeedReDrawCheck"] != null)
                {
                    this.ReDrawCheck();
                }
                this.PutScript("PnlCheck.style.display='inline';PnlGrid.style.display='none';");
            }
            else
            {
                this.DrawTabContent(tab);
                this.PutScript("PnlCheck.style.display='none';PnlGrid.style.display='inline';");
            }
        }

        /// <summary>
        /// Returns every row of the node using filter "1=1": no paging, no column filters and no
        /// employee filter. The filter lists and bulk actions therefore see the whole node.
        /// </summary>
        private DataRow[] GetAllRows(string nodeName)
        {
            WebContext context = new WebContext(this.Page);
            FeedbackNode fn = this.feedback.GetNode(nodeName);
            DataRow[] rows = this.feedback.GetNodeData(fn, "1=1", context);
            return rows;
        }

        /// <summary>
        /// Turns column col of row into display text (trans) and a row filter expression (filter)
        /// in DataTable filter syntax, with strings quoted and dates written as #yyyy-MM-dd#.
        /// _field must be indexed like the row's columns. The expressions feed the column filter
        /// dropdowns built in DrawAPage.
        /// </summary>
        private void GetDataTranslate(Salary.DataConfig.Field.Field[] _field, DataRow row, int col, Salary.Common.Context.Context context, DataSet Match, out string trans, out string filter)
        {
            trans = "";
            filter = "";
            TimeScope sc = new TimeScope(context);
            object dvalue = row[col];
            // A null value shows as empty text and filters with "is null".
            if (dvalue is DBNull)
            {
                trans = "";
                filter = _field[col].FieldName + " is null";
                return;
            }
            string str = dvalue.ToString();
            // An enum is loaded on first use and stored on the field, so later calls with the same
            // _field array reuse it.
            if ((_field[col].EnumID != 0) && (_field[col].Enum == null))
            {
                _field[col].Enum = Salary.Common.Enum.EnumDataAccess.GetEnumByID(_field[col].EnumID, context);
            }
            // etype_id shows the etype's name. When no etype is found, the raw value stays and the
            // filter stays empty.
            if (_field[col].FieldName == "etype_id")
            {
                Salary.Common.Etype.EtypeData etype = Salary.Common.Etype.EtypeHelper.GetEtypeData((int)dvalue);
                if (etype != null)
                {
                    str = etype.Name;
                    filter = "etype_id = " + dvalue;
                }
            }
            else if (_field[col].FieldName == "dept_id")
            {
                DeptFixDS ds = DeptFixDS.GenerateDeptFixDS(sc, context);
                int dept_id = (int)dvalue;
                // When Match is given, a file department id is shown as its matched system
                // department if exactly one match row has a positive id; otherwise the file id is
                // kept. File 12 matched to 305 shows the name of 305 and filters "dept_id = 305".
                if (Match != null)
                {
                    DataRow[] depts = Match.Tables["Dept"].Select("dept_id=" + dvalue);
                    if (depts.Length == 1)
                    {
                        dept_id = (int)depts[0]["dept_id_match"];
                        if (dept_id <= 0)
                        {
                            dept_id = (int)dvalue;
                        }
                    }
                }
                str = ds.GetNameByID(dept_id);
                filter = "dept_id = " + dept_id;
            }
            else
            {
                Salary.Common.Enum.Enum emm = _field[col].Enum;
                filter = "";
                // A proxy enum depends on another field, named by EnumField. That field's value in
                // this row is set as the proxy key and becomes the first part of the filter. If no
                // such field is found or SetProxyKey fails, emm stays null and the value is
                // treated as having no enum.
                if ((_field[col].Enum != null) && (_field[col].Enum is Salary.Common.Enum.ProxyEnum))
                {
                    emm = null;
                    for (int k = 0; k < _field.Length; k++)
                    {
                        if ((_field[k] != null) && (_field[col].EnumField == _field[k].FieldName))
                        {
                            string emm_value = row[k].ToString();
                            if (!((Salary.Common.Enum.ProxyEnum)_field[col].Enum).SetProxyKey(emm_value, context))
                            {
                                break;
                            }
                            filter = _field[k].FieldName + "=";
                            if (_field[k].DataType == SupportedType.String)
                            {
                                filter = filter + "'" + emm_value + "'";
                            }
                            else if (_field[k].DataType == SupportedType.DateTime)
                            {
                                filter = filter + "#" + Fetch.Common.DateFormat.Format((DateTime)row[k], "yyyy-MM-dd") + "#";
                            }
                            else
                            {
                                filter = filter + emm_value;
                            }
                            emm = _field[col].Enum;
                            break;
                        }
                    }
                }
                if (emm != null)
                {
                    // Keys are looked up trimmed. A key not in the enum shows the raw value, and
                    // the filter drops any proxy part. A key that is found shows its text, and the
                    // filter joins the proxy part and this field with " and ", as in "a='X' and
                    // b=3".
                    string strvalue = emm.GetByKey(dvalue.ToString().Trim());
                    if (strvalue == "")
                    {
                        str = dvalue.ToString().Trim();
                        filter = _field[col].FieldName + "=";
                        if (_field[col].DataType == SupportedType.String)
                        {
                            filter = filter + "'" + str + "'";
                        }
                        else if (_field[col].DataType == SupportedType.DateTime)
                        {
                            filter = filter + "#" + Fetch.Common.DateFormat.Format((DateTime)dvalue, "yyyy-MM-dd") + "#";
                        }
                        else
                        {
                            filter = filter + str;
                        }
                    }
                    else
                    {
                        str = strvalue;
                        if (filter != "")
                        {
                            filter = filter + " and ";
                        }
                        filter = filter + _field[col].FieldName + "=";
                        if (_field[col].DataType == SupportedType.String)
                        {
                            filter = filter + "'" + dvalue + "'";
                        }
                        else if (_field[col].DataType == SupportedType.DateTime)
                        {
                            filter = filter + "#" + Fetch.Common.DateFormat.Format((DateTime)dvalue, "yyyy-MM-dd") + "#";
                        }
                        else
                        {
                            filter = filter + dvalue;
                        }
                    }
                }
                else
                {
                    // Without an enum, dates show as yyyy年MM月dd日, decimals show with two decimals
                    // (1234.5 shows "1234.50"), and other types show their ToString.
                    filter = _field[col].FieldName;
                    if (_field[col].DataType == SupportedType.DateTime)
                    {
                        if (dvalue.ToString() != "")
                        {
                            str = Fetch.Common.DateFormat.Format(Fetch.Common.DateFormat.Format(dvalue.ToString()), "yyyy年MM月dd日");
                            filter = filter + "=#" + Fetch.Common.DateFormat.Format((DateTime)dvalue, "yyyy-MM-dd") + "#";
                        }
                        else
                        {
                            str = "";
                            filter = filter + " is null";
                        }
                    }
                    else if (_field[col].DataType == SupportedType.String)
                    {
                        str = dvalue.ToString();
                        filter = filter + "='" + dvalue.ToString() + "'";
                    }
                    else if (_field[col].DataType == SupportedType.Decimal)
                    {
                        str = ((decimal)dvalue).ToString("###0.00");
                        filter = filter + "=" + dvalue;
                    }
                    else
                    {
                        str = dvalue.ToString();
                        filter = filter + "=" + dvalue;
                    }
                }
            }
            trans = str;
        }

        /// <summary>
        /// Same translation as GetDataTranslate for an extension-table row, with fields found by
        /// name instead of position and no special handling of etype_id or dept_id.
        /// </summary>
        private void GetExtDataTranslate(ExtTableFieldCollection _field, DataRow row, int col, Salary.Common.Context.Context context, out string trans, out string filter)
        {
            trans = "";
            filter = "";
            // A field missing from the row's table is added as a column, so its value reads as
            // null and gives empty text and an "is null" filter. This changes the table's schema
            // for later callers.
            if (!row.Table.Columns.Contains(_field[col].Name))
            {
                row.Table.Columns.Add(_field[col].Name);
            }
            object dvalue = row[_field[col].Name];
            if (dvalue is DBNull)
            {
                trans = "";
                filter = _field[col].Name + " is null";
                return;
            }
            new TimeScope(context);
            string str = dvalue.ToString();
            if ((_field[col].EnumID != 0) && (_field[col].Enum == null))
            {
                _field[col].Enum = Salary.Common.Enum.EnumDataAccess.GetEnumByID(_field[col].EnumID, context);
            }
            Salary.Common.Enum.Enum emm = _field[col].Enum;
            filter = "";
            if ((_field[col].Enum != null) && (_field[col].Enum is Salary.Common.Enum.ProxyEnum))
            {
                emm = null;
                for (int k = 0; k < _field.Count; k++)
                {
                    if ((_field[k] != null) && (_field[col].EnumField == _field[k].Name))
                    {
                        string emm_value = row[_field[k].Name].ToString();
                        if (!((Salary.Common.Enum.ProxyEnum)_field[col].Enum).SetProxyKey(emm_value, context))
                        {
                            break;
                        }
                        filter = _field[k].Name + "=";
                        if (_field[k].DataType == SupportedType.String)
                        {
                            filter = filter + "'" + emm_value + "'";
                        }
                        else if (_field[k].DataType == SupportedType.DateTime)
                        {
                            filter = filter + "#" + Fetch.Common.DateFormat.Format((DateTime)row[_field[k].Name], "yyyy-MM-dd") + "#";
                        }
                        else
                        {
                            filter = filter + emm_value;
                        }
                        emm = _field[col].Enum;
                        break;
                    }
                }
            }
            if (emm != null)
            {
                string strvalue = emm.GetByKey(dvalue.ToString().Trim());
                if (strvalue == "")
                {
                    str = dvalue.ToString().Trim();
                    filter = _field[col].Name + "=";
                    if (_field[col].DataType == SupportedType.String)
                    {
                        filter = filter + "'" + str + "'";
                    }
                    else if (_field[col].DataType == SupportedType.DateTime)
                    {
                        filter = filter + "#" + Fetch.Common.DateFormat.Format((DateTime)dvalue, "yyyy-MM-dd") + "#";
                    }
                    else
                    {
                        filter = filter + str;
                    }
                }
                else
                {
                    str = strvalue;
                    if (filter != "")
                    {
                        filter = filter + " and ";
                    }
                    filter = filter + _field[col].Name + "=";
                    if (_field[col].DataType == SupportedType.String)
                    {
                        filter = filter + "'" + dvalue + "'";
                    }
                    else if (_field[col].DataType == SupportedType.DateTime)
                    {
                        filter = filter + "#" + Fetch.Common.DateFormat.Format((DateTime)dvalue, "yyyy-MM-dd") + "#";
                    }
                    else
                    {
                        filter = filter + dvalue;
                    }
                }
            }
            else
            {
                filter = _field[col].Name;
                if (_field[col].DataType == SupportedType.DateTime)
                {
                    if (dvalue.ToString() != "")
                    {
                        str = Fetch.Common.DateFormat.Format(Fetch.Common.DateFormat.Format(dvalue.ToString()), "yyyy年MM月dd日");
                        filter = filter + "=#" + Fetch.Common.DateFormat.Format((DateTime)dvalue, "yyyy-MM-dd") + "#";
                    }
                    else
                    {
                        str = "";
                        filter = filter + " is null";
                    }
                }
                else if (_field[col].DataType == SupportedType.String)
                {
                    str = dvalue.ToString();
                    filter = filter + "='" + dvalue.ToString() + "'";
                }
                else if (_field[col].DataType == SupportedType.Decimal)
                {
                    str = ((decimal)dvalue).ToString("###0.00");
                    filter = filter + "=" + dvalue;
                }
                else
                {
                    str = dvalue.ToString();
                    filter = filter + "=" + dvalue;
                }
            }
            trans = str;
        }

        /// <summary>
        /// Returns the rows of a node for display and for index-based commands, with the non-empty
        /// column filter expressions ANDed onto "1=1". Without a selected employee, or for
        /// non-employee nodes, it returns one page of 30 rows; with one, it returns all of that
        /// employee's rows. SelectOne and ShowExtProp take their row index against this result.
        /// </summary>
        private DataRow[] GetRows(string nodeName)
        {
            WebContext context = new WebContext(this.Page);
            FeedbackNode fn = this.feedback.GetNode(nodeName);
            String[] filters = (String[])this[nodeName + "ColFilterString"];
            String filter = "1=1";
            if (filters != null) {
                for (int k = 0; k < filters.Length; k++) {
                    if (filters[k] != "") {
                        filter = filter + " and " + filters[k];
                    }
                }
            }
            DataRow[] rows;
            if ((this.select_emp_id == 0) || (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) != 0))
            {
                // A node with no page yet starts at page 1, and the collection is stored back in
                // state.
                if (_Pages[nodeName] == null)
                {
                    _pages[nodeName] = "1";
                    _Pages = _pages;
                }
                int page = int.Parse(_pages[nodeName]);
                // A bare "1=1" is passed to the paged call as an empty filter.
                if (filter == "1=1")
                {
                    filter = "";
                }
                // Page p starts at row (p * 30) - 30, so page 3 returns rows 60 to 89.
                rows = this.feedback.GetNodeData(fn, filter, "", (page * 30) - 30, 30, context);
            }
            else
            {
                // The employee filter is appended to the column filters, as in "1=1 and
                // emp_id=42", with no paging.
                rows = this.feedback.GetNodeData(fn, filter + " and emp_id=" + this.select_emp_id, context);
            }
            return rows;
        }

        /// <summary>
        /// Builds the four tables the client grid uses (data, key, data title, key title) and lets
        /// DrawComparePage fill them through a TableBuilder. Each is then queued as rendered HTML
        /// under its ID.
        /// </summary>
        protected void DrawTabContent(string nodeName)
        {
            WebContext context = new WebContext(this.Page);
            Table tblData = new Table();
            tblData.ID = "TblData";
            tblData.CellPadding = 0;
            tblData.CellSpacing = 0;
            tblData.Attributes["border"] = "0";
            Table tblKey = new Table();
            tblKey.ID = "TblKey";
            tblKey.Width = new Unit("100%");
            tblKey.CellPadding = 0;
            tblKey.CellSpacing = 0;
            tblKey.Attributes["border"] = "0";
            Table tblDataTitle = new Table();
            tblDataTitle.ID = "TblDataTitle";
            tblDataTitle.CellPadding = 0;
            tblDataTitle.CellSpacing = 0;
            tblDataTitle.Attributes["border"] = "0";
            Table tblKeyTitle = new Table();
            tblKeyTitle.ID = "TblKeyTitle";
            tblKeyTitle.Width = new Unit("100%");
            tblKeyTitle.Height = new Unit("100%");
            tblKeyTitle.CellPadding = 0;
            tblKeyTitle.CellSpacing = 0;
            tblKeyTitle.Attributes["border"] = "0";
            TableBuilder tb2 = new TableBuilder();
            tb2.TblData = tblData;
            tb2.TblKey = tblKey;
            tb2.TblDataTitle = tblDataTitle;
            tb2.TblKeyTitle = tblKeyTitle;
            tb2.TblKeyBind = false;
            tb2.TblDataBind = false;
            this.DrawComparePage(tb2);
            PutControl(tblData);
            // The scroll position is reset after the data table is queued. CommTableResize is
            // queued last, after all four tables.
            PutScript("document.all('PnlData').scrollTop=0;document.all('PnlData').scrollLeft=0;");
            PutControl(tblKeyTitle);
            PutControl(tblDataTitle);
            PutControl(tblKey);
            PutScript("CommTableResize();");
        }

        /// <summary>
        /// The Load handler is wired before base.OnInit, so Page_Load runs in this request's load
        /// phase, before OnPreRender dispatches the command.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            base.Load += new EventHandler(this.Page_Load);
        }

        /// <summary>
        /// Entry command for the page. Without match data it only starts matching; MatchOK later
        /// stores the result and calls Init again. That second call sets the department summary and
        /// the heading for the mode, then draws the grid and the button.
        /// </summary>
        private void Init()
        {
            if (this.matchdata == null)
            {
                this.BuildMatch();
                return;
            }
            // A file with no departments draws nothing.
            if (this.feedback.DeptInfo.Rows.Count == 0)
            {
                return;
            }
            // dept_name is kept in state, so the summary is built only once. One department gives
            // its name; several give the first name plus "等", the count and "个单位", as in "X等3个单位".
            if (this.dept_name == null)
            {
                if (this.feedback.DeptInfo.Rows.Count == 1)
                {
                    this.dept_name = (string)this.feedback.DeptInfo.Rows[0]["dept_name"];
                }
                else
                {
                    this.dept_name = (string)this.feedback.DeptInfo.Rows[0]["dept_name"] + "等" + this.feedback.DeptInfo.Rows.Count + "个单位";
                }
            }
            switch (this.FeedbackType)
            {
                case "生成上报":
                    this.PutInnerText("LblDeptName", "生成" + this.feedback.FrameName + "数据(" + this.dept_name + ")");
                    break;

                case "接收返回":
                    this.PutInnerText("LblDeptName", "接收返回的" + this.feedback.FrameName + "(" + this.dept_name + ")");
                    break;

                case "接收人员":
                    this.PutInnerText("LblDeptName", "接收" + this.dept_name + "的人员");
                    break;

                case "审批":
                    this.PutInnerText("LblDeptName", "审批" + this.dept_name + "的编制信息");
                    break;

                case "财政接收":
                    this.PutInnerText("LblDeptName", "接收人事数据" + this.feedback.FrameName + "(" + this.dept_name + ")");
                    break;
            }
            // From here on, a failure message carries errMsg on a second line.
            this.errMsg = "6";
            WebContext context = new WebContext(this.Page);
            // Drawing needs the uip_taskid query value to be a GUID; otherwise Init stops after
            // the heading.
            string taskId = base.Request.QueryString["uip_taskid"];
            if (!PowerTools.IsGuidString(taskId))
            {
                return;
            }
            Guid tid = new Guid(taskId);
            ShenPi sp = new ShenPi(context, this.FeedbackType, this.feedback);
            BackgroundTaskContainer.SetMessage(tid, "asdfasf122");
            this.DrawContent();
            BackgroundTaskContainer.ClearTask(tid);
            this.DrawButton();
        }

        /// <summary>
        /// Runs for the Build command before the download. It records the period start in the
        /// TimeStamp column for each filed department, then keeps an .mdb copy of the feedback data
        /// under UploadFiles\生成上报盘\&lt;yyyy-MM&gt;\&lt;department summary&gt;.
        /// </summary>
        private void LogBuild()
        {
            WebContext context = new WebContext(this.Page);

            if (this.TimeStamp != null && this.TimeStamp != "")
            {
                TimeScope time = new TimeScope(context);
                // {0} gets the period start and {1} the department id. Only the row whose bgn_date
                // is the period start, and whose implement and disable dates bracket the view
                // point, is updated.
                string sql = "update departmentunfix set " + this.TimeStamp + "={0} where dept_id={1} and bgn_date=" + context.db.DBString(time.FromDate) + " and implement_date<=" + context.db.DBString(time.ViewPoint) + " and disable_date>" + context.db.DBString(time.ViewPoint);
                for (int i = 0; i < this.feedback.DeptInfo.Rows.Count; i++)
                {
                    string csql = string.Format(sql, context.db.DBString(time.FromDate), int.Parse(this.feedback.DeptInfo.Rows[i]["dept_id"].ToString()));
                    context.ExecuteNonQuery(csql);
                }
                // The alert is queued only when the time stamp was written.
                this.PutScript("alert('注意：\\r\\n生成审批上报盘之后将不允许修改数据！\\r\\n如确实需要修改数据，请在工资发放时间为下月后进行，或者\\r\\n        使用：\"信息交换\" 菜单下 \"取消上报时间\" 功能，\\r\\n        把 本次信息采集截至时间 的值 改为和 上次信息采集截至时间 的值，\\r\\n        记住，必须重新生成审批上报盘！');");
            }

            string LogPath = ApplicationConfiguration.ApplicationFilePath + "\\UploadFiles\\生成上报盘\\" + DateFormat.Format(TimeController.CurrentDate(context), "yyyy-MM") + @"\" + this.FileNamePart(this.dept_name);
            if (!Directory.Exists(LogPath))
            {
                Directory.CreateDirectory(LogPath);
            }
            // The first unused sequence number is taken, so builds with the same name produce _1,
            // _2 and so on instead of overwriting each other.
            int logseq = 1;
            string tn = this.FileNamePart(this.dept_name + "_" + this.feedback.FrameName + "_" + DateFormat.Format(DateTime.Now, "yyMMddhhmmss_") + context.Logon.LoginName);
            while (File.Exists(LogPath + @"\" + tn + "_" + logseq + ".mdb"))
            {
                logseq++;
            }
            string logfn = LogPath + @"\" + tn + "_" + logseq + ".mdb";
            this.feedback.FeedbackData.CopyFile(logfn);
        }

        /// <summary>
        /// Makes text usable as a single file or folder name. Each invalid file name character
        /// becomes '_', and a result made only of dots and spaces has its dots replaced as well;
        /// null gives "". "A/B" gives "A_B", and ".." gives "__".
        /// </summary>
        private string FileNamePart(string name)
        {
            if (name == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(name);
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                sb.Replace(c, '_');
            }
            string part = sb.ToString();
            if ((part != "") && (part.Trim().Trim('.') == ""))
            {
                part = part.Replace('.', '_');
            }
            return part;
        }

        /// <summary>
        /// Builds the feedback's output file and queues it for download under name.
        /// </summary>
        private void FileDownload(string name)
        {
            string file = this.feedback.FeedbackData.BuildOutputFile();
            this.PutFile(file, name);
        }

        /// <summary>
        /// Callback after the match task failed. It removes the task and rethrows the stored
        /// exception, so OnPreRender reports it: Failure for an InternallException, Error
        /// otherwise.
        /// </summary>
        private void MatchError()
        {
            string taskId = base.Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskId))
            {
                return;
            }
            Guid tid = new Guid(taskId);
            Exception ex = BackgroundTaskContainer.GetException(tid);
            BackgroundTaskContainer.ClearTask(tid);
            throw ex;
        }

        /// <summary>
        /// Callback after the match task succeeded. The result must be stored before Init runs,
        /// because Init starts a new match whenever matchdata is null.
        /// </summary>
        private void MatchOK()
        {
            string taskId = base.Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskId))
            {
                return;
            }
            Guid tid = new Guid(taskId);
            BuildMatchCoverCompare bmc = (BuildMatchCoverCompare)BackgroundTaskContainer.GetTask(tid);
            this.matchdata = bmc.matchdata;
            // matchtmp_deleted copies matchtmp's schema with no rows; it holds rows removed from
            // matchtmp so that CancelRefuse can restore them. EmpStat keeps each refused
            // employee's previous stat.
            DataTable BMValidate2 = matchdata.Tables["matchtmp"].Clone();
            BMValidate2.TableName = "matchtmp_deleted";
            matchdata.Tables.Add(BMValidate2);
            DataTable EmpStatTable = new DataTable();
            EmpStatTable.TableName = "EmpStat";
            EmpStatTable.Columns.Add("emp_id", typeof(int));
            EmpStatTable.Columns.Add("stat", typeof(string));
            matchdata.Tables.Add(EmpStatTable);
            this["BMValidate"] = this.matchdata;
            BackgroundTaskContainer.ClearTask(tid);
            // In "接收人员" and "审批" modes CheckYesToAll is called with true and no node name, unlike
            // SelectAll, which passes the current tab's node.
            if (this.FeedbackType == "接收人员" || this.FeedbackType=="审批")
            {
                WebContext context = new WebContext(this.Page);
                feedback.CheckYesToAll(true, context);
            }
            this.Init();
        }

        /// <summary>
        /// Reports the Success event to the UIP navigation graph.
        /// </summary>
        private void Next()
        {
            this.Report("Success");
        }

        /// <summary>
        /// Builds the SELECT that reads the current system values of one object for the system row
        /// in DrawAPage. The template is built from the first node passed in a request and reused
        /// for later calls, so within one request it serves a single node. ids fill {0}, {1} and
        /// {2} in order; a department node with ids {305} gets dept_id=305 in its WHERE.
        /// </summary>
        private string OldValueSql(FeedbackNode fn, int[] ids, Salary.Common.Context.Context context)
        {
            string sql;
            if (____sql == "")
            {
                FeedbackItemRow[] frs = fn.FrameNode.GetFeedbackItemRows();
                sql = "";
                this.tc = new TableClause();
                string fields = "";
                for (int i = 0; i < frs.Length; i++)
                {
                    if (i > 0)
                    {
                        fields = fields + ",";
                    }
                    fields = fields + frs[i].Name;
                }
                string where1 = "";
                // The key condition depends on the object type; any other type gets no key
                // condition.
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                {
                    where1 = "dept_id={0} and sec_id={1}";
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                {
                    where1 = "dept_id={0}";
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                {
                    where1 = "emp_id={0}";
                }
                this.tc.AddTable(fields);
                // In "生成上报" mode the FROM clause and the time condition depend on each object's
                // department. The template therefore keeps a $FromTable placeholder and leaves the
                // time condition out. Other modes use the current time scope.
                if (this.FeedbackType != "生成上报")
                {
                    sql = "select " + fields + " From " + this.tc.FromTableString(new TimeScope(context), context);
                }
                else
                {
                    sql = "select " + fields + " From $FromTable";
                }
                WhereBuilder wp = new WhereBuilder();
                wp.AddAnd(where1);
                wp.AddAnd(this.tc.BuildRelationSql());
                if (this.FeedbackType != "生成上报")
                {
                    wp.AddAnd(this.tc.BuildTimeSql(new TimeScope(context), context));
                }
                wp.AddAnd(this.tc.BuildVersionSql(new TimeScope(context), context));
                sql = sql + wp.EndString();
                sql = this.tc.AttechFieldPrefix(sql);
                ____sql = sql;
            }
            sql = ____sql;
            // Only 1, 2 or 3 ids are formatted in; any other count leaves the placeholders as they
            // are.
            if (ids.Length == 1)
            {
                sql = string.Format(sql, ids[0]);
            }
            if (ids.Length == 2)
            {
                sql = string.Format(sql, ids[0], ids[1]);
            }
            if (ids.Length == 3)
            {
                sql = string.Format(sql, ids[0], ids[1], ids[2]);
            }
            if (this.FeedbackType == "生成上报")
            {
                // An employee's department comes from its EmpInfo row. The time scope uses the
                // department's DeptInfo value in the second-to-last column when it is a DateTime,
                // and the current scope otherwise. The time condition is appended with " and "
                // after the WHERE text.
                int EmpDeptID;
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                {
                    EmpDeptID = (int)this.feedback.EmpInfo.Select("emp_id=" + ids[0])[0]["dept_id"];
                    DataRow[] dps = this.feedback.DeptInfo.Select("dept_id=" + EmpDeptID);
                    object tmp = dps[0][this.feedback.DeptInfo.Columns.Count - 2];
                    if (!(tmp is DBNull) && (tmp is DateTime))
                    {
                        sql = sql.Replace("$FromTable", this.tc.FromTableString(new TimeScope((DateTime)tmp, context), context)) + " and " + this.tc.BuildTimeSql(new TimeScope((DateTime)tmp, context), context);
                    }
                    else
                    {
                        sql = sql.Replace("$FromTable", this.tc.FromTableString(new TimeScope(context), context)) + " and " + this.tc.BuildTimeSql(new TimeScope(context), context);
                    }
                }
                else
                {
                    DataRow[] dps = this.feedback.DeptInfo.Select("dept_id=" + ids[0]);
                    object tmp = dps[0][this.feedback.DeptInfo.Columns.Count - 2];
                    if (!(tmp is DBNull) && (tmp is DateTime))
                    {
                        sql = sql.Replace("$FromTable", this.tc.FromTableString(new TimeScope((DateTime)tmp, context), context)) + " and " + this.tc.BuildTimeSql(new TimeScope((DateTime)tmp, context), context);
                    }
                    else
                    {
                        sql = sql.Replace("$FromTable", this.tc.FromTableString(new TimeScope(context), context)) + " and " + this.tc.BuildTimeSql(new TimeScope(context), context);
                    }
                }
            }
            return sql;
        }

        /// <summary>
        /// Queues a script that opens url as a modal dialog. With a caller, the dialog result (null
        /// becomes '') is passed to caller.Command together with returnCommand and wait; an empty
        /// caller only opens the dialog.
        /// </summary>
        public void OpenDialog(string url, string argument, string feature, string caller, string returnCommand, string wait)
        {
            string script = "var ret;ret = window.showModalDialog('" + url + "' ,'" + argument + "','" + feature + "');";
            if (caller != "")
            {
                script = script + "if(ret==null)ret='';" + caller + ".Command('" + returnCommand + "',ret,'" + wait + "');";
            }
            this.PutScript(script);
        }

        /// <summary>
        /// Prepares the response before any command runs. It creates the root element and a State
        /// element whose State attribute OnPreRender sets, with two comments that receive the error
        /// message and the formatted exception. Then it reads the optional SelectedEmpId.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            this.XmlOutput = new XmlDocument();
            this.XmlOutput.Load(new StringReader("<root xmlns:bk='urn:samples'></root>"));
            XmlElement node = this.XmlOutput.CreateElement("State");
            XmlAttribute attribute = this.XmlOutput.CreateAttribute("State");
            node.Attributes.Append(attribute);
            XmlComment newChild = this.XmlOutput.CreateComment("");
            node.AppendChild(newChild);
            newChild = this.XmlOutput.CreateComment("");
            node.AppendChild(newChild);
            this.XmlOutput.FirstChild.AppendChild(node);

            string emp_id_str = base.Request.QueryString["SelectedEmpId"];
            if (PowerTools.IsInteger(emp_id_str))
            {
                this.select_emp_id = int.Parse(emp_id_str);
            }
        }

        /// <summary>
        /// Moves the current tab back one page, never below 1. A missing or non-numeric page
        /// becomes 1, and the content is redrawn in either case.
        /// </summary>
        private void PrePage()
        {
            string tab = (string)this[this.LocalKey + "CurrentTab"];
            if (!PowerTools.IsInteger(this._Pages[tab]))
            {
                this._Pages[tab] = "1";
                this.DrawContent();
            }
            else
            {
                if (int.Parse(this._Pages[tab]) > 1)
                {
                    this._Pages[tab] = (int.Parse(this._Pages[tab]) - 1).ToString();
                }
                this.DrawContent();
            }
        }

        /// <summary>
        /// Adds one to the current tab's page. A missing or non-numeric page becomes 1, and the
        /// content is redrawn in either case.
        /// </summary>
        private void NextPage()
        {
            string tab = (string)this[this.LocalKey + "CurrentTab"];
            if (!PowerTools.IsInteger(this._Pages[tab]))
            {
                this._Pages[tab] = "1";
                this.DrawContent();
            }
            else
            {
                this._Pages[tab] = (int.Parse(this._Pages[tab]) + 1).ToString();
                this.DrawContent();
            }
        }

        /// <summary>
        /// Renders the control to HTML and queues it with mode "control", targeted at the control's
        /// ID.
        /// </summary>
        private void PutControl(System.Web.UI.Control control)
        {
            StringBuilder output = new StringBuilder();
            HtmlTextWriter writer = new HtmlTextWriter(new StringWriter(output));
            control.RenderControl(writer);
            this.AddXmlItem(control.ID, "control", output.ToString());
        }

        /// <summary>
        /// Offers a server file for download. The FileInfo goes into Session under a new GUID key,
        /// and a script points a hidden iframe at FileDownload.aspx with that key. A file that does
        /// not exist queues nothing. Each call uses its own iframe, ifr_myajax plus the call count,
        /// created on first use.
        /// </summary>
        private void PutFile(string putfile, string fileName)
        {
            this.fileCnt++;
            if (File.Exists(putfile))
            {
                FileInfo fi = new FileInfo(putfile);
                Guid newGuid = Guid.NewGuid();
                base.Session["FileInfo" + newGuid] = fi;
                string url = this.Page.Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?key=" + newGuid;
                if (fileName != "")
                {
                    url = url + "&FileName=" + fileName;
                }
                this.AddXmlItem("script", "script", "if(document.all('ifr_myajax" + this.fileCnt + "')==null){window.document.body.insertAdjacentHTML('afterBegin', \"<iframe id='ifr_myajax" + this.fileCnt + "' src='about:blank' style='visibility:hidden'></iframe>\")}document.all('ifr_myajax" + this.fileCnt + "').src='" + url + "'");
            }
        }

        /// <summary>
        /// Queues value as the innerHTML of element id.
        /// </summary>
        private void PutInnerHTML(string id, string value)
        {
            this.AddXmlItem(id, "innerHTML", value);
        }

        /// <summary>
        /// Queues value as the innerText of element id.
        /// </summary>
        private void PutInnerText(string id, string value)
        {
            this.AddXmlItem(id, "innerText", value);
        }

        /// <summary>
        /// Queues script text under the fixed target "script".
        /// </summary>
        private void PutScript(string script)
        {
            this.AddXmlItem("script", "script", script);
        }

        /// <summary>
        /// Queues value as the value of element id.
        /// </summary>
        private void PutValue(string id, string value)
        {
            this.AddXmlItem(id, "value", value);
        }

        /// <summary>
        /// Queues value as the innerXML of element id.
        /// </summary>
        private void PutXml(string id, string value)
        {
            this.AddXmlItem(id, "innerXML", value);
        }

        /// <summary>
        /// Callback after a receive or check task failed; handled the same way as MatchError.
        /// </summary>
        private void ReceiveError()
        {
            string taskId = base.Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskId))
            {
                return;
            }
            Guid tid = new Guid(taskId);
            Exception ex = BackgroundTaskContainer.GetException(tid);
            BackgroundTaskContainer.ClearTask(tid);
            throw ex;
        }

        /// <summary>
        /// Callback after a receive task succeeded. It keeps an .mdb copy of the feedback data in a
        /// folder for the mode and records the receiver's execute info. It then passes the matched
        /// employee ids (department ids in "审批") to the runtime info in state and reports the
        /// mode's navigation event.
        /// </summary>
        private void ReceiveOK()
        {
            WebContext context1 = new WebContext(this.Page);
            // The path becomes a format string with {0} for the folder, so braces in the
            // department summary are doubled to pass through string.Format: "A{1}" becomes
            // "A{{1}}" and then "A{1}" again.
            string fn = ApplicationConfiguration.ApplicationFilePath + "\\UploadFiles\\{0}\\" + DateFormat.Format(TimeController.CurrentDate(context1), "yyyy-MM") + @"\" + this.FileNamePart(this.dept_name).Replace("{", "{{").Replace("}", "}}");
            switch (this.FeedbackType)
            {
                case "接收返回":
                    fn = string.Format(fn, "接收审批返回盘");
                    break;

                case "接收人员":
                    fn = string.Format(fn, "接收人员");
                    break;

                case "财政接收":
                    fn = string.Format(fn, "人事数据");
                    break;

                case "审批":
                    fn = string.Format(fn, "下级送盘");
                    break;

                // Any other mode saves nothing and reports nothing.
                default:
                    return;
            }
            if (!Directory.Exists(fn))
            {
                Directory.CreateDirectory(fn);
            }
            int logseq = 1;
            string tn = this.FileNamePart(this.dept_name + "_" + this.feedback.FrameName + "_" + DateFormat.Format(DateTime.Now, "yyMMddhhmmss_") + context1.Logon.LoginName);
            while (File.Exists(fn + @"\" + tn + "_" + logseq + ".mdb"))
            {
                logseq++;
            }
            string logfn = fn + @"\" + tn + "_" + logseq + ".mdb";
            this.feedback.FeedbackData.CopyFile(logfn);
            // "财政接收" stops here with Finish and does not read a task.
            if (this.FeedbackType == "财政接收")
            {
                this.Report("Finish");
                return;
            }
            string taskId = base.Request.QueryString["taskId"];
            if (!PowerTools.IsGuidString(taskId))
            {
                return;
            }
            Guid tid = new Guid(taskId);
            FeedbackReceiver receiver = (FeedbackReceiver)BackgroundTaskContainer.GetTask(tid);
            this.state.SetExecuteInfo(receiver.eif);
            ArrayList empids = new ArrayList();
            DataSet match = receiver.match;
            BackgroundTaskContainer.ClearTask(tid);
            // Every Emp match row contributes its system id, including 0 for employees treated as
            // new.
            foreach (DataRow row in match.Tables["Emp"].Rows)
            {
                empids.Add(row["emp_id_match"]);
            }
            {
                if (empids.Count > 0)
                {
                    // Existing runtime info is updated. Otherwise a new one takes its time from a
                    // fresh RuntimeInfo built from the context.
                    RuntimeInfo runtime = this.state.GetRuntimeInfo(context1);
                    if (runtime == null)
                    {
                        runtime = new RuntimeInfo();
                        RuntimeInfo success = new RuntimeInfo(context1);
                        runtime.Time = success.Time;
                    }
                    // Other modes pass the employee ids with all etypes and no department. "审批"
                    // replaces the list with the matched department ids, so from here on empids
                    // holds department ids in that mode.
                    if (this.FeedbackType != "审批")
                    {
                        runtime.EmpIDs = (int[])empids.ToArray(typeof(int));
                        runtime.EC = new Salary.Common.Etype.EtypeSelection("*0").AllEtypes;
                        runtime.DeptID = 0;
                        this.state.SetRuntimeInfo(runtime);
                    }
                    else
                    {
                        empids.Clear();
                        foreach (DataRow row in match.Tables["Dept"].Rows)
                        {
                            empids.Add(row["dept_id_match"]);
                        }
                        runtime.EC = new Salary.Common.Etype.EtypeSelection("*0").AllEtypes;
                        runtime.DeptIDs = (int[])empids.ToArray(typeof(int));
                        this.state.SetRuntimeInfo(runtime);
                    }
                }
                // "接收人员" reports Finish when no employee was matched and Success otherwise. "审批"
                // first writes the return file if needReturn is set, then reports Finish.
                switch (this.FeedbackType)
                {
                    case "接收返回":
                        this.Report("Success");
                        break;

                    case "接收人员":
                        if (empids.Count <= 0)
                        {
                            this.Report("Finish");
                        }
                        else
                        {
                            this.Report("Success");
                        }
                        break;

                    case "审批":
                        if (this["needReturn"] != null)
                        {
                            this.WriteReturn();
                        }
                        this.Report("Finish");
                        break;
                }
            }
        }

        private Guid Receive(bool back)
        {
            return this.Receive(back, false);
        }

        /// <summary>
        /// Queues a FeedbackReceiver task for the file with the current match data and returns its
        /// id; back is passed through to the receiver. Any row left in matchtmp blocks this with an
        /// InternallException.
        /// </summary>
        private Guid Receive(bool back, bool checkMode)
        {
            DataSet Match = this.matchdata;
            if (Match.Tables["matchtmp"].Rows.Count > 0)
            {
                throw new InternallException("尚有部分不确定信息，请确认后再执行接收。");
            }
            ExceuteInformation eif = null;
            WebContext context;
            // A normal receive reuses the execute record stored in state, or creates one named
            // after the task id and stores it. Check mode always creates a fresh record with a new
            // GUID and the label "接盘数据比较", and stores nothing.
            if (!checkMode)
            {
                eif = this.state.GetExecuteInfo();
                if (eif == null)
                {
                    context = new WebContext(this.Page);
                    eif = ExceuteInformation.GenerateExceuteInformation(this.state.TaskId.ToString(), context.Logon.RealName);
                    if (!checkMode)
                    {
                        this.state.SetExecuteInfo(eif);
                    }
                }
            }
            else
            {
                context = new WebContext(this.Page);
                eif = ExceuteInformation.GenerateExceuteInformation(Guid.NewGuid().ToString(), context.Logon, "接盘数据比较");
            }
            Update actor = new Update(new WebContext(this.Page), new Salary.Common.Etype.EtypeCollection());
            FeedbackReceiver fr = new FeedbackReceiver(this.feedback, back, Match, eif, actor);
            fr.CheckMode = checkMode;
            return BackgroundTaskContainer.AddATask(fr);
        }

        /// <summary>
        /// Starts the receive for the mode: "接收返回" passes back = true, while "接收人员" and "审批" pass
        /// false. Other modes start nothing and queue no script. The dialog callback goes to
        /// ReceiveOK or ReceiveError.
        /// </summary>
        private void Receive()
        {
            Guid taskId = Guid.Empty;
            switch (this.FeedbackType)
            {
                case "接收返回":
                    taskId = this.Receive(true);
                    break;

                case "接收人员":
                    taskId = this.Receive(false);
                    break;

                case "审批":
                    taskId = this.Receive(false);
                    break;
            }
            if (taskId != Guid.Empty)
            {
                // Same monitor-dialog pattern as BuildMatch, with ReceiveOK and ReceiveError as
                // callbacks.
                string url = "/Common/BackgroundTaskMontor.aspx?btaskId=" + taskId.ToString();
                StringBuilder script = new StringBuilder("var ret=window.showModalDialog(\"");
                int rnd = new Random().Next();
                string fullurl = (url.IndexOf(".aspx?") > 0) ? (this.Page.Request.ApplicationPath.TrimEnd('/') + url + "&notmastered=yes&rnd=" + rnd.ToString()) : (this.Page.Request.ApplicationPath.TrimEnd('/') + url + "?notmastered=yes&rnd=" + rnd.ToString());
                script.Append(fullurl);
                script.Append("\",\"Dialog\",\"status:no;scroll=auto;help=no;\");");
                script.Append("if(ret=='Error'||ret==null||ret=='undefined'||ret=='Cancel'||ret=='cancel'){");
                script.Append("try{MasterDispWait(\"正在处理数据，请等待...\");}catch(e){};_demo('ReceiveError','taskId=" + taskId.ToString() + "','正在加载，请稍侯...');");
                script.Append("}else{");
                script.Append("try{MasterDispWait(\"正在处理数据，请等待...\");}catch(e){};_demo('ReceiveOK','taskId=" + taskId.ToString() + "','正在加载，请稍侯...');");
                script.Append("}");
                this.PutScript(script.ToString());
            }
        }

        /// <summary>
        /// In "审批" mode, writes the return file. It is a copy of the feedback data in which every
        /// non-extension node row with state 0 takes the current system values of its matched
        /// object, and this site is added to the approving sites. The file is kept as a numbered
        /// .zip under UploadFiles\审批返回盘 and offered for download.
        /// </summary>
        private void WriteReturn()
        {
            if (this.FeedbackType != "审批")
            {
                return;
            }
            WebContext context = new WebContext(this.Page);
            DataSet Match = this.matchdata;
            DataSet outData = new DataSet();
            string sql = "";
            FeedbackNode[] nodes = this.feedback.ListNode();
            FeedbackData returnData = this.feedback.FeedbackData.Clone();
            for (int i = 0; i < nodes.Length; i++)
            {
                FeedbackNode fn = nodes[i];
                bool isExt = fn.FrameNode.Type == "扩展表";
                if (!isExt)
                {
                    // The SELECT is built per node the same way OldValueSql builds it outside
                    // "生成上报" mode, with the current time scope.
                    FeedbackItemRow[] frs = fn.FrameNode.GetFeedbackItemRows();
                    TableClause clause = new TableClause();
                    string fields = "";
                    for (int j = 0; j < frs.Length; j++)
                    {
                        if (j > 0)
                        {
                            fields = fields + ",";
                        }
                        fields = fields + frs[j].Name;
                    }
                    string where1 = "";
                    if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                    {
                        where1 = "dept_id={0} and sec_id={1}";
                    }
                    if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                    {
                        where1 = "dept_id={0}";
                    }
                    if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                    {
                        where1 = "emp_id={0}";
                    }
                    clause.AddTable(fields);
                    sql = "select " + fields + " From " + clause.FromTableString(new TimeScope(context), context);
                    WhereBuilder wp = new WhereBuilder();
                    wp.AddAnd(where1);
                    wp.AddAnd(clause.BuildRelationSql());
                    wp.AddAnd(clause.BuildTimeSql(new TimeScope(context), context));
                    wp.AddAnd(clause.BuildVersionSql(new TimeScope(context), context));
                    sql = sql + wp.EndString();
                    sql = clause.AttechFieldPrefix(sql);
                    // Only rows with state 0 are rewritten. A row without a single match (ids
                    // null), or whose query does not return exactly one row, is passed on
                    // unchanged.
                    DataRow[] rows = this.feedback.GetNodeData(fn, "state=0", context);
                    foreach (DataRow row in rows)
                    {
                        int[] ids = null;
                        DataRow[] matched;
                        if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                        {
                            int dept_id = int.Parse(row["dept_id"].ToString());
                            int sec_id = int.Parse(row["sec_id"].ToString());
                            ids = new int[] { dept_id, sec_id };
                            matched = Match.Tables["Sec"].Select("dept_id=" + ids[0] + " and dept_id_match<>0 and sec_id=" + ids[1] + " and sec_id_match<>0");
                            if (matched.Length == 1)
                            {
                                ids[0] = int.Parse(matched[0]["dept_id_match"].ToString());
                                ids[1] = int.Parse(matched[0]["sec_id_match"].ToString());
                            }
                            else
                            {
                                ids = null;
                            }
                        }
                        if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                        {
                            ids = new int[] { int.Parse(row["dept_id"].ToString()) };
                            matched = Match.Tables["Dept"].Select("dept_id=" + ids[0] + " and dept_id_match<>0");
                            if (matched.Length == 1)
                            {
                                ids[0] = int.Parse(matched[0]["dept_id_match"].ToString());
                            }
                            else
                            {
                                ids = null;
                            }
                        }
                        if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                        {
                            ids = new int[] { int.Parse(row["emp_id"].ToString()) };
                            matched = Match.Tables["Emp"].Select("emp_id=" + ids[0]);
                            if (matched.Length == 1)
                            {
                                ids[0] = int.Parse(matched[0]["emp_id_match"].ToString());
                            }
                            else
                            {
                                ids = null;
                            }
                        }
                        if (ids != null)
                        {
                            IDbCommand cmd = context.GetCommand();
                            string oldsql = "";
                            if (ids.Length == 1)
                            {
                                oldsql = string.Format(sql, ids[0]);
                            }
                            if (ids.Length == 2)
                            {
                                oldsql = string.Format(sql, ids[0], ids[1]);
                            }
                            if (ids.Length == 3)
                            {
                                oldsql = string.Format(sql, ids[0], ids[1], ids[2]);
                            }
                            cmd.CommandText = oldsql;
                            outData = new DataSet();
                            context.db.Fill(cmd, outData, "Old", false);
                            DataRow oldrow = null;
                            if ((outData.Tables["Old"] != null) && (outData.Tables["Old"].Rows.Count == 1))
                            {
                                oldrow = outData.Tables["Old"].Rows[0];
                            }
                            if (oldrow != null)
                            {
                                for (int j = 0; j < frs.Length; j++)
                                {
                                    string name = frs[j].Name;
                                    // Fields ending in "_id" keep the file's values, so rows still
                                    // refer to the file's ids; every other field takes the system
                                    // value.
                                    if (!name.EndsWith("_id"))
                                    {
                                        row[name] = oldrow[name];
                                    }
                                }
                            }
                        }
                    }
                    returnData.AcceptNodeData(rows);
                }
            }
            DataRow sysRow = returnData.SysInfo.Rows[0];
            string siteName;
            // The site name comes from ApplicationParameter, or is "示例站点" when that parameter row
            // is absent.
            object obj = context.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name='站点名称'");
            if (obj == null)
            {
                siteName = "示例站点";
            }
            else
            {
                siteName = (string)obj;
            }
            // Fills the first empty slot of 接收数据站点1 to 5 with this site, unless the site already
            // appears earlier. With "A" in slot 1 and slot 2 empty, slot 2 gets the site; if slot
            // 1 already holds the site, nothing changes; with five other sites, nothing is added.
            for (int i = 1; i <= 5; i++)
            {
                if (sysRow.IsNull("接收数据站点" + i))
                {
                    sysRow["接收数据站点" + i] = siteName;
                }
                if (!sysRow.IsNull("接收数据站点" + i) && ((string)sysRow["接收数据站点" + i] == siteName))
                {
                    break;
                }
            }
            returnData.AcceptNodeData(new DataRow[] { sysRow });
            string LogPath = ApplicationConfiguration.ApplicationFilePath + "\\UploadFiles\\审批返回盘\\" + DateFormat.Format(TimeController.CurrentDate(context), "yyyy-MM") + @"\" + this.FileNamePart(this.dept_name);
            if (!Directory.Exists(LogPath))
            {
                Directory.CreateDirectory(LogPath);
            }
            // The first unused sequence number keeps an earlier return file with the same name
            // from being overwritten.
            int logseq = 1;
            string tn = this.FileNamePart(this.dept_name + "_" + this.feedback.FrameName + "_" + DateFormat.Format(DateTime.Now, "yyMMddhhmmss_") + context.Logon.LoginName);
            while (File.Exists(LogPath + @"\" + tn + "_" + logseq + ".zip"))
            {
                logseq++;
            }
            string logfn = LogPath + @"\" + tn + "_" + logseq + ".zip";
            string outfile = returnData.BuildOutputFile();
            File.Copy(outfile, logfn);
            this.PutFile(logfn, "返回盘-" + this.feedback.FrameName + ".zip");
        }

        /// <summary>
        /// Moves the UIP task on by eventName, using where the current node's event leads. No entry
        /// completes the task. The special targets suspend, stop at the local view, or end the
        /// task. Any other target is navigated to after 300 ms. Without loaded state nothing
        /// happens.
        /// </summary>
        public void Report(string eventName)
        {
            if (this.state != null)
            {
                GraphNavigator nav = new GraphNavigator(this.state.NavigationGraph, this.state.TaskId);
                SalaryController cnt = new SalaryController(nav);
                cnt.Context = new WebContext(this, false);
                NavigationGraphSettings settings = UIPConfiguration.Config[this.state.NavigationGraph].GetNavigationGraphSettings(this.state.NavigationGraph);
                NodeSettings node = settings[this.state.CurrentNode];
                NavigateToSettings escape = node[eventName];
                if (escape == null)
                {
                    cnt.CompleteTask(null);
                }
                else
                {
                    string url;
                    if (escape.Node == "progress suspend")
                    {
                        url = cnt.SuspendTaskUrl();
                        if (url != null)
                        {
                            this.PutScript("try{MasterDispWait('正在处理数据，请等待...');}catch(e){};window.navigate('" + url + "')");
                        }
                        return;
                    }
                    if (escape.Node == "progress stop at local view")
                    {
                        cnt.CompleteTask(null);
                        return;
                    }
                    if (escape.Node == "progress end")
                    {
                        url = cnt.CompleteTaskUrl();
                        if (url != null)
                        {
                            this.PutScript("try{MasterDispWait('正在处理数据，请等待...');}catch(e){};window.navigate('" + url + "')");
                        }
                        return;
                    }
                    url = nav.NavigateFromClientUrl(eventName);
                    this.PutScript("try{MasterDispWait('正在处理数据，请等待...');}catch(e){};window.setTimeout(\"window.navigate('" + url + "')\",300)");
                }
            }
        }

        /// <summary>
        /// Selects or unselects every row of the current tab's node through CheckYesToAll.
        /// Unselecting an employee node that has a RefuseMode also acts per row: "拒接" refuses the
        /// employee, and "保留独立点" sets state -1 on that employee's rows in every node not marked
        /// "独立点". The connection is closed in finally. Any exception is rewrapped in a plain
        /// Exception with an empty message, so OnPreRender reports it as Error.
        /// </summary>
        private void SelectAll(bool select)
        {
            // Any selection change makes the check panel stale, and unselecting also means a
            // return file is needed.
            this["NeedReDrawCheck"] = true;
            if (!select)
            {
                this["needReturn"] = true;
            }
            WebContext context = new WebContext(this.Page);
            string nodeName = (string)this[this.LocalKey + "CurrentTab"];
            this.feedback.FeedbackData.AccessCon.Open();
            try
            {
                try
                {
                    this.feedback.CheckYesToAll(nodeName, select, context);
                    if (!select)
                    {
                        bool ReDrawTable = false;
                        FeedbackNode fn = this.feedback.GetNode(nodeName);
                        if ((string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0) && (!fn.FrameNode.IsRefuseModeNull()))
                        {
                            DataRow[] emps = this.GetAllRows(nodeName);
                            for (int i = 0; i < emps.Length; i++)
                            {
                                int emp_id = (int)emps[i]["emp_id"];
                                switch (fn.FrameNode.RefuseMode)
                                {
                                    case "拒接":
                                        this.SetAsIgnor(emp_id);
                                        ReDrawTable = true;
                                        this["NeedReDrawCheck"] = true;
                                        break;

                                    case "保留独立点":
                                        this["NeedReDrawCheck"] = true;
                                        FeedbackNode[] nodes = this.feedback.ListNode();
                                        foreach (FeedbackNode fn2 in nodes)
                                        {
                                            if (fn2.FrameNode.IsRefuseModeNull() || (fn2.FrameNode.RefuseMode != "独立点"))
                                            {
                                                // select_emp_id is set so that GetRows returns only
                                                // this employee's rows, then restored at once so the
                                                // rest of the request keeps the original filter.
                                                int save = this.select_emp_id;
                                                this.select_emp_id = emp_id;
                                                DataRow[] rows = this.GetRows(fn2.FrameNode.Name);
                                                this.select_emp_id = save;
                                                for (int j = 0; j < rows.Length; j++)
                                                {
                                                    rows[j]["state"] = -1;
                                                }
                                                this.feedback.FeedbackData.AcceptNodeData(rows);
                                                // The grid is redrawn only when the current node had
                                                // more than one row for the employee.
                                                if ((fn2.FrameNode.Name == nodeName) && (rows.Length > 1))
                                                {
                                                    ReDrawTable = true;
                                                }
                                            }
                                        }
                                        break;
                                }
                                this.feedback.FeedbackData.AcceptNodeData(emps);
                            }
                        }
                        if (ReDrawTable)
                        {
                            this.DrawContent();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("", ex);
                }
            }
            finally
            {
                this.feedback.FeedbackData.AccessCon.Close();
            }
            this.DrawContent();
        }

        /// <summary>
        /// Sets state 1 or -1 on one row of the current page and stores it; index is the 0-based
        /// position in GetRows. Returns false when the index is out of range or the user lacks
        /// select permission, which makes Command show an alert and flip the checkbox back.
        /// </summary>
        private bool SelectOne(int index, bool select)
        {
            this["NeedReDrawCheck"] = true;
            string nodeName = (string)this[this.LocalKey + "CurrentTab"];
            WebContext context = new WebContext(this.Page);
            // Unselecting marks a return file as needed and unchecks the check-all box on the
            // client.
            if (!select)
            {
                this["needReturn"] = true;
            }
            DataRow[] rows = this.GetRows(nodeName);
            if ((index < rows.Length) && (index >= 0) && this.feedback.CanAccess(rows[index], nodeName, FeedbackPur.Slct_pur, context))
            {
                if (select)
                {
                    rows[index]["state"] = 1;
                }
                else
                {
                    rows[index]["state"] = -1;
                    this["needReturn"] = true;
                    this.PutScript("document.all('CHECKALL').checked=false;");
                    FeedbackNode fn = this.feedback.GetNode(nodeName);
                    // Unselecting an employee applies the node's RefuseMode. "拒接" refuses the
                    // whole employee and always redraws. "保留独立点" sets -1 on the employee's rows in
                    // every node not marked "独立点". "忽略本组" sets -1 on all of that employee's rows
                    // in this node. The last two redraw only when more than one row was affected.
                    if ((string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0) && (!fn.FrameNode.IsRefuseModeNull()))
                    {
                        int emp_id = (int)rows[index]["emp_id"];
                        switch (fn.FrameNode.RefuseMode)
                        {
                            case "拒接":
                                this.SetAsIgnor(emp_id);
                                this.DrawContent();
                                break;

                            case "保留独立点":
                            {
                                FeedbackNode[] nodes = this.feedback.ListNode();
                                foreach (FeedbackNode fn2 in nodes)
                                {
                                    if (fn2.FrameNode.IsRefuseModeNull() || (fn2.FrameNode.RefuseMode != "独立点"))
                                    {
                                        int save = this.select_emp_id;
                                        this.select_emp_id = emp_id;
                                        DataRow[] rows2 = this.GetRows(fn2.FrameNode.Name);
                                        this.select_emp_id = save;
                                        for (int k = 0; k < rows2.Length; k++)
                                        {
                                            rows2[k]["state"] = -1;
                                        }
                                        this.feedback.FeedbackData.AcceptNodeData(rows2);
                                        if ((fn2.FrameNode.Name == nodeName) && (rows2.Length > 1))
                                        {
                                            this.DrawContent();
                                        }
                                    }
                                }
                                break;
                            }
                            case "忽略本组":
                            {
                                int save = this.select_emp_id;
                                this.select_emp_id = emp_id;
                                DataRow[] emps = this.GetRows(nodeName);
                                this.select_emp_id = save;
                                for (int i = 0; i < emps.Length; i++)
                                {
                                    emps[i]["state"] = -1;
                                }
                                this.feedback.FeedbackData.AcceptNodeData(emps);
                                emps = this.GetRows(nodeName);
                                if (emps.Length > 1)
                                {
                                    this.DrawContent();
                                }
                                break;
                            }
                        }
                    }
                }
                // The clicked row is stored after any RefuseMode changes.
                this.feedback.FeedbackData.AcceptNodeData(rows);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resolves uncertain matches in bulk by name and 身份证. A file employee is matched to a
        /// candidate when no Emp row already uses that system id, the names agree once spaces are
        /// removed, and the 身份证 values agree after shortening. The match moves into Emp, the
        /// employee's other candidate rows move to matchtmp_deleted, and the check panel is
        /// redrawn.
        /// </summary>
        private void SetAsExistAll()
        {
            DataSet Match = this.matchdata;
            DataRow[] matchtmp = Match.Tables["matchtmp"].Select("1=1");
            for (int i = 0; i < matchtmp.Length; i++)
            {
                // The array is taken before the loop, so rows deleted earlier in it are skipped by
                // their row state.
                if ((matchtmp[i].RowState != DataRowState.Deleted) && (matchtmp[i].RowState != DataRowState.Detached))
                {
                    DataRow row = matchtmp[i];
                    int emp_id = (int)row["emp_id"];
                    int emp_id_match = (int)row["emp_id_match"];
                    if (Match.Tables["Emp"].Select("emp_id_match=" + emp_id_match).Length <= 0)
                    {
                        string p1 = ((string)row["emp_name"]).Replace(" ", "");
                        string p2 = ((string)row["emp_name_match"]).Replace(" ", "");
                        string p3 = (string)row["efc05"];
                        string p4 = (string)row["efc05_match"];
                        // An 18-character value keeps characters 0-5 and 8-16, giving 15
                        // characters, so it can equal a 15-character value: "ABCDEFGHIJKLMNOPQR"
                        // becomes "ABCDEFIJKLMNOPQ".
                        if (p3.Length == 18)
                        {
                            p3 = p3.Substring(0, 6) + p3.Substring(8, 9);
                        }
                        if (p4.Length == 18)
                        {
                            p4 = p4.Substring(0, 6) + p4.Substring(8, 9);
                        }
                        if (PowerTools.ObjectCompare(p1, p2) && PowerTools.ObjectCompare(p3, p4))
                        {
                            object[] emp = row.ItemArray;
                            Match.Tables["Emp"].Rows.Add(emp);
                            // The accepted row is deleted before the lookup, so Select no longer
                            // returns it and only the other candidates are archived.
                            row.Delete();
                            DataRow[] sameEmp = Match.Tables["matchtmp"].Select("emp_id=" + emp_id);
                            for (int j = 0; j < sameEmp.Length; j++)
                            {
                                Match.Tables["matchtmp_deleted"].Rows.Add(sameEmp[j].ItemArray);
                                sameEmp[j].Delete();
                            }
                        }
                    }
                }
            }
            this["BMValidate"] = Match;
            this.DrawCheck();
        }

        /// <summary>
        /// Same bulk resolution as SetAsExistAll, but matching on equal efc02 and dfc00 values and
        /// on names with spaces removed.
        /// </summary>
        private void SetAsExistAll1()
        {
            DataSet Match = this.matchdata;
            DataRow[] matchtmp = Match.Tables["matchtmp"].Select("1=1");
            for (int i = 0; i < matchtmp.Length; i++)
            {
                if ((matchtmp[i].RowState != DataRowState.Deleted) && (matchtmp[i].RowState != DataRowState.Detached))
                {
                    DataRow row = matchtmp[i];
                    int emp_id = (int)row["emp_id"];
                    int emp_id_match = (int)row["emp_id_match"];
                    if (Match.Tables["Emp"].Select("emp_id_match=" + emp_id_match).Length <= 0)
                    {
                        string p1 = ((string)row["emp_name"]).Replace(" ", "");
                        string p2 = ((string)row["emp_name_match"]).Replace(" ", "");
                        if (PowerTools.ObjectCompare(row["efc02"], row["efc02_match"]) && PowerTools.ObjectCompare(row["dfc00"], row["dfc00_match"]) && PowerTools.ObjectCompare(p1, p2))
                        {
                            object[] emp = row.ItemArray;
                            Match.Tables["Emp"].Rows.Add(emp);
                            row.Delete();
                            DataRow[] sameEmp = Match.Tables["matchtmp"].Select("emp_id=" + emp_id);
                            for (int j = 0; j < sameEmp.Length; j++)
                            {
                                Match.Tables["matchtmp_deleted"].Rows.Add(sameEmp[j].ItemArray);
                                sameEmp[j].Delete();
                            }
                        }
                    }
                }
            }
            this["BMValidate"] = Match;
            this.DrawCheck();
        }

        /// <summary>
        /// Handles a tab change. It clears the employee filter on the server and the client and
        /// resets Tab_Key (to null for tab "0"). For an existing node it stores the node as the
        /// current tab and as the only entry of the Tabs list, using the node's name as title when
        /// it has none.
        /// </summary>
        private void SelectTab()
        {
            this[this.LocalKey + "Tab_Key"] = 0;
            this.select_emp_id = 0;
            this.PutScript("SetEmpTo(0);");
            string newtab = base.Request.QueryString["Newtab"];
            if (newtab == "0")
            {
                this[this.LocalKey + "Tab_Key"] = null;
            }
            else
            {
                if ((newtab != null) && (newtab != ""))
                {
                    this[this.LocalKey + "CurrentTab"] = newtab;
                }
                FeedbackNode[] nodes = this.feedback.ListNode();
                FeedbackNode fn = this.feedback.GetNode(newtab);
                if (fn != null)
                {
                    if (fn.FrameNode.IsTitleNull())
                    {
                        fn.FrameNode.Title = fn.FrameNode.Name;
                    }
                    string[][] tabsName = new string[1][];
                    tabsName[0] = new string[] { fn.FrameNode.Name, fn.FrameNode.Title };
                    this[this.LocalKey + "Tabs"] = tabsName;
                }
            }
            this.DrawContent();
        }

        /// <summary>
        /// Refuses a file employee. All its matchtmp and Emp match rows move to matchtmp_deleted,
        /// and its EmpInfo stat becomes "忽略". The earlier stat goes into EmpStat only once, so
        /// refusing again does not overwrite it with "忽略". CancelRefuse reverses this.
        /// </summary>
        private void SetAsIgnor(int emp_id)
        {
            DataSet Match = this.matchdata;
            DataRow[] rows = Match.Tables["matchtmp"].Select("emp_id='" + emp_id + "'");
            for (int i = 0; i < rows.Length; i++)
            {
                Match.Tables["matchtmp_deleted"].Rows.Add(rows[i].ItemArray);
                rows[i].Delete();
            }
            rows = Match.Tables["Emp"].Select("emp_id='" + emp_id + "'");
            for (int i = 0; i < rows.Length; i++)
            {
                Match.Tables["matchtmp_deleted"].Rows.Add(rows[i].ItemArray);
                rows[i].Delete();
            }
            this["BMValidate"] = Match;
            rows = this.feedback.EmpInfo.Select("emp_id=" + emp_id);
            if (rows.Length == 1)
            {
                string sts = (string)rows[0]["stat"];
                rows[0]["stat"] = "忽略";
                this.feedback.FeedbackData.AcceptNodeData(rows);
                rows = Match.Tables["EmpStat"].Select("emp_id=" + emp_id);
                if (rows.Length == 0)
                {
                    Match.Tables["EmpStat"].Rows.Add(new object[] { emp_id, sts });
                }
            }
            this["BMValidate"] = Match;
            this.PutScript("ClearCheck('" + emp_id + "');");
            this["NeedReDrawCheck"] = true;
        }

        /// <summary>
        /// Treats a file employee as new. Its first matchtmp row is copied into Emp with
        /// emp_id_match 0, then every matchtmp row for it is archived and deleted. The employee
        /// must have at least one matchtmp row.
        /// </summary>
        private void SetAsNew(int emp_id)
        {
            DataSet Match = this.matchdata;
            DataRow[] rows2 = Match.Tables["matchtmp"].Select("emp_id='" + emp_id + "'");
            rows2[0]["emp_id_match"] = 0;
            object[] emp = rows2[0].ItemArray;
            Match.Tables["Emp"].Rows.Add(emp);
            for (int i = 0; i < rows2.Length; i++)
            {
                Match.Tables["matchtmp_deleted"].Rows.Add(rows2[i].ItemArray);
                rows2[i].Delete();
            }
            this["BMValidate"] = Match;
            this["NeedReDrawCheck"] = true;
            this.PutScript("ClearCheck('" + emp_id + "');");
        }

        /// <summary>
        /// Confirms that file employee emp_id is system employee new_emp_id. If another file
        /// employee already holds that system id, it is freed first when that employee's EmpInfo
        /// row has "删除" in column 8. If the id is still taken, the user is alerted and nothing
        /// changes.
        /// </summary>
        private void SetAsOld(int emp_id, int new_emp_id)
        {
            DataSet Match = this.matchdata;
            if ((Match.Tables["Emp"].Select("emp_id_match=" + new_emp_id).Length > 0) && (((string)this.feedback.EmpInfo.Select("emp_id=" + Match.Tables["Emp"].Select("emp_id_match=" + new_emp_id)[0]["emp_id"])[0][8]) == "删除"))
            {
                Match.Tables["Emp"].Select("emp_id_match=" + new_emp_id)[0].Delete();
            }
            if (Match.Tables["Emp"].Select("emp_id_match=" + new_emp_id).Length > 0)
            {
                this.PutScript("alert('该人已经文件中其他人匹配');");
            }
            else
            {
                // With exactly one candidate row for this pair, that row moves into Emp. Otherwise
                // every candidate row of emp_id and every row proposing new_emp_id is archived.
                DataRow[] rows2 = Match.Tables["matchtmp"].Select("emp_id='" + emp_id + "' and emp_id_match=" + new_emp_id);
                if (rows2.Length == 1)
                {
                    object[] emp = rows2[0].ItemArray;
                    Match.Tables["Emp"].Rows.Add(emp);
                    rows2[0].Delete();
                    this.PutScript("ClearCheck('" + emp_id + "');");
                }
                else
                {
                    rows2 = Match.Tables["matchtmp"].Select("emp_id=" + emp_id);
                    int k;
                    for (k = 0; k < rows2.Length; k++)
                    {
                        Match.Tables["matchtmp_deleted"].Rows.Add(rows2[k].ItemArray);
                        rows2[k].Delete();
                    }
                    this.PutScript("ClearCheck('" + emp_id + "');");
                    rows2 = Match.Tables["matchtmp"].Select("emp_id_match='" + new_emp_id + "'");
                    for (k = 0; k < rows2.Length; k++)
                    {
                        Match.Tables["matchtmp_deleted"].Rows.Add(rows2[k].ItemArray);
                        rows2[k].Delete();
                    }
                }
                this["BMValidate"] = Match;
                this.PutScript("ClearCheck2('" + new_emp_id + "');");
            }
        }

        private void SetEmp()
        {
            this.DrawContent();
        }

        /// <summary>
        /// Stores an integer page number for the current tab and redraws; any other value is
        /// ignored.
        /// </summary>
        private void SetPage(string page)
        {
            if (PowerTools.IsInteger(page))
            {
                string pageKey = (string)this[this.LocalKey + "CurrentTab"];
                this._Pages[pageKey] = page;
                this.DrawContent();
            }
        }

        private void SetTab()
        {
            this.DrawContent();
        }

        /// <summary>
        /// Opens a dialog with the system's extension-table rows for the employee at index on the
        /// current page. The file emp_id must have exactly one nonzero match in Emp; otherwise
        /// nothing happens. The query takes every field of the table, all etypes and only that
        /// employee, and the executor is kept in Session under a new GUID for the result page.
        /// </summary>
        private void ShowExtProp(int index)
        {
            string tableName = (string)this[this.LocalKey + "CurrentTab"];
            WebContext context = new WebContext(this.Page);
            DataRow[] rows = this.GetRows(tableName);
            if ((index < rows.Length) && (index >= 0))
            {
                int emp_id = (int)rows[index]["emp_id"];
                rows = this.matchdata.Tables["Emp"].Select("emp_id=" + emp_id + " and emp_id_match<>0");
                if (rows.Length == 1)
                {
                    emp_id = int.Parse(rows[0]["emp_id_match"].ToString());
                }
                else
                {
                    return;
                }
                Salary.DataConfig.Field.ExtTable et = new Salary.DataConfig.Field.ExtTable(tableName, context);
                QueryInstance qi = new QueryInstance();
                qi.QueryName = tableName;
                qi.ExtTable = et.TableName;
                for (int i = 0; i < et.Fields.Count; i++)
                {
                    QueryItem item = new QueryItem();
                    item.Expression = new Expression("ext." + et.Fields[i].Name);
                    item.EnumID = et.Fields[i].EnumID;
                    item.Enum = et.Fields[i].Enum;
                    item.Title = et.Fields[i].Desc;
                    qi.Items.AddItem(item);
                }
                qi.ExtTableDirector = "all";
                qi.ExtTableRowCount = 0;
                RuntimeInfo info = new RuntimeInfo(context);
                info.DeptID = 0;
                info.DeptIDs = new int[0];
                info.EmpID = emp_id;
                info.EC = new Salary.Common.Etype.EtypeSelection("*0").AllEtypes;
                QueryExecutor qe = new QueryExecutor(qi, et.TableName, new Salary.Common.Etype.EtypeSelection("*0"), info);
                Guid g = Guid.NewGuid();
                QueryResultCollection results = qe.Execute(context);
                if (((results != null) && (results.Count > 0)) && (results[0].DataMatrix.Rows.Count > 0))
                {
                    base.Session["QueryObject" + g.ToString()] = qe;
                    string url = "../Query/DefaultFormat.aspx?resultid=" + g.ToString() + "&notmastered=yes";
                    // Dialog size is 120 px per field, up to 800, by 16 px per result row plus
                    // 200, up to 600. 5 fields and 10 rows give 600 x 360; 8 fields give a width
                    // of 800.
                    int width = et.Fields.Count * 120;
                    if (width > 800)
                    {
                        width = 800;
                    }
                    int height = (results[0].DataMatrix.Rows.Count * 16) + 200;
                    if (height > 600)
                    {
                        height = 600;
                    }
                    this.OpenDialog(url, "", "status:no;scroll=no;help=no;dialogWidth=" + width + "px" + ";dialogHeight=" + height + "px", "", "", "正在加载，请稍候...");
                }
            }
        }

        /// <summary>
        /// Runs the requested command and writes the XML response. Success sets State to "Success".
        /// An InternallException sets "Failure". Any other exception sets "Error" and puts the
        /// formatted exception in the last comment. The message goes in the first comment, followed
        /// by errMsg on a new line when set. Loaded state is saved after either outcome, so changes
        /// made before an exception are kept.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            try
            {
                this.Command();
                this.XmlOutput.FirstChild.FirstChild.Attributes[0].Value = "Success";
            }
            catch (Exception ex)
            {
                if (ex is InternallException)
                {
                    this.XmlOutput.FirstChild.FirstChild.Attributes[0].Value = "Failure";
                }
                else
                {
                    this.XmlOutput.FirstChild.FirstChild.Attributes[0].Value = "Error";
                    this.XmlOutput.FirstChild.FirstChild.LastChild.Value = ApplicationLog.FormatException(ex, "");
                }
                if (this.errMsg != "")
                {
                    this.XmlOutput.FirstChild.FirstChild.FirstChild.Value = ex.Message + "\r\n" + this.errMsg;
                }
                else
                {
                    this.XmlOutput.FirstChild.FirstChild.FirstChild.Value = ex.Message;
                }
            }
            if (this.state != null)
            {
                this.state.Save();
            }
            this.Response.Write(this.XmlOutput.OuterXml);
        }

        /// <summary>
        /// Department summary used in headings and file names, kept in state under LocalKey plus
        /// "dept_name" so it lasts between requests.
        /// </summary>
        private string dept_name
        {
            get
            {
                return (string)this[this.LocalKey + "dept_name"];
            }
            set
            {
                this[this.LocalKey + "dept_name"] = value;
            }
        }

        /// <summary>
        /// Prefix for this form's state keys, taken from SanctionCompareForm.
        /// </summary>
        public string LocalKey
        {
            get { return SanctionCompareForm.LocalKey; }
        }

        /// <summary>
        /// Page number for each node name, as strings, kept in state under "_Pages" and cached in
        /// _pages for the request. The first read creates and stores an empty collection. Assigning
        /// stores _pages again under the same key.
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
        /// State access used throughout. It reads and writes the loaded SalaryState, so it works
        /// only after Command has set state.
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
        /// Finds the UIP session moniker from uip_taskid in the request. A missing or empty value
        /// gives null; a value that is not a GUID makes new Guid throw a FormatException, which is
        /// reported as Error.
        /// </summary>
        private SessionMoniker GetSessionMoniker()
        {
            object uip_taskid = base.Request["uip_taskid"];
            if ((uip_taskid == null) || (uip_taskid.ToString() == ""))
            {
                return null;
            }
            SessionMoniker sm = SessionMoniker.GetFromSession(new Guid(uip_taskid.ToString()));
            return sm;
        }

        /// <summary>
        /// Loads state and the mode, feedback and match data, then runs the handler named by the
        /// Command query value. A missing moniker, mode or feedback raises an InternallException,
        /// reported as Failure. An unknown or missing command does nothing and still reports
        /// Success.
        /// </summary>
        private void Command()
        {
            SessionMoniker sm = this.GetSessionMoniker();
            if (sm == null)
            {
                throw new InternallException("会话丢失，请重新登录");
            }
            // These values are loaded before dispatch, so every handler sees them; matchdata may
            // still be null before matching has run.
            this.state = (SalaryState)StateFactory.Load(sm.NavGraphName, sm.TaskId);
            this.FeedbackType = (string)this["FeedbackType"];
            this.TimeStamp = (string)this["TimeStamp"];
            this.feedback = (Feedback)this["FeedbackData"];
            this.matchdata = (DataSet)this["BMValidate"];
            if (this.FeedbackType == null)
            {
                throw new InternallException("非法调用，未指定操作类型");
            }
            if (this.feedback == null)
            {
                throw new InternallException("非法调用，未提供待处理的数据");
            }
            string cmd = base.Request.QueryString["Command"];
            switch (cmd)
            {
                case "Init":
                    this.Init();
                    return;

                case "Next":
                    this.Next();
                    return;

                case "WriteReturn":
                    this.WriteReturn();
                    return;

                case "Build":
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
                        string newtab = base.Request.QueryString["Newtab"];
                        if ((newtab != null) && (newtab != ""))
                        {
                            this[this.LocalKey + "CurrentTab"] = newtab;
                        }
                        this.SetTab();
                        return;
                    }
                case "SetPage":
                    {
                        string page = base.Request.QueryString["page"];
                        this.SetPage(page);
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
                        string index = base.Request.QueryString["index"];
                        // A false result from SelectOne means no permission or a bad index, so the
                        // script alerts and reverses the checkbox the user just clicked.
                        if (PowerTools.IsInteger(index) && !this.SelectOne(int.Parse(index), true))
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
                        string index2 = base.Request.QueryString["index"];
                        if (PowerTools.IsInteger(index2) && !this.SelectOne(int.Parse(index2), false))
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
                        string emp_id = base.Request.QueryString["emp_id"];
                        if (PowerTools.IsInteger(emp_id))
                        {
                            this.SetAsNew(int.Parse(emp_id));
                        }
                        return;
                    }
                case "SetAsIgnor":
                    {
                        string emp_id = base.Request.QueryString["emp_id"];
                        if (PowerTools.IsInteger(emp_id))
                        {
                            this.SetAsIgnor(int.Parse(emp_id));
                        }
                        return;
                    }
                case "SetAsOld":
                    {
                        string emp_id = base.Request.QueryString["emp_id"];
                        if (PowerTools.IsInteger(emp_id))
                        {
                            string newemp_id = base.Request.QueryString["new_emp_id"];
                            if (PowerTools.IsInteger(newemp_id))
                            {
                                this.SetAsOld(int.Parse(emp_id), int.Parse(newemp_id));
                            }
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
                        string index = base.Request.QueryString["index"];
                        if (PowerTools.IsInteger(index))
                        {
                            this.ShowExtProp(int.Parse(index));
                        }
                        return;
                    }
                // Sets one column filter. filterColIndex is the dropdown's position in ListColumn,
                // and filterValue is the chosen display text, looked up in the cached list to get
                // its expression. "NoFilter" has no entry, so it clears the filter. Paging
                // restarts at page 1 because the filtered row set changes.
                case "Filter":
                    {
                        string CurrentTable = (string)this[this.LocalKey + "CurrentTab"];
                        SortedList[] list_cols = (SortedList[])this[CurrentTable + "ListColumn"];
                        int col = int.Parse(base.Request.QueryString["filterColIndex"]);
                        string filterValue = base.Request.QueryString["filterValue"];
                        string filterString = (string)list_cols[col][filterValue];
                        if (filterString == null)
                        {
                            filterString = "";
                        }
                        String[]  ColFilterString = (String[])this[CurrentTable + "ColFilterString"];
                        ColFilterString[col] = filterString;
                        this[CurrentTable + "ColFilterString"] = ColFilterString;
                        this._Pages[CurrentTable] = "1";
                        this.DrawContent();
                        return;
                    }
                // Undoes a refusal. The employee's archived rows go back to matchtmp; when EmpStat
                // holds the saved stat, it is restored in EmpInfo and the EmpStat row is removed.
                // The check panel is then redrawn.
                case "CancelRefuse":
                    {
                        string emp_id = base.Request.QueryString["emp_id"];
                        if (PowerTools.IsInteger(emp_id))
                        {
                            DataRow[] rowss = this.matchdata.Tables["matchtmp_deleted"].Select("emp_id=" + emp_id);
                            for (int k = 0; k < rowss.Length; k++)
                            {
                                this.matchdata.Tables["matchtmp"].Rows.Add(rowss[k].ItemArray);
                                rowss[k].Delete();
                                DataRow[] rows = this.matchdata.Tables["EmpStat"].Select("emp_id=" + emp_id);
                                if (rows.Length == 1)
                                {
                                    DataRow[] empinforow = this.feedback.EmpInfo.Select("emp_id=" + emp_id);
                                    empinforow[0]["stat"] = rows[0][1];
                                    rows[0].Delete();
                                }
                            }
                        }
                        this.ReDrawCheck();
                        return;
                    }
            }
        }

        /// <summary>
        /// Marks errors meant for the user: OnPreRender reports them as Failure with only the
        /// message, while other exceptions become Error with full details.
        /// </summary>
        internal class InternallException : Exception
        {
            internal InternallException(string msg) : base(msg)
            {
            }
        }
    }
}
