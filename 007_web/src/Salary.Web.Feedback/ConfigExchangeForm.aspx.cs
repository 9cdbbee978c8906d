/*
 * Declares a page class derived from Fetch.WebFrame.WebPageBase whose protected fields reference
 * its server controls: four text buttons, six text boxes, a tree view, a table row, a file input,
 * a button and a panel. ASP.NET fills such fields by matching their names to control IDs in the
 * page markup.
 */
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Plugin.DataGrid;
using Salary.DataModi;
using Fetch.Plugin.TreeView;
using Salary.Common;
namespace Salary.Web.Feedback
{
	public class ConfigExchangeForm : Fetch.WebFrame.WebPageBase
	{
		protected Fetch.WebControls.TextButton BtnRead;
		protected Fetch.WebControls.TextButton BtnSave;
		protected Fetch.WebControls.TextButton BtnClear;
		protected Fetch.WebControls.TextButton BtnAccept;
		protected System.Web.UI.WebControls.TextBox TxtVersion;
		protected System.Web.UI.WebControls.TextBox TxtWorkingDate;
		protected System.Web.UI.WebControls.TextBox TxtBuilder;
		protected System.Web.UI.WebControls.TextBox TxtBuildDate;
		protected System.Web.UI.WebControls.TextBox TxtComment;
		protected System.Web.UI.WebControls.TextBox TxtNeedVersion;
		protected System.Web.UI.HtmlControls.HtmlTableRow TRComment;
		protected Fetch.WebControls.TreeView TVSrc;
		/// <summary>
		/// On postback its PostedFile holds the uploaded file, if one was sent.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputFile InputFile;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Panel Panel2;
	}
}
