/*
 * Page whose Load handler, attached in OnInit through InitializeComponent, runs only the
 * SysRights.HasLogin check for the current page and takes no further action on either result.
 */
using System;
using System.Web.UI;
using Fetch.WebControls;

namespace Salary.Web.Common.Runtime
{
    public class DeptTreeModuleBehind : System.Web.UI.Page
    {


        #region 事件代码

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Salary.Web.SysRights.HasLogin(this.Page))
            {
            }
        }

        #endregion

        #region 部分源代码

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        void InitializeComponent()
        {
            this.Load += new EventHandler(this.Page_Load);
        }
        #endregion
    }
}
