/*
 * Employee picker page. On first load it binds a grid of employees whose emp_id starts with a
 * four-character prefix that sorts at or after '1993'. Selection is handled in the browser by a
 * script call on the finish button.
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
using ImServers;
using ImServers.Data;

namespace Salary.Web.Special.TFGZ
{
    /// <summary>
    /// SimpleTReprotForm 的摘要说明。
    /// </summary>
    public partial class SimpleTReprotForm : System.Web.UI.Page
    {
        protected Fetch.WebControls.TextButton BtnFinish;
        protected System.Web.UI.WebControls.DataGrid DgList;
        protected System.Web.UI.WebControls.Panel PnlGrid;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                 
                 
                this.Page.Title = "请选择职员";
                DataSet ds;
                // Returning false cancels the button's postback, so getSelectPerson gets the four
                // column names and BtnFinish_Click runs only if the script path is bypassed.
                BtnFinish.OnClientClick = ("getSelectPerson('emp_id','emp_name','dept_name','sec_name'); return false;");

                // The prefix is compared as text, so '2001' and '1993' pass while '1985' does not.
                String strSQL = ("SELECT t.emp_id,t.emp_name,t.etype_name,dept_name,sec_name"
                                    + " from tid_emp_base_info t    "
                                    + "where SUBSTR(t.emp_id,1,4)>='1993' "
                                    + " Order by t.emp_id"
                                    );
                ds = ImDbUtilx.ExecuteDataSet(strSQL);
                DataView dv1 = new DataView(ds.Tables[0]);
                // CurrentRows excludes deleted rows; a freshly filled set has none, so every
                // fetched row shows.
                dv1.RowStateFilter = DataViewRowState.CurrentRows;
                DgList.DataSource = dv1;
                DgList.DataBind();
        }

       
        }


        private void BtnFinish_Click(object sender, System.EventArgs e)
        {
            // Emits a bare page that only defines a script variable ok set to true.
            Response.Write("<html>");
            Response.Write("<head>");
            Response.Write("<script language='JavaScript'>");
            Response.Write("var ok= true");
            Response.Write("</script>");
            Response.Write("</head>");
            Response.Write("</html>");
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
