/*
 * Moves a department's history records for one date between the database and XML files on disk,
 * and lists what can be moved each way. Unload reads the EmployeeunfixHis and departmentunfixHis
 * rows for a department and date into a DataSet, deletes them inside a transaction, writes the
 * DataSet to a .his file under a yyyy-MM-dd folder, and commits. Load reverses this: it finds the
 * single matching .his file, skips the restore when CheckExistInDB reports data, reads the XML
 * into tables shaped by the database schema, writes them back in a transaction and then deletes
 * the file. The ListForUnload overloads query the database for dates or departments with employee
 * rows, while the ListForLoad overloads scan the folders and file names that Unload produces.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Xml;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Expression;
using Salary.Common.Time;
using Salary.Query;
using Salary.DataAccess;
using Salary.SystemFramework;
using Fetch.Common;

namespace Salary.BackData
{
	public class HistoryData
	{
		/// <summary>
		/// Base folder for all backups; each backup date gets a yyyy-MM-dd subfolder holding one
		/// sign.name.deptid.his file per department.
		/// </summary>
		public static string Root = ApplicationConfiguration.ApplicationFilePath + @"/HistoryData";
		public HistoryData()
		{
		}
		/// <summary>
		/// 删除历史数据文件
		/// </summary>
		public static void DeleteHistoryDataFiles()
		{
			try
			{
				// Recursive delete removes every date folder and file; any IO failure, including a
				// missing folder, is rethrown wrapped with a localized message and the original as
				// inner exception.
				Directory.Delete(Root,true);
			}
			catch(Exception ex)
			{
				throw new Exception("在执行删除历史数据备份时失败",ex);
			}
		}
		/// <summary>
		/// 列出单位的所有日期
		/// </summary>
		public static DateTime[] ListForUnload(int DeptID,Context context)
		{
			// Builds a grouped query giving one row per bgn_date with its employee count, and the
			// Having clause drops dates with no employees.
			QueryInstance query = new QueryInstance();
			query.Query = new Salary.Query.Query();
			QueryItem item;

			item = new QueryItem();
			item.Expression = new Expression("bgn_date");
			query.Items.AddItem(item);

			item = new QueryItem();
			item.Expression = new Expression("count ( emp_id )");
			query.Items.AddItem(item);

			query.Group = new Expression("bgn_date");

			// A DeptID of 0 leaves out the Where clause, so dates from every department are listed
			// together.
			if(DeptID!=0)
			{
				query.Where = new Expression("dept_id = " + DeptID);
			}
			query.Having = new Expression("count ( emp_id ) > 0");

			RuntimeInfo info = new RuntimeInfo(context);
			info.Time = new TimeScope(new DateTime(1993,10,1),TimeController.CurrentDate(context).AddMonths(-2),TimeController.CurrentDate(context));
			QueryExecutorInstance executor = new QueryExecutorInstance(query,info,"",new EtypeSelection("*0"));
			QueryResult result = executor.ExecuteSingle(context);
			// A null result gives null rather than an empty array, so callers must check for null;
			// column 0 of each row is bgn_date, unboxed straight to DateTime.
			if(result!=null)
			{
				DateTime[] dateList = new DateTime[result.DataMatrix.Rows.Count];
				for(int i = 0;i<result.DataMatrix.Rows.Count;i++)
				{
					dateList[i] = ((DateTime)result.DataMatrix.Rows[i][0]);
				}
				return dateList;
			}
			else
				return null;
		}
		/// <summary>
		/// 检查是否存在该单位的数据
		/// </summary>
		public static bool CheckExistInDB(int DeptID,DateTime dt,Context context)
		{
			// Counts employees grouped by bgn_date; only whether a result comes back is used,
			// never the count itself.
			QueryInstance query = new QueryInstance();
			query.Query = new Salary.Query.Query();
			QueryItem item;

			item = new QueryItem();
			item.Expression = new Expression("count ( emp_id )");
			query.Items.AddItem(item);

			query.Group = new Expression("bgn_date");

			if(DeptID!=0)
			{
				// The date is embedded as a quoted yyyy-MM-dd literal, and this filter is applied
				// only for a nonzero DeptID.
				query.Where = new Expression("dept_id = " + DeptID + " and bgn_date='" + DateFormat.Format(dt,"yyyy-MM-dd") + "'");
			}
			query.Having = new Expression("count ( emp_id ) > 0");

			RuntimeInfo info = new RuntimeInfo(context);
			info.Time = new TimeScope(new DateTime(1993,10,1),TimeController.CurrentDate(context).AddMonths(-2),TimeController.CurrentDate(context));
			QueryExecutorInstance executor = new QueryExecutorInstance(query,info,"",new EtypeSelection("*0"));
			QueryResult result = executor.ExecuteSingle(context);
			if(result!=null)
			{
				return true;
			}
			else
				return false;
		}
		/// <summary>
		/// 列出单位所有能够恢复的日期
		/// </summary>
		public static DateTime[] ListForLoad(int DeptID,Context context)
		{
			ArrayList list = new ArrayList();
			// Same path as Root, built separately; the folder is created when missing so
			// GetDirectories below does not throw on a first run.
			string RootDir = ApplicationConfiguration.ApplicationFilePath+@"/HistoryData";
			if(!Directory.Exists(RootDir))
			{
				Directory.CreateDirectory(RootDir);
			}
			string[] dirs = Directory.GetDirectories(RootDir);
			foreach(string sDir in dirs)
			{
				// Strips the root prefix to leave just the folder name, so a folder
				// Root/yyyy-MM-dd yields yyyy-MM-dd.
				string sDateName = sDir.Replace(RootDir + @"/","");
				// Only folders whose name contains a four-two-two digit pattern separated by
				// dashes count as backup dates.
				if(System.Text.RegularExpressions.Regex.IsMatch(sDateName,"[0-9]{4}[-][0-9]{2}[-][0-9]{2}"))
				{
					if(DeptID>0)
					{
						// For a positive DeptID the date counts only if some file ends in
						// .DeptID.his; for example DeptID 12 matches the pattern *.12.his.
						string[] files = Directory.GetFiles(sDir,"*"+"."+DeptID+".his");
						if(files!=null && files.Length>0)
						{
							list.Add(DateFormat.Format(sDateName,"yyyy-MM-dd"));
						}
					}
					else
					{
						// A DeptID of 0 or below accepts a date folder holding any .his file at
						// all.
						string[] files = Directory.GetFiles(sDir,"*.his");
						if(files!=null && files.Length>0)
						{
							list.Add(DateFormat.Format(sDateName,"yyyy-MM-dd"));
						}
					}
				}
			}
			// Returns null rather than an empty array when no folder qualifies.
			if(list.Count>0)
				return (DateTime[])list.ToArray(typeof(DateTime));
			else
				return null;
		}
		/// <summary>
		/// 列出时间下的单位
		/// </summary>
		public static int[] ListForUnload(DateTime date,Context context)
		{
			// Groups by dept_id with employee counts, restricted to the given bgn_date written
			// with the database's own date literal format.
			QueryInstance query = new QueryInstance();
			query.Query = new Salary.Query.Query();
			QueryItem item;

			item = new QueryItem();
			item.Expression = new Expression("dept_id");
			query.Items.AddItem(item);

			item = new QueryItem();
			item.Expression = new Expression("count ( emp_id )");
			query.Items.AddItem(item);

			query.Group = new Expression("dept_id");

			query.Where = new Expression("bgn_date = "+context.db.DBString(date));
			query.Having = new Expression("count ( emp_id ) > 0");

			RuntimeInfo info = new RuntimeInfo(context);
			info.Time = new TimeScope(new DateTime(1993,10,1),TimeController.CurrentDate(context).AddMonths(-2),TimeController.CurrentDate(context));
			QueryExecutorInstance executor = new QueryExecutorInstance(query,info,"",new EtypeSelection("*0"));
			QueryResult result = executor.ExecuteSingle(context);
			if(result!=null)
			{
				int[] deptList = new int[result.DataMatrix.Rows.Count];
				for(int i = 0;i<result.DataMatrix.Rows.Count;i++)
				{
					// Column 0 is dept_id and is unboxed directly to int, so the column must come
					// back as a 32-bit integer.
					deptList[i] = ((int)result.DataMatrix.Rows[i][0]);
				}
				return deptList;
			}
			else
				return null;
		}
		/// <summary>
		/// 列出数据备份中终止日期上的单位
		/// </summary>
		public static int[] ListForLoad(DateTime date,Context context)
		{
			ArrayList list = new ArrayList();
			// Looks only in the folder for that exact date; a missing folder returns null.
			string RootDir = ApplicationConfiguration.ApplicationFilePath+@"/HistoryData/"+DateFormat.Format(date,"yyyy-MM-dd");
			if(!Directory.Exists(RootDir))
			{
				return null;
			}
			string[] files = Directory.GetFiles(RootDir,"*.his");
			foreach(string sFileName in files)
			{
				if(sFileName.EndsWith(".his"))
				{
					// Takes the department id as the last dot-separated part of the file name:
					// sign.name.12.his becomes sign.name.12, whose last part 12 is added; names
					// whose last part is not an integer are skipped.
					string Name = sFileName.Replace(RootDir + @"/","").Replace(".his","");
					string[] strs = Name.Split(".".ToCharArray());
					if(Fetch.Common.PowerTools.IsInteger(strs[strs.Length-1]))
					{
						list.Add(Int32.Parse(strs[strs.Length-1]));
					}
				}
			}
			if(list.Count>0)
				return (int[])list.ToArray(typeof(int));
			else
				return null;
		}
		/// <summary>
		/// 将单位时间点数据卸载
		/// </summary>
		public static void Unload(int DeptID,DateTime date,Context context)
		{
			string sql;
			// {0} is the backup date, {1} the current date and {2} the department; an employee row
			// qualifies when its fixed record spans the date, both records are in force on the
			// current date, and the unfixed record starts exactly on the date.
			sql = @"select EmployeeunfixHis.* from EmployeeunfixHis,EmployeefixHis where EmployeefixHis.emp_id=EmployeeunfixHis.emp_id
				and EmployeefixHis.bgn_date<={0} and EmployeefixHis.end_date>={0} and EmployeefixHis.implement_date<={1} and EmployeefixHis.disable_date>={1}
				and EmployeeunfixHis.bgn_date={0} and EmployeeunfixHis.implement_date<={1} and EmployeeunfixHis.disable_date>={1}
				and dept_id={2}";
			DataSet ds = new DataSet();
			IDbCommand dbcmd = context.db.getCommand();
			dbcmd.Connection = context.Connection;
			dbcmd.CommandText = string.Format(sql
				,context.db.DBString(date)
				,context.db.DBString(TimeController.CurrentDate(context))
				,DeptID);
			// Each Fill adds a table named after its source, so the saved file carries both
			// EmployeeunfixHis and departmentunfixHis, the names Load later matches against the
			// database schema.
			context.db.Fill(dbcmd,ds,"EmployeeunfixHis");
			sql = @"select departmentunfixHis.* from departmentunfixHis where 
				departmentunfixHis.bgn_date={0} and departmentunfixHis.implement_date<={1} and departmentunfixHis.disable_date>={1}
				and dept_id={2}";
			dbcmd = context.db.getCommand();
			dbcmd.Connection = context.Connection;
			dbcmd.CommandText = string.Format(sql
				,context.db.DBString(date)
				,context.db.DBString(TimeController.CurrentDate(context))
				,DeptID);
			context.db.Fill(dbcmd,ds,"departmentunfixHis");
			// Reads the department's dfc00 and dept_name for the file name; the department must
			// exist on the date or an ApplicationException stops the unload before anything is
			// deleted.
			context.ExecuteReader(string.Format(@"select dfc00,dept_name from departmentfixHis where departmentfixHis.bgn_date<={0} and departmentfixHis.end_date>={0} and departmentfixHis.implement_date<={1} and departmentfixHis.disable_date>={1}
				and dept_id={2}"
				,context.db.DBString(date)
				,context.db.DBString(TimeController.CurrentDate(context))
				,DeptID));
			string sEmployUnitName,sEmploySignName,sInsertSql,sDeleteSql,sPath,sFileName;
			if(context.Reader.Read())
			{
				// Dots are removed from both parts so the dot-separated layout that
				// ListForLoad(DateTime) parses stays intact.
				sEmployUnitName = context.Reader.GetString(1).Replace(@"\","").Replace(".","").Replace("*","");
				sEmploySignName = context.Reader.GetString(0).Replace(@"\","").Replace(".","").Replace("*","");
			}
			else
				throw new Salary.SystemFramework.ApplicationException("单位表错误，" + DeptID + "在" + DateFormat.Format(date,"yyyy-MM") + "不存在");
			context.Reader.Close();
			try
			{
				// The deletes and the file write share one transaction: if WriteXml throws, the
				// deletes are rolled back, so rows leave the database only once their file is
				// written.
				context.BeginTrans();
				// Same conditions as the select above, so the rows deleted are the ones already
				// held in ds.
				sql = @"delete EmployeeunfixHis from EmployeeunfixHis,EmployeefixHis where EmployeefixHis.emp_id=EmployeeunfixHis.emp_id
				and EmployeefixHis.bgn_date<={0} and EmployeefixHis.end_date>={0} and EmployeefixHis.implement_date<={1} and EmployeefixHis.disable_date>={1}
				and EmployeeunfixHis.bgn_date={0} and EmployeeunfixHis.implement_date<={1} and EmployeeunfixHis.disable_date>={1}
				and dept_id={2}";
				sInsertSql = string.Format(sql
					,context.db.DBString(date)
					,context.db.DBString(TimeController.CurrentDate(context))
					,DeptID);
				context.ExecuteNonQuery(sInsertSql);
				sql = @"delete from departmentunfixHis where 
				departmentunfixHis.bgn_date={0} and departmentunfixHis.implement_date<={1} and departmentunfixHis.disable_date>={1}
				and dept_id={2}";
				sDeleteSql = string.Format(sql
					,context.db.DBString(date)
					,context.db.DBString(TimeController.CurrentDate(context))
					,DeptID);
				context.ExecuteNonQuery(sDeleteSql);
				sPath = ApplicationConfiguration.ApplicationFilePath+@"/HistoryData/"+DateFormat.Format(date,"yyyy-MM-dd");
				if(!Directory.Exists(sPath))
				{
					Directory.CreateDirectory(sPath);
				}
				// For example dfc00 A1, name Sales and DeptID 12 give A1.Sales.12.his inside the
				// date folder.
				sFileName = sPath+@"/"+sEmploySignName+"."+sEmployUnitName+"."+DeptID+".his";
				sFileName = sFileName.Replace("*","");
				ds.WriteXml(sFileName);
				context.Commit();
			}
			catch(Exception ex)
			{
				context.Rollback();
				throw ex;
			}			
		}
		/// <summary>
		/// 将单位的数据恢复到时间去吧
		/// </summary>
		public static void Load(int DeptID,DateTime date,Context context)
		{
			string sPath = ApplicationConfiguration.ApplicationFilePath+@"/HistoryData/"+DateFormat.Format(date,"yyyy-MM-dd");
			DataSet ds = new DataSet();
			// Restores only when exactly one file matches *.DeptID.his for the date; none or
			// several return without any change, while a missing date folder makes GetFiles throw.
			string[] files = Directory.GetFiles(sPath,"*."+DeptID+".his");
			if(files!=null && files.Length==1)
			{
				// Rows already present for the date make the method return early, leaving both the
				// database and the file untouched.
				if(CheckExistInDB(DeptID,date,context))
				{
					return;
				}
				//读取文件
				if(File.Exists(files[0]))
				{
					DataSet resultDataSet = new DataSet();
					IDbCommand dbcmd = context.db.getCommand();
					dbcmd.Connection = context.Connection;
					// Schema for both tables is loaded first so ReadXml fills tables shaped like
					// the database ones rather than inferring columns from the XML.
					context.db.FillSchema(dbcmd,SchemaType.Mapped,resultDataSet,"EmployeeunfixHis");
					dbcmd = context.db.getCommand();
					dbcmd.Connection = context.Connection;
					context.db.FillSchema(dbcmd,SchemaType.Mapped,resultDataSet,"departmentunfixHis");
					XmlReaderSettings settings = new XmlReaderSettings();
					// DTD processing is prohibited and no resolver is set, so the reader does not
					// fetch external entities while loading the file.
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					using(XmlReader reader = XmlReader.Create(files[0],settings))
					{
						resultDataSet.ReadXml(reader);
					}
					for(int i=0;i<resultDataSet.Tables.Count;i++)
					{
						// Each table is cloned and its rows re-added through ItemArray, so every
						// row in ds is in Added state and the later Update inserts it.
						ds.Tables.Add(resultDataSet.Tables[i].Clone());
						for(int j=0;j<resultDataSet.Tables[i].Rows.Count;j++)
						{
							ds.Tables[i].Rows.Add(resultDataSet.Tables[i].Rows[j].ItemArray);
						}
					}
				}
				try
				{
					context.BeginTrans();
					IDbConnection conn = context.Connection;
					for(int i = 0;i<ds.Tables.Count;i++)
					{
						// Tables are written through the open transaction; the file is deleted
						// only after the commit, so a failed restore keeps it for another attempt.
						context.db.Update(conn,ds.Tables[i],context.Transaction);
					}
					context.Commit();
					File.Delete(files[0]);
				}
				catch(Exception ex)
				{
					context.Rollback();
					throw ex;
				}
			}
		}
		public void LoadInit(int[] deptids,DateTime date,Context context)
		{
		}
		public void LoadInit(int deptid,DateTime[] dates,Context context)
		{

		}
	}
}
