using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.WebControls;

using Salary.Web.Rule.Param;

namespace ASPX.special.lanlefen
{
    /// <summary>
    ///		新假参数录入
    /// </summary>
    public partial class xjparamdata : XJParamData
    {

    }
}
