/*
 * Shows every batch in a grid, sends the add button to BatchModiForm.aspx with no ID, and handles
 * row commands. Select opens the same form with the row's BatchID. Delete removes the batch inside
 * a transaction and then rebinds the grid. DataBing is the only place the grid is filled: once on
 * first load and again after each successful delete.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Fetch.WebControls;
using Salary.Common.Context;
using Fetch.Common;
using Salary.DataModi.Batch;

/// <summary>
/// 处理首页面批量修改的数据
/// </summary>

namespace Salary.Web.DataModi
{
    public class BatchModiListForm : System.Web.UI.Page
    {
        protected TextButton btnAdd;
        protected System.Web.UI.WebControls.DataGrid dgBatchs;
        protected Fetch.WebControls.ModalDialog ModalDialog1;
        private WebCommonDialog Dialog;
        /// <summary>
        /// Set only inside DataBing for the current request; nothing else reads it.
        /// </summary>
        private BatchList bl = null;

        private void Page_Load(object sender, System.EventArgs e)
        {
            Dialog = new WebCommonDialog(this);
            // Binding only on first load lets postbacks rebuild the grid rows from view state, so
            // ItemCommand can still find the clicked row's controls.
            if (!IsPostBack)
                DataBing();
        }
        private void DataBing()
        {
            bl = BatchDataAccess.GetAllBatch(new WebContext(this));

            this.dgBatchs.DataSource = bl;
            this.dgBatchs.DataBind();
        }

        protected override void OnInit(EventArgs e)
        {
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
        private void InitializeComponent()
        {
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.dgBatchs.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgBatchs_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("BatchModiForm.aspx");
        }

        private void dgBatchs_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The row's LblBatchID label carries the key; for Delete its text must parse as a Guid
            // or the constructor throws into the catch below.
            Label tmpLabel = (Label)e.Item.FindControl("LblBatchID");
            string BatchID = tmpLabel.Text;
            switch (e.CommandName)
            {
                case "Select":
                    Response.Redirect("BatchModiForm.aspx?BatchID=" + BatchID);
                    break;
                case "Delete":
                    WebContext context = new WebContext(this);
                        try
                        {
                            // Lookup and delete share one context and transaction; the grid is
                            // rebound only after commit so it reflects the removal.
                            context.BeginTrans();
                            BatchDataAccess.Delete(BatchDataAccess.SearchByID(new Guid(BatchID), context), context);
                            context.Commit();
                            DataBing();
                        }
                        catch (System.Exception ex)
                        {
                            // Any failure, including a bad Guid, rolls back and reports through
                            // the dialog; finally closes the context on both paths.
                            context.Rollback();
                            Dialog.ShowError("删除错误!!!", ex);
                        }
                        finally
                        {
                            context.Close();
                        }
                    break;
                default:
                    break;
            }
        }
    }
}
