namespace Salary.Web.Feedback
{
    public partial class SanctionForm
    {
        protected System.Web.UI.WebControls.Label LblDeptName;
        protected System.Web.UI.WebControls.Label labelRecord;
        protected System.Web.UI.WebControls.TextBox TxtPage;
        protected System.Web.UI.WebControls.Label labelPage;
        protected System.Web.UI.WebControls.DropDownList DDLEmp;
        protected System.Web.UI.WebControls.Table TblKeyTitle;
        protected System.Web.UI.WebControls.Table TblDataTitle;
        protected System.Web.UI.WebControls.Table TblKey;
        protected System.Web.UI.WebControls.Table TblData;
        protected System.Web.UI.WebControls.Panel PnlGrid;
        protected System.Web.UI.HtmlControls.HtmlTable Table0;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hid_rybm;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hid_eid;
        protected System.Web.UI.WebControls.DropDownList DDLTab;
        protected System.Web.UI.WebControls.Panel PnlCheck;
        protected System.Web.UI.WebControls.Panel PnlAddInfo;
        protected System.Web.UI.WebControls.Panel PanelDeptList;
        protected System.Web.UI.WebControls.Panel PnlDeptList;
    }
}
