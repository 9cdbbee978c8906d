/*
 * Declares the controls of a menu item form as a UCModule user control: a panel with title, URL,
 * hint and client script text boxes, target and purview drop-down lists, and OK and Cancel
 * buttons, with no handlers of its own.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.DataModi;
using Salary.Rule;
using Salary.Common;
using Fetch.WebControls;

namespace Salary.Web.Menu
{
	public class MenuItemModule : UCModule
	{
		/// <summary>
		/// ASP.NET assigns each protected field whose name matches a server control ID in the
		/// markup, so renaming one side alone leaves the field null.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected System.Web.UI.WebControls.TextBox TxtTitle;
		protected System.Web.UI.WebControls.TextBox TxtUrl;
		protected System.Web.UI.WebControls.TextBox TxtHint;
		protected System.Web.UI.WebControls.TextBox TxtClientScript;
		protected System.Web.UI.WebControls.DropDownList DdlTarget;
		protected System.Web.UI.WebControls.DropDownList DdlPurview;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected Fetch.WebControls.TextButton BtnOk;
	}
}
