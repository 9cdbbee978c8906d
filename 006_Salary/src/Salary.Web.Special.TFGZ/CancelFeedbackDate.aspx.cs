/*
 * Lists the departments whose current departmentunfix row has dud03 equal to today's system date,
 * and lets each of them be reset. The Cancel command copies dud02 into dud03 for that department's
 * current row, then the grid is rebound. After the reset the department drops out of the list.
 * "Current" means bgn_date ≤ today < end_date and implement_date ≤ today < disable_date, with
 * dates compared as yyyy-MM-dd strings.
 */
namespace Salary.Web.Special.TFGZ
{
    using Fetch.Common;
    using Salary.Common.Context;
    using Salary.Common.Time;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class CancelFeedbackDate : Page
    {
        protected DataGrid DataGrid2;
        private DataSet ds = null;

        private void DataGrid1_SelectedIndexChanged(object sender, DataGridCommandEventArgs e)
        {
            // Any other grid command skips the update but still rebinds below.
            if (e.CommandName == "Cancel")
            {
                SystemContext context = new SystemContext(null, true);
                string now = DateFormat.Format(TimeController.CurrentDate(context), "yyyy-MM-dd");
                string deptid = ((Label)e.Item.FindControl("DeptID")).Text.Trim();
                // Single quotes in the department ID are doubled before it is placed inside the
                // quoted literal.
                string commandText = "update departmentunfix set dud03 = dud02 where dept_id = '" + deptid.Replace("'", "''") + "'" + "and bgn_date <= '" + now + "' and end_date > '" + now + "' and implement_date <= '" + now + "' and disable_date > '" + now + "'";
                context.ExecuteNonQuery(commandText);
            }
            // Rebinding after the update refreshes the grid from the database.
            this.BindGridSource();
            this.DataGrid2.DataBind();
        }

        private void BindGridSource()
        {
            SystemContext context = new SystemContext(null, true);
            string now = DateFormat.Format(TimeController.CurrentDate(context), "yyyy-MM-dd");
            // The outer query applies the same validity window to departmentfix, so only
            // departments current in both tables are listed.
            string cmdText = "select dept_id as 单位ID,dept_name as 单位名称 from departmentfix where dept_id in " + "(select dept_id from departmentunfix where dud03 = '" + now + "' and bgn_date <= '" + now + "' and end_date > '" + now + "' and implement_date <='" + now + "' and disable_date > '" + now + "') and bgn_date <= '" + now + "' and end_date > '" + now + "' and implement_date <= '" + now + "' and disable_date > '" + now + "'";
            this.ds = new DataSet();
            IDbCommand command = context.GetCommand();
            command.CommandText = cmdText;
            context.db.Fill(command, this.ds);
            this.DataGrid2.DataSource = this.ds;
        }

        private void InitializeComponent()
        {
            this.DataGrid2.ItemCommand += new DataGridCommandEventHandler(this.DataGrid1_SelectedIndexChanged);
            base.Load += new EventHandler(this.Page_Load);
        }

        private void Page_Load(object sender, EventArgs e)
        {
            // Postbacks do not requery, so the grid keeps its view-state rows until a command
            // rebinds it.
            if (!base.IsPostBack)
            {
                WebPowerTools.RegistCssFile(this.Page, "/css/button.css");
                WebPowerTools.RegistCssFile(this.Page, "/css/table.css");
                this.BindGridSource();
                this.DataGrid2.DataBind();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }
    }
}
