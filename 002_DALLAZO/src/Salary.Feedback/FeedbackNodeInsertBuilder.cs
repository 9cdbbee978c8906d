/*
 * Lists records of an employee, department or section node that are new since the last feedback.
 * After narrowing the cloned runtime info by the node's Etype and Condition, Build asks
 * DataComparer for new rows only. The comparison projects the node's item columns, leaving out
 * names ending in _id other than etype_id. Build then copies each new row's item values into the
 * table from FeedbackData.BuildNullFeedbackInfo. Null stands for every empty outcome: no etype
 * overlap, no new rows, or an object name outside the three.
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
    public class FeedbackNodeInsertBuilder : FeedbackNodeBuilder
    {
        private FeedbackNodeRow framenode;
        private FeedbackItemRow[] frameitems;

        public FeedbackNodeInsertBuilder()
        { }

        public void SetFrameNode(FeedbackNodeRow framenode)
        {
            // Must run before Build, which reads both fields without a null check.
            this.framenode = framenode;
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

            // The node's Condition is ANDed onto any existing additional condition on the clone,
            // so both restrict the comparison.
            if (!framenode.IsConditionNull() && framenode.Condition != "" && framenode.Condition!=null)
            {
                WhereBuilder wb = new WhereBuilder();
                if (info.AddtionalCondition != null)
                {
                    wb.AddAnd(info.AddtionalCondition.Exp);
                }
                wb.AddAnd(framenode.Condition);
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
                        // Department and section nodes drop the employee filter on the clone.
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
                    // Items whose names end in _id stay out of the projection, except etype_id,
                    // and IndexOf skips duplicates. Example: items emp_id, emp_name, etype_id and
                    // dept_id project only emp_name and etype_id.
                    if (!itemrow.Name.EndsWith("_id") || itemrow.Name == "etype_id")
                    {
                        if (dcDefine.Projects.IndexOf(df) < 0)
                        {
                            dcDefine.Projects.Add(df);
                        }
                    }
                }
                dcDefine.CompareDiff = false;
                dcDefine.CompareDel = false;
                dcDefine.CompareNew = true;

                DateTime TimeAfter = TimeController.CurrentDate(context).Date;
                DataComparer dc = new DataComparer(dcDefine, TimeAfter, TimeBefore, TimeController.CurrentDate(context).Date, info);
                dc.Compare(context);
                QueryResultCollection dcresult = dc.CompareResults;

                // Only the NewTable result is read, matching CompareNew being the only comparison
                // switched on.
                DataTable newtable = dcresult[(int)DataCompareWay.NewTable].DataMatrix;

                if (newtable.Rows.Count == 0)
                    return null;

                foreach (DataRow row in newtable.Rows)
                {
                     DataRow resultrow =result.NewRow();

                     for (int i = 0; i < frameitems.Length; i++)
                     {
                         // Every item is read by name from the NewTable rows, _id columns
                         // included, so each must be present there or the indexer throws.
                         resultrow[frameitems[i].Name] = row[frameitems[i].Name];
                     }
                    result.Rows.Add(resultrow);
                }
            }

            // The row count check also turns the untouched empty table of other object names into
            // null.
            if (result == null || result.Rows.Count == 0)
                return null;

            return result;
        }
    }
}
