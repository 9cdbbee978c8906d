/*
 * Applies a received feedback package to the local salary database as a background task. Run opens
 * an update and calls Receive, which runs its phases in a fixed order: Restore, then NewObject,
 * then UpdateNode, then DelNode. Every phase reads the shared match DataSet, where each source key
 * (dept_id, sec_id, emp_id) is paired with a local key in a matching "_match" column, and 0 means
 * no local counterpart yet. NewObject fills in those zeros, so it must run before the update and
 * delete phases look the keys up. CheckMode limits the work to UpdateNode and makes Run cancel the
 * update instead of ending it.
 */
using System;
using Salary.DataConfig;
using Salary.Common;
using Salary.DataAccess;
using Salary.Common.ExecuteInfo;
using Salary.DataModi.Import;
using System.Collections;
using Salary.DataModi;
using Salary.Common.Field;
using Fetch.Common;
using System.Data;
using Salary.Common.Expression;
using Salary.Common.Etype;
using Salary.Common.Time;
using Salary.DataConfig.Field;
using Salary.Feedback;
using Salary.Common.Context;
using Salary.Feedback.DataAccess;
using System.Collections.Specialized;


namespace Salary.Feedback
{
	public class FeedbackReceiver:IBackgroundTask
	{
		/// <summary>
		/// Supplies the node list, the node data (FeedbackData), the DeptInfo/SecInfo/EmpInfo
		/// tables whose "stat" column decides which objects are handled, and the optional DeptList
		/// used by CancelLock.
		/// </summary>
		private Feedback feedback;
		/// <summary>
		/// When true, node rows with state -1 are processed instead of state 1, the dud03 shift
		/// around the run is applied and CancelLock may run; the ext-table branch also reverses
		/// what it writes.
		/// </summary>
		private bool back;
		
		/// <summary>
		/// Holds the tables "Dept", "Sec" and "Emp"; NewObject writes newly created local IDs into
		/// their "_match" columns, which later phases read.
		/// </summary>
		public DataSet match;
		/// <summary>
		/// Its DocumentElement is handed to the import executor and to ext properties so they can
		/// record execution information.
		/// </summary>
		public ExceuteInformation eif;
		private FeedbackData data
		{
			get
			{
				return feedback.feedbackdata;
			}
		}

		/// <summary>
		/// Provides the Context used for every query and transaction; Run brackets the whole job
		/// with its BeginUpdate and EndUpdate/CancelUpdate.
		/// </summary>
		private Update update;

		private Context context
		{
			get
			{
				return update.Context;
			}
		}

		/// <summary>
		/// When true, Restore, NewObject and DelNode are skipped, ext nodes append execution info
		/// instead of saving, and Run cancels the update.
		/// </summary>
		public bool CheckMode=false;	//在比较时，需要设置为True;
		public FeedbackReceiver(Feedback feedback, bool back, DataSet match, ExceuteInformation eif, Update update)
		{
			this.feedback = feedback;
			this.back=back;
			this.match=match;
			this.eif=eif;
			this.update=update;
		}

		
		/// <summary>
		/// Runs all phases, committing and reopening the transaction after each one, so a later
		/// failure leaves the earlier phases' committed work in place.
		/// </summary>
		public void Receive()
		{
			if(back)
			{
				// Joins every Dept row's dept_id_match into an IN list; for example, matches 12, 0
				// and 7 give "12,0,7".
				string dept_ids="";

				for(int i=0;i<match.Tables["Dept"].Rows.Count;i++)
				{
					int dept_id=(int)match.Tables["Dept"].Rows[i]["dept_id_match"];
					if(i>0)
					{
						dept_ids+=",";
					}
					dept_ids+=dept_id;
				}
				// DBString formats the current date for this database so it can be concatenated
				// straight into the SQL.
				string date=context.db.DBString(TimeController.CurrentDate(context));
				// Moves dud03 back one day on matched departments' current unfix records; the same
				// shift is undone with +1 after the phases finish.
				string sql="update departmentunfix set dud03=adddate(dud03,-1) where dept_id in ("+ dept_ids+")  and departmentunfix.bgn_date="+
					date+" and departmentunfix.implement_date<="+date+" and departmentunfix.disable_date>="+date
					+ " and dud03 is not null";
				context.ExecuteNonQuery(sql);
			}

			if(!CheckMode)
			{
				BackgroundTaskContainer.SetMessage(this._BackgroundTaskID, "开始导入...");
			}
			else
			{
				BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,"开始比较...");
			}

			try
			{
				// The feedback data's connection must stay open while the phases read node data;
				// the finally block closes it even on failure.
				feedback.FeedbackData.AccessCon.Open();

				if(!CheckMode)
				{
					Restore();
					context.Commit();
					context.BeginTrans();

					NewObject();
					context.Commit();
					context.BeginTrans();
				}

				// UpdateNode runs in both modes, and is the only phase that runs in CheckMode.
				UpdateNode();
				context.Commit();
				context.BeginTrans();
				if(!CheckMode)
				{
					DelNode();
					context.Commit();
					context.BeginTrans();
				}
				if(back)
				{
					// The list is rebuilt here because NewObject may have replaced zero
					// dept_id_match values with new local IDs since the first shift.
					string dept_ids="";

					for(int i=0;i<match.Tables["Dept"].Rows.Count;i++)
					{
						int dept_id=(int)match.Tables["Dept"].Rows[i]["dept_id_match"];
						if(i>0)
						{
							dept_ids+=",";
						}
						dept_ids+=dept_id;
					}
					string date=context.db.DBString(TimeController.CurrentDate(context));
					string sql="update departmentunfix set dud03=adddate(dud03,1) where dept_id in ("+ dept_ids+")  and departmentunfix.bgn_date="+
						date+" and departmentunfix.implement_date<="+date+" and departmentunfix.disable_date>="+date
						+ " and dud03 is not null";
					context.ExecuteNonQuery(sql);
					context.Commit();
					context.BeginTrans();

					// CancelLock only runs when the feedback carries a DeptList.
					if(feedback.DeptList!=null)
					{
						CancelLock();
					}
					context.Commit();
					context.BeginTrans();
				}
			}
			catch(Exception ew)
			{
				// Rethrows with an empty message and keeps the original exception as the inner
				// exception.
				throw new Exception("",ew);
			}
			finally
			{
				feedback.FeedbackData.AccessCon.Close();
			}
			
		}
		/// <summary>
		/// For each DeptList row flagged unlock=1, copies dud02 into dud03 on that department's
		/// current unfix record. The dept_id is used as given and is not translated through the
		/// match table. The date is written in quotes using DateTime's default string form.
		/// </summary>
		private void CancelLock()
		{
			DataRow[] rows = feedback.DeptList.Select("unlock=1");
			string formatstring = "正在解除锁定，已经修改{0}个，共"+rows.Length+"个";
			
			int count = 0;
			int attemp = 0;
			for(int i=0;i<rows.Length;i++)
			{
				count ++;
				DataRow row = rows[i];
				int deptID = (int)row["dept_id"];

				DateTime currDate = TimeController.CurrentDate(context);
				string sql = "update departmentunfix set dud03 = dud02 where dept_id = '"+deptID+"'"+
					"and bgn_date <= '" + currDate + "' and end_date > '" + currDate +"'" + 
					" and implement_date <= '" + currDate + "' and disable_date > '" + currDate + "'";
				this.context.ExecuteNonQuery(sql);
				attemp++;

				// count restarts at every 100 rows while attemp keeps growing, so 250 rows post
				// messages at 100 and 200.
				if(count==100)
				{
					count =0;
					BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,String.Format(formatstring,attemp));
				}
				
			}
		}



		/// <summary>
		/// Skips "删除" nodes, which DelNode handles. Sends "扩展表" nodes to UpdateExtNode and every
		/// other node to UpdateNormalNode, committing after each node.
		/// </summary>
		private void UpdateNode()
		{
			
			FeedbackNode[] nodes=feedback.ListNode();
			
			for(int i=0;i<nodes.Length;i++)
			{
				if(nodes[i].Type=="删除")
					continue;
				if(nodes[i].Type=="扩展表")
					UpdateExtNode(context,nodes[i]);
				else
					UpdateNormalNode(context,nodes[i]);
				context.Commit();
				context.BeginTrans();
			}
		}
		/// <summary>
		/// Imports one node's rows for departments, sections or employees through
		/// ImportNormalExecutor, after replacing their source keys with local ones. Rows whose
		/// object is marked "忽略" or has no local match are dropped. Throws when the executor
		/// reports errors or the batch fails.
		/// </summary>
		private void UpdateNormalNode(Context context, FeedbackNode node)
		{
			int state=1;
			if(back)
				state=-1;
			// These are the rows to import; the full table read next is only needed for its column
			// layout.
			DataRow[] rows=data.GetNodeData(node.FrameNode.Name,"state="+state);
			
			if(rows.Length==0)
				return;

			System.Data.DataTable dt=data.GetNodeData(node.FrameNode.Name);
			if(dt==null)
				return;
			
			
			string condition="";
			string reCondition="";
			object[] reObjects=null;
			string[] keys=null;

			System.Data.DataTable muster=null;
			string TableName="";
			
			string errMessage="";

			ImportNormalExecutor executor;
			Import import=new Import();
			DataTableToIMatrix matrix;


			#region 生成导入配置信息
			// Each object kind sets a key template, a filter that requires nonzero matches, the
			// key column names, its info table and its match table. For a section with dept_id 3
			// and sec_id 5, the condition becomes "dept_id=3 and sec_id=5".
			if(string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName,"department",true)==0)
			{
				import.Target=DataTableCategoryEnum.Department;
				condition="dept_id={0}";
				reCondition="dept_id_match<>0";
				reObjects=new object[1];
				keys=new string[1];
				keys[0]="dept_id";
				muster=feedback.DeptInfo;
				TableName="Dept";
			}
			if(string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName,"section",true)==0)
			{
				import.Target=DataTableCategoryEnum.Section;
				condition="dept_id={0} and sec_id={1}";
				reCondition="dept_id_match<>0 and sec_id_match<>0";
				keys=new string[2];
				keys[0]="dept_id";
				keys[1]="sec_id";
				reObjects=new object[2];
				muster=feedback.SecInfo;
				TableName="Sec";
			}
			if(string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName,"employee",true)==0)
			{
				import.Target=DataTableCategoryEnum.Employee;
				condition="emp_id={0}";
				reCondition="emp_id_match<>0";
				keys=new string[1];
				keys[0]="emp_id";
				reObjects=new object[1];
				muster=feedback.EmpInfo;
				TableName="Emp";
			}
			#endregion



			#region 建立导入信息
			// Builds one import item per feedback column, mapped to a field through the first
			// etype of the node's selection. dud03 is never imported here, and columns named in
			// keys are marked as keys.
			FeedbackFrame.FeedbackItemRow[] items=node.FrameNode.GetFeedbackItemRows();
			EtypeSelection ec=new EtypeSelection(node.FrameNode.Etype);
			EtypeData etype=ec.AllEtypes[0];
			TimeScope time=new TimeScope(context);
			for(int i=0;i<items.Length;i++)
			{
				ImportItem oc=new ImportItem();
				oc.ColName=items[i].Name;
				if(oc.ColName=="dud03")
					continue;
				oc.Target=Salary.DataConfig.Field.FieldDictionary.GetField(new DataField(items[i].Name,""),etype,time,context); 

				for(int j=0;j<keys.Length;j++)
				{
					if(keys[j]==items[i].Name)
					{
						oc.IsKey=true;
						break;
					}
				}
				import.Items.Add(oc);
			}
			#endregion
			// Employee rows that carry dept_id also need their dept_id, and sec_id when present,
			// translated to local IDs.
			bool needFilter=false;
			if(string.Compare(node.FrameNode.FeedbackObjectRow.ObjectName,"employee",true)==0 && dt.Columns["dept_id"]!=null)
				needFilter=true;

			// Clone copies only the schema, so the table starts empty and is filled only with
			// translated rows.
			dt=dt.Clone();

			#region 添加数据
			foreach(DataRow dr in rows)
			{
				for(int j=0;j<keys.Length;j++)
				{
					reObjects[j]=dr[keys[j]];
				}

				// A row is used only when exactly one non-"忽略" info row exists and exactly one
				// match row has nonzero local IDs.
				if(muster.Select("("+string.Format(condition,reObjects)+") and stat<>'忽略'").Length==1)
				{
					DataRow[] ren = match.Tables[TableName].Select("(" + string.Format(condition,reObjects) + ") and (" + reCondition + ")");
					if (ren.Length == 1)
					{
						DataRow add=dt.NewRow();
						object[] ojs=dr.ItemArray;
						add.ItemArray =ojs;

						for(int j=0;j<keys.Length;j++)
						{
							// Replaces each key with its local value; for example, a Dept match
							// row with dept_id 3 and dept_id_match 41 turns dept_id 3 into 41.
							add[keys[j]]=(int)ren[0][keys[j]+"_match"];
						}
						dt.Rows.Add(add);
						if(needFilter)
						{
							// The source dept_id is saved before it is overwritten, because the
							// Sec lookup below is keyed on source IDs.
							int dept_id=(int)add["dept_id"];
							
							DataRow[] ds=match.Tables["Dept"].Select("dept_id=" +add["dept_id"]
								+ " and dept_id_match<>0"
								);
							if (ds.Length == 1)
							{
								add["dept_id"]=ds[0]["dept_id_match"];
								if(add.Table.Columns.Contains("sec_id"))
								{
									int sec_id=0;
									ds=match.Tables["Sec"].Select("dept_id="+dept_id
										+" and sec_id="+add["sec_id"]
										+" and sec_id_match<>0 and dept_id_match<>0");
									if(ds.Length==1)
									{
										sec_id=(int)ds[0]["sec_id_match"];
									}
									// When no section match is found, the source sec_id stays in
									// the row.
									if (sec_id != 0) 
									{
										add["sec_id"] = sec_id;
									}
								}
							}
						}
					}
				}
			}
			#endregion



			// Nothing to import, so no progress message is posted and the executor is not built.
			if(dt.Rows.Count==0)
				return;
			if(!CheckMode)
			{
				errMessage="正在修改"+node.FrameNode.Name;
			}
			else
			{
				errMessage="正在比较"+node.FrameNode.Name;
			}
			
			BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,errMessage);

			import.Name=node.FrameNode.Name;
			matrix=new DataTableToIMatrix(dt);
			
			// The runtime info is given dept 0, an empty dept list and the "*0" etype selection.
			RuntimeInfo info=new RuntimeInfo(context);
			info.DeptID=0;
			info.DeptIDs=new int[0];
			info.EC=new EtypeSelection("*0").AllEtypes;

			executor = new ImportNormalExecutor(import,info,time,matrix, this.eif.DocumentElement, update);
			executor.NeedCheck = false;
			// Any constructor error message or a false batch result throws the node name followed
			// by every message, one per line.
			if(executor.ErrorMessages.Length==0 && executor.ExecuteInBatchMode())
			{
				return;
			}
			else
			{
				throw new Exception(node.FrameNode.Name+"\r\n"+string.Join("\r\n",executor.ErrorMessages));
			}
		}

		/// <summary>
		/// Creates local objects for unmatched source objects, in the order departments, sections,
		/// employees. Each pass needs the IDs written by the pass before it. Each new object's ID
		/// is stored back into the match row so later phases find it. Objects marked "忽略" are
		/// skipped.
		/// </summary>
		private void NewObject()
		{
			DataRow[] rows=match.Tables["Dept"].Select("dept_id_match=0");

			string formatstring="正在增加单位，已经增加{0}个，共"+rows.Length+"个";
			
			int count = 0;
			int attemp = 0;
			for(int i=0;i<rows.Length;i++)
			{
				count ++;
				
				DataRow[] nds=feedback.DeptInfo.Select("dept_id = "+rows[i]["dept_id"]);
				if(nds.Length==1 && (string)nds[0]["stat"]!="忽略")
				{
					// ID 0 creates a new department; the name and every DeptInfo column that maps
					// to a DepartmentFix or DepartmentUnFix field, and is neither fix nor ext, are
					// copied in.
					Department dept=new Department(0);
					dept.SetEnv(context, new TimeScope(context));
					dept.BeginUpdate();
					dept[DataField.DeptName.FieldDesc]=nds[0]["dept_name"];
					

					for(int j=0;j<feedback.DeptInfo.Columns.Count;j++)
					{
						DataField df=new DataField(feedback.DeptInfo.Columns[j].ColumnName,"");
						if(df.Table==Salary.Common.Field.DataTable.DepartmentFix
							|| df.Table==Salary.Common.Field.DataTable.DepartmentUnFix)
							if(!df.IsFix && !df.IsExt)
								dept[df]=nds[0][j];

					}
					dept.EndUpdate();
					attemp++;

					rows[i]["dept_id_match"]=dept.IDS[0];
				}

				if(count==100)
				{
					count =0;
					BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,String.Format(formatstring,attemp));
				}

			}

			rows=match.Tables["Sec"].Select("sec_id_match=0");

			formatstring="正在增加部门，已经增加{0}个，共"+rows.Length+"个";
			
			count = 0;
			attemp = 0;

			for(int i=0;i<rows.Length;i++)
			{
				count ++;
				DataRow[] nds=this.feedback.SecInfo.Select("dept_id = " + rows[i]["dept_id"]+" and sec_id = "+rows[i]["sec_id"]);
				if(nds.Length==1 && (string)nds[0]["stat"]!="忽略")
				{
					int dept_id=0;
					
					DataRow[] drs=match.Tables["Dept"].Select("dept_id="+nds[0]["dept_id"]);
					if(drs.Length==1)
					{
						dept_id=(int)drs[0]["dept_id_match"];
					}
					// A section whose department still has no local match is not created.
					if(dept_id==0)
						continue;
					Section sec=new Section(dept_id,0);
					sec.SetEnv(context, new TimeScope(context));
					attemp++;
					sec.BeginUpdate();
					sec[DataField.SecName.FieldDesc]=nds[0]["sec_name"];
					for(int j=0;j<feedback.SecInfo.Columns.Count;j++)
					{
						DataField df=new DataField(feedback.SecInfo.Columns[j].ColumnName,"");
						if(df.Table==Salary.Common.Field.DataTable.Section
							&& !df.IsFix && !df.IsExt)
							sec[df]=nds[0][j];

					}
					sec.EndUpdate();
					// Both match columns are written, so DelNode's and UpdateNormalNode's filters
					// requiring nonzero dept and sec matches accept this row.
					rows[i]["dept_id_match"]=dept_id;
					rows[i]["sec_id_match"]=sec.IDS[0];
				}
				if(count==100)
				{
					count =0;
					BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,String.Format(formatstring,attemp));
				}
			}

			rows=match.Tables["Sec"].Select("sec_id_match=0");
			count = 0;
			attemp = 0;
			rows=match.Tables["Emp"].Select("emp_id_match=0");

			formatstring="正在增加个人，已经增加{0}个，共"+rows.Length+"个";
			for(int i=0;i<rows.Length;i++)
			{
				count ++;
				DataRow[] nds=feedback.EmpInfo.Select("emp_id = "+rows[i]["emp_id"]);
				if(nds.Length==1 && (string)nds[0]["stat"]!="忽略")
				{
					
					int dept_id=0;
					int sec_id=0;
					
					DataRow[] drs=this.match.Tables["Dept"].Select("dept_id="+nds[0]["dept_id"]);
					if(drs.Length==1)
					{
						dept_id=(int)drs[0]["dept_id_match"];
					}
					// Employees are created only when their department is matched, and also their
					// section when EmpInfo has sec_id.
					if(dept_id==0)
						continue;
					if(nds[0].Table.Columns.Contains("sec_id"))
					{
						drs=this.match.Tables["Sec"].Select("dept_id="
							+nds[0]["dept_id"]+" and sec_id="+nds[0]["sec_id"]);
						if(drs.Length==1)
						{
							sec_id=(int)drs[0]["sec_id_match"];
						}
						if(sec_id==0)
							continue;
					}


					Employee emp=new Employee(0);
					emp.SetEnv(context, new TimeScope(context));
					emp.BeginUpdate();
					emp[DataField.EmpName.FieldDesc]=nds[0]["emp_name"];

					
					// Without an etype_id column, the etype is the intersection of the etype
					// selections of every non-ext employee node that has an etype and holds data
					// for this employee. The search stops once one etype remains. The first
					// remaining etype is used, or 0 if none are left.
					if(!nds[0].Table.Columns.Contains("etype_id"))
					{
						int type=0;

						FeedbackNode[] nodes=feedback.ListNode();
						EtypeCollection ec=new EtypeSelection("*0").AllEtypes;
						for(int j=0;j<nodes.Length;j++)
						{
							if(nodes[j].Type=="扩展表")
								continue;
							if(nodes[j].Etype=="" || nodes[j].Etype ==null)
								continue;


							if(string.Compare(nodes[j].FrameNode.FeedbackObjectRow.ObjectName,"employee",true)!=0)
								continue;

							if(!data.Contains((int)nds[0]["emp_id"],nodes[j].FrameNode.Name))
								continue;

							ec=ec.And(new EtypeSelection(nodes[j].Etype).AllEtypes);
							if(ec.Count==1)
								break;
						}
						if(ec.Count>0)
							type=ec[0].ID;

						emp[DataField.EtypeID.FieldDesc]=type;
					}
					else
					{
						emp[DataField.EtypeID.FieldDesc]=nds[0]["etype_id"];
					}
					emp[DataField.DeptID.FieldDesc]=dept_id;
					// Without a sec_id column, the fixed value 1000 is written as the section.
					if(!nds[0].Table.Columns.Contains("sec_id"))
					{
						emp[DataField.SecID.FieldDesc]=1000;
					}
					else
					{
						emp[DataField.SecID.FieldDesc]=sec_id;
					}
					emp.EndUpdate();
					
					rows[i]["emp_id_match"]=emp.IDS[0];

					attemp++;
				}
				if(count==100)
				{
					count =0;
					BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,String.Format(formatstring,attemp));
				}
			}
		}

		/// <summary>
		/// Finds matched employees with no current Employeefix record, meaning no record whose
		/// begin, end, implement and disable dates all bracket today. It then restores them for
		/// today through ObjectRestore. A null scalar is taken as no such record.
		/// </summary>
		public void Restore()
		{
			DateTime date = TimeController.CurrentDate(context);
			string sql=@"select emp_id from Employeefix where bgn_date<={0}"
				+" and end_date>={0}"
				+" and implement_date<={0}"
				+" and disable_date>={0}"
				+" and emp_id={1}";
			ArrayList outDated=new ArrayList();
			DataRow[] rows=match.Tables["Emp"].Select("emp_id_match<>0");
			string formatstring="正在恢复人员，已经恢复{0}人，共"+rows.Length+"人";
			int count = 0;
			for(int i=0;i<rows.Length;i++)
			{
				count ++;
				object t=context.ExecuteScalar(string.Format(sql,context.db.DBString(date),rows[i]["emp_id_match"]));
				if(t==null)
				{
					outDated.Add(rows[i]["emp_id_match"]);
				}
				if(count==100)
				{
					count =0;
					// The message shows the loop index, so the first one, posted at i = 99, reads
					// 99.
					BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,String.Format(formatstring,i));
				}

				
			}
			if(outDated.Count>0)
			{
				// The cast requires every collected emp_id_match to be a boxed int.
				int[] empIDs=(int[])outDated.ToArray(typeof(int));
				ObjectRestore.Restore(DataTableCategoryEnum.Employee, empIDs, date, date, this.update.Context);
			}
			
		}

		
		/// <summary>
		/// Deletes matched local objects listed in "删除" nodes, handling employees first, then
		/// sections, then departments. Only rows with the current state are handled, and only when
		/// exactly one non-"忽略" info row exists and a nonzero local match is found.
		/// </summary>
		private void DelNode()
		{
			// count and attemp are shared by all three passes and all nodes, so progress counts
			// accumulate while each message's total is per node.
			int count=0;
			int attemp=0;
			int state=1;
			if(back)
				state=-1;

			FeedbackNode[] nodes=feedback.ListNode();
			for(int i=0;i<nodes.Length;i++)
			{
				if(nodes[i].Type!="删除")
					continue;
				if(string.Compare(nodes[i].FrameNode.FeedbackObjectRow.ObjectName,"employee",true)!=0)
					continue;
				if(!data.Contains(nodes[i].FrameNode.Name))
					continue;
				DataRow[] rows= data.GetNodeData(nodes[i].FrameNode.Name,"state="+state);
				if(rows.Length==0)
					continue;
				string formatstring="正在删除，已经删除{0}个，共"+rows.Length+"个";

				foreach(DataRow row in rows)
				{
					count++;
					int emp_id=int.Parse(row["emp_id"].ToString());
					if(feedback.EmpInfo.Select("emp_id =" + emp_id+ " and stat<>'忽略'").Length==1)
					{
						DataRow[] ds=match.Tables["Emp"].Select("emp_id=" + emp_id);
						if(ds.Length==1)
						{
							emp_id=(int)ds[0]["emp_id_match"];
							if(emp_id!=0)
							{
								Employee emp=new Employee(emp_id);
								emp.SetEnv(context, new TimeScope(context));
								emp.Delete();
								attemp++;
							}
						}
					}
					if(count==100)
					{
						count =0;
						BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,String.Format(formatstring,attemp));
					}
				}
			}

			for(int i=0;i<nodes.Length;i++)
			{
				if(nodes[i].Type!="删除")
					continue;
				if(string.Compare(nodes[i].FrameNode.FeedbackObjectRow.ObjectName,"section",true)!=0)
					continue;
				if(!data.Contains(nodes[i].FrameNode.Name))
					continue;
				DataRow[] rows= data.GetNodeData(nodes[i].FrameNode.Name,"state="+state);
				if(rows.Length==0)
					continue;
				string formatstring="正在删除，已经删除{0}个，共"+rows.Length+"个";

				foreach(DataRow row in rows)
				{
					count ++;
					int dept_id=int.Parse(row["dept_id"].ToString());
					int sec_id=int.Parse(row["sec_id"].ToString());
					if(feedback.SecInfo.Select("dept_id =" 
						+ dept_id 
						+ " and sec_id="
						+ sec_id
						+ " and stat<>'忽略'").Length==1)
					{
						// Both local IDs must be nonzero for a section to be deleted.
						DataRow[] ds=match.Tables["Sec"].Select("dept_id="+dept_id
							+" and sec_id="+sec_id
							+" and dept_id_match<>0 and sec_id_match<>0");
						if (ds.Length == 1)
						{
							dept_id=(int)ds[0]["dept_id_match"];
							sec_id=(int)ds[0]["sec_id_match"];
							if (dept_id != 0) 
							{
								Section sec = new Section(dept_id, sec_id);
								sec.SetEnv(context, new TimeScope(context));
								sec.Delete();
								attemp++;
							}
						}
					}
					if(count==100)
					{
						count =0;
						BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,String.Format(formatstring,attemp));
					}
				}
			}

			for(int i=0;i<nodes.Length;i++)
			{
				if(nodes[i].Type!="删除")
					continue;
				if(string.Compare(nodes[i].FrameNode.FeedbackObjectRow.ObjectName,"department",true)!=0)
					continue;
				if(!data.Contains(nodes[i].FrameNode.Name))
					continue;
				DataRow[] rows= data.GetNodeData(nodes[i].FrameNode.Name,"state="+state);
				if(rows.Length==0)
					continue;
				string formatstring="正在删除，已经删除{0}个，共"+rows.Length+"个";

				foreach(DataRow row in rows)
				{
					count++;
					int dept_id = int.Parse(row["dept_id"].ToString());
					if(feedback.DeptInfo.Select("dept_id =" + dept_id + " and stat<>'忽略'").Length==1)
					{
						DataRow[] ds=match.Tables["Dept"].Select("dept_id=" + dept_id);
						if(ds.Length==1)
						{
							dept_id=(int)ds[0]["dept_id_match"];
							if(dept_id!=0)
							{
								Department dept=new Department(dept_id);
								dept.SetEnv(context, new TimeScope(context));
								dept.Delete();
								attemp++;
							}
						}
					}
					if(count==100)
					{
						count =0;
						BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,String.Format(formatstring,attemp));
					}
				}
			}

			
		}
		/// <summary>
		/// Writes one ext-table node for each non-"忽略" employee in EmpInfo that has a local match.
		/// Rows are either replaced wholesale (NoneRows) or applied one at a time by disable date,
		/// and back mode reverses each branch. Outside CheckMode the results are saved directly; in
		/// CheckMode they go to execution info.
		/// </summary>
		private void UpdateExtNode(Context context, FeedbackNode node)
		{
			string errMessage;
			if(!CheckMode)
			{
				errMessage="正在修改"+node.FrameNode.Name;
			}
			else
			{
				errMessage="正在比较"+node.FrameNode.Name;
			}
			BackgroundTaskContainer.SetMessage(this._BackgroundTaskID,errMessage);
			
			if(!data.Contains(node.FrameNode.Name))
				return;
			
			
			
			
			int state=1;
			if(back)
				state=-1;

			
			
			System.Data.DataTable dt=null;
			dt=feedback.EmpInfo;
			if(dt==null)
				return;

			string TableName="Emp";
			ExtTable et=new ExtTable(node.FrameNode.Name,context);
			
			DataRow[] personal=dt.Select("stat<>'忽略'");
			TimeScope timeScope=new TimeScope(context);
			RuntimeInfo info=new RuntimeInfo();
			info.Time=new TimeScope(context);
			if(!node.FrameNode.IsEtypeNull())
			{
				info.EC=new EtypeSelection(node.FrameNode.Etype).AllEtypes;
			}
			if(!node.FrameNode.IsConditionNull())
			{
				info.AddtionalCondition=new Expression(node.FrameNode.Condition);
			}
			// The first element of each returned ID array is compared with matchID below, to tell
			// whether the local employee falls within the node's etype and condition.
			int[][] ints=info.QuickIDs(Salary.Common.Field.DataTable.EmployeeFix,context);
			for(int i=0;i<personal.Length;i++)
			{
				int emp_id=int.Parse(personal[i]["emp_id"].ToString());

				DataRow[] emps=match.Tables[TableName].Select(
					"emp_id="+emp_id + " and emp_id_match<>0"
					);

				if(emps.Length!=1)
				{
					continue;
				}
				bool NoneRows=false;
				int matchID=(int)emps[0]["emp_id_match"];
				string ExtRec;
				try
				{
					// If reading ExtReciMode throws, it is treated as empty.
					ExtRec=node.FrameNode.ExtReciMode;
				}
				catch
				{
					ExtRec="";
				}

				// Employees with stat "全信息" or "增加" take the wholesale path unless the node's mode
				// is "Add".
				if((string)personal[i]["stat"]=="全信息" || (string)personal[i]["stat"]=="增加")
				{
					if(ExtRec!="Add")
						NoneRows=true;
				}


				emps=data.GetNodeData(node.FrameNode.Name,
					"emp_id="+emp_id+" and state="+state
					,"sort_index,implement_date");

				for(int j=0;j<emps.Length;j++)
				{
					// The emp_id on the feedback rows themselves is overwritten with the local ID.
					emps[j]["emp_id"]=matchID;
				}
				

				// With no rows, an employee is still processed only on the wholesale path, only
				// when it falls in the node's scope, and in forward mode only when it has no state
				// -1 rows.
				if(emps.Length==0)
				{
					if(!NoneRows)
						continue;
					

					bool hasInfo=false;
					for(int j=0;j<ints.Length;j++)
					{
						if(matchID==ints[j][0])
						{
							hasInfo=true;
							break;
						}
					}
					if(!hasInfo)
						continue;

					if(state == 1)
					{
						DataRow[] rs = this.data.GetNodeData(node.FrameNode.Name,
							"emp_id=" + emp_id + " and state = -1"
							, "sort_index,implement_date");
						if (rs.Length > 0)
							continue;
					}
				}

					
				ExtProperties properties=new ExtProperties(matchID,new TimeScope(update.Context), update.Context);
				ExtProperty property =new ExtProperty(properties,et,update.Context);

				// Adds any ext field column missing from the node table, so every field can be
				// read from the rows.
				for(int j=0;j<property.ExtTable.Fields.Count;j++)
				{
					for(int k=0;k<emps.Length;k++)
					{
						if(!emps[k].Table.Columns.Contains(property.ExtTable.Fields[j].Name))
							emps[k].Table.Columns.Add(property.ExtTable.Fields[j].Name);
					}
				}

				
				if(eif!=null)
					property.SetExeInfo(this.eif.DocumentElement);



				// Without write permission on this employee's ext table, the whole run stops with
				// an exception.
				if(!property.CanWrite(this.context))
				{
					throw new Salary.SystemFramework.ApplicationException(string.Format("没有修改人员({0})的{1}的权限",matchID,property.ExtTable.TableName));
				}
				if(!back)
				{
					// The whole row set is handed over, even when it is empty; this branch does
					// not call SaveDirect or AppendExeInfo.
					if(NoneRows)
					{
						IMatrix matrix=new DataRowsToIMatrix(emps);
						property.AcceptMatrix(matrix,update.Context);
					}
					else
					{
						for(int j=0;j<emps.Length;j++)
						{
							// Rows still in force after the scope's start date are written, keyed
							// by field description; expired rows are deleted by their sort index.
							if((DateTime)emps[j]["disable_date"] > timeScope.FromDate)
							{
								ListDictionary col=new ListDictionary();
								for(int k=0;k<et.Fields.Count;k++)
								{
									col[et.Fields[k].Desc]=emps[j][et.Fields[k].Name];
								}
								property.AcceptSingleListDictionary(col, context);	
								
							}
							else
							{
								property.Delete(property.getSortIndex(emps[j]));
							}
						}
						if(!this.CheckMode)
						{
							property.SaveDirect(context);
						}
						else
						{
							property.AppendExeInfo();
						}
					}

				}
				else
				{
					if(NoneRows)
					{
					
						for(int j=0;j<emps.Length;j++)
						{
							property.Delete(property.getSortIndex(emps[j]));
						}
					}
					else
					{
						for(int j=0;j<emps.Length;j++)
						{
							// This is the reverse of the forward rule: rows still in force are
							// deleted, and expired ones are written back.
							if((DateTime)emps[j]["disable_date"] > timeScope.FromDate)
							{
								property.Delete(property.getSortIndex(emps[j]));
							}
							else
							{
								ListDictionary col=new ListDictionary();
								for(int k=0;k<et.Fields.Count;k++)
								{
									col[et.Fields[k].Desc]=emps[j][et.Fields[k].Name];
								}
								property.AcceptSingleListDictionary(col, context);	
							}

						}
					}

					if(!this.CheckMode)
					{
						property.SaveDirect(context);
					}
					else
					{
						property.AppendExeInfo();
					}
				}
			}
			
		}
	
	
		

		#region IBackgroundTask Members

		/// <summary>
		/// Every progress message and the finish or failure report are posted under this ID.
		/// </summary>
		public Guid BackgroundTaskID
		{
			get
			{
				return _BackgroundTaskID;
			}
			set
			{
				this._BackgroundTaskID=value;
			}
		}
		private Guid _BackgroundTaskID;
		/// <summary>
		/// An exception from any phase cancels the update and is reported through TaskException
		/// instead of being rethrown; on success, CheckMode work is still discarded by
		/// CancelUpdate.
		/// </summary>
		public void Run()
		{
			
			try
			{
				this.update.BeginUpdate();
				this.Receive();
				if(!CheckMode)
				{
					update.EndUpdate();
				}
				else
				{
					update.CancelUpdate();
				}
				BackgroundTaskContainer.TaskFinished(this.BackgroundTaskID);
			}
			catch(Exception err)
			{
				update.CancelUpdate();
				BackgroundTaskContainer.TaskException(_BackgroundTaskID,err);
			}
		}

		#endregion
	}
}
