/*
 * Shows a message or error dialog. It takes a title from the query string, then looks in the
 * server cache for a message object under the CacheId query value, or else rebuilds an exception
 * from the Exception query value with LosFormatter. When an exception is found, its message, any
 * differing inner message and its stack trace are joined and shown in TxtError, and the shown
 * message is copied into a client-side TxtTitle field.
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
    public class WebDialogMessage : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.TextBox TxtError;
        protected System.Web.UI.WebControls.Literal Message;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (Request.QueryString["Title"] != null)
            {
                Message.Text = HttpUtility.HtmlEncode(Request.QueryString["Title"]);
            }

            string cacheid = Request.QueryString["CacheId"];
            object o = null;
            if (cacheid != null)
            {
                o = Cache[cacheid];
            }

            Exception ex;

            if (o != null)
            {
                // A cached message overrides the query title, and its CRLF pairs become br tags so
                // the Literal renders the line breaks.
                Message.Text = ((Fetch.Common.MessageObject)o).Text.Replace("\r\n", "<br>");
                ex = ((Fetch.Common.MessageObject)o).Ex; 
            }
            else
            {
                o = Request.QueryString["Exception"];
                // The formatter is built with MAC checking on and the modifier "Exception", so
                // only text serialized with matching settings can be read back.
                System.Web.UI.LosFormatter f = new System.Web.UI.LosFormatter(true, "Exception");
                try
                {
                    ex = f.Deserialize(o as string) as Exception;
                }
                catch
                {
                    // A failed deserialization ends loading quietly, leaving only the title on the
                    // page.
                    return;
                }
            }
            if (ex == null)
                return;   // only a title (the cover after sending): LosFormatter gives null for no text, where .NET 1.1 threw

            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            stb.Append(ex.Message);
            // The inner message is added only when it differs, with no separator between the two
            // texts.
            if (ex.InnerException != null && ex.InnerException.Message != ex.Message)
            {
                stb.Append(ex.InnerException.Message);
            }

            stb.Append("\r\n").Append(ex.StackTrace);
            string errorStack = stb.ToString();

            // The combined text is kept in view state so it is still there after a postback.
            this.ViewState["Error.Exception"] = errorStack;
            TxtError.Text = errorStack;

            this.Page.RegisterStartupScript("Title", string.Format("<script>document.Form1.item(\"TxtTitle\").value='{0}';</script>", Message.Text));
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
