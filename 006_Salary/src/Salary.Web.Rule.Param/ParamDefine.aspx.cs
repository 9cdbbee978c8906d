/*
 * Lets a user build or edit a parameter table definition made of a list of divs, picked through
 * ParamDivListModule1, and a list of value columns edited inline in DgVal. On the first request it
 * loads the parameter named by the param_id query string, or starts a blank one, binds both grids
 * and stores the object in ViewState under "Parameter". Postbacks restore pg from there, and the
 * grid handlers change it and rebind. The ViewState keys "DivEditMode", "SelectDivIndex" and
 * "ValEditMode" carry which div or value row is being edited from one postback to the next. Save
 * and delete each run inside a transaction and then redirect.
 */
namespace Salary.Web.Rule.Param {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Fetch.WebControls;
    using Salary.Web;
    using Salary.Common.Field;
    using Salary.Rule.Parameter;
    using Salary.Common.Context;
    using Fetch.Common;

    public class ParamDefine:System.Web.UI.Page {        
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.DataGrid DgDiv;
        protected System.Web.UI.WebControls.DataGrid DgVal;
        protected System.Web.UI.WebControls.TextBox TxtName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.DropDownList ddl1;
        /// <summary>
        /// The parameter being edited; it is not reloaded from the database on postbacks but comes
        /// back from ViewState["Parameter"].
        /// </summary>
        protected Salary.Rule.Parameter.Parameter pg;
        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
        protected Fetch.WebControls.ImageTextButton BtnDivList;
        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
        protected Fetch.WebControls.ImageTextButton BtnDelete;
        protected Fetch.WebControls.ImageTextButton BtnNew;
        protected Fetch.WebControls.ImageButton BtnSaveAs;
        protected Fetch.WebControls.ImageTextButton BtnSave;
        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
        protected System.Web.UI.WebControls.Panel PnlMain;
        protected System.Web.UI.WebControls.TextBox TxtCategory;
        private Fetch.Common.WebCommonDialog Dialog;

        protected ParamDivListModule ParamDivListModule1;
        private void Page_Load(object sender, System.EventArgs e) {
            // Event subscriptions are not kept between requests, so this runs on every load;
            // without it the module's selection postback would reach no handler.
            this.ParamDivListModule1.ItemSelected+=new EventHandler(ParamDivListModule1_ItemSelected);
            Dialog=new WebCommonDialog(this);
            if(!IsPostBack) {
                WebContext context=new WebContext(this,true);
                string param_id=Request.QueryString["param_id"];
                // A missing or non-integer param_id skips the lookup, leaving pg null so that a
                // blank parameter is created below.
                if(Fetch.Common.PowerTools.IsInteger(param_id)) {

                    pg=ParameterDataAccess.SearchByID(int.Parse(param_id),context);
                    pg.LoadDetail(context);
                    // Page-level data binding runs only when an existing parameter was loaded.
                    this.DataBind();

                }
                if(pg==null) {
                    pg=new Salary.Rule.Parameter.Parameter();
                }
                context.Close();

                this.ViewState["Parameter"]=pg;
                

                if(pg!=null) {
                    DgDiv.DataSource=pg.Divs;
                    DgDiv.DataBind();
                    BindVal();
                }

            } else {
                // If nothing was stored, pg stays null and the handlers below will fail when they
                // use it.
                if(this.ViewState["Parameter"]!=null) {
                    pg=(Salary.Rule.Parameter.Parameter)this.ViewState["Parameter"];
                }
            }


        }

        /// <summary>
        /// Binds the value grid to pg.Vals and makes it visible; every value command ends here, so
        /// EditItemIndex must be set before calling it.
        /// </summary>
        private void BindVal() {
            this.DgVal.DataSource=pg.Vals;
            DgVal.DataBind();
            DgVal.Visible=true;

        }


        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e) {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.BtnSaveAs.Click += new System.EventHandler(this.BtnSaveAs_Click);
            this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.BtnDivList.Click += new System.EventHandler(this.BtnDivList_Click);
            this.DgDiv.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgDiv_ItemCommand);
            this.DgVal.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgVal_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion



        /// <summary>
        /// msg goes unescaped inside a double-quoted script string, and RegisterStartupScript emits
        /// only one script per key on a page.
        /// </summary>
        private void RegistError(string key,string msg) {

            this.Page.RegisterStartupScript(key,
                string.Format("<script language=javascript>alert(\"{0}\")</script>",msg));

        }

        private void RegistKey13Function() {
            //key13 不允许换行
            WebPowerTools.RegistScriptFile(this, "/aspnet_client/Salary.Net/key13.js");
        }


        private void DgDiv_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
            // pg addresses divs and values by one-based position, so grid row 0 becomes position
            // 1; for example, the third row (ItemIndex 2) is index 3.
            int index=e.Item.ItemIndex+1;

            switch(((LinkButton)e.CommandSource).CommandName) {
                case "Update":
                    // Update changes nothing yet: it records the mode and position and opens the
                    // picker, and the replacement happens in ParamDivListModule1_ItemSelected on a
                    // later postback.
                    this.ViewState["DivEditMode"]="Update";
                    this.ViewState["SelectDivIndex"]=index;
                    this.ParamDivListModule1.Show();
                    return;
                case "Delete":
                    pg.UnSetDiv(index);
                    DgDiv.DataSource=pg.Divs;
                    DgDiv.DataBind();
                    return;
                case "Add":
                    this.ViewState["DivEditMode"]="Add";
                    this.ParamDivListModule1.Show();
                    return;
                default:
                    return;
            }
        }

        private void DgVal_ItemCommand(object source,DataGridCommandEventArgs e) {
            int index=e.Item.ItemIndex+1;

            switch(((LinkButton)e.CommandSource).CommandName) {
                case "Add":
                    // Appends a placeholder at position Count+1 with type String and length "20"
                    // and opens it for editing; with 2 values it adds "数值3" and sets EditItemIndex
                    // to 2.
                    this.pg.SetVal(pg.Vals.Count+1,"数值"+(pg.Vals.Count+1),SupportedType.String,"20");
                    this.DgVal.EditItemIndex=pg.Vals.Count-1;
                    this.ViewState["Parameter"]=pg;
                    this.ViewState["ValEditMode"]="Add";
                    BindVal();
                    return;
                case "Edit":
                    this.ViewState["ValEditMode"]="Edit";
                    this.DgVal.EditItemIndex=index-1;
                    BindVal();
                    break;
                case "Update":
                    string s0=((TableRow)e.Item).Cells[0].Controls[0].GetType().FullName;
                    string s1=((TableRow)e.Item).Cells[0].Controls[1].GetType().FullName;
                    string s2=((TableRow)e.Item).Cells[0].Controls[2].GetType().FullName;

                    // Reads the edit template by position: Controls[1] of cells 0, 1 and 2 must be
                    // the name TextBox, the type DropDownList and the length TextBox, or these
                    // casts throw.
                    string name=((TextBox)((TableRow)e.Item).Cells[0].Controls[1]).Text;
                    SupportedType type=new SupportedType(((DropDownList)((TableRow)e.Item).Cells[1].Controls[1]).SelectedValue);
                    string len=((TextBox)((TableRow)e.Item).Cells[2].Controls[1]).Text;
                    // Calling SetVal with the row's existing position overwrites that value in
                    // place.
                    this.pg.SetVal(index,name,type,len);

                    this.ViewState["Parameter"]=pg;
                    this.ViewState["ValEditMode"]="";

                    this.DgVal.EditItemIndex= -1;
                    BindVal();
                    break;
                case "Delete":
                    this.pg.UnSetVal(index);
                    this.ViewState["Parameter"]=pg;
                    BindVal();

                    break;
                case "Cancel":
                    // Cancelling a row that Add just created removes the placeholder so it does
                    // not stay in the list; cancelling an Edit only leaves edit mode.
                    if((string)ViewState["ValEditMode"] =="Add") {
                        this.pg.UnSetVal(index);
                        this.DgVal.EditItemIndex= -1;
                        BindVal();
                    } else {
                        this.DgVal.EditItemIndex= -1;
                        BindVal();
                    }
                    this.ViewState["ValEditMode"]="";
                    break;
            }
        }


        private void BtnSave_Click(object sender,System.EventArgs e) {
            try {
                // The text boxes are copied into pg before the check so that the name rule tests
                // the user's current input.
                pg.Name=this.TxtName.Text;
                pg.Category=TxtCategory.Text;

                // At least one div, at least one value and a non-empty name are required;
                // otherwise an alert is shown and nothing is written.
                if(pg.Divs.Count==0||pg.Vals.Count==0||pg.Name=="") {

                    RegistError("ParamDefineSave","请提供足够的资料");

                    return;
                }
                WebContext context=new WebContext(this);

                // Save and Commit must both finish before the redirect to ParamData.aspx, whose
                // query string uses pg.ID.
                context.BeginTrans();
                try {
                    pg.Save(context);

                    context.Commit();

                    Response.Redirect("ParamData.aspx?param_id="+pg.ID,true);

                } catch(Exception ex) {
                    Dialog.ShowError("保存参数表定义失败。",ex);

                    context.Rollback();
                } finally {
                    context.Close();
                }
            } catch(Exception ex_0) {
                Dialog.ShowError("保存参数表定义失败",ex_0);
            }
        }


        private void ParamDivListModule1_ItemSelected(object sender,System.EventArgs e) {
            int divid=ParamDivListModule1.SelectedID;

            object objEditMode=this.ViewState["DivEditMode"];
            // If no div grid command has set a mode, the chosen div is appended.
            if(objEditMode==null) objEditMode="Add";
            string EditMode=(string)objEditMode;

            // Only the id comes from the picker; the div's remaining data is read from the
            // database through a context opened just for this read.
            Salary.Rule.Parameter.ParamDiv div=new Salary.Rule.Parameter.ParamDiv(divid);

            WebContext context=new WebContext(this.Page,true);
            div.LoadFromDB(div.ID,context);
            context.Close();

            switch(EditMode) {
            case "Add":
                this.pg.SetDiv(pg.Divs.Count+1,div);
                break;
            case "Update":
                // SelectDivIndex is the one-based position stored by the div grid's Update
                // command, so the div at that position is replaced.
                this.pg.SetDiv((int)ViewState["SelectDivIndex"],div);
                break;
            }

            this.ViewState["Parameter"]=pg;

            DgDiv.DataSource=pg.Divs;
            DgDiv.DataBind();


        }

        private void BtnNew_Click(object sender,EventArgs e) {
            // Reloading the page without param_id gives a blank parameter.
            this.Response.Redirect(this.Request.ApplicationPath.TrimEnd('/')+"/Rule/Param/ParamDefine.aspx",true);
        }

        private void BtnSaveAs_Click(object sender,EventArgs e) {
            // The ID is reset to 0 and the name prefixed, then the ordinary save handler runs; it
            // ignores its sender and argument, so nulls are passed.
            pg.ID=0;
            pg.Name="复件"+pg.Name;
            BtnSave_Click(null,null);
        }



        private void BtnDelete_Click(object sender,EventArgs e) {
            WebContext context=new WebContext(this.Page);
            context.BeginTrans();
            try {
                // The delete commits before the redirect to a blank definition page; on failure it
                // is rolled back and the error is shown.
                ParameterDataAccess.Delete(pg,context);
                context.Commit();

                this.Response.Redirect(this.Request.ApplicationPath.TrimEnd('/')+"/Rule/Param/ParamDefine.aspx",true);
            }
            catch(Exception ex) {
                context.Rollback();
                Dialog.ShowError("删除参数表出错",ex);
            }
            finally {
                context.Close();
            }
        }

        private void BtnDivList_Click(object sender, EventArgs e) {
            // Passing false redirects without ending the current response, so the rest of the page
            // lifecycle still runs.
            this.Response.Redirect("ParamListForm.aspx",false);
        }
    }
}
