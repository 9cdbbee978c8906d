/*
 * Shows error messages kept in the server cache under "ErrorMessages_" plus the message query
 * value, one line per string, and sets the browser title from the title query value. Nothing is
 * shown, and the title is left alone, when the key is missing or empty or the cache entry is gone.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Salary.Web.Common.Dialog
{
    public class WebErrorMessage : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Panel Panel1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            string message = Request.QueryString["message"];
            if (message == null || message == string.Empty)
                return;

            object o = Cache["ErrorMessages_" + message];

            if (o == null)
                return;

            string[] msgs = (string[])o;

            for (int i = 0; i < msgs.Length; i++)
            {
                Literal lit = new Literal();
                lit.Text = msgs[i] + "<br>";
                Panel1.Controls.Add(lit);
            }

            string title = Request.QueryString["title"];
            // The title is encoded so it cannot break out of the quoted script string.
            this.Page.RegisterStartupScript("setTitle", "<script>document.title='" + HttpUtility.JavaScriptStringEncode(title) + "'</script>");
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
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
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
    }
}
