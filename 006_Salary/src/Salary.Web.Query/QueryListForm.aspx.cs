/*
 * Lists saved queries filtered by an Etype selection and an alias, and lets the user open, add or
 * delete them. The selection lives in the ES property, which copies its string form into ViewState
 * so it survives postbacks; the alias comes from the drop-down. BindEtype sets the button caption
 * and then rebinds the grid. A dialog return, an alias change or a delete each ends in
 * BindDataGrid, which reads both filters again.
 */
namespace Salary.Web.Query
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Salary.Query;
	using Salary.Query.DataAccess;
	using Salary.Common.Context;
    using Salary.Common.Etype;
    using Salary.Common;


    /// <summary>
    /// QueryListForm 的摘要说明。
    /// </summary>
    public class QueryListForm : System.Web.UI.Page
    {
        protected Fetch.WebControls.TextButton BtnEtype2;
        protected Fetch.WebControls.TextButton btnAdd;
        protected System.Web.UI.WebControls.DropDownList ddlAlias;
        protected Fetch.WebControls.ModalDialog ModalDialog1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.DataGrid dgQuerys;
 
        private EtypeSelection _es;
        /// <summary>
        /// Assign through this setter rather than _es so the string form reaches ViewState;
        /// Page_Load rebuilds the object from that string on every postback.
        /// </summary>
        private EtypeSelection ES
        {
            get { return _es; }
            set 
            { 
                _es = value; 
                ViewState["EtypeSelection"] = value.ToString();
            }
        }


		private void Page_Load(object sender, System.EventArgs e)
		{
            // Handlers are attached on every request, postbacks included, because delegates are
            // not kept between requests and postback events fire after Load.
            this.ModalDialog1.SelectOK += new System.EventHandler(this.ModalDialog1_SelectOK);		
            this.dgQuerys.ItemCommand +=new DataGridCommandEventHandler(dgQuerys_ItemCommand);
            this.BtnEtype2.Click +=new EventHandler(BtnEtype2_Click);
            this.btnAdd.Click +=new EventHandler(btnAdd_Click);

            Context cont = new WebContext(Page);
			if (!IsPostBack)
			{
                string []aliaslist = QueryDataAccess.AliasList(cont);
                this.ES = new EtypeSelection("*0");

				this.ddlAlias.DataSource=aliaslist;
				this.ddlAlias.DataBind();
				// Both items are inserted at index 0, so the final order is an empty item, then
				// the "*" item, then the stored aliases. The empty item starts selected, so the
				// first grid load passes an empty alias.
				ListItem litem=new ListItem("全部别名","*");
				this.ddlAlias.Items.Insert(0,litem);
				litem = new ListItem("","");
				this.ddlAlias.Items.Insert(0,litem);

                this.BindEtype();
				BindDataGrid();
			}
            else
            {
                // The selection is rebuilt from ViewState because the _es field is lost when each
                // request ends.
                this.ES = new EtypeSelection((string)ViewState["EtypeSelection"]);
            }
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
            this.ddlAlias.SelectedIndexChanged +=new EventHandler(ddlAlias_SelectedIndexChanged);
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

        private void BindDataGrid()
        {
            WebContext wcont = new WebContext(Page);
            string strAlias = this.ddlAlias.SelectedValue.ToString();

            Query[] q = QueryDataAccess.SearchQueryByEtypesAndAlias(this.ES.AllEtypes, strAlias
                , wcont);
            this.dgQuerys.DataSource=q;
            this.dgQuerys.DataBind();         
        }

        private void BtnEtype2_Click(object sender, EventArgs e)
        {
            this.ModalDialog1.Visible=true;
            // The current selection is URL-encoded into the dialog address as its Value parameter.
            this.ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value=" + HttpUtility.UrlEncode(this.ES.ToString());
        }

        private void ModalDialog1_SelectOK(object sender, EventArgs e)
        {
            // The dialog's return value replaces the whole selection, and BindEtype then rebinds
            // the grid with it.
            string etypeback = this.ModalDialog1.ReturnValue;
            this.ES = new EtypeSelection(etypeback);
            BindEtype();
        }

        private void BindEtype() 
        {
            // Joins the type names with commas; for example, types A and B give "A,B". No types
            // leaves the string empty, which shows the prompt caption.
            string etypes = "";
            for (int i = 0; i < this.ES.AllEtypes.Count; i++)
            {
                etypes += ES.AllEtypes[i].Name;
                if (i < this.ES.AllEtypes.Count - 1) etypes += ",";
            }
            if (etypes == "")
            {
                this.BtnEtype2.Text = "选择人员类型…";
            }
            else
            {
                this.BtnEtype2.Text = "人员类型：" + etypes;
            }
            BindDataGrid();    
        }    
        private void dgQuerys_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Each grid row carries its query id in the LblQueryID label of its template.
            Label lblQueryId=(Label)e.Item.FindControl("LblQueryID");
            string queryid=lblQueryId.Text.Trim();

            WebContext wcont = new WebContext(Page);
            switch (((LinkButton) e.CommandSource).CommandName)
            {
                case "Select":
                    // Redirect with true ends the response, so the break below is not reached.
                    Response.Redirect("../AjaxNet/default.aspx?queryid=" + queryid, true);
                    break;
                case "Delete":
                    // The Guid constructor throws FormatException if the label text is not a GUID.
                    Guid id = new Guid(queryid);
                    Query q= QueryDataAccess.SearchById(id,wcont);
                    QueryDataAccess.Delete(q,wcont);
                    this.BindDataGrid();
                    break;
                default:
                    break;
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("../AjaxNet/default.aspx");
        }

        /// <summary>
        /// This handler is wired in OnInit, and it only rebinds the grid with the newly selected
        /// alias.
        /// </summary>
        private void ddlAlias_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDataGrid();
        }
    }
}
