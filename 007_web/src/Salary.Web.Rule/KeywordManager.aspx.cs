/*
 * Declares a page class derived from Salary.Web.BasePage, holding protected references to a data
 * grid, two grid columns, two text boxes, a button, a selection user control and a panel.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Salary.Web;
using Salary.DataModi;
using Fetch.WebControls;
using Fetch.Common;

namespace Salary.Web.Rule
{
	/// <summary>
	/// KeywordManager 的摘要说明。
	/// </summary>
	public class KeywordManager : Salary.Web.BasePage
	{
		/// <summary>
		/// ASP.NET assigns these fields only when their names match control IDs in the page markup,
		/// so renaming one leaves it null.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid DgKeywords;
		protected System.Web.UI.WebControls.TemplateColumn TemplateColumn2;
		protected System.Web.UI.WebControls.TextBox editor_key;
		protected Fetch.WebControls.TextButton BtnAdd;
		protected System.Web.UI.WebControls.BoundColumn BoundColumn1;
		protected System.Web.UI.WebControls.TextBox editor_desc;
		protected ASPX.common.selectitemcover_ascx SelectItemCover1;
		protected System.Web.UI.WebControls.Panel Panel1;
	}
}
