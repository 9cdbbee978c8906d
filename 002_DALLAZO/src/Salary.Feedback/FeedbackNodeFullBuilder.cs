/*
 * Reads the current values of a feedback node's item columns for every record matched by the
 * node's Etype and Condition. Build intersects the etypes and folds the node's Condition into the
 * additional condition. It then builds a select of the item names whose FROM list is a "{0}"
 * placeholder, filled only after TableClause has seen both the select and the where clause and
 * prefixed the fields. Relation, time and version clauses use a TimeScope built from the context
 * rather than info.Time. Null is returned when the etypes do not overlap or no row comes back.
 */
using System;
using System.Data;
using Salary;
using Salary.Query;
using Salary.DataAccess;
using Salary.Common.Context;
using Salary.Common;
using static Salary.Feedback.DataAccess.FeedbackFrame;
using Fetch.Common;
using Salary.Common.DataSqlHelper;
using Salary.Common.Field;
using Salary.Common.Expression;
using Salary.Common.Time;
using Salary.Common.Etype;
using DataTable = System.Data.DataTable;

namespace Salary.Feedback
{
    public class FeedbackNodeFullBuilder : FeedbackNodeBuilder
    {
        private FeedbackNodeRow framenode;
        private FeedbackItemRow[] frameitems;

        public FeedbackNodeFullBuilder()
        { }

        public void SetFrameNode(FeedbackNodeRow framenode)
        {
            this.framenode = framenode;
            frameitems = framenode.GetFeedbackItemRows();
        }

        public System.Data.DataTable Build(Context context, Salary.DataAccess.RuntimeInfo _info,DateTime LastFeedbackTime)
        {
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
                info.AddtionalCondition.Exp = wb.ToString();
            }

            // Example: items emp_name and dept_id give "select emp_name , dept_id from {0} ".
            string cols = "";

            foreach (FeedbackItemRow itemrow in frameitems)
            {
                if (cols.Length > 0) cols += " , ";
                cols += itemrow.Name;
            }

            TableClause tClause = new TableClause();

            cols = "select " + cols + " from {0} ";

            tClause.AddTable(cols);

            WhereBuilder wClause = new WhereBuilder();
            // Employee nodes use the default clause; other objects call Clause with false and
            // true.
            if (framenode.FeedbackObjectRow.ObjectName.ToLower() == "employee")
                wClause.AddAnd(info.Clause(context));
            else
                wClause.AddAnd(info.Clause(context,false,true));

            // The where text is registered with TableClause so the tables it names enter the FROM
            // list and the relation clause.
            tClause.AddTable(wClause.ToString());
            wClause.AddAnd(tClause.BuildRelationSql());
            TimeScope scope = new TimeScope(context);
            wClause.AddAnd(tClause.BuildTimeSql(scope,context));
            wClause.AddAnd(tClause.BuildVersionSql(scope,context));

            cols += wClause.EndString();

            cols = tClause.AttechFieldPrefix(cols);
            // The FROM list is substituted last, once the where clause is complete; any other
            // braces in the statement would make string.Format throw.
            cols = string.Format(cols, tClause.FromTableString(scope,context));

            DataSet ss = new DataSet();
            IDbCommand comm = context.GetCommand();
            comm.CommandText = cols;
            context.db.Fill(comm, ss);

            // The fetched table replaces the empty one from BuildNullFeedbackInfo, so its columns
            // come from the query, not from the node schema.
            result = ss.Tables[0];
            
            if (result.Rows.Count == 0)
                return null;

            result.TableName = framenode.Name;

            return result;
        }
    }
}
