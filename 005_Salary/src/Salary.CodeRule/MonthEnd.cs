/*
 * Rolls the salary data over to a new month. FixExist first archives the fixed employee,
 * department and section tables into their history tables: a history row is extended when the
 * compared columns are unchanged, and a new one is added when they differ. For the unfixed
 * department and employee tables, ClearOldData copies the current rows into history, and
 * BuildNewData then rewrites the current rows by carrying values between columns or zeroing them.
 * Every table then gets the new month's dates, the indexes are rebuilt, and the system's current
 * date moves to the first day of ToMonth.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Data;
using Salary.Rule;
using Salary.Rule.Code;
using Salary.Common.Time;
using Salary.DataAccess;
using System.Data.SqlClient;
using Salary.Common.Field;
using Salary.Common.Etype;
using Fetch.Common;
using Salary.DataConfig.Field;
using Fetch.DatabaseAccess;
using Salary.Common;
using Salary.Common.ExecuteInfo;
using DataTable = Salary.Common.Field.DataTable;
namespace Salary.CodeRule{
	public class MonthEnd:CodeEntry{		
		public MonthEnd(){		
		}
		public override void Init(Salary.Rule.Code.CodeRule code, TimeScope time, RuntimeInfo info, RuleExecutor executor)
		{
			base.Init(code, time, info, executor);
			this.FromMonth = PowerTools.FirstDayOfMonth(time.FromDate);
			// Counts whole months between the scope's end and start months, ignoring days, so a
			// scope running from mid-month to early in the month two months later gives 2, and
			// ToMonth is two months after FromMonth.
			int num = info.Time.ToDate.Year * 12 + info.Time.ToDate.Month - (info.Time.FromDate.Year * 12 + info.Time.FromDate.Month);
			this.ToMonth = PowerTools.DateAdd("m", num, this.FromMonth);
			// Captured before Execute changes the current date, so it can be restored if the
			// rollover fails; the history filters and field lookups also use it.
			this.current = TimeController.CurrentDate(this.Context);
		}
		System.DateTime current;
		System.DateTime FromMonth;
		System.DateTime ToMonth;
		/// <summary>
		/// cnt is a running row total shown in progress messages; ccnt counts up to 1000 between
		/// messages.
		/// </summary>
		int cnt = 0;
		int ccnt = 0;
		string msgName = "";
		public override long Execute()
		{
			long num = 0L;
			try
			{

				// The fixed tables are archived before the unfixed ones are rewritten, and all of
				// it runs before the current date moves, so every step sees the pre-rollover date.
				this.FixExist(DataTable.EmployeeFix);
				this.FixExist(DataTable.DepartmentFix);
				this.FixExist(DataTable.Section);


				
				// Archiving must come before BuildNewData, because the rows sent to history are
				// the values before the carry-forward overwrites them.
				this.ClearOldData(DataTable.DepartmentUnFix);
				this.msgName = "单位信息";
				this.BuildNewData(DataTable.DepartmentUnFix, null);

				int[][] array2 = base._RuntimeInfo.QuickIDs(DataTable.Etype, this.Context);
				// The employee table is archived once for all employee types, before the loop
				// rebuilds it type by type.
				this.ClearOldData(DataTable.EmployeeUnFix);
				for (int num3 = 0; num3 < array2.Length; num3++)
				{
					EtypeData etypeData = EtypeHelper.GetEtypeData(array2[num3][0]);
					this.msgName = etypeData.Name + "工资条";
					BackgroundTaskContainer.SetMessage(base._Executor.BackgroundTaskID, "开始处理" + etypeData.Name + "工资条");
					num = 0L;
					this.ccnt = 0;
					this.msgName = etypeData.Name + "工资条";
					this.BuildNewData(DataTable.EmployeeUnFix, etypeData);
					BackgroundTaskContainer.SetMessage(base._Executor.BackgroundTaskID, "处理完毕" + etypeData.Name + "工资条");
				}
					BackgroundTaskContainer.SetMessage(base._Executor.BackgroundTaskID, "开始重建索引");
				// SQL Server index rebuilds after the bulk updates; the two large employee history
				// tables use the overload that takes an extra 0 argument.
				this.Context.ExecuteNonQuery("dbcc dbreindex(employeefix)");
				this.Context.ExecuteNonQuery("dbcc dbreindex(employeeunfix)");
				this.Context.ExecuteNonQuery("dbcc dbreindex(departmentfix)");
				this.Context.ExecuteNonQuery("dbcc dbreindex(departmentunfix)");		
				this.Context.ExecuteNonQuery("dbcc dbreindex([section])");
				
				
				this.Context.ExecuteNonQuery("dbcc dbreindex(employeefixhis)",0);
				this.Context.ExecuteNonQuery("dbcc dbreindex(employeeunfixhis)",0);
				this.Context.ExecuteNonQuery("dbcc dbreindex(departmentfixhis)");
				this.Context.ExecuteNonQuery("dbcc dbreindex(departmentunfixhis)");
				this.Context.ExecuteNonQuery("dbcc dbreindex([sectionhis])");
				
				
				BackgroundTaskContainer.SetMessage(base._Executor.BackgroundTaskID, "重建索引完毕");
				// Only reached when every step succeeded; the next run's history filters then key
				// off this new date.
				TimeController.ResetCurrentDate (PowerTools.FirstDayOfMonth(this.ToMonth), this.Context);
			}
			catch (Exception e)
			{
				// Puts back the date read in Init, then rethrows the original error wrapped as the
				// inner exception.
				TimeController.ResetCurrentDate (current, this.Context);
				throw new Exception("", e);
			}
			return num;
		}
		/// <summary>
		/// Copies every row of an unfixed table into its history table with select *, so both
		/// tables need the same column order. It deletes nothing; fixed tables return without any
		/// change.
		/// </summary>
		private void ClearOldData(DataTable Table)
		{
			if (Table.IsFix)
			{
				return ;
			}
			string cmdTxt="insert into "+Table.HisTableName+" select * from "+Table.TableName;
			this.Context.ExecuteNonQuery(cmdTxt);
		}
		private void BuildNewData(DataTable Table, EtypeData etype)
        {
            var context = this.Context;
            if(etype == null)
            {
                etype = new EtypeData();
            }
			// Field definitions are looked up as of the saved current date, for the given employee
			// type; departments pass an empty EtypeData.
			FieldCollection fields = FieldDictionary.GetFields(Table, etype, new TimeScope(this.current, context), context);
			FieldCollection fieldCollection = new FieldCollection();
			FieldCollection fieldCollection2 = new FieldCollection();
            var i = 0;
            for(; i < fields.Count; i++)
            {
                // Only in-use fields that are neither fixed nor extended are touched. A non-empty
                // TransferFrom other than "0" names a source column to copy from, "0" means reset,
                // and fields with no TransferFrom keep their value.
                if(fields[i].InUse && !fields[i].IsFix && !fields[i].IsExt)
                {
                    if(fields[i].TransferFrom != null && fields[i].TransferFrom != "" && fields[i].TransferFrom != "0")
                    {
                        fieldCollection.Add(fields[i]);
                    }
                    else if(fields[i].TransferFrom == "0")
                    {
                        fieldCollection2.Add(fields[i]);
                    }
                }
            }
			// For employees, the join with the fixed employee table limits the rows to the current
			// employee type, while selecting only the unfixed table's columns.
			string cmdText="select "+Table.TableName+".* from "+Table.TableName;
            if(Table == DataTable.EmployeeUnFix){
                cmdText+=(","+DataTable.EmployeeFix.TableName+" where "+Table.TableName+".emp_id="+DataTable.EmployeeFix.TableName+".emp_id and "+DataTable.EmployeeFix.TableName+".etype_id="+etype.ID);
            }
			IDbCommand command = context.GetCommand();
			command.CommandText=cmdText;
			DataSet dataSet = new DataSet();			
			context.db.Fill(command, dataSet, Table.TableName);
            
			System.Data.DataTable dataTable = dataSet.Tables[Table.TableName];
			for (i = 0; i < dataTable.Rows.Count; i++)
			{			
				DataRow dataRow = dataTable.Rows[i];
				for (int j = 0; j < fieldCollection.Count; j++)
				{
					// Copies run before resets, so a reset field used as a transfer source still
					// hands over its old value.
					dataRow[fieldCollection[j].FieldName] = dataRow[fieldCollection[j].TransferFrom];
				}
				for (int k = 0; k < fieldCollection2.Count; k++)
				{
					// Numeric fields become 0 and string fields become ""; other types keep their
					// value.
					if (fieldCollection2[k].DataType == SupportedType.Decimal || fieldCollection2[k].DataType == SupportedType.Int)
					{
						dataRow[fieldCollection2[k].FieldName] = 0;
					}
					else if (fieldCollection2[k].DataType == SupportedType.String)
					{
						dataRow[fieldCollection2[k].FieldName] = "";
					}
					else if (fieldCollection2[k].DataType == SupportedType.Decimal)
					{
						dataRow[fieldCollection2[k].FieldName] = null;
					}
				}
				// Every row is stamped with the first and last day of ToMonth as its validity and
				// implementation dates.
				dataRow["bgn_date"] = PowerTools.FirstDayOfMonth(this.ToMonth);
				dataRow["end_date"] = PowerTools.LastDayOfMonth(this.ToMonth);
				dataRow["implement_date"] = PowerTools.FirstDayOfMonth(this.ToMonth);
			}
			// Attached after the edits, so only row changes raised while db.Update runs are
			// counted for progress.
			dataTable.RowChanged += new DataRowChangeEventHandler(this.MonthEnd_RowChanged);
			context.db.Update(context.Connection, dataTable,(IDbTransaction) context.Transaction);
			BackgroundTaskContainer.SetMessage(base._Executor.BackgroundTaskID, "处理完成" + this.msgName);
		}

		/// <summary>
		/// Archives one fixed table. Each current row is matched by its key fields against the open
		/// history rows, and the current table's dates are then moved to ToMonth.
		/// </summary>
		private void FixExist(DataTable Table)
		{	
			this.cnt = 0;
			this.ccnt = 0;
			this.msgName=Table.TableNameInZh;
			BackgroundTaskContainer.SetMessage(base._Executor.BackgroundTaskID, "开始处理" + Table.TableNameInZh);
			
			DateTime freezeDate=PowerTools.FirstDayOfMonth(this.ToMonth);
			// End date for archived periods: the day before the new month starts.
			DateTime freezeNewDate = freezeDate.AddDays(-1);
			IDbCommand command = base.Context.GetCommand();
			DataSet dataSet = new DataSet();
			// Open history rows are those ending the day before the current date and still in
			// force on it, namely the period the last rollover began.
			string cmdText="select * from "+Table.HisTableName+" where  bgn_date <= "+base.Context.db.DBString(this.current.AddMonths(-1))+" and end_date="+base.Context.db.DBString(this.current.AddDays(-1))+" and implement_date<="+base.Context.db.DBString(this.current)+" and disable_date>="+base.Context.db.DBString(this.current);
			command.CommandText=cmdText;
			base.Context.db.Fill(command, dataSet, Table.HisTableName);
			System.Data.DataTable dataTable = dataSet.Tables[Table.HisTableName];
			// Ordering by etype_id groups the rows by type, so the compare columns are rebuilt
			// only when the type changes.
			cmdText="select * from "+Table.TableName +" order by ";
			if(Table.EtypeRelated){
			    cmdText+="etype_id,";
			}
			cmdText+="1,2";
			base.Context.ExecuteReader(cmdText);
			EtypeData etype = new EtypeData();
			etype.ID=-1;
			
			int etypeIdx=-1;			
			int[] columHisIndex = null;
			string qryAppend="";	
			// Builds a filter such as "k1={0} and k2={1}". The keys are read as int, and the
			// Select below supplies at most two values, so this works with one or two integer
			// keys.
			int[] columCurIndex=new int[(Table.KeyFields.Length)];
			int[] keyWhrIdx=new int[(Table.KeyFields.Length)];
			for(int i=0;i<Table.KeyFields.Length;i++){
			    if(i!=0){qryAppend+=" and ";}
				qryAppend+=Table.KeyFields[i].FieldName+"={"+i+"}";
			    // These indexes come from the history table but are used on the reader's row,
			    // which relies on both tables having the same column order.
			    columCurIndex[i]=dataTable.Columns.IndexOf(Table.KeyFields[i].FieldName);
			}	
			while (base.Context.Reader.Read())
			{		
				object[] array = new object[base.Context.Reader.FieldCount];
				base.Context.Reader.GetValues(array);
				for(int i=0;i<keyWhrIdx.Length;i++){
				    keyWhrIdx[i]=(int)array[columCurIndex[i]];
				}
				int num=0;
				if(Table.EtypeRelated){
				    if(etypeIdx==-1){etypeIdx = base.Context.Reader.GetOrdinal("etype_id");}
				    num =(int)array[etypeIdx];
				}
				// etype.ID starts at -1, so the first row always builds the compare list; non-type
				// tables use 0 and build it just once.
				if (num != etype.ID)
				{
				    etype.ID=num;
					FieldCollection fields = FieldDictionary.GetFields(Table, etype, new TimeScope(base.Context), base.Context.Clone());
					ArrayList arrayList = new ArrayList();
					for (int i = 0; i < Table.FixFields.Count; i++)
					{
						if (Table.FixFields[i].Compare)
						{
							arrayList.Add(base.Context.Reader.GetOrdinal(Table.FixFields[i].FieldName));
						}
					}
					for (int i = 0; i < fields.Count; i++)
					{
						if (Table.IsFix && fields[i].InUse && fields[i].Compare)
						{
							arrayList.Add(base.Context.Reader.GetOrdinal(fields[i].FieldName));
						}
					}
					columHisIndex = (int[])arrayList.ToArray(typeof(int));
				}
				
				DataRow[] array2 = null;
				if(keyWhrIdx.Length==1){
					array2=dataTable.Select(string.Format(qryAppend,keyWhrIdx[0]));
				}
				else{
					array2=dataTable.Select(string.Format(qryAppend,keyWhrIdx[0],keyWhrIdx[1]));
				}
				// With an unchanged match the history row is simply extended; a changed or missing
				// match gets a new history row, which keeps the current row's bgn_date.
				if (array2.Length == 1)
				{			
					bool flag = true;
					for (int i = 0; i < columHisIndex.Length; i++)
					{
						if (!PowerTools.ObjectCompare(array[columHisIndex[i]], array2[0][columHisIndex[i]]))
						{
							flag = false;
							break;
						}
					}
					if (!flag)
					{
						DataRow dataRow = dataTable.NewRow();
						dataRow.ItemArray = array;
						dataRow["end_date"] = freezeNewDate;
						dataTable.Rows.Add(dataRow);
					}
					else
					{
						array2[0]["end_date"] = freezeNewDate;
					}
				}
				else if (array2.Length == 0)
				{
					DataRow dataRow2 = dataTable.NewRow();
					dataRow2.ItemArray = array;
					dataRow2["end_date"] = freezeNewDate;
					dataTable.Rows.Add(dataRow2);
				}
				else
				{
					// More than one open history row for the same key means overlapping periods.
					throw new ApplicationException("数据错误，历史库数据时间冲突："+qryAppend);
				}
			}
			// Closed before the history update issues its own commands on the context's
			// connection.
			base.Context.Reader.Close();
			dataTable.RowChanged += new DataRowChangeEventHandler(this.MonthEnd_RowChanged);
			base.Context.db.Update(base.Context.Connection, dataTable,(IDbTransaction) base.Context.Transaction);
			
			// Every row of the current table gets ToMonth's dates, whether or not it was archived.
			base.Context.ExecuteNonQuery("update "+Table.TableName+" set bgn_date="+base.Context.db.DBString(PowerTools.FirstDayOfMonth(this.ToMonth))+",end_date="+base.Context.db.DBString(PowerTools.LastDayOfMonth(this.ToMonth))+",implement_date="+base.Context.db.DBString(PowerTools.FirstDayOfMonth(this.ToMonth)));
			BackgroundTaskContainer.SetMessage(base._Executor.BackgroundTaskID, "处理完成" + Table.TableNameInZh);
		}
	    /// <summary>
	    /// cnt is reset only at the start of FixExist, so progress counts in later BuildNewData
	    /// calls keep running from the last fixed table.
	    /// </summary>
	    private void MonthEnd_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			this.cnt++;
			this.ccnt++;
			if (this.ccnt == 1000)
			{
				BackgroundTaskContainer.SetMessage(base._Executor.BackgroundTaskID, "处理" + this.msgName + ",已处理" + this.cnt);
				this.ccnt = 0;
			}
		}
	}
}
