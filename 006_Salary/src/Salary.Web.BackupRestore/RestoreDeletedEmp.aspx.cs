/*
 * Lists employees that have been deleted and lets the user tick some of them across pages. The
 * ticked employees can then be restored, or handed on as a report result, and the filtered list
 * can be exported. GetEmpList fetches the query result once and keeps it through the page indexer.
 * The ticked ids and the page number live in ViewState through the empids and pageIndex
 * properties. On each postback Page_Load merges the current page's checkboxes into empids before
 * any button handler runs, and OnPreRender then rebuilds the visible page from the filter and sort
 * fields and re-ticks the checkboxes.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Salary.UIP;
using Salary.Query;
using Salary.Common.Context;
using Salary.DataAccess;
using System.Collections.Generic;
using Fetch.Common;
using Salary.Login;
using Salary.Purview;
using Salary.Common.Time;
using Salary.Common.Field;
using Fetch.WebControls;
using System.Text;          
using System.IO;



namespace Salary.Web.BackupRestore
{
    /// <summary>
    /// 恢复已删除的人员
    /// </summary>
    public class RestoreDeletedEmp : WebViewBase
    {
        protected Fetch.WebControls.TextButton BtnRefresh;
        protected Fetch.WebControls.TextButton BtnClear;
        protected Fetch.WebControls.TextButton BtnOk;
        protected Fetch.WebControls.TextButton BtnCancel;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected Fetch.WebControls.ImageTextButton BtnNew;
        protected System.Web.UI.WebControls.TextBox TxtEmpName;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label LblTime;
        protected System.Web.UI.WebControls.Label lblto;
        protected Fetch.WebControls.TextButton BtnSearch;
        protected System.Web.UI.WebControls.DropDownList DDLSort;
        protected System.Web.UI.WebControls.LinkButton BtnPre;
        protected System.Web.UI.WebControls.LinkButton BtnNext;
        protected System.Web.UI.WebControls.Label LblCount;
        protected Fetch.WebControls.TextButton btnReport;
        protected Fetch.WebControls.TextButton BtnOutput;
        protected TextBox TxtTime1;
        protected TextBox TxtTime2;

  
        #region 在页面间传递的值
        /// <summary>
        /// Current zero-based page number, cached in _pageIndex after the first read; a missing
        /// ViewState entry counts as page 0.
        /// </summary>
        private int pageIndex
        {
            get
            {                
                    if (_pageIndex >= 0)
                        return _pageIndex;
                        object obj = this.ViewState["pageIndex"];
                    if (obj == null) obj = 0;
                    _pageIndex =(int) obj;                       
                    return _pageIndex;                                        
            }
            // Writes both the cache and ViewState so the value survives to the next postback.
            set { this.ViewState["pageIndex"]=value;_pageIndex= value;  }
        }
        #endregion

        /// <summary>
        /// Depth-first search for the select-all checkbox. It first checks the direct children for
        /// a ClientID containing "chkAll" after its first character, then recurses into each child
        /// in order, and returns null when none is found.
        /// </summary>
        System.Web.UI.Control findCheckAll(System.Web.UI.Control mainControl)
        { 
            foreach (System.Web.UI.Control con in mainControl.Controls)
            {
                if (con.ClientID.IndexOf("chkAll") > 0)
                    return con;
            }

            foreach (System.Web.UI.Control fItem in mainControl.Controls)
            {
                System.Web.UI.Control ret = findCheckAll(fItem);
                if (ret != null)
                   return ret;
            }

            return null;
        }

        private void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BtnRefresh_Click(null, null);
                return;
            }

            // On postback the list is taken from the stored result instead of being queried again.
            qr = (Salary.Query.QueryResult)this["DeletedEmps"];

            //记录当前页中勾选状态的变化
            foreach (DataGridItem item in DataGrid1.Items)
            {
                if (item.FindControl("chkOne") == null)
                    continue;

                // The first cell holds the employee id; an id is added when newly ticked and
                // removed when unticked, so ticks made on other pages are kept.
                int id = int.Parse(item.Cells[0].Text);
                CheckBox chk = (CheckBox)item.FindControl("chkOne");
                if (empids.Contains(id))
                {
                    if (!chk.Checked)
                        empids.Remove(id);
                }
                else if (chk.Checked)
                {
                    empids.Add(id);
                }
            }

            // Assigning through the setter writes the list back into ViewState under "EmpIDS".
            empids = empids;
        }
        

        #region Web 窗体设计器生成的代码
        /// <summary>
        ///  此调用是 ASP.NET Web 窗体设计器所必需的。
        /// </summary>
        /// <param name="e"></param>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary> 
        ///  设计器支持所需的方法 - 不要使用代码编辑器 
        ///  修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        { 
      

            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.BtnPre.Click += new System.EventHandler(this.BtnPre_Click);
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            this.BtnOutput.Click += new System.EventHandler(this.BtnOutput_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        /// <summary>
        /// Exports every row that passes the current filter, in the current sort order and not just
        /// the visible page, as an HTML table sent with an .xls name, an Excel content type and
        /// GB2312 encoding. Nothing happens when the result has no data table, and Response.End
        /// stops the page so the grid markup is the whole response.
        /// </summary>
        private void BtnOutput_Click(object sender, EventArgs e)
        {
            DataGrid gd = null;
            HttpContext cont = HttpContext.Current;
            StringWriter strwriter = null;
            HtmlTextWriter hw = null;
            if (qr.DataMatrix != null)
            {
                // Filtering a copy leaves the default view of the stored table untouched.
                System.Data.DataTable dt = qr.DataMatrix.Copy();
                cont.Response.AddHeader("content-disposition", "attachment;filename=" + HttpUtility.UrlEncode("删除人员列表", System.Text.Encoding.UTF8) + ".xls");
                cont.Response.ContentType = "application/vnd.ms-excel";
                cont.Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
                cont.Response.Charset = "GB2312";
                strwriter = new StringWriter();
                hw = new HtmlTextWriter(strwriter);
                gd = new DataGrid();
                gd.AutoGenerateColumns = false;

                gd.AllowPaging = false;

                // FilterString may reset pageIndex when the filter text changed, and it returns an
                // empty filter if a date cannot be parsed.
                dt.DefaultView.RowFilter = this.FilterString();
                dt.DefaultView.Sort = this.SortString();

                BoundColumn bcol = new BoundColumn();
                bcol.HeaderText = "删除时间";
                bcol.DataField = "end_date";
                gd.Columns.Add(bcol);
             
           
                bcol = new BoundColumn();
                bcol.HeaderText = "单位名称";
                bcol.DataField = "dept_name";
                gd.Columns.Add(bcol);              

                bcol = new BoundColumn();
                bcol.HeaderText = "部门名称";
                bcol.DataField = "sec_name";
                gd.Columns.Add(bcol);


                bcol = new BoundColumn();
                bcol.HeaderText = "人员类型";
                bcol.DataField = "etype_name";
                gd.Columns.Add(bcol);

                bcol = new BoundColumn();
                bcol.HeaderText = "姓名";
                bcol.DataField = "emp_name";
                gd.Columns.Add(bcol);

                gd.DataSource = dt.DefaultView;

                gd.AllowPaging = false;
                gd.DataBind();
                gd.RenderControl(hw);

                cont.Response.Write(strwriter.ToString());
                cont.Response.End();
            }
        
        }

        /// <summary>
        /// Reloads the deleted-employee list and drops from the selection any id that no longer
        /// matches exactly one row of the new list. On the first request, called from Page_Load, it
        /// also creates the empty selection.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            GetEmpList();
            if (empids == null) empids = new ArrayList();
            ArrayList newList = new ArrayList();
            for (int id = 0; id < empids.Count; id++)
            {
                if (qr.DataMatrix.Select("emp_id=" + empids[id]).Length == 1)
                {
                    newList.Add(empids[id]);
                }
            }

            empids = newList;

        }

        private void GetEmpList()
        {
            Salary.Common.Context.Context cont = new Salary.Common.Context.WebContext(this);
            // Queries the deleted records of "employee" through the web context; the result is
            // saved under "DeletedEmps" so later postbacks reuse it in Page_Load.
            Salary.Query.QueryDataobjDel queryObj = new Salary.Query.QueryDataobjDel("employee");
            qr = queryObj.GetList(cont);

            this["DeletedEmps"] = qr;
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Clears the ticks on every page; OnPreRender then unticks the visible checkboxes.
            empids = new ArrayList();
            DataGrid1.DataBind();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Two-pass confirmation. The first click only registers a script that opens
            // YesNoPage.html as a modal dialog showing the selected count. If the dialog returns
            // 'yes', the script posts back on BtnOk with the argument "ok", and this handler runs
            // again and passes this check.
            if (this.Page.Request.Form["__EVENTARGUMENT"] != "ok")
            {
                string func = "if(window.showModalDialog('../Common/YesNoPage.html','确认要恢复下列" + empids.Count + "人吗？','status:no;scroll=no;help=no;')=='yes'){" + GetPostBackEventReference(BtnOk, "ok") + "}";
                this.RegisterStartupScript("ssss", "<script>" + func + "</script>");

                return;
            }
            
            Salary.Common.Context.Context cont = new Salary.Common.Context.WebContext(this);
            try
            {
                // The restore runs inside one transaction, and the value of
                // TimeController.CurrentDate is passed for both date arguments.
                cont.BeginTrans();
                Hashtable ret_result = new Hashtable();
                Salary.DataAccess.ObjectRestore.Restore(Salary.Common.Field.DataTableCategoryEnum.Employee, (int[])empids.ToArray(typeof(Int32)),
                    Salary.Common.Time.TimeController.CurrentDate(cont), Salary.Common.Time.TimeController.CurrentDate(cont), cont, ret_result);
                cont.Commit();
                
                Fetch.Common.WebCommonDialog dlg = new Fetch.Common.WebCommonDialog(this);
                // An empty ret_result gives the success message; otherwise each of its values is
                // shown on its own line.
                if (ret_result.Count == 0)
                {
                    dlg.ShowMessage("恢复删除人员成功");
                }
                else
                {
                    string msg = "";
                    foreach (object key in ret_result.Keys)
                    {
                        msg += "\r\n" + ret_result[key];
                    }
                    dlg.ShowMessage(msg);

                }

                // The list is reloaded and the selection cleared only after a commit.
                GetEmpList();

                empids = new ArrayList();
            }
            catch (Exception ex)
            {
                // On any failure the transaction is rolled back and the list and selection are
                // left as they were.
                cont.Rollback();
                Fetch.Common.WebCommonDialog dlg = new Fetch.Common.WebCommonDialog(this);
                dlg.ShowError("恢复删除人员错误", ex);
            }
         
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Report("cancel");
        }


        /// <summary>
        /// Builds the DataTable filter from the name box and the two month boxes, joined with
        /// "and". The start month becomes end_date later than the first day of that month, and the
        /// end month becomes end_date up to its last day. Both boxes are rewritten in yyyy-MM form.
        /// </summary>
        private string FilterString()
        {
            string strFilter = "";

            if (TxtEmpName.Text != "")
                strFilter = "emp_name like '%" + EscapeLikeValue(TxtEmpName.Text) + "%'";

            if (TxtTime1.Text != "")
            {
                DateTime dt1;
                try
                {
                    dt1 = Fetch.Common.DateFormat.Format(this.TxtTime1.Text);
                    this.TxtTime1.Text = Fetch.Common.DateFormat.Format(dt1, "yyyy-MM");                                      
                }
                catch (Exception ex)
                {
                    Fetch.Common.WebCommonDialog dlg = new Fetch.Common.WebCommonDialog(this);
                    dlg.ShowError("开始时间录入的时间错误", ex);
                    // A bad date shows an error and returns an empty filter without storing it, so
                    // the page number is not reset.
                    return "";
                }

                if (strFilter != "")
                    strFilter += " and ";

                strFilter += " end_date > '" + Fetch.Common.DateFormat.Format(Fetch.Common.PowerTools.FirstDayOfMonth(dt1),"yyyy-MM-dd") + "'";//人员离职日期大于人员搜索的开始时间
           
            }


            if (TxtTime2.Text != "")
            {
                DateTime dt2;
                try
                {
                    dt2 = Fetch.Common.DateFormat.Format(this.TxtTime2.Text);
                    this.TxtTime2.Text = Fetch.Common.DateFormat.Format(dt2, "yyyy-MM");
                }
                catch (Exception ex)
                {
                    Fetch.Common.WebCommonDialog dlg = new Fetch.Common.WebCommonDialog(this);
                    dlg.ShowError("终止时间录入的时间错误", ex);
                    return "";
                }

                if (strFilter != "")
                    strFilter += " and ";

                strFilter += " end_date <= '" + Fetch.Common.DateFormat.Format( Fetch.Common.PowerTools.LastDayOfMonth(dt2), "yyyy-MM-dd") + "'";
            }

            // A filter that differs from the last one stored in ViewState sends the list back to
            // page 0.
            if (strFilter != (string)this.ViewState["FilterString"])
                pageIndex = 0;

            this.ViewState["FilterString"] = strFilter;

            return strFilter;
        }

        /// <summary>
        /// Makes text literal inside a DataColumn LIKE expression: [, ], * and % are each wrapped
        /// in brackets, and a single quote is doubled. Example: 50%'s becomes 50[%]''s.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Maps the sort dropdown to a DataTable sort expression; an unknown value gives an empty
        /// string and so no sort order, and a change of sort resets the page to 0.
        /// </summary>
        private string SortString()
        {
            string strSort = "";
            switch (this.DDLSort.SelectedValue)
            {
                case "删除日期":
                    strSort = "end_date,emp_name";
                    break;
                case "姓名":
                    strSort = "emp_name";
                    break;
                case "单位":
                    strSort = "dept_name,emp_name";
                    break;
                case "部门":
                    strSort = "dept_name,sec_name,emp_name";
                    break;
            }

            if (strSort != (string)this.ViewState["SortString"])
                pageIndex = 0;

            this.ViewState["SortString"] = strSort;

            return strSort;
        }

        /// <summary>
        /// Builds the visible page from the stored result. It selects the filtered and sorted rows,
        /// pulls pageIndex back while it points past the rows, copies up to 20 rows into an empty
        /// clone of the table, binds it, and sets each checkbox from empids. The grid is hidden
        /// when no result is loaded.
        /// </summary>
        protected override void  OnPreRender(EventArgs e)
        {

            if (qr != null)
            {
                DataGrid1.Visible = true;
                
                DataRow[] rows = qr.DataMatrix.Select(FilterString(), SortString());
                // Example with 35 matching rows and pageIndex 2: 35 < 40, so pageIndex drops to 1;
                // 35 > 20, so pageSize becomes 15; the label reads 第2/2页，35人. With no rows,
                // pageIndex falls to 0, pageSize is 0 and the page count is (-1)/20+1 = 1.
                int pageSize = 20;

                //删除最后一条数据以后，跳转到相应的页
                while (rows.Length < (pageIndex * 20))
                {
                    pageIndex--;
                }

                //计算显示数据的条数
                if (rows.Length > pageIndex * 20)
                {
                    pageSize = (pageSize > rows.Length - pageIndex * 20) ? rows.Length - pageIndex * 20 : 20;
                }
                else
                {
                    pageSize = 0;
                }

                //显示分页信息
                this.LblCount.Text = "第" + (pageIndex + 1) + "/" + ((rows.Length - 1) / 20 + 1) + "页，" + rows.Length + "人";

                //设置数据表
                System.Data.DataTable dtNew = qr.DataMatrix.Clone();

                // Rows are copied as value arrays because a DataRow already belonging to one table
                // cannot be added to another.
                for (int i = pageIndex * 20; i < pageIndex * 20 + pageSize; i++)
                {
                    object[] objs = rows[i].ItemArray;
                    dtNew.Rows.Add(objs);
                }

                this.DataGrid1.DataSource = dtNew;
                this.DataGrid1.DataBind();

                // The select-all box starts ticked and is unticked as soon as any visible row is
                // not in empids, so it stays ticked only when every row on the page is selected,
                // or when the page has no rows.
                System.Web.UI.Control ctrl = findCheckAll(this.DataGrid1);
                if (ctrl != null)
                    ((System.Web.UI.WebControls.CheckBox)ctrl).Checked = true;


                for (int itemIndex = 0; itemIndex < this.DataGrid1.Items.Count; itemIndex++)
                {
                    CheckBox chk = (CheckBox)this.DataGrid1.Items[itemIndex].FindControl("chkOne");
                    int id = int.Parse(this.DataGrid1.Items[itemIndex].Cells[0].Text);
                    if (empids.Contains(id))
                    {
                        chk.Checked = true;
                    }
                    else
                    {
                        chk.Checked = false;

                        //全选checkbox变成未选中状态
                        if (ctrl != null)
                            ((System.Web.UI.WebControls.CheckBox)ctrl).Checked = false;
                    }
                }
            }
            else
                DataGrid1.Visible = false;

            base.OnPreRender(e);
        }

        /// <summary>
        /// No upper bound here; OnPreRender moves pageIndex back once it passes the last row, so 45
        /// rows on page 2 followed by Next gives 3, which falls back to 2.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
           
            pageIndex++;
        }

        private void BtnPre_Click(object sender, EventArgs e)
        {
            // Keeps the page number from going below 0.
            if (pageIndex >= 1)
                pageIndex--;
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hands the selected employee ids on through SetRuntimeInfo and SaveState, then reports
        /// "ok". When the logon holds a "NetLogin" entry and nothing is ticked, every row of the
        /// full result is taken instead, with the id read from column index 1. The ids are copied
        /// into a local int array that hides the property of the same name.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            Context context = new WebContext(this);

            RuntimeInfo param = new RuntimeInfo(context);

            if (context.Logon["NetLogin"] != null && this.empids.Count == 0)
            {
                //需要取出所有人员记录
                for (int i = 0; i < qr.DataMatrix.Rows.Count; i++)
                {
                    DataRow dr = qr.DataMatrix.Rows[i];
                    int emp_id = (int)dr[1];
                    this.empids.Add(emp_id);
                }
            }

            int[] empids = new int[this.empids.Count];

            for (int i = 0; i < this.empids.Count; i++)
            {
                empids[i] = int.Parse(this.empids[i].ToString());
            }

            param.EmpIDs = empids;
            this.SetRuntimeInfo(param);
            this.SaveState();

            this.Report("ok");
        }

        /// <summary>
        /// Lazily loaded from ViewState "EmpIDS"; it stays null until the setter has stored a list,
        /// which BtnRefresh_Click does on the first request.
        /// </summary>
        private ArrayList _empids = null;


        private ArrayList empids
        {
            get
            {                 
                
                    if (_empids == null)
                    _empids = (ArrayList)this.ViewState["EmpIDS"];
                                     
                return _empids;
            }

            set
            {
                _empids = value;
                this.ViewState["EmpIDS"]=value;
            }

        }

        /// <summary>
        /// -1 means pageIndex has not yet read ViewState during this request.
        /// </summary>
        private int _pageIndex = -1;

        /// <summary>
        /// Deleted-employee query result, set by GetEmpList or taken from the page store in
        /// Page_Load; null hides the grid.
        /// </summary>
        private Salary.Query.QueryResult qr = null;

    }
}
