/*
 * Runs a configured data comparison and hands its result to an Excel-format page. Page_Load loads
 * the comparison definition named by the dataCompareID query value, then picks one Execute
 * overload from which of Type, BeginTime and EndTime are present. Each overload sets the shared
 * begin_time and end_time fields, and in the cases computed from today begin_time is the later
 * date and end_time the earlier one. Execute_Common then builds a DataComparer over those two
 * dates. It either reports that nothing differs, or stores the results in session state and
 * redirects to ExcelFormat.aspx.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;
using Salary.Query;
using Salary.Query.DataAccess;
using Salary.Common.Time;
using Fetch.Common;
using Salary.Common.Field;
using Salary.DataAccess;
namespace Salary.Web.Query
{
	public class DataCompareShow : Salary.UIP.WebViewBase
    {
        WebCommonDialog Dialog;
        DataCompareDefine DCD;
        WebContext context;
        RuntimeInfo Info;
        /// <summary>
        /// Builds the dialog, context and runtime info first, since every Execute path reads them;
        /// without a dataCompareID query value nothing else happens on load.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            Dialog = new WebCommonDialog(this);
            this.context = new WebContext(this);
            this.Info = GetRuntimeInfo();
            // Reuses the runtime info the base view already holds; only when there is none is it
            // built from the query string and stored back for later requests.
            if (this.Info == null)
            {
                this.Info = new RuntimeInfo(this.Request.QueryString, this.context);
                this.SetRuntimeInfo(this.Info);
            }
            //此页面用于实际的比较
            if (this.Page.Request.QueryString["dataCompareID"] != null)
            {
                string dataCompareID = this.Page.Request.QueryString["dataCompareID"];
                // Checked before calling new Guid, so a malformed id shows a message instead of
                // throwing a FormatException.
                if (PowerTools.IsGuidString(dataCompareID))
                {
                    this.DCD = DataCompareDefineDataAccess.SearcherById(new Guid(dataCompareID), context);
                    if (this.DCD != null)
                    {
                        // Branches are tested in this order, so the fullest combination wins; Type
                        // with BeginTime but no EndTime goes to Execute_Type(type), and BeginTime
                        // alone falls through to Execute().
                        if (Request.QueryString["Type"] != null && Request.QueryString["BeginTime"] != null && Request.QueryString["EndTime"] != null)
                        {
                            Execute(Request.QueryString["Type"], Request.QueryString["BeginTime"], Request.QueryString["EndTime"]);
                        }
                        else if (Request.QueryString["Type"] != null && Request.QueryString["EndTime"] != null)
                        {
                            Execute_Type(Request.QueryString["Type"], Request.QueryString["EndTime"]);
                        }
                        else if (Request.QueryString["BeginTime"] != null && Request.QueryString["EndTime"] != null)
                        {
                            Execute(Request.QueryString["BeginTime"], Request.QueryString["EndTime"]);
                        }
                        else if (Request.QueryString["Type"] != null)
                        {
                            Execute_Type(Request.QueryString["Type"]);
                        }
                        else if (Request.QueryString["EndTime"] != null)
                        {
                            Execute(Request.QueryString["EndTime"]);
                        }
                        else
                        {
                            Execute();
                        }
                    }
                    else
                    {
                        Dialog.ShowMessage("没有此比较项目!!!");
                    }
                }
                else
                {
                    Dialog.ShowMessage("输入的Guid有误码!!!");
                }
            }
        }
        private void Execute_Common()
        {
            DataField[] dfs = new DataField[this.DCD.Projects.Count];

            for (int i = 0; i < this.DCD.Projects.Count; i++)
                dfs[i] = this.DCD.Projects[i];
            try
            {
                // begin_time and end_time come from whichever Execute overload ran; the current
                // date is taken separately from the context's TimeController.
                DataComparer dc = new DataComparer(this.DCD, this.begin_time, this.end_time, TimeController.CurrentDate(this.context), this.Info);
                dc.Compare(this.context);
                QueryResultCollection QRC = dc.CompareResults;
                // Only the result at index 2 decides whether differences exist: an empty row set
                // there shows the no-difference message and skips the redirect.
                if (QRC[2].DataMatrix.Rows.Count == 0)
                {
                    Dialog.ShowMessage("数据比较没有差异!!");
                }
                else
                {
                    // A fresh Guid gives each comparison its own session entry, and the same Guid
                    // is passed as resultid so ExcelFormat.aspx can look the results up.
                    Guid guid = Guid.NewGuid();
                    this.Session["QueryObject" + guid.ToString()] = QRC;
                    // Passing true ends the current response after the redirect.
                    this.Response.Redirect("ExcelFormat.aspx?rowsperpage=30&notmastered=yes&resultid=" + guid.ToString(), true);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while building or running the comparison is reported as a parameter
                // configuration error, with the exception attached.
                Dialog.ShowError("数据比较的参数配置有错!!!", ex);
            }
        }
        /// <summary>
        /// Stays at DateTime.MinValue, the value of new DateTime(), when an Execute_Type overload
        /// receives a type outside its four cases.
        /// </summary>
        private DateTime begin_time = new DateTime();
        private DateTime end_time = new DateTime();
        /// <summary>
        /// Default range: begin_time is today and end_time one month earlier; ToShortDateString
        /// keeps only the date part before DateFormat.Format parses it back. From the 31st of a
        /// month whose previous month has 30 days, AddMonths(-1) lands on that month's 30th.
        /// </summary>
        private void Execute()
        {
            try
            {
                this.begin_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                this.end_time = DateFormat.Format(TimeController.CurrentDate(this.context).AddMonths(-1).ToShortDateString());
            }
            catch (ArgumentException ae)
            {
                Dialog.ShowError("输入日期的格式错误", ae);
            }
            this.Execute_Common();
        }
        /// <summary>
        /// begin_time is fixed at today and only end_time comes from the query; a parse error shows
        /// a message and returns without comparing, and end_time is not capped at today here.
        /// </summary>
        private void Execute(string endtime)
        {
            try
            {
                this.begin_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                this.end_time = DateFormat.Format(endtime);
            }
            catch (ArgumentException ae)
            {
                Dialog.ShowError("输入日期的格式错误", ae);
                return;
            }
            this.Execute_Common();
        }
        private void Execute_Type(string type)
        {
            // ToLower makes the match case-insensitive; season steps back 3 months from today, and
            // year, sameseason and sameyear all step back 12.
            switch (type.ToLower())
            {
                case "season":
                    this.begin_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                    this.end_time = DateFormat.Format(TimeController.CurrentDate(this.context).AddMonths(-3).ToShortDateString());
                    break;
                case "year":
                    this.begin_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                    this.end_time = DateFormat.Format(TimeController.CurrentDate(this.context).AddMonths(-12).ToShortDateString());
                    break;
                case "sameseason":
                    this.begin_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                    this.end_time = DateFormat.Format(TimeController.CurrentDate(this.context).AddMonths(-12).ToShortDateString());
                    break;
                case "sameyear":
                    this.begin_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                    this.end_time = DateFormat.Format(TimeController.CurrentDate(this.context).AddMonths(-12).ToShortDateString());
                    break;
            }
            this.Execute_Common();
        }
        /// <summary>
        /// Each date comes from the query and is capped at today, and their order is not checked;
        /// BeginTime next month with EndTime last month gives begin_time today and end_time last
        /// month.
        /// </summary>
        private void Execute(string begintime, string endtime)
        {
            try
            {
                this.begin_time = DateFormat.Format(begintime);
                if (this.begin_time > DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString()))
                {
                    this.begin_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                }
                this.end_time = DateFormat.Format(endtime);
                if (this.end_time > DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString()))
                {
                    this.end_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                }
            }
            catch (ArgumentException ae)
            {
                Dialog.ShowError("输入日期的格式错误", ae);
                return;
            }
            this.Execute_Common();
        }
        /// <summary>
        /// Works forward from the given end: begin_time is end_time plus 3 months for season or 12
        /// for the other types, and then both are capped at today. EndTime five months ago with
        /// season gives begin_time two months ago; with year, begin_time would fall seven months
        /// ahead and is capped to today.
        /// </summary>
        private void Execute_Type(string type, string endtime)
        {
            try
            {
                switch (type.ToLower())
                {
                    case "season":
                        this.end_time = DateFormat.Format(endtime);
                        this.begin_time = DateFormat.Format(this.end_time.AddMonths(3).ToShortDateString());
                        break;
                    case "year":
                        this.end_time = DateFormat.Format(endtime);
                        this.begin_time = DateFormat.Format(this.end_time.AddMonths(12).ToShortDateString());
                        break;
                    case "sameseason":
                        this.end_time = DateFormat.Format(endtime);
                        this.begin_time = DateFormat.Format(this.end_time.AddMonths(12).ToShortDateString());
                        break;
                    case "sameyear":
                        this.end_time = DateFormat.Format(endtime);
                        this.begin_time = DateFormat.Format(this.end_time.AddMonths(12).ToShortDateString());
                        break;
                }
                if (this.begin_time > DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString()))
                {
                    this.begin_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                }
                if (this.end_time > DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString()))
                {
                    this.end_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                }
            }
            catch (ArgumentException ae)
            {
                Dialog.ShowError("输入日期的格式错误", ae);
                return;
            }
            this.Execute_Common();
        }
        /// <summary>
        /// Keeps the later of the two given dates and derives the other from it by the type's span
        /// (3 months for season, 12 for the rest). If begin_time is after end_time, end_time
        /// becomes begin_time minus the span; otherwise begin_time becomes end_time plus the span.
        /// With season, BeginTime two months ago and EndTime six months ago give end_time five
        /// months ago.
        /// </summary>
        private void Execute(string type, string begintime, string endtime)
        {
            try
            {
                switch (type.ToLower())
                {
                    case "season":
                        this.end_time = DateFormat.Format(endtime);
                        this.begin_time = DateFormat.Format(begintime);
                        if (this.begin_time > this.end_time)
                        {
                            this.end_time = DateFormat.Format(this.begin_time.AddMonths(-3).ToShortDateString());
                        }
                        else
                        {
                            this.begin_time = DateFormat.Format(this.end_time.AddMonths(3).ToShortDateString());
                        }
                        break;
                    case "year":
                        this.end_time = DateFormat.Format(endtime);
                        this.begin_time = DateFormat.Format(begintime);
                        if (this.begin_time > this.end_time)
                        {
                            this.end_time = DateFormat.Format(this.begin_time.AddMonths(-12).ToShortDateString());
                        }
                        else
                        {
                            this.begin_time = DateFormat.Format(this.end_time.AddMonths(12).ToShortDateString());
                        }
                        break;
                    case "sameseason":
                        this.end_time = DateFormat.Format(endtime);
                        this.begin_time = DateFormat.Format(begintime);
                        if (this.begin_time > this.end_time)
                        {
                            this.end_time = DateFormat.Format(this.begin_time.AddMonths(-12).ToShortDateString());
                        }
                        else
                        {
                            this.begin_time = DateFormat.Format(this.end_time.AddMonths(12).ToShortDateString());
                        }
                        break;
                    case "sameyear":
                        this.end_time = DateFormat.Format(endtime);
                        this.begin_time = DateFormat.Format(begintime);
                        if (this.begin_time > this.end_time)
                        {
                            this.end_time = DateFormat.Format(this.begin_time.AddMonths(-12).ToShortDateString());
                        }
                        else
                        {
                            this.begin_time = DateFormat.Format(this.end_time.AddMonths(12).ToShortDateString());
                        }
                        break;
                }
                // Capping after the switch also catches a begin_time pushed into the future by
                // adding the span.
                if (this.begin_time > DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString()))
                {
                    this.begin_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                }
                if (this.end_time > DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString()))
                {
                    this.end_time = DateFormat.Format(TimeController.CurrentDate(this.context).ToShortDateString());
                }
            }
            catch (ArgumentException ae)
            {
                Dialog.ShowError("输入日期的格式错误", ae);
                return;
            }
            this.Execute_Common();
        }
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Wires Page_Load through InitializeComponent before the base OnInit runs.
		/// </summary>
		override protected void OnInit(EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
    }
}
