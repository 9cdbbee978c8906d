/*
 * Lists the deleted records of an employee, department or section feedback node. SetFrameNode
 * stores the node and its item rows. Build then asks DataComparer for deletions only, given the
 * last feedback time and today's date. It copies each deleted row's item columns, in item order,
 * into the empty table shaped by FeedbackData.BuildNullFeedbackInfo. For any other object name the
 * empty table is returned, and when the comparison finds no deletions, null is.
 */
using System;
using System.Data;
using Salary;
using Salary.Query;
using Salary.DataAccess;
using Salary.Common.Context;
using Salary.Common;
using Fetch.Common;
using Salary.Common.DataSqlHelper;
using Salary.Common.Field;
using Salary.Common.Expression;
using Salary.Common.Etype;
using Salary.Common.Time;
using DataTable = System.Data.DataTable;
using static Salary.Feedback.DataAccess.FeedbackFrame;

namespace Salary.Feedback
{
    public class FeedbackNodeDeleteBuilder : FeedbackNodeBuilder
    {
        private FeedbackNodeRow framenode;
        private FeedbackItemRow[] frameitems;

        public FeedbackNodeDeleteBuilder()
        { }

        /// <summary>
        /// Must run before Build, which reads both fields with no null check; the item rows fix the
        /// order of the copied columns.
        /// </summary>
        public void SetFrameNode(FeedbackNodeRow framenode)
        {
            this.framenode = framenode;
            frameitems = framenode.GetFeedbackItemRows();
        }

        public System.Data.DataTable Build(Context context, Salary.DataAccess.RuntimeInfo _info,DateTime LastFeedbackTime)
        {
            string objectname = framenode.FeedbackObjectRow.ObjectName.ToLower();
            DataTable result = FeedbackData.BuildNullFeedbackInfo(framenode);
            RuntimeInfo info = _info.Clone();
            // Neither the node's own Etype nor the caller's etype selection is applied here: EC is
            // replaced with the AllEtypes of a fresh selection.
            info.EC = new EtypeSelection("*0").AllEtypes;
            if (objectname == "employee" || objectname == "department" || objectname == "section")
            {
                DataCompareDefine dcDefine = new DataCompareDefine();
                switch (objectname)
                {
                    case "employee":
                        dcDefine.comapreTarget = DataTableCategoryEnum.Employee;
                        // Only the name column is projected for the comparison, but every item
                        // column is read by name from the DelNew table below, so each must exist
                        // there or the row indexer throws.
                        dcDefine.Projects.Add(new DataField("emp_name", "emp_name"));
                        break;
                    case "department":
                        dcDefine.comapreTarget = DataTableCategoryEnum.Department;
                        dcDefine.Projects.Add(new DataField("dept_name", "dept_name"));
                        // Department and section rows are not tied to an employee, so the employee
                        // filter on the cloned info is cleared.
                        info.EmpID = 0;
                        info.EmpIDs = new int[0];
                        break;
                    case "section":
                        dcDefine.comapreTarget = DataTableCategoryEnum.Section;
                        dcDefine.Projects.Add(new DataField("sec_name", "sec_name"));
                        info.EmpID = 0;
                        info.EmpIDs = new int[0];
                        break;
                }
                DateTime TimeBefore = LastFeedbackTime;
                dcDefine.CompareDiff = false;
                dcDefine.CompareDel = true;
                dcDefine.CompareNew = false;

                DateTime TimeAfter = TimeController.CurrentDate(context).Date;
                DataComparer dc = new DataComparer(dcDefine, TimeAfter, TimeBefore, TimeController.CurrentDate(context).Date, info);
                dc.Compare(context);
                QueryResultCollection dcresult = dc.CompareResults;

                DataTable diffTable = dcresult[(int)DataCompareWay.DelNew].DataMatrix;

                // No deletions yields null, while an object name outside the three yields the
                // empty table instead.
                if (diffTable.Rows.Count == 0)
                    return null;

                // One buffer serves every row: Rows.Add(object[]) copies the values into a new
                // row, so overwriting them on the next pass leaves earlier rows intact.
                object[] values = new object[frameitems.Length];

                foreach (DataRow row in diffTable.Rows)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = row[frameitems[i].Name];
                    }
                    result.Rows.Add(values);
                }
            }

            return result;
        }
    }
}
