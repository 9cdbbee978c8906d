/*
 * Prefixes the built feedback data with a site label before it moves on. On the first load it
 * reads the Feedback from page state and fills the textbox with the site name from the first
 * SysInfo row. On click it prefixes every DeptInfo and EmpInfo row with that text, stores the
 * Feedback back and reports Success.
 */
namespace Salary.Web.Special.TFGZ
{
    using Salary.Common.Context;
    using Salary.Feedback;
    using Salary.UIP;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class CheckDFC00 : WebViewBase
    {
        protected Fetch.WebControls.TextButton TextButton1;
        protected TextBox txbSysInfo;
        protected HtmlGenericControl divFile;
        private Feedback feedback;

        private void InitializeComponent()
        {
            this.TextButton1.Click += new EventHandler(this.Button1_Click);
            base.Load += new EventHandler(this.Page_Load);
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            this.feedback = (Feedback) base["FeedbackData"];
            // With the text "A", a dfc00 of 001 becomes A-001 and the department name gets the
            // same prefix; empty text gives -001.
            foreach (DataRow row in this.feedback.DeptInfo.Rows)
            {
                row["dfc00"] = this.txbSysInfo.Text.Trim() + "-" + row["dfc00"].ToString();
                row["dept_name"] = this.txbSysInfo.Text.Trim() + "-" + row["dept_name"].ToString();
            }
            // Employee rows only get the dfc00 prefix, which keeps them consistent with the
            // renamed department codes.
            foreach (DataRow row2 in this.feedback.EmpInfo.Rows)
            {
                row2["dfc00"] = this.txbSysInfo.Text.Trim() + "-" + row2["dfc00"].ToString();
            }
            // The same object is stored back, so if the click runs again on it, the prefix is
            // added a second time (A-A-001).
            base["FeedbackData"] = this.feedback;
            base.Report("Success");
        }

        private void Page_Load(object sender, EventArgs e)
        {
            if (!base.IsPostBack)
            {
                this.feedback = (Feedback) base["FeedbackData"];
                // Needs at least one SysInfo row with a 站点名称 column.
                this.txbSysInfo.Text = this.feedback.SysInfo.Rows[0]["站点名称"].ToString();
                base["FeedbackData"] = this.feedback;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }
    }
}
