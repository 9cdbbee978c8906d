/*
 * Lists records of an employee, department or section node that changed or appeared since the last
 * feedback. Build narrows the cloned runtime info by the node's Etype and Condition, projects the
 * item columns, then runs DataComparer with difference and new-row comparison switched on.
 * Differences are kept only when their bgn_date is today. They go into the result before all new
 * rows, and both are copied by the result table's column names. Null covers every empty outcome,
 * including object names outside the three.
 */
using System;
using System.Data;
using Salary;
using Salary.Query;
using Salary.DataAccess;
using Salary.Common.Context;
using Salary.Common;
using Salary.Common.Field;
using Salary.Common.Expression;
using Salary.Common.Etype;
using Salary.Common.Time;
using static Salary.Feedback.DataAccess.FeedbackFrame;
using Fetch.Common;
using DataTable = System.Data.DataTable;

namespace Salary.Feedback
{
    public class FeedbackNodeUpdateBuilder : FeedbackNodeBuilder
    {
        private FeedbackNodeRow framenode;
        private FeedbackItemRow[] frameitems;

        public FeedbackNodeUpdateBuilder()
        { }

        public void SetFrameNode(FeedbackNodeRow framenode)
        {
            this.framenode = framenode;
            // Must run before Build, which reads both fields without a null check.
            frameitems = framenode.GetFeedbackItemRows();
        }

        public System.Data.DataTable Build(Context context, Salary.DataAccess.RuntimeInfo _info,DateTime LastFeedbackTime)
        {
            string objectname = framenode.FeedbackObjectRow.ObjectName.ToLower();
            DataTable result = FeedbackData.BuildNullFeedbackInfo(framenode);
            RuntimeInfo info = _info.Clone();

            info.EC = info.EC.And(new EtypeSelection(framenode.Etype).AllEtypes);
            if (info.EC.Count == 0)
                return null;

            if (!framenode.IsConditionNull() && framenode.Condition != "" && framenode.Condition != null)
            {
                WhereBuilder wb = new WhereBuilder();
                if (info.AddtionalCondition != null)
                {
                    wb.AddAnd(info.AddtionalCondition.Exp);
                }
                wb.AddAnd(framenode.Condition);
                // The Condition is ANDed onto the clone's existing additional condition, so both
                // restrict the comparison.
                info.AddtionalCondition.Exp = wb.ToString();
            }

            if (objectname == "employee" || objectname == "department" || objectname == "section")
            {
                DataCompareDefine dcDefine = new DataCompareDefine();
                switch (objectname)
                {
                    case "employee":
                        dcDefine.comapreTarget = DataTableCategoryEnum.Employee;
                        break;
                    case "department":
                        dcDefine.comapreTarget = DataTableCategoryEnum.Department;
                        // Department and section rows do not belong to an employee, so the
                        // employee filter on the clone is cleared.
                        info.EmpID = 0;
                        info.EmpIDs = new int[0];
                        break;
                    case "section":
                        dcDefine.comapreTarget = DataTableCategoryEnum.Section;
                        info.EmpID = 0;
                        info.EmpIDs = new int[0];
                        break;
                }
                DateTime TimeBefore = LastFeedbackTime;
                foreach (FeedbackItemRow itemrow in frameitems)
                {
                    DataField df = new DataField(itemrow.Name, itemrow.Desc);
                    // Non-_id items and etype_id are projected once each; continue skips the
                    // employee check for a field just added.
                    if (!itemrow.Name.EndsWith("_id") || itemrow.Name == "etype_id")
                    {
                        if (dcDefine.Projects.IndexOf(df) < 0)
                        {
                            dcDefine.Projects.Add(df);
                            continue;
                        }
                    }
                    // Employee comparisons also project dept_id and sec_id, still without
                    // duplicates. Example: items emp_id, emp_name, dept_id and sec_id project
                    // emp_name, dept_id and sec_id, while emp_id is never projected.
                    if (dcDefine.comapreTarget == DataTableCategoryEnum.Employee)
                    {
                        if (itemrow.Name == "dept_id" || itemrow.Name=="sec_id")
                        {
                            if (dcDefine.Projects.IndexOf(df) < 0)
                            {
                                dcDefine.Projects.Add(df);
                            }
                        }
                    }
                }
                dcDefine.CompareDiff = true;
                dcDefine.CompareDel = false;
                dcDefine.CompareNew = true;

                DateTime TimeAfter = TimeController.CurrentDate(context).Date;
                DataComparer dc = new DataComparer(dcDefine, TimeAfter, TimeBefore, TimeController.CurrentDate(context).Date, info);

                if (objectname == "employee")
                {
                    // Only employee nodes pass etype_id to AddKey; department and section
                    // comparisons run without it.
                    dc.AddKey("etype_id");
                }
                dc.Compare(context);
                QueryResultCollection dcresult = dc.CompareResults;

                DataTable newtable = dcresult[(int)DataCompareWay.NewTable].DataMatrix;
                DataTable difftable = dcresult[(int)DataCompareWay.DiffEnd].DataMatrix;

                if (difftable.Rows.Count>0)
                {
                    // TimeAfter is formatted as yyyy-MM-dd and matched as a string literal in
                    // DataTable.Select, so only differences whose bgn_date is today are kept and
                    // earlier ones are dropped.
                    DataRow[] diffsrces = difftable.Select("bgn_date='" + Fetch.Common.DateFormat.Format(TimeAfter,"yyyy-MM-dd") + "'");
                    if (diffsrces.Length > 0)
                    {
                       foreach (DataRow row in diffsrces)
                        {
                            DataRow resultrow = result.NewRow();
                            // Copying walks the result's columns, not the item rows, so every
                            // column of the BuildNullFeedbackInfo table must exist in the DiffEnd
                            // rows.
                            for (int i = 0; i < result.Columns.Count; i++)
                            {
                                resultrow[result.Columns[i].ColumnName] = row[result.Columns[i].ColumnName];
                            }
                            result.Rows.Add(resultrow);
                        }
                    }
                }

                // New rows follow the today-dated differences in the result and are copied the
                // same way.
                if (newtable.Rows.Count > 0)
                {
                    foreach (DataRow row in newtable.Rows)
                    {
                        DataRow resultrow = result.NewRow();
                        for (int i = 0; i < result.Columns.Count; i++)
                        {
                            resultrow[result.Columns[i].ColumnName] = row[result.Columns[i].ColumnName];
                        }
                        result.Rows.Add(resultrow);
                    }
                }
            }

            // An empty result becomes null, including the table left untouched for other object
            // names.
            if (result == null || result.Rows.Count == 0)
                return null;

            return result;
        }
    }
}
