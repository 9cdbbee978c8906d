/*
 * Shows parameters in a grid that can be narrowed by a category picked from a drop-down or typed
 * into a search box, and sends the user to the parameter's data page when a row is selected. The
 * first request fills the category list and binds every parameter. Later requests rebind the grid
 * only from the filter handlers, and those handlers pass a category string to ListByCategory.
 */
namespace Salary.Web.Purview {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Fetch.WebControls;

    public class XJParamListForm : System.Web.UI.Page {
        protected System.Web.UI.WebControls.DataGrid dgParams;
        protected ModalDialog ModalDialog1;
        protected System.Web.UI.WebControls.DropDownList ddlCategory;
        protected System.Web.UI.WebControls.Label Labelxx;
        protected System.Web.UI.WebControls.TextBox txtselect;
        protected TextButton Textbutton2;
        protected TextButton TextButton3;

        /// <summary>
        /// The setup runs only on the first request. On postbacks the grid and drop-down are
        /// refilled here only if a filter handler rebinds them.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e) {
            // 在此处放置用户代码以初始化页面
            if(!Page.IsPostBack) { // UI initialization
                // The categories are filled before the grid is bound, so the drop-down is ready on
                // the first render.
                CategoryDataBind();

                // The context is closed as soon as the array comes back. Binding then works on the
                // array already fetched and needs no open context.
                Salary.Common.Context.WebContext context=new Salary.Common.Context.WebContext(this.Page,true);

                Salary.Rule.Parameter.Parameter[] pars=Salary.Rule.Parameter.ParameterDataAccess.List(context);
                context.Close();
                dgParams.DataSource=pars;dgParams.DataBind();
            }
        }

        protected override void OnInit(EventArgs e) {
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
            this.ddlCategory.SelectedIndexChanged += new System.EventHandler(this.ddlCategory_SelectedIndexChanged);
            this.txtselect.TextChanged += new System.EventHandler(this.txtselect_TextChanged);
            this.Textbutton2.Click += new System.EventHandler(this.Textbutton2_Click);
            this.TextButton3.Click += new System.EventHandler(this.TextButton3_Click);
            this.dgParams.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgParams_ItemCommand);
            this.ModalDialog1.SelectOK += new System.EventHandler(this.ModalDialog1_SelectOK);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        private void TextButton3_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Cell 0 of each grid row holds the parameter id as text. Both commands read it from
        /// there.
        /// </summary>
        private void dgParams_ItemCommand(object source,System.Web.UI.WebControls.DataGridCommandEventArgs e) {

            switch(e.CommandName) {
                case "Select": // select it
                {
                    string id=e.Item.Cells[0].Text;
                    // Passing true ends the response at once, so the break after this block is
                    // never reached for this command.
                    Response.Redirect("../LANLEFEN/XJParamData.aspx?param_id="+id,true);
                }
                    break;
                case "Etype":
                {
                    string id=e.Item.Cells[0].Text;
                    Salary.Common.Context.WebContext context=new Salary.Common.Context.WebContext(this.Page,true);
                    new Salary.Rule.Parameter.Parameter(int.Parse(id),"");
                    context.Close();
                }
                    break;
            }

        }

        private void ModalDialog1_SelectOK(object sender, System.EventArgs e) {
        string returnvalue=ModalDialog1.ReturnValue;

            Salary.Common.Context.WebContext context=new Salary.Common.Context.WebContext(this,true);
            new Salary.Rule.Parameter.Parameter(((int)ViewState["SelectedID"]),"");
            context.Close();
        }

        private void ddlCategory_SelectedIndexChanged(object sender, System.EventArgs e) {
            // The filter uses the item's display text, not its value, so the leading fixed entry
            // is sent as that text.
            dgParams.DataSource=Salary.Rule.Parameter.ParameterDataAccess.ListByCategory(ddlCategory.SelectedItem.Text,new Salary.Common.Context.WebContext(this));
            dgParams.DataBind();
            dgParams.EditItemIndex=-1;
        }

        private void CategoryDataBind() {
            ddlCategory.Items.Clear();

            // A fixed first entry is added before the loaded names, so index 0 never holds a
            // loaded category. Null entries in the returned array are skipped.
            string[] categorys=Salary.Rule.Parameter.ParameterDataAccess.Categorys(new Salary.Common.Context.WebContext(this));
            ddlCategory.Items.Add("全部");
            for(int i=0;i<categorys.Length;i++)
                if(categorys[i]!=null)
                    ddlCategory.Items.Add(categorys[i]);

        }

        private void Textbutton2_Click(object sender, System.EventArgs e)
        {
            // The search text is trimmed and then takes the same ListByCategory path as the
            // drop-down, so typed text is matched as a category name.
            dgParams.DataSource=Salary.Rule.Parameter.ParameterDataAccess.ListByCategory(this.txtselect.Text.Trim(),new Salary.Common.Context.WebContext(this));
            dgParams.DataBind();
            dgParams.EditItemIndex=-1;
        }

        private void txtselect_TextChanged(object sender, System.EventArgs e)
        {
            // A text change reuses the search button's handler, so typing and clicking filter the
            // same way.
            this.Textbutton2_Click(sender,e);
        }

    }
}
