/*
 * Loads a feedback frame definition from an XML file under a configured base directory and builds
 * FeedbackNode objects from its department, section and employee node rows. It then uses those
 * nodes to assemble a FeedbackData package. Build groups the target departments by their last
 * feedback time. For each group, in ascending time order, it runs every department, section and
 * employee node, records the produced ids in one shared BaseInfoBuilder, and appends each node
 * table to the package before storing the builder's info tables. Access checks cache a site level
 * read from ApplicationParameter and match it against per-node permission strings parsed by
 * FeedbackPurview. FeedbackBackgroundBuilder runs Build as a background task that shares its task
 * id with the Feedback, so progress messages and the final status go to the same task.
 */
using System;
using System.Collections;
using System.Data;
using Salary.DataAccess ;
using Salary.Common ;
using Salary.Common.Context ;
using Salary.Common.DataSqlHelper;
using Salary.Common.Time;
using Fetch.Common;


namespace Salary.Feedback
{
	/// <summary>
    /// 反馈数据实体
	/// </summary>
    [Serializable()]
	public class Feedback 
	{
        /// <summary>
        /// 反馈文件数据包
        /// </summary>
        internal FeedbackData feedbackdata;
        /// <summary>
        /// 反馈框架
        /// </summary>
        internal DataAccess.FeedbackFrame frame;

        /// <summary>
        /// 反馈框架文件名称，相对路径
        /// </summary>
        public string FrameName;
        /// <summary>
        /// 反馈系统基本信息
        /// </summary>
        public DataTable SysInfo
        {
            get
            {
                return feedbackdata.SysInfo;
            }
        }
        /// <summary>
        /// 反馈部门基本信息
        /// </summary>
        public DataTable DeptInfo
        {
            get
            {
                return feedbackdata.DeptInfo;
            }
        }
        /// <summary>
        /// 反馈机构基本信息
        /// </summary>
        public DataTable SecInfo
        {
            get
            {
                return feedbackdata.SecInfo;
            }
        }
        /// <summary>
        /// 反馈职员基本信息
        /// </summary>
        public DataTable EmpInfo
        {
            get
            {
                return feedbackdata.EmpInfo;
            }
        }
        /// <summary>
        /// 反馈部门列表
        /// </summary>
        public DataTable DeptList
        {
            get
            {
                return feedbackdata.DeptList;
            }
        }

        /// <summary>
        /// Gives callers access to the package and lets them replace it. feedbackdata stays null
        /// until Build, ReadFeedbackFile or this setter assigns it, so the info properties above
        /// throw before then.
        /// </summary>
        public FeedbackData FeedbackData
        {
            get
            {
                return feedbackdata;
            }
            set
            {
                feedbackdata = value;
            }
        }

        #region 目录树管理

        /// <summary>
        /// 取得所有的目录树节点
        /// </summary>
        /// <returns>节点数组</returns>
        public FeedbackNode[] ListNode()
        {
            // An empty filter selects every node row, so the result holds one FeedbackNode per
            // frame node, in the order Select returns the rows.
            DataRow[] rows = frame.FeedbackNode.Select("");
            FeedbackNode[] node = new FeedbackNode[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                DataAccess.FeedbackFrame.FeedbackNodeRow row = (DataAccess.FeedbackFrame.FeedbackNodeRow)rows[i];
                FeedbackNode onenode = new FeedbackNode(row);
                node[i] = onenode;
            }
            return node;
        }

        /// <summary>
        /// 按名称取得节点
        /// </summary>
        /// <param name="name">节点名称</param>
        /// <returns>节点以及关联的表达式</returns>
        public FeedbackNode GetNode(string name)
        {
            DataRow[] rows = frame.FeedbackNode.Select("Name='" + name + "'");
            // Returns null unless exactly one row matches, so both an unknown name and a
            // duplicated name give null.
            if (rows.Length == 1)
            {
                DataAccess.FeedbackFrame.FeedbackNodeRow row = (DataAccess.FeedbackFrame.FeedbackNodeRow)rows[0];
                FeedbackNode node = new FeedbackNode(row);
                return node;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// True only when the constructor found and read the frame XML file.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return isValid;
            }
        }

        /// <summary>
        /// 后台进度条的唯一编码
        /// </summary>
        public Guid BtaskId = Guid.Empty;
        private bool isValid = false;

        /// <summary>
        /// 框架的构造，并一次性加载框架众表的数据到总框架集，直到用户释放
        /// </summary>
        /// <param name="framefile">框架文件名</param>
        public Feedback(string framefile)
        {
            // The frame path is FrameFileBaseDir + name + ".xml", so the name "a" reads "a.xml" in
            // the configured directory. If the file is missing, no exception is raised: the frame
            // stays empty, no nodes are loaded and IsValid stays false.
            FrameName = framefile;
            frame= new Salary.Feedback.DataAccess.FeedbackFrame();

            //加载框架文件
            if (System.IO.File.Exists(FrameFileBaseDir + FrameName + ".xml"))
            {
                frame.ReadXml(FrameFileBaseDir + FrameName + ".xml");
                //构建目录树
                LoadNodes();

                this.frame.DataSetName=framefile;

                isValid = true;
            }
        }

        /// <summary>
        /// Cached site level for CanAccess. Null means not yet queried; an empty string means the
        /// parameter row was absent.
        /// </summary>
        private string localSiteLevel = null;
        
        /// <summary>
        /// 加载文件返回一个实体
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="fullfilename">全路径的反馈文件名</param>
        /// <returns>反馈文件实体</returns>
        public static Feedback ReadFeedbackFile(Context context,string fullfilename)
        {
            try
            {
                // The package records the name of its frame, which is used to load the matching
                // frame definition. Any failure while reading or constructing is replaced by a new
                // exception naming the file, and the inner exception is dropped. A missing frame
                // file does not throw, so the returned Feedback can have IsValid false.
                FeedbackData f = FeedbackData.ReadFile(context, fullfilename);
               
                Feedback feedback=new Feedback(f.FrameName);
                feedback.feedbackdata=f;
                return feedback;
            }
            catch
            {
                throw new Exception("解读文件"+fullfilename+"文件失败");
            }
        }

        public void Receive()
        {
        }

        public void WriteFeedbackFile(string FileName)
        {
            // Needs feedbackdata to be set by Build, ReadFeedbackFile or the FeedbackData setter.
            feedbackdata.WriteFile(FileName);
        }

        /// <summary>
        /// 构建反馈数据
        /// </summary>
        /// <param name="info">运行时信息</param>
        /// <param name="context">上下文</param>
        public void Build(RuntimeInfo info,Context context)
        {
            // Rebuilds the node arrays from the frame, which is needed after deserialization
            // because they are not serialized. A new package then replaces any earlier one.
            this.LoadNodes();

            feedbackdata=new FeedbackData();
            feedbackdata.FrameName=this.FrameName;

            //分段取最后产生时间，一般这几个值大部分会一样。所以做一顿优化…先取出最后产生的值，再优组成语句，声称一个表
            //根据分段时间分段提取数据

            string LastFeedbackTimeField=this.frame.DeptItem[this.frame.DeptItem.Count-1].Name ;
            // The line above uses the name of the last DeptItem row as the column holding each
            // department's last feedback time; an empty DeptItem table makes that index -1 and
            // throws. System info is built once for the whole package, before any node runs.
            feedbackdata.SetSysinfo(Salary.Feedback.SysInfoBuilder.GetSysInfo(context, frame));

            Salary.Feedback.BaseInfoBuilder b = new Salary.Feedback.BaseInfoBuilder(frame, context);
            //处理多部门情况
            int[] dept_id =null;
            // Explicit DeptIDs win. Otherwise the first element of each QuickIDs row is taken as a
            // department id.
            if(info.DeptIDs.Length > 0)
                dept_id =info.DeptIDs;
            else
            {
                int[][] tmpids= info.QuickIDs(Salary.Common.Field.DataTable._DepartmentFix,context);
                dept_id =new int[tmpids.Length];
                for(int i=0;i<tmpids.Length;i++)
                {
                    dept_id[i] =tmpids[i][0];
                }
            }
            //分离最后产生时间点
            SortedList sortedList=new SortedList();
            // The query returns department id in column 0 and time in column 1. Sorting by time
            // and then dept_id fixes the order in which ids enter each group.
            DataTable lastbuildtimes= this.GetDeptLastFeedbackTime(context, LastFeedbackTimeField, dept_id);
            lastbuildtimes.DefaultView.Sort=LastFeedbackTimeField+",dept_id";

            for(int i=0;i<lastbuildtimes.DefaultView.Count ;i++)
            {
                object lasttime=lastbuildtimes.DefaultView[i][1];
                int deptid=(int)lastbuildtimes.DefaultView[i][0];
                DateTime datetime;
                // A null time becomes 1900-01-01, so departments with no recorded feedback share
                // one group that starts from that date.
                if(lasttime is System.DBNull)
                    datetime=new DateTime(1900,1,1);
                else
                    datetime=(DateTime)lastbuildtimes.DefaultView[i][1];

                ArrayList deptids;
                // SortedList keeps its keys in ascending time order, and each key maps to a list
                // of distinct department ids. Example: depts 3 and 5 at time T and dept 7 with a
                // null time give two groups, the 1900 group holding [7] and T holding [3,5].
                if(sortedList.Contains(datetime))
                {
                    deptids=(ArrayList)sortedList[datetime];
                }
                else
                {
                    deptids=new ArrayList();
                }
                if(!deptids.Contains(deptid))
                    deptids.Add(deptid);

                sortedList[datetime] =deptids;
            }

            for(int i=0;i<sortedList.Count;i++)
            {
                // Each group works on a clone, so narrowing the departments does not change the
                // caller's info. A single id goes to DeptID and several go to DeptIDs.
                RuntimeInfo _info=info.Clone();               

                ArrayList al = (ArrayList)sortedList.GetByIndex(i);
                int[] dids=(int[])al.ToArray(typeof(int));
                if(dids.Length==1)
                    _info.DeptID =dids[0];
                else
                    _info.DeptIDs =dids;

                // The group's last feedback time is passed to every node's Build for this group.
                DateTime time=(DateTime)sortedList.GetKey(i);

                //构建部门上报
                if(this.DeptNodes!=null)
                    foreach(FeedbackNode node in this.DeptNodes)
                    {
                        // A null table means the node produced nothing. A progress message is sent
                        // only when rows exist. The dept_id of every row is collected for the
                        // builder.
                        DataTable info1=node.Build(_info,time,context,null);
                        if(info1!=null)
                        {
                            int[] ids=new int[info1.Rows.Count];
                            if(ids.Length>0)
                                BackgroundTaskContainer.SetMessage(this.BtaskId,"正在生成"+node.FrameNode.Name);
                            
                            for(int j=0;j<info1.Rows.Count;j++)
                            {
                                ids[j]=System.Int32.Parse(info1.Rows[j]["dept_id"].ToString());
                            }	
                            //添加考虑日反馈类型问题
                            if(node.FbNoderBuilder is FeedbackNodeInsertBuilder ||  node.FbNoderBuilder is FeedbackNodeFullBuilder)
                                b.AddDept(TimeController.CurrentDate(context).Date,ids,node.FrameNode.Type,_info);
                            else
                                b.AddDept(time,ids,node.FrameNode.Type,_info);
                            feedbackdata.AddFeedbackinfo(info1);
                        }
                    }
            
                //构建机构上报
                if(this.SecNodes!=null)
                    foreach(FeedbackNode node in this.SecNodes)
                    {
                        DataTable info1=node.Build(_info,time,context,null);
                        if(info1!=null)
                        {
                            int[] ids=new int[info1.Rows.Count];
                            if(ids.Length>0)
                                BackgroundTaskContainer.SetMessage(this.BtaskId,"正在生成"+node.FrameNode.Name);
                            
                            for(int j=0;j<info1.Rows.Count;j++)
                            {
                                // Section ids are packed as dept_id*1000+sec_id, so dept 12,
                                // section 3 gives 12003.
                                ids[j]=System.Int32.Parse(info1.Rows[j]["dept_id"].ToString())*1000+System.Int32.Parse(info1.Rows[j]["sec_id"].ToString());
                            }
                            //添加考虑日反馈类型问题
                            if(node.FbNoderBuilder is FeedbackNodeInsertBuilder ||  node.FbNoderBuilder is FeedbackNodeFullBuilder)
                                b.AddSec(TimeController.CurrentDate(context).Date,ids,node.FrameNode.Type,_info);
                            else
                                b.AddSec(time,ids,node.FrameNode.Type,_info);
                            feedbackdata.AddFeedbackinfo(info1);
                        }
                    }

                //构建职员上报
                if(this.EmpNodes!=null)
                {
                    FeedbackNode node=null;
                    try
                    {
                        for(int j=0;j<this.EmpNodes.Length;j++)
                        {
                            node=this.EmpNodes[j];
                            // Employee nodes are the only ones given an extra argument: the
                            // builder's EmpInfo table as it stands so far.
                            DataTable info1=node.Build(_info,time, context, b.EmpInfo );
                            if(info1!=null)
                            {
                                int[] ids=new int[info1.Rows.Count];
                                if(ids.Length>0)
                                    BackgroundTaskContainer.SetMessage(this.BtaskId,"正在生成"+node.FrameNode.Name);
                            
                                for(int k=0;k<info1.Rows.Count;k++)
                                {
                                    ids[k]=System.Int32.Parse(info1.Rows[k]["emp_id"].ToString());
                                }
                                //添加考虑日反馈类型问题
                                if(node.FbNoderBuilder is FeedbackNodeInsertBuilder || node.FbNoderBuilder is FeedbackNodeFullBuilder)
                                    b.AddEmp(TimeController.CurrentDate(context).Date,ids,node.FrameNode.Type,_info);
                                else
                                    b.AddEmp(time,ids,node.FrameNode.Type,_info);                            
                                feedbackdata.AddFeedbackinfo(info1);
                            }
                        }
                    }
                    catch(System.Exception ex)
                    {
                        // Any failure is rethrown with an empty message, and the original
                        // exception is kept as the inner exception.
                        throw(new Exception("", ex));                        
                    }
                }            
            }
            // The builder's tables are stored once, after every group has run.
            feedbackdata.SetDeptinfo(b.DeptInfo);
            feedbackdata.SetSecinfo(b.SecInfo);
            feedbackdata.SetEmpinfo(b.EmpInfo);
            // DeptList is filled only when the logon holds both NetLogin and EmpID entries. Each
            // DeptInfo row is copied by matching column names for every DeptList column except the
            // last, and the last column is set to 0. This requires DeptInfo to have each of those
            // column names.
            if(context.Logon["NetLogin"]!=null  && context.Logon["EmpID"]!=null)
			{
				DataTable deptList = b.DeptList;
				foreach(DataRow r in b.DeptInfo.Rows)
				{
					object[] row = new object[deptList.Columns.Count];
					for(int i=0;i<deptList.Columns.Count-1;i++)
					{
						row[i] = r[deptList.Columns[i].ColumnName];
					}
					row[deptList.Columns.Count-1]=0;
					deptList.Rows.Add(row);
				}
				feedbackdata.SetDeptList(b.DeptList);	
			}
        }

        /// <summary>
        /// These arrays are not serialized, so a deserialized instance has null node arrays until
        /// LoadNodes runs again.
        /// </summary>
        [NonSerialized]
        private FeedbackNode[] DeptNodes;
        [NonSerialized]
        private FeedbackNode[] SecNodes;
        [NonSerialized]
        private FeedbackNode[] EmpNodes;
        /// <summary>
        /// 装载部门，机构和职员所有节点
        /// </summary>
        private void LoadNodes()
        {
            // Each object kind is looked up by ObjectName, and its nodes are the child node rows
            // of that object row. A kind missing from the frame leaves its array unchanged, which
            // is null on a fresh instance; Build then skips that kind.
            DataAccess.FeedbackFrame.FeedbackObjectRow deptObj=this.GetFeedbackObj("department");
            if(deptObj!=null)
            {
                DataAccess.FeedbackFrame.FeedbackNodeRow[] rows=deptObj.GetFeedbackNodeRows();
                this.DeptNodes=new FeedbackNode[rows.Length];
                for(int i=0;i<this.DeptNodes.Length;i++)
                {
                    this.DeptNodes[i]=new FeedbackNode(rows[i]);
                }
            }
            DataAccess.FeedbackFrame.FeedbackObjectRow secObj=this.GetFeedbackObj("section");
            if(secObj!=null)
            {
                DataAccess.FeedbackFrame.FeedbackNodeRow[] rows=secObj.GetFeedbackNodeRows();
                this.SecNodes=new FeedbackNode[rows.Length];
                for(int i=0;i<this.SecNodes.Length;i++)
                {
                    this.SecNodes[i]=new FeedbackNode(rows[i]);
                }
            }
            DataAccess.FeedbackFrame.FeedbackObjectRow empObj=this.GetFeedbackObj("employee");
            if(empObj!=null)
            {
                DataAccess.FeedbackFrame.FeedbackNodeRow[] rows=empObj.GetFeedbackNodeRows();
                this.EmpNodes=new FeedbackNode[rows.Length];
                for(int i=0;i<this.EmpNodes.Length;i++)
                {
                    this.EmpNodes[i]=new FeedbackNode(rows[i]);
                }
            }
        }

        // 取得反馈对象
        private DataAccess.FeedbackFrame.FeedbackObjectRow GetFeedbackObj(string objname)
        {
            // Linear scan that returns the first row whose name matches exactly, or null if none
            // does.
            foreach(DataAccess.FeedbackFrame.FeedbackObjectRow row in frame.FeedbackObject.Rows)
            {
                if(objname==row.ObjectName)
                {
                    return row;
                }
            }
            return null;
        }

        internal DataTable GetDeptLastFeedbackTime(Context context,string LastFeedbackTimeDataField,int []dept_ids)
        {
            
            RuntimeInfo info=new RuntimeInfo(context);
            
            // A single id of 0 goes to DeptID and any other list goes to DeptIDs.
            if(dept_ids.Length==1 && dept_ids[0]==0)         
                info.DeptID=0;
            else
                info.DeptIDs=dept_ids;
            Salary.Common.DataSqlHelper.TableClause tblclause=new TableClause();
            tblclause.AddTable(Salary.Common.Field.DataField.DeptID.FieldName);
            tblclause.AddTable(LastFeedbackTimeDataField);
            tblclause.AddTable(info.Clause(context,false,true));
            // The SELECT lists dept id first and the time field second; Build depends on that
            // column order. The FROM clause comes from the tables registered above.
            string str="Select " + Salary.Common.Field.DataField.DeptID.FieldName +"," +LastFeedbackTimeDataField + " From " + tblclause.FromTableString(info.Time,context);
            // The WHERE clause ANDs the table relations, the runtime department clause, and the
            // time and version conditions for info.Time. Field prefixes are attached to the
            // finished SQL.
            WhereBuilder where=new WhereBuilder();
            where.AddAnd( tblclause.BuildRelationSql());
            where.AddAnd(info.Clause(context,false,true)); 
            where.AddAnd( tblclause.BuildTimeSql(info.Time,context));
            where.AddAnd( tblclause.BuildVersionSql(info.Time,context));
            
            str+=where.EndString();
            str=tblclause.AttechFieldPrefix(str);
            
            DataSet ds=new DataSet();
            System.Data.IDbCommand command=context.GetCommand();
            command.CommandText=str;
            context.db.Fill(command,ds);     
            
            // Only the first result table is returned.
            return ds.Tables[0];
        }
    
        public void CheckYesToAll(bool select,Context context)
        {
            FeedbackNode []nodes=this.ListNode();
            // The Access connection is opened only if it is closed, and closed again only if this
            // method opened it, so a connection the caller already opened stays open.
            bool opened=false;
            if(this.feedbackdata.AccessCon.State==System.Data.ConnectionState.Closed)
            {
                opened=true;
                this.feedbackdata.AccessCon.Open();
            }
            for(int i=0;i<nodes.Length;i++)
            {
                // Only nodes the current logon may select are changed; the others are skipped
                // silently.
                if(this.CanAccess(nodes[i].FrameNode.Name,FeedbackPur.Slct_pur,context))
                {
                    this.feedbackdata.CheckYesToAll(nodes[i].FrameNode.Name,select);
                }                
            }
            if(opened)
            {
                this.feedbackdata.AccessCon.Close();
            }
        }
    
        public void CheckYesToAll(string nodeName,bool select,Context context)
        {
            // Same permission rule as the all-nodes overload, applied to one node name.
            if(this.CanAccess(nodeName,FeedbackPur.Slct_pur,context))
            {
                this.feedbackdata.CheckYesToAll(nodeName,select);
            }
        }

        public bool CanAccess(DataRow row, string FeedbackNodeName,FeedbackPur pur, Context context)
        {
            return CanAccess(FeedbackNodeName,pur,context);
        }

        public bool CanAccess(string FeedbackNodeName,FeedbackPur pur, Context context)
        {
            // The site level is queried once per instance and cached. A null result is stored as
            // an empty string so the query is not repeated.
            if(this.localSiteLevel==null)
            {				
                object val=context.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name='系统级别'");
                if(val==null)
                    this.localSiteLevel="";
                else
                    this.localSiteLevel=(string)val;
            }
            bool result=false;
            // The first frame node with the given name decides the result. An unknown name, or a
            // purpose outside the three cases below, returns false.
            foreach(DataAccess.FeedbackFrame.FeedbackNodeRow row in frame.FeedbackNode)
            {
                if(row.Name==FeedbackNodeName)
                {
                    // The permission string of the chosen column is parsed and checked against the
                    // site level and the logon's permission flags.
                    FeedbackPurview fp=new FeedbackPurview();
                    switch(pur)
                    {
                        case FeedbackPur.Disp_pur:
                            fp.FromString(row.Disp_pur);
                            result= fp.CanAccess(this.localSiteLevel,context.Logon);							
                            break;
                        case FeedbackPur.Reci_pur:
                            fp.FromString(row.Reci_pur);
                            result= fp.CanAccess(this.localSiteLevel,context.Logon);							
                            break;
                        case FeedbackPur.Slct_pur:
                            fp.FromString(row.Slct_pur);
                            result= fp.CanAccess(this.localSiteLevel,context.Logon);							
                            break;
                    }
                    return result;
                }
            }
            return result;			
        }

        /// <summary>
        /// 取节点数据
        /// </summary>
        /// <param name="node">非系统节点，且不属于“专项任务管理类”</param>
        /// <param name="filter">过滤条件</param>
        /// <param name="orderby">排序列</param>
        /// <param name="fromPos">从第几条起始</param>
        /// <param name="cnt">个数</param>
        /// <returns></returns>
        public DataRow[] GetNodeData(FeedbackNode node, string filter, string orderby, int fromPos, int cnt, Context context)
        {
            // Filtering and paging are handled entirely by the package.
            return this.feedbackdata.GetNodeData(node, filter, orderby, fromPos, cnt);
        }

        /// <summary>
        /// 取节点数据
        /// </summary>
        /// <param name="node">非系统节点，且不属于“专项任务管理类”</param>
        /// <param name="filter">过滤条件</param>
        /// <returns></returns>
        public DataRow[] GetNodeData(FeedbackNode node, string filter, Context context)
        {
            // The package is queried by the node's frame name.
            return this.feedbackdata.GetNodeData(node.FrameNode.Name, filter);
        }


        /// <summary>
        /// 返回节点的条目数
        /// </summary>
        /// <param name="node"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public int GetNodeRowCount(FeedbackNode node, Context context)
        {
            return this.feedbackdata.GetNodeRowCount(node);
        }

        /// <summary>
        /// 取得当前符合条件数据的行数
        /// </summary>
        /// <param name="node">非系统节点，且不属于“专项任务管理类”</param>
        /// <param name="filter">过滤条件</param>
        /// <returns>符合条件的记录数</returns>
        public int  GetNodeRowCount(FeedbackNode node, string filter, Context context)
        {
            return this.feedbackdata.GetNodeRowCount(node,filter);
        }
	
        /// <summary>
        /// 反馈框架文件的磁盘存放路径
        /// </summary>
        public static string FrameFileBaseDir = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName("FeedbackConfig") + @"\";

    }

    /// <summary>
    /// Lets a Feedback build run as a background task; the RuntimeInfo and Context are kept until
    /// Run is called.
    /// </summary>
    public class FeedbackBackgroundBuilder:IBackgroundTask
    {
        public Feedback feedback;
        private RuntimeInfo info;
        private Context context;

        public FeedbackBackgroundBuilder(Feedback feedback,RuntimeInfo info,Context context)
        {
            this.feedback =feedback;
            this.info =info;
            this.context =context;
        }
        #region IBackgroundTask 成员
	
        /// <summary>
        /// The id is stored on the Feedback itself, so the progress messages sent by Build go to
        /// this task's id.
        /// </summary>
        public Guid BackgroundTaskID
        {
            get
            {
                return this.feedback.BtaskId ;
            }
            set
            {
                this.feedback.BtaskId =value;
            }
        }

        /// <summary>
        /// Exceptions do not leave Run. Success reports TaskFinished, and a failure is reported as
        /// TaskException with the error wrapped in an outer exception.
        /// </summary>
        public void Run()
        {
            try
            {
                this.feedback.Build (this.info ,this.context); 
                BackgroundTaskContainer.TaskFinished (this.BackgroundTaskID );
            }
            catch(Exception e)
            {
                BackgroundTaskContainer.TaskException (this.BackgroundTaskID,new Exception("",e));
            }
        }

        #endregion



    }

    /// <summary>
    /// Permission list in the form "level:index|level:index", where each index picks a flag in the
    /// logon's Purview.
    /// </summary>
    public class FeedbackPurview
    {
        public FeedbackPurviewItem[]  Items=new FeedbackPurviewItem[0];
        public override string ToString()
        {
            // Writes the same form that FromString reads, so items (A,3) and (B,5) give "A:3|B:5".
            string result="";
            for(int i=0;i<this.Items.Length ;i++)
            {
                if(i!=0)
                    result+="|";
                result+=Items[i].SiteLevel +":" +Items[i].Purview;
            }	
            return result;
        }
        public void FromString(string value)
        {
            // A null or empty value leaves Items unchanged, which is an empty array on a fresh
            // instance.
            if(value==null  || value=="")
                return ;
            
            string []arr1=value.Split("|".ToCharArray() );
            System.Collections.ArrayList al=new System.Collections.ArrayList();
            for(int i=0;i<arr1.Length ;i++)
            {
                // A segment is kept only if its colon is not at position 0, it splits into exactly
                // two parts, and the second part is an integer according to PowerTools.IsInteger.
                // Other segments are dropped silently, so "A:3|:4|B:x|C:5|D:1:2" yields only A:3
                // and C:5.
                if(arr1[i]!="" && arr1[i].IndexOf(":")>0)
                {
                    string []arr2=arr1[i].Split(":".ToCharArray() );
                    if(arr2.Length==2 && PowerTools.IsInteger(arr2[1]) )
                    {
                        FeedbackPurviewItem item =new FeedbackPurviewItem ();
                        item.SiteLevel=arr2[0];
                        item.Purview=int.Parse(arr2[1]);
                        al.Add(item);
                    }
                }
            }
            this.Items=(FeedbackPurviewItem[])al.ToArray(typeof(FeedbackPurviewItem));
        }
        public bool CanAccess(string site,LogonBase logon)
        {
            // An empty list grants access to everyone.
            if(this.Items.Length ==0)
                return true;

            // The first item whose level equals the site returns the logon's flag at that item's
            // index, so A:3 with site A returns logon.Purview[3]. No matching level denies access.
            for(int i=0;i<this.Items.Length ;i++)
            {
                if(this.Items[i].SiteLevel ==site)
                    return logon.Purview[this.Items[i].Purview ];
            }
            return false;
        }
    }
    /// <summary>
    /// One level-to-flag-index pair, filled by FeedbackPurview.FromString.
    /// </summary>
    public class FeedbackPurviewItem
    {
        public string  SiteLevel;
        public int Purview;
    }
}
