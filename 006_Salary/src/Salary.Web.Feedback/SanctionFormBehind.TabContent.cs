/*
 * Builds the HTML for a feedback sanction page: a check report in a given panel, and a paged data
 * tab for one feedback node. The report methods list matched staff, unmatched units and sections,
 * new staff, and rejected or changed items. They read the shared matchdata DataSet and the
 * feedback object's DeptInfo, SecInfo and EmpInfo tables, and DrawCheck_Ignor also sets the page's
 * "needReturn" entry. DrawTabContent works out the page count from the node's filtered row count,
 * clamps and stores the current page in _pages, and writes the paging labels. It then gets rows
 * through GetRows and passes them to DrawAPage. GetRows and DrawTabContent read the same column
 * filters, page map and select_emp_id, so they must agree on which rows are shown.
 */
namespace Salary.Web.Feedback
{
	using Jordao.MasterPages;
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;
	using Salary.UIP;
	using Salary.Common;
	using Fetch.Common;
	using Salary.DataAccess;
	using Salary.DataModi ; 
	using Salary.Common.Context;
	using Salary.Rule;
	using Salary.DataConfig ;
	using Salary.Feedback;

    public partial class SanctionFormBehind : System.Web.UI.Page
    {
        #region  数据同步检查报告

        /// <summary>
        /// Lists employees whose emp_id_match in matchdata's "Emp" table is not zero, in a table
        /// with ID TblMatch; when none match, nothing is added to the panel. Each data row stores
        /// its emp_id in a RowKey attribute and ends with a button that calls the client-side
        /// Cancel with the same id.
        /// </summary>
        private void DrawCheck_match(Panel PnlCheck)
        {
            //得到匹配信息中匹配数据	
            DataSet ds = this.matchdata ;
            // DataTable.Select filter expression; rows whose emp_id_match is 0 are the ones
            // DrawCheck_new shows instead.
            DataRow[] matchData = ds.Tables["Emp"].Select("emp_id_match<>0");

            if (matchData.Length > 0)
            {
                HtmlTable tbl = new HtmlTable();
                tbl.ID = "TblMatch";
                tbl.Attributes["class"] = "TableStyle";

                HtmlTableRow trTitle0 = new HtmlTableRow();
                HtmlTableCell tdTitle20 = new HtmlTableCell();
                // ColSpan 7 lets the title cell span the seven header cells added below.
                tdTitle20.ColSpan = 7;
                tdTitle20.InnerHtml = "<span style='border:1px;padding-right: 4px;padding-left: 4px;font-size: 12px;padding-bottom: 0px;margin: 0px;line-height: 23px;padding-top: 1px;height: 22px;'>"	+"以下为已经匹配人员" + "</span>";
                trTitle0.Cells.Add(tdTitle20);
                tbl.Rows.Add(trTitle0);

                HtmlTableRow trTitle = new HtmlTableRow();
                HtmlTableCell tdTitle = new HtmlTableCell();
                tdTitle.ColSpan = 7;
                tdTitle.Attributes["class"] = "TableHeader";
                trTitle.Cells.Add(tdTitle);
                tbl.Rows.Add(trTitle);

                HtmlTableRow tr = new HtmlTableRow();

                HtmlTableCell tdHead = new HtmlTableCell();
                tdHead.InnerText = "";
                tdHead.Attributes["class"] = "head";
                tr.Cells.Add(tdHead);

                tdHead = new HtmlTableCell();
                tdHead.Attributes["class"] = "head";
                tdHead.InnerText = "单位代码";
                tr.Cells.Add(tdHead);

                tdHead = new HtmlTableCell();
                tdHead.Attributes["class"] = "head";
                tdHead.InnerText = "人员编码";
                tr.Cells.Add(tdHead);

                tdHead = new HtmlTableCell();
                tdHead.InnerText = "姓名";
                tdHead.Attributes["class"] = "head";
                tr.Cells.Add(tdHead);
				
				//身份证信息
				tdHead = new HtmlTableCell();
				tdHead.InnerText = "身份证";
				tdHead.Attributes["class"] = "head";
				tr.Cells.Add(tdHead);

				tdHead = new HtmlTableCell();
				tdHead.InnerText = "";
				tdHead.Attributes["class"] = "head";
				tr.Cells.Add(tdHead);

                tdHead = new HtmlTableCell();
                tdHead.InnerText = "";
                tdHead.Attributes["class"] = "head";
                tr.Cells.Add(tdHead);
                tbl.Rows.Add(tr);

                for (int i = 0; i < matchData.Length; i++)
                {
                    // The direct cast needs emp_id to hold a non-null int; any other value throws
                    // InvalidCastException.
                    int empId = (int)matchData[i]["emp_id"];

                    HtmlTableRow trItem = new HtmlTableRow();
                    trItem.Attributes["RowKey"] = empId.ToString();
                    tbl.Rows.Add(trItem);

                    HtmlTableCell tdSelect = new HtmlTableCell();
                    tdSelect.InnerText = "";
                    tdSelect.Attributes["class"] = "TableItem";
                    trItem.Cells.Add(tdSelect);

                    HtmlTableCell tdItem = new HtmlTableCell();
                    // ToString turns a DBNull value into an empty string, so missing unit or staff
                    // codes show as blank cells.
                    tdItem.InnerText = matchData[i]["dfc00"].ToString();
                    tdItem.Attributes["class"] = "TableItem";
                    trItem.Cells.Add(tdItem);

                    tdItem = new HtmlTableCell();
                    tdItem.InnerText = matchData[i]["efc02"].ToString();
                    tdItem.Attributes["class"] = "TableItem";
                    trItem.Cells.Add(tdItem);

                    tdItem = new HtmlTableCell();
                    tdItem.Attributes["class"] = "TableItem";
                    tdItem.InnerText = matchData[i]["emp_name"].ToString();
                    trItem.Cells.Add(tdItem);
					
					//显示身份证信息
					tdItem = new HtmlTableCell();
					tdItem.Attributes["class"] = "TableItem";
					// Unlike the ToString calls above, this cast needs efc05 to be a non-null
					// string.
					tdItem.InnerText = (string)matchData[i]["efc05"];
					trItem.Cells.Add(tdItem);

                    tdItem = new HtmlTableCell();
                    tdItem.Attributes["class"] = "TableItem";
                    // The id is wrapped in escaped double quotes, so the client's Cancel receives
                    // it as a string.
                    tdItem.InnerHtml = "<span class=button onclick='Cancel(\"" + empId + "\")'>" + "拒接" + "</span>";
                    trItem.Cells.Add(tdItem);
                }
                PnlCheck.Controls.Add(tbl);
            }
        }

        /// <summary>
        /// Lists units with dept_id_match=0 and sections with sec_id_match=0 from matchdata, each
        /// group in its own two-column table. A group's table is added only when that group has
        /// rows. Display names are looked up by id in feedback.DeptInfo and SecInfo.
        /// </summary>
        private void DrawCheck_new_dept(Panel PnlCheck)
        {
            DataSet ds = this.matchdata ;

            //没有匹配的单位
            DataRow[] newDept = ds.Tables["Dept"].Select("dept_id_match=0");

            if (newDept.Length > 0)
            {
                HtmlTable tbl = new HtmlTable();
                tbl.Attributes["class"] = "TableStyle";

                HtmlTableRow tr = new HtmlTableRow();

                HtmlTableCell tdHead = new HtmlTableCell();
                tdHead.InnerText = "新增单位";
                tdHead.ColSpan = 2;
                tdHead.Attributes["class"] = "TableHeader";
                tr.Cells.Add(tdHead);
                tbl.Rows.Add(tr);

                tr = new HtmlTableRow();
                tbl.Rows.Add(tr);

                tdHead = new HtmlTableCell();
                tdHead.InnerText = "单位编码";
                tdHead.Attributes["class"] = "head";
                tr.Cells.Add(tdHead);

                tdHead = new HtmlTableCell();
                tdHead.InnerText = "单位名称";
                tdHead.Attributes["class"] = "head";
                tr.Cells.Add(tdHead);

                for (int i = 0; i < newDept.Length; i++)
                {
                    //获得对应单位信息
                    DataRow[] selDeptInfo = this.feedback .DeptInfo.Select("dept_id=" + newDept[i]["dept_id"]);

                    tr = new HtmlTableRow();
                    tbl.Rows.Add(tr);

                    HtmlTableCell tdItem = new HtmlTableCell();
                    tdItem.Attributes["class"] = "TableItem";
                    tdItem.InnerText = (string)selDeptInfo[0]["dfc00"];
                    tr.Cells.Add(tdItem);

                    tdItem = new HtmlTableCell();
                    tdItem.Attributes["class"] = "TableItem";
                    tdItem.InnerText = (string)selDeptInfo[0]["dept_name"];
                    tr.Cells.Add(tdItem);
                }
                PnlCheck.Controls.Add(tbl);
            }

            // The newDept variable is reused for the unmatched section rows.
            newDept = ds.Tables["Sec"].Select("sec_id_match=0");

            if (newDept.Length > 0)
            {
                HtmlTable tbl = new HtmlTable();
                tbl.Attributes["class"] = "TableStyle";

                HtmlTableRow tr = new HtmlTableRow();

                HtmlTableCell tdHead = new HtmlTableCell();
                tdHead.InnerText = "新增部门";
                tdHead.ColSpan = 2;
                tdHead.Attributes["class"] = "TableHeader";
                tr.Cells.Add(tdHead);
                tbl.Rows.Add(tr);

                tr = new HtmlTableRow();
                tbl.Rows.Add(tr);

                tdHead = new HtmlTableCell();
                tdHead.InnerText = "单位名称";
                tdHead.Attributes["class"] = "head";
                tr.Cells.Add(tdHead);

                tdHead = new HtmlTableCell();
                tdHead.InnerText = "部门名称";
                tdHead.Attributes["class"] = "head";
                tr.Cells.Add(tdHead);

                for (int i = 0; i < newDept.Length; i++)
                {
                    //获得对应单位信息
                    DataRow[] selDeptSecInfo = this.feedback.SecInfo.Select("dept_id=" + newDept[i]["dept_id"] + " and sec_id=" + newDept[i]["sec_id"]);

                    DataRow[] selDeptInfo = this.feedback.DeptInfo.Select("dept_id=" + newDept[i]["dept_id"]);

                    tr = new HtmlTableRow();
                    tbl.Rows.Add(tr);

                    HtmlTableCell tdItem = new HtmlTableCell();
                    tdItem.Attributes["class"] = "TableItem";
                    // The first column shows the unit name taken from DeptInfo, and the second
                    // shows the section name; both lookups need at least one row.
                    tdItem.InnerText = (string)selDeptInfo[0]["dept_name"];
                    tr.Cells.Add(tdItem);

                    tdItem = new HtmlTableCell();
                    tdItem.Attributes["class"] = "TableItem";
                    tdItem.InnerText = (string)selDeptSecInfo[0]["sec_name"];
                    tr.Cells.Add(tdItem);
                }
                PnlCheck.Controls.Add(tbl);
            }
        }

        /// <summary>
        /// Lists staff with emp_id_match=0 in a table with ID TblNew. Anyone whose EmpInfo record
        /// has stat "忽略" or "删除" is left out. The header is still added when every row is skipped.
        /// </summary>
        private void DrawCheck_new(Panel PnlCheck)
        {
            //得到匹配信息中匹配数据	
            DataSet ds = this.matchdata ;

            // Reads table index 0, whereas DrawCheck_match reads the table by the name "Emp".
            DataRow[] newPer = ds.Tables[0].Select("emp_id_match=0");

            if (newPer.Length > 0)
            {
                HtmlTable tbl = new HtmlTable();
                tbl.ID = "TblNew";
                tbl.Attributes["class"] = "TableStyle";

                HtmlTableRow tr = new HtmlTableRow();

                HtmlTableCell tdHead = new HtmlTableCell();
                tdHead.InnerText = "新增";
                // ColSpan 4 covers code, name and the ID-card header; that header has ColSpan 2 so
                // it sits over both the ID cell and the cancel-button cell.
                tdHead.ColSpan = 4;
                tdHead.Attributes["class"] = "TableHeader";
                tr.Cells.Add(tdHead);
                tbl.Rows.Add(tr);

                tr = new HtmlTableRow();

                tdHead = new HtmlTableCell();
                tdHead.InnerText = "人员编码";
                tdHead.Attributes["class"] = "head";
                tr.Cells.Add(tdHead);

                tdHead = new HtmlTableCell();
                tdHead.InnerText = "姓名";
                tdHead.Attributes["class"] = "head";
                tr.Cells.Add(tdHead);

				//身份证信息
				tdHead = new HtmlTableCell();
				tdHead.ColSpan = 2;
				tdHead.InnerText = "身份证";
				tdHead.Attributes["class"] = "head";
				tr.Cells.Add(tdHead);

                tbl.Rows.Add(tr);

                for (int i = 0; i < newPer.Length; i++)
                {
                    // Here emp_id is quoted in the filter, unlike the unquoted ids in
                    // DrawCheck_new_dept.
                    DataRow[] selEmpInfo = this.feedback.EmpInfo.Select("emp_id='" + newPer[i]["emp_id"] + "'");

                    // Staff with no EmpInfo record are shown, and the || short-circuits so stat is
                    // only read when a record exists. For example, an emp 12 whose record has stat
                    // "删除" is skipped.
                    if (selEmpInfo.Length <= 0 || ((string)selEmpInfo[0]["stat"] != "忽略" && (string)selEmpInfo[0]["stat"] != "删除"))
                    {
                        tr = new HtmlTableRow();
                        tr.Attributes["RowKey"] = newPer[i]["emp_id"].ToString();
                        tbl.Rows.Add(tr);

                        HtmlTableCell tdSecId = new HtmlTableCell();
                        tdSecId.Attributes["class"] = "TableItem";
                        tdSecId.InnerText = (string)newPer[i]["efc02"];
                        tr.Cells.Add(tdSecId);

                        HtmlTableCell tdSecName = new HtmlTableCell();
                        tdSecName.Attributes["class"] = "TableItem";
                        tdSecName.InnerText = (string)newPer[i]["emp_name"];
                        tr.Cells.Add(tdSecName);
						
						//身份证信息
						HtmlTableCell tdGWID = new HtmlTableCell();						
						tdGWID.Attributes["class"] = "TableItem";
						tdGWID.InnerText = (string)newPer[i]["efc05"];
						tr.Cells.Add(tdGWID);

                        HtmlTableCell tdCancel = new HtmlTableCell();
                        // The cancel cell uses the SelectItem class rather than TableItem.
                        tdCancel.Attributes["class"] = "SelectItem";
                        tdCancel.InnerHtml = "<span class=button onclick='Cancel(\"" + newPer[i]["emp_id"] + "\")'>" + "拒接" + "</span>";
                        tr.Cells.Add(tdCancel);
                    }
                }
                PnlCheck.Controls.Add(tbl);
            }
        }
        /// <summary>
        /// Collects every rejection or change notice into one table, which is always added to the
        /// panel even when empty. Sources are rows with stat "忽略" in DeptInfo, SecInfo and EmpInfo,
        /// then per-node counts of rows in states 0, -1 and -2. Whether any line was added is
        /// stored in this["needReturn"].
        /// </summary>
        private void DrawCheck_Ignor(Panel PnlCheck)
        {
            bool isExist = false;

			WebContext context = new WebContext(this.Page);

            HtmlTable tbl = new HtmlTable();
            // DeptInfo is read without a null check, so it must be set before this runs; SecInfo
            // and EmpInfo are checked below.
            for (int i = 0; i < this.feedback.DeptInfo.Rows.Count; i++)
            {
                //获得对应行信息
                if ((string)(this.feedback.DeptInfo.Rows[i]["stat"]) == "忽略")
                {
                    HtmlTableRow tr = new HtmlTableRow();
                    HtmlTableCell td = new HtmlTableCell();
                    td.InnerText = "单位：" + this.feedback.DeptInfo.Rows[i]["dept_name"] + "的上报信息被拒接！";
                    isExist = true;
                    tr.Cells.Add(td);
                    tbl.Rows.Add(tr);
                }
            }
            if (this.feedback.SecInfo != null)
            {
                for (int i = 0; i < this.feedback.SecInfo.Rows.Count; i++)
                {
                    //获得对应行信息
                    if ((string)(this.feedback.SecInfo.Rows[i]["stat"]) == "忽略")
                    {
                        isExist = true;
                        HtmlTableRow tr = new HtmlTableRow();
                        HtmlTableCell td = new HtmlTableCell();
                        // The section line shows the owning dept_id in brackets rather than the
                        // unit name.
                        td.InnerText = "部门：" + this.feedback.SecInfo.Rows[i]["sec_name"] + "(" + this.feedback.SecInfo.Rows[i]["dept_id"] + ")的上报信息被拒接！";
                        tr.Cells.Add(td);
                        tbl.Rows.Add(tr);
                    }
                }
            }

            if (this.feedback.EmpInfo != null)
            {
                for (int i = 0; i < this.feedback.EmpInfo.Rows.Count; i++)
                {
                    //获得对应行信息
                    if ((string)(this.feedback.EmpInfo.Rows[i]["stat"]) == "忽略")
                    {
                        isExist = true;
                        HtmlTableRow tr = new HtmlTableRow();
                        HtmlTableCell td = new HtmlTableCell();
                        // Only the staff lines are clickable; the unit and section lines are plain
                        // text.
                        td.InnerText = "个人：" + this.feedback.EmpInfo.Rows[i]["emp_name"] + "(" + this.feedback.EmpInfo.Rows[i]["dept_id"] + "," + this.feedback.EmpInfo.Rows[i]["emp_id"] + ")的上报信息被拒接！点击本条可以取消拒接";
                        td.Attributes["class"] = "buttonU";
                        td.Style["background-color"] = "#dbe2f0";
                        // emp_id is written unquoted here, unlike in the Cancel calls above, so
                        // the client receives it as a literal.
                        td.Attributes["onclick"] = "CancelRefuse(" + this.feedback.EmpInfo.Rows[i]["emp_id"] + ")";
                        td.Style["cursor"] = "default";
                        tr.Cells.Add(td);
                        tbl.Rows.Add(tr);
                    }
                }
            }

            //浏览
            Salary.Feedback.FeedbackNode[] node = this.feedback.ListNode();
            // Each node is counted three times: state 0 is reported as 拒接, -1 as 拒绝 and -2 as 修改.
            // Each non-zero count adds one line, so a node can add up to three lines.
            for (int i = 0; i < node.Length; i++)
            {
                int count = this.feedback.GetNodeRowCount(node[i], "state=0", context);
                if (count > 0)
                {
                    isExist = true;
                    HtmlTableRow tr = new HtmlTableRow();
                    HtmlTableCell td = new HtmlTableCell();
                    td.InnerText = node[i].FrameNode.Name + " 有 " + count + " 条信息被拒接";
                    tr.Cells.Add(td);
                    tbl.Rows.Add(tr);
                }
                count = this.feedback.GetNodeRowCount(node[i], "state=-1", context);
                if (count > 0)
                {
                    isExist = true;
                    HtmlTableRow tr = new HtmlTableRow();
                    HtmlTableCell td = new HtmlTableCell();
                    td.InnerText = node[i].FrameNode.Name + " 有 " + count + " 条信息被拒绝";
                    tr.Cells.Add(td);
                    tbl.Rows.Add(tr);
                }
                count = this.feedback.GetNodeRowCount(node[i], "state=-2", context);
                if (count > 0)
                {
                    isExist = true;
                    HtmlTableRow tr = new HtmlTableRow();
                    HtmlTableCell td = new HtmlTableCell();
                    td.InnerText = node[i].FrameNode.Name + " 有 " + count + " 条信息被修改";
                    tr.Cells.Add(td);
                    tbl.Rows.Add(tr);
                }
            }
            PnlCheck.Controls.Add(tbl);

            // The flag becomes true when any line was added; otherwise it is set to null rather
            // than false.
            if (isExist)
            {
                this["needReturn"] = true;
            }
            else
            {
                this["needReturn"] = null;
            }
        }
        /// <summary>
        /// Adds only an instruction span asking the user to check the report and then press the
        /// build button.
        /// </summary>
        private void DrawCheck_Build(Panel PnlCheck)
        {
            HtmlGenericControl span = new HtmlGenericControl("span");
            span.InnerText = "检查一下文件，如果没有异常就点击生成按钮生成文件。";
            PnlCheck.Controls.Add(span);
        }
        #endregion
        #region 主体数据生成

		/// <summary>
		/// Returns every row of the named node using the always-true filter "1=1", without the
		/// stored column filters or paging.
		/// </summary>
		private DataRow[] GetAllRows(string nodeName)
		{
			WebContext context = new WebContext(this.Page);
			Salary.Feedback.FeedbackNode rootNode = this.feedback.GetNode(nodeName);
			DataRow[] rows = this.feedback .GetNodeData(rootNode, "1=1", context);
			return rows;
		}

		/// <summary>
		/// Returns the rows for a node's tab. It joins the non-empty strings stored under nodeName
		/// + "ColFilterString" onto "1=1" with " and "; for example {"a&gt;1","","b=2"} gives "1=1
		/// and a&gt;1 and b=2".
		/// </summary>
		private DataRow[] GetRows(string nodeName)
		{
			WebContext context = new WebContext(this.Page);
			Salary.Feedback.FeedbackNode rootNode = this.feedback .GetNode(nodeName);
			string[] _s = (string[])this[nodeName + "ColFilterString"];
			string filter = "1=1";
			if (_s != null)
			{
				for (int i = 0; i < _s.Length; i++)
				{
					if (_s[i] != "")
						filter += " and " + _s[i];
				}
			}

			//如果调整的一行记录，则不考虑除了查询条件以外的其它条件，包括分页条件
			if (this.select_emp_id != 0 && string.Compare(rootNode.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) == 0)
			{
				DataRow[] selectedRow = this.feedback .GetNodeData(rootNode, filter + " and emp_id=" + this.select_emp_id, context);
				return selectedRow;
			}

			// The first visit to a node starts on page 1, and the updated map is assigned back to
			// _Pages.
			if (this._Pages[nodeName] == null)
			{
				this._pages[nodeName] = "1";
				this._Pages = this._pages;
			}
			int page = int.Parse(this._pages[nodeName]);
    		
			// When no conditions were added, an empty string is passed instead of "1=1".
			if (filter == "1=1")
			{
				filter = "";
			}

			//生成分页记录
			DataRow[] rows = this.feedback .GetNodeData(rootNode, filter, "", (page * 30) - 30, 30, context);
			return rows;
		}

        /// <summary>
        /// Builds the data tab for one node. Four tables (data, key, and a title table for each)
        /// are given to a TableBuilder with binding off and filled by DrawAPage. They are then
        /// emitted with PutControl, along with scripts that reset PnlData's scroll position and
        /// call CommTableResize.
        /// </summary>
        protected void DrawTabContent(string nodeName)
        {
			WebContext context = new WebContext(this.Page);
			Table tbl = new Table();
			tbl.ID = "TblData";
			tbl.CellPadding = 0;
			tbl.CellSpacing = 0;
			tbl.Attributes["border"] = "0";
			
			Table tblKey = new Table();
			tblKey.ID = "TblKey";
			tblKey.Width = Unit.Parse("100%");
			tblKey.CellPadding = 0;
			tblKey.CellSpacing = 0;
			tblKey.Attributes["border"] = "0";
			
			Table titleTbl = new Table();
			titleTbl.ID = "TblDataTitle";
			titleTbl.CellPadding = 0;
			titleTbl.CellSpacing = 0;
			titleTbl.Attributes["border"] = "0";

			Table titleKeyTbl = new Table();
			titleKeyTbl.ID = "TblKeyTitle";
			titleKeyTbl.Width = Unit.Parse("100%");
			titleKeyTbl.Height = Unit.Parse("100%");
			titleKeyTbl.CellPadding = 0;
			titleKeyTbl.CellSpacing = 0;
			titleKeyTbl.Attributes["border"] = "0";

			TableBuilder tblBuilder = new TableBuilder();
			tblBuilder.TblData = tbl;
			tblBuilder.TblKey = tblKey;
			tblBuilder.TblDataTitle = titleTbl;
			tblBuilder.TblKeyTitle = titleKeyTbl;
			tblBuilder.TblKeyBind = false;
			tblBuilder.TblDataBind = false;

			Salary.Feedback.FeedbackNode rootNode = this.feedback.GetNode(nodeName);

			DataRow[] nodeRows;
			//如果调整的一行记录，则不考虑除了查询条件以外的其它条件，包括分页条件
			if (this.select_emp_id == 0 || string.Compare(rootNode.FrameNode.FeedbackObjectRow.ObjectName, "employee", true) != 0)
			{
				if (this._Pages[nodeName] == null)
				{
					this._pages[nodeName] = "1";
					this._Pages = this._pages;
				}
				int page = int.Parse(this._pages[nodeName]);
    			int count;

				// The filter is built the same way as in GetRows, so the count matches the rows
				// that are paged.
				string[] _s = (string[])this[nodeName + "ColFilterString"];
				string filter = "1=1";
				if (_s != null)
				{
					for (int i = 0; i < _s.Length; i++)
					{
						if (_s[i] != "")
							filter += " and " + _s[i];
					}
				}
				if (filter == "1=1")
				{
					// With no conditions, the count overload without a filter is used.
					count = this.feedback.GetNodeRowCount(rootNode, context);
				}
				else
				{
					count = this.feedback.GetNodeRowCount(rootNode, filter, context);
				}
    			
				// Ceiling division by the page size of 30: 61 rows give (61+29)/30 = 3 pages, and
				// 0 rows give 0.
				int maxPage = (count + 29) / 30;
				// A stored page past the end, for example after a filter shrinks the result, is
				// moved back to the last page. It is saved before GetRows reads _pages, so the
				// rows match the number shown in TxtPage.
				if (page > maxPage)
					page = maxPage;

				this._pages[nodeName] = page.ToString();
				PutInnerText("labelPage", string.Format("/{0}", maxPage));
				PutValue("TxtPage", page.ToString());
				PutInnerText("labelRecord", string.Format("{0}", "总数：" + count));

				// Shows the page label, previous/next links, page box and record total on the
				// client; the else branch hides them for the single-employee view.
				PutScript("labelPage.style.display='inline';" +
					"prePage.style.display='inline';" +
					"nextPage.style.display='inline';" +
					"Form1.TxtPage.style.display='inline';" +
					"labelRecord.style.display='inline';");

				if (page > maxPage)
					page = maxPage;
			}
			else//点击TblData的tr调用TblData.aspx 不需要显示页数
			{
				PutScript("labelPage.style.display='none';" +
					"Form1.TxtPage.style.display='none';" +
					"labelRecord.style.display='none';" +
					"nextPage.style.display='none';" +
					"prePage.style.display='none';");
			}

			// Rows are fetched only after _pages holds the clamped page.
			nodeRows = this.GetRows(nodeName);

			if (rootNode != null)
			{
				// The same tblBuilder was given all four tables, so DrawAPage fills them together.
				this.DrawAPage(tblBuilder, rootNode, nodeRows, matchdata);//所有人员的检查结果都在matchdata中
				// The data table is put first and the scroll reset follows it. CommTableResize is
				// queued last, after all four tables have been put.
				PutControl(tbl);
				PutScript("document.all('PnlData').scrollTop=0;document.all('PnlData').scrollLeft=0;");
				PutControl(titleKeyTbl);
				PutControl(titleTbl);
				PutControl(tblKey);
				PutScript("CommTableResize();");
			}
        }
        #endregion

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so Page_Load is attached to Load before
            // the base Init handling runs.
            base.OnInit(e);
        }
			
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
    }
}
