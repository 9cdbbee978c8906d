/*
 * Lets a user build, save, load and delete batch edits for an extended-property table: a set of
 * common column assignments plus condition-scoped formulas and parameters, all held in one
 * ExtPropBatchModi object. Page_Load creates that object or restores it from ViewState, the
 * button, grid and dropdown handlers change it and store it back, and OnPreRender rebinds every
 * control from it. All expression edits go through one shared ExpressionEditor, and its OK handler
 * reads ViewState tags to learn which target to fill. Saved edits are listed and deleted as .xml
 * files, kept in either a per-user resource folder or a public one.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Expression;
using Salary.Common.Field;
using Salary.Common.Etype;
using Salary.DataConfig.Field;
using Salary.DataModi.ExtPropertyBatchModi;
using FetchCommon = Fetch.Common;
using Salary.Rule.Parameter;
using Parameter = Salary.Rule.Parameter.Parameter;
using Salary.Rule.Formula;
using System.IO;
using Salary.SystemFramework;
using FetchControls = Fetch.WebControls;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// Relies on the ASP.NET order of Load, then postback events, then PreRender: Page_Load
	/// restores Obj, the handlers change it and call KeepObj, and OnPreRender binds from the
	/// result.
	/// </summary>
	public class ExtPropBatchEditForm : System.Web.UI.Page
	{
        protected FetchControls.ToolBarSeparation ToolBarSeparation1;
        protected FetchControls.ImageTextButton BtnSave;
        protected FetchControls.ImageTextButton BtnSaveAs;
        protected FetchControls.ImageTextButton BtnNew;
        protected FetchControls.ImageTextButton BtnDelete;
        protected FetchControls.ToolBarSeparation ToolBarSeparation2;
        protected System.Web.UI.WebControls.TextBox TxtName;
        protected System.Web.UI.WebControls.TextBox TxtDesc;
        protected FetchControls.WebTabItem WebTabItem1;
        protected FetchControls.WebTabItem WebTabItem2;
        protected FetchControls.WebTab WebTab1;
        /// <summary>
        /// Lists the extended-property tables; its selected text names the ExtTable that is rebuilt
        /// on every request.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList DdlExtInfo;
        /// <summary>
        /// Its first entry is a blank item, so entry k matches entry k-1 of the sorted name list
        /// built by ListSaved.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList DdlSavedModi;
        protected FetchControls.ImageTextButton Imagetextbutton1;
        protected System.Web.UI.WebControls.Panel PnlCommon;
        protected FetchControls.TextButton BtnCommonAddItem;
        protected FetchControls.TextButton TextButton1;
        protected System.Web.UI.WebControls.DataGrid DgCommon;
        protected FetchControls.TextButton TextButton3;
        protected FetchControls.TextButton BtnEtype;

        protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;

        protected FetchControls.TextButton BtnCondition;
        protected FetchControls.ModalDialog ModalDialog1;
        protected System.Web.UI.WebControls.DropDownList DdlParamDiv;
        protected FetchControls.ImageTextButton Imagetextbutton3;
        protected System.Web.UI.WebControls.Panel PnlCondition;
        protected System.Web.UI.WebControls.Panel PnlFormula;
        protected System.Web.UI.WebControls.Panel PnlParameter;
        /// <summary>
        /// Shows all formulas first, then all parameters, as one combined index that every handler
        /// below splits again.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList DdlCondition;
        protected FetchControls.TextButton BtnItemCondition;
        protected System.Web.UI.WebControls.TextBox TxtConditionDesc;
        protected FetchControls.ImageTextButton BtnFormulaNew;
        protected FetchControls.ImageTextButton BtnFormulaDel;
        protected FetchControls.TextButton BtnFormulaAddItem;
        protected System.Web.UI.WebControls.DataGrid DgFormula;
        protected System.Web.UI.WebControls.DataGrid DgDiv;
        protected System.Web.UI.WebControls.DataGrid DgVal;
        protected System.Web.UI.WebControls.DropDownList DdlParam;
        protected FetchControls.ImageTextButton Imagetextbutton2;
        /// <summary>
        /// When checked, save and delete use the public resource folder instead of the logged-in
        /// user's folder.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBox CheckBox1;

        /// <summary>
        /// Combined formula/parameter index, read from the posted DdlCondition in Page_Load before
        /// Bind rebinds that list and loses the selection; the add handlers overwrite it so that
        /// PreRender's Bind selects the new item.
        /// </summary>
        private int DdlConditionSelectedIndex;

        private DataFieldManager _DFM;
        /// <summary>
        /// Setting it loads the manager's common fields into the expression editor and attaches the
        /// fixed fields before storing, so the editor's field list always follows the last manager
        /// assigned.
        /// </summary>
        private DataFieldManager DFM
        {
            get
            {
                return this._DFM;
            }
            set
            {
                this.ExpressionEditor1.Fields = value.GetCommonFields();
                this.ExpressionEditor1.AttachFixFields();
                this._DFM = value;
            }
        }


        /// <summary>
        /// Display translator of the expression editor, used by Bind to show stored expressions in
        /// readable form.
        /// </summary>
        public Translater translater
        {
            get
            {
                return ExpressionEditor1.Translater;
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
        /// <summary>
        /// Descriptions of the current table's fields with a blank at index 0; it is not kept in
        /// ViewState, so Page_Load rebuilds it on every request from the selected table.
        /// </summary>
        protected string[] Fields;


		/// <summary>
		/// Wires every handler again on each request, because event wiring does not persist between
		/// requests, then builds the initial state on first load or restores it on postback.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            BtnNew.Click += new EventHandler(BtnNew_Click);
            BtnSaveAs.Click += new EventHandler(BtnSaveAs_Click);
            TxtDesc.TextChanged += new EventHandler(TxtDesc_TextChanged);
            BtnSave.Click += new EventHandler(BtnSave_Click);
            BtnDelete.Click += new EventHandler(BtnDelete_Click);
            BtnEtype.Click += new System.EventHandler(this.BtnEtype_Click);
            this.ModalDialog1.SelectOK += new System.EventHandler(this.ModalDialog1_SelectOK);
            this.ExpressionEditor1.OK += new System.EventHandler(this.ExpressionEditor1_OK);
            this.BtnCondition.Click += new System.EventHandler(this.BtnCondition_Click);
            this.BtnCommonAddItem.Click += new System.EventHandler(this.BtnCommonAddItem_Click);
            this.BtnFormulaAddItem.Click += new System.EventHandler(this.BtnFormulaAddItem_Click);
            this.BtnFormulaDel.Click += new EventHandler(BtnFormulaDel_Click);

            this.BtnFormulaNew.Click += new EventHandler(BtnFormulaNew_Click);

            this.Imagetextbutton2.Click += new EventHandler(Imagetextbutton2_Click);
            this.DdlExtInfo.SelectedIndexChanged += new EventHandler(DdlExtInfo_SelectedIndexChanged);
            this.DdlSavedModi.SelectedIndexChanged += new EventHandler(DdlSavedModi_SelectedIndexChanged);
            this.DgCommon.ItemCommand += new DataGridCommandEventHandler(DgCommon_ItemCommand);
            this.DdlCondition.SelectedIndexChanged += new EventHandler(DdlCondition_SelectedIndexChanged);
            this.BtnItemCondition.Click += new EventHandler(BtnItemCondition_Click);
            this.TxtConditionDesc.TextChanged += new EventHandler(TxtConditionDesc_TextChanged);
            this.DgFormula.ItemCommand += new DataGridCommandEventHandler(DgFormula_ItemCommand);
            this.DgDiv.ItemCommand += new DataGridCommandEventHandler(DgDiv_ItemCommand);
            this.DgVal.ItemCommand += new DataGridCommandEventHandler(DgVal_ItemCommand);
            this.DdlParam.SelectedIndexChanged += new EventHandler(DdlParam_SelectedIndexChanged);
            this.WebTab1.TabIndexChanged += new EventHandler(WebTab1_TabIndexChanged);
            WebContext context = new WebContext(Page);
            if (!IsPostBack)
            {
                // First request: fill the table list, select the first table and run its change
                // handler directly, which creates a blank batch edit and lists the saved ones.
                string[] ext_names = ExtTable.TableList(context, 1);
                this.DdlExtInfo.DataSource = ext_names;
                this.DdlExtInfo.DataBind();
                this.DdlExtInfo.SelectedIndex = 0;
                this.DdlExtInfo_SelectedIndexChanged(null, null);

                // Builds the field list and a fresh blank object for the selected table and stores
                // it, replacing the object the handler call just made.
                string extName = this.DdlExtInfo.SelectedItem.Text;
                ExtTable ext = new ExtTable(extName, context);
                GetFields(ext);

                Obj = new Salary.DataModi.ExtPropertyBatchModi.ExtPropBatchModi(ext, " ");
                this.KeepObj();
                this.TxtName.Text = this.Obj.EPBM.batch_name;

                // DdlParam shows parameter names with their IDs as values;
                // DdlParam_SelectedIndexChanged parses that value back with int.Parse.
                Parameter[] pas = ParameterDataAccess.List(context);

                this.DdlParam.DataSource = pas;
                this.DdlParam.DataTextField = "Name";
                this.DdlParam.DataValueField = "ID";
                this.DdlParam.DataBind();

            }
            else
            {
                // Postback: Fields is rebuilt and Obj restored before any event handler runs,
                // since the handlers index into both.
                string extName = this.DdlExtInfo.SelectedItem.Text;
                ExtTable ext = new ExtTable(extName, context);
                GetFields(ext);

                this.LoadObj();
                // The posted condition index is saved before Bind rebinds DdlCondition, because
                // its DataBind resets the selection; Bind then puts the saved index back.
                DdlConditionSelectedIndex = DdlCondition.SelectedIndex;
                // Binding here overwrites the posted text box values before the change events run,
                // which is why the TextChanged handlers read Request.Form.
                Bind();

            }
		}
        #region -- ViewState --
        /// <summary>
        /// Stores the current Obj in ViewState, the only place it survives between postbacks, so
        /// ExtPropBatchModi must be serializable by the ViewState formatter; handlers call this
        /// after replacing or changing Obj.
        /// </summary>
        private void KeepObj()
        {
            ViewState["OBJECT"] = Obj;
        }

        /// <summary>
        /// Restores Obj from ViewState; when no earlier request stored it, the cast yields null.
        /// </summary>
        private void LoadObj()
        {
            this.Obj = (ExtPropBatchModi)ViewState["OBJECT"];
        }
        #endregion

        #region 域
        /// <summary>
        /// Builds a field manager from the current etype selection and the request's time scope;
        /// assigning it through DFM refreshes the editor's fields, so it runs in OnPreRender after
        /// the handlers may have changed Obj.ES.
        /// </summary>
        private void GetDFM()
        {
            WebContext context = new WebContext(Page);
            DFM = new DataFieldManager(this.Obj.ES, new Salary.Common.Time.TimeScope(context), context);
        }

        /// <summary>
        /// Fills Fields with a blank first entry followed by each field description; a table with
        /// fields A, B and C gives "", A, B, C.
        /// </summary>
        private void GetFields(Salary.DataConfig.Field.ExtTable tbl)
        {
            this.Fields = new string[tbl.Fields.Count + 1];
            this.Fields[0] = "";
            for (int i = 1; i < this.Fields.Length; i++)
            {
                this.Fields[i] = tbl.Fields[i - 1].Desc;
            }
        }

        #endregion

        /// <summary>
        /// The batch edit being worked on; it is restored at the start of each postback and
        /// replaced by the new, load, delete and table-change handlers.
        /// </summary>
        protected ExtPropBatchModi Obj;
        /// <summary>
        /// A table change discards the current edit: it rebuilds the field list, starts a blank
        /// object, rebinds and refreshes the saved list for that table.
        /// </summary>
        private void DdlExtInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string extName = this.DdlExtInfo.SelectedValue;
            WebContext context = new WebContext(Page);
            ExtTable ext = new ExtTable(extName, context);
            GetFields(ext);

            this.Obj = new Salary.DataModi.ExtPropertyBatchModi.ExtPropBatchModi(ext, " ");
            this.KeepObj();
            this.Bind();

            this.ListSaved(this.CheckBox1.Checked);
            this.TxtName.Text = this.Obj.EPBM.batch_name;
        }

        /// <summary>
        /// Copies Obj into the controls: the header fields always, then either the common-items
        /// grid or, when the condition panel is shown, the condition list and the panel for the
        /// selected formula or parameter. It runs in Page_Load on postback and again in
        /// OnPreRender, so the second pass shows what the handlers changed.
        /// </summary>
        private void Bind()
        {
            WebContext context = new WebContext(Page);

            TxtDesc.Text = Obj.EPBM.description;

            // The condition button shows the translated form of the batch condition and, as its
            // tooltip, the SQL produced by Expression.ToSql.
            this.BtnCondition.Text = this.translater.Translate(Obj.EPBM.batch_condition);
            this.BtnCondition.ToolTip = new Expression(Obj.EPBM.batch_condition).ToSql(context);
            this.BtnEtype.Text = this.Obj.ES.ToStringInHZ();

            // PnlCommon's visibility, set by the tab handler, chooses which half gets bound.
            if (this.PnlCommon.Visible)
            {
                DgCommon.DataSource = this.Obj.CommonItems;
                DgCommon.DataBind();
            }
            else
            {

                string[] cnds = conditions;
                this.DdlCondition.DataSource = cnds;
                this.DdlCondition.DataBind();
                // With no formulas and no parameters both panels are hidden and nothing else is
                // bound.
                if (cnds.Length == 0)
                {
                    this.PnlFormula.Visible = false;
                    this.PnlParameter.Visible = false;
                }
                else
                {
                    if (this.Obj.Formulas.Length == 0)
                    {
                        this.PnlFormula.Visible = false;
                    }
                    if (this.Obj.Parameters.Length == 0)
                    {
                        this.PnlParameter.Visible = false;
                    }

                    // Clamps the saved index into the list: with 4 conditions an index of 5
                    // becomes 3, and -1 becomes 0.
                    if (this.DdlConditionSelectedIndex < 0)
                    {
                        this.DdlConditionSelectedIndex = 0;
                    }
                    if (this.DdlConditionSelectedIndex >= cnds.Length)
                    {
                        this.DdlConditionSelectedIndex = cnds.Length - 1;
                    }
                    this.DdlCondition.SelectedIndex = this.DdlConditionSelectedIndex;
                    // The description box shows the selected item, whose text and value are both
                    // the description from conditions.
                    this.TxtConditionDesc.Text = this.DdlCondition.SelectedValue;

                    string condition;
                    // Combined index i addresses Formulas[i] below Formulas.Length and
                    // Parameters[i - Formulas.Length] from there, so with 2 formulas index 3 is
                    // Parameters[1]; the kind found decides which panel is visible and overrides
                    // the hiding done above.
                    if (this.DdlConditionSelectedIndex >= this.Obj.Formulas.Length)
                    {
                        condition = this.Obj.Parameters[DdlConditionSelectedIndex - this.Obj.Formulas.Length].condition;
                        this.PnlParameter.Visible = true;
                        this.PnlFormula.Visible = false;
                    }
                    else
                    {
                        condition = this.Obj.Formulas[DdlConditionSelectedIndex].condition;
                        this.PnlFormula.Visible = true;
                        this.PnlParameter.Visible = false;
                    }
                    this.BtnItemCondition.Text = new Expression(condition).ToDisp(translater);
                    this.BtnItemCondition.ToolTip = new Expression(condition).ToSql(new WebContext(Page));
                    if (this.PnlFormula.Visible)
                    {
                        DgFormula.DataSource = this.Obj.Formulas[this.DdlConditionSelectedIndex].GetFormulaItemRows();
                        DgFormula.DataBind();
                    }

                    if (this.PnlParameter.Visible)
                    {
                        int param_id = this.Obj.Parameters[this.DdlConditionSelectedIndex - this.Obj.Formulas.Length].param_id;
                        // The parameter definition is looked up by ID on every bind; when the
                        // lookup returns null, the division and value grids are not rebound.
                        Parameter para = ParameterDataAccess.SearchByID(param_id, context);
                        if (para != null)
                        {
                            para.LoadDetail(context);

                            FetchCommon.NameValueCollection dic = new FetchCommon.NameValueCollection();

                            // Pairs each division name with the matching stored expression div1 to
                            // div4, translated for display; a fifth or later division gets an
                            // empty string.
                            for (int i = 0; i < para.Divs.Count; i++)
                            {
                                string div = "";
                                if (i == 0) { div = this.Obj.Parameters[this.DdlConditionSelectedIndex - this.Obj.Formulas.Length].div1; }
                                if (i == 1) { div = this.Obj.Parameters[this.DdlConditionSelectedIndex - this.Obj.Formulas.Length].div2; }
                                if (i == 2) { div = this.Obj.Parameters[this.DdlConditionSelectedIndex - this.Obj.Formulas.Length].div3; }
                                if (i == 3) { div = this.Obj.Parameters[this.DdlConditionSelectedIndex - this.Obj.Formulas.Length].div4; }
                                div = translater.Translate(div);
                                FetchCommon.NameValue nv = new FetchCommon.NameValue(para.Divs[i].Name, div);
                                dic.Add(nv);
                            }

                            this.DgDiv.DataSource = dic;
                            this.DgDiv.DataBind();

                            DSExtBatchModi.ParameterItemRow[] rows = this.Obj.Parameters[this.DdlConditionSelectedIndex - this.Obj.Formulas.Length].GetParameterItemRows();

                            // dic can be cleared and reused because DgDiv has already been bound
                            // from it.
                            dic.Clear();
                            // For each value column of the parameter, finds the first stored item
                            // whose col_value equals the value name and shows that item's
                            // col_name, or an empty string when none matches.
                            for (int j = 0; j < para.Vals.Count; j++)
                            {
                                string col_name = "";
                                for (int i = 0; i < rows.Length; i++)
                                {
                                    if (rows[i].col_value == para.Vals[j].Name)
                                    {
                                        col_name = rows[i].col_name;
                                        break;
                                    }
                                }
                                FetchCommon.NameValue nv = new FetchCommon.NameValue(para.Vals[j].Name, col_name);
                                dic.Add(nv);
                            }

                            this.DgVal.DataSource = dic;
                            this.DgVal.DataBind();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after all postback handlers: rebuilds the field manager from a possibly changed
        /// etype selection and rebinds, so the page renders the latest Obj.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            this.GetDFM();
            this.Bind();
            base.OnPreRender(e);
        }
        /// <summary>
        /// Loads the chosen saved edit. It rebuilds the same sorted name list as ListSaved (user
        /// files first, then public files with the suffix on a name clash), so dropdown index k
        /// maps to list entry k-1 past the leading blank.
        /// </summary>
        private void DdlSavedModi_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this.Page);
            ExtTable ext = new ExtTable(this.DdlExtInfo.SelectedItem.Text, context);
            if (this.DdlSavedModi.SelectedValue.Trim() != "")
            {

                string keyName = "扩展属性批量修改\\" + this.DdlExtInfo.SelectedItem.Text + "\\";
                string resourceFilePath = ApplicationConfiguration.GetResourceFileName(context.Logon.LoginName, keyName);
                string[] files = Directory.GetFiles(resourceFilePath);
                System.Collections.SortedList list = new System.Collections.SortedList();
                for (int i = 0; i < files.Length; i++)
                {
                    // Strips the folder prefix and the .xml extension, so foo.xml in that folder
                    // becomes the key foo; the value false marks a user file.
                    string f = files[i].Replace(resourceFilePath, "").Replace(".xml", "");

                    list.Add(f, false);
                }
                resourceFilePath = ApplicationConfiguration.GetResourceFileName(keyName);
                files = Directory.GetFiles(resourceFilePath);
                for (int i = 0; i < files.Length; i++)
                {
                    string f = files[i].Replace(resourceFilePath, "").Replace(".xml", "");

                    // A public file whose name matches a user file gets the public-directory
                    // suffix, so both keys stay distinct in the SortedList.
                    if (list.Contains(f))
                    {
                        list.Add(f + "(公用目录)", true);
                    }
                    else
                    {
                        list.Add(f, true);
                    }
                }

                // Example: a user file b and public files a and b give the sorted keys a, b and
                // suffixed b; the dropdown then holds blank, a, b, suffixed b, so selecting item 3
                // reads entry 2, a public key whose suffix is removed to give b.
                string key = (string)list.GetKey(this.DdlSavedModi.SelectedIndex - 1);
                bool publicFile = (bool)list.GetByIndex(this.DdlSavedModi.SelectedIndex - 1);
                if (publicFile && key.EndsWith("(公用目录)"))
                {
                    key = key.Substring(0, key.Length - "(公用目录)".Length);
                }
                // Public files load through the constructor without context and user files through
                // the one taking the request context; the checkbox is set to match, so a later
                // save or delete targets the same folder.
                if (publicFile)
                {
                    Obj = new ExtPropBatchModi(ext, key);
                }
                else
                {
                    Obj = new ExtPropBatchModi(ext, key, context);
                }
                if (publicFile)
                {
                    CheckBox1.Checked = true;
                }
                else
                {
                    CheckBox1.Checked = false;
                }
            }
            else
            {
                // The blank entry starts a new empty edit.
                Obj = new ExtPropBatchModi(ext, " ");
            }
            this.TxtName.Text = this.Obj.EPBM.batch_name;
            KeepObj();
        }

        /// <summary>
        /// Handles the common-items grid commands; one row at a time is in edit mode, and its
        /// dropdown holds the column chosen for it.
        /// </summary>
        private void DgCommon_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.CommandName == "SelectItem")
            {
                int itemIndex = e.Item.ItemIndex;
                // Before edit mode moves to another row, the row still in edit is dropped if it
                // has no value or no column; otherwise its dropdown column is written back.
                if (DgCommon.EditItemIndex != -1)
                {
                    if (Obj.CommonItems[this.DgCommon.EditItemIndex].col_value == ""
                        || Obj.CommonItems[this.DgCommon.EditItemIndex].col_name == "")
                    {
                        Obj.DelCommonItem(Obj.CommonItems[this.DgCommon.EditItemIndex].col_name);
                        KeepObj();
                        // Dropping a row at or above the clicked one shifts the clicked row up:
                        // with edit row 1 removed and row 3 clicked, the index becomes 2.
                        if (DgCommon.EditItemIndex <= itemIndex)
                        {
                            --itemIndex;
                        }
                    }
                    else
                    {
                        string col_name = ((DropDownList)DgCommon.Items[DgCommon.EditItemIndex].FindControl("DdlCommonItemTitle")).SelectedValue;
                        this.Obj.CommonItems[this.DgCommon.EditItemIndex].col_name = col_name;
                        KeepObj();
                        DgCommon.EditItemIndex = e.Item.ItemIndex;
                        Bind();
                    }
                }
                DgCommon.EditItemIndex = itemIndex;
            }
            if (e.CommandName == "SetItemValue")
            {
                DgCommon.EditItemIndex = e.Item.ItemIndex;
                string col_name = null;
                // The posted column is read before Bind rebinds the grid and replaces its row
                // controls; FindControl returns null when the row holds no such dropdown.
                object obj = DgCommon.Items[e.Item.ItemIndex].FindControl("DdlCommonItemTitle");
                if (obj != null)
                {
                    col_name = ((DropDownList)DgCommon.Items[e.Item.ItemIndex].FindControl("DdlCommonItemTitle")).SelectedValue;
                }
                Bind();
                if (col_name != null)
                {
                    Obj.CommonItems[e.Item.ItemIndex].col_name = col_name;
                }
                KeepObj();
                DgCommon.EditItemIndex = -1;

                // The Edit and Index tags tell ExpressionEditor1_OK to write the edited expression
                // into this row's col_value.
                ViewState["Edit"] = "DgCommon";
                ViewState["Index"] = e.Item.ItemIndex;
                ExpressionEditor1.Title = "编辑表达式";
                ExpressionEditor1.Expression = this.Obj.CommonItems[e.Item.ItemIndex].col_value;
                ExpressionEditor1.Show();
            }
            if (e.CommandName == "EditItemOK")
            {
                DgCommon.EditItemIndex = e.Item.ItemIndex;
                string col_name = null;
                object obj = DgCommon.Items[e.Item.ItemIndex].FindControl("DdlCommonItemTitle");
                if (obj != null)
                {
                    col_name = ((DropDownList)DgCommon.Items[e.Item.ItemIndex].FindControl("DdlCommonItemTitle")).SelectedValue;
                }
                Bind();
                if (col_name != null)
                {
                    this.Obj.CommonItems[e.Item.ItemIndex].col_name = col_name;
                }
                KeepObj();
                DgCommon.EditItemIndex = -1;
            }
            // Cancelling a row that still has no value removes it, so an item added empty by
            // BtnCommonAddItem disappears again.
            if (e.CommandName == "EditItemCancel")
            {
                if (Obj.CommonItems[e.Item.ItemIndex].col_value == "")
                {
                    Obj.DelCommonItem(Obj.CommonItems[e.Item.ItemIndex].col_name);
                    KeepObj();
                }
                DgCommon.EditItemIndex = -1;
            }
            if (e.CommandName == "Delete")
            {
                // Deletion is keyed by the row's col_name.
                Obj.DelCommonItem(Obj.CommonItems[e.Item.ItemIndex].col_name);
                KeepObj();
            }
        }

        /// <summary>
        /// Tab 0 shows the common items and any other tab shows the condition panel; Bind follows
        /// PnlCommon's visibility.
        /// </summary>
        private void WebTab1_TabIndexChanged(object sender, EventArgs e)
        {
            if (this.WebTab1.ActiveTab == 0)
            {
                this.PnlCommon.Visible = true;
                this.PnlCondition.Visible = false;
            }
            else
            {
                this.PnlCommon.Visible = false;
                this.PnlCondition.Visible = true;
            }
        }

        /// <summary>
        /// Switches panels for the newly chosen combined index, where parameters start at
        /// Formulas.Length.
        /// </summary>
        private void DdlCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = DdlCondition.SelectedIndex;
            if (idx >= Obj.Formulas.Length)
            {
                this.PnlParameter.Visible = true;
                this.PnlFormula.Visible = false;
            }
            else
            {
                this.PnlParameter.Visible = false;
                this.PnlFormula.Visible = true;
            }
        }

        #region ItemEType Methods
        /// <summary>
        /// Opens the etype picker with the current selection URL-encoded into its query string;
        /// ModalDialog1_SelectOK receives the result.
        /// </summary>
        private void BtnEtype_Click(object sender, System.EventArgs e)
        {
            this.ModalDialog1.Visible = true;
            ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value=" + HttpUtility.UrlEncode(this.Obj.ES.ToString());
        }

        /// <summary>
        /// Descriptions of all formulas followed by all parameters, the order every combined index
        /// on this page assumes; 2 formulas and 1 parameter give 3 entries, with the parameter at
        /// index 2.
        /// </summary>
        protected string[] conditions
        {
            get
            {
                string[] cnds = new string[this.Obj.Formulas.Length + this.Obj.Parameters.Length];
                int i = 0;
                for (; i < this.Obj.Formulas.Length; i++)
                {
                    cnds[i] = this.Obj.Formulas[i].decsription;
                }
                for (; i < this.Obj.Parameters.Length + Obj.Formulas.Length; i++)
                {
                    cnds[i] = this.Obj.Parameters[i - this.Obj.Formulas.Length].decsription;
                }
                return cnds;
            }
        }

        /// <summary>
        /// Replaces the etype selection with the dialog's returned string; OnPreRender then
        /// rebuilds the field manager from it.
        /// </summary>
        private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
        {
            string str = this.ModalDialog1.ReturnValue;
            this.Obj.ES = new EtypeSelection(str);
            KeepObj();
        }
        #endregion
        /// <summary>
        /// Opens the editor on the batch-wide condition and tags the edit, so the OK handler writes
        /// the result to batch_condition.
        /// </summary>
        private void BtnCondition_Click(object sender, System.EventArgs e)
        {
            ViewState["Edit"] = "BtnCondition";
            ExpressionEditor1.Title = "设置条件";
            ExpressionEditor1.Expression = this.Obj.EPBM.batch_condition;
            ExpressionEditor1.Show();
        }

        /// <summary>
        /// Routes the edited expression by the Edit tag set when the editor was opened; formula and
        /// parameter targets come from the current DdlCondition index, and row or division targets
        /// from the stored Index.
        /// </summary>
        private void ExpressionEditor1_OK(object sender, EventArgs e)
        {
            string edit = (string)ViewState["Edit"];
            if (edit == "DgCommon")
            {
                int index = (int)ViewState["Index"];
                Obj.CommonItems[index].col_value = ExpressionEditor1.Expression;
            }
            if (edit == "DgFormula")
            {
                // Returns when the selected entry is a parameter rather than a formula.
                int index = this.DdlCondition.SelectedIndex;
                if (Obj.Formulas.Length <= index)
                {
                    return;
                }
                Salary.DataModi.ExtPropertyBatchModi.DSExtBatchModi.FormulaRow row = this.Obj.Formulas[index];
                index = (int)ViewState["Index"];
                row.GetFormulaItemRows()[index].col_value = ExpressionEditor1.Expression;
            }
            if (edit == "BtnCondition")
            {
                Obj.EPBM.batch_condition = ExpressionEditor1.Expression;
            }
            if (edit == "BtnItemCondition")
            {
                int idx = DdlCondition.SelectedIndex;
                if (Obj.Formulas.Length > idx)
                {
                    Obj.Formulas[idx].condition = ExpressionEditor1.Expression;
                }
                else
                {
                    Obj.Parameters[idx - Obj.Formulas.Length].condition = ExpressionEditor1.Expression;
                }
            }
            if (edit == "DgDiv")
            {
                // The combined index minus Formulas.Length gives the parameter's position.
                int idx = DdlCondition.SelectedIndex - Obj.Formulas.Length;
                if (Obj.Parameters.Length <= idx)
                {
                    return;
                }
                Salary.DataModi.ExtPropertyBatchModi.DSExtBatchModi.ParameterRow row = this.Obj.Parameters[idx];
                idx = (int)ViewState["Index"];
                // Division index 0 to 3 maps to div1 to div4; any other index changes nothing.
                if (idx == 0) { row.div1 = ExpressionEditor1.Expression; }
                if (idx == 1) { row.div2 = ExpressionEditor1.Expression; }
                if (idx == 2) { row.div3 = ExpressionEditor1.Expression; }
                if (idx == 3) { row.div4 = ExpressionEditor1.Expression; }
            }
            KeepObj();
        }

        /// <summary>
        /// Adds a common item for a field not yet used. The row in edit is first dropped if
        /// incomplete or given its chosen column, then Fields is scanned from index 1, skipping the
        /// blank.
        /// </summary>
        private void BtnCommonAddItem_Click(object sender, System.EventArgs e)
        {
            if (DgCommon.EditItemIndex != -1)
            {
                if (Obj.CommonItems[this.DgCommon.EditItemIndex].col_value == ""
                    || Obj.CommonItems[this.DgCommon.EditItemIndex].col_name == "")
                {
                    Obj.DelCommonItem(Obj.CommonItems[DgCommon.EditItemIndex].col_name);
                    KeepObj();
                }
                else
                {
                    DataGridItem di = this.DgCommon.Items[DgCommon.EditItemIndex];
                    string col_name = ((DropDownList)di.FindControl("DdlCommonItemTitle")).SelectedValue;
                    this.Obj.CommonItems[DgCommon.EditItemIndex].col_name = col_name;
                    KeepObj();
                }
            }
            string item = "";
            // The scan does not stop at the first hit, so it keeps the last unused field: with
            // fields A, B and C and an item on A, it picks C.
            for (int i = 1; i < this.Fields.Length; i++)
            {
                int j = 0;
                for (; j < this.Obj.CommonItems.Length; j++)
                {
                    if (this.Fields[i] == Obj.CommonItems[j].col_name)
                    {
                        break;
                    }
                }
                if (j == this.Obj.CommonItems.Length)
                {
                    item = this.Fields[i];
                }
            }
            // When every field is already used nothing is added; otherwise the new empty item is
            // put in edit mode as the last row.
            if (item != "")
            {
                this.Obj.SetCommonItem(item, "");

                KeepObj();
                DgCommon.EditItemIndex = this.Obj.CommonItems.Length - 1;
            }

        }

        /// <summary>
        /// Same steps as the common add, applied to the item list of the selected formula; returns
        /// when a parameter is selected.
        /// </summary>
        private void BtnFormulaAddItem_Click(object sender, EventArgs e)
        {
            int cndIdx = DdlCondition.SelectedIndex;
            if (Obj.Formulas.Length <= cndIdx)
            {
                return;
            }
            Salary.DataModi.ExtPropertyBatchModi.DSExtBatchModi.FormulaItemRow[] rows = this.Obj.Formulas[cndIdx].GetFormulaItemRows();
            if (DgFormula.EditItemIndex != -1)
            {
                if (rows[DgFormula.EditItemIndex].col_value == ""
                    || rows[DgFormula.EditItemIndex].col_name == "")
                {
                    this.Obj.DelFormulaItem(this.Obj.Formulas[cndIdx].condition, rows[DgFormula.EditItemIndex].col_name);
                    KeepObj();
                }
                else
                {
                    DataGridItem di = this.DgFormula.Items[DgFormula.EditItemIndex];
                    string col_name = ((DropDownList)di.FindControl("DdlFormulaItemTitle")).SelectedValue;
                    rows[DgFormula.EditItemIndex].col_name = col_name;
                    KeepObj();
                }
            }
            string item = "";
            for (int i = 1; i < this.Fields.Length; i++)
            {
                int j = 0;
                for (; j < rows.Length; j++)
                {
                    if (this.Fields[i] == rows[j].col_name)
                    {
                        break;
                    }
                }
                if (j == rows.Length)
                {
                    item = this.Fields[i];
                }
            }
            if (item != "")
            {
                this.Obj.SetFormulaItem(this.Obj.Formulas[cndIdx].condition, item, "");

                KeepObj();
                // rows was read before the add, so its old length becomes the edit index: with 2
                // rows beforehand, index 2 enters edit mode.
                DgFormula.EditItemIndex = rows.Length;
            }
        }

        /// <summary>
        /// Mirrors the common grid's commands for the selected formula's items, deleting items by
        /// the formula's condition and the item's column; each command returns early when a
        /// parameter is selected.
        /// </summary>
        private void DgFormula_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            int cndIdx = DdlCondition.SelectedIndex;
            if (Obj.Formulas.Length <= cndIdx)
            {
                return;
            }
            Salary.DataModi.ExtPropertyBatchModi.DSExtBatchModi.FormulaItemRow[] rows = this.Obj.Formulas[cndIdx].GetFormulaItemRows();
            if (e.CommandName == "SelectItem")
            {
                int itemIndex = e.Item.ItemIndex;
                if (DgFormula.EditItemIndex != -1)
                {
                    if (rows[DgFormula.EditItemIndex].col_value == ""
                    || rows[DgFormula.EditItemIndex].col_name == "")
                    {
                        this.Obj.DelFormulaItem(this.Obj.Formulas[cndIdx].condition, rows[DgFormula.EditItemIndex].col_name);
                        KeepObj();
                        // Dropping a row at or above the clicked one shifts the clicked row up by
                        // one.
                        if (DgFormula.EditItemIndex <= itemIndex)
                        {
                            --itemIndex;
                        }
                    }
                    else
                    {
                        string col_name = ((DropDownList)DgFormula.Items[DgFormula.EditItemIndex].FindControl("DdlFormulaItemTitle")).SelectedValue;
                        rows[DgFormula.EditItemIndex].col_name = col_name;
                        DgFormula.EditItemIndex = e.Item.ItemIndex;
                        this.DataBind();
                        KeepObj();
                    }
                }
                DgFormula.EditItemIndex = itemIndex;
            }
            if (e.CommandName == "SetItemValue")
            {
                cndIdx = DdlCondition.SelectedIndex;
                if (Obj.Formulas.Length <= cndIdx)
                {
                    return;
                }
                rows = this.Obj.Formulas[cndIdx].GetFormulaItemRows();

                DgFormula.EditItemIndex = e.Item.ItemIndex;
                // The posted column is read before DataBind replaces the row controls.
                string col_name = ((DropDownList)DgFormula.Items[e.Item.ItemIndex].FindControl("DdlFormulaItemTitle")).SelectedValue;
                this.DataBind();
                rows[e.Item.ItemIndex].col_name = col_name;
                KeepObj();
                DgFormula.EditItemIndex = -1;

                // Tags the edit so the OK handler writes into this item of the selected formula.
                ViewState["Edit"] = "DgFormula";
                ViewState["Index"] = e.Item.ItemIndex;
                ExpressionEditor1.Title = "编辑表达式";
                ExpressionEditor1.Expression = rows[e.Item.ItemIndex].col_value;
                ExpressionEditor1.Show();
            }
            if (e.CommandName == "EditItemOK")
            {
                cndIdx = DdlCondition.SelectedIndex;
                if (Obj.Formulas.Length <= cndIdx)
                {
                    return;
                }
                rows = this.Obj.Formulas[cndIdx].GetFormulaItemRows();

                DgFormula.EditItemIndex = e.Item.ItemIndex;
                string col_name = ((DropDownList)DgFormula.Items[e.Item.ItemIndex].FindControl("DdlFormulaItemTitle")).SelectedValue;
                this.DataBind();
                rows[e.Item.ItemIndex].col_name = col_name;
                KeepObj();
                DgFormula.EditItemIndex = -1;
            }
            if (e.CommandName == "EditItemCancel")
            {
                cndIdx = DdlCondition.SelectedIndex;
                if (Obj.Formulas.Length <= cndIdx)
                {
                    return;
                }
                rows = this.Obj.Formulas[cndIdx].GetFormulaItemRows();
                if (rows[e.Item.ItemIndex].col_value == "")
                {
                    Obj.DelFormulaItem(this.Obj.Formulas[cndIdx].condition, rows[e.Item.ItemIndex].col_name);
                    KeepObj();
                }
                DgFormula.EditItemIndex = -1;
            }
            if (e.CommandName == "Delete")
            {
                cndIdx = DdlCondition.SelectedIndex;
                if (Obj.Formulas.Length <= cndIdx)
                {
                    return;
                }
                rows = this.Obj.Formulas[cndIdx].GetFormulaItemRows();
                Obj.DelFormulaItem(this.Obj.Formulas[cndIdx].condition, rows[e.Item.ItemIndex].col_name);
                KeepObj();
            }
        }

        /// <summary>
        /// Opens the editor on one division expression of the selected parameter; the clicked row
        /// number picks div1 to div4 and is kept in ViewState for the OK handler.
        /// </summary>
        private void DgDiv_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            int cndIdx = DdlCondition.SelectedIndex - Obj.Formulas.Length;
            if (Obj.Parameters.Length <= cndIdx)
            {
                return;
            }
            Salary.DataModi.ExtPropertyBatchModi.DSExtBatchModi.ParameterRow row = this.Obj.Parameters[cndIdx];
            ViewState["Edit"] = "DgDiv";
            cndIdx = e.Item.ItemIndex;
            ViewState["Index"] = cndIdx;

            string div = "";
            if (cndIdx == 0) { div = row.div1; }
            if (cndIdx == 1) { div = row.div2; }
            if (cndIdx == 2) { div = row.div3; }
            if (cndIdx == 3) { div = row.div4; }
            ExpressionEditor1.Title = "编辑表达式";
            ExpressionEditor1.Expression = div;
            ExpressionEditor1.Show();

        }

        /// <summary>
        /// Reads the posted text from Request.Form because Bind in Page_Load has already reset
        /// TxtConditionDesc.Text before this event fires; the value goes to the selected formula's
        /// or parameter's description.
        /// </summary>
        private void TxtConditionDesc_TextChanged(object sender, EventArgs e)
        {
            int idx = DdlCondition.SelectedIndex;
            if (Obj.Formulas.Length > idx)
            {
                Obj.Formulas[idx].decsription = Request.Form[TxtConditionDesc.UniqueID];
            }
            else
            {
                Obj.Parameters[idx - Obj.Formulas.Length].decsription = Request.Form[TxtConditionDesc.UniqueID];
            }
            KeepObj();
        }

        /// <summary>
        /// Opens the editor on the selected formula's or parameter's own condition.
        /// </summary>
        private void BtnItemCondition_Click(object sender, EventArgs e)
        {
            int idx = DdlCondition.SelectedIndex;
            ViewState["Edit"] = "BtnItemCondition";
            string cnd;
            if (Obj.Formulas.Length > idx)
            {
                cnd = Obj.Formulas[idx].condition;
            }
            else
            {
                cnd = Obj.Parameters[idx - Obj.Formulas.Length].condition;
            }
            ExpressionEditor1.Title = "编辑表达式";
            ExpressionEditor1.Expression = cnd;
            ExpressionEditor1.Show();

        }

        /// <summary>
        /// Sets the selected parameter's definition ID from DdlParam, whose values are parameter
        /// IDs; returns when the index lies past the parameter list.
        /// </summary>
        private void DdlParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = DdlCondition.SelectedIndex - Obj.Formulas.Length;
            if (Obj.Parameters.Length <= idx)
            {
                return;
            }
            Obj.Parameters[idx].param_id = int.Parse(this.DdlParam.SelectedValue);
            KeepObj();

        }

        /// <summary>
        /// Deletes the selected formula or parameter by its condition string; PreRender's Bind then
        /// clamps the selection into the shorter list.
        /// </summary>
        private void BtnFormulaDel_Click(object sender, EventArgs e)
        {
            int idx = DdlCondition.SelectedIndex;
            if (Obj.Formulas.Length > idx)
            {
                Obj.DelFormula(Obj.Formulas[idx].condition);
            }
            else
            {
                Obj.DelParameter(Obj.Parameters[idx - Obj.Formulas.Length].condition);
            }
            KeepObj();
        }

        /// <summary>
        /// Adds an unnamed formula with an empty condition and selects the last formula slot, which
        /// sits just before the parameters in the combined list.
        /// </summary>
        private void BtnFormulaNew_Click(object sender, EventArgs e)
        {
            Obj.AddFormula("", "未命名");

            KeepObj();
            this.DdlConditionSelectedIndex = Obj.Formulas.Length - 1;

            this.PnlParameter.Visible = false;
            this.PnlFormula.Visible = true;
        }

        /// <summary>
        /// Adds an unnamed parameter and selects the last combined entry, counting formulas first.
        /// </summary>
        private void Imagetextbutton2_Click(object sender, EventArgs e)
        {
            this.Obj.SetParameter(1, "", "", "", "", "", "未命名");
            KeepObj();
            this.DdlConditionSelectedIndex = Obj.Formulas.Length + Obj.Parameters.Length - 1;

            this.PnlParameter.Visible = true;
            this.PnlFormula.Visible = false;
        }

        /// <summary>
        /// SelectItem puts a value row in edit mode; EditItemOK stores which division column was
        /// picked for that value.
        /// </summary>
        private void DgVal_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.CommandName == "SelectItem")
            {
                DgVal.EditItemIndex = e.Item.ItemIndex;
            }
            if (e.CommandName == "EditItemOK")
            {
                int idx = DdlCondition.SelectedIndex - Obj.Formulas.Length;
                // Runs only when a parameter is selected, which gives a non-negative index.
                if (idx >= 0)
                {

                    WebContext context = new WebContext(this.Page);
                    int param_id = this.Obj.Parameters[idx].param_id;
                    Parameter para = ParameterDataAccess.SearchByID(param_id, context);
                    para.LoadDetail(context);


                    // The value name comes from the parameter definition at the edited row, the
                    // same order Bind lists values in; the column comes from that row's
                    // DdlParamDiv dropdown.
                    string col_value = para.Vals[DgVal.EditItemIndex].Name;
                    string col_name = ((DropDownList)e.Item.FindControl("DdlParamDiv")).SelectedValue;
                    this.Obj.SetParameterItem(this.Obj.Parameters[idx].condition, col_name, col_value);
                    DgVal.EditItemIndex = -1;
                    KeepObj();
                }
            }
            if (e.CommandName == "EditItemCancel")
            {
                DgVal.EditItemIndex = -1;
            }
        }

        /// <summary>
        /// Saves under the name in TxtName: Path.GetFileName keeps only the last path segment of
        /// that name, and an empty name falls back to a default.
        /// </summary>
        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            string oldItemName = Obj.item_name;
            if (this.TxtName.Text.Trim() != "")
            {
                Obj.item_name = Path.GetFileName(this.TxtName.Text.Trim());
            }
            Obj.item_name = Obj.item_name.Trim();
            if (Obj.item_name == "")
            {
                Obj.item_name = "未命名";
            }
            WebContext context = new WebContext(this.Page);
            // When the name differs from the loaded batch name, the file under the old item name
            // is first deleted from the folder the checkbox picks, so saving under a new name
            // renames rather than copies.
            if (this.Obj.EPBM.batch_name != this.TxtName.Text)
            {
                string keyName = "扩展属性批量修改\\" + this.DdlExtInfo.SelectedItem.Text + "\\" + oldItemName + ".xml";
                string fileName;
                if (this.CheckBox1.Checked)
                {
                    fileName = ApplicationConfiguration.GetResourceFileName(keyName);
                }
                else
                {
                    fileName = ApplicationConfiguration.GetResourceFileName(context.Logon.LoginName, keyName);
                }
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            Obj.EPBM.batch_name = this.TxtName.Text;
            KeepObj();
            // A checked box saves through Save(), an unchecked one through Save(context), matching
            // the folder used for the delete above; the list is then refreshed and selects the
            // batch name.
            if (this.CheckBox1.Checked)
            {
                this.Obj.Save();
            }
            else
            {
                this.Obj.Save(context);
            }
            ListSaved(this.CheckBox1.Checked);
        }

        /// <summary>
        /// Reads Request.Form for the same reason as TxtConditionDesc_TextChanged: Bind has already
        /// reset the text box during Load.
        /// </summary>
        private void TxtDesc_TextChanged(object sender, System.EventArgs e)
        {
            Obj.EPBM.description = Request.Form[TxtDesc.UniqueID];
            KeepObj();
        }

        /// <summary>
        /// Deletes the file for the current item name from the folder the checkbox picks, then
        /// starts a blank edit and refreshes the list.
        /// </summary>
        private void BtnDelete_Click(object sender, System.EventArgs e)
        {
            //删除文件
            string keyName = "扩展属性批量修改\\" + this.DdlExtInfo.SelectedItem.Text + "\\" + this.Obj.item_name + ".xml";
            string fileName;
            if (this.CheckBox1.Checked)
            {
                fileName = ApplicationConfiguration.GetResourceFileName(keyName);
            }
            else
            {
                fileName = ApplicationConfiguration.GetResourceFileName(new WebContext(this.Page).Logon.LoginName, keyName);
            }
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            WebContext context = new WebContext(this.Page);
            string extName = this.DdlExtInfo.SelectedItem.Text;
            ExtTable ext = new ExtTable(extName, context);
            Obj = new Salary.DataModi.ExtPropertyBatchModi.ExtPropBatchModi(ext, " ");
            this.KeepObj();
            this.ListSaved(this.CheckBox1.Checked);
        }

        /// <summary>
        /// Works like save, but takes the name as typed and deletes no old file, so the previous
        /// file stays beside the new one.
        /// </summary>
        private void BtnSaveAs_Click(object sender, System.EventArgs e)
        {
            if (TxtName.Text.Trim() != "")
            {
                Obj.item_name = TxtName.Text;
            }
            else if (this.Obj.item_name.Trim() == "")
            {
                Obj.item_name = "未命名";
            }
            Obj.EPBM.batch_name = this.TxtName.Text;
            KeepObj();
            if (this.CheckBox1.Checked)
            {
                this.Obj.Save();
            }
            else
            {
                Obj.Save(new WebContext(this.Page));
            }
            this.ListSaved(this.CheckBox1.Checked);
        }

        /// <summary>
        /// Starts a blank edit for the current table without touching any saved file.
        /// </summary>
        private void BtnNew_Click(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this.Page);
            string extName = this.DdlExtInfo.SelectedItem.Text;
            ExtTable ext = new ExtTable(extName, context);
            Obj = new Salary.DataModi.ExtPropertyBatchModi.ExtPropBatchModi(ext, " ");
            KeepObj();
        }
        /// <summary>
        /// Fills DdlSavedModi with a leading blank entry and the sorted names of user files and
        /// public files, suffixing public names that clash; DdlSavedModi_SelectedIndexChanged
        /// rebuilds this same order to map an index back to a file.
        /// </summary>
        private void ListSaved(bool PublicDir)
        {
            WebContext context = new WebContext(this.Page);
            string keyName = "扩展属性批量修改\\" + this.DdlExtInfo.SelectedItem.Text + "\\";
            string resourceFilePath = ApplicationConfiguration.GetResourceFileName(context.Logon.LoginName, keyName);
            string[] files = Directory.GetFiles(resourceFilePath);
            System.Collections.SortedList list = new System.Collections.SortedList();
            for (int i = 0; i < files.Length; i++)
            {
                list.Add(files[i].Replace(resourceFilePath, "").Replace(".xml", ""), "0");
            }
            resourceFilePath = ApplicationConfiguration.GetResourceFileName(keyName);
            files = Directory.GetFiles(resourceFilePath);
            for (int i = 0; i < files.Length; i++)
            {
                string f = files[i].Replace(resourceFilePath, "").Replace(".xml", "");

                if (list.Contains(f))
                {
                    list.Add(f + "(公用目录)", "1");
                }
                else
                {
                    list.Add(f, "1");
                }
            }


            string[] items = new string[list.Count + 1];
            items[0] = " ";
            for (int i = 0; i < list.Count; i++)
            {
                items[i + 1] = (string)list.GetKey(i);
            }
            this.DdlSavedModi.DataSource = items;
            this.DdlSavedModi.DataBind();
            // Selects the current batch name, preferring the suffixed public entry when PublicDir
            // is set and that key exists.
            if (PublicDir)
            {
                if (list.Contains(this.Obj.EPBM.batch_name + "(公用目录)"))
                {
                    this.DdlSavedModi.SelectedValue = this.Obj.EPBM.batch_name + "(公用目录)";
                }
                else
                {
                    this.DdlSavedModi.SelectedValue = this.Obj.EPBM.batch_name;
                }
            }
            else
            {
                this.DdlSavedModi.SelectedValue = this.Obj.EPBM.batch_name;
            }
        }
	}
}
