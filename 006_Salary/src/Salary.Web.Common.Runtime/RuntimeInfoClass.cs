/*
 * Forwards runtime information to the code-behind page named by behindUrl, identifying itself by
 * CallerName. Page_Load reuses an existing RuntimeInfo or builds one from the page arguments. On
 * first load it also copies the PreCondition argument and a department-only flag into the helper.
 * It then calls helper.Save so they persist.
 */
using System;

using Salary.Web;
using Salary.Web.Common;
using System.Web;
using System.Web.Security.AntiXss;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using Salary.Common;
using Salary.Common.Context;
using Salary.DataAccess;
using Fetch.WebControls;

using Salary.UIP ;
using Salary.Purview;

namespace Salary.Web.Common.Runtime
{
    #region ManualRuntimeInfo
    public class RuntimeInfoForm : WebViewBaseForside
    {
        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
        public override string behindUrl
        {
            get { return "/Common/Runtime/RuntimeInfoFormBehind.aspx"; }
        }
        public override string CallerName
        {
            get { return "RuntimeInfoForm"; }
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion



        private void Page_Load(object sender, System.EventArgs e)
        {
            WebContext context = new WebContext(this.Page);
            Fetch.Common.WebPowerTools.RegistRootPath( this.Page );
            RuntimeInfo RT = GetRuntimeInfo();
            if (RT == null)
            {
                // A new RuntimeInfo is built from the arguments only when none is available yet.
                RT = new RuntimeInfo(GetArguments(), context);
            }
            helper["Info"] = RT;
            // These arguments are copied only on the first request, and later postbacks keep
            // whatever helper values are already stored.
            if (!Page.IsPostBack)
            {
                string cond = GetArgument("PreCondition");
                if (cond != null)
                {
                    helper["PreConditionInCaller"] = cond;
                }
                String departmentonly = this.GetArgument("departmentonly");
                // Only the exact string "yes" sets the flag. Any other value leaves the key unset.
                if (departmentonly == "yes") {
                    helper["departmentonly"] = true;
                }
            
            }
            helper.Save();
            
           
        }
    }
    #endregion
}
