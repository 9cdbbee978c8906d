/*
 * Declares a page class derived from WebPageBase with no members of its own.
 */
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Common;

namespace Salary.Web.Feedback
{
	public class ConfigExchangeFormBehind : Fetch.WebFrame.WebPageBase
	{
	
	}
}
