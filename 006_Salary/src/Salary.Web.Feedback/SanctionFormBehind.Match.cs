/*
 * Builds the partial responses of a feedback data page by queuing items through AddXmlItem:
 * rendered controls, innerHTML or innerText, scripts and file downloads. Init first makes sure
 * match data exists, and starts a background match build if it does not. Otherwise it fills the
 * employee and table drop-downs, the department caption, the tabs, the content and the action
 * buttons, which depend on FeedbackType. Match building, data comparison and receiving run as
 * tasks on BackgroundTaskContainer. The client then gets a script that opens the task monitor
 * dialog and calls _demo with an OK or Error command carrying the task id. OldValueSql caches a
 * query template in ____sql and tc across calls, and Report turns a navigation event into the next
 * step of the UIP task.
 */
namespace Salary.Web.Feedback
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.IO;
	using Salary.Common;
	using Salary.Common.Context;
	using Salary.Common.ExecuteInfo;
	using Salary.Common.Time;
	using Salary.Common.Etype;
	using Salary.UIP;
	using Salary.Purview;
	using Salary.Menu;
	using Salary.Feedback;
	using Jordao.MasterPages;
	using Microsoft.ApplicationBlocks.UIProcess;
	using System.Text;
	using System.Configuration;
	using System.Collections.Specialized;
	using System.Web.SessionState;
	using Salary.Login;
	using Salary.DataAccess;
	using Fetch.Common;
	using NameValueCollection = System.Collections.Specialized.NameValueCollection;


	/// <summary>
	/// 反馈数据统计页面的行为定义
	/// </summary>
	public partial class SanctionFormBehind: System.Web.UI.Page
	{

		/// <summary>
		/// 绘制动作按钮
		/// </summary>
		private void DrawButton()
		{
			// Every button renders into this one buffer, which becomes the innerHTML of BtnContain
			// at the end, so the order of the RenderControl calls is the order of the buttons on
			// the page.
			StringBuilder sb = new StringBuilder();
			
			HtmlTextWriter wr = new HtmlTextWriter(new StringWriter(sb));
			
			// The upload button needs three things: the WebServerSettings section exists, the
			// logon has a NetLogin entry, and the frame name matches an entry of
			// AllowUploadFeedbackFrameNames. The match ignores case, e.g. the list "A;B" and frame
			// name "b" match.
			if (this.FeedbackType == "生成上报")
			{
				HtmlInputButton button2 = new HtmlInputButton();
				button2.Value = "生成";
				button2.Attributes["onclick"] = "Build();return;";
				button2.RenderControl(wr);
				
				object conf = ConfigurationSettings.GetConfig("WebServerSettings");
				if (conf != null)
				{
					WebContext context = new WebContext(this);
					object logon = context.Logon["NetLogin"];
					if (logon != null)
					{
						NameValueCollection configs = (NameValueCollection) conf;
						string FrameNames = configs["AllowUploadFeedbackFrameNames"];
						if (FrameNames != null && FrameNames != "")
						{
							string[] strs = FrameNames.Split(';');
							bool find = false;
							int i;
							for( i=0; i<strs.Length; i++)
							{
								if (this.feedback.FrameName.ToLower() == strs[i].ToLower())
								{
									find = true;
									break;
								}
							}
							if (find)
							{
								button2 = new HtmlInputButton();
								button2.Value = "上报到人事局数据中心";
								button2.Attributes["onclick"] = "SendToCenterServer();return;";
								button2.RenderControl(wr);
							}
						}
					} 
				}
			}
			
			if (this.FeedbackType == "接收返回")
			{
				HtmlInputButton button2 = new HtmlInputButton();
				button2.Value = "接收";
				button2.Attributes["onclick"] = "Receive();return;";
				button2.RenderControl(wr);
			}
			
			if (this.FeedbackType == "接收人员")
			{
				HtmlInputButton button2 = new HtmlInputButton();
				button2.Value = "接收";
				button2.Attributes["onclick"] = "Receive();return;";
				button2.RenderControl(wr);
			}
			
			// The approval buttons are drawn only while no ReceiveCanceled value is stored for the
			// page.
			if (this.FeedbackType == "审批" && this["ReceiveCanceled"] == null)
			{
				// This hidden div holds one button per logon from ListLogon, and each button calls
				// window.parent.Deliver with that login name; the 交他人处理 button shows it through
				// ShowGroup, which is given the number of logons.
				HtmlGenericControl div = new HtmlGenericControl("div");
				div.Style["display"] = "none";
				div.ID = "Div_OtherLogons";
				
				WebContext context = new WebContext(this.Page);
				ILogin loginClass = ((Logon)context.Logon).LoginClass;
				Logon[] ls = loginClass.ListLogon();
				int j;
				for (j=0;j<ls.Length;j++)
				{
					string s = "window.parent.Deliver('" + ls[j].LoginName +"');";
					HtmlInputButton button2 = new HtmlInputButton("button");
					button2.Style["width"]="160px";
					button2.Style["text-align"]="left";
					button2.Attributes["onclick"] = s;
					button2.Value = ls[j].RealName;
					div.Controls.Add(button2);
				}
				div.RenderControl(wr);
				
				HtmlInputButton button4 = new HtmlInputButton("button");
				button4.Attributes["onclick"] = "ShowGroup('Div_OtherLogons'," + ls.Length + ")";
				button4.Value = "交他人处理";
				button4.RenderControl(wr);		
				
				HtmlInputButton button3 = new HtmlInputButton();
				button3.Value = "生成返回盘";
				button3.Attributes["onclick"] = "WriteReturn();return;";
				button3.RenderControl(wr);
				
				// The compare and receive buttons need receive permission on every node, and one
				// denied node hides both; with no nodes at all, canaccess stays true and both are
				// shown.
				bool canaccess = true;
				FeedbackNode[] fnodes = this.feedback.ListNode();
				foreach(FeedbackNode fn in fnodes)
				{
					if(!this.feedback.CanAccess(fn.FrameNode.Name,FeedbackPur.Reci_pur,context))
					{
						canaccess = false;
						break;
					}
				}
				if(canaccess)
				{
					button3 = new HtmlInputButton();
					button3.Value = "数据比较";
					button3.Attributes["onclick"] = "Check();return;";
					button3.RenderControl(wr);
					
					button3 = new HtmlInputButton();
					button3.Value = "接收";
					button3.Attributes["onclick"] ="Receive();return;";
					button3.RenderControl(wr);
				}
				
				// The cancel-receive button needs a stored FileName that is non-empty, whose
				// lower-cased path contains the upload folder fragment, and that still exists on
				// disk.
				object conf = ConfigurationSettings.GetConfig("CenterServerSettings");
				if (conf != null)
				{
					
					String filename=(String)this["FileName"];
					if (filename!=null&&filename!="" &&
						filename.ToLower().IndexOf("salaryapplicationfiles\\uploadfiles\\网络上报盘")>=0 && File.Exists(filename))
					{
						button3 = new HtmlInputButton();
						button3.Value = "取消接收";
						button3.Attributes["onclick"] ="CancelReceive();return;";
						button3.RenderControl(wr);
					}
					
					// Unlike the 生成上报 branch, the send-return button here needs the NetLogin entry
					// to be absent; the frame name is matched against the list the same way.
					object logon = context.Logon["NetLogin"];
					if (logon == null)
					{
						NameValueCollection configs = (NameValueCollection) conf;
						string FrameNames = configs["AllowUploadFeedbackFrameNames"];
						if (FrameNames != null && FrameNames != "")
						{
							string[] strs = FrameNames.Split(';');
							bool find = false;
							int i;
							for( i=0; i<strs.Length; i++)
							{
								if (this.feedback.FrameName.ToLower() == strs[i].ToLower())
								{
									find = true;
									break;
								}
							}
							if (find)
							{
								button3 = new HtmlInputButton();
								button3.Value = "发送返回盘";
								button3.Attributes["onclick"] = "SendToWebServer();return;";
								button3.RenderControl(wr);
							}
						}
					}
				}
					
			}
			
			// Written once for every mode; when FeedbackType matches no branch, BtnContain
			// receives an empty string.
			this.PutInnerHTML("BtnContain",sb.ToString());
		}
		
		/// <summary>
		/// 传到单位或者个人
		/// </summary>
		/// <param name="usr"></param>
		private void Deliver(string usr)
		{
			// Puts a link into the mailbox of usr that opens the UIP task page for the current
			// TaskId, labelled with dept_name and the frame name; the browser is then alerted and
			// sent to Default.aspx.
			WebContext context = new WebContext(this.Page);

			MailBox Box = new MailBox(usr);
			
			string url = "<a href='"+this.Page.Request.ApplicationPath.TrimEnd('/')+"/uip/task.aspx?taskid="+this.state.TaskId+
					"' class='button'>&content;审批"+dept_name+"的"+feedback.FrameName+"&content;</a>";
			Box.AddHtmlView(context.Logon.RealName,url,DateTime.Now);
			
			this.PutScript("alert('传递成功');window.document.location='"+this.Page.Request.ApplicationPath.TrimEnd('/')+"/Default.aspx'");

			// Resets the page's stored Tab_Key entry after the redirect script has been queued.
			this[this.LocalKey + "Tab_Key"] = null;
		}		
		
		#region 组织机构匹配管理
		
		/// <summary>
		/// 生成匹配数据库
		/// </summary>
		private void BuildMatch()
		{

			WebContext context = new WebContext(this.Page);
			
			// Only 接收人员 needs a target department: the DeptID from runtime info is used, else the
			// first DeptIDs entry, and 0 means no department, which throws.
			BuildMatchCover bmc = new BuildMatchCover(context,this.FeedbackType,this.feedback);
			if (this.FeedbackType == "接收人员")
			{
				int deptid = 0;
				
				RuntimeInfo runtimeInfo = state.GetRuntimeInfo(context);
				// When the state holds no runtime info, one is rebuilt from the
				// TaskArgumentsHolder arguments.
				if (runtimeInfo==null)
				{
					runtimeInfo = new RuntimeInfo((NameValueCollection)state["TaskArgumentsHolder"],new WebContext(this.Page));
				}
				if(runtimeInfo.DeptID!=0)
				{
					deptid = runtimeInfo.DeptID;
				}
				else if(runtimeInfo.DeptIDs!=null && runtimeInfo.DeptIDs.Length>0)
				{
					deptid = runtimeInfo.DeptIDs[0];
				}
				
				if (deptid==0)
					throw new InternallException("接收人员必须指定目标单位!");
				bmc.setDeptid(deptid);

			}
			
			// The returned id links the monitor dialog to the follow-up MatchOK or MatchError
			// command.
			Guid taskId = BackgroundTaskContainer.AddATask(bmc);
			string url = "/Common/BackgroundTaskMontor.aspx?btaskId="+taskId;
			
			StringBuilder sq = new StringBuilder();
			sq.Append("var ret=window.showModalDialog(\"");

			Random r = new Random();
			int rnd = r.Next();

			string url1;
			// The monitor URL already holds a query string, so notmastered is appended with "&";
			// rnd is a random number that makes each dialog URL different.
			if (url.IndexOf(".aspx?")>0)
			{
				url1 = this.Page.Request.ApplicationPath.TrimEnd('/')+url+"&notmastered=yes&rnd="+rnd;
			}
			else
			{
				url1 = this.Page.Request.ApplicationPath.TrimEnd('/')+url+"?notmastered=yes&rnd="+rnd;
			}
			sq.Append(url1);
			sq.Append("\",\"Dialog\",\"status:no;scroll=auto;help=no;\");");

			// A dialog result of 'Error', null, 'undefined', 'Cancel' or 'cancel' leads to
			// MatchError, and any other result leads to MatchOK.
			sq.Append("if(ret=='Error'||ret==null||ret=='undefined'||ret=='Cancel'||ret=='cancel'){");
			sq.Append("try{MasterDispWait(\"正在处理数据，请等待...\");}catch(e){};_demo('MatchError','taskId="+taskId+"','正在加载，请稍侯...');");
			sq.Append("}else{");
			sq.Append("try{MasterDispWait(\"正在处理数据，请等待...\");}catch(e){};_demo('MatchOK','taskId="+taskId+"','正在加载，请稍侯...');");
			sq.Append("}");

			this.PutScript( sq.ToString());
		}

		#endregion

		/// <summary>
		/// 生成取原值的SQL
		/// </summary>
		/// <param name="fn"></param>
		/// <param name="ids"></param>
		/// <param name="context"></param>
		/// <returns></returns>
		private string OldValueSql(FeedbackNode fn,int[] ids,Context context)
		{
			string sql;
			
			// The template is built only while ____sql is empty; later calls reuse the cached text
			// and tc whichever fn they pass.
			if (this.____sql == "")
			{
				Salary.Feedback.DataAccess.FeedbackFrame.FeedbackItemRow[] FirArray = fn.FrameNode.GetFeedbackItemRows();
				sql = "";
				this.tc = new Salary.Common.DataSqlHelper.TableClause();
				string f = "";
				int i;
				// Joins the item names with commas, e.g. items A, B and C give "A,B,C".
				for(i = 0;i<FirArray.Length;i++)
				{
					if (i>0)
					{
						f+=",";
					}
					f+=FirArray[i].Name;
				}
				
				string WhereAdd = "";
				// The object type, compared ignoring case, picks the filter with format
				// placeholders: Section gets {0} and {1}, Department and Employee get {0}; any
				// other type leaves WhereAdd empty.
				if (String.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName,"Section",true)==0)
				{
					WhereAdd = "dept_id={0} and sec_id={1}";
				}
				if (String.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName,"Department",true)==0)
				{
					WhereAdd = "dept_id={0}";
				}
				if (String.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName,"Employee",true)==0)
				{
					WhereAdd = "emp_id={0}";
				}
				
				this.tc.AddTable(f);
				// In 生成上报 mode the FROM clause and time filter depend on each record's department
				// date, so the $FromTable marker is kept and resolved per call below; the other
				// modes bind them now using the current TimeScope.
				if (this.FeedbackType !="生成上报")
					sql = "select "+f+" From "+ tc.FromTableString(new TimeScope(context),context);
				else
					sql = "select "+f+" From $FromTable";
						
				WhereBuilder wb = new WhereBuilder();
				wb.AddAnd(WhereAdd);
				wb.AddAnd(this.tc.BuildRelationSql());
				
				if (this.FeedbackType !="生成上报")
					wb.AddAnd(this.tc.BuildTimeSql(new TimeScope(context),context));
				
				wb.AddAnd(this.tc.BuildVersionSql(new TimeScope(context),context));
				
				sql = sql+wb.EndString();
				sql = tc.AttechFieldPrefix(sql);
				
				this.____sql = sql;
			}
			sql = this.____sql;

			// Fills the placeholders from ids, e.g. Department [5] gives "dept_id=5" and Section
			// [5,7] gives "dept_id=5 and sec_id=7"; only one to three ids are substituted.
			if (ids.Length == 1)
			{
				sql = string.Format(sql,ids[0]);
			}
			if (ids.Length == 2)
			{
				sql = string.Format(sql,ids[0],ids[1]);
			}
			if (ids.Length == 3)
			{
				sql = string.Format(sql,ids[0],ids[1],ids[2]);
			}
			
			// The time scope comes from the second-to-last column of the department's DeptInfo row
			// when that holds a DateTime, else the current TimeScope; for an employee, the
			// department is first found in EmpInfo by emp_id.
			if (this.FeedbackType == "生成上报")
			{
				if (String.Compare(fn.FrameNode.FeedbackObjectRow.ObjectName,"Employee",true)==0)
				{
					int DeptID = (int)this.feedback.EmpInfo.Select("emp_id="+ids[0])[0]["dept_id"]; 
					DataRow[] drsnext = this.feedback.DeptInfo.Select("dept_id="+DeptID);
					object f = drsnext[0][this.feedback.DeptInfo.Columns.Count-2];
					if (!(f is DBNull) && f is DateTime)
					{
						// The FROM marker is replaced and the matching time filter is appended
						// after the WHERE text with " and ", so the same scope serves both.
						sql = sql.Replace("$FromTable",this.tc.FromTableString(new TimeScope((DateTime)f,context),context))
								+
							  " and "+
							  this.tc.BuildTimeSql(new TimeScope((DateTime)f,context),context);
					}
					else
					{
						sql = sql.Replace("$FromTable",this.tc.FromTableString(new TimeScope(context),context))
								+
						      " and "+
						      this.tc.BuildTimeSql(new TimeScope(context),context);						
					}
				}
				else
				{
					DataRow[] drs = this.feedback.DeptInfo.Select("dept_id="+ids[0]);
					object o = drs[0][this.feedback.DeptInfo.Columns.Count-2];
					if (!(o is DBNull) && o is DateTime)
					{
						sql = sql.Replace("$FromTable",this.tc.FromTableString(new TimeScope((DateTime)o,context),context))
								+
							  " and "+
							  this.tc.BuildTimeSql(new TimeScope((DateTime)o,context),context);
					}
					else
					{
						sql = sql.Replace("$FromTable",this.tc.FromTableString(new TimeScope(context),context))
								+
						      " and "+
						      this.tc.BuildTimeSql(new TimeScope(context),context);
					}
				}
			}
			
			return sql;
		}
		
		/// <summary>
		/// 反馈窗口的初始化
		/// </summary>
		private void Init()
		{
			// With no match data, Init only starts the background match build and does nothing
			// else.
			if (this.matchdata == null)
			{
				//生成组织机构匹配对应数据
				BuildMatch();
				return;
			}
				
			// With no departments, nothing is rendered.
			if (this.feedback.DeptInfo.Rows.Count == 0)
			{
				return;
			}
		
			DropDownList emplist = new DropDownList();
			emplist.ID = "DDLEmp";
			emplist.Width = Unit.Pixel(65);

			// The first entry, 全部 with value "0", stands for all employees; the table list uses
			// the same convention.
			emplist.Items.Add(new ListItem("全部","0"));
			
			if (this.feedback.EmpInfo != null)
			{
				// Lists EmpInfo employees sorted by emp_name, then appends the still-unresolved
				// matchtmp rows, also sorted by name; errMsg records progress markers along the
				// way.
				DataRow[] drs = this.feedback.EmpInfo.Select("","emp_name");
				this.errMsg = drs.Length.ToString();
				int i;
				for(i=0;i<drs.Length;i++)
				{
					ListItem li = new ListItem((string)drs[i]["emp_name"],drs[i]["emp_id"].ToString());
					emplist.Items.Add(li);
				}
				
				this.errMsg = "3.5";
				drs = this.matchdata.Tables["matchtmp"].Select("","emp_name");
				int j;
				for(j=0;j<drs.Length;j++)
				{
					ListItem li = new ListItem((string)drs[j]["emp_name"],drs[j]["emp_id"].ToString());
					emplist.Items.Add(li);
				}
				this.errMsg = "4";
			}
			this.PutControl(emplist);
			
			DropDownList tablist = new DropDownList();
			tablist.ID = "DDLTab";
			tablist.Width = Unit.Pixel(160);
			
			tablist.Items.Add(new ListItem("全部","0"));

			FeedbackNode[] Nodes = this.feedback.ListNode();
			WebContext Context = new WebContext(this.Page);
			for(int i = 0;i<Nodes.Length;i++)
			{
				FeedbackNode fn = Nodes[i];
				// A table is listed only when the user has select permission and the node holds
				// rows; a node without a title gets its Name written into Title.
				if (this.feedback.CanAccess(fn.FrameNode.Name,FeedbackPur.Slct_pur,Context))
				{
					if (this.feedback.GetNodeRowCount(fn,Context)> 0)
					{
						if (fn.FrameNode.IsTitleNull())
						{
							fn.FrameNode.Title = fn.FrameNode.Name;
						}
						ListItem li = new ListItem(fn.FrameNode.Title,fn.FrameNode.Name);
						tablist.Items.Add(li);
					}
				}
			}
			this.PutControl(tablist);
		
			// Computed once and kept in the page store: a single department gives its name, and
			// several give the first name plus a count, e.g. three rows give "<first>等3个单位".
			if (dept_name == null)
			{
				if (feedback.DeptInfo.Rows.Count == 1)
				{
					dept_name = (string)this.feedback.DeptInfo.Rows[0]["dept_name"];
				}
				else
				{
					dept_name = (string)feedback.DeptInfo.Rows[0]["dept_name"]+"等"+this.feedback.DeptInfo.Rows.Count+"个单位";
				}
			}
			
			switch (this.FeedbackType)
			{
				case "生成上报":
					this.PutInnerText("LblDeptName","生成"+this.feedback.FrameName+"数据("+dept_name+")");
					break;
				case "接收返回":
					this.PutInnerText("LblDeptName","接收返回的"+this.feedback.FrameName+"("+dept_name+")");
					break;
				case "接收人员":
					this.PutInnerText("LblDeptName","接收"+dept_name+"的人员");
					break;
				case "审批":
					this.PutInnerText("LblDeptName","审批"+dept_name+"的"+feedback.FrameName);
					break;
			}
			this.errMsg = "6";
			
			// The tabs, check area, content and buttons are drawn in this order once the lists and
			// caption are queued.
			this.DrawTab();
			
			this.DrawCheck();
			
			this.DrawContent();
			
			this.DrawButton(); 
		}
			
		
		/// <summary>
		/// 当前单位名称
		/// </summary>
		private string dept_name 
		{
			get 
			{
				// Reads and writes go through the page indexer under a LocalKey prefix.
				return (string)this[LocalKey+"dept_name"];
			}
			set 
			{
				this[LocalKey+"dept_name"] = value;
			}
		}
		
		/// <summary>
		/// 弹出一个下级菜单,并且迸出后调用一个命令
		/// </summary>
		/// <param name="url">弹出窗口逗哦url</param>
		/// <param name="argument">传递的参数</param>
		/// <param name="feature">弹出窗口的特征参数</param>
		/// <param name="caller">接受命令的菜单的名称</param>
		/// <param name="returnCommand">下级菜单返回的命令编号</param>
		/// <param name="wait">传递给返回命令的等待参数</param>

		public void OpenDialog(string url,string argument,string feature,string caller,string returnCommand,string wait)
		{
			// Opens a modal dialog with the given URL, argument and features; the values are
			// placed inside single-quoted script literals.
			string js = "var ret;";
			js += "ret = window.showModalDialog('"+ url +"' ,'"+argument+"','"+feature+"');";

			// When a caller is named, a null result becomes '' and caller.Command receives
			// returnCommand, the result and wait.
			if (caller != "")
			{
				js += "if(ret==null)ret='';";
				js += caller + ".Command('"+returnCommand+"',ret,'"+wait+"');";
			}
			
			this.PutScript(js);
		}
		
		/// <summary>
		/// 放置一个WEB控件
		/// </summary>
		/// <param name="control"></param>
		private void PutControl(Control control)
		{
			// Renders the control to HTML and queues it under the control's own ID, so the control
			// needs an ID, as DDLEmp and DDLTab have.
			StringBuilder sb = new StringBuilder();
			HtmlTextWriter tw = new HtmlTextWriter(new StringWriter(sb));
			control.RenderControl(tw);

			this.AddXmlItem(control.ID,"control",sb.ToString());
		}
		
		/// <summary>
		/// 将一段值放置到页面的某个ID下
		/// </summary>
		/// <param name="id">放置到的对象ID</param>
		/// <param name="value">放置的文本值</param>
		private void PutInnerHTML(string id,string value)
		{
			// The Put helpers differ only in the item type they pass to AddXmlItem.
			this.AddXmlItem(id,"innerHTML",value);
		}
		
		private void PutInnerText(string id,string value)
		{
			this.AddXmlItem(id,"innerText",value);
		}

		private void PutValue(string id,string value)
		{
			this.AddXmlItem(id,"value",value);
		}
		
		private void PutXml(string id,string value)
		{
			this.AddXmlItem(id,"innerXML",value);
		}
		
		private void PutScript(string script)
		{
			// Every script is queued under the same id "script".
			this.AddXmlItem("script","script",script);
		}
		
		private void PutFile(string putfile,string fileName)
		{
			// The counter rises even when the file is missing, so every call gets its own iframe
			// name, e.g. the third call uses ifr_myajax3.
			this.fileCnt++;
			if (File.Exists(putfile))
			{
				FileInfo fi = new FileInfo(putfile);
				Guid cache = System.Guid.NewGuid();
				// The FileInfo is kept in Session under "FileInfo" plus a new Guid, and that Guid
				// is the key passed to FileDownload.aspx.
				this.Session["FileInfo"+cache] = fi;

				
				string url = ""+this.Request.ApplicationPath.TrimEnd('/')+"/Common/FileDownload.aspx?key="+cache;
				if (fileName != "")
					url += "&FileName="+fileName;

				// Creates the hidden iframe on first use, then points its src at the download URL,
				// so the download starts without leaving the page.
				this.AddXmlItem("script","script","if(document.all('ifr_myajax"+fileCnt+"')==null){window.document.body.insertAdjacentHTML('afterBegin', \"<iframe id='ifr_myajax"+fileCnt+"' src='about:blank' style='visibility:hidden'></iframe>\")}document.all('ifr_myajax"+fileCnt+"').src='"+url+"'");
			}
		}
		
		/// <summary>
		/// 在当前节点下收到事件通知，并直接产生导航命令
		/// </summary>
		/// <param name="eventName"></param>
		public void Report(string eventName)
		{
			// Without task state there is nothing to navigate, and the event is ignored.
			if (this.state == null)
				return;
			
			GraphNavigator gn = new GraphNavigator(this.state.NavigationGraph,this.state.TaskId);
			SalaryController controller = new SalaryController(gn);
			
			controller.Context = new WebContext(this,false); 
						
			// Looks up the target for eventName among the current node's settings in the
			// configured navigation graph; an unknown event completes the task and queues no
			// script.
			NavigationGraphSettings ngs = UIPConfiguration.Config[this.state.NavigationGraph].GetNavigationGraphSettings(this.state.NavigationGraph);
			NodeSettings ns = ngs[this.state.CurrentNode];
			NavigateToSettings nts = ns[eventName];
			
			if (nts == null)
			{
				controller.CompleteTask(null);
			}
			else
			{
				string url;
				// Special node names: "progress suspend" navigates to the suspend URL and
				// "progress stop at local view" completes the task with no navigation. "progress
				// end" navigates to the completion URL, and any other node navigates through the
				// graph after a 300 ms delay.
				if (nts.Node == "progress suspend")
				{
					url = controller.SuspendTaskUrl();
					if (url !=null)
						this.PutScript("try{MasterDispWait('正在处理数据，请等待...');}catch(e){};window.navigate('"+url+"')");
				}
				else
				{
					if (nts.Node == "progress stop at local view")
					{
						controller.CompleteTask(null);
						return;
					}
					if (nts.Node == "progress end")
					{
						url = controller.CompleteTaskUrl();
						if (url !=null)
							this.PutScript("try{MasterDispWait('正在处理数据，请等待...');}catch(e){};window.navigate('"+url+"')");
					}
					else
					{
						url = gn.NavigateFromClientUrl(eventName);
						this.PutScript("try{MasterDispWait('正在处理数据，请等待...');}catch(e){};window.setTimeout(\"window.navigate('"+url+"')\",300)");
					}
				}
			}
		}
		

		#region 数据传递操作.(核对,接收,审核)
		
		/// <summary>
		/// 数据比较
		/// </summary>
		private void Check()
		{
			// Comparison runs only in 審批 mode: the receive runs in check mode, and success sends
			// CheckOK while failure sends ReceiveError.
			if (this.FeedbackType == "审批")
			{
				Guid taskId = Receive(false,true);
				string url = "/Common/BackgroundTaskMontor.aspx?btaskId="+taskId;
				
				StringBuilder sq = new StringBuilder();
				sq.Append("var ret=window.showModalDialog(\"");

				Random r = new Random();
				int rnd = r.Next();

				string url1;
				if (url.IndexOf(".aspx?")>0)
				{
					url1 = this.Page.Request.ApplicationPath.TrimEnd('/')+url+"&notmastered=yes&rnd="+rnd;
				}
				else
				{
					url1 = this.Page.Request.ApplicationPath.TrimEnd('/')+url+"?notmastered=yes&rnd="+rnd;
				}
				sq.Append(url1);
				sq.Append("\",\"Dialog\",\"status:no;scroll=no;help=no;\");");
				
				sq.Append("if(ret=='Error'||ret==null||ret=='undefined'||ret=='Cancel'||ret=='cancel'){");
				sq.Append("try{MasterDispWait(\"正在比较数据，请等待...\");}catch(e){};_demo('ReceiveError','taskId="+taskId+"','正在加载，请稍侯...');");
				sq.Append("}else{");
				sq.Append("try{MasterDispWait(\"正在比较数据，请等待...\");}catch(e){};_demo('CheckOK','taskId="+taskId+"','正在加载，请稍侯...');");
				sq.Append("}");
							

				this.PutScript( sq.ToString());
			}
		}
		
		/// <summary>
		/// 接收
		/// </summary>
		private void Receive()
		{
			Guid taskId = Guid.Empty;
			// Only 接收返回 receives with back set to true; any other FeedbackType leaves Guid.Empty,
			// and then no script is queued.
			switch (this.FeedbackType)
			{
				case "接收返回":
					taskId = Receive(true);
					break;
				case "接收人员":
					taskId = Receive(false);
					break;
				case "审批":
					taskId = Receive(false);
					break;
			}

			
			if (taskId != Guid.Empty)
			{
				string url = "/Common/BackgroundTaskMontor.aspx?btaskId="+taskId;
				
				StringBuilder sq = new StringBuilder();
				sq.Append("var ret=window.showModalDialog(\"");

				Random r = new Random();
				int rnd = r.Next();

				string url1;
				if (url.IndexOf(".aspx?")>0)
				{
					url1 = this.Page.Request.ApplicationPath.TrimEnd('/')+url+"&notmastered=yes&rnd="+rnd;
				}
				else
				{
					url1 = this.Page.Request.ApplicationPath.TrimEnd('/')+url+"?notmastered=yes&rnd="+rnd;
				}
				sq.Append(url1);
				sq.Append("\",\"Dialog\",\"status:no;scroll=auto;help=no;\");");

				sq.Append("if(ret=='Error'||ret==null||ret=='undefined'||ret=='Cancel'||ret=='cancel'){");
				sq.Append("try{MasterDispWait(\"正在处理数据，请等待...\");}catch(e){};_demo('ReceiveError','taskId="+taskId+"','正在加载，请稍侯...');");
				sq.Append("}else{");
				sq.Append("try{MasterDispWait(\"正在处理数据，请等待...\");}catch(e){};_demo('ReceiveOK','taskId="+taskId+"','正在加载，请稍侯...');");
				sq.Append("}");

				this.PutScript( sq.ToString());
			}
		}
		
		private Guid Receive(bool back)
		{
			return Receive(back,false);
		}
		
		private Guid Receive(bool back,bool checkMode)
		{
			DataSet ds = matchdata;
			// Receiving is refused while matchtmp still has rows, the same unresolved rows that
			// are appended to the employee list.
			if (ds.Tables["matchtmp"].Rows.Count > 0)
			{
				throw new InternallException("尚有部分不确定信息，请确认后再执行接收。");
			}
			
			Salary.Common.ExecuteInfo.ExceuteInformation execinfo = null;
			// A normal receive reuses the task's execute info, or creates one keyed by TaskId and
			// stores it in the state. Check mode creates a separate one with a new Guid and the
			// 接盘数据比较 label and never saves it.
			if (!checkMode)
			{
				execinfo = state.GetExecuteInfo();	
				if(execinfo==null)
				{
					WebContext wc = new WebContext(this.Page);
					execinfo = ExceuteInformation.GenerateExceuteInformation(this.state.TaskId.ToString(),wc.Logon);
					if (!checkMode)
					{
						state.SetExecuteInfo(execinfo);
					}
				}
			}
			else
			{
				WebContext wc = new WebContext(this.Page);
				execinfo = ExceuteInformation.GenerateExceuteInformation(System.Guid.NewGuid().ToString(),wc.Logon,"接盘数据比较");
			}
			
			Update uc = new Update(new WebContext(this.Page),new EtypeCollection()); 

			// The receiver takes the feedback, the back flag, the match data, the execute info and
			// the Update object; CheckMode must be set before the task is queued.
			FeedbackReceiver fr = new FeedbackReceiver(feedback,back,matchdata,execinfo,uc);
			fr.CheckMode = checkMode;
			
			return BackgroundTaskContainer.AddATask(fr);
		}
			#endregion

	}
}
