/*
 * Builds the tab strip for the feedback approval page and the panel shown under it, and handles
 * the commands that select, refuse, page through and rematch employee rows. DrawTab works out
 * which node tabs are visible, caches them under LocalKey-prefixed keys tied to select_emp_id, and
 * stores the active tab in CurrentTab. DrawContent then reads CurrentTab to fill one of four
 * client panels and show it. SelectOne and SelectAll set row state to 1 or -1 and, for employee
 * nodes with a refuse mode, spread the refusal; the SetAs methods move rows between the matchtmp,
 * Emp and matchtmp_deleted tables of matchdata and store it back under BMValidate. OnPreRender
 * runs Command and writes the status-stamped XmlOutput document as the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Xsl;
using Fetch.WebControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Expression;
using Fetch.Common;
using Fetch.DatabaseAccess;
using Salary.DataAccess;
using Salary.UIP;
using Salary.SystemFramework;
using Salary.Common.Etype;
using Salary.Feedback;
using Salary.DataConfig.Field;
using Salary.DataConfig;
using Fetch.Report;
using Salary.Query;
using Jordao.MasterPages;


namespace Salary.Web.Feedback
{
	public partial class SanctionFormBehind : System.Web.UI.Page
	{
		//画Tab
		private void DrawTab()
		{
			WebContext context = new WebContext(this.Page);

			ArrayList list = new ArrayList();
			FeedbackNode[] nodes = feedback.ListNode();

			//判断Tab是否需要更新
            string[][] tabs;

            // The cached tab list is reused only when it was built for the same select_emp_id.
            // SelectTab sets Tab_Key to 0, so the one-node list it stores is reused while no
            // employee is selected, or sets it to null to force a full rebuild.
            if (this[LocalKey + "Tab_Key"] != null
			 && (int)this[LocalKey + "Tab_Key"] == select_emp_id)
			{
                tabs = (string[][])this[LocalKey + "Tabs"];
			}
			else
			{
				//更新Tab
				feedback.FeedbackData.AccessCon.Open();
				// The key is recorded before the loop, so the list built below is cached for this
				// employee id.
				this[LocalKey + "Tab_Key"] = select_emp_id;
				foreach (FeedbackNode node in nodes)
				{
					// Only nodes the user may display are considered.
					if (feedback.CanAccess(node.FrameNode.Name,
							FeedbackPur.Disp_pur,context))
					{
						// With an employee selected, a node whose Display is set to anything other
						// than Employee or Always is hidden. A null Display always passes.
						if (select_emp_id>0)
						{
							//查找
							if (!node.FrameNode.IsDisplayNull()
								&& node.FrameNode.Display!="Employee" && node.FrameNode.Display!="Always")
							{
								continue;
							}
						}
						else
						{
							// With no employee selected, only nodes marked Employee are hidden.
							if (!node.FrameNode.IsDisplayNull() && node.FrameNode.Display=="Employee")
							{
								continue;
							}
						}

						// For employee-object nodes under a selected employee, rows are counted
						// with an emp_id filter, so the tab appears only if that employee has rows
						// there. Other nodes need any rows at all.
						if (select_emp_id>0 && 
							String.Compare(node.FrameNode.FeedbackObjectRow.ObjectName, "employee", true)==0)
						{
							if (feedback.GetNodeRowCount(node,"emp_id="+select_emp_id.ToString(),context)>0)
							{
								if (node.FrameNode.IsTitleNull())
								{
									// A missing title falls back to the node name. This is written
									// into the node row itself, so later readers see it too.
									node.FrameNode.Title=node.FrameNode.Name;
								}
								list.Add( new string[]{ node.FrameNode.Name, node.FrameNode.Title } );
							}
						}
						else
						{
							if (feedback.GetNodeRowCount(node,context)>0)
							{
								if (node.FrameNode.IsTitleNull())
								{
									node.FrameNode.Title=node.FrameNode.Name;
								}
								list.Add( new string[]{ node.FrameNode.Name, node.FrameNode.Title } );
							}
						}
					}
				}
				feedback.FeedbackData.AccessCon.Close();
				// Each entry is a {name, title} pair. Name is used for switching and title for
				// display.
				tabs = (string[][])list.ToArray( typeof(string[]) );

				this[LocalKey + "Tabs"]=tabs;
			}

			WebTab tab = new WebTab();
			tab.Width=new Unit("100%");

			int i;
			// Node tabs take indexes 0 to tabs.Length-1. The fixed tabs follow at tabs.Length, +1
			// and +2, and the ActiveTab switch below depends on that order.
			for(i=0;i<tabs.Length;i++)
			{
				WebTabItem item=new WebTabItem();
				item.Text=tabs[i][1];
				item.ClientScript="SetTab('"+tabs[i][0]+"');return;";
				tab.Controls.Add(item);
			}
			//添加“数据检查标签”
			WebTabItem countItem = new WebTabItem();
			countItem.Text="数据检查";
			countItem.ClientScript="SetTab('数据检查');return;";
			tab.Controls.Add(countItem);
					
			//加入输出反馈列表项
			if (feedback.FeedbackData.DeptList!=null && feedback.SysInfo.Columns.Contains("上报人"))
			{
				countItem = new WebTabItem();
				countItem.Text="附加信息";
				countItem.ClientScript="SetTab('附加信息');return;";
				tab.Controls.Add(countItem);

				if (FeedbackType=="审批")
				{
					countItem = new WebTabItem();
					countItem.Text="解除锁定";
					countItem.ClientScript="SetTab('解除锁定');return;";
					tab.Controls.Add(countItem);
				}
			}
			
			// With nothing stored yet, the data check tab is active. For example, with three node
			// tabs, 附加信息 resolves to ActiveTab 4.
			string active = (string)this[LocalKey + "CurrentTab"];
			if (active==null)
			{
				active="数据检查";
			}
			
			switch(active)
			{
					//设置激活Tab
				case "数据检查":
					tab.ActiveTab=tabs.Length;
					break;
				case "附加信息":
					tab.ActiveTab=tabs.Length+1;
					break;
				case "解除锁定":
					tab.ActiveTab=tabs.Length+2;
					break;
				default:
					tab.ActiveTab=-1;
					// Any other value is looked up as a node name among the cached tabs.
					for(int jj=0;jj<tabs.Length;jj++)
					{
						if (tabs[jj][0]==active)
						{
							tab.ActiveTab=jj;
							break;
						}
					}

					if (tab.ActiveTab<0)
					{
						// If the stored name is not found, it falls back to the first node tab
						// when an employee is selected and tabs exist. Otherwise it falls back to
						// the data check tab.
						if (select_emp_id>0 && tabs.Length>0)  //查找时只显示有结果的tab
						{
							tab.ActiveTab=0;
							active=tabs[0][0];
						}
						else
						{
							tab.ActiveTab=tabs.Length;
							active="数据检查";
						}
					}
					break;
			}

			// The corrected name is stored back, so DrawContent draws the same tab that is
			// highlighted.
			this[LocalKey + "CurrentTab"]=active;

			tab.ID="Webtab1";

			// The tab is placed in a separate Page instance and rendered to a string. PutInnerHTML
			// then puts that string into the WebTabContain element, instead of the control being
			// added to this page.
			Page page =  new Page();
			page.Controls.Add(tab);

			StringBuilder sb= new StringBuilder();
			HtmlTextWriter writer = new HtmlTextWriter(new System.IO.StringWriter(sb));

			tab.RenderControl(writer);
			PutInnerHTML("WebTabContain",sb.ToString());
		}

		//显示扩展属性
		private void ShowExtProp(int index)
		{
			// The index refers to the rows that GetRows returns for the current tab. An index out
			// of range does nothing.
			string nodeName = (string)this[LocalKey + "CurrentTab"];
			WebContext context =new WebContext(this.Page);
			
			DataRow[] rows;
			rows = GetRows(nodeName);
			
			if (index<rows.Length && index>=0)
			{
				int empId = (int)rows[index]["emp_id"];
				// The row's employee is mapped to its confirmed match in Emp. Unless exactly one
				// nonzero match exists, the method returns without opening anything.
				rows = matchdata.Tables["Emp"].Select("emp_id="+empId+" and emp_id_match<>0");
				if (rows.Length==1)
				{
					empId = int.Parse(rows[0]["emp_id_match"].ToString());
				}
				else
				{
					return;
				}

				// Builds a query on the node's extension table, with one column per extension
				// field (expression ext.<field>), carrying each field's enum and description.
				ExtTable extTable = new ExtTable(nodeName,context);
				QueryInstance query = new QueryInstance();
				query.QueryName=nodeName;
				query.ExtTable=extTable.TableName;

				for(int i=0;i<extTable.Fields.Count;i++)
				{
					QueryItem item = new QueryItem();
						
					item.Expression=new Expression("ext."+extTable.Fields[i].Name);
					item.EnumID=extTable.Fields[i].EnumID;
					item.Enum=extTable.Fields[i].Enum;
					item.Title=extTable.Fields[i].Desc;
					query.Items.AddItem(item);
				}

				query.ExtTableDirector="all";
				query.ExtTableRowCount=0;

				
				// Runtime info is scoped to the matched employee, with no department.
				RuntimeInfo info = new RuntimeInfo(context);
				info.DeptID=0;
				info.DeptIDs=new int[]{};
				info.EmpID=empId;
				info.EC = new EtypeSelection("*0").AllEtypes; 
				QueryExecutor exec = new QueryExecutor(query,extTable.TableName,new EtypeSelection("*0"),info);
			
				// The executor is stored in Session under this id, and DefaultFormat.aspx receives
				// the id as resultid. It is only stored when the result has rows.
				Guid resultID = Guid.NewGuid();
				QueryResultCollection results = exec.Execute(context);
			
				if (results!=null && results.Count>0 && results[0].DataMatrix.Rows.Count>0)
				{
					Session["QueryObject"+resultID.ToString()]=exec;
									


					string page = "../Query/DefaultFormat.aspx?resultid="
						+ resultID.ToString()
						+ "&notmastered=yes";


					// Dialog width is 120px per field, capped at 800. For example, 5 fields give
					// 600 and 10 fields give 800.
					int width = extTable.Fields.Count * 120;
					if (width>800)
					{
						width=800;
					}

					// Height is 16px per row plus 200, capped at 600. For example, 20 rows give
					// 520 and 30 rows give 600.
					int height = results[0].DataMatrix.Rows.Count * 16 + 200;
					if (height>600)
					{
						height=600;
					}		

					this.OpenDialog(page,"",
						String.Format("status:no;scroll=no;help=no;dialogWidth={0}px;dialogHeight={1}px"
						,width,height)
						,"","","正在加载，请稍候...");			
				}
			}			
		}

		//向XML添错误
		private void AddXmlItem(string target,string mode,string value)
		{
			// Adds a <node target mode> element, whose text is held as an XML comment, under the
			// first child of XmlOutput.
			XmlElement node= XmlOutput.CreateElement("node");
			
			XmlAttribute attr = XmlOutput.CreateAttribute("target");
			attr.Value=target;
			node.Attributes.Append(attr);

			attr = XmlOutput.CreateAttribute("mode");
			attr.Value=mode;
			node.Attributes.Append(attr);

			// An XML comment may not contain "--", so each pair is replaced with a marker before
			// the comment is created.
			value=value.Replace("--","&-;&-;");
			XmlComment comment = XmlOutput.CreateComment(value);
			node.AppendChild(comment);

			XmlOutput.FirstChild.AppendChild(node);
		}

		private void SetEmp()
		{
			// Redraws the tab strip first, because it settles CurrentTab, which DrawContent then
			// reads.
			DrawTab();
			DrawContent();
		}

		//切换选项转页
		private void SelectTab()
		{
			//作用是按当前点击的每个TAB来进行数据的设置
			this[LocalKey + "Tab_Key"]=0;

			// Switching tabs drops any selected employee on both the server and the client.
			select_emp_id=0;
			PutScript( "SetEmpTo(0);" );

			string newtab=base.Request.QueryString["Newtab"];

			// Newtab "0" invalidates the cache so DrawTab rebuilds the full list. Any other
			// non-empty value becomes the current tab.
			if (newtab!="0")
			{
				if (newtab!=null && newtab!="")
				{
					this[LocalKey + "CurrentTab"]=newtab;
				}


				// If the value names a node, the cached list is replaced by that single node.
				// Otherwise the earlier cached list is kept.
				FeedbackNode node = feedback.GetNode(newtab);
				if (node!=null)
				{
					if (node.FrameNode.IsTitleNull())
					{
						node.FrameNode.Title=node.FrameNode.Name;
					}
					this[LocalKey + "Tabs"]=	new string[][] 
							{new string[] { node.FrameNode.Name, node.FrameNode.Title }};
				}
			}
			else
			{
				this[LocalKey + "Tab_Key"]=null; //先要作废掉提醒判断机制.使可强制性的使Tab更新
			}

			DrawTab();

			DrawContent();
		}

		//免必点击即切换
		private void SetTab()
		{
			// Redraws with the current state unchanged.
			DrawTab();
			DrawContent();
		}

		//绘出当前结点
		private void DrawContent()
		{
			string nodeName = (string)this[LocalKey + "CurrentTab"];
		
			// Each case fills its panel and then hides the other three panels on the client. Any
			// unrecognized value is treated as a node name and shown in the grid panel.
			switch(nodeName)
			{
				case "数据检查":
                    // The check panel is rebuilt only when an earlier action has set
                    // NeedReDrawCheck.
                    if (this["NeedReDrawCheck"] != null)
                    {
                        ReDrawCheck();
                    }

					PutScript("PnlCheck.style.display='inline';PnlGrid.style.display='none';PnlAddInfo.style.display='none';PnlDeptList.style.display='none';");
					break;
				case "附加信息":
					DrawAddInfo();

					PutScript("PnlCheck.style.display='none';PnlGrid.style.display='none';PnlAddInfo.style.display='inline';PnlDeptList.style.display='none';");
					break;
				case "解除锁定":
					DrawDeptList();

					PutScript("PnlCheck.style.display='none';PnlGrid.style.display='none';PnlAddInfo.style.display='none';PnlDeptList.style.display='inline';");
					break;
				default:
					DrawTabContent(nodeName);

					PutScript("PnlCheck.style.display='none';PnlGrid.style.display='inline';PnlAddInfo.style.display='none';PnlDeptList.style.display='none';");
					break;
			}
		}

		//执行命令并输出XML结果
		protected override void OnPreRender(EventArgs e)
		{
			try
			{
				// The status attribute sits on the first grandchild of XmlOutput.
				// InternallException gives Failure with no trace; any other exception gives Error
				// and puts the formatted exception into the last child.
				Command();
				XmlOutput.FirstChild.FirstChild.Attributes[0].Value="Success";
			}
			catch(Exception ex)
			{
				if (ex is InternallException)
				{
					XmlOutput.FirstChild.FirstChild.Attributes[0].Value="Failure";
				}
				else
				{
					XmlOutput.FirstChild.FirstChild.Attributes[0].Value="Error";
					XmlOutput.FirstChild.FirstChild.LastChild.Value=ApplicationLog.FormatException(ex,"");
				}

				// Any accumulated errMsg is appended to the exception message in the first child.
				if (errMsg!="")
				{
					XmlOutput.FirstChild.FirstChild.FirstChild.Value=ex.Message+"\r\n"+errMsg;
				}
				else
				{
					XmlOutput.FirstChild.FirstChild.FirstChild.Value=ex.Message;
				}
			}

			// State is saved before the XML is written, and the XML becomes the response body.
			state.Save();
			base.Response.Write(XmlOutput.OuterXml);
		}

		//设置当前页
		private void SetPage(string page)
		{
			// A non-integer page is ignored. Pages are kept per node name in _Pages.
			if (PowerTools.IsInteger(page))
			{
				string nodeName = (string)this[LocalKey + "CurrentTab"];
				_Pages[nodeName]=page;
				DrawContent();
			}
		}

		//上一页
		private void PrePage()
		{
			string nodeName = (string)this[LocalKey + "CurrentTab"];
			// A missing or non-integer page resets to "1". Going back from "1" stays at 1, and "3"
			// becomes "2".
			if (!PowerTools.IsInteger(_Pages[nodeName]))
			{
				_Pages[nodeName]="1";
				DrawContent();
				return;
			}

			if (int.Parse(_Pages[nodeName])>1)
			{
				_Pages[nodeName]=(int.Parse(_Pages[nodeName])-1).ToString();
			}
			DrawContent();
		}

		//下一页
		private void NextPage()
		{
			string nodeName = (string)this[LocalKey + "CurrentTab"];
			// A missing or non-integer page resets to "1". Otherwise the page increases by one, so
			// "2" becomes "3".
			if (!PowerTools.IsInteger(_Pages[nodeName]))
			{
				_Pages[nodeName]="1";
				DrawContent();
				return;
			}

			_Pages[nodeName]=(int.Parse(_Pages[nodeName])+1).ToString();
			DrawContent();
		}

		private void SelectAll(bool select)
		{
			// Both flags are set before any work, so the check panel is rebuilt even if the work
			// fails.
			this["NeedReDrawCheck"]=true;

			if (!select)
			{
				this["needReturn"]=true;
			}

			WebContext context = new WebContext(this.Page);
			string nodeName = (string)this[LocalKey + "CurrentTab"];

			feedback.FeedbackData.AccessCon.Open();
			try
			{
				// Accepts or refuses every row of the current node.
				feedback.CheckYesToAll(nodeName,select,context);

				if (!select)
				{
					//处理拒绝的情况

					//处理结点拒绝的情况

					bool isUpdate=false;

					FeedbackNode feedbackNode;
					feedbackNode = feedback.GetNode(nodeName);

					// Refusal is spread only for employee-object nodes that have a RefuseMode.
					if (String.Compare(feedbackNode.FrameNode.FeedbackObjectRow.ObjectName,"employee",true)==0
						&& !feedbackNode.FrameNode.IsRefuseModeNull())
					{
						DataRow[] rows =GetAllRows(nodeName);
						for(int i=0;i<rows.Length;i++)
						{
							int empId = (int)rows[i]["emp_id"];
						
							switch (feedbackNode.FrameNode.RefuseMode)
							{
								// 拒接 removes the employee from matching and marks them ignored
								// through SetAsIgnor.
								case "拒接":
									SetAsIgnor(empId);

									isUpdate=true;
									this["NeedReDrawCheck"]=true;
									break;
								// 保留独立点 refuses this employee's rows in every node not marked 独立点.
								case "保留独立点":
									this["NeedReDrawCheck"]=true;
									FeedbackNode[] nodes = feedback.ListNode();
									foreach(FeedbackNode node in nodes)
									{
										if (node.FrameNode.IsRefuseModeNull()
											|| node.FrameNode.RefuseMode!="独立点")
										{
											// select_emp_id is set to empId only for the GetRows
											// call and restored right after, so the page selection
											// is unchanged.
											int select_emp_id_temp=select_emp_id;
											select_emp_id=empId;
											DataRow[] all_rows=GetRows(node.FrameNode.Name);
											select_emp_id=select_emp_id_temp;

											for(int j=0;j<all_rows.Length;j++)
											{
												all_rows[j]["state"]=-1;
											}
											feedback.FeedbackData.AcceptNodeData(all_rows);
											
											// The current node is redrawn only when it held more
											// than one of this employee's rows.
											if (node.FrameNode.Name==nodeName && all_rows.Length>1)
											{
												isUpdate=true;
											}
										}
									}
									break;
							}

							feedback.FeedbackData.AcceptNodeData(rows);
						}
					}

					if (isUpdate)
						DrawContent();
				}
			}
			catch(Exception e)
			{
				// The cause is kept as InnerException. The finally block closes the connection on
				// every path.
				throw new Exception("",e);
			}
			finally
			{
				this.feedback.FeedbackData.AccessCon.Close();				
			}
			DrawContent();
		}

		//选定某节点
		private bool SelectOne(int index,bool select)
		{
			// Returns true after updating a row the user may select, and false for a bad index or
			// a row without permission.
			this["NeedReDrawCheck"]=true;

			string nodeName = (string)this[LocalKey + "CurrentTab"];
			
			WebContext context = new WebContext(this.Page);

			if (!select)
			{
				this["needReturn"]=true;
			}

			DataRow[] rows;
			rows =GetRows(nodeName);

			if (index<rows.Length && index>=0
				&& feedback.CanAccess(rows[index],nodeName ,FeedbackPur.Slct_pur,context))
			{
				if (select)
				{
					// State 1 accepts the row and -1 refuses it.
					rows[index]["state"]=1;
				}
				else
				{
					rows[index]["state"]=-1;

					//处理拒绝的情况
					this["needReturn"]=true;
					// Refusing one row unticks the client's select-all box.
					PutScript( "document.all('CHECKALL').checked=false;" );
					//处理结点拒绝的情况

					FeedbackNode feedbackNode;
					feedbackNode = feedback.GetNode(nodeName);

					if (String.Compare(feedbackNode.FrameNode.FeedbackObjectRow.ObjectName,"employee",true)==0
						&& !feedbackNode.FrameNode.IsRefuseModeNull())
					{
						int empId = (int)rows[index]["emp_id"];
						
						switch (feedbackNode.FrameNode.RefuseMode)
						{
							case "拒接":
								// The employee is dropped from matching, and the grid is redrawn.
								SetAsIgnor(empId);

								DrawContent();
								break;
							case "保留独立点":
								FeedbackNode[] nodes = feedback.ListNode();
								foreach(FeedbackNode node in nodes)
								{
									if (node.FrameNode.IsRefuseModeNull()
										|| node.FrameNode.RefuseMode!="独立点")
									{
										// The selection is swapped in and out around GetRows, as
										// in SelectAll.
										int select_emp_id_temp=select_emp_id;
										select_emp_id=empId;
										DataRow[] all_rows=GetRows(node.FrameNode.Name);
										select_emp_id=select_emp_id_temp;

										for(int i=0;i<all_rows.Length;i++)
										{
											all_rows[i]["state"]=-1;
										}
										feedback.FeedbackData.AcceptNodeData(all_rows);

										if (node.FrameNode.Name==nodeName && all_rows.Length>1)
										{
											DrawContent();
										}
									}
								}
								break;
							case "忽略本组":
								// 忽略本组 refuses all of this employee's rows in the current node
								// only. The rows are then reread, and the grid is redrawn if more
								// than one remains.
								int select_emp_id_temp1=select_emp_id;
								select_emp_id=empId;
								DataRow[] all_rows1=GetRows(nodeName);
								select_emp_id=select_emp_id_temp1;

								for(int i=0;i<all_rows1.Length;i++)
								{
									all_rows1[i]["state"]=-1;
								}
								feedback.FeedbackData.AcceptNodeData(all_rows1);

								all_rows1 =GetRows(nodeName);

								if (all_rows1.Length>1)
								{
									DrawContent();
								}
								break;
						}


					}


				}

				// The changed row is committed after any refusal spreading.
				feedback.FeedbackData.AcceptNodeData(rows);

				return true;

			}
            

			return false;

		}
		//匹配数据操作

		//将人员设置为新数

		private void SetAsNew(int emp_id)
		{
			DataSet ds=matchdata;
			// Requires at least one candidate row for the employee, because rows[0] is read.
			DataRow[] rows = ds.Tables["matchtmp"].Select("emp_id='"+emp_id+"'");
			// The first candidate is copied into Emp with match 0. Then every candidate, including
			// that one, is copied to matchtmp_deleted and removed.
			rows[0]["emp_id_match"]=0;
            
			object[] vals= rows[0].ItemArray;
			ds.Tables["Emp"].Rows.Add(vals);

			for (int i=0;i<rows.Length;i++)
			{
				ds.Tables["matchtmp_deleted"].Rows.Add( rows[i].ItemArray);
				rows[i].Delete();
			}

			this["BMValidate"]=matchdata;
			this["NeedReDrawCheck"]=true;

			PutScript("ClearCheck('"+emp_id+"');");
		}

		//将人员设置为旧数
		private void SetAsOld(int emp_id,int new_emp_id)
		{

			DataSet ds=matchdata;

			// If new_emp_id is already matched and the matched employee's EmpInfo column 8 is 删除,
			// that match is removed first.
			if (ds.Tables["Emp"].Select("emp_id_match="+new_emp_id).Length>0)
			{
				//先删除为新数的
				if ((string)feedback.EmpInfo.Select("emp_id="+ds.Tables["Emp"].Select("emp_id_match="+new_emp_id)[0]["emp_id"])[0][8]=="删除")
				{
					ds.Tables["Emp"].Select("emp_id_match="+new_emp_id)[0].Delete();

				}

			}

			// A target that is still matched to someone else is refused with an alert.
			if (ds.Tables["Emp"].Select("emp_id_match="+new_emp_id).Length>0)
			{
				PutScript("alert('该人已经文件中其他人匹配');");
				return;
			}

			DataRow[] rows;

			rows = ds.Tables["matchtmp"].Select("emp_id='"+emp_id+"' and emp_id_match="+new_emp_id);
			
			// For 接收人员 any existing candidate pairing counts. Otherwise exactly one is required.
			// Beyond that check, the two branches do the same work.
			if (FeedbackType=="接收人员")
			{
				//因为当为报入时，操作后的作用是当前文件中的人员被废弃,而原模块中没有当前文件中的人员，所以会将不匹配的无法去除
				//必须在数据级进行处理，此时，查找到不匹配的客观人员，将无法匹配成功的数据清除。
				
				//假如是接收，则要找到对应正确人员后，当前锁定的人员就无需提交了
				if (rows.Length>=1)
				{
					//这样无意中就相当于手动匹配
					//有可能在报入时，但这种情况下，只是找到了匹配人员而已
					object[] vals;
					// The pairing is promoted to Emp. Every other candidate for either employee is
					// then dropped without being copied to matchtmp_deleted.
					vals= rows[0].ItemArray;
					ds.Tables["Emp"].Rows.Add(vals);
						
					rows[0].Delete();

					rows = ds.Tables["matchtmp"].Select("emp_id='"+emp_id+"' or emp_id_match="+new_emp_id);
		
					for (int i=0;i<rows.Length;i++)
					{
						//因为在加入重复操作时，虽然状态不同，但由于客户端传入的应是SHEET模块中的人员，所以这里要对两种人都进行处理
						rows[i].Delete();
					}

					PutScript("ClearCheck('"+emp_id+"');");
				}
				else
				{
					// With no pairing, all candidates for both employees move to matchtmp_deleted.
					rows = ds.Tables["matchtmp"].Select("emp_id="+emp_id);
					for (int i=0;i<rows.Length;i++)
					{
						ds.Tables["matchtmp_deleted"].Rows.Add( rows[i].ItemArray);
						rows[i].Delete();
					}


					PutScript("ClearCheck('"+emp_id+"');");


					rows = ds.Tables["matchtmp"].Select("emp_id_match='"+new_emp_id+"'");
		
					for (int i=0;i<rows.Length;i++)
					{
						ds.Tables["matchtmp_deleted"].Rows.Add( rows[i].ItemArray);
						rows[i].Delete();
					}
				}
				
			}
			else
			{
				if (rows.Length==1)
				{

					//这样无意中就相当于手动匹配
					//有可能在报入时，但这种情况下，只是找到了匹配人员而已
					object[] vals;
					vals= rows[0].ItemArray;
					ds.Tables["Emp"].Rows.Add(vals);
						
					rows[0].Delete();

					rows = ds.Tables["matchtmp"].Select("emp_id='"+emp_id+"' or emp_id_match="+new_emp_id);
		
					for (int i=0;i<rows.Length;i++)
					{
						//因为在加入重复操作时，虽然状态不同，但由于客户端传入的应是SHEET模块中的人员，所以这里要对两种人都进行处理
						rows[i].Delete();
					}

					PutScript("ClearCheck('"+emp_id+"');");
				}
				else
				{
					rows = ds.Tables["matchtmp"].Select("emp_id="+emp_id);
					for (int i=0;i<rows.Length;i++)
					{
						ds.Tables["matchtmp_deleted"].Rows.Add( rows[i].ItemArray);
						
						rows[i].Delete();
					}


					PutScript("ClearCheck('"+emp_id+"');");


					rows = ds.Tables["matchtmp"].Select("emp_id_match='"+new_emp_id+"'");
		
					for (int i=0;i<rows.Length;i++)
					{
						ds.Tables["matchtmp_deleted"].Rows.Add( rows[i].ItemArray);

						rows[i].Delete();
					}
				}

			}

			this["BMValidate"]=matchdata;
			

			// Client check marks are cleared for the target as well.
			PutScript("ClearCheck2('"+new_emp_id+"');");
		}

		//将人员设置为清除掉
		private void SetAsIgnor(int emp_id)
		{
			DataSet ds=matchdata;

			DataRow[] rows;

			// Candidate rows and confirmed Emp rows for this employee both move to
			// matchtmp_deleted.
			rows = ds.Tables["matchtmp"].Select("emp_id='"+emp_id+"'");
		
			for (int i=0;i<rows.Length;i++)
			{
				ds.Tables["matchtmp_deleted"].Rows.Add( rows[i].ItemArray);
				rows[i].Delete();
			}


			rows = ds.Tables["Emp"].Select("emp_id='"+emp_id+"'");
		
			for (int i=0;i<rows.Length;i++)
			{
				ds.Tables["matchtmp_deleted"].Rows.Add( rows[i].ItemArray);
				rows[i].Delete();
			}


			// EmpInfo stat becomes 忽略. The earlier stat is kept in EmpStat only the first time, so
			// repeated calls do not overwrite it.
			rows =  feedback.EmpInfo.Select("emp_id="+emp_id);

			if (rows.Length==1)
			{
				string stat=(string)rows[0]["stat"];

				rows[0]["stat"]="忽略";

				feedback.FeedbackData.AcceptNodeData(rows);
				
				rows = ds.Tables["EmpStat"].Select("emp_id="+emp_id);
				if (rows.Length==0)
				{
					ds.Tables["EmpStat"].Rows.Add(new object[] {emp_id,stat});
				}
			}

			this["BMValidate"]=matchdata;

			PutScript("ClearCheck('"+emp_id+"');");

			this["NeedReDrawCheck"]=true;

		}

		//将所有匹配的人员设置为当前匹配
		private void SetAsExistAll()
		{
			DataSet ds=matchdata;

			DataRow[] rows;

			// "1=1" selects every current row of matchtmp.
			rows = ds.Tables["matchtmp"].Select("1=1");
		
			for (int i=0;i<rows.Length;i++)
			{

				// Rows deleted earlier in this loop are skipped. A successful match removes all of
				// that employee's candidates, which leaves them either Deleted or Detached.
				if (rows[i].RowState!=DataRowState.Deleted && rows[i].RowState!=DataRowState.Detached)
				{
					DataRow row= rows[i];

					int emp_id = (int)row["emp_id"];
					int emp_id_match = (int)row["emp_id_match"];

					//已经匹配上的，加跳出
					if (ds.Tables["Emp"].Select("emp_id_match="+emp_id_match).Length>0)
					{
						continue;
					}

					string emp_name = ((string)row["emp_name"]).Replace(" ","");
					string emp_name_match = ((string)row["emp_name_match"]).Replace(" ","");

					string efc05 =(string)row["efc05"];
					string efc05_match =(string)row["efc05_match"];

					// An 18-character value is cut to 15 by keeping positions 0-5 and 8-16. For
					// example, "ABCDEFGHIJKLMNOPQR" becomes "ABCDEFIJKLMNOPQ", so it can equal a
					// 15-character value.
					if (efc05.Length==18)
					{
						efc05=efc05.Substring(0,6)+efc05.Substring(8,9);
					}

					if (efc05_match.Length==18)
					{
						efc05_match=efc05_match.Substring(0,6)+efc05_match.Substring(8,9);
					}

					// Match when the space-free names and the reduced efc05 values are both equal.
					if (PowerTools.ObjectCompare(emp_name,emp_name_match)
						&& PowerTools.ObjectCompare(efc05,efc05_match)
						)
					{
						object[] vals= row.ItemArray;
						ds.Tables["Emp"].Rows.Add(vals);
						// The promoted row is deleted before the Select below, which returns only
						// current rows. So only the remaining candidates are copied to
						// matchtmp_deleted.
						row.Delete();


						DataRow[] all_rows=ds.Tables["matchtmp"].Select("emp_id="+emp_id);

						for (int j=0;j<all_rows.Length;j++)
						{
							ds.Tables["matchtmp_deleted"].Rows.Add( all_rows[j].ItemArray);
							all_rows[j].Delete();
						}
					}
				}

			}

			this["BMValidate"]=matchdata;

			// Redraws the check panel after all promotions.
			DrawCheck();
		}

		private void SetAsExistAll1()
		{
			DataSet ds=matchdata;

			DataRow[] rows;
            rows = ds.Tables["matchtmp"].Select("1=1");
			for (int i=0;i<rows.Length;i++)
			{
				if (rows[i].RowState!=DataRowState.Deleted && rows[i].RowState!=DataRowState.Detached)
				{
					DataRow row= rows[i];

					int emp_id = (int)row["emp_id"];
					int emp_id_match = (int)row["emp_id_match"];

					//已经匹配上的，加跳出
					if (ds.Tables["Emp"].Select("emp_id_match="+emp_id_match).Length>0)
					{
						continue;
					}


					string emp_name = ((string)row["emp_name"]).Replace(" ","");
					string emp_name_match = ((string)row["emp_name_match"]).Replace(" ","");

					// Same flow as SetAsExistAll, but the match requires equal efc02, dfc00 and
					// space-free names.
					if (PowerTools.ObjectCompare(row["efc02"],row["efc02_match"])
						&& PowerTools.ObjectCompare(row["dfc00"],row["dfc00_match"])
						&& PowerTools.ObjectCompare(emp_name,emp_name_match)
						)
					{
						object[] vals= row.ItemArray;
						ds.Tables["Emp"].Rows.Add(vals);
						row.Delete();


						DataRow[] all_rows=ds.Tables["matchtmp"].Select("emp_id="+emp_id);

						for (int j=0;j<all_rows.Length;j++)
						{
							ds.Tables["matchtmp_deleted"].Rows.Add( all_rows[j].ItemArray);
							all_rows[j].Delete();
						}
					}
				}

			}

			this["BMValidate"]=matchdata;

			DrawCheck();
		}

	}
}
