/*
 * Lists salary approval data as rows of unit, year, month and head count, and builds the report
 * file for a row the user picks. On the first request, Page_Load reads the distinct effective
 * dates to fill the begin and end month lists, then shows the recent listing through
 * Button1_Click. Button3 and Button2 show the listing for the chosen date range instead. Both
 * listings come from GetReports, and the buttons store the result under ___QR before binding it to
 * DgReports. DgReports_ItemCommand reads the clicked row back from that stored result, narrows the
 * runtime condition to that month, builds the file with ReportForm.Build and passes it on through
 * Session["FileInfo"].
 */
using System;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using Salary.UIP;
using Salary.Query;
using Salary.SystemFramework;
using Salary.DataAccess;
using Salary.Web.UIP;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Expression;
using Salary.Common.Time;

using Fetch.Common;

namespace Salary.Web.Special.TFGZ
{
    /// <summary>
    /// 转正变动报表
    /// </summary>
    public class ZZBPreForm : Salary.UIP.WebViewBase
    {
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.DropDownList DDLBegin;
        protected System.Web.UI.WebControls.DropDownList DDLEnd;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Panel pnlAdvance;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.DataGrid DgReports;
        protected System.Web.UI.WebControls.Label Lbl1;
        /// <summary>
        /// Report name from the reportName argument. It selects the ReportConfig XML file or the
        /// report-type condition, and also the report definition that gets built.
        /// </summary>
        private string reportname;
        /// <summary>
        /// Optional employee-count threshold from the arguments; when it is absent, the Detail
        /// command uses 1000.
        /// </summary>
        private string reportempcount;
        protected Fetch.WebControls.ModalDialog ModalDialog2;
        /// <summary>
        /// True unless the deptGroup argument is "no"; when false, the listing merges all units
        /// into one row per month.
        /// </summary>
        private bool deptGroup = true;
        /// <summary>
        /// The filter argument. The value "querydefine" makes the queries come from the report's
        /// XML file instead of the built-in approval-table conditions.
        /// </summary>
        private string filter = "";
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Turns off caching so that each visit runs the queries again instead of showing stale
            // month lists.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

            reportname = base.GetArgument("reportName");
            reportempcount = base.GetArgument("reportempcount");
            filter = base.GetArgument("filter");
            if (base.GetArgument("deptGroup") == "no")
            {
                deptGroup = false;
            }
            if (reportname == "" || reportname == null)
            {
                reportname = "增资表";
            }
            if (!Page.IsPostBack)
            {
                Lbl1.Text = "正在生成" + HttpUtility.HtmlEncode(reportname) + "：";

                Context context = new WebContext(Page);

                // Uses the base page's runtime info when there is one; otherwise it builds one
                // from the page arguments.
                RuntimeInfo rtinfo = base.GetRuntimeInfo();
                if (rtinfo == null)
                {
                    rtinfo = new RuntimeInfo(base.GetArguments(), context);
                }
                Salary.Query.Query query = new Salary.Query.Query();
                query.ES = new EtypeSelection("*0"); //全选
                QueryInstance queryinstance = new QueryInstance();
                if (filter != "")
                {
                    if (filter == "querydefine")
                    {
                        // Path.GetFileName keeps only the last path segment of reportname, so the
                        // lookup stays inside ReportConfig and resolves to that file name plus
                        // .xml.
                        string queryxmlpath = ApplicationConfiguration.GetResourceFileName("ReportConfig\\" + Path.GetFileName(reportname) + ".xml");
                        XmlTextReader reader = new XmlTextReader(queryxmlpath);
                        // Scans only up to the first CDATA section. Its text is wrapped in a
                        // QueryXmlDefine root with the schema namespace so
                        // XmlQueryDataAccess.GetQuery can parse it into query, and then the loop
                        // stops.
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.CDATA)
                            {
                                string sql = reader.Value;
                                XmlDocument doc = new System.Xml.XmlDocument();
                                string str = "<QueryXmlDefine xmlns=\"http://tempuri.org/QueryXmlDefine.xsd\" >" + sql + "</QueryXmlDefine>";
                                doc.LoadXml(str);
                                XmlNode propertynode = doc;
                                Salary.Query.DataAccess.XmlQueryDataAccess.GetQuery(query, propertynode, context);
                                break;
                            }

                        }
                        reader.Close();
                        queryinstance.Query = query;
                        // Takes the first query instance defined by the XML and replaces its
                        // select list with a single rq column on ext.zxrq, keeping the instance's
                        // own conditions.
                        queryinstance = query.QueryInstances[0]; //查询实例
                        queryinstance.Order = "1";
                        queryinstance.Items.Clear();
                        QueryItem qi = new QueryItem();
                        qi.Title = "rq";
                        qi.Expression = new Salary.Common.Expression.Expression("ext.zxrq");
                        queryinstance.Items.AddItem(qi);
                    }
                }
                else
                {
                    queryinstance.Query = query;
                    // Without a filter argument, the dates come from the approval-data extension
                    // table, and the report-type condition is chosen by report name; any other
                    // name falls to the wage-change condition with n03=1.
                    queryinstance.ExtTable = "06工资审批表数据信息";
                    queryinstance.ExtTableDirector = "all";
                    switch (reportname)
                    {
                        case "新进人员工资核定名册表":
                        case "新进人员确定":
                            queryinstance.Where = new Salary.Common.Expression.Expression("ext.bblx='新参加工作人员审批表'");
                            break;
                        case "转正定级":
                            queryinstance.Where = new Salary.Common.Expression.Expression("ext.bblx='转正定级'");
                            break;
                        default:
                            queryinstance.Where = new Salary.Common.Expression.Expression("ext.bblx='工资变动' and ext.n03=1");
                            break;
                    }
                    queryinstance.Order = "1";

                    // After clearing, the select list holds only the rq column, ordered by that
                    // column, so the month lists below follow implement_date order.
                    queryinstance.Items.Clear();
                    QueryItem qi = new QueryItem();
                    qi.Title = "rq";
                    qi.Expression = new Salary.Common.Expression.Expression("ext.implement_date");
                    queryinstance.Items.AddItem(qi);
                }
                QueryExecutorInstance qei = new QueryExecutorInstance(queryinstance, rtinfo, "", query.ES);
                // Distinct returns each date once, so each date appears once in each list.
                qei.Distinct = true;
                QueryResultCollection qrc = qei.Execute(context, 0, 0);
                // With no dates there is nothing to list, so both listing buttons are hidden and
                // no grid is shown.
                if (qrc == null || qrc.Count == 0)
                {
                    this.Button1.Visible = false;
                    this.Button3.Visible = false;
                    return;
                }

                // Each row's first column is cast directly to DateTime, so a null or non-date
                // value there throws. The text shows year and month, and the value keeps the full
                // yyyy-MM-dd form that ToDateValue accepts.
                for (int i = 0; i < qrc[0].DataMatrix.Rows.Count; i++)
                {
                    DateTime dt = (DateTime)qrc[0].DataMatrix.Rows[i][0];
                    ListItem li = new ListItem();
                    li.Text = DateFormat.Format(dt, "yyyy年M月");
                    li.Value = DateFormat.Format(dt, "yyyy-MM-dd");
                    DDLBegin.Items.Add(li);

                    ListItem li2 = new ListItem();
                    li2.Text = DateFormat.Format(dt, "yyyy年M月");
                    li2.Value = DateFormat.Format(dt, "yyyy-MM-dd");
                    DDLEnd.Items.Add(li2);
                }
                // Default range: the begin list stays on its first item and the end list moves to
                // its last, covering every listed date.
                DDLEnd.SelectedIndex = DDLEnd.Items.Count - 1;


                // Shows the recent listing by default on first load.
                Button1_Click(null, null);
            }
        }
        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent attaches Page_Load and the button and grid handlers before base
        /// initialization, so the page lifecycle raises them.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.DgReports.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgReports_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        /// <summary>
        /// Handles the Detail and Download links in the grid. Both rebuild the same condition from
        /// the clicked row. Detail picks a build mode and may show the file through a client
        /// script, while Download always builds per unit, department and person and then redirects
        /// to the download page.
        /// </summary>
        private void DgReports_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
        
            // The cast expects the command to come from a LinkButton; any other command name falls
            // through and does nothing.
            switch (((LinkButton)e.CommandSource).CommandName)
            {
                case "Detail":
                    WebContext context = new WebContext(Page);

                    RuntimeInfo rtinfo = base.GetRuntimeInfo();
                    if (rtinfo == null)
                    {
                        rtinfo = new RuntimeInfo(base.GetArguments(), context);
                    }
                    // Makes sure a time scope exists before the report is built.
                    if (rtinfo.Time == null)
                    {
                        rtinfo.Time = new TimeScope(context);
                    }
                    // Reads the listing stored by Button1_Click or Button2_Click. ItemIndex maps
                    // straight to DataMatrix rows because the grid was bound to that same matrix.
                    // dept_id, nian and yue exist in both grouping modes because GetReports
                    // aliases or renames them.
                    QueryResult qr = (QueryResult)this["___QR"];
                    int deptid = (int)qr.DataMatrix.Rows[e.Item.ItemIndex]["dept_id"];
                    int year = (int)qr.DataMatrix.Rows[e.Item.ItemIndex]["nian"];
                    int month = (int)qr.DataMatrix.Rows[e.Item.ItemIndex]["yue"];

                    // dt1 to dt3 span the clicked month. For example, yue=2 in a leap year gives
                    // day 1 to day 29, because the first of the next month minus one day is the
                    // last day of the month.
                    DateTime dt1 = new DateTime(year, month, 1);
                    DateTime dt2 = dt1.AddMonths(1);
                    DateTime dt3 = dt2.AddDays(-1); //得到该月的最后一天
                    if (rtinfo.AddtionalCondition == null)
                    {
                        rtinfo.AddtionalCondition = new Expression("");
                    }
                    // This local filter hides the filter field; here it holds the condition text,
                    // not the page argument.
                    string filter = "";
                    rtinfo.DeptID = deptid;
                    // The panel's visibility tells which listing produced the row. Hidden means
                    // the recent listing, so the condition repeats GetRecentReport's; visible
                    // repeats GetReportsByUserSelect's date range. In both cases zxrq is limited
                    // to the clicked month, which matches the rows counted in the grid.
                    if (this.pnlAdvance.Visible == false)
                    {
                        filter = "( ( ext.implement_date>=dud02 or dud02 is null) and ext.zxrq>='" + DateFormat.Format(dt1, "yyyy-MM-dd") + "' and ext.zxrq<='" + DateFormat.Format(dt3, "yyyy-MM-dd") + "' )";

                    }
                    else
                    {
                        filter = "( ( ext.implement_date>='" + ToDateValue(this.DDLBegin.SelectedValue) + "' and  ext.implement_date <= '" + ToDateValue(this.DDLEnd.SelectedValue) + "' ) and ext.zxrq>='" + DateFormat.Format(dt1, "yyyy-MM-dd") + "' and ext.zxrq<='" + DateFormat.Format(dt3, "yyyy-MM-dd") + "' )";
                    }

                    // Keeps any existing additional condition and ANDs the new one. The old text
                    // is wrapped in parentheses so that an OR inside it does not bind to the new
                    // clause.
                    if (rtinfo.AddtionalCondition.Exp == "")
                    {
                        rtinfo.AddtionalCondition.Exp = filter;
                    }
                    else
                    {
                        rtinfo.AddtionalCondition.Exp = "( " + rtinfo.AddtionalCondition.Exp + ") and " + filter;
                    }
                    // If the report definition is missing, the method stops with an exception that
                    // names the report.
                    Salary.Query.Report report = Salary.Query.DataAccess.XmlReportDataAccess.SearchByName(reportname);
                    if (report == null)
                    {
                        throw new Salary.SystemFramework.ApplicationException("报表" + reportname + "不存在！");

                    }
                    // The mode starts from ViewState BuildMode, or empty when that is unset. It
                    // stays that way only when the name has neither marker and the fourth cell is
                    // not an integer.
                    string mode = (string)this.ViewState["BuildMode"];
                    if (mode == null)
                    {
                        mode = "";
                    }

                    string path = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp";
                    // Names containing 名册 or 增资 always build a single file. Otherwise the fourth
                    // cell of the row is compared with the threshold: with no reportempcount, 1200
                    // exceeds 1000 and builds per unit, department and person, while 800 builds a
                    // single file.
                    if (reportname.IndexOf("名册") >= 0 || reportname.IndexOf("增资") >= 0)
                    {
                        mode = "单一文件";
                    }
                    else
                        if (PowerTools.IsInteger(e.Item.Cells[3].Text) == true)
                        {
                            int num = int.Parse(e.Item.Cells[3].Text);
                            int reportcount = 1000;
                            // reportempcount goes through int.Parse, so a non-numeric argument
                            // throws here.
                            if (reportempcount != "" && reportempcount != null)
                            {
                                reportcount = int.Parse(reportempcount);
                            }
                            if (num > reportcount)
                            {
                                mode = "按单位部门个人生成";
                            }
                            else
                            {
                                mode = "单一文件";
                            }
                        }

                    // Build writes into the application's Temp folder. An empty or null file name
                    // clears Session FileInfo and ends the handler without any redirect.
                    string filename = Web.Query.ReportForm.Build(report, path, mode, rtinfo, context, System.Guid.Empty);
                    if (filename != "" && filename != null)
                    {
                        Session["FileInfo"] = new System.IO.FileInfo(filename);
                    }
                    else
                    {
                        Session["FileInfo"] = null;
                        return;
                    }
                    // A zip result is sent to the common download page, with the file recorded in
                    // Session.
                    if (filename.EndsWith("zip"))
                    {
                         Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx", true);

                        return;
                    }

                    // If 报表不使用控件.txt exists in the basic configuration, the file is downloaded by
                    // redirect. Without it, a startup script sets filename to this report's
                    // _xls.ashx URL under reportfiles and calls the client function ppp.
                    string fn = ApplicationConfiguration.GetResourceFileName("基本配置\\报表不使用控件.txt");
                    bool ocview = !File.Exists(fn);

                    if (ocview == false)
                    {
                        Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx", true);
                        

                    }
                    else
                    {
                        string text = Request.Url.GetLeftPart(UriPartial.Authority);
                        text = text + Request.ApplicationPath.TrimEnd('/') + "/reportfiles/" + reportname + "_xls.ashx";

                        this.Page.RegisterStartupScript("kkk", "<Script>filename='" + text + "';ppp();</Script>");

                    }
                    break;
                case "Download":
                    // Same steps as Detail up to finding the report, reading the same stored row
                    // and building the same condition.
                    context = new WebContext(Page);

                    rtinfo = base.GetRuntimeInfo();
                    if (rtinfo == null)
                    {
                        rtinfo = new RuntimeInfo(base.GetArguments(), context);
                    }
                    if (rtinfo.Time == null)
                    {
                        rtinfo.Time = new TimeScope(context);
                    }
                    qr = (QueryResult)this["___QR"];
                    deptid = (int)qr.DataMatrix.Rows[e.Item.ItemIndex]["dept_id"];
                    year = (int)qr.DataMatrix.Rows[e.Item.ItemIndex]["nian"];
                    month = (int)qr.DataMatrix.Rows[e.Item.ItemIndex]["yue"];

                    dt1 = new DateTime(year, month, 1);
                    dt2 = dt1.AddMonths(1);
                    dt3 = dt2.AddDays(-1); //得到该月的最后一天
                    if (rtinfo.AddtionalCondition == null)
                    {
                        rtinfo.AddtionalCondition = new Expression("");
                    }
                    filter = "";
                    rtinfo.DeptID = deptid;
                    if (this.pnlAdvance.Visible == false)
                    {
                        filter = "( ( ext.implement_date>=dud02 or dud02 is null) and ext.zxrq>='" + DateFormat.Format(dt1, "yyyy-MM-dd") + "' and ext.zxrq<='" + DateFormat.Format(dt3, "yyyy-MM-dd") + "' )";
                    }
                    else
                    {
                        filter = "( ( ext.implement_date>='" + ToDateValue(this.DDLBegin.SelectedValue) + "' and  ext.implement_date <= '" + ToDateValue(this.DDLEnd.SelectedValue) + "' ) and ext.zxrq>='" + DateFormat.Format(dt1, "yyyy-MM-dd") + "' and ext.zxrq<='" + DateFormat.Format(dt3, "yyyy-MM-dd") + "' )";
                    }

                    if (rtinfo.AddtionalCondition.Exp == "")
                    {
                        rtinfo.AddtionalCondition.Exp = filter;
                    }
                    else
                    {
                        rtinfo.AddtionalCondition.Exp = "( " + rtinfo.AddtionalCondition.Exp + ") and " + filter;
                    }
                    report = Salary.Query.DataAccess.XmlReportDataAccess.SearchByName(reportname);
                    if (report == null)
                    {
                        throw new Salary.SystemFramework.ApplicationException("报表" + reportname + "不存在！");
                    }
                    // Download ignores the row count and the name markers and always uses the per
                    // unit, department and person mode, then redirects whatever the file type.
                    mode = "按单位部门个人生成";
                    path = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp";
                    filename = Web.Query.ReportForm.Build(report, path, mode, rtinfo, context, System.Guid.Empty);
                    if (filename != "" && filename != null)
                    {
                        Session["FileInfo"] = new System.IO.FileInfo(filename);
                    }
                    else
                    {
                        Session["FileInfo"] = null;
                        return;
                    }

                    Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx", true);
                    break;

            }
        }

        /// <summary>
        /// Recent listing: rows whose implement_date is on or after dud02, or where dud02 is null.
        /// </summary>
        private QueryResult GetRecentReport()
        {
            string filter1 = "ext.implement_date>=dud02 or dud02 is null";
            return GetReports(filter1);
        }
        /// <summary>
        /// Range listing taken from the two month lists; a value that fails ToDateValue becomes an
        /// empty string inside the comparison.
        /// </summary>
        private QueryResult GetReportsByUserSelect()
        {
            string dtfrom = ToDateValue(this.DDLBegin.SelectedValue);
            string dtto = ToDateValue(this.DDLEnd.SelectedValue);
            string filter1 = "ext.implement_date>='" + dtfrom + "' and ext.implement_date<='" + dtto + "'";
            return GetReports(filter1);
        }
        /// <summary>
        /// Returns the value only if it is exactly yyyy-MM-dd under the invariant culture, and an
        /// empty string otherwise; for example, a month without its leading zero fails. So only
        /// text of that shape reaches the conditions it is concatenated into.
        /// </summary>
        private string ToDateValue(string value)
        {
            DateTime dt;
            if (DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return value;
            }
            return "";
        }
        /// <summary>
        /// Builds and runs the grouped listing query with filter1 ANDed into the report's
        /// condition, and returns the first result, or null when nothing comes back.
        /// </summary>
        private QueryResult GetReports(string filter1)
        {
            WebContext context = new WebContext(Page);

            RuntimeInfo rtinfo = base.GetRuntimeInfo();
            if (rtinfo == null)
            {
                rtinfo = new RuntimeInfo(base.GetArguments(), context);
            }
            Salary.Query.Query query = new Salary.Query.Query();
            query.ES = new EtypeSelection("*0"); //全选
            QueryInstance queryinstance = new QueryInstance();
            queryinstance.Query = query;

            if (filter != "")
            {
                if (filter == "querydefine")
                {
                    string queryxmlpath = ApplicationConfiguration.GetResourceFileName("ReportConfig\\" + Path.GetFileName(reportname) + ".xml");
                    XmlTextReader reader = new XmlTextReader(queryxmlpath);
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.CDATA)
                        {
                            string sql = reader.Value;
                            XmlDocument doc = new System.Xml.XmlDocument();
                            string str = "<QueryXmlDefine xmlns=\"http://tempuri.org/QueryXmlDefine.xsd\" >" + sql + "</QueryXmlDefine>";
                            doc.LoadXml(str);
                            XmlNode propertynode = doc;
                            Salary.Query.DataAccess.XmlQueryDataAccess.GetQuery(query, propertynode, context);
                            break;
                        }

                    }
                    reader.Close();
                    queryinstance = query.QueryInstances[0]; //查询实例
                    queryinstance.Items.Clear();
                    // For XML-defined queries, the instance's own Where is kept and filter1 is
                    // ANDed to it; an empty Where leaves just (filter1).
                    queryinstance.Where = new Salary.Common.Expression.Expression((queryinstance.Where.Exp == "" ? "" : "(" + queryinstance.Where.Exp + ") and ") + "(" + filter1 + ")");

                }
            }
            else
            {

                // Same table and report-type choice as in Page_Load, with filter1 ANDed into each
                // condition.
                queryinstance.ExtTable = "06工资审批表数据信息";
                queryinstance.ExtTableDirector = "all";
                switch (reportname)
                {   case "新进人员工资核定名册表":
                    case "新进人员确定":
                        queryinstance.Where = new Salary.Common.Expression.Expression("ext.bblx='新参加工作人员审批表' and (" + filter1 + ")");

                        break;
                    case "转正定级":
                        queryinstance.Where = new Salary.Common.Expression.Expression("ext.bblx='转正定级' and (" + filter1 + ")");

                        break;
                    default:
                        queryinstance.Where = new Salary.Common.Expression.Expression("ext.bblx='工资变动' and ext.n03=1 and (" + filter1 + ")");
                        break;
                }
            }
            // Groups by unit and by the year and month of zxrq, giving columns dept_id, dept_name,
            // nian, yue and the count num. Order 2,3 desc,4 desc sorts by unit name, then by
            // newest year and month first.
            if (deptGroup)
            {
                queryinstance.Group = new Salary.Common.Expression.Expression("dept_id,dept_name,year(zxrq),month(zxrq)");
                queryinstance.Order = "2,3 desc,4 desc";
                QueryItem qi1 = new QueryItem();
                qi1.Title = "单位代码";
                qi1.Expression = new Salary.Common.Expression.Expression("dept_id");
                queryinstance.Items.AddItem(qi1);
                QueryItem qi2 = new QueryItem();
                qi2.Title = "单位名称";
                qi2.Expression = new Salary.Common.Expression.Expression("dept_name");
                queryinstance.Items.AddItem(qi2);
                QueryItem qi3 = new QueryItem();
                qi3.Title = "执行时间1";
                qi3.Expression = new Salary.Common.Expression.Expression("year(zxrq) as nian");
                queryinstance.Items.AddItem(qi3);
                QueryItem qi4 = new QueryItem();
                qi4.Title = "执行时间2";
                qi4.Expression = new Salary.Common.Expression.Expression("month(zxrq) as yue");
                queryinstance.Items.AddItem(qi4);
                QueryItem qi5 = new QueryItem();
                qi5.Title = "人数";
                qi5.Expression = new Salary.Common.Expression.Expression("COUNT(ext.zxrq) as num");
                queryinstance.Items.AddItem(qi5);
            }
            else
            {
                // Without unit grouping, each month is one row. The constant 0 and '全部单位' fill the
                // unit columns, so the grid layout stays the same.
                queryinstance.Group = new Salary.Common.Expression.Expression("year(zxrq),month(zxrq)");
                queryinstance.Order = "3 desc,4 desc";
                QueryItem qi1 = new QueryItem();
                qi1.Title = "单位代码";
                qi1.Expression = new Salary.Common.Expression.Expression("0");
                queryinstance.Items.AddItem(qi1);
                QueryItem qi2 = new QueryItem();
                qi2.Title = "单位名称";
                qi2.Expression = new Salary.Common.Expression.Expression("'全部单位'");
                queryinstance.Items.AddItem(qi2);
                QueryItem qi3 = new QueryItem();
                qi3.Title = "执行时间1";
                qi3.Expression = new Salary.Common.Expression.Expression("year(zxrq) as nian");
                queryinstance.Items.AddItem(qi3);
                QueryItem qi4 = new QueryItem();
                qi4.Title = "执行时间2";
                qi4.Expression = new Salary.Common.Expression.Expression("month(zxrq) as yue");
                queryinstance.Items.AddItem(qi4);
                QueryItem qi5 = new QueryItem();
                qi5.Title = "人数";
                qi5.Expression = new Salary.Common.Expression.Expression("COUNT(ext.zxrq) as num");
                queryinstance.Items.AddItem(qi5);
            }
            QueryExecutorInstance qei = new QueryExecutorInstance(queryinstance, rtinfo, "", query.ES);
            QueryResultCollection qrc = qei.Execute(context, 0, 0);
            if (qrc == null || qrc.Count == 0)
            {

                return null;
            }
            // Renames those constant columns to dept_id and dept_name so DgReports_ItemCommand can
            // read them by name; it then sets DeptID to 0.
            if (deptGroup == false)
            {
                qrc[0].DataMatrix.Columns[0].ColumnName = "dept_id";
                qrc[0].DataMatrix.Columns[1].ColumnName = "dept_name";
            }
            return qrc[0];
        }

        /// <summary>
        /// Recent listing. Hiding the range panel also tells the grid commands to use the recent
        /// condition. A null result hides the grid and leaves the stored ___QR unchanged.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            this.pnlAdvance.Visible = false;
            Salary.Query.QueryResult qr = GetRecentReport();
            if (qr == null)
            {
                this.DgReports.Visible = false;
                return;
            }


            // Stored so that grid commands on later postbacks can read the row values.
            this["___QR"] = qr;
            this.DgReports.Visible = true;
            this.DgReports.DataSource = qr.DataMatrix;
            this.DgReports.DataBind();
        }

        /// <summary>
        /// Shows the range panel and lists the chosen range right away.
        /// </summary>
        private void Button3_Click(object sender, System.EventArgs e)
        {
            this.pnlAdvance.Visible = true;
            Button2_Click(null, null);
        }

        /// <summary>
        /// Lists the range picked in DDLBegin and DDLEnd without changing the panel state, so grid
        /// commands read the panel as it already is.
        /// </summary>
        private void Button2_Click(object sender, System.EventArgs e)
        {
            Salary.Query.QueryResult qr = GetReportsByUserSelect();
            if (qr == null)
            {
                this.DgReports.Visible = false;
                return;
            }
            this["___QR"] = qr;
            this.DgReports.Visible = true;
            this.DgReports.DataSource = qr.DataMatrix;
            this.DgReports.DataBind();

        }


    }
}
