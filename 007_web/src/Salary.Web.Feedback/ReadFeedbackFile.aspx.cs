/*
 * Declares a page class derived from WebPageBase that holds its file input, one text button and a
 * generic HTML element, each matched by name to a control ID in the markup.
 */
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Plugin.DataGrid;
using Salary.DataModi;
using Salary.Purview;

namespace Salary.Web.Feedback
{
	public class ReadFeedbackFile : Fetch.WebFrame.WebPageBase
	{
		protected System.Web.UI.HtmlControls.HtmlInputFile InputFile;
		protected Fetch.WebControls.TextButton TextButton1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divFile;
	}
}
