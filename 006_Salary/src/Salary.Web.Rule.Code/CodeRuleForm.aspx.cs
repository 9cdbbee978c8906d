/*
 * Edits one code rule: a rule record together with a DLL file, a class name, a parameter string,
 * lists of fields to read and write, referenced rules and a condition expression. On the first
 * request the CodeRule is found or created from the codeid or ruleid query string, its detail is
 * loaded, its fields are resolved through a DataFieldManager, the controls are bound, and the
 * object is stored in ViewState["Code"]. Each postback restores the object from there and rebuilds
 * the DataFieldManager. Handlers change the object in memory and store it back, and the picker
 * dialogs use the ViewState keys "ReadIndex", "WriteIndex", "RuleIndex" and "Inserting" to
 * remember which slot the pending choice fills. Save and delete run in a WebContext transaction
 * and redirect to the rule manager page when they succeed.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Common.Expression;
using Salary.Common.Field;
using Fetch.Common; 
using Salary.Rule;
using Salary.Rule.Code;
using Salary.Rule.Common;
using Salary.Common.Etype;
using Fetch.WebControls;
using Jordao.MasterPages;
using Salary.Web.Common;
using Salary.Web.Common.Field;
using Salary.Web.Common.Expression;

namespace Salary.Web.Rule.Code
{
    /// <summary>
    /// 输入/输出属性定义的格式窗体程序
    /// </summary>
    public class CodeRuleForm : Page
    {
        #region Web 窗体设计器生成的代码

        /// <summary>
        /// The object being edited lives only for one request and is restored from
        /// ViewState["Code"] on each postback, so a handler that changes it must store it back or
        /// the change is lost on the next request.
        /// </summary>
        protected Salary.Rule.Code.CodeRule _Code = null;

        protected Fetch.WebControls.TextButton TextButton1;
        private WebCommonDialog Dialog;
        protected RuleDataModule RuleDataModule1;
        protected Panel Panel1;
        protected Label LblRuleName;
        protected ImageTextButton BtnSave;
        protected ImageTextButton BtnSaveAs;
        protected ImageTextButton BtnNew;
        protected ImageTextButton BtnDelete;
        protected ImageTextButton BtnEtype;
        protected ImageTextButton BtnRuleData;
        protected Fetch.WebControls.ModalDialog ModalDialog1;
        protected ToolBarSeparation ToolBarSeparation1;
        protected ToolBarSeparation ToolBarSeparation2;
        protected ToolBarSeparation ToolBarSeparation3;
        protected Salary.Web.Common.Time.TimeModule TimeModule1;
        protected System.Web.UI.WebControls.TextBox TxtCodeName;
        protected System.Web.UI.WebControls.TextBox TxtDll;
        protected System.Web.UI.WebControls.TextBox TxtClass;
        protected System.Web.UI.WebControls.TextBox TxtParameters;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.DataGrid DgRead;
        protected System.Web.UI.WebControls.DataGrid DgWrite;
        protected System.Web.UI.WebControls.Panel Panel3;
        protected System.Web.UI.WebControls.Panel PnlRule;
        protected System.Web.UI.WebControls.Panel PnlField;
        protected System.Web.UI.WebControls.Repeater RptRules;
        protected Salary.Web.Common.Field.FieldSelect2 FieldSelect21;
        protected Fetch.WebControls.WebTab WebTab1;
        protected Fetch.WebControls.WebTabItem WebTabItem1;
        protected Fetch.WebControls.WebTabItem Webtabitem2;
        protected WebTabItem Webtabitem4;
        protected WebTabItem Webtabitem5;
        protected WebTabItem Webtabitem6;
        protected Salary.Web.Rule.Line.RuleListModule RuleListModule1;
        protected TextButton BtnAddReadField;
        protected TextButton BtnAddWriteField;
        protected Fetch.WebControls.TextButton BtnCondition;
        protected ExpressionEditor ExpressionEditor1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected Fetch.WebControls.TextButton btnExport;

        /// <summary>
        /// Handlers are attached on every request, postbacks included, because subscriptions are
        /// not kept between requests; postback control events fire after Load, so attaching them
        /// here is early enough.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            Dialog = new WebCommonDialog(this);

            ExpressionEditor1.OK += new EventHandler(ExpressionEditor1_OK);
            TimeModule1.SelectedIndexChanged += new EventHandler(TimeModule1_SelectedIndexChanged);
            FieldSelect21.OK += new EventHandler(FieldSelect21_OK);
            FieldSelect21.CANCEL += new EventHandler(FieldSelect21_CANCEL);
            RuleListModule1.OK += new EventHandler(RuleListModule1_OK);
            RuleListModule1.CANCEL += new EventHandler(RuleListModule1_CANCEL);
            BtnAddReadField.Click += new EventHandler(BtnAddReadField_Click);
            BtnAddWriteField.Click += new EventHandler(BtnAddWriteField_Click);
            BtnCondition.Click += new EventHandler(BtnCondition_Click);
            BtnDelete.Click += new EventHandler(BtnDelete_Click);
            BtnEtype.Click += new EventHandler(BtnEtype_Click);
            BtnNew.Click += new EventHandler(BtnNew_Click);
            BtnRuleData.Click += new EventHandler(BtnRuleData_Click);
            BtnSave.Click += new EventHandler(BtnSave_Click);
            BtnSaveAs.Click += new EventHandler(BtnSaveAs_Click);
            RuleDataModule1.OK += new EventHandler(BtnAddOk_Click);
            RuleDataModule1.CANCEL += new EventHandler(BtnAddCancel_Click);
            WebTab1.TabIndexChanged += new EventHandler(WebTab1_TabIndexChanged);
            ModalDialog1.SelectOK += new EventHandler(ModalDialog1_SelectOK);


            if (!Page.IsPostBack)
            {
                // codeid is the ID of an existing code rule, and ruleid is the ID of a rule;
                // either one may be absent.
                string id = Page.Request.QueryString["codeid"];

                string ruleid = Page.Request.QueryString["ruleid"];

                WebContext context = new WebContext(this, true);

                if (id != null && id != "")
                {
                    // codeid path: the stored code rule is loaded and given its rule record.
                    _Code = CodeRuleDataAccess.SearchByID(id,context);
                   RuleData rd=RuleDataAccess.GetRuleDataByID(_Code.RuleID, context);
                    _Code.Rule = rd;
                }

                // ruleid path, taken only for a valid GUID whose rule exists: the first code rule
                // of that rule is used, or a new one is initialised. This path runs after the
                // codeid path and replaces whatever that path found.
                if (PowerTools.IsGuidString(ruleid))
                {   
                    RuleData rule = RuleDataAccess.GetRuleDataByID( new Guid(ruleid), context);

                    if (rule != null)
                    {  
                        _Code = CodeRuleDataAccess.SearchFirstByRule(rule,context);

                        if (_Code == null)
                        {                     
                            _Code = new Salary.Rule.Code.CodeRule();
                            _Code.Rule = rule;
                            TimeController.InitObject(_Code,context);
                        }
                    }
                }

                // Neither path produced an object: a blank rule with Guid.Empty as its ID and type
                // 工资计算方法 is created, and the rule dialog opens so the user names it first.
                // Cancelling that dialog with no name leaves the page.
                if (_Code == null)
                { //直接进入
                    RuleData rules = new RuleData(Guid.Empty);
                    rules.RuleType = RuleType.工资计算方法;
                    _Code = new Salary.Rule.Code.CodeRule();
                    _Code.Rule = rules;
                    Salary.Common.Time.TimeController.InitObject(_Code, context);
                    RuleDataModule1.Show();
                }

                // Detail is loaded for whichever of the three paths produced _Code.
                CodeRuleDataAccess.LoadDetail(_Code,context);

                TimeModule1.TimeObject = _Code;
                TimeModule1.DataBind();
                context.Close();

                // The field manager is built from the rule's ES and the code rule's time scope,
                // and it supplies the field list for the expression editor.
                DFM = new DataFieldManager(_Code.Rule.ES,new Salary.Common.Time.TimeScope(_Code), context);

                ViewState["DataFieldManager"] = DFM;
                ExpressionEditor1.Fields = DFM.DFC;
                ExpressionEditor1.AttachFixFields();

                // Each stored read field is replaced by the manager's field of the same name, so
                // the grid shows the manager's field objects rather than the loaded entries; the
                // write fields below get the same treatment.
                for (int i = 0; i < _Code.ReadFields.Count; i++)
                {
                    _Code.ReadFields[i]= DFM.GetFieldByName(_Code.ReadFields[i].FieldName);

                }

                for (int i = 0; i < _Code.WriteFields.Count; i++)
                {
                    _Code.WriteFields[i] = DFM.GetFieldByName(_Code.WriteFields[i].FieldName);
                }

                DgRead.DataSource = _Code.ReadFields;

                

                DgRead.DataBind();

                DgWrite.DataSource = _Code.WriteFields;
                DgWrite.DataBind();

                TxtCodeName.Text = _Code.Name;
                TxtClass.Text = _Code.ClassName;
                TxtDll.Text = _Code.DllFile;
                TxtParameters.Text = _Code.ParametersString;

                LblRuleName.DataBind();

                RuleDataModule1.Rule= _Code.Rule;
                RuleDataModule1.DataBind();
                RptRules.DataSource = _Code.RefRules;
                RptRules.DataBind();

                // The object is stored only after fields are resolved and controls are bound, so
                // postbacks restore the resolved lists.
                ViewState["Code"] = _Code;

                BtnCondition.DataBind();

            }
            else
            {
                // Postback: the object comes back from ViewState and is handed to the time module
                // again.
                _Code = (Salary.Rule.Code.CodeRule)ViewState["Code"];

                TimeModule1.TimeObject = _Code;

                WebContext context = new WebContext(this);
                // The time module's scope is compared with the object's own scope. If they differ,
                // AcceptTime runs before the manager is built from _Code's scope, and only in that
                // case is the new manager written to ViewState.
                if (!TimeModule1.TimeScope.Equals(new TimeScope(_Code)))
                {
                    TimeModule1.AcceptTime();
                    DFM = new DataFieldManager(_Code.Rule.ES, new TimeScope(_Code), context);
                    ViewState["DataFieldManager"] = DFM;
                }
                else
                {
                    DFM = new DataFieldManager(_Code.Rule.ES, new TimeScope(_Code), context);
                }
                context.Close();



                // The picker and the editor are given the freshly built manager on each postback,
                // because they don't hold one across requests here.
                FieldSelect21.DFM = DFM;
                ExpressionEditor1.Fields = DFM.DFC;
                ExpressionEditor1.AttachFixFields();
                RuleDataModule1.Rule = _Code.Rule;
               
                

            }
        }



        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the grid, repeater and export handlers
        /// and Page_Load are all attached before the Load event is raised.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.DgRead.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgRead_ItemCommand);
            this.DgWrite.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgWrite_ItemCommand);
            this.RptRules.ItemCommand += new System.Web.UI.WebControls.RepeaterCommandEventHandler(this.RptRules_ItemCommand);
            this.btnExport.Click += new EventHandler(btnExport_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
        /// <summary>
        /// Exposes the expression editor's Translater as a public page property.
        /// </summary>
        public Translater translater
        {
            get { return this.ExpressionEditor1.Translater; }
        }

        /// <summary>
        /// Select remembers the clicked row in ReadIndex and opens the picker, and FieldSelect21_OK
        /// then replaces that row. Delete removes the row, rebinds the grid and stores the object.
        /// </summary>
        private void DgRead_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "Select":
                    {
                        FieldSelect21.Title = "选择计算方法"+_Code.Name+"需要读取的项目";
                        ViewState["ReadIndex"] = e.Item.ItemIndex;
                        FieldSelect21.Show();
                        break;
                    }

                case "Delete":
                    {
                        _Code.ReadFields.RemoveAt(e.Item.ItemIndex);
                        DgRead.DataSource = _Code.ReadFields;
                        DgRead.DataBind();

                        ViewState["Code"] = _Code;
                        break;
                    }
            }


        }

        private void BtnRuleData_Click(object sender, System.EventArgs e)
        {
            RuleDataModule1.Show();
        }

        /// <summary>
        /// The current ES value is URL-encoded into the selector page's query, and the user's
        /// choice comes back through ModalDialog1_SelectOK.
        /// </summary>
        private void BtnEtype_Click(object sender, System.EventArgs e)
        {
            ModalDialog1.Visible = true;
            ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value=" + HttpUtility.UrlEncode(_Code.Rule.ES.ToString());
        }

        /// <summary>
        /// Deletes the code rule inside a transaction, committing and closing the context before
        /// redirecting to the manager list for 工资计算方法.
        /// </summary>
        private void BtnDelete_Click(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this);
            context.BeginTrans();
            try
            {
                TimeController.Delete(_Code,context);
                context.Commit();
                context.Close();

                this.Page.Response.Redirect("../RuleManagerForm.aspx?RuleType=" + ((int)RuleType.工资计算方法).ToString());
            }
            catch (Exception ex)
            {


                // The error is shown first, then rollback and close are tried, and any failure in
                // them is swallowed so the page can still render the error.
                Dialog.ShowError("", ex);
                try
                {
                    context.Rollback();
                    context.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// No query string is passed, so Page_Load takes the blank-rule path. Passing false lets
        /// the current request finish instead of ending the response.
        /// </summary>
        private void BtnNew_Click(object sender, System.EventArgs e)
        {
            Page.Response.Redirect("CodeRuleForm.aspx",false);
        }

        /// <summary>
        /// Copies the text boxes into the object, updates the rule record, applies the selected
        /// time and saves the code rule, all in one transaction. A failure in any step therefore
        /// rolls back the rule update as well.
        /// </summary>
        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this);
            context.BeginTrans();
            try
            {
                _Code.DllFile = TxtDll.Text;
                _Code.ClassName = TxtClass.Text;
                _Code.ParametersString = TxtParameters.Text;

                RuleData rd = _Code.Rule;

                
                RuleDataAccess.UpdateRule(rd, context);

                _Code.Rule = rd;

                _Code.Name = TxtCodeName.Text;

                



                // AcceptTime runs before TimeController.Save, so the time chosen in the module is
                // part of what gets saved.
                TimeModule1.AcceptTime();



                TimeController.Save(_Code,context);
               
                context.Commit();
                context.Close();

                this.Page.Response.Redirect("../RuleManagerForm.aspx?RuleType=" + ((int)RuleType.工资计算方法).ToString());
            }
            catch (Exception ex)

            {
                Dialog.ShowError("", ex);

                try
                {
                    // After rollback the rule cache is reloaded and the rule is looked up again.
                    // If it no longer exists, for example a rule whose insert was rolled back,
                    // _Code.Rule is replaced by a copy with an empty ID.
                    context.Rollback();

                    RuleDataAccess.ReLoad(context);
                    RuleData rule = RuleDataAccess.GetRuleDataByID(_Code.Rule.ID,context);
                    context.Close();
                    if (rule == null)
                    {
                        rule = new RuleData(Guid.Empty);


                        RuleData.Copy(_Code.Rule, rule);
                        _Code.Rule = rule;
                    }

                }
                catch
                {
                   
                }
            }

            // Rebinds the time module on the path where the redirect did not happen, so it shows
            // the object's current time state.
            TimeModule1.DataBind();

        }

        /// <summary>
        /// The rule is copied into a fresh RuleData with an empty ID and the code ID is set to
        /// Guid.Empty's string, so the object no longer carries the IDs it was loaded with. The
        /// rule dialog then opens so the copy can be given its own name.
        /// </summary>
        private void BtnSaveAs_Click(object sender, System.EventArgs e)
        {


            RuleData rule = new RuleData(Guid.Empty);
            RuleData.Copy(_Code.Rule, rule);
            _Code.Rule = rule;
            _Code.ID = Guid.Empty.ToString();

            RuleDataModule1.Rule = _Code.Rule;

            RuleDataModule1.Show();

            ViewState["Code"] = _Code;
        }

        /// <summary>
        /// An empty rule name reopens the dialog with the current rule and changes nothing.
        /// Otherwise the label shows the new name and the dialog's rule becomes _Code.Rule.
        /// </summary>
        private void BtnAddOk_Click(object sender, System.EventArgs e)
        {
            if (RuleDataModule1.Rule.RuleName == null || RuleDataModule1.Rule.RuleName == "")
            {
                RuleDataModule1.Rule = _Code.Rule;
                RuleDataModule1.DataBind();
                RuleDataModule1.Show();

                return;
            }


            LblRuleName.Text = RuleDataModule1.Rule.RuleName;


            _Code.Rule = RuleDataModule1.Rule;

            ViewState["Code"] = _Code;

        }

        /// <summary>
        /// An empty name on cancel leaves for the manager page, which is how an unnamed rule from
        /// direct entry is abandoned. Otherwise the dialog's rule is still adopted.
        /// </summary>
        private void BtnAddCancel_Click(object sender, System.EventArgs e)
        {
            if (RuleDataModule1.Rule.RuleName == null || RuleDataModule1.Rule.RuleName == "")
            {
                Response.Redirect("../RuleManagerForm.aspx");
                return;
            }


            _Code.Rule = RuleDataModule1.Rule;

            ViewState["Code"] = _Code;
        }

        /// <summary>
        /// EtypeSelection is given the rule and the dialog's return value. The field manager is
        /// then rebuilt from _Code.Rule.ES and handed to the picker and the editor, so their field
        /// lists follow the rule's ES.
        /// </summary>
        private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this);

            
            EtypeSelection etypeSelection = new EtypeSelection(_Code.Rule, ModalDialog1.ReturnValue);
             ViewState["Code"] = _Code;

            DFM = new DataFieldManager(_Code.Rule.ES, new TimeScope(_Code), context);
            context.Close();
            ViewState["DataFieldManager"] = DFM;
            FieldSelect21.DFM = DFM;
            ExpressionEditor1.Fields =DFM.DFC;
            ExpressionEditor1.AttachFixFields();
        }

        /// <summary>
        /// Reloads the page for the item chosen in the time module, passing it as codeid. The true
        /// argument ends the current response.
        /// </summary>
        private void TimeModule1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string id = TimeModule1.SelectItem;
            Page.Response.Redirect("CodeRuleForm.aspx?codeid="+id, true);
        }

        /// <summary>
        /// ReadIndex is checked before WriteIndex. An index equal to or past the list's end means
        /// append mode, set by the add buttons; a smaller index means replace mode, set by a grid
        /// row's Select.
        /// </summary>
        private void FieldSelect21_OK(object sender, EventArgs e)
        {
            object objIndex = ViewState["ReadIndex"];
            if (objIndex != null)
            {

                // The key is removed first so the pending choice is used only once. Append mode
                // writes it back.
                ViewState.Remove("ReadIndex");

                DataField df = new DataField(FieldSelect21.Selected, FieldSelect21.SelectedDesc);
                int index = (int)objIndex;


                // Append mode adds the field only if no row already has its name, then points
                // ReadIndex past the end again so the picker stays open. Example: 3 rows, pick "A"
                // adds row 4 and sets ReadIndex to 4, and picking "A" again changes nothing.
                if (index >= _Code.ReadFields.Count)
                {

                    int i = 0;
                    for (; i < _Code.ReadFields.Count; i++)
                    {

                        if (_Code.ReadFields[i].FieldName == df.FieldName)
                            break;

                    }
                    if (i == _Code.ReadFields.Count)
                    {
                        _Code.ReadFields.Add(df);
                    }

                    ViewState["ReadIndex"] = _Code.ReadFields.Count;
                    //select 后不关闭选择框
                }
                else
                {

                    // Replace mode overwrites the row only when no row, including the target row
                    // itself, has the chosen name, then closes the picker.
                    int i = 0;
                    for (; i < _Code.ReadFields.Count; i++)
                    {

                        if (_Code.ReadFields[i].FieldName == df.FieldName)
                            break;

                    }
                    if (i == _Code.ReadFields.Count)
                    {
                        _Code.ReadFields[index] = df;
                    }
                    FieldSelect21.Hide();
                }

                DgRead.DataSource = _Code.ReadFields;

                DgRead.DataBind();

                ViewState["Code"] = _Code;
                return;
            }

            // Write branch, reached only when no ReadIndex was pending. It follows the same append
            // and replace rules on WriteFields and DgWrite.
            objIndex = ViewState["WriteIndex"];
            if (objIndex != null)
            {
                ViewState.Remove("WriteIndex");

                DataField df = new DataField(FieldSelect21.Selected, FieldSelect21.SelectedDesc);
                int index = (int)objIndex;


                if (index >= _Code.WriteFields.Count)
                {
                    int i = 0;
                    for (; i < _Code.WriteFields.Count; i++)
                    {

                        if (_Code.WriteFields[i].FieldName == df.FieldName)
                            break;

                    }
                    if (i == _Code.WriteFields.Count)
                    {
                        _Code.WriteFields.Add(df);
                    }

                    ViewState["WriteIndex"] = _Code.WriteFields.Count;
                    //select 后不关闭选择框
                }
                else
                {
                    int i = 0;
                    for (; i < _Code.WriteFields.Count; i++)
                    {

                        if (_Code.WriteFields[i].FieldName == df.FieldName)
                            break;

                    }
                    if (i == _Code.WriteFields.Count)
                    {
                        _Code.WriteFields[index] = df;
                    }
                    FieldSelect21.Hide();
                }

                DgWrite.DataSource = _Code.WriteFields;

                DgWrite.DataBind();

                ViewState["Code"] = _Code;
            }
        }

        /// <summary>
        /// Both keys are cleared so a later OK is not routed to a stale slot.
        /// </summary>
        private void FieldSelect21_CANCEL(object sender, EventArgs e)
        {
            ViewState.Remove("ReadIndex");
            ViewState.Remove("WriteIndex");
            FieldSelect21.Hide();
        }

        /// <summary>
        /// Setting the index to Count is what puts FieldSelect21_OK into append mode.
        /// </summary>
        private void BtnAddReadField_Click(object sender, EventArgs e)
        {
            ViewState["ReadIndex"] = _Code.ReadFields.Count;

            FieldSelect21.Show();
        }

        /// <summary>
        /// Mirrors DgRead_ItemCommand for the write list, using WriteIndex.
        /// </summary>
        private void DgWrite_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            switch (e.CommandName)
            {

                case "Select":
                    {
                        FieldSelect21.Title = "选择计算方法"+_Code.Name+"需要输出的项目";

                        ViewState["WriteIndex"] = e.Item.ItemIndex;
                        FieldSelect21.Show();

                        break;
                    }
                case "Delete":
                    {
                        _Code.WriteFields.RemoveAt(e.Item.ItemIndex);
                        DgWrite.DataSource = _Code.WriteFields;
                        DgWrite.DataBind();

                        ViewState["Code"] = _Code;
                        break;
                    }

            }
        }

        private void BtnAddWriteField_Click(object sender, EventArgs e)
        {
            ViewState["WriteIndex"] = _Code.WriteFields.Count;

            FieldSelect21.Show();
        }

        /// <summary>
        /// Select preselects the clicked rule and remembers its index. Delete removes it and
        /// rebinds. Add sets "Inserting" and an index of Count before opening the list.
        /// </summary>
        private void RptRules_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "Select":

                    ViewState["RuleIndex"] = e.Item.ItemIndex;

                    RuleListModule1.SelectedRule = (RuleData)_Code.RefRules[e.Item.ItemIndex];

                    RuleListModule1.Show();

                    break;

                case "Delete":

                    _Code.RefRules.RemoveAt(e.Item.ItemIndex);

                    RptRules.DataSource = _Code.RefRules;
                    RptRules.DataBind();

                    ViewState["Code"] = _Code;
                    break;
                case "Add":
                    ViewState["Inserting"] = 1; // 记录插入状态

                    ViewState["RuleIndex"] = _Code.RefRules.Count;

                    RuleListModule1.Show();

                    break;

            }
        }

        /// <summary>
        /// With "Inserting" set, the chosen rule is appended and the list stays open. Otherwise it
        /// replaces the entry at RuleIndex and the list closes. The object is stored before
        /// rebinding.
        /// </summary>
        private void RuleListModule1_OK(object sender, EventArgs e)
        {

            int index = (int)ViewState["RuleIndex"];

            // 通过插入状态判断
            if (ViewState["Inserting"] != null)
            {
                _Code.RefRules.Add(RuleListModule1.SelectedRule);
            }
            else
            {

                _Code.RefRules[index] = RuleListModule1.SelectedRule;

                RuleListModule1.Hide();

            }

            ViewState["Code"] = _Code;
            RptRules.DataSource = _Code.RefRules;
            RptRules.DataBind();
        }

        private void RuleListModule1_CANCEL(object sender, EventArgs e)
        {
            ViewState.Remove("Inserting");
            RuleListModule1.Hide();

        }

        /// <summary>
        /// Both panels are hidden first. Tab 0 shows the field panel, tab 1 shows the rule panel,
        /// and any other index leaves both hidden.
        /// </summary>
        private void WebTab1_TabIndexChanged(object sender, EventArgs e)
        {
            PnlRule.Visible = false;
            PnlField.Visible = false;

            switch (WebTab1.ActiveTab)
            {
                case 0:

                    PnlField.Visible = true;
                    break;
                case 1:

                    PnlRule.Visible = true;
                    break;
            }

        }

        /// <summary>
        /// The editor opens on the current condition, and ExpressionEditor1_OK writes the edited
        /// result back.
        /// </summary>
        private void BtnCondition_Click(object sender, EventArgs e)
        {
            ExpressionEditor1.Expression = this._Code.Condition.Exp;
            ExpressionEditor1.Show();
        }

        private void ExpressionEditor1_OK(object sender, EventArgs e)
        {
            // The edited expression is stored in the object and ViewState, and BtnCondition is
            // rebound so its data-bound content is refreshed.
            this._Code.Condition.Exp = ExpressionEditor1.Expression;
            ViewState["Code"] = this._Code;

            BtnCondition.DataBind();
        }

        /// <summary>
        /// Builds an exchange file named by a new GUID in the Temp folder, registers this rule as
        /// its entity, fills the comment with the working date, today's date and the user's real
        /// name, then generates it.
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            Dialog = new WebCommonDialog(this.Page);
            WebContext context = new WebContext(this.Page);
            string filePath = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" + System.Guid.NewGuid().ToString() + ".exchange";

            Salary.Feedback.Exchange ex = Salary.Feedback.Exchange.GetBlank(filePath);

            ex.AddEntity("工资计算方法", this._Code.Rule.ID.ToString(), this._Code.Rule.RuleName);
            Salary.Feedback.DTOComment comment = ex.GetComment();

            comment.WorkingDate = TimeController.CurrentDate(context);
            comment.BuildDate = System.DateTime.Today;
            comment.Builder = context.Logon.RealName;
            ex.SetComment(comment);

            ex.Generate(context);

            string[] se = ex.ErrorMessage;
            // With no errors, the FileInfo goes into Session["FileInfo"] and the browser is sent
            // to the download page with a file name made of the rule name, the working date as
            // yyyy-MM-dd and ".exchange", plus DeleteFile=yes. Otherwise all error lines are shown
            // together.
            if (se.Length == 0)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
                Session["FileInfo"] = fi;
                string fileName = Fetch.Common.DateFormat.Format(TimeController.CurrentDate(context),"yyyy-MM-dd") + ".exchange";

                Response.Redirect(this.Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName=" + this._Code.Rule.RuleName + fileName + "&DeleteFile=yes", false);

            }
            else
            {
                Dialog.ShowMessage("发生如下错误\r\n" + string.Join("\r\n", se));

            }
        }

        /// <summary>
        /// Rebuilt on every request in Page_Load and again after an ES selection. It supplies the
        /// fields for the picker and the expression editor.
        /// </summary>
        DataFieldManager DFM;
       
    }
}
