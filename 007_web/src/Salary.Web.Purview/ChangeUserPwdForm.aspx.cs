/*
 * Declares the controls of a Page with password, new password and confirm password text boxes,
 * three labels and an OK button, with no handlers of its own.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.DataModi;
using Salary.Common;
using Salary.Rule;
namespace Salary.Web.Purview
{
	public class ChangeUserPwdForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox TxtPwd;
		protected System.Web.UI.WebControls.TextBox TxtNewPwd;
		protected System.Web.UI.WebControls.TextBox TxtConfirmPwd;
		/// <summary>
		/// The button is a Fetch.WebControls TextButton, not a standard ASP.NET control.
		/// </summary>
		protected Fetch.WebControls.TextButton BtnOk;
	}
}
