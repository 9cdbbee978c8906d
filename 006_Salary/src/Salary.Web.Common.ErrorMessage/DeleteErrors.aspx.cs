/*
 * Dialog that deletes stored error messages whose error date lies in a chosen range, for one
 * reporter or for all. The first request normalizes both date boxes and fills the reporter list
 * from ErrorMessageDataAccess. OK normalizes the dates again, parses both boxes as yyyyMMdd and
 * deletes the matching messages. OK and Cancel both hide the dialog, raise the matching event and
 * send the browser back to ErrorMessageForm.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Fetch.WebControls;
using Salary.Common.Context;
using Salary.Common.ErrorMessage;
using Fetch.Common;

namespace Salary.Web.Common.ErrorMessage
{
    public class DeleteErrors : Fetch.Common.PanleDialogBase
    {
        protected System.Web.UI.WebControls.Label LblTitle;
        protected System.Web.UI.WebControls.Panel PnlMain;
        protected Fetch.WebControls.TextButton BtnOk;
        protected Fetch.WebControls.TextButton BtnCancel;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox TxtBeginDate;
        protected System.Web.UI.WebControls.TextBox TxtEndDate;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.DropDownList ddlLogon;
        protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                FormatDate();
                Fetch.Common.NameValueCollection nmc = ErrorMessageDataAccess.ListErrorReporter(new WebContext(this.Page));
                ddlLogon.Items.Clear();
                for (int i = 0; i < nmc.Count; i++)
                {
                    ddlLogon.Items.Add(new ListItem(nmc[i]._Text, nmc[i].Value));
                }
                // Inserted after the loop so 全部 is the first entry and the default choice.
                ddlLogon.Items.Insert(0, new ListItem("全部", "全部"));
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

        ///		<summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        ///		</summary>
        private void InitializeComponent()
        {
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        /// <summary>
        /// Gives the dialog base class the main panel and the iframe parent div.
        /// </summary>
        protected override System.Web.UI.Control[] MainPanel()
        {
            return new System.Web.UI.Control[] { PnlMain, ifr_DivParent };
        }
        #endregion

        private void BtnOk_Click(object sender, System.EventArgs e)
        {
            WebContext cont = new WebContext(this.Page);
            // The finally block closes the context, hides the dialog, raises OnOK and redirects in
            // every case, including when parsing or deleting throws.
            try
            {
                FormatDate();
                DateTime beginDate = DateFormat.Format(TxtBeginDate.Text.Trim(), "yyyyMMdd");
                DateTime endDate = DateFormat.Format(TxtEndDate.Text.Trim(), "yyyyMMdd");
                ErrorMessageDataAccess.DeleteErrorByErrorDate(ddlLogon.SelectedItem.Value, beginDate, endDate, cont);
            }
            catch
            {
            }
            finally
            {
                cont.Close();
                this.Hide();
                this.OnOK(e);
                Response.Write("<script>window.location=\"ErrorMessageForm.aspx\"</script>");
            }
        }

        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            this.Hide();
            this.OnCANCEL(e);
            Response.Write("<script>window.location=\"ErrorMessageForm.aspx\"</script>");
        }

        /// <summary>
        /// Rewrites both boxes in yyyyMMdd form. When the end date parses to DateFormat.ErrorDate()
        /// it becomes today, with the time of day dropped by the format-and-parse round trip. The
        /// begin date is written back as parsed, with no default.
        /// </summary>
        private void FormatDate()
        {
            DateTime beginDate = DateFormat.Format(TxtBeginDate.Text.Trim(), "yyyyMMdd");
            DateTime endDate = DateFormat.Format(TxtEndDate.Text.Trim(), "yyyyMMdd");
            if (endDate == DateFormat.ErrorDate())
            {
                endDate = DateFormat.Format(DateFormat.Format(System.DateTime.Now, "yyyyMMdd"), "yyyyMMdd");
            }
            TxtBeginDate.Text = DateFormat.Format(beginDate, "yyyyMMdd");
            TxtEndDate.Text = DateFormat.Format(endDate, "yyyyMMdd");
        }
    }
}
