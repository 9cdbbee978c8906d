/*
 * Lets a user batch-edit the values of one salary form's items across the employees in the current
 * runtime scope, and applies those edits through a background-capable task. Page_Load loads the
 * form named by the "formid" query string and restores per-request state; OnPreRender builds one
 * input per item and registers a client validation script; TextButton1_Click gathers the posted
 * inputs into varsfld_name and calls Execute. Execute hands them to EmpFormBachModiBKExecutor,
 * which is queued in BackgroundTaskContainer and watched through ModalDialog2 when an action is
 * given, or otherwise run inline. The monitor's OK comes back as a postback whose
 * "__EVENTARGUMENT" is "OK", and Page_Load routes it to ModalDialog2_SelectOK. Both steps rely on
 * the action and task id kept in ViewState.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.UIP;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.DataAccess;
using Salary.DataModi.Form;
using Salary.DataModi.ExtPropertyBatchModi;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.Common.Expression;
using Salary.Common.Enum;
using Salary.Web.Common.Runtime;
using Fetch.WebControls;
using Fetch.Common;
using Salary.Query;
using System.Xml;
using Salary.Web.Special.TFGZ;
using Salary.SystemFramework;

namespace Salary.Web.DataModi
{
    /// <summary>
    /// 工资条表单实例批量修改。
    /// </summary>
    public class SimpleEmpBatchModiForm : WebViewBase
    {
        /// <summary>
        /// Stored in page storage under LocalKey + "modi" on the first request and read back from
        /// there on every later request.
        /// </summary>
        private ExtPropBatchModi modi;
        protected System.Web.UI.WebControls.DataGrid RptItems;
        /// <summary>
        /// Prefix for the keys this page uses in its indexed storage, so they stay apart from other
        /// entries.
        /// </summary>
        private string LocalKey = "81CB73C0-21E5-4127-B383-40AC5B5CB205";
        private bool PageChange = false;

        private WebCommonDialog Dialog;
        protected Fetch.WebControls.TextButton TextButton1;
        protected Fetch.WebControls.TextButton BtnCancel;
        protected System.Web.UI.WebControls.CheckBox CheckBox1;
        private RuntimeInfo Info;
        protected RuntimeInfoModule RuntimeInfoModule1;
        private string action;
        protected System.Web.UI.WebControls.Table Table2;
        protected ModalDialog ModalDialog2;

        protected Salary.DataModi.Form.Form form;
        protected string formid;

        /// <summary>
        /// Maps each item's FieldDesc to the value posted for it; built anew by TextButton1_Click
        /// and passed to the executor, which assigns each entry into the employee record.
        /// </summary>
        private System.Collections.Hashtable varsfld_name;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Disabling caching makes every open of the page reload the form definition and the
            // current values.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            //实现Javascript&CSS文件的引用
            WebPowerTools.RegistRootPath(Page);
            this.Dialog = new WebCommonDialog(Page);

            // The context is created before the runtime info because a fresh RuntimeInfo is built
            // from the query arguments plus this context when none is stored yet.
            WebContext c = new WebContext(Page);
            this.RuntimeInfoModule1.Init();
            this.Info = this.GetRuntimeInfo();

            if (Info == null)
            {
                Info = new RuntimeInfo(GetArguments(), c);
                SetRuntimeInfo(Info);
            }

            // The form is reloaded on every request, postbacks included, because OnPreRender and
            // TextButton1_Click both index into form.Items. A missing or malformed "formid" makes
            // the Guid constructor throw.
            this.formid = Request.QueryString["formid"];
            this.form = new Salary.DataModi.Form.Form();
            TimeScope timescope = new TimeScope(c);
            Salary.DataModi.Form.Form[] tempform = FormDataAccess.SearchByID(new Guid(formid), c, timescope);
            // Only the first match is used; an empty result makes this index throw.
            form = tempform[0];
            FormDataAccess.LoadDetail(form, c);
            // Item details are loaded for the runtime's EC at the start date of the current time
            // scope, which fixes the expressions shown as initial values.
            form.LoadItemDetails(Info.EC, timescope.FromDate, c);

            string eventArgumnts = Request.Form["__EVENTARGUMENT"];
            // Only a plain first request takes this branch; any postback, including the monitor's
            // OK, restores state instead.
            if (eventArgumnts == null && !IsPostBack)
            {

                this.action = Request.QueryString["action"];
                // The action is kept in ViewState because later postbacks need it and it is read
                // from the query string only here.
                ViewState["action"] = action;

                TextButton1.Visible = false;
                TextButton1.Visible = true;
                this[LocalKey + "modi"] = this.modi;

                this.RuntimeInfoModule1.Info = Info;
                // Supplement mode is on unless the query string explicitly says "no", so a missing
                // parameter also checks the box.
                if (Request["SupplementMode"] != "no")
                    this.CheckBox1.Checked = true;
                else
                    this.CheckBox1.Checked = false;
            }
            else
            {
                // Restores what the first request saved, so Execute and the executor see the same
                // action and runtime info.
                this.action = (string)ViewState["action"];
                this.Info = RuntimeInfoModule1.Info;
                this.modi = (ExtPropBatchModi)this[LocalKey + "modi"];
            }

            // The monitor dialog posts back with argument "OK" when it closes; the handler is
            // called directly because it is not wired as an event.
            if (eventArgumnts == "OK")
            {
                ModalDialog2_SelectOK(null, null);
            }
        }

        /// <summary>
        /// The item rows are rebuilt on every request, because dynamically added controls are not
        /// kept between requests. Each input gets the ID "Input" + i, which RenderScript and
        /// TextButton1_Click both depend on.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            WebContext c = new WebContext(Page);
            for (int i = 0; i < this.form.Items.Count; i++)
            {
                TableRow tr = new TableRow();
                TableCell tc = new TableCell();
                tc.CssClass = "TableItem";
                tc.Width = 150;
                tc.Text = form.Items[i].ItemTitle + ":";
                tc.Attributes["align"] = "right";
                tr.Cells.Add(tc);
                tc = new TableCell();
                tc.CssClass = "TableItem";
                Expression exp = form.Items[i].ItemExpression;

                // Cleans the stored expression into a display value: doubled quotes become single
                // and the "&apos;" and "&date;" tokens are removed, so "&apos;2020-01-31&apos;"
                // becomes "2020-01-31".
                string Exp = Regex.Replace(exp.Exp, "''", "'");
                Exp = Regex.Replace(Exp, "&apos;", "");
                Exp = Regex.Replace(Exp, "&date;", "");

                // A non-zero EnumID marks an enumerated field, shown as a drop-down; every other
                // field gets a text box.
                if (this.form.Items[i].ItemField.EnumID != 0)
                {
                    System.Web.UI.WebControls.DropDownList dd = new System.Web.UI.WebControls.DropDownList();
                    dd.Width = new Unit("100%");
                    dd.ID = "Input" + i;
                    // Loads the enum on demand and caches it on the field, so later items that
                    // share the field reuse it.
                    if (form.Items[i].ItemField.Enum == null)
                    {
                        form.Items[i].ItemField.Enum = EnumDataAccess.GetEnumByID(form.Items[i].ItemField.EnumID, c);
                    }
                    // The blank first entry stands for "no choice"; the client script rejects
                    // selectedIndex 0 for editable items.
                    ListItem l = new ListItem();
                    dd.Items.Add(l);
                    // A proxy enum is re-fetched and switched to each of its proxy keys in turn.
                    // Members of every key are appended, so the list is the union over all keys.
                    if (form.Items[i].ItemField.Enum is ProxyEnum)
                    {
                        ProxyEnum proxyEnum = (ProxyEnum)EnumDataAccess.GetEnumByID(form.Items[i].ItemField.EnumID, c);
                        Fetch.Common.NameValueCollection proxyKeys = proxyEnum.GetProxyKeys();
                        for (int j = 0; j < proxyKeys.Count; ++j)
                        {
                            proxyEnum.SetProxyKey(proxyKeys[j]._Text, c);

                            for (int k = 0; k < proxyEnum.Count; ++k)
                            {
                                l = new ListItem();
                                l.Value = proxyEnum[k].ID;
                                l.Text = proxyEnum[k].Name;
                                dd.Items.Add(l);
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < form.Items[i].ItemField.Enum.Count; ++j)
                        {
                            l = new ListItem();
                            l.Value = form.Items[i].ItemField.Enum[j].ID;
                            l.Text = form.Items[i].ItemField.Enum[j].Name;
                            dd.Items.Add(l);
                        }
                    }
                    // The cleaned expression must equal one of the member IDs, or be empty to
                    // select the blank entry, because ListControl rejects an unknown
                    // SelectedValue.
                    dd.SelectedValue = Exp;
                    tc.Controls.Add(dd);
                }
                else
                {
                    TextBox t = new TextBox();
                    t.Width = new Unit("100%");
                    t.ID = "Input" + i;
                    t.Text = Exp;
                    tc.Controls.Add(t);
                }
                tr.Cells.Add(tc);
                this.Table2.Rows.Add(tr);
            }
            this.RenderScript();
            base.OnPreRender(e);
        }

        /// <summary>
        /// Emits validateCurrentElement once per page. Each item's block sets index and then tests
        /// it against the same number, so every block runs in item order. The first check that
        /// fails returns its message, and '' means the inputs passed.
        /// </summary>
        private void RenderScript()
        {
            if (!Page.IsClientScriptBlockRegistered("validateCurrentElement"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<script language=javascript>function validateCurrentElement(){var index;");
                for (int i = 0; i < this.form.Items.Count; i++)
                {
                    sb.Append("index=" + i + ";");
                    sb.Append("if(index==\"" + i + "\"){");
                    // Read-only items skip the required-value checks but still receive the type
                    // normalisation further down.
                    if (!form.Items[i].ItemReadOnly)
                    {
                        if (this.form.Items[i].ItemField.EnumID != 0)
                        {
                            // For an editable enumerated item, index 0 is the blank entry added in
                            // OnPreRender, so leaving it selected returns an error.
                            sb.Append("if(Form1.all.Input" + i + ".selectedIndex==0)return '" + form.Items[i].ItemTitle + "必须选择值';");
                        }
                        else
                        {
                            if (this.form.Items[i].ItemField.DataType == Salary.Common.Field.SupportedType.Decimal
                                || this.form.Items[i].ItemField.DataType == Salary.Common.Field.SupportedType.Int)
                            {
                                // An editable Int or Decimal box left blank is set to '0', and the
                                // function returns '' at once.
                                sb.Append("if(Form1.all.Input" + i + ".value==\"\"){Form1.all.Input" + i + ".value='0';return '';}");
                            }

                            if (this.form.Items[i].ItemField.DataType == Salary.Common.Field.SupportedType.DateTime)
                            {
                                sb.Append("if(Form1.all.Input" + i + ".value==\"\")return '" + form.Items[i].ItemTitle + "必须填上日期值';");
                            }
                        }
                    }

                    // Number inputs are parsed and written back in normalised form: parseFloat
                    // turns "12.50" into 12.5, parseInt turns "7.9" into 7, and "abc" gives NaN
                    // and an error message.
                    if (this.form.Items[i].ItemField.EnumID == 0)
                    {
                        if (this.form.Items[i].ItemField.DataType == Salary.Common.Field.SupportedType.Int)
                        {
                            sb.AppendFormat("if(Form1.all.Input{0}.value==\"\")Form1.all.Input{0}.value=\"0\";ls=parseInt(Form1.all.Input{0}.value);if(isNaN(ls))return '{1}必须是数字';Form1.all.Input{0}.value=ls;",
                                i, form.Items[i].ItemTitle);
                        }
                        if (this.form.Items[i].ItemField.DataType == Salary.Common.Field.SupportedType.Decimal)
                        {
                            sb.AppendFormat("if(Form1.all.Input{0}.value==\"\")Form1.all.Input{0}.value=\"0\";ls=parseFloat(Form1.all.Input{0}.value);if(isNaN(ls))return '{1}必须是数字';Form1.all.Input{0}.value=ls;",
                                i, form.Items[i].ItemTitle);
                        }
                        if (this.form.Items[i].ItemField.DataType == Salary.Common.Field.SupportedType.DateTime)
                        {
                            // The input is replaced by whatever PowerIsDate returns. An empty
                            // result is rejected only for editable items; a read-only item simply
                            // gets the empty value.
                            sb.Append("var vDate=PowerIsDate(Form1.all.Input" + i + ".value);");
                            if (!form.Items[i].ItemReadOnly)
                            {
                                sb.Append(" if(vDate==\"\")return '" + form.Items[i].ItemTitle + "必须是日期型值';");
                            }
                            sb.Append("Form1.all.Input" + i + ".value=vDate;");
                        }
                    }
                    sb.Append("}");
                }
                sb.Append("return '';}</script>");
                Page.RegisterClientScriptBlock("validateCurrentElement", sb.ToString());
            }
        }

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Only the two buttons and Load are wired here; ModalDialog2's result arrives through the
        /// "OK" event argument handled in Page_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextButton1.Click += new EventHandler(this.TextButton1_Click);
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void TextButton1_Click(object sender, System.EventArgs e)
        {
            int nField = this.form.Items.Count;
            this.varsfld_name = new Hashtable();
            HybridDictionary data = new HybridDictionary();
            
            for (int i=0;i<nField;++i)
            {
                // Values are read straight from Request.Form because the inputs are created only
                // in OnPreRender, after postback data is loaded, so no control holds them when
                // this handler runs.
                string elementValue = Request.Form["Input" + i];

                // A blank input leaves its field out of the batch, so that field is not changed
                // for any employee.
                if (elementValue == "") continue;


                if (this.form.Items[i].ItemField.DataType == Salary.Common.Field.SupportedType.DateTime)
                {
                    // Dates are converted here with the field type's own parser; other types are
                    // passed on as the raw posted text.
                    DateTime td = (DateTime)Salary.Common.Field.SupportedType.DateTime.FromString(elementValue);

                    data[this.form.Items[i].ItemTitle] = td;
                    // Hashtable.Add throws on a repeated key, so two items that post values for
                    // fields with the same FieldDesc stop the click with an exception.
                    this.varsfld_name.Add(this.form.Items[i].ItemField.FieldDesc, td);
                }
                else if (this.form.Items[i].ItemField.DataType == Salary.Common.Field.SupportedType.String)
                {
                    this.varsfld_name.Add(this.form.Items[i].ItemField.FieldDesc, elementValue);
            }
            else
            {
                    this.varsfld_name.Add(this.form.Items[i].ItemField.FieldDesc, elementValue);
                }
            }
            this.SaveState();

            WebContext context = new WebContext(Page);
            this.Execute();

        }


        private void Execute()
        {
            WebContext context = new WebContext(Page);
            // The executor takes the collected values, the runtime scope, the action and the
            // execute-info XML root, which it gives to every follow-up action it runs.
            EmpFormBachModiBKExecutor t = new EmpFormBachModiBKExecutor(this.varsfld_name, this.Info, context, this.action, this.GetExecuteInfo().DocumentElement);
            // With an action, the work runs as a background task and the page only opens a monitor
            // dialog; with none, it runs inline in this request.
            if (action != "" && action != null)
            {
                // The task id is kept in ViewState so that ModalDialog2_SelectOK can find the task
                // again on the monitor's OK postback.
                Guid btaskid = BackgroundTaskContainer.AddATask(t);
                ViewState["taskId"] = btaskid;
                ModalDialog2.Visible = true;
                ModalDialog2.Parameter = "Dialog";
                ModalDialog2.Url = "/Common/BackgroundTaskMontor.aspx?btaskId=" + btaskid.ToString();
                ModalDialog2.DialogFeatures = "status:no;scroll=no;help=no;edge=sunken;";
            }
            else
            {
                // With no action, ExeAction returns null, so ExeMsg stays null and success is
                // reported unless Run caught an exception and stored its message.
                t.Run();
                if (t.ExeMsg != null)
                    Dialog.ShowMessage(String.Join("\r\n", t.ExeMsg));
                else
                {
                    this.Report("Success");
                    // In dialog mode the success alert is followed by closing the window instead
                    // of showing the page's own message box.
                    if (Request.QueryString["DialogMode"] == "yes")
                        Page.RegisterStartupScript("OnSuccess", "<script>alert('修改成功！');window.close();</script>");
                    else
                        Dialog.ShowMessage("修改成功！");
                }
            }
        }

        /// <summary>
        /// Runs on a later request than Execute, so ViewState["taskId"] must already hold the Guid
        /// stored there; otherwise the unboxing cast fails.
        /// </summary>
        private void ModalDialog2_SelectOK(object sender, System.EventArgs e)
        {
            this.ModalDialog2.Visible = false;
            Guid taskId = (Guid)ViewState["taskId"];
            string exe = ModalDialog2.ReturnValue;
            // Any return value other than "Success" is treated as a task failure and handled in
            // the else branch.
            if (exe == "Success")
            {
                EmpFormBachModiBKExecutor t = (EmpFormBachModiBKExecutor)BackgroundTaskContainer.GetTask(taskId);
                if (t != null)
                {
                    if (t.ExeMsg == null)
                    {
                        this.Report("Success");
                        if (Request.QueryString["DialogMode"] == "yes")
                            Page.RegisterStartupScript("OnSuccess", "<script>alert('修改成功！');window.close();</script>");
                        else
                            Dialog.ShowMessage("修改成功！");
                    }
                    else
                    {
                        // Success is still reported because the batch finished; ExeMsg lists the
                        // employees whose update or follow-up action failed.
                        this.Report("Success");
                        // The separator is backslash-CR-backslash-LF, so inside the JavaScript
                        // string literal each break continues the string. The messages themselves
                        // were already escaped by ExeAction.
                        String ExeMsgTemp = String.Join("\\\r\\\n", t.ExeMsg);
                        if (Request.QueryString["DialogMode"] == "yes")
                            Page.RegisterStartupScript("OnSuccess", "<script>alert('"+ExeMsgTemp+"');window.close();</script>");
                        else
                            Dialog.ShowMessage("修改成功，执行后续操作失败：\\\r\\\n" + ExeMsgTemp);
                    }
                }
            }
            else
            {
                // The stored exception is kept in page storage under "Exception" before the task
                // is removed from the container.
                Exception ex = BackgroundTaskContainer.GetException(taskId);
                this["Exception"] = ex;
                BackgroundTaskContainer.ClearTask(taskId);
                Dialog.ShowError("执行失败！", ex);
            }
        }

        /// <summary>
        /// Current grid page, kept in ViewState; it reads 0 until a value has been set.
        /// </summary>
        private int pageIndex
        {
            get
            {
                object o = ViewState["pageIndex"];
                if (o == null)
                    o = 0;
                return (int)o;
            }
            set
            {
                ViewState["pageIndex"] = value;
            }
        }


        /// <summary>
        /// Reports "Cancel" and, in dialog mode, closes the window; nothing is saved.
        /// </summary>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            this.Report("Cancel");

            if (Request.QueryString["DialogMode"] == "yes")
                Page.RegisterStartupScript("OnSuccess", "<script>window.close();</script>");
        }

    }

    /// <summary>
    /// Applies one set of field values to every employee returned by the base-info query, then runs
    /// the named follow-up action for each of them. Progress and failures go to
    /// BackgroundTaskContainer under BackgroundTaskID, and the collected failure messages end up in
    /// ExeMsg.
    /// </summary>
    public class EmpFormBachModiBKExecutor : IBackgroundTask, ICommandCaller
    {
        private System.Guid _BackgroundTaskID;

        private Salary.Common.Context.Context context;

        private string action;

        private Hashtable vars;

        private RuntimeInfo Info;

        /// <summary>
        /// Execute-info element handed to every ActionAfterUpdate as its ExeInfoContainer.
        /// </summary>
        private XmlElement eif;

        private XmlElement exeInfoContainer;
        public XmlElement ExeInfoContainer
        {
            set { this.exeInfoContainer = value; }
            get { return this.exeInfoContainer; }
        }

        /// <summary>
        /// Stays null when every employee succeeded; otherwise it holds one JavaScript-escaped
        /// message per failure, or the single message from an exception caught in Run.
        /// </summary>
        public string[] ExeMsg = null;

        public EmpFormBachModiBKExecutor(Hashtable _vars, RuntimeInfo _info, Salary.Common.Context.Context _context, string _action, XmlElement _eif)
        {
            this.vars = _vars;
            this.context = _context;
            this.action = _action;
            this.Info = _info;
            this.eif = _eif;
        }
        /// <summary>
        /// Does nothing and returns null when the action is empty. Employees whose SetEnv returns
        /// false are skipped entirely, with no update, action or message.
        /// </summary>
        private String[] ExeAction()
        {
            if (action != null && action != "")
            {
                QueryResult employees = QueryExecutor.BaseInfo(Info, context);
                ArrayList ExceptionList = new ArrayList();
                for (int i = 0; i < employees.DataMatrix.Rows.Count; i++)
                {
                    int empID = (int)employees.DataMatrix.Rows[i]["emp_id"];
                    string empName = (string)employees.DataMatrix.Rows[i]["emp_name"];

                    RuntimeInfo r_info = new RuntimeInfo();
                    r_info.Scope = this.Info.Scope;
                    r_info.Time = this.Info.Time;
                    r_info.EmpID = empID;

                    ActionAfterUpdate AfterUpdate = new ActionAfterUpdate(empID,action);
                    Employee employee = new Employee(empID);

                    // Each employee gets its own Update across all etypes, with this object passed
                    // to SetEnv as the command caller.
                    Update update = new Update(context, new EtypeSelection(context).AllEtypes);
                    if (employee.SetEnv(this, update, new Salary.Common.Time.TimeScope(context)))
                    {
                        update.BeginUpdate();

                        try
                        {
                            employee.BeginUpdate();
                            foreach (DictionaryEntry de in vars)
                            {
                                // Each key is a field description collected by the page, and each
                                // value is either a DateTime or the raw posted string.
                                employee[(string)de.Key] = (object)de.Value;
                            }
                            employee.EndUpdate();
                            update.EndUpdate();

                        }
                        catch (System.Exception exception)
                        {
                            // The update is closed even when an assignment throws, and the loop
                            // then still runs the follow-up action for that employee.
                            update.EndUpdate();
                            // Backslashes are doubled first so the later escapes are not doubled
                            // again; for example, "a'b" followed by a newline becomes a\'b\n as
                            // literal characters, which is safe inside a single-quoted JavaScript
                            // string.
                            string m_msg = "对" + empName + "执行批量修改信息时失败。"
                                + ("\r\n" + ApplicationLog.FormatException(exception, "")).Replace("\\", "\\\\")
                                    .Replace("\r", "\\r")
                                    .Replace("\n", "\\n")
                                    .Replace("'", "\\'");

                            BackgroundTaskContainer.SetMessage(this.BackgroundTaskID, m_msg);
                            ExceptionList.Add(m_msg);
                        }
                        BackgroundTaskContainer.SetMessage(this.BackgroundTaskID, "对" + empName + "执行" + this.action);
                        AfterUpdate.ExeInfoContainer = eif;
                        {
                            try
                            {
                                // Commit is called only when the update's connection is missing or
                                // not open; the follow-up action then runs against the shared
                                // context.
                                if(update.Context.Connection==null||update.Context.Connection.State!=ConnectionState.Open)
                                    update.Context.Commit();
                                AfterUpdate.Execute(context);
                            }
                            catch (System.Exception AfterException)
                            {
                                // A failed follow-up action rolls back the shared context, and its
                                // message is collected without stopping the loop.
                                context.Rollback();
                                string m_msg = "对" + empName + "执行" + this.action + "操作失败。"
                                    + ("\r\n" + ApplicationLog.FormatException(AfterException, "")).Replace("\\", "\\\\")
                                        .Replace("\r", "\\r")
                                        .Replace("\n", "\\n")
                                        .Replace("'", "\\'");
                                BackgroundTaskContainer.SetMessage(this.BackgroundTaskID, m_msg);
                                ExceptionList.Add(m_msg);
                            }
                        }
                    }
                }
                // An empty failure list falls through to null, which the page treats as complete
                // success.
                if (ExceptionList.Count > 0)
                    return (String[])ExceptionList.ToArray(typeof(string));
            }
            return null;
        }

        #region IBackgroundTask 成员

        public Guid BackgroundTaskID
        {
            get
            {
                return this._BackgroundTaskID;
            }
            set
            {
                this._BackgroundTaskID = value;
            }
        }

        /// <summary>
        /// On normal completion the task is marked finished. On an exception the context is rolled
        /// back, ExeMsg gets a single formatted message and the task is marked as failed, which
        /// makes the monitor return something other than "Success".
        /// </summary>
        public void Run()
        {
            try
            {
                BackgroundTaskContainer.SetMessage(this.BackgroundTaskID, "开始执行...");
                ExeMsg = ExeAction();
                BackgroundTaskContainer.SetMessage(this.BackgroundTaskID, "执行批量操作完成。");

                BackgroundTaskContainer.TaskFinished(this.BackgroundTaskID);
            }
            catch (System.Exception e)
            {
                context.Rollback();
                ExeMsg = new String[] { Salary.SystemFramework.ApplicationLog.FormatException(e, "执行失败") };
                BackgroundTaskContainer.TaskException(this.BackgroundTaskID, new Exception("", e));
            }
        }

        #endregion

        #region ICommandCaller 成员

        /// <summary>
        /// Fixed identity reported to the data layer: an update-style caller with an empty
        /// description and id 0.
        /// </summary>
        public string CallerDescription
        {
            get { return ""; }
        }

        public Salary.DataAccess.ICommandCallerStyle CallerStyle
        {
            get { return ICommandCallerStyle.Update; }
        }

        public int CallerID
        {
            get { return 0; }
        }

        #endregion



    }
}
