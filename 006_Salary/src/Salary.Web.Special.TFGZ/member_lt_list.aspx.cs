/*
 * Lists one employee's records from the 06工资审批表数据信息 ext table for the month before the date in the
 * employee's 批准离退时间 field, and lets the user open each record as a report. On the first request
 * Page_Load builds a QueryInstance with seven columns, restricts the RuntimeInfo to that month,
 * runs the query and adds one clickable span per result row to PlaceHolder1. Clicking a span posts
 * back to Button1 with a report URL as the event argument, and Button1_Click redirects to that
 * URL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Salary.Common.Etype;
using Salary.Common.Expression;
using Salary.DataAccess;
using Salary.Query;
using Salary.UIP;
using Fetch.Common;
using Fetch.WebControls;

using Salary.Common.Time;
using Salary.Common.Context;

namespace Salary.Web.Special.TFGZ
{
    public class LtGrSpbList : WebViewBase
    {
        protected System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
        protected System.Web.UI.WebControls.Button Button1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // With caching turned off, every visit rebuilds the list instead of showing a stored
            // copy.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            // The handler is attached on every request, postbacks included, because span clicks
            // raise Button1's event only on a postback and InitializeComponent does not wire it.
            Button1.Click += new System.EventHandler(this.Button1_Click);
            if (!this.IsPostBack)
            {
                Context context = new WebContext(this);
                RuntimeInfo info = this.GetRuntimeInfo();
                // When the page supplies no runtime info, one is built from the page arguments and
                // the context.
                if (info == null) 
                    info = new RuntimeInfo(this.GetArguments(), context);

                QueryInstance instance = new QueryInstance();
                instance.ExtTable = "06工资审批表数据信息";
                instance.ExtTableDirector = "all";

                QueryItem item = new QueryItem();
                item.Title = "人员ID";
                item.Expression = new Salary.Common.Expression.Expression("emp_id");
                instance.Items.AddItem(item);

                item = new QueryItem();
                item.Title = "人员姓名";
                item.Expression = new Salary.Common.Expression.Expression("emp_name");
                instance.Items.AddItem(item);

                item = new QueryItem();
                item.Title = "审批表类型";
                item.Expression = new Salary.Common.Expression.Expression("ext.bblx");
                instance.Items.AddItem(item);

                item = new QueryItem();
                item.Title = "变动日期";
                instance.Items.AddItem(item);
                item.Expression = new Salary.Common.Expression.Expression("ext.bdrq");

                item = new QueryItem();
                item.Title = "执行日期";
                item.Expression = new Salary.Common.Expression.Expression("ext.zxrq");
                instance.Items.AddItem(item);

                item = new QueryItem();
                item.Title = "变动原因";
                item.Expression = new Salary.Common.Expression.Expression("ext.bdyy");
                instance.Items.AddItem(item);

                // The implement_date column is also the first descending sort key after emp_id.
                item = new QueryItem();
                item.Title = "";
                item.Expression = new Salary.Common.Expression.Expression("ext.implement_date");
                instance.Items.AddItem(item);

                instance.Order = "employeefix.emp_id,ext.implement_date desc,zxrq desc,bdrq desc,bdyy";
                // Rows whose bblx equals the quoted value are left out of the results.
                instance.Where = new Salary.Common.Expression.Expression("ext.bblx<>'离退休审批表'");

                // Only the first employee ID is used. If SetEnv fails, the page returns and the
                // list stays empty.
                int empid = info.EmpIDs[0];
                Salary.DataAccess.Employee emp = new Salary.DataAccess.Employee(empid);
                if (!emp.SetEnv(context, new Salary.Common.Time.TimeScope(context)))
                    return;
                // The field must hold a DateTime; any other value makes the cast throw.
                System.DateTime lttime = (System.DateTime)emp["批准离退时间"];
                
                //得到上个月的第一天和最后一天
                DateTime lastMonth = PowerTools.DateAdd("m", -1, lttime);
                DateTime firstDay = PowerTools.FirstDayOfMonth(lastMonth);
                // lastDay is derived from firstDay, so the scope runs from the first to the last
                // day of the month before lttime, with the first day as base time.
                DateTime lastDay = PowerTools.LastDayOfMonth(firstDay);

                DateTime baseTime = firstDay;
                TimeScope scope = new Salary.Common.Time.TimeScope(firstDay,lastDay,baseTime);
                // The executor below receives info with this scope in place.
                info.Time = scope;


                QueryExecutorInstance executor = new QueryExecutorInstance(instance,info, "grspb", new EtypeSelection("*1,*2"));
                QueryResultCollection results = executor.Execute(context, -1, -1);
                // A null or empty result shows a message dialog and stops, which leaves the
                // placeholder empty.
                if (results == null || results.Count == 0)
                {
                    WebCommonDialog dlg = new WebCommonDialog(this.Page);
                    dlg.ShowMessage("没有生成任何审批表");
                    return;
                }
                DataTable table = results[0].DataMatrix;
                foreach (DataRow row in table.Rows)
                {
                    // Each of these columns must hold a value of the cast type in every row; a
                    // DBNull value makes the cast throw InvalidCastException.
                    string name = (string)row["emp_name"];
                    string bdrq = ((DateTime)row["bdrq"]).ToString("yyyy-MM-dd");
                    string zxrq = ((DateTime)row["zxrq"]).ToString("yyyy-MM-dd");
                    string bdyy = (string)row["bdyy"];
                    string bblx = (string)row["bblx"];

                    HtmlGenericControl button = new HtmlGenericControl("span");
                    button.InnerText = name + " " + bblx + " " + bdrq + " " + bdyy;
                    // The onclick script posts back with Button1 as the target and the report URL
                    // as the event argument. For emp_id 42 the URL carries empid=42, the
                    // URL-encoded bblx as reportName, and condition ext.zxrq=%27yyyy-MM-dd%27,
                    // where %27 is an encoded single quote.
                    button.Attributes["onclick"] = this.Page.GetPostBackEventReference(this.Button1,"../../Query/ExeReport.aspx?reporttype=lthistory&notmastered=yes&empid="+row["emp_id"]+"&reportName="+Server.UrlEncode(bblx)+"&condition=ext.zxrq=%27"+zxrq+"%27");
                    button.Attributes["class"] = "button";
                    button.Style["width"] = "100%";
                    PlaceHolder1.Controls.Add(button);
                }
            }
        }

        private void Button1_Click(object sender, System.EventArgs e) 
        {
            String attach = Request.Form["__EVENTARGUMENT"];
            // Only arguments that begin with the ExeReport path, compared ordinally, are followed;
            // any other argument leaves the page as it is. Passing true to Redirect ends the
            // response.
            if (attach != null && attach.StartsWith("../../Query/ExeReport.aspx?", StringComparison.Ordinal))
                Response.Redirect(attach, true);
        }

        protected override void OnInit(EventArgs e)
        {
            // Only Page_Load is wired here; Button1's handler is attached inside Page_Load.
            InitializeComponent();
            base.OnInit(e);
        }
        
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

    }

}
