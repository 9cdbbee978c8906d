namespace ASPX.common.runtime
{
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Salary.Common;
    using Salary.Rule;
    using Fetch.WebControls;
    using Salary.Web;
    using Salary.DataModi;
    using Salary.Purview;
    using Special.TFGZ.ZS;
    using Salary.Web.Common.Runtime;
	using Salary.Web.Common;
	
	using Jordao.MasterPages;
	using Jordao.Data;
	
	///<summary>
	///RuntimeInfoModule
	///
	///ASCX:RuntimeInfoModule
	///
	///</summary>
	public class runtimeinfomodule_ascx : Salary.Web.Common.Runtime.RuntimeInfoModule
	{
	}
	
}
