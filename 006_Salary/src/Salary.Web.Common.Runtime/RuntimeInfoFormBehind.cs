/*
 * Code-behind for an AJAX page on which the user builds a RuntimeInfo employee selection:
 * permission scope, one or several departments, a section, employee types, a time range, a preset
 * filter, a free condition, a name filter and a hand-picked list of employee IDs. Command reads
 * Info from helper state, dispatches the request's cmd string to one handler, and writes Info
 * back. Most handlers change Info or a helper key and then call InfoChanged, which redraws the
 * table header, recounts matching employees and streams the first page of 50 rows to the browser
 * as script. Paging, view mode and the picked IDs persist between requests in helper keys such as
 * "rowbegin", "rowcnt", "ShowSelected", "checkAll" and "inlist". OK hands the final selection to
 * the caller and Cancel reports cancellation.
 */
using System;
using System.Collections;
using System.Data;
using Microsoft.ApplicationBlocks.UIProcess;

using Fetch.Common;
using Fetch.DatabaseAccess;

using Salary.Rule;
using Ajax;

using Salary.DataAccess;
using Salary.Query;
using Salary.Common;
using Salary.Purview;
using Salary.UIP;
using Salary.Common.Field;
using Salary.Common.Expression;
using Salary.Common.Time;
using Salary.Common.Context;
using Salary.Common.Etype;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Jordao.MasterPages;

namespace Salary.Web.Common.Runtime
{
	using Expression = Salary.Common.Expression.Expression;
	[NotMasteredAttribute]
	public class RuntimeInfoFormBehind : WebViewBaseBehinder
	{
		/// <summary>
		/// Working copy of the selection for the current request; handlers change it in place, and
		/// the changes persist only because Command stores it back into helper["Info"] after the
		/// switch.
		/// </summary>
		RuntimeInfo Info = null;
        
		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		}

		/// <summary>
		/// Handles one AJAX command per request; a cmd with no matching case does nothing, but Info
		/// is still written back to helper state at the end.
		/// </summary>
		protected override void Command()
		{
            base.Command();
         
            // 在此处输入行为代码 begin  

            Info = (RuntimeInfo)helper["Info"];
            // With no employee types chosen, five default types are installed before any handler
            // runs, so later count and list queries start from that set.
            if (Info.EC.Count == 0)
            {
                EtypeCollection ec = new EtypeCollection();
                ec.Add(new EtypeData(EtypeID.EmployeeInAction));
                ec.Add(new EtypeData(EtypeID.EmployeeInLeft));
                ec.Add(new EtypeData(EtypeID.EmployeeInRetire));
                ec.Add(new EtypeData(EtypeID.EmployeeInHire));
                ec.Add(new EtypeData(EtypeID.OldEmployeeInRetire));
                Info.EC = ec;
            }
			String _cmd=cmd; //cmd是mypage里的参数(string)
			switch(_cmd)
			{
					//页面第一次加载，AJAX里做成默认动作
				case "Init":
					Init();
					break;

				// Returns to the full list at the first row and redraws header and first page, but
				// does not recount, so LblCount and "rowcnt" keep the values from the last
				// InfoChanged.
				case "Refresh":
					helper["ShowSelected"] = false; //由呈选择的人现实全部员工了
					helper["rowbegin"] = 0;
					DrawEmptyTable();
					DrawTableContent();
					break;

				case "Clear":
					Clear();
					break;
				
				// Appends the next page of rows to the existing table; "rowbegin" was already
				// advanced by the previous PrepareData, and the header is not redrawn, so
				// firstDraw stays false and the scroll position is kept.
				case "FollowLoad":
					DrawTableContent();
					break;

				case "SetAdvance":
					SetAdvance();
					break;
                
				case "DisplayTime":
					DisplayTime();
					break;

				case "HideTime":
					HideTime();
					break;

				case "SetTime":
					SetTime();
					break;

				case "MultiDept":
					MultiDept();
					break;

				case "Etype":
					Etype();
					break;

				case "SingleDepartment":
					SingleDepartment();
					break;

				case "ReSort":
					ReSort();
					break;

				case "MultiDepartment":
					MultiDepartment();
					break;
                
                case "MultiDepartmentReturn":
					MultiDepartmentReturn();
					break;

				case "NameFilter":
					NameFilter();
					break;

				case "PreCondition":
					_PreCondition();
					break;

				case "Section":
					Section();
					break;
                
				case "Condition":
					Condition();
					break;

				case "ConditionReturn":
					ConditionReturn();
					break;

				case "Cancel":
					Cancel();
					break;

				case "CheckOne":
					CheckOne();
					break;
                
				case "CheckAll":
					CheckAll();
					break;

				case "ShowSelected":
					ShowSelected();
					break;

				case "OK":
					OK();
					break;
                
			}
			// 在此处输入行为代码 end

			helper["Info"] = Info;
		}

		/// <summary>
		/// Switches the grid to list only the IDs in helper["inlist"], starting again at row 0; the
		/// header checkbox is drawn checked in this mode.
		/// </summary>
		private void ShowSelected()
		{
			helper["rowbegin"]=0;
			helper["ShowSelected"] = true;
			DrawEmptyTable();
			DrawTableContent();
		}



		/// <summary>
		/// First-load setup: builds the scope, department, preset filter and sort dropdowns, draws
		/// the table and binds the current type and department. A caller-supplied "inlist" is kept
		/// and its count shown; otherwise an empty list is created so later casts find one.
		/// </summary>
		private void Init()
		{
			//new 传来的参数
			if (helper["inlist"]==null)
			{
				helper["inlist"] = new ArrayList();
			}
			else
			{
				SelectedMsg();
			}

            // In department-only mode every control except the department pickers is hidden, which
            // leaves a plain department chooser.
            if (helper["departmentonly"] != null)
            {
                helper.HideControl("BtnAdvance");
                helper.HideControl("DDLScope");
                helper.HideControl("BtnTime");
                helper.HideControl("BtnCondition");
                helper.HideControl("TxtEmpName");
                helper.HideControl("DDLSection");
                helper.HideControl("DDLPreCondition");
                helper.HideControl("DDLEtype");
                helper.HideControl("DDLSortField");
                helper.HideControl("GridDiv");
                helper.HideControl("LblCount");
                helper.HideControl("LblSelected");
                helper.HideControl("BtnRefresh");
                helper.HideControl("BtnClear");
                
            }

			
			// Defaults the view flag because DrawEmptyTable and PrepareData cast it straight to
			// bool.
			if (helper["ShowSelected"]==null)
			{
				helper["ShowSelected"]=false;
			}



			
			WebContext _context = new WebContext(Page);

            //界面初始化开始

            //登录者权限范围
			Scope[] scopeArray = ScopeDataAccess.List(_context);
			DropDownList LocalDDLScope=new DropDownList();
			LocalDDLScope.ID = "DDLScope";
			// The first item is a placeholder with value "0"; real scopes follow with their IDs as
			// values.
			ListItem item= new ListItem("权限范围…","0");
			LocalDDLScope.Items.Add(item);
			for (int i=0;i<scopeArray.Length;i++)
			{
                item = new ListItem(scopeArray[i].Name, scopeArray[i].ID.ToString());
				LocalDDLScope.Items.Add(item);
			}
			helper.PutControl(LocalDDLScope);

			
			//部门列表
			DeptFixDS ds = DeptFixDS.GenerateDeptFixDS(_context);
			// LimitedDeptID is inserted as-is into an IN clause, so it is expected to be a comma
			// list of IDs: "3,7" gives "<id field> in (3,7)". When it is absent the empty filter
			// makes Select return every row.
			Object LimitedDeptID=_context.Logon["LimitedDeptID"];
			String WhereString = "";
			if (LimitedDeptID!=null)
			{
				String LimitedDeptID1 = LimitedDeptID.ToString().Trim();
				WhereString = DeptFixDS.FLD_ID+" in ("+LimitedDeptID1+")";
			}
			DataRow[] deptlist = ds.Tables[0].Select(WhereString);
			
			DropDownList LocalDDLDept = new DropDownList();
			LocalDDLDept.ID= "DDLDept";
			item = new ListItem("选择单位…","0");
			LocalDDLDept.Items.Add(item);
			for (int i=0;i<deptlist.Length;i++)
			{
                item = new ListItem(deptlist[i][DeptFixDS.FLD_NAME].ToString(), deptlist[i][DeptFixDS.FLD_ID].ToString());
				LocalDDLDept.Items.Add(item);
				// Preselects the department already in Info; the cast requires the ID column to
				// hold Int32 values.
				if (Info.DeptID == (int)deptlist[i][DeptFixDS.FLD_ID])
				{
					LocalDDLDept.SelectedValue = deptlist[i][DeptFixDS.FLD_ID].ToString();
				}
			}
			
            helper.PutControl(LocalDDLDept);
			// The count checks the whole department table, not the limited list. With more than 40
			// departments, or with several departments already chosen, the dialog button BtnDept2
			// replaces the dropdown; both helper variants of show and hide are applied to each
			// control.
			if ((ds.Tables[0].Rows.Count>40) ||Info.DeptIDs.Length>1)
			{
				helper.HideControl2("DDLDept");
				helper.ShowControl2("BtnDept2");
				helper.HideControl("DDLDept");
				helper.ShowControl("BtnDept2","block");
			}
			else
			{
				helper.HideControl2("BtnDept2");
				helper.ShowControl2("DDLDept");
				helper.HideControl("BtnDept2");
				helper.ShowControl("DDLDept","block");
			}

			
			//筛选条件 begin
			
			String tempPreCondition = (string)helper["PreConditionInCaller"]; //第一次传入
			// Preset filters are listed by name only, so the dropdown's value is the name;
			// _PreCondition and GetLoacalInfo look presets up again by that name.
			DataRowCollection adrList = Expression.PreCondition.Condition.Rows;
			DropDownList LocalDDLPreCondition = new DropDownList();
			LocalDDLPreCondition.ID = "DDLPreCondition";
            LocalDDLPreCondition.Items.Add("筛选条件…");
			for (int i=0;i<adrList.Count ;i++)
			{
                LocalDDLPreCondition.Items.Add((string)adrList[i]["Name"]);
				if (tempPreCondition == (string)adrList[i]["Name"])
				{
					// Index i+1 skips the placeholder at position 0. A matching caller-supplied
					// name is also stored in helper["PreCondition"] so the first count and list
					// apply it.
					LocalDDLPreCondition.SelectedIndex = i+1; //首位存参数
					helper["PreCondition"] = tempPreCondition;
				}
			}
			helper.PutControl(LocalDDLPreCondition); 
            //筛选条件 end

            //查询排序 开始 
            QueryItemList bilist = BaseInfoItemList.GetBaseItemList(DataTableCategoryEnum.EmployeeFix, _context);
            DropDownList LocalDDLSortField = new DropDownList();
            LocalDDLSortField.ID = "DDLSortField";
            item = new ListItem("排序...", "");
            LocalDDLSortField.Items.Add(item);
            for (int i = 0; i < bilist.Count; i++)
            {
                // Items with an empty title are not offered; each item's value is its expression
                // text, which ReSort checks again before using it as the sort clause.
                if (bilist[i].Title != "")
                {
                    item = new ListItem(bilist[i].Title, bilist[i].Expression.Exp);
                    LocalDDLSortField.Items.Add(item);
                }
            }
            helper.PutControl(LocalDDLSortField);
            helper["orderby"] = "";
			
            //查询条件页面初始化结束
			
			InfoChanged();                           
            Bind("Etype");
            Bind("Dept");
            
			//以上初始化适用于第一次及刷新的情况
		}


		/// <summary>
		/// Builds the header row on the server and two client-script templates stored in helper
		/// state for DrawTableContent. "tablerow" creates a row whose cells are filled through
		/// string.Format placeholders; "tablerow1" takes {0} = employee ID and {1} = "checked" or
		/// "". The header and template column sets must stay in step with the arguments
		/// DrawTableContent passes.
		/// </summary>
		private void DrawEmptyTable()
		{
			WebContext _context = new WebContext(Page);	
			HtmlTable oTable = new HtmlTable();
            oTable.Rows.Add(new HtmlTableRow());
			oTable.Rows[0].Attributes["class"]="TableHeader";
			oTable.ID= "DataGrid1_emplist";

            string tablerow;  //用于AJAX 写数据
            string tablerow1;  //用于AJAX 写数据

			if (helper["RuntimeInfoInSimpleMode"]==null)
			{
				#region 初始化table head
				QueryItemList pbilist = BaseInfoItemList.GetBaseItemList(DataTableCategoryEnum.EmployeeFix, _context);  //查询中的列
				tablerow = "row=document.createElement('TR');row.className='TableItem';";
				for (int i=0;i<pbilist.Count;i++)
				{
					if (pbilist[i].Title.Trim()!="")
					{
						HtmlTableCell cell = new HtmlTableCell();
						cell.InnerText = pbilist[i].Title;
						oTable.Rows[0].Cells.Add(cell);
						// The placeholder uses the item index i, not a running count of shown
						// columns, so it lines up with the result row's item array: if item 1 has
						// a blank title, the template refers to {0} and {2} only.
						tablerow += "cell=document.createElement('TD');cell.innerText='{"+i.ToString()+"}';row.appendChild(cell);";
					}
				}
				
					// The checkbox sends Command("CheckOne", "<empid>|" + checked), producing a
					// param such as "20001|true" that CheckOne splits on '|'.
					tablerow1="cell=document.createElement('TD');cell.align='center';cell.innerHTML=\"<input name='chkOne' type=checkbox onclick='"+
                        helper.ClientControlID+
						".Command(\\\"CheckOne\\\",\\\""+
						"{0}|\\\"+event.srcElement.checked,\\\"" +
						"\\\")' {1}/>\";"+
						"row.appendChild(cell);" ;
                //AJAX，刷新列名
				helper["tablerow"] = tablerow;
				helper["tablerow1"] = tablerow1;
				#endregion
			}
			else
			{
				// Simple mode fixes the row to two cells, {0} and {1}, which DrawTableContent
				// fills from efc02 and emp_name.
				tablerow = "row=document.createElement('TR');row.className='TableItem';";
				if (helper["RuntimeInfoInSingleEmpMode"]==null)
				{
					HtmlTableCell cell = new HtmlTableCell();
					cell.InnerText = "编号";
					oTable.Rows[0].Cells.Add(cell);
					
					cell = new HtmlTableCell();
					cell.InnerText = "姓名";
					oTable.Rows[0].Cells.Add(cell);
				}
				tablerow+="cell=document.createElement('TD');cell.innerText='{0}';row.appendChild(cell);"+
					"cell=document.createElement('TD');cell.innerText='{1}';row.appendChild(cell);";
				// In single-employee mode no checkbox cell is made; the row just carries the ID in
				// an EmpID property for client script.
				if (helper["RuntimeInfoInSingleEmpMode"]!=null)
				{
					tablerow1="row.EmpID='{0}';";
				}
				else
				{
					tablerow1="cell=document.createElement('TD');cell.align='center';cell.innerHTML=\"<input name='chkOne' type=checkbox onclick='"+
                        helper.ClientControlID+
						".Command(\\\"CheckOne\\\",\\\""+
						"{0}|\\\"+event.srcElement.checked,\\\"" +
						"\\\")' {1}/>\";";
					tablerow1+="row.appendChild(cell);" ;
				}
				helper["tablerow"] = tablerow;
				helper["tablerow1"] = tablerow1;
			}
			
			// The header select-all box is checked when select-all is on or only picked employees
			// are shown; with some but not all picked it gets a grey background as a partial
			// marker.
			if (helper["RuntimeInfoInSingleEmpMode"]==null)
			{
				#region  全选checkBox
				HtmlTableCell cell = new HtmlTableCell();		
				HtmlInputCheckBox box = new HtmlInputCheckBox();
				box.ID = "CheckAll";
				box.Attributes["onclick"]=helper.ClientControlID+".Command('CheckAll',''+event.srcElement.checked,'')";
				if (helper["checkAll"]==null)
				{
					helper["checkAll"]=false;
				}
				if ((bool)helper["checkAll"]||(bool)helper["ShowSelected"])
				{
					box.Checked = true;
				}
				else if ((helper["inlist"]!=null) &&((ArrayList)helper["inlist"]).Count>0 )
				{
					box.Style["background-color"]="whitesmoke";
				}
				cell.Controls.Add(box);
				oTable.Rows[0].Cells.Add(cell);
				#endregion
			}

			helper.PutControl(oTable); //放到主页面上

			// Tells DrawTableContent in this same request to scroll the list to the top and lock
			// the header; follow-on page loads skip this.
			firstDraw = true; 
		}


		/// <summary>
		/// Resets paging, the view flag and select-all (the picked list is kept), redraws the
		/// header, counts employees under the same filters used for paging, shows the count and
		/// draws the first page. It returns the filtered clone used for the count.
		/// </summary>
		private RuntimeInfo InfoChanged()
		{
			helper["ShowSelected"] = false; //不再呈现选择的人，而是全局员工
			helper["rowbegin"]=0;
			helper["checkAll"] = false;
			WebContext _context = new WebContext(Page);
			DrawEmptyTable();
			if (helper["checkAll"]==null)
			{
				helper["checkAll"]=false;
			}
			// The clone carries the preset and name filters, so "rowcnt" matches what PrepareData
			// pages through.
			RuntimeInfo tempinfo = GetLoacalInfo();
			int emp_count = QueryExecutor.BaseInfoCount(tempinfo,_context);
			
			helper["rowcnt"] = emp_count;
			helper["rowbegin"]=0;
			
			helper.PutInnerText("LblCount","共" +emp_count+ "人");
			
			helper["Info"] = Info;
			DrawTableContent();
			return tempinfo;
		}

		/// <summary>
		/// Works on a clone of Info, so the preset filter and name filter are added per query and
		/// are not stored in Info; each call rebuilds them from the helper keys.
		/// </summary>
		private RuntimeInfo GetLoacalInfo()
		{
			RuntimeInfo tempinfo = (RuntimeInfo)Info.Clone();
			//加入预处理Condition			
			if (helper["PreCondition"]!=null)
			{
				// A preset ANDs its expression with the current additional condition and narrows
				// the types to the intersection of Info's types and the preset's Etype set.
				DataRow[] rows = Expression.PreCondition.Condition.Select("Name='"+(string)helper["PreCondition"]+"'");
				if (rows.Length>=1)
				{
					WhereBuilder wb = new WhereBuilder();
					wb.AddAnd(tempinfo.AddtionalCondition.Exp);
					wb.AddAnd((string)rows[0]["Expression"]);
					EtypeSelection es = new EtypeSelection((string)rows[0]["Etype"]);
					
                    tempinfo.AddtionalCondition = new Expression(wb.ToString());
					tempinfo.EC = tempinfo.EC.And(es.AllEtypes);
				}
			}

            //姓名过滤条件
			if (helper["NameFilter"]!=null)
			{
				// Single quotes are doubled because the text is placed inside SQL string literals;
				// "O'Neil" becomes "O''Neil". The filter matches text anywhere in emp_name or
				// efc02.
				String NameFilter = ((string)helper["NameFilter"]).Replace("'", "''");
				if (tempinfo.AddtionalCondition==null)
				{
                    tempinfo.AddtionalCondition = new Expression();
				}
				WhereBuilder wb = new WhereBuilder();
				wb.AddAnd(tempinfo.AddtionalCondition.Exp);
				wb.AddAnd("emp_name like '%"+NameFilter+ "%' or efc02 like '%"+NameFilter+"%'");
                
                tempinfo.AddtionalCondition = new Expression(wb.ToString());
			}

			return tempinfo;
		}

		/// <summary>
		/// Fetches one page of 50 rows starting at "rowbegin" and advances "rowbegin" by 50. In the
		/// full view it queries with all filters and the sort clause; in the selected view it
		/// queries by a slice of "inlist". It also tells the client through the "follow" flag
		/// whether another page exists.
		/// </summary>
		private QueryResult PrepareData()
		{
			WebContext _context = new WebContext(Page);
            int rowbegin = (int)helper["rowbegin"];
			
			RuntimeInfo tempinfo;
			QueryResult qResult = null; 
            int emp_totalCount = 0;
			if (!(bool)helper["ShowSelected"])
			{
				if (helper["rowcnt"]!=null)
				{
					emp_totalCount = (int)helper["rowcnt"];
					// Once "rowbegin" passes the total, nothing is returned or drawn and
					// "rowbegin" is not advanced.
					if(rowbegin > emp_totalCount)
					{
						return null;
					}
				}
				tempinfo = GetLoacalInfo();
				qResult = QueryExecutor.BaseInfo(tempinfo,_context,rowbegin,50,(string)helper["orderby"]);
			}
			else
			{
				ArrayList inlist = (ArrayList)helper["inlist"];
				if (inlist ==null )
				{	
					inlist = new ArrayList();
					helper["inlist"]=inlist;
				}
				emp_totalCount = inlist.Count;
                if (rowbegin > emp_totalCount)
                {
                    return null;
                }
				// The slice goes into a 50-slot array; unused slots stay 0. With 120 picked IDs
				// and rowbegin 100, IDs 100-119 fill slots 0-19 and slots 20-49 stay 0.
				int[] 	selected_empIDs = new int[50];
				if (inlist.Count >= rowbegin+50)
				{
					inlist.CopyTo(rowbegin,selected_empIDs,0,50);									
				}
				else
				{
					inlist.CopyTo(rowbegin,selected_empIDs,0,inlist.Count-rowbegin);
				}
				tempinfo= new RuntimeInfo();	
				tempinfo.Scope = Info.Scope;
				tempinfo.Time = Info.Time;
				tempinfo.EmpIDs = selected_empIDs;
				qResult = QueryExecutor.BaseInfo(tempinfo,_context);
			}
			
			helper["rowbegin"] = rowbegin+50;
			// "follow=true" is sent only when a result came back and rowbegin+50 does not exceed
			// the total. With a total of 120: pages at 0 and 50 give 50 and 100, so follow is
			// true; the page at 100 gives 150 > 120, so follow is false.
			if (qResult ==null || (rowbegin+50)>emp_totalCount )
				helper.PutScript("follow=false;");
			else
			{
				if ((rowbegin+50)>emp_totalCount)
					helper.PutScript("follow=false;");
				else 
					helper.PutScript("follow=true;");
			}
				
			return qResult;
		}

		/// <summary>
		/// Builds one script function that creates every row of the page from the stored templates
		/// and then calls it. Each cell value is first replaced by its display translation when one
		/// exists, then escaped for a quoted script string, then formatted into the template.
		/// </summary>
		private QueryResult DrawTableContent()
		{
			           
			ArrayList inlist = (ArrayList)helper["inlist"];
            string tablerow = (string)helper["tablerow"];
            string tablerow1 = (string)helper["tablerow1"];

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
            				
			#region PrepareData
			QueryResult qResult = PrepareData();
			if (qResult==null)
			{
				return null;
			}
			sb.Append("function AppendRow(){var row;var cell;");
			#endregion

			//格式转换在此集中实现//
			WebContext _context = new WebContext(this);
			for (int i = 0;i<qResult.DataMatrix.Rows.Count;i++)
			{
				object[] itemArray = qResult.DataMatrix.Rows[i].ItemArray;
				
				#region 格式转化
				for(int j = 0;j<itemArray.Length;j++)
				{
					string TransString;
					// An empty translation keeps the raw value; any other text replaces it for
					// display only.
					TransString = qResult.GetPublicTranslate(i,j,Info,_context);
					if (TransString!="")
					{
						itemArray[j] = TransString;
					}
				}
		
				#endregion
				if (helper["RuntimeInfoInSimpleMode"] == null)
				{
					for (int k = 0; k < itemArray.Length; k++)
					{
						// The template places values inside single-quoted script strings, so each
						// value is escaped before formatting.
						itemArray[k] = JsEscape(itemArray[k]);
					}
					sb.AppendFormat(tablerow,itemArray);
				}
				else
				{
					sb.AppendFormat(tablerow,JsEscape(qResult.DataMatrix.Rows[i]["efc02"]),JsEscape(qResult.DataMatrix.Rows[i]["emp_name"]));
				}
				
				// The emp_id column must be Int32 for this cast; membership in "inlist" decides
				// whether the row's checkbox starts checked.
				int empid = (int)qResult.DataMatrix.Rows[i]["emp_id"];
				if (inlist.Contains(empid))
				{
					sb.AppendFormat(tablerow1,empid,"checked");
				}
				else
				{
					sb.AppendFormat(tablerow1,empid,"");
				}
				// Rows are appended to the table's first child, the row container of the header
				// built in DrawEmptyTable.
				sb.Append("document.all('DataGrid1_emplist').firstChild.appendChild(row);");
			}
			sb.Append("}AppendRow();");
            //上述循环，生成表格信息，下述内容是额外的功能块
            
			helper.PutScript(sb.ToString());
			

			if (firstDraw)
			{
				helper.PutScript("document.all('EmpList').scrollTop=0");
				helper.PutScript("LockHead(document.all('DataGrid1_emplist'),1);");
			}
			
			return qResult;
		}

		private void DisplayTime()
		{
			helper.ShowControl2("TimeScopeModule1_ifr_DivParent");
			helper.ShowControl2("TimeScopeModule1_DivParent");
		}

		private void HideTime()
		{
			helper.HideControl2("TimeScopeModule1_ifr_DivParent");
			helper.HideControl2("TimeScopeModule1_DivParent");
		}

		/// <summary>
		/// param carries four parts separated by '╋': from date, to date, view point and a raw flag
		/// ("true" means a raw-version scope); any other part count is ignored.
		/// </summary>
		private void SetTime()
		{
			if (param!=null && param!="") //时间范围跳出
			{
				//FrmPage=2006-05-01╋2006-05-31╋2006-05-31╋false
				string[] parms = param.Split('╋');
				if (parms.Length ==4)
				{
					DateTime FromDate = DateFormat.Format(parms[0],"yyyyMMdd");
					DateTime ToDate = DateFormat.Format(parms[1],"yyyyMMdd");
					DateTime ViewPoint = DateFormat.Format(parms[2],"yyyyMMdd");
					bool isRaw = (parms[3]=="true");
					//如果没有变化就不改变刷新,frompage返回确定时，实际上设起止都是什么没有设，返回空值
					TimeScope scope;
					if (isRaw)
					{
						scope = new RawVersionTimeScope(FromDate,ToDate);
					}
					else
					{
						scope = new TimeScope(FromDate,ToDate,ViewPoint);
					}
					// hasChanged ends false when the new scope differs from Info.Time in kind (raw
					// or not) or in any of its three dates, and only then is the new scope applied
					// and the list redrawn. The time popup is hidden either way.
					bool hasChanged = true;
					if (Info.Time is RawVersionTimeScope && !(scope is RawVersionTimeScope))
					{
						hasChanged = false;
					}
					else if (!(Info.Time is RawVersionTimeScope) && scope is RawVersionTimeScope)
					{
						hasChanged = false;
					}
					if (hasChanged)
					{
						if (Info.Time.FromDate!=scope.FromDate ||
							Info.Time.ToDate!=scope.ToDate ||
							Info.Time.ViewPoint!=scope.ViewPoint)
						{
							hasChanged = false;
						}
					}

					if (!hasChanged)
					{
						Info.Time = scope;
						helper["Info"]= Info;
						Bind("Time");
						InfoChanged();
					}
					HideTime();
				}
			}
		}

		/// <summary>
		/// param is the button's current caption: "高级…" shows the scope, condition and time
		/// controls and sets the caption to "基本"; any other value hides them and the time popup and
		/// restores "高级…".
		/// </summary>
		private void SetAdvance()
		{
            if (param == "高级…")
            {
                Bind("Condition");
                Bind("Time");
                helper.ShowControl2("DDLScope");
                helper.ShowControl2("BtnCondition"); //panelCondition
                helper.ShowControl2("BtnTime"); //panelTime
                helper.PutInnerText("BtnAdvance", "基本"); 
            }
            else
            {
                helper.HideControl2("DDLScope"); //panelScope
                helper.HideControl2("BtnCondition"); //panelCondition
                helper.HideControl2("BtnTime");//panelTime
                helper.HideControl2("TimeScopeModule1_ifr_DivParent");
                helper.HideControl2("TimeScopeModule1_DivParent");
                helper.PutInnerText("BtnAdvance", "高级…"); 
            }
		}

		/// <summary>
		/// The sort clause is taken only when param equals the expression of a titled sort item, so
		/// other text leaves the previous order in place; the list is redrawn in every case.
		/// </summary>
		private void ReSort()
		{
			if (param!="")
			{
				WebContext _context = new WebContext(Page);
				QueryItemList bilist = BaseInfoItemList.GetBaseItemList(DataTableCategoryEnum.EmployeeFix, _context);
				for (int i = 0; i < bilist.Count; i++)
				{
					if (bilist[i].Title != "" && bilist[i].Expression.Exp == param)
					{
						helper["orderby"] = param;
						break;
					}
				}
			}
			InfoChanged();
		}

		/// <summary>
		/// "单选" switches to the department dropdown; any other value switches to the dialog button
		/// and opens the tree dialog, unless several departments are already chosen, in which case
		/// nothing changes.
		/// </summary>
		private void MultiDept()
		{
			if (param=="单选")
			{
				helper.ShowControl2("DDLDept"); //panelOneDept
				helper.HideControl2("BtnDept2");//panelDepts
				helper.ShowControl("DDLDept","block");
				helper.HideControl("BtnDept2");
				helper.PutInnerText("BtnMultiDept","多选");
			}
			else
			{
				if (Info.DeptIDs.Length > 1)
					return;
				helper.HideControl2("DDLDept");
				helper.ShowControl2("BtnDept2");
				helper.HideControl("DDLDept");
				helper.ShowControl("BtnDept2","block");
				helper.PutInnerText("BtnMultiDept","单选");
				MultiDepartment();
			}
		}
		/// <summary>
		/// A section applies only when one department is chosen and param is an integer.
		/// </summary>
		private void Section()
		{
			if (Info.DeptID != 0 && PowerTools.IsInteger(param))
			{
				Info.SecID = int.Parse(param);
				InfoChanged();
			}
		}

		/// <summary>
		/// param is a type selection code such as "*1,*2"; the list is redrawn only when its type
		/// set's text differs from the current one.
		/// </summary>
		private void Etype()
		{
			if (param!="" && param!=null)
			{
				EtypeSelection es = new EtypeSelection(param);
				if (es.AllEtypes.ToString()!=Info.EC.ToString()) 
				{
					Info.EC = es.AllEtypes;
					InfoChanged();
				}                             
			}
		}

		/// <summary>
		/// A new single department is also saved as the logon's DefaultDepartment before the
		/// controls are rebound and the list redrawn.
		/// </summary>
		private void SingleDepartment()
		{
			//加判断,跟相等时，不响应
			if (PowerTools.IsInteger(param) && Info.DeptID != int.Parse(param))
			{
				Info.DeptID = int.Parse(param);
				WebContext _context1 = new WebContext(Page);
				_context1.Logon["DefaultDepartment"] = Info.DeptID;
				Bind("Dept");
				InfoChanged();
			}
		}
		
		/// <summary>
		/// Hands the current expression, the keyword list and the display style to the editor
		/// dialog through Session under helper.keyId, whose value is also passed as SessionKey in
		/// the URL; the dialog's result comes back as a ConditionReturn command.
		/// </summary>
		private void Condition()
		{
			if (Info.AddtionalCondition == null)
			{
				Info.AddtionalCondition = new Expression();
			}
			NameValueCollection keywords = PrepareKeywords();
            
            Triplet tp = new Triplet(Info.AddtionalCondition.Exp, keywords,
                ExpressionStyle.Indexer);
            Session[helper.keyId.ToString()] = tp;
            helper.OpenDialog(Page.Request.ApplicationPath.TrimEnd('/') + "/Common/Expression/ExpressionEditorForm.aspx?notmastered=yes&SessionKey=" +
                helper.keyId,
                "",
                "status:no;scroll=no;help=no;",
                helper.ClientControlID,
                "ConditionReturn",
                "");
		}

		/// <summary>
		/// "Cancel" leaves the condition as it is; any other value, including an empty one,
		/// replaces the expression text. Condition creates AddtionalCondition before opening the
		/// dialog.
		/// </summary>
		private void ConditionReturn()
		{
			//有按钮触发，参数不会是undefined，AJAX控件取值都一样
			if (param == "Cancel")
			{
				return;
			}
			Info.AddtionalCondition.Exp = param;
			Bind("Condition");
			InfoChanged();
		}

		/// <summary>
		/// Opens the department tree dialog; its result comes back as a MultiDepartmentReturn
		/// command.
		/// </summary>
		private void MultiDepartment()
		{

            helper.OpenDialog(
            Page.Request.ApplicationPath.TrimEnd('/') + "/Common/Runtime/DeptTreeModule.aspx",
                "",
                "status:no;scroll=no;help=no;",
                helper.ClientControlID,
                "MultiDepartmentReturn",
                "正在加载，请稍侯...");
		}
		
		/// <summary>
		/// An integer result picks one department; other non-empty text is parsed by DeptSelection
		/// into DeptIDs. Bind("Dept") checks DeptID before DeptIDs, so the multi-department label
		/// appears only while DeptID is 0.
		/// </summary>
		private void MultiDepartmentReturn()
		{
			if (param=="Cancel")
				return;
			if (PowerTools.IsInteger(param))
			{
				Info.DeptID = int.Parse(param);
				WebContext _context = new WebContext(Page);
				_context.Logon["DefaultDepartment"] = Info.DeptID;
				Bind("Dept");
				InfoChanged();
			}
            //多选时
			else if (param!="" && param!=null)
			{
				WebContext _context = new WebContext(Page);
				DeptSelection ds = new DeptSelection(param,_context);
				Info.DeptIDs = ds.AllDepts;

				Bind("Dept");
				InfoChanged();
			}
		}

		/// <summary>
		/// A null param counts as an empty filter; the list is redrawn only when the text changes.
		/// An empty string is still stored and gives a match-anything LIKE pattern.
		/// </summary>
		private void NameFilter()
		{
			if (param==null)
			{
				param="";
			}
			if (helper["NameFilter"]==null || (string)helper["NameFilter"] != param)
			{
				helper["NameFilter"] = param;
				InfoChanged();
			}
		}

		/// <summary>
		/// The preset is kept only when param names an existing preset; any other value clears it,
		/// which removes the preset filter from later queries.
		/// </summary>
		private void _PreCondition()
		{
			if (helper["PreCondition"]==null || (string)helper["PreCondition"] !=param)
			{
				DataRow[] rows = Expression.PreCondition.Condition.Select("Name='"+param+"'");
				if (rows.Length>=1)
				{
					helper["PreCondition"] = param;
				}
				else
				{
                    helper["PreCondition"] = null;
				}
				InfoChanged(); 
				
			}
		}

		
		/// <summary>
		/// Pushes the current Info into the page's controls, one area per cmd value.
		/// </summary>
		private void Bind(string cmd)
		{
			WebContext _context = new WebContext(Page);
			switch (cmd)
			{
				case "Etype":
					// Shows the first of these nine codes whose type set matches Info.EC; when
					// none matches, the dropdown is left as it is.
					string[] etypes = {"*0","*1","*2","*3","*4","*1,*2","*1,*3","*2,*4","*3,*4"};
					for(int i=0;i<etypes.Length;i++)
					{
						if (Info.EC.ToString()==new EtypeSelection(etypes[i]).AllEtypes.ToString())
						{
							helper.PutValue("DDLEtype", etypes[i]);
							return;
						}
					}
					break;
				case "Dept":
					// With one department, its name and ID go to both pickers, the section list is
					// rebuilt and section choice is enabled; every other case disables section
					// choice.
					if (Info.DeptID != 0)
					{
						DeptFixDS ds = DeptFixDS.GenerateDeptFixDS(_context);
						helper.PutInnerText("BtnDept2",ds.GetNameByID(Info.DeptID));
						helper.PutValue("DDLDept",Info.DeptID.ToString());
						Bind("Sec");
						helper.EnableControl("DDLSection");
						break;
					}
					else if(Info.DeptIDs.Length > 0)
					{
						DeptFixDS ds = DeptFixDS.GenerateDeptFixDS(_context);
						// Several departments are shown as the first one's name plus a count, e.g.
						// "<name>等3个单位".
						helper.PutInnerText("BtnDept2",ds.GetNameByID(Info.DeptIDs[0])+"等"+Info.DeptIDs.Length+"个单位");
						helper.PutValue("DDLDept","0");
					}
					else
					{
						helper.PutInnerText("BtnDept2","选择单位…");
						helper.PutValue("DDLDept","0");
					}

					helper.DisableControl("DDLSection");
					break;
					

				case "Sec":
					if (Info.DeptID != 0)
					{
						if (helper["departmentonly"] == null)
						{
							SecDS sds = SecDS.GenerateSecDS(Info.DeptID, _context);

							// Sections are listed in sfn01 order; Info.SecID is preselected when
							// it is among them.
							DataRow[] seclist = sds.Tables[0].Select("","sfn01");

							ListItem item= new ListItem("选择部门…","0");
							DropDownList LocalDDLSec = new DropDownList();
							LocalDDLSec.ID = "DDLSection";
							LocalDDLSec.SelectedValue= "0";
							LocalDDLSec.Items.Add(item);
							for (int i=0;i<seclist.Length;i++)
							{
                                item = new ListItem(seclist[i][SecDS.FLD_NAME].ToString(), seclist[i][SecDS.FLD_ID].ToString());
								LocalDDLSec.Items.Add(item);
								if ( Info.SecID == (int)seclist[i][SecDS.FLD_ID])
								{
									LocalDDLSec.SelectedValue = seclist[i][SecDS.FLD_ID].ToString();
								}
							
							}
							helper.PutControl(LocalDDLSec);
							helper.EnableControl("DDLSection");

						}
					}
					else
					{
						helper.DisableControl("DDLSection");
					}
					break;

				case "Condition":
					// Shows the stored expression in readable form, using the same keyword list
					// given to the editor dialog.
					Translater translater = new Translater(ExpressionStyle.Exp,_context);
					NameValueCollection keywords = PrepareKeywords();
					translater.AttechKeywords(keywords);
					helper.PutInnerText("BtnCondition",translater.Translate(Info.AddtionalCondition.Exp));
					break;

					//current time
				case "Time": 
					if (Info.Time == null)
					{
						helper.PutInnerText("BtnTime","时间范围…");
					}
					else
					{
						helper.PutInnerText("BtnTime","时间范围："+Info.Time.ToStringInHZ(_context));
						helper.PutControlTip("BtnTime","时间范围："+Info.Time.ToStringInHZ(_context));
						// The raw-version checkbox in the time module is set by script to match
						// the scope's kind.
						if (Info.Time.IsRaw())
						{
							helper.PutScript("document.all('TimeScopeModule1:ChkRaw').checked=true;");
						}
						else
						{
							helper.PutScript("document.all('TimeScopeModule1:ChkRaw').checked=false;");
						}
						helper.PutValue("TimeScopeModule1:TxtFromDate",DateFormat.Format(Info.Time.FromDate,"yyyyMMdd"));
						helper.PutValue("TimeScopeModule1:TxtToDate",DateFormat.Format(Info.Time.ToDate,"yyyyMMdd"));
						helper.PutValue("TimeScopeModule1:TxtViewPoint",DateFormat.Format(Info.Time.ViewPoint,"yyyyMMdd"));
					}
					break;
			}
        }

		/// <summary>
		/// Builds the (description, field name) list used by the condition editor and the
		/// translator. The common fields end up first in their own order, then fields shared by the
		/// current types and time range, then the other fields.
		/// </summary>
		private NameValueCollection PrepareKeywords()
		{
            WebContext _context = new WebContext(Page);
       
			//现在支持时间变化
			DataFieldManager dfm = new DataFieldManager(new EtypeSelection(Info.EC),Info.Time,_context);
			DataFieldCollection dfc = dfm.GetCommonFields();
		
			NameValueCollection keywords = new NameValueCollection();
			for (int i=0;i<dfc.Count;i++)
			{
				keywords.Add(new NameValue(dfc[i].FieldDesc,dfc[i].FieldName));
			}
		
			// 公共字段
			CommonUseDataFieldCollection comFields = new CommonUseDataFieldCollection();
			// Inserting at index 0 while walking backwards keeps the original order: common fields
			// [A, B] give B then A at the front, i.e. [A, B, ...].
			for (int i=comFields.Count-1;i>=0;i--)
			{
				NameValue nv = new NameValue(comFields[i].FieldDesc,comFields[i].FieldName);
				keywords.Insert(0,nv);
			}
		
			InCommonUseDataFieldCollection inComFields = new InCommonUseDataFieldCollection();
			for(int i=0;i<inComFields.Count;i++)
			{
				NameValue nv = new NameValue(inComFields[i].FieldDesc,inComFields[i].FieldName);
				keywords.Add(nv);
			}
			return keywords;
		}


		/// <summary>
		/// Compresses the stored Info together with the preset name and picked IDs. When the result
		/// names specific employees, the types are widened to "*0" for the lookup and then rebuilt
		/// from the type IDs found for those employees, skipping IDs without type data. The state
		/// receives the info before it is saved, and only then is "ok" reported.
		/// </summary>
		private void OK()
		{
			RuntimeInfo Final_Info = RuntimeInfo.Compress((RuntimeInfo)helper["Info"],(string)helper["PreCondition"],(ArrayList)helper["inlist"],new WebContext(Page));
			EtypeCollection finalEC = new EtypeCollection();
			if (Final_Info.EmpID != 0 || Final_Info.EmpIDs.Length>0)
			{
				Final_Info.EC = new EtypeSelection("*0").AllEtypes;
				int[][] IDInfo = Final_Info.QuickIDs(Salary.Common.Field.DataTable.Etype,new WebContext(Page));
				foreach (int[] ID in IDInfo)
				{
					EtypeData etype = EtypeHelper.GetEtypeData(ID[0]);
					if (etype!=null)
					{
						finalEC.Add(etype);
					}
				}
				Final_Info.EC = finalEC;
			}
			// 预留 begin
			if (state!=null)
				state.SetRuntimeInfo(Final_Info);
			// 预留 end
			//本页里有开重载JS，往外传参
			if (state!=null)
				state.Save();
			base.Report("ok");
		}

		private void Cancel()
		{
			base.Report("cancel");
		}

		private void Clear()
		{
			WebContext _context = new WebContext(Page);
			// Starts from a fresh selection with a default time scope and an empty picked list,
			// then redraws the list and rebinds every control area.
			Info = new RuntimeInfo(_context);
			
			helper["inlist"] = new ArrayList();
			Info.Time = new TimeScope(_context);
			InfoChanged();
			Bind("Etype");
			Bind("Dept");
			Bind("Sec");
			Bind("Condition");
			Bind("Time");

			SelectedMsg();
		}

		/// <summary>
		/// Expects "empid|true" or "empid|false"; anything else is ignored. Checking adds the ID
		/// once and unchecking removes it. The select-all box is greyed as partial when a check is
		/// added while select-all is off or removed while it is on; "checkAll" itself is unchanged.
		/// </summary>
		private void CheckOne()
		{
			if (param!="" && param!=null)
			{
				//param == "20001|true"
				string[] parms = param.Split('|');
				if (parms.Length == 2)
				{
					if (PowerTools.IsInteger(parms[0]))
					{
						if (parms[1] == "true" || parms[1] == "false")
						{
							ArrayList inlist = (ArrayList)helper["inlist"];
							if (inlist == null)
							{
								inlist = new ArrayList();
							}
							int empid = int.Parse(parms[0]);
							if (parms[1]=="true")
							{
								if (!inlist.Contains(empid))
								{
									inlist.Add(empid);
								}
								if (!(bool)helper["checkAll"])
								{
									helper.PutScript("document.all('CheckAll').style.backgroundColor='whitesmoke'");
								}
							}
							else
							{
								if  (inlist.Contains(empid))
								{
									inlist.Remove(empid);
								}
								if ((bool)helper["checkAll"])
								{
									helper.PutScript("document.all('CheckAll').style.backgroundColor='whitesmoke'");
								}
							}
							helper["inlist"] = inlist;
							SelectedMsg();
						}
					}
				}
			}
		}

		/// <summary>
		/// In the full view, every employee matching the current filters is added to or removed
		/// from the picked list, not only the rows already drawn, and the list is redrawn from row
		/// 0. In the selected view the whole picked list is cleared and the full list is shown
		/// again.
		/// </summary>
		private void CheckAll()
		{
			//在此做全选或单选操作.
			if (!(bool)helper["ShowSelected"])  //不是选中人时
			{
				ArrayList inlist = (ArrayList)helper["inlist"];
				WebContext _context = new WebContext(Page);
				RuntimeInfo tempinfo = GetLoacalInfo();
				int[][] info = tempinfo.QuickIDs(Salary.Common.Field.DataTable.EmployeeFix,_context);
				if (param=="true")
				{
					helper["checkAll"] = true;
					for(int i = 0;i<info.Length;i++)
					{
						if (!inlist.Contains(info[i][0]))
						{
							inlist.Add(info[i][0]);
						}
					}
				}
				else
				{
					helper["checkAll"] = false;
					for(int i = 0;i<info.Length;i++)
					{
						if (inlist.Contains(info[i][0]))
						{
							inlist.Remove(info[i][0]);
						}
					}
				}

				helper["inlist"] = inlist;
				SelectedMsg();

				helper["rowbegin"] = 0;
				DrawEmptyTable();
				DrawTableContent();

			}
			else  //选中人时，全选功能，去掉选中人
			{
				helper["checkAll"] = false;
				ArrayList inlist = (ArrayList)helper["inlist"];
				inlist.Clear();
				helper["inlist"] = inlist;

				SelectedMsg();
				
				helper["ShowSelected"] = false;
				DrawEmptyTable();
				DrawTableContent();
			}
		}

		/// <summary>
		/// Shows "已选&lt;n&gt;人" for the number of picked IDs, or hides the label when none are
		/// picked.
		/// </summary>
		private void SelectedMsg()
		{
			ArrayList inlist = (ArrayList)helper["inlist"];
			if (inlist == null || inlist.Count == 0)
			{
				helper.PutInnerText("LblSelected"," ");
                helper.HideControl2("LblSelected");
			}
			else
			{
				helper.ShowControl2("LblSelected");
				helper.PutInnerText("LblSelected","已选" + inlist.Count.ToString() + "人");
			}
		}

		/// <summary>
		/// Escapes a value for use inside a quoted script string: backslashes, both quote marks and
		/// line breaks are escaped, and &lt; and &gt; become \x3c and \x3e so markup such as a
		/// closing script tag does not appear literally. "a'b" becomes "a\'b".
		/// </summary>
		private static string JsEscape(object value)
		{
			string s = Convert.ToString(value);
			return s.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"")
				.Replace("\r", "\\r").Replace("\n", "\\n").Replace("<", "\\x3c").Replace(">", "\\x3e");
		}

		/// <summary>
		/// Set by DrawEmptyTable; the page object is per request, so it starts false on each
		/// request.
		/// </summary>
		private bool firstDraw = false;

       
		public override string CallerName
		{
			get
			{
				return "RuntimeInfoForm";
			}
		}
	}
}
