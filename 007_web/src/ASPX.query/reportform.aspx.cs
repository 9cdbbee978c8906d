using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Rule;
using Salary.Common;
using Salary.Web.Query;
using Salary.DataModi;
using Jordao.MasterPages;

namespace ASPX.query {
    public partial class reportform : ReportForm {}
}
