/*
 * Holds the server controls of a search user control: name and alias text boxes, a list box of
 * tables, OK and cancel buttons, labels and a hidden table ID field.
 */
namespace Salary.Web.Rule.Complex
{
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Fetch.WebControls;

	/// <summary>
	///		Search 的摘要说明。
	/// </summary>
	public partial class SearchParameteTable : System.Web.UI.UserControl
	{
		protected HtmlGenericControl ifr_DivParent;
		protected Panel PnlMain;
		protected TextBox TxtName;
		protected TextBox TxtAlias;
		protected Label Label4;
		protected Label Label5;
		protected Label Label7;
		protected TextButton BtnOk;
		protected TextButton BtnCancel;
		protected ListBox lbTables;
		protected Label Label1;
		/// <summary>
		/// A hidden input posts its value back with the form on each round trip without showing it
		/// on the page.
		/// </summary>
		protected HtmlInputHidden Search_TableID;
	}
}
