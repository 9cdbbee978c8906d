/*
 * On first load, shows the latest note_date for year_month '201311' among cash notes whose
 * note_code starts with '__', '11' or '12'. The date is placed into logspan.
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
    /// SplitDFC00 的摘要说明。
    /// </summary>
    public partial class SplitDFC00 : System.Web.UI.Page
    {

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // IN compares by equality, so '__' matches that literal prefix, not any two
                // characters.
                string strSQL = "select max(note_date) from salary.tfc00_cash_notes where year_month='201311' and   SUBSTR(note_code,1,2)in('__','11','12')";
                DataSet ds = DBOperPub.instance.ExecDataSet(strSQL, "v_month");
                string date;
                // MAX always returns one row; with no matching notes its value is DBNull, whose
                // ToString gives "", so the span comes out empty.
                if (ds.Tables[0].Rows.Count>0)
                {
                    date = ds.Tables[0].Rows[0][0].ToString();
                }
                else
                date = "";
                // The date text is assigned as HTML, not encoded.
                logspan.InnerHtml = date;

               
                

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
