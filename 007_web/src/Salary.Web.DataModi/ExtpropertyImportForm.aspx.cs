/*
 * Declares the server-side controls for a page that imports extension-property data, including
 * toolbar buttons, a property dropdown, an overwrite-mode checkbox, dialogs, an Xml control and
 * hidden inputs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
namespace Salary.Web.DataModi
{
	public partial class ExtpropertyImportForm : System.Web.UI.Page
	{

        /// <summary>
        /// Runs on every request but has an empty body, so no control is filled or reset at load
        /// time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
		{
		}


        #region 页面属性定义

        #region 工具条元素

        protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
        protected Fetch.WebControls.ImageTextButton Imagetextbutton2;
        protected Fetch.WebControls.ImageTextButton BtnRun;
        protected Fetch.WebControls.ToolBarSeparation Toolbarseparation4;
        protected System.Web.UI.WebControls.DropDownList DDLExt;///扩展属性
        protected Fetch.WebControls.TextButton BtnExcelFormat;///格式说明
        protected System.Web.UI.WebControls.CheckBox CbMode;//覆盖模式
        #endregion

        #region html控件
        protected Fetch.WebControls.ModelessDialog ModelessDialog1;
        protected Fetch.WebControls.ModalDialog ModalDialog1;
        protected System.Web.UI.WebControls.Xml Xml1; ///存放属性值 
        /// <summary>
        /// Hidden inputs post back with the form, so whatever the client puts here reaches the
        /// server on the next submit.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;///存放导入内容
        protected System.Web.UI.HtmlControls.HtmlInputHidden Items;
        protected System.Web.UI.HtmlControls.HtmlInputHidden ImportName;///操作客户端的hidden
        #endregion

        #endregion
	}
}
