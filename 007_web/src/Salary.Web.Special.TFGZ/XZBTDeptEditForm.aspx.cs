/*
 * Declares an ASP.NET page's server controls as protected fields of a Page subclass, giving code
 * typed access to them; the class holds no methods.
 */
namespace Salary.Web.Special.TFGZ
{
    using Fetch.WebControls;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    ///		XZBTDeptEditForm 的摘要说明。
    /// </summary>
    public class XZBTDeptEditForm : Page
    {
        /// <summary>
        /// ASP.NET binds each field to the markup control whose ID matches its name, so a field
        /// renamed without its markup stays null.
        /// </summary>
        protected Button BtnSearch;
        protected ImageTextButton BtnReturn;
        protected Button Button1;
        protected Button Button2;
        protected DropDownList ddlistNameAndID;
        protected ListBox lbAllDepts;
        protected ListBox lbDepts;
        protected Label lbname;
        protected ListBox lbNosetDepts;
        protected Label lbcout1;
        protected Label lbcout2;
        protected Label lbcout3;
        protected ToolBarSeparation Toolbarseparation1;
        protected ToolBarSeparation ToolBarSeparation2;
        protected TextBox tbDeptNameOrID;
    }
}
