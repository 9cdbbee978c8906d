/*
 * On the first request, fills file_id from attachment_id for every TID_EMP_MONTH_INFO row whose
 * file_id is null. It does this one UPDATE per row, keyed by emp_id, update_time and
 * update_user_id.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.DataModi;
using Salary.Rule;

namespace Salary.Web.Special.TFGZ
{
    /// <summary>
    /// SetEfc02Form 的摘要说明。
    /// </summary>
    public partial class SetEfc02Form : System.Web.UI.Page
    {

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                string strSQL = "SELECT * FROM TID_EMP_MONTH_INFO where file_id is null ";
                DataSet ds = DBOperPub.instance.ExecDataSet(strSQL, "v_month");
                DataRow drow;


                // A postback skips this, so the backfill runs only on an initial GET.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    drow = ds.Tables[0].Rows[i];
                    // Every row sharing the same three key values gets this attachment_id.
                    // update_time is compared as the text its DataRow value's ToString produces.
                    strSQL = "update TID_EMP_MONTH_INFO set file_id ='" + drow["attachment_id"].ToString().Replace("'", "''") + "'where  emp_id ='" + drow["emp_id"].ToString().Replace("'", "''") + "' and update_time ='" + drow["update_time"].ToString().Replace("'", "''") + "' and  update_user_id ='" + drow["update_user_id"].ToString().Replace("'", "''") + "'";

                    // ExecDataSet is used here only to run the UPDATE; its return value is
                    // discarded.
                    DBOperPub.instance.ExecDataSet(strSQL, "v");
                }

              
                

        }
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

       }
}
