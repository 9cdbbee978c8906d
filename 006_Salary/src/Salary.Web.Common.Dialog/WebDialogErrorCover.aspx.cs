/*
 * Shows the error dialog frame, and records the error when the dialog form is posted back with
 * both ErrorMessage and ErrorTitle fields. On that post the two values and the session logon are
 * stored through ErrorMessageDataAccess. The inner ErrorPage frame is then pointed at
 * WebDialogError.aspx with a Title parameter, a notice is written into the ErrorMessage field and
 * btnSend is disabled. On a plain request the query string is handed on to the inner page and the
 * dialog is resized.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Jordao.MasterPages;

namespace Salary.Web.Common.Dialog
{
    [NotMastered]
    public class WebDialogErrorCover : System.Web.UI.Page
    {
        protected object o;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (Request.Form["ErrorMessage"] != null && Request.Form["ErrorTitle"] != null)
            {
                string errorMsg = Request.Form["ErrorTitle"];
                string errorTitle = Request.Form["ErrorMessage"];
                // The context is closed in the finally block whether or not storing the error
                // succeeds.
                Salary.Common.Context.Context cont4 = new Salary.Common.Context.WebContext(this);
                try
                {
                    Salary.Common.ErrorMessage.ErrorMessage msg =
                        new Salary.Common.ErrorMessage.ErrorMessage(errorMsg, errorTitle, (Salary.Common.Context.LogonBase)(Salary.Login.Logon)Session["Logon"]);
                    Salary.Common.ErrorMessage.ErrorMessageDataAccess.AddError(msg, cont4);
                }
                catch (Exception ee)
                {
                    throw ee;
                }
                finally
                {
                    cont4.Close();
                }

                // JavaScriptStringEncode keeps the value from ending the single-quoted script
                // string.
                RegisterStartupScript("pp1", "<Script>document.all.ErrorPage.src='WebDialogError.aspx?Title=" + HttpUtility.JavaScriptStringEncode(errorMsg) + "';</Script>");

                this.Page.RegisterStartupScript("SetError", string.Format("<script>var Err=\"{0}\";document.Form1.item(\"ErrorMessage\").value=Err;</script>", "!!!错误信息已发送了管理员, 请按 关闭按钮 关闭窗体"));
                this.Page.RegisterStartupScript("Dislabel", "<script>document.getElementById(\"btnSend\").disabled=true ;</script>");
            }
            else
            {
                RegisterStartupScript("pp1", "<Script>document.all.ErrorPage.src='WebDialogError.aspx?" + HttpUtility.JavaScriptStringEncode(Request.QueryString.ToString()) + "';</Script>");
                // Sets the modal dialog to 427 by 277 pixels.
                string scScript = string.Format("<script>window.dialogWidth='{0}px';dialogHeight='{1}px';</script>", 427, 277);
                RegisterStartupScript("Resize", scScript);
            }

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
