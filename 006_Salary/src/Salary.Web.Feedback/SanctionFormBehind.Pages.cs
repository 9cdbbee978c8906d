/*
 * Builds the grid for one feedback frame node. It fills a one-row title matrix and a data matrix
 * and hands both to a TableBuilder to draw. It then edits the drawn tables: it highlights new/old
 * differences, adds selection checkboxes and click handlers, and adds column filter dropdowns.
 * Fixed-format tables (department, section or employee objects) show two matrix rows per record: a
 * new row from the feedback data and an old row queried through OldValueSql after mapping the
 * record's IDs through Match. Extended tables show one row per employee. Filter lists are cached
 * through the page indexer under keys derived from the frame name, and the final sizes are written
 * to client script with PutScript.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using Salary.Common;
using Salary.DataAccess;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.DataConfig.Field;
using Fetch.DatabaseAccess;
using Fetch.Common;
using Salary.Feedback;
using Salary.Feedback.DataAccess;
using Salary.Common.Etype;
using Salary.Common.Time;
using Salary.UIP;
using Salary.Purview;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Salary.Web.Feedback
{
    public partial class SanctionFormBehind : Page
    {
        #region 过程
        /// <summary>
        /// 画一个面板
        /// </summary>
        protected void DrawAPage(TableBuilder tb, FeedbackNode fn, DataRow[] frows, DataSet Match)
        {
            #region 得到实体和时点

            // The entity type comes from the first entry of the frame's EtypeSelection, or
            // EtypeData(0) when it has none; it is used only to resolve field types through
            // FieldDictionary.GetField below.
            EtypeData ed;
            EtypeSelection es = new EtypeSelection(fn.FrameNode.Etype);
            if (es.AllEtypes.Count == 0) ed = new EtypeData(0);
            else ed = es.AllEtypes[0];
            // d is the current date; only the extended-table branch uses it, comparing it with
            // each row's disable_date. ts is the time scope passed to field lookup.
            WebContext context = new WebContext(this.Page);
            DateTime d = TimeController.CurrentDate(context);
            TimeScope ts = new TimeScope(context);

            #endregion

            #region 得到表格标题

            // The title matrix has a single row and is used here with 1-based indexes, so t[1, c +
            // 1] holds the title of tb.Cols[c]; every later t and d1 write uses that +1 offset.
            Matrix t;
            int TitleEmptyColCnt = 0;               //表格左边的空列数，比如"正常"报表因为要显示部门和部门内编号两列，所以有两个空列。
            int FixColCount = 0;                    //固定列数，在固定格式的表里，如"部门"等要显示的列（注意不包括在$形式中的列）。
            // Extended tables take their columns from ExtTable.Fields rather than from the frame's
            // item rows, and every later step branches on this flag.
            bool isExtTable = fn.FrameNode.Type == "扩展表";
            ExtTable extTable = null;
            // fir and MyField run in parallel: MyField[i] is filled only for fixed tables and only
            // from index FixColCount up, so lower entries stay null.
            FeedbackFrame.FeedbackItemRow[] fir = fn.FrameNode.GetFeedbackItemRows(); //得到Frame中已经定义了的字段
            Field[] MyField = new Field[fir.Length];            //Frame中已经定义了的字段数据类型
            if (isExtTable)                                         //如果是扩展表。属性表的情况有点特殊，因为SubTable并不存在，而是直接用Feedback管理的。
            {
                // Extended layout uses three key columns: name in column 0, a status column (删/增/全
                // in the data) with a blank title in column 1, and the checkbox column 2 set up
                // after the branch.
                TitleEmptyColCnt = 3;
                extTable = new ExtTable(fn.FrameNode.Name, context);
                tb.Cols = new TableBuilderColumn[extTable.Fields.Count + TitleEmptyColCnt];
                t = new Matrix(extTable.Fields.Count + TitleEmptyColCnt,1);
                tb.Cols[0] = new TableBuilderColumn();
                tb.Cols[0].IsKey = true;
                tb.Cols[0].DataType = typeof(string);
                t[1, 1] = "姓名";
                tb.Cols[1] = new TableBuilderColumn();
                tb.Cols[1].IsKey = true;
                tb.Cols[1].DataType = typeof(string);
                t[1, 2] = " ";
            }
            else
            {
                // The object name is compared case-insensitively. Department and employee reserve
                // three key columns and skip one frame item; section reserves four key columns and
                // skips two.
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                {
                    TitleEmptyColCnt = 3;
                    FixColCount = 1;     //单位
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                {
                    TitleEmptyColCnt = 4;
                    FixColCount = 2;     //单位&部门
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                {
                    TitleEmptyColCnt = 3;
                    FixColCount = 1;
                }
                // Example: a department frame whose feedback table has 6 columns gets 6 - 1 + 3 -
                // 1 = 7 builder columns. This reads frows[0], so the fixed-table path needs at
                // least one row, and the array must reach index TitleEmptyColCnt + fir.Length -
                // FixColCount - 1 for the data loop below.
                tb.Cols = new TableBuilderColumn[frows[0].Table.Columns.Count - 1 + TitleEmptyColCnt - FixColCount];
                t = new Matrix(frows[0].Table.Columns.Count - 1 + TitleEmptyColCnt - FixColCount, 1);
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                {
                    tb.Cols[0] = new TableBuilderColumn();
                    tb.Cols[0].IsKey = true;
                    tb.Cols[0].DataType = typeof(string);
                    t[1, 1] = "单位名称";
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                {
                    tb.Cols[0] = new TableBuilderColumn();
                    tb.Cols[0].IsKey = true;
                    tb.Cols[0].DataType = typeof(string);
                    t[1, 1] = "单位名称";
                    tb.Cols[1] = new TableBuilderColumn();
                    tb.Cols[1].IsKey = true;
                    tb.Cols[1].DataType = typeof(string);
                    t[1, 2] = "部门名称";
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                {
                    tb.Cols[0] = new TableBuilderColumn();
                    tb.Cols[0].IsKey = true;
                    tb.Cols[0].DataType = typeof(string);
                    t[1, 1] = "姓名";
                }
                // Column TitleEmptyColCnt - 2 holds the 新/旧 marker of each row pair and has a
                // blank title; for section this is column 2, after both name columns.
                tb.Cols[TitleEmptyColCnt - 2] = new TableBuilderColumn();
                tb.Cols[TitleEmptyColCnt - 2].IsKey = true;
                tb.Cols[TitleEmptyColCnt - 2].DataType = typeof(string);
                t[1, TitleEmptyColCnt - 1] = " ";
            }
            // The last key column holds the per-row checkbox; it gets a title only when
            // FeedbackType is "接收返回".
            tb.Cols[TitleEmptyColCnt - 1] = new TableBuilderColumn();
            tb.Cols[TitleEmptyColCnt - 1].IsKey = true;
            tb.Cols[TitleEmptyColCnt - 1].DataType = typeof(bool);
            if (FeedbackType == "接收返回")
            {
                t[1, TitleEmptyColCnt] = "是否接收";
            }
            // For fixed tables the column loop runs over frame items; for extended tables it runs
            // over ExtTable fields, where FixColCount stays 0.
            int MaxColCount = fir.Length;
            if (isExtTable)
            {
                MaxColCount = extTable.Fields.Count;
            }
            // Data item i lands in builder column TitleEmptyColCnt + i - FixColCount. For a
            // section frame, item 2 maps to column 4, the first after the key columns.
            for (int i = FixColCount; i < MaxColCount; i++)
            {
                tb.Cols[TitleEmptyColCnt + i - FixColCount] = new TableBuilderColumn();
                tb.Cols[TitleEmptyColCnt + i - FixColCount].IsKey = false;
                if (isExtTable)
                {
                    tb.Cols[TitleEmptyColCnt + i - FixColCount].DataType = extTable.Fields[i].DataType.Type;
                    t[1, TitleEmptyColCnt + i - FixColCount + 1] = extTable.Fields[i].Desc;
                }
                else
                {
                    // The column's data type comes from the field resolved by item name with the
                    // chosen entity and time scope, not from the feedback DataTable.
                    MyField[i] = FieldDictionary.GetField(new DataField(fir[i].Name, ""), ed, ts, context);
                    tb.Cols[TitleEmptyColCnt + i - FixColCount].DataType = MyField[i].DataType.Type;
                    t[1, TitleEmptyColCnt + i - FixColCount + 1] = fir[i].Desc;
                    //隐藏没有描述的列
                    if (fir[i].Desc == "")
                    {
                        // Hidden columns drop out of the displayed data table, which is why the
                        // highlight and filter steps below keep a separate counter of visible
                        // columns.
                        tb.Cols[TitleEmptyColCnt + i - FixColCount].Visible = false;
                    }
                }
            }

            #endregion

            #region 得到表数据

            // OldDs is reused for every record; its "Old" table is emptied before each query so
            // the one-row check sees only the current record.
            DataSet OldDs = new DataSet();                          //存储旧值的表
            // MaximumRow is the 1-based d1 row of the current record. Fixed tables advance it
            // twice per record, so record 0 uses rows 1 and 2 and record 1 uses rows 3 and 4.
            int MaximumRow = 0;                                             //要显示的实际行数
            Matrix d1;                                    //要显示的数据表
            int RowCount = frows.Length;
            // Fixed tables need two matrix rows per record, new then old; extended tables need
            // one.
            if (isExtTable == false)
            {
                d1 = new Matrix(t.ColCount, RowCount * 2); 
            }
            else
            {
                d1 = new Matrix(t.ColCount, RowCount);
            }
            for (int i = 0; i < frows.Length; i++)
            {
                //当前行
                MaximumRow++;
                DataRow dr = frows[i];
                if (isExtTable == false)
                {
                    //这部分是有编辑功能的固定格式表的数据部分
                    #region 获取表数据

                    int[] key = null;          //上报的主键
                    // For section objects the record is identified by the pair (dept_id, sec_id).
                    // The names shown come from feedback.DeptInfo and feedback.SecInfo, each of
                    // which must match exactly one row or the method throws.
                    if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                    {
                        //单位和部门存在单位中的唯一标志
                        int dept_id = int.Parse(dr["dept_id"].ToString());
                        int sec_id = int.Parse(dr["sec_id"].ToString());
                        key = new int[2] { dept_id, sec_id };


                        //第一行新数据
                        DataRow[] rs;
                        rs = feedback.DeptInfo.Select("dept_id=" + dept_id);
                        if (rs.Length != 1)
                        {
                            throw new InternallException("上报文件错误，部门的单位ID不在DeptInfo中。");
                        }
                        d1[MaximumRow, 1] = (string)rs[0]["dept_name"];
                        rs = feedback.SecInfo.Select("dept_id=" + dept_id + " and sec_id=" + sec_id);
                        if (rs.Length != 1)
                        {
                            throw new InternallException("上报文件错误，部门的单位ID不在SecInfo中。");
                        }
                        d1[MaximumRow, 2] = (string)rs[0]["sec_name"];
                        // The new row gets marker "新" and "1" in the checkbox column. The old row
                        // gets "旧" and a blank checkbox cell, and the name cells are left empty so
                        // each pair reads as one record.
                        d1[MaximumRow, 3] = "新";
                        d1[MaximumRow, 4] = "1";
                        //第二行旧数据
                        d1[MaximumRow + 1, 1] = "";
                        d1[MaximumRow + 1, 2] = "";
                        d1[MaximumRow + 1, 3] = "旧";
                        d1[MaximumRow + 1, 4] = " ";

                        //得到对方库中对应部门的ID
                        rs = Match.Tables["Sec"].Select("dept_id=" + key[0] + " and dept_id_match<>0"
                            + " and sec_id=" + key[1] + " and sec_id_match<>0");
                        // The feedback IDs are replaced by the matched IDs of the other database
                        // only when exactly one Match row has both non-zero matches. Otherwise key
                        // becomes null and no old values are read, leaving the old row's data
                        // cells unset.
                        if (rs.Length == 1)
                        {
                            key[0] = int.Parse(rs[0]["dept_id_match"].ToString());
                            key[1] = int.Parse(rs[0]["sec_id_match"].ToString());
                        }
                        else
                        {
                            key = null;
                        }
                    }

                    //部门的上报才有关键字唯一标志
                    if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                    {
                        //部门

                        key = new int[1] { int.Parse(dr["dept_id"].ToString()) };


                        //第一行新数据
                        DataRow[] rs;
                        // Department records use only dept_id. The name must be unique in
                        // DeptInfo, and the 新/旧 marker sits in matrix column 2 because there is
                        // one name column.
                        rs = feedback.DeptInfo.Select("dept_id=" + key[0]);
                        if (rs.Length != 1)
                        {
                            throw new InternallException("上报文件错误，单位ID不在DeptInfo中。");
                        }
                        d1[MaximumRow, 1] = (string)rs[0]["dept_name"];
                        d1[MaximumRow, 2] = "新";
                        d1[MaximumRow, 3] = "1";
                        //第二行旧数据
                        d1[MaximumRow + 1, 1] = "";
                        d1[MaximumRow + 1, 2] = "旧";
                        d1[MaximumRow + 1, 3] = " ";

                        //得到对方库中对应部门的ID
                        rs = Match.Tables["Dept"].Select("dept_id=" + key[0] + " and dept_id_match<>0");
                        // Only a single Match.Tables["Dept"] row with a non-zero dept_id_match
                        // keeps the key; zero or several matches null it.
                        if (rs.Length == 1)
                        {
                            key[0] = int.Parse(rs[0]["dept_id_match"].ToString());
                        }
                        else
                        {
                            key = null;
                        }
                    }

                    //人员的上报才有关键字唯一表示
                    if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                    {
                        //人员
                        key = new int[1] { int.Parse(dr["emp_id"].ToString()) };

                        //第一行新数据
                        DataRow[] rs;
                        // Employee records follow the department pattern with emp_id, EmpInfo and
                        // Match.Tables["Emp"].
                        rs = feedback.EmpInfo.Select("emp_id=" + key[0]);
                        if (rs.Length != 1)
                        {
                            throw new InternallException("上报文件错误，人员的ID不在EmpInfo中。");
                        }
                        d1[MaximumRow, 1] = (string)rs[0]["emp_name"];
                        d1[MaximumRow, 2] = "新";
                        d1[MaximumRow, 3] = "1";
                        //第二行旧数据
                        d1[MaximumRow + 1, 1] = "";
                        d1[MaximumRow + 1, 2] = "旧";
                        d1[MaximumRow + 1, 3] = " ";

                        //得到对方库中对应人员的ID
                        rs = Match.Tables["Emp"].Select("emp_id=" + key[0] + " and emp_id_match<>0");
                        // As with departments, only a single match with non-zero emp_id_match
                        // keeps the key.
                        if (rs.Length == 1)
                        {
                            //找到了对应的人员ID
                            key[0] = int.Parse(rs[0]["emp_id_match"].ToString());
                        }
                        else
                        {
                            key = null;
                        }
                    }

                    // OldRow stays null when there is no key, when the old-value lookup is
                    // skipped, or when the query does not return exactly one row.
                    DataRow OldRow = null;          //旧数据行
                    if (key != null)
                    {
                        //生成旧数据的第二行
                        if (OldDs.Tables["Old"] != null && OldDs.Tables["Old"].Rows.Count > 0)
                        {
                            //必须清空上一行的数据
                            OldDs.Tables["Old"].Rows.Clear();
                            //清除标志
                            OldDs.Tables["Old"].AcceptChanges();
                        }
                        // When generating a report ("生成上报"), a record whose info row has stat
                        // '全信息' or '增加' is not queried for old values, so its old row stays
                        // without data. The other feedback types always query when a key exists.
                        string FilterClause = "";
                        bool IsNeedGetOldValue = true;
                        if (FeedbackType == "生成上报")
                        {
                            if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                            {
                                FilterClause = "dept_id=" + int.Parse(dr["dept_id"].ToString()) + " and sec_id=" + int.Parse(dr["sec_id"].ToString());
                                if (feedback.SecInfo.Select(FilterClause + " and (stat = '全信息' or stat = '增加')").Length > 0)
                                {
                                    IsNeedGetOldValue = false;
                                }
                            }
                            if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "department", true) == 0)
                            {
                                FilterClause = "dept_id=" + int.Parse(dr["dept_id"].ToString());
                                if (feedback.DeptInfo.Select(FilterClause + " and (stat = '全信息' or stat = '增加')").Length > 0)
                                {
                                    IsNeedGetOldValue = false;
                                }
                            }
                            if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                            {
                                FilterClause = "emp_id=" + int.Parse(dr["emp_id"].ToString());
                                if (feedback.EmpInfo.Select(FilterClause + " and (stat = '全信息' or stat = '增加')").Length > 0)
                                {
                                    IsNeedGetOldValue = false;
                                }
                            }
                        }
                        if (IsNeedGetOldValue == true)
                        {
                            //旧数据查询
                            IDbCommand cmd = context.GetCommand();
                            // OldValueSql builds the query from the frame node and the
                            // already-mapped key, so the old values are read with the other
                            // database's IDs.
                            string Sql = OldValueSql(fn, key, context);
                            cmd.CommandText = Sql;
                            context.db.Fill(cmd, OldDs, "Old", false);
                            // Only a single returned row is used; zero or several rows leave the
                            // old row without data.
                            if (OldDs.Tables["Old"] != null && OldDs.Tables["Old"].Rows.Count == 1)
                            {
                                OldRow = OldDs.Tables["Old"].Rows[0];
                            }
                        }
                    }

                    // Each item from FixColCount up is translated to display text cstr; the raw
                    // value dstr is not used here. Old values are translated with a null Match,
                    // while new values get the Match set.
                    for (int j = FixColCount; j < fir.Length; j++)
                    {
                        //表行数据,新旧数据的第一行
                        string cstr = ""; string dstr = "";
                        GetDataTranslate(MyField, dr, j, context, Match, out cstr, out dstr);
                        d1[MaximumRow, TitleEmptyColCnt + j - FixColCount + 1] = cstr;

                        //旧数据值
                        if (OldRow != null)
                        {
                            GetDataTranslate(MyField, OldRow, j, context, null, out cstr, out dstr);
                            d1[MaximumRow + 1, TitleEmptyColCnt + j - FixColCount + 1] = cstr;
                        }
                    }
                    #endregion

                    // This second increment moves past the old row, so the next record's new row
                    // lands on an odd matrix row.
                    MaximumRow++;
                }
                else
                {
                    ////这部分是扩展表中属性表的处理
                    //人员
                    int empid = (int)(dr["emp_id"]);
                    DataRow[] rs;
                    // Extended rows read emp_id with a direct int cast, and the employee name must
                    // be unique in EmpInfo.
                    rs = feedback.EmpInfo.Select("emp_id=" + empid);
                    if (rs.Length != 1)
                    {
                        throw new InternallException("上报文件错误，人员的ID不在EmpInfo中。");
                    }
                    d1[MaximumRow, 1] = (string)rs[0]["emp_name"];                  //姓名
                    // For employees not marked '增加' or '全信息', the status comes from disable_date
                    // versus the current date: earlier gives "删", later gives "增", and an equal
                    // date leaves the cell unset. Marked employees show "全".
                    if ((string)rs[0]["stat"] != "增加" && (string)rs[0]["stat"] != "全信息")
                    {
                        if ((DateTime)dr["disable_date"] < d)
                        {
                            d1[MaximumRow, 2] = "删";
                        }
                        if ((DateTime)dr["disable_date"] > d)
                        {
                            d1[MaximumRow, 2] = "增";
                        }
                    }
                    else
                    {
                        d1[MaximumRow, 2] = "全";
                    }
                    d1[MaximumRow, 3] = "1";
                    for (int j = 0; j < extTable.Fields.Count; j++)
                    {
                        string cstr = ""; string dstr = "";
                        GetExtDataTranslate(extTable.Fields, dr, j, context, out cstr, out dstr);
                        d1[MaximumRow, TitleEmptyColCnt + j + 1] = cstr;
                    }                      
                }
            }

            // The matrices must be complete before DrawTable. The steps below edit the drawn
            // TblData, TblKey and TblDataTitle tables by index, so they must run after it.
            tb.SetMatrix(t, d1);
            tb.DrawTable();

            #endregion

            #region 标出新旧值不同的单元格

            // Only fixed tables have new/old pairs to compare. j is a 0-based builder column
            // index, while the matrix columns are j + 1.
            if (isExtTable == false)
            {
                // DispColIndex counts only visible data columns, because the drawn data table has
                // no cells for hidden ones. Example: with three key columns, column 3 visible,
                // column 4 hidden and column 5 visible, column 5 maps to cell 1.
                int DispColIndex = TitleEmptyColCnt;
                for (int j = TitleEmptyColCnt; j < d1.ColCount; j++)
                {
                    if (tb.Cols[j].Visible)
                    {
                        //新旧数据成对出现，每次跳过旧数据行
                        for (int r = 1; r <= d1.RowCount; r += 2)
                        {
                            // r walks the new rows 1, 3, 5 and so on, and r + 1 is the matching
                            // old row. The drawn data rows are 0-based, so they are r - 1 and r.
                            string NewValue = (string)d1[r, j + 1];
                            string OldValue = (string)d1[r + 1, j + 1];
                            // Boolean values compare as equal when the new text is "True" or
                            // "False" in any case and the old text is "1" or "0". This covers the
                            // two translation paths formatting the same flag differently.
                            bool IsSame = NewValue == OldValue
                                || (string.Compare("True", NewValue, true) == 0 && OldValue == "1")
                                || (string.Compare("False", NewValue, true) == 0 && OldValue == "0");
                            if (IsSame == false)
                            {
                                // A difference gives the new cell a gray background and red text,
                                // and the old cell a gray background only.
                                tb.TblData.Rows[r - 1].Cells[DispColIndex - TitleEmptyColCnt].BackColor = Color.LightGray;
                                tb.TblData.Rows[r - 1].Cells[DispColIndex - TitleEmptyColCnt].ForeColor = Color.Red;
                                tb.TblData.Rows[r].Cells[DispColIndex - TitleEmptyColCnt].BackColor = Color.LightGray;
                            }
                        }
                        DispColIndex++;
                    }
                }
            }

            #endregion

            #region 得到控制按钮

            //是否可以勾选
            bool ReadOnly = false;
            // Rows cannot be ticked when the page is generating a report or receiving a return.
            if ((FeedbackType == "生成上报") || (FeedbackType == "接收返回"))
            {
                ReadOnly = true;
            }

            //上报只读状态下使用的全选
            HtmlInputCheckBox cb = new HtmlInputCheckBox();
            // The select-all box starts checked and is cleared below if any row starts unchecked.
            // It is placed in the checkbox header cell only when rows are editable, and otherwise
            // the header keeps its drawn title.
            cb.ID = "CHECKALL";
            //调整CSS使得checkbox在单元格中居中
            cb.Style["margin-top"] = "-2px";
            //添加onclick事件
            cb.Attributes["onclick"] = "checkAll()";
            //默认选中
            cb.Checked = true;

            cb.Disabled = ReadOnly;
            if (ReadOnly == false)
            {
                cb.Style["background-color"] = "#9471de";
                tb.TblKeyTitle.Rows[0].Cells[TitleEmptyColCnt - 1].Controls.Clear();
                tb.TblKeyTitle.Rows[0].Cells[TitleEmptyColCnt - 1].Controls.Add(cb);
            }

            //勾选指示行
            int DataInRow = 0;
            // i is 1-based here: checkbox IDs are CHECKONE_1 and up, while the script callback and
            // the extended-table key rows use i - 1.
            for (int i = 1; i <= frows.Length; i++)
            {
                //勾选指示列
                HtmlInputCheckBox cb1 = new HtmlInputCheckBox();
                cb1.Attributes["onclick"] = "checkOne('" + (i - 1) + "')";
                cb1.ID = "CHECKONE_" + i;

                
                // The initial tick comes from each feedback row's "state" column, where 1 means
                // selected.
                int state = (int)frows[i - 1]["state"];
                cb1.Checked = state == 1;
                //如果没有默认选中，则在全选的那个框中不能打上对号
                if (cb1.Checked == false)
                {
                    // A single unchecked row is enough to clear the select-all box.
                    cb.Checked = false;
                }
                cb1.Disabled = ReadOnly;
                //如果上报部门是被统计过的部门,设为禁止修改
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "section", true) == 0)
                {
                    int sec_id = (int)frows[i - 1]["sec_id"];            //得到单位
                    int dept_id = (int)frows[i - 1]["dept_id"];          //得到部门

                    // Sections and employees whose info row has stat '忽略' are locked even when the
                    // page is editable.
                    if (feedback.SecInfo.Select("sec_id=" + sec_id + " and dept_id=" + dept_id
                        + " and stat = '忽略'").Length > 0)
                    {
                        cb1.Disabled = true;
                    }
                }
                if (string.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
                {
                    //人员  
                    int emp_id = (int)frows[i - 1]["emp_id"];
                    if (isExtTable == false)
                    {
                        // Fixed tables have two key rows per record, so DataInRow points at the
                        // new row of the current pair; extended tables have one key row per
                        // record. Clicking the employee name calls SetEmpTo with the feedback
                        // emp_id.
                        tb.TblKey.Rows[DataInRow].Cells[0].Style["cursor"] = "default";
                        tb.TblKey.Rows[DataInRow].Cells[0].Attributes["onclick"] = "SetEmpTo(" + emp_id + ");";
                    }
                    else
                    {
                        tb.TblKey.Rows[i - 1].Cells[0].Style["cursor"] = "default";
                        tb.TblKey.Rows[i - 1].Cells[0].Attributes["onclick"] = "SetEmpTo(" + emp_id + ");";
                    }
                    //如果上报人员是被统计过的人员,设为禁止修改
                    if (feedback.EmpInfo.Select("emp_id=" + emp_id + " and stat = '忽略'").Length > 0)
                    {
                        cb1.Disabled = true;
                    }
                }

                //控制按钮添加
                if (!cb1.Disabled)
                {
                    // The drawn checkbox cell content is replaced by the live checkbox. DataInRow
                    // advances by two in both the editable and locked branches, so it stays
                    // aligned with the record pairs.
                    if (isExtTable == false)
                    {
                        tb.TblKey.Rows[DataInRow].Cells[TitleEmptyColCnt - 1].Controls.Clear();
                        tb.TblKey.Rows[DataInRow].Cells[TitleEmptyColCnt - 1].Controls.Add(cb1);
                        DataInRow += 2;
                    }
                    else
                    {
                        tb.TblKey.Rows[i - 1].Cells[TitleEmptyColCnt - 1].Controls.Clear();
                        tb.TblKey.Rows[i - 1].Cells[TitleEmptyColCnt - 1].Controls.Add(cb1);
                    }
                }
                else
                {
                    if (isExtTable == false)
                    {
                        //禁止修改的数据行
                        if (FeedbackType == "接收返回")
                        {
                            if (cb1.Checked == false)
                            {
                                // On a received return, a locked row that was not selected shows a
                                // red "否" instead of a checkbox. A locked selected row, or any
                                // locked row of another feedback type, just gets an empty cell.
                                tb.TblKey.Rows[DataInRow].Cells[TitleEmptyColCnt - 1].Controls.Clear();
                                tb.TblKey.Rows[DataInRow].Cells[TitleEmptyColCnt -
                                    1].Text = "否";
                                tb.TblKey.Rows[DataInRow].Cells[TitleEmptyColCnt - 1].Style["Color"] = "red";

                            }
                            else
                            {
                                tb.TblKey.Rows[DataInRow].Cells[TitleEmptyColCnt - 1].Controls.Clear();
                            }
                        }
                        else
                        {
                            tb.TblKey.Rows[DataInRow].Cells[TitleEmptyColCnt -
                                1].Controls.Clear();
                        }
                        DataInRow += 2;
                    }
                    else
                    {
                        //禁止修改的数据行
                        if (FeedbackType == "接收返回")
                        {
                            if (cb1.Checked == false)
                            {
                                tb.TblKey.Rows[i - 1].Cells[TitleEmptyColCnt -
                                    1].Controls.Clear();
                                tb.TblKey.Rows[i - 1].Cells[TitleEmptyColCnt - 1].Text =
                                    "否";
                                tb.TblKey.Rows[i - 1].Cells[TitleEmptyColCnt - 1].Style["Color"] = "red";    
                            }
                            else
                            {
                                tb.TblKey.Rows[i - 1].Cells[TitleEmptyColCnt -1].Controls.Clear();
                            }
                        }
                        else
                        {
                            tb.TblKey.Rows[i - 1].Cells[TitleEmptyColCnt -1].Controls.Clear();
                        }
                    }
                }

                //扩展表中的，因为有两列标题，只是添加属性链接
                if (isExtTable)
                {
                    // In extended tables, clicking the status cell calls ShowExtProp with the
                    // 0-based row index.
                    tb.TblKey.Rows[i - 1].Cells[1].Style["cursor"] = "default";
                    tb.TblKey.Rows[i - 1].Cells[1].Attributes["onclick"] = "ShowExtProp('" + (i - 1) + "')";
                }
            }

            #endregion

            #region 得到标题过滤列表

            // Filter dropdowns are built only when the frame lists column titles, separated by
            // ';'. A dropdown is attached to each visible column whose title matches one of them.
            if (fn.FrameNode.IsListColumnNull() == false && fn.FrameNode.ListColumn != "")
            {
                //检查列表名是否在标题中存在
                string[] listColumns = fn.FrameNode.ListColumn.Split(";".ToCharArray());
                SortedList[] ss = null;
                //得到列表数据，如果不存在则创建
                object obj = this[fn.FrameNode.Name + "ListColumn"];
                // The value lists and the chosen filters are kept through the page indexer per
                // frame name. They are rebuilt only when no list is stored, and the filters are
                // then reset.
                string[] filter = null;
                filter = (string[])this[fn.FrameNode.Name + "ColFilterString"];
                if (obj != null)
                {
                    ss = (SortedList[])obj;
                }
                if (ss == null)
                {
                    ss = new SortedList[listColumns.Length];
                    // Builder column j maps back to data item j - TitleEmptyColCnt + FixColCount,
                    // the inverse of the mapping used when the columns were built.
                    for (int j = TitleEmptyColCnt - FixColCount; j < tb.Cols.Length; j++)
                    {
                        if (tb.Cols[j].Visible)
                        {
                            for (int k = 0; k < listColumns.Length; k++)
                            {
                                if ((string)t[1, j + 1] == listColumns[k])
                                {
                                    //在数据行里找
                                    DataRow[] rows = GetAllRows(fn.FrameNode.Name);
                                    // Values are collected from GetAllRows for the frame, not from
                                    // frows, so a list covers every row of the frame and not just
                                    // the rows passed in.
                                    SortedList s = new SortedList();
                                    for (int i = 0; i < rows.Length; i++)
                                    {
                                        //显示的值
                                        string cstr = "";
                                        //原始值
                                        string dstr = "";
                                        if (fn.FrameNode.Type == "扩展表")
                                        {
                                            GetExtDataTranslate(extTable.Fields, rows[i], j - TitleEmptyColCnt + FixColCount,
                                                context,
                                                out cstr, out dstr);
                                        }
                                        else
                                        {
                                            GetDataTranslate(MyField, rows[i], j - TitleEmptyColCnt + FixColCount, context,
                                                Match, out cstr, out dstr);
                                        }
                                        // Rows where both the display and the raw value are empty
                                        // are left out. An empty display with a raw value is
                                        // listed as "空白".
                                        if (cstr != "" || dstr != "")
                                        {
                                            if (cstr == "")
                                            {
                                                cstr = "空白";
                                            }
                                            if (dstr != "")
                                            {
                                                dstr = "(" + dstr + ")";
                                            }
                                            // The SortedList keys are display texts and the values
                                            // are parenthesised raw values. Several raw values
                                            // with the same text are joined: raw 1 and 2 both
                                            // shown as "A" give "(1) or (2)", and a value already
                                            // present is not added again.
                                            if (s.ContainsKey(cstr) == false)
                                            {
                                                s.Add(cstr, dstr);
                                            }
                                            else
                                            {
                                                //同一显示值对应多个原始值
                                                if ((s[cstr] as string).IndexOf(dstr) < 0)
                                                {
                                                    s[cstr] = s[cstr] as string + " or " + dstr;
                                                }
                                            }
                                        }
                                    }
                                    ss[k] = s;
                                }
                            }
                        }
                    }
                    // Every filter starts as "", which matches no list entry, so no option is
                    // preselected except the first.
                    this[fn.FrameNode.Name + "ListColumn"] = ss;
                    //初始化过滤条件
                    filter = new string[ss.Length];
                    for (int i = 0; i < ss.Length; i++)
                    {
                        filter[i] = "";
                    }
                    this[fn.FrameNode.Name + "ColFilterString"] = filter;
                }
                //显示列表和选择项
                int colcount = 0;
                // colcount numbers the visible columns from TitleEmptyColCnt - FixColCount. For
                // extended tables that is the first data column, so colcount is the title cell
                // index. For department and employee frames the count starts at the checkbox
                // column, so the data title cell is colcount - 1.
                for (int j = TitleEmptyColCnt - FixColCount; j < tb.Cols.Length; j++)
                {
                    if (tb.Cols[j].Visible)
                    {
                        for (int k = 0; k < listColumns.Length; k++)
                        {
                            if (tb.Cols[j].Visible && (string)t[1, j + 1] == listColumns[k])
                            {
                                HtmlSelect sel = new HtmlSelect();
                                //增加不过滤选项
                                ListItem li = new ListItem(listColumns[k], "NoFilter");
                                // The first option shows the column title with value "NoFilter".
                                // Each further option's value is its display text.
                                sel.Items.Add(li);
                                SortedList s = ss[k];
                                foreach (string keystr in s.Keys)
                                {
                                    li = new ListItem(keystr, keystr);
                                    sel.Items.Add(li);
                                    // An option is preselected when its stored raw-value string
                                    // equals the column's current filter.
                                    if ((string)s[keystr] == filter[k])
                                    {
                                        li.Selected = true;
                                    }
                                }
                                sel.Style["width"] = "100%";
                                if (fn.FrameNode.Type == "扩展表")
                                {
                                    //更改显示列的格式
                                    tb.TblDataTitle.Rows[0].Cells[colcount].Controls[0].Controls.Clear();
                                    tb.TblDataTitle.Rows[0].Cells[colcount].Controls[0].Controls.Add(sel);
                                }
                                else
                                {
                                    //更改显示列的格式
                                    tb.TblDataTitle.Rows[0].Cells[colcount - 1].Controls[0].Controls.Clear();
                                    tb.TblDataTitle.Rows[0].Cells[colcount - 1].Controls[0].Controls.Add(sel);
                                }
                                //绑定选择项
                                sel.Attributes["onchange"] = "Filter(" + k + ")";
                            }
                        }
                        colcount++;
                    }
                }
            }

            #endregion

            #region 输出表
            //表大小
            string str = "";
            // The client script receives the key width, title height and the last 0-based data row
            // and displayed column. Example: five fixed-table records give d1.RowCount 10 and
            // maxrow 9.
            str = @"CommonTableKeyWidth={0};CommonTableTitleHeight={1};maxrow={2};maxcol={3};";
            PutScript(string.Format(str, tb.KeyWidth, tb.TitleHeight, d1.RowCount - 1, tb.DataDispColCnt - 1));
            // The matrix sizes are also written out, so the script knows there is one title row
            // and how many data rows and columns d1 has.
            str = @"var TitleMatrixRowCount=" + t.RowCount + ";var MatrixColCount=" + d1.ColCount + ";var DataMatrixRowCount=" + d1.RowCount + ";";
            PutScript(str);
            #endregion
        }

        #endregion
    }
}
