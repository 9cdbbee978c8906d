/*
 * Collects rows of an extension table for a feedback node whose name matches an ext_name in
 * ExtProperty; the table is that name prefixed with "ext_". Build narrows the cloned runtime info
 * by the node's Etype and Condition. It joins the table to employeefix on emp_id under the
 * relation, time and version clauses and reads the rows ordered by employee and dates. Each row is
 * numbered per employee in sort_index. A row is kept when its validity window touches the period
 * since the last feedback, or when it is valid today for employees whose stat in EmpInfo is one of
 * the two listed values. EmpInfo must be set before Build.
 */
using System;
using System.Data;
using Salary.DataAccess;
using static Salary.Feedback.DataAccess.FeedbackFrame;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.DataSqlHelper;
using Fetch.Common;
using Salary.Common.Time;
using Salary.Query;
using Salary.Common;

namespace Salary.Feedback
{
    public class FeedbackNodeExtBuilder : FeedbackNodeBuilder
    {
        private FeedbackNodeRow framenode;
        /// <summary>
        /// Must hold emp_id and stat columns; Build selects from it once per new employee id, so it
        /// throws if left unset.
        /// </summary>
        internal DataTable EmpInfo;

        public FeedbackNodeExtBuilder()
        { }

        public void SetFrameNode(FeedbackNodeRow framenode)
        {
            this.framenode = framenode;
        }

        public DataTable Build(Context context, RuntimeInfo _info, DateTime LastFeedbackTime)
        {
            RuntimeInfo info = _info.Clone();
            info.EC = info.EC.And(new EtypeSelection(framenode.Etype).AllEtypes);
            // An empty intersection means the node's etypes share none with the caller's, so there
            // is nothing to report.
            if (info.EC.Count == 0)
                return null;

            string tabName = "ext_" + context.ExecuteScalar("select ext_name from ExtProperty where ext_name=" + context.db.DBString(framenode.Name));
            // A missing ExtProperty row gives a null scalar, which concatenates as an empty string
            // and leaves just "ext_".
            if (tabName == "ext_")
                return null;

            DataSet SS = new DataSet();
            IDbCommand querycomm = context.GetCommand();
            querycomm.CommandText = "select * from " + tabName;
            // Only the schema is loaded here; the reader loop below fills rows into these columns
            // plus the extra sort_index.
            DataTable dt2 = context.db.FillSchema(querycomm, SchemaType.Source, SS, tabName);
            dt2.Columns.Add("sort_index", typeof(int));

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

            DateTime Today = TimeController.CurrentDate(context);
            TableClause tClause = new TableClause();
            tClause.AddTable("employeefix.emp_id");
            tClause.AddTable(info.Clause(context));
            WhereBuilder wClause = new WhereBuilder();
            wClause.AddAnd(tClause.BuildRelationSql());
            wClause.AddAnd(info.Clause(context));
            wClause.AddAnd(tClause.BuildTimeSql(info.Time,context));
            wClause.AddAnd(tClause.BuildVersionSql(info.Time,context));
            wClause.AddAnd("employeefix.emp_id = " + tabName + ".emp_id");
            // Rows that ended before the day after the last feedback cannot meet either keep rule
            // below, so they are filtered out in SQL.
            wClause.AddAnd(tabName + ".disable_date >= " + context.db.DBString(LastFeedbackTime.AddDays(1)));

            string sqlstr = "select " + tabName + ".* From " + tClause.FromTableString(info.Time,context) + "," + tabName
                + wClause.EndString() + "order by " + tabName + ".emp_id," + tabName + ".implement_date," + tabName + ".disable_date";
            sqlstr = tClause.AttechFieldPrefix(sqlstr);
            // Any $WorkingDate placeholder left in the generated clauses becomes today's date as a
            // database literal.
            sqlstr = sqlstr.Replace("$WorkingDate", context.db.DBString(TimeController.CurrentDate(context)));
            context.ExecuteReader(sqlstr);

            int lastempid = 0;
            bool AddAll = false;
            int sortIndex = 0;

            while (context.Reader.Read())
            {
                DataRow drow = dt2.NewRow();
                object[] value = new object[drow.ItemArray.Length];
                // The value array has one slot more than the reader's columns, so sort_index stays
                // null until it is set below.
                context.Reader.GetValues(value);
                drow.ItemArray = value;

                int empid = (int)drow["emp_id"];
                DateTime bgndate = (DateTime)drow["implement_date"];
                DateTime enddate = (DateTime)drow["disable_date"];

                // Rows arrive ordered by emp_id, so a change of id starts a new employee: the
                // counter and AddAll reset, and EmpInfo decides AddAll once per employee.
                if (lastempid == 0 || lastempid != empid)
                {
                    lastempid = empid;
                    sortIndex = 0;
                    AddAll = false;
                    DataRow[] empinforows = EmpInfo.Select("emp_id=" + empid);
                    if (empinforows.Length > 0)
                    {
                        string stat = (string)empinforows[0]["stat"];
                        if (stat == "增加" || stat == "全信息")
                        {
                            AddAll = true;
                        }
                    }
                }

                // The counter advances for every row read, including rows dropped below, so kept
                // rows may show gaps in sort_index.
                drow["sort_index"] = ++sortIndex;
                bool CholeRow = false;

                if (AddAll)
                {
                    CholeRow = bgndate <= Today && enddate >= Today;
                }
                else
                {
                    // Example: the last feedback ran on day 10 and today is day 20. A row starting
                    // on day 15 is kept, and so is one ending on day 11. A row spanning day 5 to
                    // day 30 is not kept.
                    CholeRow = (bgndate > LastFeedbackTime.AddDays(1) && bgndate <= Today) || (enddate >= LastFeedbackTime.AddDays(1) && enddate < Today);
                }            

                if (CholeRow)
                    dt2.Rows.Add(drow);
            }
            // Marks the added rows unchanged so the returned table carries no pending insert
            // state.
            dt2.AcceptChanges();

            dt2.TableName = framenode.Name; 
            return dt2;
        }


    }
}
