/*
 * Declares an ASP.NET Web Forms code-behind page that only holds toolbar button, separator and
 * data grid control fields.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI ; 
using System.Web.UI.WebControls ; 
using System.Web.UI.HtmlControls ; 
using System.Data.SqlClient ;
using Infragistics.WebUI.UltraWebListbar ;
using Salary.Rule;
using Fetch.Library;
using Salary.BaseDataInfo;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// NewSYBTXXEditForm 的摘要说明。
	/// </summary>
	public class NewSYBTXXEditForm : System.Web.UI.Page
	{
		/// <summary>
		/// ASP.NET fills these protected fields with the markup controls whose IDs match their
		/// names, so renaming a field also means renaming that control's ID.
		/// </summary>
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation3;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation4;
		protected Fetch.WebControls.ImageTextButton BtnReturn;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected System.Web.UI.WebControls.DataGrid DgScale;
		
	}
}
