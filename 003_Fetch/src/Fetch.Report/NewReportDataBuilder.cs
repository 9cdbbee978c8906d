/*
 * Turns report binding expressions into finished DataTables. Build first adds a one-row
 * system-information table to Data. For each binding row, AnalyseExpression breaks the expression
 * into steps, innermost call first, and replaces each call with the placeholder name TargetName$n.
 * BuildOne runs the steps in that order, storing each intermediate result in OutData under its
 * placeholder so the next step can read it, and adding the last result to Data under the target
 * name. The private operations copy, transpose, filter, sort, group, merge by key, join strings
 * and pair rows, and all take their input tables from OutData.
 */
using System;
using System.Data;
using System.Collections;
using Salary.Common;
using Salary.DataAccess;
using Salary.Common.Context;
using Fetch.Common;
using Fetch.DatabaseAccess;


/*
 * Normal Datas复制
 * RowUnion Datas全部行
 * ColUnion Keys Datas全部列按主键（仅用于两表主键相同
 * Group Keys Exps Datas分组
 * Order Keys Datas排序
 * StringJoin
 * 
 *  tablenames
 * */
namespace Fetch.Report
{
    public class NewReportDataBuilder
    {
        /// <summary>
        /// These four are never assigned in this class, so they keep the language defaults: null,
        /// 0, 0 and DateTime.MinValue. defaultvalue hands them out as filler for unmatched or reset
        /// cells, and StringJoin formats null_date for a missing date key.
        /// </summary>
        private static string null_str;
        private static int null_int;
        private static decimal null_dec;
        private static DateTime null_date;


        /// <summary>
        /// Receives the finished tables: the system-information table and each binding's final
        /// result, named after its target.
        /// </summary>
        private DataSet Data;
        /// <summary>
        /// Holds the source tables every operation reads. It also collects intermediate results
        /// named TargetName$n, so later steps of the same expression can find them.
        /// </summary>
        private DataSet OutData;
        /// <summary>
        /// May be null; BuildSysData then fills the time, user and site entries with empty text or
        /// the fallback site name.
        /// </summary>
        private Context Context;

        public string Expression
        {
            get { return expression; }
        }

        private string expression = "";
        /// <summary>
        /// The operation names KeywordLocation searches for, each followed by an opening
        /// parenthesis; every entry has a matching case in BuildOne's switch.
        /// </summary>
        string[] keywords = new string[] { "Normal", "Order", "ColUnion", "RowUnion", "Group", "RowFilte", "StringJoin", "T", "CompareDiff", "ColJoin", "NewGP","RowCondition","MasterColAdd"};

        /// <summary>
        /// Only stores the three references; nothing is read until Build is called. The source set
        /// comes first and the destination set second.
        /// </summary>
        public NewReportDataBuilder(DataSet OutData, DataSet Data, Context Context)
        {
            this.Data = Data;
            this.OutData = OutData;
            this.Context = Context;
        }

        /// <summary>
        /// 加入系统信息参照表
        /// </summary>
        private void BuildSysData(DataSet TargetData)
        {


            // Adds the table under a fixed name with six string columns and exactly one row.
            // Adding a second table of the same name to one DataSet throws DuplicateNameException,
            // so each Build call needs its own Data set.
            DataTable table = TargetData.Tables.Add("系统信息");
            table.Columns.Add("系统时间", Type.GetType("System.String"));
            table.Columns.Add("机器时间", Type.GetType("System.String"));
            table.Columns.Add("系统版本", Type.GetType("System.String"));
            table.Columns.Add("登录用户", Type.GetType("System.String"));
            table.Columns.Add("登录用户所在组", Type.GetType("System.String"));
            table.Columns.Add("站点名称", Type.GetType("System.String"));


            // Slots follow the column order above; slots 2 and 4 are always left as empty text.
            object[] o = new object[6];

            if (null != Context)
            {
                // Takes the context's runtime view-point date rather than this machine's clock,
                // formatted with the same year-month-day pattern as slot 1.
                o[0] = new RuntimeInfo(Context).Time.ViewPoint.ToString("yyyy年M月d日");
            }
            else
            {
                o[0] = "";
            }

            o[1] = System.DateTime.Now.ToString("yyyy年M月d日");
            o[2] = "";

            if (null != Context)
            {
                o[3] = Context.Logon.RealName;
            }
            else
            {
                o[3] = "";
            }

            o[4] = "";

            object o3 = null;
            if (null != Context)
            {
                // Reads the site name from the application parameter table through the context.
                // Only a null result is replaced by the fallback below, so any other value, such
                // as DBNull, goes into the row as returned.
                o3 = Context.ExecuteScalar("select parameter_value from applicationparameter where parameter_name='站点名称'");
            }

            if (o3 == null)
                o3 = "示例单位";

            o[5] = o3;

            table.Rows.Add(o);

        }

        /// <summary>
        /// Entry point for one report frame's bindings: InsideData names the target table and
        /// BindingMode holds the expression. Bindings run in array order, so a later binding can
        /// read an earlier binding's intermediate TargetName$n tables in OutData, but not its final
        /// table, which goes to Data.
        /// </summary>
        public void Build(NewReportFrame.DataBindingRow[] datas)
        {

            BuildSysData(Data);

            foreach (NewReportFrame.DataBindingRow dbr in datas)
            {
                BuildOne(dbr.InsideData, dbr.BindingMode);
            }
        }

        /// <summary>
        /// Same sequence as the other overload, for the text report frame's binding rows.
        /// </summary>
        public void Build(NewTxtReportFrame.DataBindingRow[] datas)
        {

            BuildSysData(Data);

            foreach (NewTxtReportFrame.DataBindingRow dbr in datas)
            {
                BuildOne(dbr.InsideData, dbr.BindingMode);
            }
        }

        /// <summary>
        /// Runs one binding. Example: target R with Group(K,Sum,Normal(T1)) is parsed into Normal
        /// on T1, then Group on K,Sum,R$1. Normal's copy of T1 is stored in OutData as R$1, and the
        /// grouped table is added to Data as R. If the expression contains no keyword, the step
        /// list is empty and nothing is added.
        /// </summary>
        private void BuildOne(string TargetName, string BindingExpression)
        {
            ArrayList expressions = this.AnalyseExpression(TargetName, BindingExpression);

            DataTable[] tables = new DataTable[expressions.Count];
            for (int i = 0; i < expressions.Count; i++)
            {
                DataTable myResultDataTable = tables[i];

                string[] Expression = (string[])expressions[i];

                // Holds the step's argument text, which is split on commas below, so no argument
                // can itself contain a comma; pipe characters separate items inside one argument.
                string SrcTableName = Expression[1];

                string[] SrcTableNames = SrcTableName.Split(',');

                // RowUnion, ColUnion and ColJoin take a pipe-separated table list as their last
                // argument and handle absent tables themselves. Every other step is skipped, with
                // no table stored under its placeholder, when the table named by its last argument
                // is not in OutData.
                if (Expression[0] != "RowUnion" && Expression[0] != "ColUnion" && Expression[0] != "ColJoin")
                {
                    if (!OutData.Tables.Contains(SrcTableNames[SrcTableNames.Length - 1]))
                    {
                        continue;
                    }
                }
                // Argument order by keyword: Normal(table), RowUnion(tables),
                // ColUnion(keys,tables), Group and NewGP(keys,aggregates,table),
                // Order(keys,table), StringJoin(keys,fields,target column,separator,table),
                // RowFilte(filter,table), T(key column,table), CompareDiff(mode,table),
                // ColJoin(keys,tables), RowCondition(keys,values,tables),
                // MasterColAdd(keys,master,detail).
                switch (Expression[0])
                {
                    case "Normal":
                        myResultDataTable = Normal(SrcTableNames[0]);
                        break;
                    case "RowUnion":
                        myResultDataTable = RowUnion(SrcTableNames[0]);
                        break;
                    case "ColUnion":
                        myResultDataTable = ColUnion(SrcTableNames[0], SrcTableNames[1]);
                        break;
                    case "Group":
                        myResultDataTable = Group(SrcTableNames[0], SrcTableNames[1], SrcTableNames[2]);
                        break;
                    case "Order":
                        myResultDataTable = Order(SrcTableNames[0], SrcTableNames[1]);
                        break;
                    case "StringJoin":
                        myResultDataTable = StringJoin(SrcTableNames[0], SrcTableNames[1], SrcTableNames[2], SrcTableNames[3], SrcTableNames[4]);
                        break;
                    case "RowFilte":
                        myResultDataTable = RowFilte(SrcTableNames[0], SrcTableNames[1]);
                        break;
                    case "T":
                        myResultDataTable = T(SrcTableNames[0], SrcTableNames[1]);
                        break;
                    case "CompareDiff":
                        myResultDataTable = CompareDiff(SrcTableNames[0], SrcTableNames[1]);
                        break;
                    case "ColJoin":
                        myResultDataTable = ColJoin(SrcTableNames[0], SrcTableNames[1]);
                        break;
                    case "NewGP":
                        myResultDataTable = NewGroupNoCount(SrcTableNames[0], SrcTableNames[1], SrcTableNames[2]);
                        break;
                    case "RowCondition":
                        myResultDataTable = RowCondition(SrcTableNames[0], SrcTableNames[1], SrcTableNames[2]);
                        break;
                    case "MasterColAdd":
                        myResultDataTable = MasterColAdd(SrcTableNames[0], SrcTableNames[1], SrcTableNames[2]);
                        break;
                }
                // A null result ends the whole binding: later steps are not run and no table named
                // after the target is produced.
                if (null == myResultDataTable) return;

                // Intermediate names use i + 1 so they equal the TargetName$n placeholders that
                // AnalyseExpression wrote into later steps; that is how the next step finds this
                // table in OutData.
                if (i != expressions.Count - 1)
                {
                    myResultDataTable.TableName = TargetName + "$" + (i + 1);
                    OutData.Tables.Add(myResultDataTable);
                }
                else
                {
                    myResultDataTable.TableName = TargetName;
                    Data.Tables.Add(myResultDataTable);
                }
            }
        }

        /// <summary>
        /// 普通导出
        /// </summary>
        /// <param name="outdata">导出数据集</param>
        /// <returns></returns>
        private DataTable Normal(string outdata)
        {
            // Copy takes the schema and the rows, so later changes to the result leave the source
            // table untouched.
            DataTable NormalTable = new DataTable();
            NormalTable = OutData.Tables[outdata].Copy();
            return NormalTable;
        }

        /// <summary>
        /// 表格转置
        /// </summary>
        /// <param name="key">转化字段</param>
        /// <param name="outdata">导出数据集</param>
        /// <returns></returns>
        private DataTable T(string key, string outdata)
        {
            // Each source row becomes a column named by its key value, and each non-key column
            // becomes a row. Example: columns Name, Jan, Feb with rows (A,1,2) and (B,3,4) and key
            // Name give columns A and B with rows (1,3) and (2,4). The names Jan and Feb are not
            // kept, so the rows follow the source column order.
            DataTable myDataTable = OutData.Tables[outdata];
            DataTable mynewDataTable = new DataTable();

            //根据key生成目标datatable的columns
            for (int i = 0; i < myDataTable.Rows.Count; i++)
            {
                DataRow myrow = myDataTable.Rows[i];
                // Two rows with the same key text make Add throw DuplicateNameException, so key
                // values must be distinct.
                mynewDataTable.Columns.Add(myrow[key].ToString(), Type.GetType("System.Object"));
            }

            //逐行写入目标datatable的stream
            for (int i = 0; i < myDataTable.Columns.Count; i++)
            {
                if (myDataTable.Columns[i].ColumnName != key)
                {
                    // One slot per source row, so each value lands in the column created for that
                    // row.
                    object[] myArray = new object[myDataTable.Rows.Count];
                    for (int j = 0; j < myDataTable.Rows.Count; j++)
                    {
                        myArray[j] = myDataTable.Rows[j][i];
                    }
                    mynewDataTable.Rows.Add(myArray);
                }
            }

            return mynewDataTable;
        }

        /// <summary>
        /// 表格行合并
        /// </summary>
        /// <param name="outdatas">导出数据集</param>
        /// <returns></returns>
        private DataTable RowUnion(string outdatas)
        {
            // Stays null until a listed table exists; if none of them exist, the null result stops
            // BuildOne.
            DataTable myResultTable = null;

            string[] tables = this.GetObjects(outdatas);

            foreach (string table in tables)
            {
                if (OutData.Tables.Contains(table))
                {
                    DataTable CurTable = OutData.Tables[table];
                    if (null == myResultTable)
                    {
                        // The first existing table supplies the schema, including any primary key
                        // Clone carries over. Later tables must therefore line up column by
                        // column, and rows that repeat a key make Add throw.
                        myResultTable = CurTable.Clone();
                    }

                    foreach (DataRow row in CurTable.Rows)
                    {
                        // Rows are added by position from ItemArray, not by column name.
                        object[] newRow = row.ItemArray;
                        myResultTable.Rows.Add(newRow);
                    }
                }
            }

            return myResultTable;
        }

        /// <summary>
        /// Keeps the rows of the listed tables whose key columns, compared as text, equal the given
        /// values position by position. Keys and values are pipe lists matched by index: keys
        /// Dept|Type with values 01|A keep only rows where Dept prints as 01 and Type as A. As in
        /// RowUnion, the first existing table gives the schema and rows are added by position.
        /// </summary>
        private DataTable RowCondition(string keys,string Expressions,string Expressiontable)
        {
            DataTable myResultTable = null;
            string[] tables = this.GetObjects(Expressiontable);
            string[] keyss = this.GetObjects(keys);
            string[] Expressionss = this.GetObjects(Expressions);

            foreach (string table in tables)
            {
                if (OutData.Tables.Contains(table))
                {
                    DataTable CurTable = OutData.Tables[table];
                    if (null == myResultTable)
                    {
                        myResultTable = CurTable.Clone();
                    }

					foreach (DataRow row in CurTable.Rows)
                    {
                        bool qualify = true;
                        object[] newRow = row.ItemArray;

                        for (int i = 0; i < keyss.Length; i++)
                        {
                            string key = keyss[i];
                            string expression = Expressionss[i];
                            int index = CurTable.Columns.IndexOf(key);


                            // Values are compared through ToString, so a DBNull cell matches an
                            // empty value and numbers must be written the way ToString prints
                            // them; the first mismatch rejects the row.
                            if ( row.ItemArray[index].ToString() != expression)
                            {
								qualify = false;
								break;
							}
                        }

                        if (qualify)
                        {
                            myResultTable.Rows.Add(newRow);
                        }
                    }
                }
            }

            return myResultTable;
        }
        //表格列合并
        //相同列只保留一列
        private DataTable ColUnion(string keys, string outdatas)
        {
            // Merges the listed tables side by side on the key columns, starting from a copy of
            // the first table. Returns null, which ends the binding, when that first table is not
            // in OutData.
            DataTable myResultTable = new DataSet().Tables.Add();

            string[] tables = GetObjects(outdatas);
            string[] Keys = this.GetObjects(keys);

            int keycount = Keys.Length;
            int datacount = tables.Length;

            if (tables.Length > 0)
            {
                if (!OutData.Tables.Contains(tables[0])) return null;
                myResultTable = OutData.Tables[tables[0]].Copy();
            }

            DataColumn[] keyColumns = new DataColumn[keycount];

            for (int ii = 0; ii < keycount; ii++)
            {
                keyColumns[ii] = myResultTable.Columns[Keys[ii]];
            }
            // Setting the primary key needs unique, non-null key values in the first table,
            // otherwise it throws; the key is what lets Rows.Find look rows up below.
            myResultTable.PrimaryKey = keyColumns;
            // Reused for every lookup; holds one value per key column, in the order of the keys
            // argument.
            object[] checkkeys = new object[keycount];

            for (int k = 1; k < datacount; k++)
            {
                // COL
                // 合并第k个窗口
                if (!OutData.Tables.Contains(tables[k])) continue;
                // Tables after the first that are not in OutData are skipped by the check above.
                DataTable CurDataTable = OutData.Tables[tables[k]];

                //加新字段结构信息
                int newColCount;
                // new加入的字段信息
                int oldColCount = CurDataTable.Columns.Count;
                int newColindex = 0;
                // Maps the n-th appended column to its ordinal in the current table; its size
                // assumes every key column appears in the current table.
                int[] newindex = new int[oldColCount - keycount];

                for (int j = 0; j < CurDataTable.Columns.Count; j++)
                {
                    bool eq = false;
                    DataColumn curcol = CurDataTable.Columns[j];
                    for (int i = 0; i < keycount; i++)
                    {
                        if (curcol.ColumnName == Keys[i])
                        {
                            eq = true;
                            break;
                        }
                    }
                    if (!eq)
                    {
                        // Non-key columns are appended after all existing columns and keep their
                        // type; a name already present in the result makes Add throw
                        // DuplicateNameException.
                        myResultTable.Columns.Add(curcol.ColumnName, curcol.DataType);
                        newindex[newColindex] = j;
                        newColindex++;
                    }
                }
                //表格最新的col总数

                newColCount = myResultTable.Columns.Count;

                foreach (DataRow row in CurDataTable.Rows)
                {
                    for (int i = 0; i < keycount; i++)
                    {
                        checkkeys[i] = row[Keys[i]];
                    }

                    //根据经典主键查找表格
                    DataRow myResultRow = myResultTable.Rows.Find(checkkeys);

                    // Rows of this table with no matching key become new rows. Their key values
                    // are written into the leading positions, so the key columns are expected to
                    // be the first columns of the first table.
                    if (null == myResultRow)
                    {
                        object[] ColUnionRow = new object[newColCount];

                        for (int i = 0; i < keycount; i++)
                        {
                            ColUnionRow[i] = row[Keys[i]];
                        }

                        for (int i = keycount; i <= newColCount - oldColCount; i++)
                        {

                            ColUnionRow[i] = this.defaultvalue(myResultTable.Columns[i].DataType);
                        }

                        for (int i = keycount + newColCount - oldColCount; i < newColCount; i++)
                        {
                            ColUnionRow[i] = row[newindex[i - keycount - newColCount + oldColCount]];
                        }

                        myResultTable.Rows.Add(ColUnionRow);
                    }
                    else
                    {

                        // For a matching row, newColCount - oldColCount + keycount equals the
                        // column count before this table's columns were appended, so the n-th
                        // non-key value lands in the n-th new column. Example: a result of 4
                        // columns and a current table of 3 columns with 1 key give 6 columns, and
                        // positions 4 and 5 are written.
                        for (int i = 0; i < oldColCount - keycount; i++)
                        {

                            myResultRow[newColCount - oldColCount + keycount + i] = row[newindex[i]];
                        }
                    }
                }
            }
            return myResultTable;
        }
        /// <summary>
        /// Left-joins a detail table onto a copy of the master table by key. Every master row is
        /// kept, the detail's non-key columns are appended, and each master row takes its values
        /// from the first detail row whose key values print the same. Master rows with no match get
        /// defaultvalue in each new column, and detail rows with no master row are dropped. Returns
        /// null when the master is absent; BuildOne has already skipped the step when the detail is
        /// absent.
        /// </summary>
        private DataTable MasterColAdd(string keys, string Masterdt,string Subdt)
        {
            DataTable myResultTable = new DataSet().Tables.Add();

            string[] Keys = this.GetObjects(keys);

            int keycount = Keys.Length;

            if (!OutData.Tables.Contains(Masterdt)) return null;
            myResultTable = OutData.Tables[Masterdt].Copy();

            DataColumn[] keyColumns = new DataColumn[keycount];

            for (int ii = 0; ii < keycount; ii++)
            {
                keyColumns[ii] = myResultTable.Columns[Keys[ii]];
            }
            object[] checkkeys = new object[keycount];

            {
                // The detail table; its non-key columns are appended the same way ColUnion appends
                // them.
                DataTable CurDataTable = OutData.Tables[Subdt];

                //加新字段结构信息
                int newColCount;
                // new加入的字段信息
                int oldColCount = CurDataTable.Columns.Count;
                int newColindex = 0;
                int[] newindex = new int[oldColCount - keycount];

                for (int j = 0; j < CurDataTable.Columns.Count; j++)
                {
                    bool eq = false;
                    DataColumn curcol = CurDataTable.Columns[j];
                    for (int i = 0; i < keycount; i++)
                    {
                        if (curcol.ColumnName == Keys[i])
                        {
                            eq = true;
                            break;
                        }
                    }
                    if (!eq)
                    {
                        myResultTable.Columns.Add(curcol.ColumnName, curcol.DataType);
                        newindex[newColindex] = j;
                        newColindex++;
                    }
                }
                //表格最新的col总数
                newColCount = myResultTable.Columns.Count;

                // Rows of the copied master are updated in place, so the row count and order stay
                // those of the master.
                foreach (DataRow row in myResultTable.Rows)
                {
                    for (int i = 0; i < keycount; i++)
                    {
                        checkkeys[i] = row[Keys[i]];
                    }

                    // The scan below is linear per master row, so the cost grows with master rows
                    // times detail rows. The first matching detail row wins, and an empty detail
                    // table leaves every row unmatched.
                    bool finded = false;
                    DataRow myResultRow = null;
                    //根据经典主键查找表格
                    foreach (DataRow curdatarow in CurDataTable.Rows)
                    {
                        finded = true;
                        for (int i = 0; i < keycount; i++)
                        {
                            // Keys are compared through ToString, so an int 5 matches a string 5
                            // and DBNull matches an empty string.
                            if (checkkeys[i].ToString() != curdatarow[Keys[i]].ToString())
                            {
                                finded = false;
                                break;
                            }
                        }
                        if (finded)
                        {
                            myResultRow = curdatarow;
                            break;
                        }
                    }

                    if (!finded)
                    {
                        for (int i = 0; i < oldColCount - keycount; i++)
                        {

                            // The start index is the column count before the detail's columns were
                            // added, as in ColUnion; the filler's type comes from the detail
                            // column.
                            row[newColCount - oldColCount + keycount + i] = this.defaultvalue(CurDataTable.Columns[newindex[i]].DataType);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < oldColCount - keycount; i++)
                        {

                            row[newColCount - oldColCount + keycount + i] = myResultRow[newindex[i]];
                        }
                    }
                }
            }
            return myResultTable;
        }

        /// <summary>
        /// 全部行表格列合并
        /// 相同列保留两列
        /// 未发现相应行，不值
        /// </summary>
        /// <param name="keys">主键组，键值之间用"|"分割</param>
        /// <param name="outdatas">被合并表格名，表格名之间用"|"分割</param>
        /// <returns></returns>
        private DataTable ColJoin(string keys, string outdatas)
        {
            // Works like MasterColAdd repeated over a list. The first table is copied and keeps
            // all its rows; each later table in turn appends its non-key columns, filled from its
            // first row whose keys match as text, or with defaultvalue. Rows of later tables with
            // no match are not added. Returns null when the first table is absent.
            DataTable myResultTable = new DataSet().Tables.Add();

            string[] tables = GetObjects(outdatas);
            string[] Keys = this.GetObjects(keys);

            int keycount = Keys.Length;
            int datacount = tables.Length;

            if (tables.Length > 0)
            {
                if (!OutData.Tables.Contains(tables[0])) return null;
                myResultTable = OutData.Tables[tables[0]].Copy();
            }

            DataColumn[] keyColumns = new DataColumn[keycount];
            for (int ii = 0; ii < keycount; ii++)
            {
                keyColumns[ii] = myResultTable.Columns[Keys[ii]];
            }
            object[] checkkeys = new object[keycount];

            for (int k = 1; k < datacount; k++)
            {
                // COL
                // 合并第k个窗口
                DataTable CurDataTable = OutData.Tables[tables[k]];

                //加新字段结构信息
                int newColCount;
                // new加入的字段信息
                int oldColCount = CurDataTable.Columns.Count;
                int newColindex = 0;
                // Every table after the first is expected to exist in OutData, since neither this
                // loop nor BuildOne checks ColJoin's list, and this array assumes each key column
                // appears in it.
                int[] newindex = new int[oldColCount - keycount];
                for (int j = 0; j < CurDataTable.Columns.Count; j++)
                {
                    bool eq = false;
                    DataColumn curcol = CurDataTable.Columns[j];
                    for (int i = 0; i < keycount; i++)
                    {
                        if (curcol.ColumnName == Keys[i])
                        {
                            eq = true;
                            break;
                        }
                    }
                    if (!eq)
                    {
                        myResultTable.Columns.Add(curcol.ColumnName, curcol.DataType);
                        newindex[newColindex] = j;
                        newColindex++;
                    }
                }
                //表格最新的col总数

                newColCount = myResultTable.Columns.Count;

                // The result grows only by columns, so a key that appears twice in a later table
                // contributes only its first row.
                foreach (DataRow row in myResultTable.Rows)
                {
                    for (int i = 0; i < keycount; i++)
                    {
                        checkkeys[i] = row[Keys[i]];
                    }

                    bool finded = false;
                    DataRow myResultRow = null;
                    //根据经典主键查找表格
                    foreach (DataRow curdatarow in CurDataTable.Rows)
                    {
                        finded = true;
                        for (int i = 0; i < keycount; i++)
                        {
                            if (checkkeys[i].ToString() != curdatarow[Keys[i]].ToString())
                            {
                                finded = false;
                                break;
                            }
                        }
                        if (finded)
                        {
                            myResultRow = curdatarow;
                            break;
                        }
                    }

                    if (!finded)
                    {
                        for (int i = 0; i < oldColCount - keycount; i++)
                        {

                            row[newColCount - oldColCount + keycount + i] = this.defaultvalue(CurDataTable.Columns[newindex[i]].DataType);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < oldColCount - keycount; i++)
                        {

                            row[newColCount - oldColCount + keycount + i] = myResultRow[newindex[i]];
                        }
                    }
                }
            }
            return myResultTable;
        }

        /// <summary>
        /// 分组
        /// </summary>
        private DataTable Group(string keys, string Expressions, string outdata)
        {
            DataTable result = new DataSet().Tables.Add();

            // Sorting by the keys first makes the rows of one group adjacent, so the loop below
            // can close a group whenever the key values change instead of looking groups up.
            DataTable inputdata = this.Order(keys, outdata);

            // One aggregate name per non-key column: Sum, Count, CountDistinct, Max, Min, Null or
            // Last; any other name keeps the group's first value.
            string[] pes = GetObjects(Expressions);

            string[] Keys = this.GetObjects(keys);

            bool NullFilt = false;

            // An empty keys string turns the whole table into one group. GetObjects still returns
            // one empty element, so Keys has length one and the loops test NullFilt to ignore it.
            if (keys == "")
            {
                NullFilt = true;
            }

            int[] colindex = new int[pes.Length];

            int[] keyindex = new int[Keys.Length];

            if (NullFilt)
            {
                // -1 matches no ordinal, so no column is treated as a key.
                keyindex[0] = -1;
            }
            else
            {
                for (int i = 0; i < Keys.Length; i++)
                {
                    keyindex[i] = inputdata.Columns[Keys[i]].Ordinal;
                }
            }

            int newColindex = 0;
            // Aggregates go to the first non-key columns in ordinal order, scanning ordinals up to
            // the number of aggregates plus keys. Example: columns Dept, Name, Amount with keys
            // Dept and aggregates Last|Sum give colindex 1 and 2, so Name takes Last and Amount
            // takes Sum. With keys Amount, the same aggregates apply to Dept and Name. Columns
            // past that range are not filled in group rows.
            for (int j = 0; j < pes.Length + (NullFilt ? 0 : Keys.Length); j++)
            {
                bool eq = false;
                for (int i = 0; i < keyindex.Length; i++)
                {
                    if (keyindex[i] == j)
                    {
                        eq = true;
                        break;
                    }
                }
                if (!eq)
                {
                    colindex[newColindex] = j;
                    newColindex++;
                }
            }

            // These are start values only; the first flag below still forces a new group for the
            // first row, even when its key equals one of these defaults, such as 0.
            object[] lastKeys = new object[Keys.Length];

            if (!NullFilt)
            {
                for (int i = 0; i < Keys.Length; i++)
                {
                    lastKeys[i] = this.defaultvalue(inputdata.Columns[Keys[i]].DataType);
                }
            }

            // The clone keeps the sorted table's columns and types. The added int column counts
            // source rows per group and sits after all of them, at ordinal
            // inputdata.Columns.Count.
            result = inputdata.Clone();

            result.Columns.Add("个数", typeof(int));

            DataRow CurDataRow = null;

            bool first = true;

            // Holds per-group lists of the values already seen for each CountDistinct column,
            // keyed by column ordinal; opening a new group replaces the list.
            Hashtable CDs = new Hashtable(2);

            foreach (DataRow Chang in inputdata.Rows)
            {

                bool IsCurDataRow = true;

                if (first)
                {
                    IsCurDataRow = false;
                    first = false;
                }

                for (int i = 0; i < Keys.Length; i++)
                {
                    // Key values are compared with Object.Equals on the boxed values, so equal
                    // numbers of different types start a new group.
                    if (!NullFilt && !Object.Equals(Chang[Keys[i]], lastKeys[i]))
                    {
                        IsCurDataRow = false;
                    }
                }

                if (IsCurDataRow)
                {

                    // Every source row counts here, even when its aggregate cells are null.
                    CurDataRow["个数"] = (int)CurDataRow["个数"] + 1;

                    for (int index = 0; index < pes.Length; index++)
                    {
                        object Value = Chang[colindex[index]];
                        object CurValue = CurDataRow[colindex[index]];

                        // A null on either side leaves the stored value as it is, so nulls are
                        // ignored, and a group whose first value is null keeps null for that
                        // column.
                        if (Value is DBNull || CurValue is DBNull)
                        {
                            continue;
                        }

                        switch (pes[index])
                        {
                            case "Sum":
                                // Both values pass through text and decimal.Parse, so any column
                                // that prints as a decimal works; e.g. 10.5 followed by 2 gives
                                // 12.5.
                                CurDataRow[colindex[index]] = decimal.Parse(CurValue.ToString()) + decimal.Parse(Value.ToString());
                                break;
                            case "Count":
                                // The group's first row sets 1 whatever its value; each later
                                // non-null value adds 1.
                                CurDataRow[colindex[index]] = (int.Parse(CurValue.ToString()) + 1);
                                break;
                            case "CountDistinct":

                                ArrayList CD;
                                if (CDs.Contains(colindex[index]))
                                {
                                    CD = (ArrayList)CDs[colindex[index]];
                                }
                                else
                                {
                                    CD = new ArrayList();
                                    CDs[colindex[index]] = CD;
                                }

                                // ArrayList.Contains uses Equals, so a repeated value leaves the
                                // count unchanged; the first row's value is seeded into the list
                                // when the group opens.
                                if (CD.Contains(Value)) continue;

                                CD.Add(Value);

                                CurDataRow[colindex[index]] = (int.Parse(CurValue.ToString()) + 1);
                                break;
                            case "Max":
                                // The comparison is numeric through decimal.Parse, but the
                                // original object is kept, so the stored value keeps its type.
                                CurDataRow[colindex[index]] = decimal.Parse(CurValue.ToString()) > decimal.Parse(Value.ToString()) ? CurValue : Value;
                                break;
                            case "Min":
                                CurDataRow[colindex[index]] = decimal.Parse(CurValue.ToString()) < decimal.Parse(Value.ToString()) ? CurValue : Value;
                                break;
                            case "Null":
                                CurDataRow[colindex[index]] = (this.defaultvalue(inputdata.Columns[colindex[index]].DataType));
                                break;
                            case "Last":
                                CurDataRow[colindex[index]] = Value;
                                break;
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < Keys.Length && !NullFilt; i++)
                    {
                        lastKeys[i] = Chang[Keys[i]];
                    }

                    // One slot per source column plus the count column; key and aggregate slots
                    // are filled below, and the others are left unset.
                    object[] NDR = new object[inputdata.Columns.Count + 1];

                    if (!NullFilt)
                    {
                        for (int j = 0; j < keyindex.Length; j++)
                        {
                            NDR[keyindex[j]] = Chang[keyindex[j]];
                        }
                    }

                    for (int index = 0; index < colindex.Length; index++)
                    {
                        if (pes[index] == "Null")
                        {
                            NDR[colindex[index]] = (this.defaultvalue(inputdata.Columns[colindex[index]].DataType));
                        }
                        else if (pes[index] == "Count")
                        {
                            NDR[colindex[index]] = 1;
                        }
                        else if (pes[index] == "CountDistinct")
                        {
                            ArrayList CD = new ArrayList();
                            CDs[colindex[index]] = CD;
                            NDR[colindex[index]] = 1;
                            CD.Add(Chang[colindex[index]]);
                        }
                        else
                        {
                            NDR[colindex[index]] = Chang[colindex[index]];
                        }
                    }

                    // The count column starts at 1 for the row that opens the group.
                    NDR[inputdata.Columns.Count] = 1;

                    // The added row becomes the accumulator that later rows with the same key
                    // update in place.
                    CurDataRow = result.Rows.Add(NDR);
                }
            }

            return result;
        }

        /// <summary>
        /// 分组后不计数
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="Expressions"></param>
        /// <param name="outdata"></param>
        /// <returns></returns>
        private DataTable NewGroupNoCount(string keys, string Expressions, string outdata)
        {
            // Groups the same way as Group, step for step, except that no count column is added,
            // so the result has exactly the source columns.
            DataTable result = new DataSet().Tables.Add();

            DataTable inputdata = this.Order(keys, outdata);

            string[] pes = GetObjects(Expressions);

            string[] Keys = this.GetObjects(keys);

            bool NullFilt = false;

            if (keys == "")
            {
                NullFilt = true;
            }

            int[] colindex = new int[pes.Length];

            int[] keyindex = new int[Keys.Length];

            if (NullFilt)
            {
                keyindex[0] = -1;
            }
            else
            {
                for (int i = 0; i < Keys.Length; i++)
                {
                    keyindex[i] = inputdata.Columns[Keys[i]].Ordinal;
                }
            }

            int newColindex = 0;
            for (int j = 0; j < pes.Length + (NullFilt ? 0 : Keys.Length); j++)
            {
                bool eq = false;
                for (int i = 0; i < keyindex.Length; i++)
                {
                    if (keyindex[i] == j)
                    {
                        eq = true;
                        break;
                    }
                }
                if (!eq)
                {
                    colindex[newColindex] = j;
                    newColindex++;
                }
            }

            object[] lastKeys = new object[Keys.Length];

            if (!NullFilt)
            {
                for (int i = 0; i < Keys.Length; i++)
                {
                    lastKeys[i] = this.defaultvalue(inputdata.Columns[Keys[i]].DataType);
                }
            }

            result = inputdata.Clone();

            DataRow CurDataRow = null;

            bool first = true;

            Hashtable CDs = new Hashtable(2);

            foreach (DataRow Chang in inputdata.Rows)
            {

                bool IsCurDataRow = true;

                if (first)
                {
                    IsCurDataRow = false;
                    first = false;
                }

                for (int i = 0; i < Keys.Length; i++)
                {
                    if (!NullFilt && !Object.Equals(Chang[Keys[i]], lastKeys[i]))
                    {
                        IsCurDataRow = false;
                    }
                }

                if (IsCurDataRow)
                {
                    for (int index = 0; index < pes.Length; index++)
                    {
                        object Value = Chang[colindex[index]];
                        object CurValue = CurDataRow[colindex[index]];

                        if (Value is DBNull || CurValue is DBNull)
                        {
                            continue;
                        }
                        switch (pes[index])
                        {
                            case "Sum":
                                CurDataRow[colindex[index]] = decimal.Parse(CurValue.ToString()) + decimal.Parse(Value.ToString());
                                break;
                            case "Count":
                                CurDataRow[colindex[index]] = (int.Parse(CurValue.ToString()) + 1);
                                break;
                            case "CountDistinct":

                                ArrayList CD;
                                if (CDs.Contains(colindex[index]))
                                {
                                    CD = (ArrayList)CDs[colindex[index]];
                                }
                                else
                                {
                                    CD = new ArrayList();
                                    CDs[colindex[index]] = CD;
                                }

                                if (CD.Contains(Value)) continue;

                                CD.Add(Value);

                                CurDataRow[colindex[index]] = (int.Parse(CurValue.ToString()) + 1);
                                break;
                            case "Max":
                                CurDataRow[colindex[index]] = decimal.Parse(CurValue.ToString()) > decimal.Parse(Value.ToString()) ? CurValue : Value;
                                break;
                            case "Min":
                                CurDataRow[colindex[index]] = decimal.Parse(CurValue.ToString()) < decimal.Parse(Value.ToString()) ? CurValue : Value;
                                break;
                            case "Null":
                                CurDataRow[colindex[index]] = (this.defaultvalue(inputdata.Columns[colindex[index]].DataType));
                                break;
                            case "Last":
                                CurDataRow[colindex[index]] = Value;
                                break;
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < Keys.Length && !NullFilt; i++)
                    {
                        lastKeys[i] = Chang[Keys[i]];
                    }

                    // Sized to the source columns only, matching the clone, which has no count
                    // column.
                    object[] NDR = new object[inputdata.Columns.Count];

                    if (!NullFilt)
                    {
                        for (int j = 0; j < keyindex.Length; j++)
                        {
                            NDR[keyindex[j]] = Chang[keyindex[j]];
                        }
                    }

                    for (int index = 0; index < colindex.Length; index++)
                    {
                        if (pes[index] == "Null")
                        {
                            NDR[colindex[index]] = (this.defaultvalue(inputdata.Columns[colindex[index]].DataType));
                        }
                        else if (pes[index] == "Count")
                        {
                            NDR[colindex[index]] = 1;
                        }
                        else if (pes[index] == "CountDistinct")
                        {
                            ArrayList CD = new ArrayList();
                            CDs[colindex[index]] = CD;
                            NDR[colindex[index]] = 1;
                            CD.Add(Chang[colindex[index]]);
                        }
                        else
                        {
                            NDR[colindex[index]] = Chang[colindex[index]];
                        }
                    }

                    CurDataRow = result.Rows.Add(NDR);
                }
            }

            return result;
        }

        /// <summary>
        /// 表格排序
        /// </summary>
        /// <param name="keys">排序主键</param>
        /// <param name="outdata">排序表格名</param>
        /// <returns></returns>
        private DataTable Order(string keys, string outdata)
        {
            DataTable myDataTable = new DataSet().Tables.Add();
            // Each pipe item is a DataView sort term, so a direction may follow the column:
            // Dept|Amount DESC becomes Dept,Amount DESC. An empty keys string yields an empty sort
            // and keeps the table's order.
            string[] targetDataTables = this.GetObjects(keys);

            // This sets Sort on the source table's own DefaultView, and the setting stays after
            // the call.
            DataView myDataView = OutData.Tables[outdata].DefaultView;

            myDataView.Sort = String.Join(",", targetDataTables);

            myDataTable = OutData.Tables[outdata].Clone();
            // Clearing the key that Clone copied leaves the sorted copy without a primary key, and
            // Group and NewGroupNoCount then clone this copy.
            myDataTable.PrimaryKey = null;
            foreach (DataRowView myDataRow in myDataView)
            {
                // Rows are copied in view order, so the returned table is physically sorted.
                myDataTable.Rows.Add(myDataRow.Row.ItemArray);
            }

            return myDataTable;
        }

        /// <summary>
        /// 字符串合并
        /// </summary>
        /// <param name="keys">单据主键，含被合并主键和额外主键，键值之间用"|"分割</param>
        /// <param name="fields">被合并字段，用"|"分割键值</param>
        /// <param name="targetField">合并后的字段名</param>
        /// <param name="split">合并时的分割符号</param>
        /// <param name="outdata">被合并表格名</param>
        /// <returns></returns>

        private DataTable StringJoin(string keys, string fields, string targetField, string split, string outdata)
        {
            // Groups rows by the keys and concatenates the listed fields of every row into one
            // text column, with split between rows. Example: keys Id, fields Name and split ; turn
            // rows (1,a), (1,b), (2,c) into (1,a;b) and (2,c). The separator cannot contain a
            // comma, because BuildOne splits arguments on commas; the fixed marker word is first
            // turned into a CR LF line break.
            split = split.Replace("换行", "\r\n");
            DataTable result = new DataTable(outdata);//表格合并后结果


            string[] Keys = this.GetObjects(keys);
            string[] Fields = this.GetObjects(fields);

            // Each field item is name, name:template or name:template:format, split on colons, so
            // neither the template nor the format may contain a colon; parts after the third are
            // ignored.
            string[][] FieldFormates = new string[Fields.Length][];
            for (int fieldindex = 0; fieldindex < Fields.Length; fieldindex++)
            {
                FieldFormates[fieldindex] = Fields[fieldindex].Split(":".ToCharArray());
            }

            DataTable mydata = OutData.Tables[outdata];

            // Builds a Select filter such as Id={0} and Dept={1}; the placeholders are filled for
            // each row with literal key values.
            string group = "";
            for (int keyindex = 0; keyindex < Keys.Length; keyindex++)
            {
                // The result holds the key columns with their source types, then the text column;
                // no other source column is kept.
                result.Columns.Add(mydata.Columns[Keys[keyindex]].ColumnName, mydata.Columns[Keys[keyindex]].DataType);

                if (keyindex > 0)
                {
                    group += " and ";
                }
                group += Keys[keyindex] + "={" + keyindex + "}";
            }
            result.Columns.Add(targetField, typeof(string));


            // Rows are processed in source order, so within a group the texts appear in that order
            // and the groups need not be adjacent.
            for (int orirowindex = 0; orirowindex < mydata.Rows.Count; orirowindex++)
            {
                object[] keydata = new object[Keys.Length];
                for (int i = 0; i < keydata.Length; i++)
                {
                    object mykeydata = mydata.Rows[orirowindex][Keys[i]];
                    if (mykeydata is DBNull)
                    {
                        mykeydata = "'0'";
                    }
                    // Only Int32, DateTime and String key columns get a literal. Int values go in
                    // bare, dates as quoted text formatted through DateFormat.Format with a
                    // year-month-day pattern, and strings quoted with embedded quotes doubled,
                    // e.g. O'Neil becomes 'O''Neil'.
                    if (mydata.Columns[Keys[i]].DataType == typeof(int))
                    {
                        keydata[i] = mykeydata;
                    }
                    else if (mydata.Columns[Keys[i]].DataType == typeof(DateTime))
                    {
                        keydata[i] = "'" + (mykeydata is DateTime ? DateFormat.Format((DateTime)mykeydata, "yyyy-MM-dd") : null_date.ToString("yyyy-MM-dd")) + "'";
                    }
                    else if (mydata.Columns[Keys[i]].DataType == typeof(String))
                    {
                        keydata[i] = "'" + mykeydata.ToString().Replace("'", "''") + "'";
                    }
                }
                string filter = String.Format(group, keydata);

                // Select scans the result table for each source row, so the cost grows with rows
                // times groups.
                DataRow[] rs = result.Select(filter);
                String result1 = "";
                DataRow cur;
                // The first row of a group creates the result row with its key values and empty
                // text.
                if (rs.Length == 0)
                {
                    cur = result.NewRow();
                    for (int q = 0; q < keydata.Length; q++)
                    {
                        cur[Keys[q]] = mydata.Rows[orirowindex][Keys[q]];
                    }
                    cur[targetField] = "";
                    result.Rows.Add(cur);
                }
                else
                {
                    cur = rs[0];
                    result1 = (string)cur[targetField];
                }
                // The separator goes only between rows, never before a group's first piece,
                // because it is added only once the text is non-empty.
                if (result1 != "") result1 = result1 + split;
                for (int joinindex = 0; joinindex < Fields.Length; joinindex++)
                {
                    object Value = mydata.Rows[orirowindex][FieldFormates[joinindex][0]];
                    // A null field contributes empty text and skips the template entirely.
                    if (Value is DBNull)
                    {
                        Value = "";
                    }
                    else if (FieldFormates[joinindex].Length > 1)
                    {
                        string TrueFormate = null;
                        // The format part is applied only to decimal, Int32, Int64 and DateTime
                        // values; for any other type it is ignored and the fallback below is used.
                        if (FieldFormates[joinindex].Length > 2)
                        {
                            if (Value is decimal)
                                TrueFormate = ((decimal)Value).ToString(FieldFormates[joinindex][2]);
                            if (Value is Int32)
                                TrueFormate = ((Int32)Value).ToString(FieldFormates[joinindex][2]);
                            if (Value is Int64)
                                TrueFormate = ((Int64)Value).ToString(FieldFormates[joinindex][2]);
                            if (Value is DateTime)
                                TrueFormate = ((DateTime)Value).ToString(FieldFormates[joinindex][2]);
                        }
                        if (null == TrueFormate)
                        {
                            // Without a usable format, dates get a year-month-day pattern through
                            // DateFormat.Format and other values use ToString.
                            if (mydata.Columns[FieldFormates[joinindex][0]].DataType == typeof(DateTime))
                            {
                                TrueFormate = DateFormat.Format((DateTime)Value, "yyyy年M月d日");
                            }
                            else
                            {
                                TrueFormate = Value.ToString();
                            }
                        }
                        // The template's {Value} marker is replaced by the formatted text:
                        // template Qty {Value} with value 3 gives Qty 3. A template without the
                        // marker yields the template alone.
                        Value = FieldFormates[joinindex][1].Replace("{Value}", TrueFormate);
                    }
                    // Without a template, the raw value's text is appended; the pieces of all
                    // fields in one row are joined with no separator.
                    result1 = result1 + Value;
                }
                cur[targetField] = result1;
            }

            return result;
        }

        /// <summary>
        /// 表格行过滤
        /// </summary>
        /// <param name="Expression">过滤表达式</param>
        /// <param name="outdata">被过滤表格</param>
        /// <returns></returns>
        private DataTable RowFilte(string Expression, string outdata)
        {
            DataTable result = new DataSet().Tables.Add();

            // Clone获得data的整体结构,Clone的一个副作用是将结构复制到目标表格 所以定义主键会冲突
            result = OutData.Tables[outdata].Clone();
            DataTable source = OutData.Tables[outdata];

            // 过滤表达式Top Last Mod
            string[] Exps = Expression.Split(' ');

            // The filter is words separated by single spaces: Top n, Last n or Mod m a; any other
            // first word returns the empty clone.
            switch (Exps[0])
            {
                case "Top":
                    int top = int.Parse(Exps[1]);
                    // Takes at most n rows from the start; an n larger than the row count returns
                    // all rows.
                    for (int i = 0; i < (source.Rows.Count > top ? top : source.Rows.Count); i++)
                    {
                        result.Rows.Add(source.Rows[i].ItemArray);
                    }
                    break;
                case "Last":
                    int last = int.Parse(Exps[1]);
                    // Walks backwards from the end, so the last n rows come out in reverse order:
                    // five rows with Last 2 give rows 4 then 3 by zero-based index.
                    for (int i = 0; i < (source.Rows.Count > last ? last : source.Rows.Count); i++)
                    {
                        result.Rows.Add(source.Rows[source.Rows.Count - 1 - i].ItemArray);
                    }
                    break;
                case "Mod":
                    int Mod = int.Parse(Exps[1]);
                    int At = int.Parse(Exps[2]);
                    for (int i = 0; i < source.Rows.Count; i++)
                    {
                        // Keeps a row when its index minus a divides evenly by m, tested with
                        // integer division. Mod 3 1 keeps rows 1, 4 and 7; index 0 gives (0-1)/3 =
                        // 0, which differs from -1, so that row is dropped. Mod 0 throws
                        // DivideByZeroException.
                        if ((i - At) / Mod * Mod == i - At)
                        {
                            result.Rows.Add(source.Rows[i].ItemArray);
                        }
                    }
                    break;
            }


            return result;
        }

        /// <summary>
        /// Splits on the pipe character. An empty string gives one empty element, not an empty
        /// array, which Group and NewGroupNoCount rely on when keys are empty.
        /// </summary>
        private string[] GetObjects(string datastring)
        {
            return datastring.Split('|');
        }

        /// <summary>
        /// Turns nested calls into a flat list of steps, innermost first. Each pass finds the call
        /// that starts furthest right and takes its text up to the next closing parenthesis as the
        /// arguments. It records {keyword, arguments} and replaces the whole call with ExpName$n,
        /// counting n from 1. Example with ExpName R: Group(K,Sum,Normal(T1)) first yields [Normal,
        /// T1] and becomes Group(K,Sum,R$1), then yields [Group, K,Sum,R$1] and becomes R$2.
        /// </summary>
        private ArrayList AnalyseExpression(string ExpName, string Expression)
        {
            ArrayList result = new ArrayList();

            string keyword;
            string[] targets;
            int TempID = 0;
            // Each pass removes one call, so the loop ends once no keyword followed by an opening
            // parenthesis remains. A call with no later closing parenthesis makes Substring throw
            // on the negative length.
            while (KeywordLocation(Expression, out keyword) > -1)
            {
                int Location = KeywordLocation(Expression, out keyword) + keyword.Length + "(".Length;

                // Inner calls have already been replaced, so the first closing parenthesis after
                // the opening one closes this call; arguments cannot contain parentheses.
                int Length = Expression.Substring(Location, Expression.Length - Location).IndexOf(")");

                targets = new string[2];

                targets[0] = keyword;
                targets[1] = Expression.Substring(Location, Length);

                TempID++;

                // Rebuilds the text as everything before the keyword, then the placeholder, then
                // everything after the closing parenthesis. The long offsets reduce to the
                // keyword's start and the position just past the closing parenthesis.
                Expression = Expression.Substring(0, Location - keyword.Length - "(".Length)
                    + ExpName + "$" + TempID
                    + Expression.Substring(Location - keyword.Length - "(".Length + keyword.Length + "(".Length + Length + ")".Length, Expression.Length - (Location - keyword.Length - "(".Length + keyword.Length + "(".Length + Length + ")".Length));

                result.Add(targets);
            }

            return result;
        }

        /// <summary>
        /// Returns the largest index at which any listed keyword followed by an opening parenthesis
        /// occurs, with that keyword in the out parameter, or -1 and an empty keyword when none
        /// occurs. Taking the rightmost call makes nested calls come out innermost first, since an
        /// inner call always starts after its outer one.
        /// </summary>
        private int KeywordLocation(string expression, out string keyword)
        {
            int max = -1;
            keyword = "";
            foreach (string s in keywords)
            {
                if (expression.LastIndexOf(s + "(") > max)
                {
                    keyword = s;
                    max = expression.LastIndexOf(s + "(");
                }
            }
            return max;
        }

        /// <summary>
        /// Supplies filler for cells with no source value, chosen by the column type. String,
        /// Int32, Decimal and DateTime get the matching null_* field, Int64 gets the int field, and
        /// any other type gets null.
        /// </summary>
        private object defaultvalue(Type type)
        {
            switch (type.FullName)
            {
                case "System.String":
                    return null_str;
                case "System.Int32":
                    return null_int;
                case "System.Int64":
                    return null_int;
                case "System.Decimal":
                    return null_dec;
                case "System.DateTime":
                    return null_date;
                default:
                    return null;
            }
        }


        /// <summary>
        /// Lays rows out for comparison: the result has every source column twice, once under its
        /// own name and once under a prefixed name. With mode New or Del, each source row fills
        /// only the first set. With any other mode, rows are paired: for even i, row i fills the
        /// first set and row i+1 the second. Four rows give two result rows (0|1) and (2|3); three
        /// rows give (0|1) and (2|empty); a single row gives one row with the second set empty.
        /// </summary>
        private DataTable CompareDiff(string Expression, string sourcedata)
        {

            DataTable mydt = new DataTable();

            mydt = OutData.Tables[sourcedata].Copy();

            DataTable resultdt = new DataTable();

            for (int i = 0; i < mydt.Columns.Count; i++)
            {
                resultdt.Columns.Add(mydt.Columns[i].ColumnName, mydt.Columns[i].DataType);
            }

            for (int i = 0; i < mydt.Columns.Count; i++)
            {
                // The prefixed columns follow all original columns, so original ordinal c maps to
                // c plus the source column count.
                string newname = "原" + mydt.Columns[i].ColumnName;
                resultdt.Columns.Add(newname, mydt.Columns[i].DataType);
            }


            for (int i = 0; i < mydt.Rows.Count; i++)
            {
                if (Expression == "New")
                {
                    // The array is sized for both sets; CopyTo fills the first set and leaves the
                    // rest null.
                    object[] ar1 = new object[resultdt.Columns.Count];

                    mydt.Rows[i].ItemArray.CopyTo(ar1, 0);

                    resultdt.Rows.Add(ar1);
                }
                else if (Expression == "Del")
                {
                    object[] ar1 = new object[resultdt.Columns.Count];

                    mydt.Rows[i].ItemArray.CopyTo(ar1, 0);

                    resultdt.Rows.Add(ar1);
                }
                else
                {

                    int fourth = mydt.Rows.Count;
                    bool modif = true;
                    // fourth holds the row count; with exactly one row there is no partner, so
                    // only the first set is filled.
                    if (fourth == 1)
                    {
                        modif = false;
                    }
                    if (i % 2 == 0)
                    {
                        object[] ar1 = new object[resultdt.Columns.Count];

                        mydt.Rows[i].ItemArray.CopyTo(ar1, 0);

                        // The partner row is copied starting at the source column count, that is,
                        // into the prefixed columns; an odd last row has no partner and stays half
                        // empty.
                        if (modif && i + 1 < mydt.Rows.Count)
                        {
                            mydt.Rows[i + 1].ItemArray.CopyTo(ar1, mydt.Columns.Count);
                        }

                        resultdt.Rows.Add(ar1);
                    }
                }
            }

            return resultdt;

        }
    }
}
