/*
 * Drives a single-employee edit page that shows one of three editor controls, chosen by the Mode
 * query value (ExtInfo, ExtInfoAdd, SingleForm or CreateForm). Request parameters are read from
 * the query string on first load and from ViewState on postbacks. They are then combined into a
 * RuntimeInfo that scopes queries to the employee and a time range. Each editor's UpdateOK event
 * runs ExeAction for the optional follow-up action, then registers a startup script reporting
 * success or failure, and finally saves the shared execute information with SetExecuteInfo.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Salary.Common;
using Salary.Common.Time;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Query;
using Salary.Web.Special.TFGZ;

using Salary.DataAccess;

namespace Salary.Web.DataModi
{
	public class SingleEmpEditForm : Salary.UIP.WebViewBase
	{

        /// <summary>
        /// 当前动作信息集
        /// </summary>
        private Salary.Common.ExecuteInfo.ExceuteInformation eif;
		protected Salary.Web.DataModi.SingleAddExtInfoModule SingleAddExtInfoModule1;
		protected Salary.Web.DataModi.SingleFormModule SingleFormModule1;
		protected Salary.Web.DataModi.ExtInfoModule ExtInfoModule1;
        protected string PageTitle="";
        /// <summary>
        /// Kept in fields because the update handlers run after Page_Load and read empid, mode and
        /// action from here.
        /// </summary>
        int empid;
        string mode;
		string action;
        string prop;
        string formid;
        WebCommonDialog Dialog;
		/// <summary>
		/// Built in Page_Load from the employee id, the context's scope and the page arguments.
		/// CreateForm mode replaces it with a context-only instance. ExeAction reuses it for the
		/// employee-name lookup.
		/// </summary>
		Salary.DataAccess.RuntimeInfo info;




		private void Page_Load(object sender, System.EventArgs e)
		{
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			// Handlers are attached on every request because ASP.NET raises control postback
			// events after Load; without this the modules' update events would have no listener.
			ExtInfoModule1.UpdateOK += new EventHandler(ExtInfoModule1_UpdateOK);
			SingleAddExtInfoModule1.UpdateOK += new EventHandler(SingleAddExtInfoModule1_UpdateOK);
			SingleFormModule1.UpdateOK += new EventHandler(SingleFormModule1_UpdateOK);
			ExtInfoModule1.UpdateError += new EventHandler(ExtInfoModule1_UpdateError);

            Dialog = new WebCommonDialog(Page);

            WebPowerTools.RegistRootPath(Page);
            Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(Page);
           
            // On first load empid must be present and numeric, or int.Parse throws. Storing the
            // values in ViewState lets postbacks rebuild the same state.
            if (!Page.IsPostBack)
            {
                empid = int.Parse(Request.QueryString["empid"]);
                ViewState["empid"] = empid;
                mode = Request.QueryString["Mode"];
                ViewState["Mode"] = mode;
				action = Request.QueryString["action"];
                ViewState["action"] = action;
                prop = Request.QueryString["property"];
                ViewState["property"] = prop;
                formid = Request.QueryString["formid"];
                ViewState["formid"] = formid;
            }
            else
            {
                empid = (int)ViewState["empid"];
                mode = (string)ViewState["Mode"];
				action = (string)ViewState["action"];
                prop = (string)ViewState["property"]; 
                formid = (string)ViewState["formid"];
            }

            eif = GetExecuteInfo();

            info = new Salary.DataAccess.RuntimeInfo();
            info.EmpID = empid;
            info.Scope = new Salary.DataAccess.RuntimeInfo(context).Scope;
            info.FromNameValueCollection(GetArguments(), context);
            // Falls back to the context's default time range so later code can read
            // info.Time.FromDate.
            if (info.Time == null)
            {
                info.Time = new TimeScope(context);
            }

            if (mode == "ExtInfo")
            {
                // A missing or empty property name ends Page_Load before the module is made
                // visible or given a title.
                if (prop == null || prop == "")
                {
                    return;
                }

                ExtProperties ep = new ExtProperties(empid, context);
                ExtInfoModule1.Set(ep, prop);
                ExtInfoModule1.ExeInfoContainer = eif.DocumentElement;
                ExtInfoModule1.Visible = true;
                PageTitle = "修改" + HttpUtility.HtmlEncode(prop);
            }
            else if (mode == "ExtInfoAdd")
            {
                if (prop == null || prop == "")
                {
                    return;
                }

                ExtProperties ep = new ExtProperties(empid, context);
                SingleAddExtInfoModule1.ExeInfoContainer = this.eif.DocumentElement;
                SingleAddExtInfoModule1.Set(ep, prop);
                SingleAddExtInfoModule1.Visible = true;
                PageTitle = "修改" + HttpUtility.HtmlEncode(prop);
            }

            // formid must parse as a GUID, otherwise no form editor is set up. The first form
            // found is used, and it gets the Driver query value before its detail is loaded.
            if (mode == "SingleForm" && PowerTools.IsGuidString(formid))
            {
                this.SingleFormModule1.Visible = true;
                Salary.DataModi.Form.Form[] f;
                if (info != null && info.Time != null)
                    f = Salary.DataModi.Form.FormDataAccess.SearchByID(new Guid(formid), context, info.Time);
                else
                {
                    TimeScope time = new TimeScope(context);
                    f = Salary.DataModi.Form.FormDataAccess.SearchByID(new Guid(formid), context, time);
                }
                if (f != null && f.Length > 0)
                {
                    f[0].Driver = Request.QueryString["Driver"];
                    Salary.DataModi.Form.Form form = f[0];

                    Salary.DataModi.Form.FormDataAccess.LoadDetail(form, context);
                    EtypeCollection ec = new EtypeCollection();
                    int[][] etypids = info.QuickIDs(Salary.Common.Field.DataTable.Etype,context);
                    if (etypids.Length != 0)
                    {
                        for(int i = 0; i< etypids.Length;i++)
                        {
                            EtypeData ed = new EtypeData(etypids[0][0]);

                            ec.Add(ed);
                        }
                    }
                    
                    form.LoadItemDetails(ec, info.Time.FromDate, context);

                    Salary.DataModi.Form.FormNormalExecutor executor = form.BuildNormalExecutor(info, info.Time, context);

                    // When the executor cannot run, its messages are shown joined by CRLF and the
                    // already visible module is left uninitialised.
                    if (!executor.Runable)
                    {
                        this.Dialog.ShowMessage(string.Join("\r\n", executor.ErrorMessages));
                        return;
                    }

                    // The first table must hold at least one row, because Rows[0] feeds the module
                    // and, in create mode, the returned emp_id.
                    this._DS = executor.PrepareData();
                    if(this._DS!=null)
                    {
                        this.SingleFormModule1.Init(form, this._DS.Tables[0].Rows[0]);
                        this.SingleFormModule1.Update(executor, eif);
                    }
                    PageTitle = "修改" + form.Name;
                }
            }
			//添加模式
			if (mode == "CreateForm" && PowerTools.IsGuidString(formid))
			{
				this.SingleFormModule1.Visible = true;
                // Starts from context only, so the EmpID and arguments set earlier do not apply
                // here. An integer etypeid argument narrows EC to that type; for example,
                // etypeid=3 gives a collection holding EtypeData(3).
                info = new Salary.DataAccess.RuntimeInfo(context);
                Salary.DataModi.Form.Form[] f;
                string eid = this.GetArgument("etypeid");
                if(PowerTools.IsInteger(eid))
                {
                    info.EC = new EtypeCollection() ;
                    info.EC.Add(new EtypeData(int.Parse(eid))) ;
                }
                if (info != null && info.Time != null)
                    f = Salary.DataModi.Form.FormDataAccess.SearchByID(new Guid(formid), context, info.Time);
                else
                {
                    TimeScope time = new TimeScope(context);
                    f = Salary.DataModi.Form.FormDataAccess.SearchByID(new Guid(formid), context, time);
                }
                if (f != null && f.Length > 0)
                {
                    f[0].Driver = Request.QueryString["Driver"];
                    Salary.DataModi.Form.Form form = f[0];
                
                    Salary.DataModi.Form.FormDataAccess.LoadDetail(form, context);
                    EtypeCollection ec = new EtypeCollection();
                    int[][] etypids = info.QuickIDs(Salary.Common.Field.DataTable.Etype,context);
                    if (etypids.Length != 0)
                    {
                        for(int i = 0; i< etypids.Length;i++)
                        {
                            EtypeData ed = new EtypeData(etypids[0][0]);

                            ec.Add(ed);
                        }
                    }
                    
                    form.LoadItemDetails(ec, info.Time.FromDate, context);

                    Salary.DataModi.Form.FormCreateExecutor executor =  form.BuildCreateExecutor(info, info.Time, context);

                    if (!executor.Runable)
                    {
                        this.Dialog.ShowMessage(string.Join("\r\n", executor.ErrorMessages));
                        return;
                    }

                    _DS = executor.PrepareData();
                    if (this._DS != null)
                    {
                        this.SingleFormModule1.Init(form, this._DS.Tables[0].Rows[0]);
                        this.SingleFormModule1.Update(executor, eif);
                    }
                    PageTitle = form.Name;
				}
			}

		}

		#region Web 窗体设计器生成的代码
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

		#region 页面上的事件
		/// <summary>
		/// Uses the script key Set__Message, the same key ExeAction uses for errors, so one
		/// response carries either the success call or the error call.
		/// </summary>
		private void ReportUpdateOK()
		{
			this.RegisterStartupScript("Set__Message", "<script>ReportUpdateOK();</script>");
		}
        /// <summary>
        /// Rebuilt in Page_Load on each request, so it is current when SingleFormModule1_UpdateOK
        /// reads emp_id.
        /// </summary>
        internal System.Data.DataSet _DS;

		/// <summary>
		/// Returns true when no action was requested or the action ran. On an exception it
		/// registers an error script and returns false, so callers skip the success report.
		/// </summary>
		private bool ExeAction()
		{
            if (action !=null && action != "")
            {
                ActionAfterUpdate upd = new ActionAfterUpdate(empid, action);
                upd.ExeInfoContainer = eif.DocumentElement;
                Salary.Common.Context.WebContext c=new Salary.Common.Context.WebContext(this.Page);
                try
                {
                    upd.Execute(c);
                    return true;
                }
                catch (Exception e)
                {
                    string empname = "";
                    // The name comes from the fixed employee table through info; it stays empty if
                    // no row is found.
                    QueryResult qr = Salary.Query.QueryExecutor.BaseInfo(info, Salary.Common.Field.DataTable.EmployeeFix, c);
                    if (qr != null && qr.DataMatrix.Rows.Count > 0)
                    {
                        empname = (string)qr.DataMatrix.Rows[0]["emp_name"];
                    }
                    // Escapes text for a single-quoted JavaScript literal. Backslashes are doubled
                    // first so the escapes added next are not doubled again, and '<' becomes \x3C
                    // so the text cannot close the script tag; for example, can't plus a line
                    // break becomes can\'t\n.
                    string errors = ("对" + empname + "执行" + action
                        + "操作失败。" + "\r\n" + Salary.SystemFramework.ApplicationLog.
                        FormatException(e, "")).Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace("'", "\\'").Replace("<", "\\x3C");
                    this.RegisterStartupScript("Set__Message", "<script>ReportUpdateError('" + errors + "');</script>");
                    return false;
                }
            }
            else
                return true;
		}

		private void ExtInfoModule1_UpdateOK(object sender, System.EventArgs e)
		{
            if (ExeAction())
            {
                ReportUpdateOK();
            }
            // Execute information is saved whether or not the action succeeded.
            SetExecuteInfo(eif);
		}

		private void SingleAddExtInfoModule1_UpdateOK(object sender, System.EventArgs e)
		{
            if (ExeAction())
            {
                ReportUpdateOK();
            }
            SetExecuteInfo(eif);
		}

		private void SingleFormModule1_UpdateOK(object sender, System.EventArgs e)
		{
             //报异动给新建人的界面返回
            if (ExeAction())
            {
                // In create mode the prepared row's emp_id is written to returnValue, so a caller
                // that opened this page as a modal dialog receives the employee id.
                if (this._DS != null && mode == "CreateForm")
                    this.Page.RegisterStartupScript("setReturnValue", "<script>returnValue='" +
                            this._DS.Tables[0].Rows[0]["emp_id"] + "';</script>");
                ReportUpdateOK();
            }
            SetExecuteInfo(eif);
		}

		private void ExtInfoModule1_UpdateError(object sender, System.EventArgs e)
		{

		}
		#endregion
}
}
