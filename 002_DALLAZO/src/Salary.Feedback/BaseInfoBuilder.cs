/*
 * Builds an in-memory DataSet of department, section and employee base records, with columns taken
 * from the item lists of a FeedbackFrame. The constructor creates the tables, their keys and the
 * column lists for the queries. After that, AddDept, AddSec and AddEmp pass object IDs to Add,
 * which queries the database from the given date to the end of its month and merges the rows it
 * gets back into the tables. Section and employee results also create any missing parent
 * department and section rows, which keeps the tables linked by dept_id and sec_id. Callers read
 * the results through the table properties.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using Fetch.Common;

using Salary.Common;
using Salary.Common.Context;
using Salary.Common.DataSqlHelper;
using Salary.Common.Field;
using Salary.DataAccess;
using Salary.Menu;
using DataTable = System.Data.DataTable;


namespace Salary.Feedback
{
		public class BaseInfoBuilder
		{
				/// <summary>
				/// Holds every table built here; the properties below look tables up by name, so
				/// the names used in the constructor and in Add must match them.
				/// </summary>
				private DataSet baseinfo;

				public DataSet	BaseInfo
						{
								get
										{
												return baseinfo;
										} 
						}
				public DataTable DeptInfo
						{
								get
										{
												return baseinfo.Tables["DeptInfo"];
										} 
						}
				public DataTable SecInfo
						{
								get
										{
												return baseinfo.Tables["SecInfo"];
										} 
						}
				public DataTable EmpInfo
						{
								get
										{
												return baseinfo.Tables["EmpInfo"];
										} 
						}

				/// <summary>
				/// Returns null unless the constructor created this table, which happens only when
				/// the logon context has a NetLogin entry; nothing in this class adds rows to it.
				/// </summary>
				public DataTable DeptList
						{
								get
										{
												return baseinfo.Tables["DeptList"];
										} 
						}
				private Context context;
				/// <summary>
				/// Name of the last department item; when a section or employee query has to add a
				/// missing department row, this column gets the feedback date instead of the
				/// queried value.
				/// </summary>
				private string LastFeedbackTimeDataField;
				/// <summary>
				/// Comma-separated column lists for the three queries; Add copies one of them into
				/// a local string before appending bgn_date, so these fields keep their constructor
				/// values.
				/// </summary>
				string deptselect = " ";
				string secselect = " ";
				string empselect = " ";
				public BaseInfoBuilder(Salary.Feedback.DataAccess.FeedbackFrame frame, Context context)
						
						{
								this.context = context;
								// Assumes the department item list has at least one item.
								this.LastFeedbackTimeDataField = frame.DeptItem[frame.DeptItem.Count - 1].Name;
								string[] deptFields = new string[frame.DeptItem.Rows.Count];
								string[] secFields = new string[frame.SecItem.Rows.Count];
								string[] empFields = new string[frame.EmpItem.Rows.Count];
								this.baseinfo = new DataSet();
								DataTable deptbaseinfo = baseinfo.Tables.Add("DeptInfo");
								for (int i = 0; i < deptFields.Length; i ++)
										{
												// Only the DataType of this DataField is used, to
												// give the column its .NET type.
												DataField f = new DataField(frame.DeptItem[i].Name, "");
												
												deptbaseinfo.Columns.Add(frame.DeptItem[i].Name, f.DataType.Type);
												deptFields[i] = frame.DeptItem[i].Name;
										}
								// The status column is added last; Add relies on this by copying
								// every column but the last from query rows and writing the status
								// into the last slot.
								deptbaseinfo.Columns.Add("stat", typeof(string));
								// Keying by dept_id makes Rows.Add throw on a second row for the
								// same department, which is why Add removes an old department row
								// before adding the new one.
								deptbaseinfo.PrimaryKey = new DataColumn[]{deptbaseinfo.Columns["dept_id"]};
								
								DataTable secbaseinfo = baseinfo.Tables.Add("SecInfo");
								for (int i = 0; i < secFields.Length; i ++)
										{
												DataField f = new DataField(frame.SecItem[i].Name, "");
												
												secbaseinfo.Columns.Add(frame.SecItem[i].Name, f.DataType.Type);
												secFields[i] = frame.SecItem[i].Name;
										}
								secbaseinfo.Columns.Add("stat", typeof(string));
								// A section is unique only within its department, which matches
								// the dept_id * 1000 + sec_id encoding of section IDs in Add.
								secbaseinfo.PrimaryKey = new DataColumn[]{secbaseinfo.Columns["dept_id"], secbaseinfo.Columns["sec_id"]};
								
								DataTable empbaseinfo = baseinfo.Tables.Add("EmpInfo");
								for (int i = 0; i < empFields.Length; i ++)
										{
												DataField f = new DataField(frame.EmpItem[i].Name, "");
												
												empbaseinfo.Columns.Add(frame.EmpItem[i].Name, f.DataType.Type);
												empFields[i] = frame.EmpItem[i].Name;
										}
								empbaseinfo.Columns.Add("stat", typeof(string));
								// Employees are keyed by name plus three other items, not by
								// emp_id; Add renames older rows that share these values so that a
								// new row does not break this key.
								empbaseinfo.PrimaryKey = new DataColumn[]{empbaseinfo.Columns["emp_name"], empbaseinfo.Columns["dfc00"], empbaseinfo.Columns["efc05"], empbaseinfo.Columns["efc02"]};

								// DeptList exists only for a network logon; it has the department
								// columns plus an unlock flag, and no status column.
								if (context.Logon["NetLogin"] != null)
										{
												DataTable deptlist = baseinfo.Tables.Add("DeptList");
												for (int i = 0; i < deptFields.Length; i ++)
														{
																DataField f = new DataField(frame.DeptItem[i].Name, "");
																deptlist.Columns.Add(frame.DeptItem[i].Name, f.DataType.Type);
														}
												deptlist.Columns.Add("unlock", typeof(int));
												deptlist.PrimaryKey = new DataColumn[]{deptlist.Columns["dept_id"]};
										}
								// Each query must also return the columns of every parent table,
								// because section and employee rows are used to create missing
								// department and section rows.
								deptselect = String.Join(",", deptFields);
								secselect = String.Join(",", secFields);
								empselect = String.Join(",", empFields);
								foreach (string g in deptFields)
										{
												// This is a substring test on the joined list, so a
												// field is appended only when its name occurs
												// nowhere in the list yet; for example, dept_id is
												// appended to a section list of sec_id,sec_name.
												if (secselect.IndexOf(g) < 0)
														{
																secselect = secselect + "," + g;
														}
												if (empselect.IndexOf(g) < 0)
														{
																empselect = empselect + "," + g;
														}
										}
								foreach (string g in secFields)
										{
												if (empselect.IndexOf(g) < 0)
														{
																empselect = empselect + "," + g;
														}
										}
						}
						
		
				
				/// <summary>
				/// The IDs are matched against dept_id.
				/// </summary>
				public void AddDept(DateTime DataTime, int[] ObjIDs, string stat, RuntimeInfo info)
						{
								this.Add(DataTime, "department", ObjIDs, stat, info);
						}
				/// <summary>
				/// Each ID must be dept_id * 1000 + sec_id, because Add filters on that expression;
				/// for example, section 3 of department 12 is passed as 12003.
				/// </summary>
				public void AddSec(DateTime DataTime, int[] ObjIDs, string stat, RuntimeInfo info)
						{
								this.Add(DataTime, "section", ObjIDs, stat, info);
						}
				/// <summary>
				/// Skips employees already in EmpInfo and sends the rest to Add in batches of at
				/// most 300 IDs, which keeps each IN list bounded; 650 new IDs give calls with 300,
				/// 300 and 50 IDs. A duplicate inside ObjIDs is not filtered out here.
				/// </summary>
				public void AddEmp(DateTime DataTime, int[] ObjIDs, string stat, RuntimeInfo info)
						{
								DataTable emptable = baseinfo.Tables["EmpInfo"];
								ArrayList allempid = new ArrayList();
								for (int i = 0; i < ObjIDs.Length; i ++)
										{
												DataRow[] ts = emptable.Select("emp_id=" + ObjIDs[i]);
												if (ts.Length == 0)
														{
																allempid.Add(ObjIDs[i]);
																if (allempid.Count == 300)
																		{
																				this.Add(DataTime, "employee", (int[])allempid.ToArray(typeof(int)), stat, info);
																				allempid.Clear();
																		}
														}
										}
								// Sends the remainder left after the last full batch; nothing is
								// sent when every ID was already present.
								if (allempid.Count > 0)
										{
												this.Add(DataTime, "employee", (int[])allempid.ToArray(typeof(int)), stat, info);
										}
						}
		
		        /// <summary>
		        /// Queries base data for the given IDs and merges it into the matching table,
		        /// tagging rows with stat; an empty ID array returns before any query is run.
		        /// </summary>
		        public void Add(DateTime DataTime, string ObjType, int[] ObjIDs, string stat, RuntimeInfo info)
		                {
												if (ObjIDs.Length == 0)
														return;
		                		TableClause tableClause = new TableClause();
		                		// The time range is set on a clone, so the caller's RuntimeInfo is
		                		// left unchanged; the range runs from the given date through the
		                		// last day of its month.
		                		RuntimeInfo tmpinfo = info.Clone();
		                		tmpinfo.Time.FromDate = DataTime;
		                		tmpinfo.Time.ToDate = PowerTools.LastDayOfMonth(DataTime);
		                		string objselect = "";
		                		StringBuilder objwhere = new StringBuilder();
		                		// Only these three type strings are handled; each one picks the
		                		// column list and opens the IN filter on the matching key.
		                		switch (ObjType)
		                				{
		                						case "department":
		                								objselect = deptselect;
		                								// The list starts with 0, so the SQL stays valid
		                								// syntax before any ID is appended; the IDs are
		                								// integers and need no quoting. IDs 5 and 7 give "
		                								// and dept_id in (0,5,7) ".
		                								objwhere.Append(" and dept_id in (0");
		                								break;
		                						case "section":
		                								objselect = secselect;
		                								objwhere.Append(" and dept_id * 1000 + sec_id in (0");
		                								break;
		                						case "employee":
		                								objselect = empselect;
		                								objwhere.Append(" and emp_id in (0");
		                								break;
		                				}
		                		for (int i = 0; i < ObjIDs.Length; i ++)
		                				objwhere.Append("," + ObjIDs[i].ToString());
		                		objwhere.Append(") ");
		                		// bgn_date is selected for the ordering; because DISTINCT then
		                		// includes it, one object can come back once for each dated
		                		// version.
		                		objselect += " ,bgn_date";
		                		// The table clause is derived from the selected column list, so
		                		// every queried column must belong to a table it can resolve.
		                		tableClause.AddTable(objselect);
		                		string sql = @"Select distinct " + objselect + @" From " + tableClause.FromTableString(tmpinfo.Time, context);
		                		WhereBuilder where = new WhereBuilder();
		                		where.AddAnd(tableClause.BuildRelationSql());                                
		                		where.AddAnd(tableClause.BuildTimeSql(tmpinfo.Time, context));
		                		where.AddAnd(tableClause.BuildVersionSql(tmpinfo.Time, context));
												// The ID filter starts with " and", so it has to be
												// appended after the built WHERE conditions.
												sql += where.EndString();
		                		sql += objwhere.ToString();
		                		// Newest versions come first; the merge below depends on this
		                		// order.
		                		sql += @" order by bgn_date desc";
		                		// Field prefixes are applied to the finished SQL text, so this
		                		// step must run after every part has been joined.
		                		sql = tableClause.AttechFieldPrefix(sql);
		                		DataSet idset = new DataSet();
		                		IDbCommand cmd = context.GetCommand();
		                		cmd.CommandText = sql;
		                		// Only the first table of idset is read below.
		                		context.db.Fill(cmd, idset);
		                		switch (ObjType)
		                				{
		                						case "department":

		                								DataTable deptnewinfo = baseinfo.Tables["DeptInfo"];
		                								// Each row read replaces any existing row with the
		                								// same dept_id, whether it came from this result or
		                								// an earlier call. Because rows arrive newest first,
		                								// a department ends up holding the last row read for
		                								// it, which is its earliest bgn_date in the result,
		                								// together with the new stat.
		                								foreach (DataRow newrow in idset.Tables[0].Rows)
		                										{//处理新read到的
		                												DataRow[] hasoldrow = deptnewinfo.Select("dept_id=" + newrow["dept_id"]);
		                												if (hasoldrow.Length > 0)
		                														{//删掉老的，（为发生改变的行记上日期）
		                																deptnewinfo.Rows.Remove(hasoldrow[0]);
		                														}
		                												
		                												object[] addrow = new object[deptnewinfo.Columns.Count];
		                												for (int i = 0; i < deptnewinfo.Columns.Count - 1; i ++)
		                														{

		                																// dud02 is set to the feedback date instead of the
		                																// queried value.
		                																if (deptnewinfo.Columns[i].ColumnName == "dud02")
		                																		addrow[i] = DataTime;
		                																else
		                																		addrow[i] = newrow[deptnewinfo.Columns[i].ColumnName];
		                														}
		                												addrow[deptnewinfo.Columns.Count - 1] = stat;
		                												deptnewinfo.Rows.Add(addrow);
		                										}
		                								break;
		                						case "section":
		                								DataTable secnewinfo = baseinfo.Tables["SecInfo"];
		                								foreach (DataRow newrow in idset.Tables[0].Rows)
		                										{
		                												// Adds the parent department if it is missing, with
		                												// an empty stat and the last department item set to
		                												// the feedback date.
		                												DataRow[] deptrow = baseinfo.Tables["DeptInfo"].Select("dept_id=" + newrow["dept_id"]);
		                												if (deptrow.Length == 0)
		                														{
		                																object[] addrow = new object[baseinfo.Tables["DeptInfo"].Columns.Count];
		                																for (int i = 0; i < baseinfo.Tables["DeptInfo"].Columns.Count - 1; i ++)
		                																		{

		                																				if (baseinfo.Tables["DeptInfo"].Columns[i].ColumnName != this.LastFeedbackTimeDataField)
		                																						addrow[i] = newrow[baseinfo.Tables["DeptInfo"].Columns[i].ColumnName];
		                																				else
		                																						addrow[i] = DataTime;
		                																		}
		                																addrow[baseinfo.Tables["DeptInfo"].Columns.Count - 1] = "";
		                																baseinfo.Tables["DeptInfo"].Rows.Add(addrow);
		                														}
		                												// An existing section row is left as it is, so the
		                												// first row read, the one with the newest bgn_date,
		                												// is kept; only new sections get stat.
		                												if (secnewinfo.Select("sec_id=" + newrow["sec_id"] + " and dept_id ='" + newrow["dept_id"] + "'").Length > 0)
		                														{
		                														}
		                												else
		                														{
		                																object[] addrow = new object[secnewinfo.Columns.Count];
		                																for (int i = 0; i < secnewinfo.Columns.Count - 1; i ++)
		                																		{
		                																				addrow[i] = newrow[secnewinfo.Columns[i].ColumnName];
		                																		}
		                																addrow[secnewinfo.Columns.Count - 1] = stat;
		                																secnewinfo.Rows.Add(addrow);
		                														}
		                										}
		                								break;

		                						case "employee":
		                								DataTable msempnewinfo = baseinfo.Tables["EmpInfo"];
		                								foreach (DataRow newrow in idset.Tables[0].Rows)
		                										{//处理新read到的
		                												DataRow[] deptrow = baseinfo.Tables["DeptInfo"].Select("dept_id=" + newrow["dept_id"]);
		                												if (deptrow.Length == 0)
		                														{
		                																object[] addrow = new object[baseinfo.Tables["DeptInfo"].Columns.Count];
		                																for (int i = 0; i < baseinfo.Tables["DeptInfo"].Columns.Count - 1; i ++)
		                																		{
		                																				if (baseinfo.Tables["DeptInfo"].Columns[i].ColumnName != this.LastFeedbackTimeDataField)
		                																						addrow[i] = newrow[baseinfo.Tables["DeptInfo"].Columns[i].ColumnName];
		                																				else
		                																						addrow[i] = DataTime;
		                																		}
		                																addrow[baseinfo.Tables["DeptInfo"].Columns.Count - 1] = "";
		                																baseinfo.Tables["DeptInfo"].Rows.Add(addrow);
		                														}
		                												// Adds the parent section if it is missing, also
		                												// with an empty stat; only sections added through
		                												// AddSec carry the passed stat.
		                												deptrow = baseinfo.Tables["SecInfo"].Select("dept_id=" + newrow["dept_id"] + " and sec_id=" + newrow["sec_id"]);
		                												if (deptrow.Length == 0)
		                														{
		                																object[] addrow = new object[baseinfo.Tables["SecInfo"].Columns.Count];
		                																for (int i = 0; i < baseinfo.Tables["SecInfo"].Columns.Count - 1; i ++)
		                																		{
		                																				addrow[i] = newrow[baseinfo.Tables["SecInfo"].Columns[i].ColumnName];
		                																		}
		                																addrow[baseinfo.Tables["SecInfo"].Columns.Count - 1] = "";
		                																baseinfo.Tables["SecInfo"].Rows.Add(addrow);
		                														}

		                												// An employee that is already present, from an
		                												// earlier call or from an earlier row of this
		                												// result, keeps its data; only its stat may change.
		                												DataRow[] hasoldrow = msempnewinfo.Select("emp_id=" + newrow["emp_id"]);
		                												if (hasoldrow.Length > 0)
		                														{
		                																//人员的信息不发是改，除了状态。
		                																if (stat == "增加" || stat == "全信息")
		                																		{
		                																				// The status is the last column.
		                																				hasoldrow[0][msempnewinfo.Columns.Count - 1] = stat;
		                																		}
		                														}
		                												else
		                														{
		                																object[] addrow = new object[msempnewinfo.Columns.Count];
                                                                                                                                // Keeps the cleaned name for the conflict search
                                                                                                                                // that follows the loop.
                                                                                                                                string empname = "";
		                																for (int i = 0; i < msempnewinfo.Columns.Count - 1; i ++)
		                																		{
		                																				string ss = msempnewinfo.Columns[i].ColumnName;
		                																				object s = newrow[ss];
		                																				if (String.Compare(ss, "emp_name", true) == 0)
		                                                                                                                                        {
		                                                                                                                                                // All spaces are removed from the name before it
		                                                                                                                                                // becomes part of the key; the cast expects a string
		                                                                                                                                                // value in this column.
		                                                                                                                                                s = ((String)s).Replace(" ", "");
                                                                                                                                                empname = s.ToString();
                                                                                                                                        }
		                                                                                                                                addrow[i] = s;
		                																		}
		                																addrow[msempnewinfo.Columns.Count - 1] = stat;
												//以前发生过EmpInfo表的一下几个列加起来不能唯一,删完修改没问题,删除机构或编号，再改部门安排，到再计算发生问题，修改完姓名职等也测试过发生问题了
		                                                                                                                                hasoldrow = msempnewinfo.Select("emp_name='"+empname.Replace("'", "''")+"' and dept_id="+newrow["dept_id"]+" and efc02='"+Convert.ToString(newrow["efc02"]).Replace("'", "''")+"' and efc05='"+Convert.ToString(newrow["efc05"]).Replace("'", "''")+"'");
		                                                                                                                                //考虑前导字符，影响系统操作，只去冲突
		                                                                                                                                if (hasoldrow.Length > 0)//会导致表的主键冲突
		                                                                                                                                                for (int i = 0; i < hasoldrow.Length; i++)
		                                                                                                                                                {
                                                                                                                                                        // Each matching older row gets a leading underscore,
                                                                                                                                                        // so "AB" becomes "_AB" and no longer collides with
                                                                                                                                                        // the new row's key; single quotes in the values are
                                                                                                                                                        // doubled for the filter expression.
                                                                                                                                                        DataRow hasoldname = hasoldrow[i];
                                                                                                                                                        hasoldname["emp_name"] = "_" + hasoldname["emp_name"];
		                                                                                                                                                }
		                																// The new row is added only after the renaming,
		                																// because adding it first could break the EmpInfo
		                																// primary key.
		                																msempnewinfo.Rows.Add(addrow);
		                														}
		                										}
		                								break;
		                				}
		                }
		}
}
