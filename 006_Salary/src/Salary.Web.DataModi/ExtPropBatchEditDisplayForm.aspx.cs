/*
 * Web page that shows a saved batch modification of an extension table and runs it against the
 * current runtime scope. The batch is an ExtPropBatchModi held in ViewState between requests. It
 * is rebuilt whenever the table or saved-batch dropdown changes, restored on every postback, and
 * rendered in OnPreRender. There, GetDFM configures the expression editor and Bind fills either
 * the common-items grid or the grids for one formula or parameter condition. Query arguments can
 * preselect the table and batch, switch off supplement mode, or execute the batch straight away.
 * Execution first checks write permission on the table.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.DataConfig.Field;
using Salary.DataModi.ExtPropertyBatchModi;
using Salary.Common.Field;
using Salary.Common.Expression;
using Salary.Rule.Parameter;
using Parameter = Salary.Rule.Parameter.Parameter;
using Salary.Common.Context;
using DataRow=Salary.DataModi.ExtPropertyBatchModi.DSExtBatchModi.ParameterItemRow;
using Fetch.Common;
using Salary.Purview;

namespace Salary.Web.DataModi
{
    public class ExtPropBatchEditDisplayForm : Salary.UIP.WebViewBase
    {
        protected System.Web.UI.WebControls.DropDownList DdlExtInfo;
        protected System.Web.UI.WebControls.DropDownList DdlSavedModi;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label TxtDesc;
        protected Fetch.WebControls.ModalDialog ModalDialog1;
        protected Fetch.WebControls.WebTabItem WebTabItem1;
        protected Fetch.WebControls.WebTabItem WebTabItem2;
        protected Fetch.WebControls.WebTab WebTab1;
        protected System.Web.UI.WebControls.Panel PnlCommon;
        protected System.Web.UI.WebControls.DropDownList DdlCondition;
        protected System.Web.UI.WebControls.Panel PnlFormula;
        protected System.Web.UI.WebControls.DataGrid DgDiv;
        protected System.Web.UI.WebControls.DataGrid DgVal;
        protected System.Web.UI.WebControls.Panel PnlParameter;
        protected System.Web.UI.WebControls.Panel PnlCondition;
        protected System.Web.UI.WebControls.DataGrid DgFormula;
        protected System.Web.UI.WebControls.DataGrid DgCommon;
        protected System.Web.UI.WebControls.Label LblCondition;
        protected System.Web.UI.WebControls.Label LblEtype;
        protected System.Web.UI.WebControls.Label LblItemCondition;
        protected System.Web.UI.WebControls.Label LblParam;
        /// <summary>
        /// The batch being shown or executed. It lives in ViewState, so each reassignment must be
        /// followed by KeepObj or the next postback restores the older object.
        /// </summary>
        protected Salary.DataModi.ExtPropertyBatchModi.ExtPropBatchModi Obj;
        protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;
        protected System.Web.UI.WebControls.Button BtnExecute;
        private DataFieldManager _DFM;
        private Fetch.Common.WebCommonDialog Dialog;
        protected Salary.Web.Common.Runtime.RuntimeInfoModule RuntimeInfoModule1;
        private Salary.DataAccess.RuntimeInfo Info;
        /// <summary>
        /// Condition dropdown position captured in Page_Load on postback. Bind rebinds
        /// DdlCondition, which resets its selection, so this value is clamped and written back. On
        /// the first request it stays 0.
        /// </summary>
        private int DdlConditionSelectedIndex;
        private DataFieldManager DFM
        {
            get { return _DFM; }
            // The setter fills ExpressionEditor1 with the manager's common fields and attaches the
            // fixed fields before storing the manager, so the editor is ready once the assignment
            // returns.
            set
            {

                ExpressionEditor1.Fields = value.GetCommonFields();
                ExpressionEditor1.AttachFixFields();
                _DFM = value;
            }
        }

        /// <summary>
        /// Bind uses this for every displayed condition. It comes from the editor, so it is read
        /// after GetDFM has set the editor's fields.
        /// </summary>
        public Salary.Common.Expression.Translater translater
        {
            get{ return ExpressionEditor1.Translater;}
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web
            //窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void Page_Load(object sender, EventArgs e)
        {
            // Event handlers are attached in code on every request, because handlers added at
            // runtime are not kept between postbacks.
            Fetch.Common.WebPowerTools.RegistRootPath(this.Page);
            Dialog  = new Fetch.Common.WebCommonDialog(this.Page);
            this.DdlExtInfo.SelectedIndexChanged += new EventHandler(DdlExtInfo_SelectedIndexChanged);
            this.DdlSavedModi.SelectedIndexChanged += new EventHandler(DdlSavedModi_SelectedIndexChanged);
            this.WebTab1.TabIndexChanged += new EventHandler(WebTab1_TabIndexChanged);
            this.BtnExecute.Click += new EventHandler(BtnExecute_Click);
            WebContext c=new WebContext(this);
            // Init runs on each request, before RuntimeInfoModule1.Info is read or assigned
            // further down.
            RuntimeInfoModule1.Init();
            if( !IsPostBack )
            {
                string[] names = Salary.DataConfig.Field.ExtTable.TableList(c,1);
                this.DdlExtInfo.DataSource = names;
                this.DdlExtInfo.DataBind();
                this.DdlExtInfo.SelectedIndex = 0;
                // Called directly with null arguments, since the handler uses neither. It creates
                // a blank batch for the first table and fills the saved-batch list.
                this.DdlExtInfo_SelectedIndexChanged(null,null);
                // The property and batchName arguments override the dropdown defaults. A missing
                // table falls back to the first listed table.
                string table = GetArgument("property");
                string batchName = GetArgument("batchName");
                if(table == null || table =="")
                {
                    table = this.DdlExtInfo.SelectedItem.Text;
                }
                if(batchName == null || batchName =="")
                {
                    // A blank name becomes a single space, the same value
                    // DdlExtInfo_SelectedIndexChanged uses for a new batch. The test below then
                    // treats it as "no batch named".
                    batchName = " ";
                }
                // When a specific batch is requested, both selectors are hidden so the page shows
                // only that batch.
                if(batchName != " ")
                {
                    this.DdlExtInfo.Visible = false;
                    this.DdlSavedModi.Visible = false;
                }
                ExtTable ext = new ExtTable(table,c);
                Obj = new ExtPropBatchModi(ext,batchName);
                KeepObj();
                string vldMode = GetArgument("Direct");
                // When no runtime info is available, a fresh one is built from the query
                // arguments, starting with department 0 and an empty department list.
                Info = GetRuntimeInfo();
                if (Info==null )
                {
                    Info = new Salary.DataAccess.RuntimeInfo(c);
                    Info.DeptID=0;
                    Info.DeptIDs=new int[0];
                    Info.FromNameValueCollection(GetArguments(), c);
                }
                this.RuntimeInfoModule1.Info =Info;
                string coverMode = GetArgument("CoverMode");
                
                // A case-insensitive match, so "YES" works as well. A missing argument is null,
                // and null compares as less than "yes", so the branch is skipped.
                if (string.Compare(coverMode,"yes",true)==0)
                {
                    Obj.SupplementMode = false;
                    // Saved again because SupplementMode was changed after the earlier KeepObj.
                    KeepObj();
                }
              
                if(string.Compare(vldMode,"yes",true) == 0)
                {
                    // Direct mode executes at once with the Info prepared above. The return only
                    // ends Page_Load, so OnPreRender still renders the page.
                    this.BtnExecute_Click(null,null);
                    return;
                }
            }
            else
            {
                // On postback, Info and Obj are restored before any change or click handler runs,
                // because those handlers read them.
                Info = RuntimeInfoModule1.Info;
                LoadObj();
                DdlConditionSelectedIndex = this.DdlCondition.SelectedIndex;
            }
        }

        private void KeepObj()
        {
            this.ViewState["OBJECT"] = Obj;
        }

        private void LoadObj()
        {
            this.Obj = (ExtPropBatchModi)this.ViewState["OBJECT"];
        }

        
        private void GetDFM()
        {
            WebContext c = new WebContext(this);
            // The field manager is built from the batch's ES value and a time scope for the
            // current context. Assigning DFM triggers the setter that configures the expression
            // editor.
            DFM = new Salary.Common.Field.DataFieldManager(Obj.ES,new Salary.Common.Time.TimeScope(c),c);
        }

        protected string[] conditions
        {
            get{
                // Formula descriptions come first, then parameter descriptions. An index below
                // Formulas.Length names a formula; any other index names Parameters[index -
                // Formulas.Length]. For example, with 2 formulas and 3 parameters the array has 5
                // entries, and index 3 is Parameters[1].
                string[] info = new string[Obj.Formulas.Length+Obj.Parameters.Length];
                int i  =0;
                for(;i<Obj.Formulas.Length;i++)
                {
                    info[i] = Obj.Formulas[i].decsription;
                }
                for(;i<Obj.Parameters.Length+Obj.Formulas.Length;i++)
                {
                    info[i] = Obj.Parameters[i-Obj.Formulas.Length].decsription;
                }
                return info;
            }
        }

        private void Bind()
        {
            WebContext c=new WebContext(this);
            this.TxtDesc.Text = this.Obj.EPBM.description;
            this.LblCondition.Text = translater.Translate(Obj.EPBM.batch_condition); 
            this.LblCondition.ToolTip = new Expression(Obj.EPBM.batch_condition).ToSql(c);

            this.LblEtype.Text = this.Obj.ES.ToStringInHZ();
            // PnlCommon visibility is set by WebTab1_TabIndexChanged, so it decides whether the
            // common grid or the condition view is bound.
            if(this.PnlCommon.Visible)
            {
                this.DgCommon.DataSource = this.Obj.CommonItems;
                this.DgCommon.DataBind();
            }
            else
            {
                string[] condi = conditions;
                this.DdlCondition.DataSource = condi;
                this.DdlCondition.DataBind();
                // With no conditions, both panels are hidden and Bind returns before clamping.
                // Otherwise the clamp would set the index to -1.
                if(condi.Length == 0)
                {
                    this.PnlFormula.Visible = false;
                    this.PnlParameter.Visible = false;
                    return;
                }
                else
                {
                    if(Obj.Formulas.Length == 0)
                    {
                        this.PnlFormula.Visible = false;
                    }
                    if(Obj.Parameters.Length == 0)
                    {
                        this.PnlParameter.Visible = false;
                    }
                }
                // The kept index is clamped to 0..condi.Length-1, because the batch may have
                // changed since it was captured. For example, a saved index of 4 against a batch
                // with 3 conditions becomes 2.
                if(DdlConditionSelectedIndex < 0)
                {
                    DdlConditionSelectedIndex =0;
                }
                if(DdlConditionSelectedIndex>= condi.Length)
                {
                    DdlConditionSelectedIndex =condi.Length-1;
                }
                this.DdlCondition.SelectedIndex = DdlConditionSelectedIndex;
                string condition;
                // The same split as in conditions: indexes past the formulas pick a parameter and
                // show the parameter panel; the others show the formula panel.
                if(DdlConditionSelectedIndex>= Obj.Formulas.Length)
                {
                    condition = Obj.Parameters[DdlConditionSelectedIndex- Obj.Formulas.Length].condition;
                    this.PnlParameter.Visible = true;
                    this.PnlFormula.Visible = false;
                }
                else
                {
                    condition = Obj.Formulas[DdlConditionSelectedIndex].condition;
                    this.PnlFormula.Visible = true;
                    this.PnlParameter.Visible = false;
                }
                this.LblItemCondition.Text = new Expression(condition).ToDisp(translater);
                // The tooltip shows the SQL form of the condition, and the label shows its
                // translated display form.
                this.LblItemCondition.ToolTip = new Expression(condition).ToSql(new WebContext(Page));
                if(this.PnlFormula.Visible)
                {
                    this.DgFormula.DataSource = Obj.Formulas[DdlConditionSelectedIndex].GetFormulaItemRows();
                    this.DgFormula.DataBind();
                }
                if(this.PnlParameter.Visible)
                {
                    int id = Obj.Parameters[DdlConditionSelectedIndex- Obj.Formulas.Length].param_id;
                    // If no parameter is found for param_id, the division and value grids are not
                    // rebound.
                    Parameter p = ParameterDataAccess.SearchByID(id,c);
                    if(p != null)
                    {
                        p.LoadDetail(c);
                        this.LblParam.Text = p.Name;

                        NameValueCollection divs = new NameValueCollection();
                        // Division positions 0 to 3 map to div1 to div4. Any further division gets
                        // an empty string. Each translated value is paired with the parameter's
                        // division name.
                        for(int j =0;j<p.Divs.Count;j++)
                        {
                            string div= "";
                            if(j ==0)
                            {
                                div= Obj.Parameters[DdlConditionSelectedIndex- Obj.Formulas.Length].div1;
                            }
                            if(j ==1)
                            {
                                div= Obj.Parameters[DdlConditionSelectedIndex- Obj.Formulas.Length].div2;
                            }
                            if(j ==2)
                            {
                                div= Obj.Parameters[DdlConditionSelectedIndex- Obj.Formulas.Length].div3;
                            }
                            if(j ==3)
                            {
                                div= Obj.Parameters[DdlConditionSelectedIndex- Obj.Formulas.Length].div4;
                            }
                            div = translater.Translate(div);
                            NameValue vvl = new NameValue(p.Divs[j].Name,div);
                            divs.Add(vvl);
                        }
                        DgDiv.DataSource = divs;
                        DgDiv.DataBind();
                        DataRow[] list1 = Obj.Parameters[DdlConditionSelectedIndex- Obj.Formulas.Length].GetParameterItemRows();
                        // DgDiv has already created its items from the collection, so the same
                        // collection is cleared and refilled for the value grid.
                        divs.Clear();
                        for(int i=0;i<p.Vals.Count;i++)
                        {
                            string name = "";
                            // For each parameter value, the first item row whose col_value equals
                            // the value's name supplies col_name. If no row matches, an empty name
                            // is shown.
                            for(int j=0;j<list1.Length;j++)
                            {
                                if(list1[j].col_value == p.Vals[i].Name)
                                {
                                    name = list1[j].col_name;
                                    break;
                                }
                            }
                            NameValue vvl = new NameValue(p.Vals[i].Name,name);
                            divs.Add(vvl);
                        }
                        DgVal.DataSource = divs;
                        DgVal.DataBind();
                    }
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // GetDFM must run before Bind, so the editor and translater are set up before
            // conditions are translated. Doing both here means changes made by event handlers are
            // shown.
            GetDFM();
            this.Bind();
            base.OnPreRender(e);
        }

        private void WebTab1_TabIndexChanged(object sender, System.EventArgs e)
        {
            // Tab 0 shows the batch's common items. Any other tab shows the per-condition view.
            if (this.WebTab1.ActiveTab==0 )
            {
                PnlCommon.Visible=true;
                PnlCondition.Visible=false;
            }
            else
            {
                PnlCommon.Visible=false;
                PnlCondition.Visible=true;
            }

        }

        private void DdlExtInfo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string table = this.DdlExtInfo.SelectedValue;
            WebContext c = new WebContext(this);
            ExtTable ext = new ExtTable(table,c);
            // Switching tables always starts a blank batch, named with a single space, for the new
            // table. The saved list is then rebuilt for that table.
            Obj = new ExtPropBatchModi(ext," ");
            KeepObj();
            ListSaved(false);
        }

        private void DdlSavedModi_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            WebContext c = new WebContext(this.Page);
            ExtTable table = new ExtTable(this.DdlExtInfo.SelectedItem.Text,c);
            // The blank first entry added by ListSaved has a value that trims to empty. It leads
            // to the else branch, which builds a batch with an empty name.
            if(this.DdlSavedModi.SelectedValue.Trim() != "")
            {
                string dirName = "扩展属性批量修改\\"+this.DdlExtInfo.SelectedItem.Text+"\\";
                #region 添加读取保存公用修改器的功能
                // The list is rebuilt exactly as ListSaved builds it: the user's own files are
                // marked false, then shared files are marked true. A shared name already used by a
                // personal file gets the "(公用目录)" suffix.
                string resourcefilemd = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName( c.Logon.LoginName,dirName);
                string[] filesmd =System.IO.Directory.GetFiles(resourcefilemd);
                SortedList lsNames = new SortedList();
                for(int i=0;i<filesmd.Length;i++)
                {
                    // The directory prefix is stripped from the path, and every ".xml" occurrence
                    // is removed, leaving the batch name used as the key.
                    string fileName = filesmd[i].Replace(resourcefilemd,"").Replace(".xml","");
                    lsNames.Add(fileName,false);
                }
                resourcefilemd = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName( dirName);
                
                filesmd = System.IO.Directory.GetFiles(resourcefilemd);
                //公用修改
                for(int i=0;i<filesmd.Length;i++)
                {
                    string fileName = filesmd[i].Replace(resourcefilemd,"").Replace(".xml","");
                    if(lsNames.Contains(fileName))
                    {
                        lsNames.Add(fileName+"(公用目录)",true);
                    }
                    else
                    {
                        lsNames.Add(fileName,true);
                    }
                    
                }
                // The dropdown index is reduced by 1 because ListSaved puts a blank entry first.
                // This lines up only while both directories list the same files as when the
                // dropdown was filled. The SortedList orders its keys the same way in both
                // methods.
                string name = (string)lsNames.GetKey(DdlSavedModi.SelectedIndex-1);
                bool bPublicDir= (bool)lsNames.GetByIndex(DdlSavedModi.SelectedIndex-1);
                // The display suffix is removed, so the shared file is loaded under its real name.
                if(bPublicDir && name.EndsWith("(公用目录)"))
                {
                    name = name.Substring(0,name.Length-"(公用目录)".Length);
                }
                #endregion
                // Shared batches use the two-argument constructor. The user's own batches also
                // receive the context.
                if(bPublicDir)
                {
                    Obj = new ExtPropBatchModi(table , name);
                }
                else
                {
                    Obj = new ExtPropBatchModi(table ,name, c );
                }
            }
            else
            {
                Obj = new ExtPropBatchModi(table ,"");
            }
            // Keeps whichever object was built, including the blank one.
            KeepObj();
        }


        /// <summary>
        /// Fills DdlSavedModi with a blank entry followed by the sorted names of the user's saved
        /// batches and the shared batches for the selected table. The flag controls whether a
        /// shared duplicate is preferred when the current batch is selected.
        /// </summary>
        private void ListSaved(bool PublicDir)
        {
            WebContext c = new WebContext(this.Page);
            string dirName = "扩展属性批量修改\\"+this.DdlExtInfo.SelectedItem.Text+"\\";
            string resourcefilemd = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName( c.Logon.LoginName,dirName);
            string[] filesmd =System.IO.Directory.GetFiles(resourcefilemd);
            SortedList lsNames = new SortedList();
            for(int i=0;i<filesmd.Length;i++)
            {
                string fileName = filesmd[i].Replace(resourcefilemd,"").Replace(".xml","");
                // The "0" and "1" values mark personal and shared entries. Only the keys are bound
                // to the dropdown.
                lsNames.Add(fileName,"0");
            }
            resourcefilemd = Salary.SystemFramework.ApplicationConfiguration.GetResourceFileName( dirName);
                
            filesmd = System.IO.Directory.GetFiles(resourcefilemd);
            //公用修改
            for(int i=0;i<filesmd.Length;i++)
            {
                string fileName = filesmd[i].Replace(resourcefilemd,"").Replace(".xml","");
                if(lsNames.Contains(fileName))
                {
                    // Adding a key that already exists to a SortedList throws, so a shared name
                    // that clashes with a personal one is stored with a suffix.
                    lsNames.Add(fileName+"(公用目录)","1");
                }
                else
                {
                    lsNames.Add(fileName,"1");
                }
                    
            }

            string[] names = new string[lsNames.Count + 1];
            // Entry 0 is the blank "no saved batch" choice. DdlSavedModi_SelectedIndexChanged
            // relies on it when it subtracts 1 from the selected index.
            names[0] =" ";
            for (int i=0;i<lsNames.Count;i++)
            {
                names[i+1]=(string)lsNames.GetKey(i);
            }

            this.DdlSavedModi.DataSource = names;
            this.DdlSavedModi.DataBind();
            if(PublicDir)
            {
                // When the current batch exists in both directories, the shared copy is selected
                // through its suffixed name. Otherwise the plain name is used.
                if(lsNames.Contains(this.Obj.EPBM.batch_name+"(公用目录)"))
                {
                    this.DdlSavedModi.SelectedValue = Obj.EPBM.batch_name+"(公用目录)";
                }
                else
                {
                    this.DdlSavedModi.SelectedValue = Obj.EPBM.batch_name;
                }
            	
            }
            else
            {
                this.DdlSavedModi.SelectedValue = Obj.EPBM.batch_name;
            }
        }

        private void BtnExecute_Click(object sender, System.EventArgs e)
        {
            WebContext c = new WebContext(this.Page);
            try
            {
                #region 权限验证
                // Write permission is checked on the table with an empty field name, against the
                // runtime scope and Info.EC. Without it the user only gets a message and nothing
                // runs.
                if (!PurviewManager.CanWrite(Info.Scope, 
                    new Salary.Common.Field.DataField(Obj.table.TableName,""), 
                    Info.EC,
                    c))
                {
                    this.Dialog.ShowMessage("缺少修改"+Obj.table.TableName+"的权限");
                    return ;
                }

                #endregion
                if(Obj.Execute(Info,c))
                {
                    // In dialog mode, a startup script alerts and closes the window. Otherwise the
                    // common dialog shows the message. Success is reported to the client either
                    // way.
                    if(this.GetArgument("DialogMode")=="yes")
                    {
                        this.Page.RegisterStartupScript("OnSuccess","<script>alert('修改成功！');window.close();</script>");
                    }
                    else
                    {
                        Dialog.ShowMessage("修改成功！");
                    }	
                    this.ReportFromClient("Success");
                }
                else
                {
                    // When Execute returns false, every entry of ErrorMessage is shown, one per
                    // line.
                    Dialog.ShowMessage(string.Join("\r\n",Obj.ErrorMessage));
                }
            }
            catch(Exception ex)
            {
                // The exception is stored under "Exception" before Report("Error") runs, and is
                // then shown with the batch name.
                this["Exception"]=ex;
                this.Report("Error");
                Dialog.ShowError("执行"+Obj.EPBM.batch_name+"修改失败",ex);
            }
        }
    }
}
