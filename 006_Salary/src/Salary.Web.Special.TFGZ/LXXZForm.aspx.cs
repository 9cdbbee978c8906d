/*
 * Tracks which of four etype reports the user has opened on this form, marks their buttons, and
 * can open a report automatically on the first request. The etype names are kept as an ArrayList
 * under LocalKey + "Etype" through the page indexer. On each request Page_Load reads that list,
 * colours Button1–Button4 red for the names it holds, writes the list back and calls SaveState.
 * Clicking Button1–Button4 moves that button's etype to the end of the list through ModiButton and
 * passes the same name to Report. Button5 sets the stored value to null and reports "Finish". On
 * the first request, the reportmode query value picks an etype from the QuickIDs result and calls
 * Report and then Button5_Click.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Salary.Common.Field;
using Salary.Common.Etype;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.UIP;
using Fetch.Common;
using Fetch.WebControls;

namespace Salary.Web.Special.TFGZ
{
    public class LXXZForm : WebViewBase
    {
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Button Button5;
        protected System.Web.UI.WebControls.Button Button4;
        /// <summary>
        /// Prefix of the key that holds the chosen etype names; Page_Load and ModiButton must build
        /// the same key from it.
        /// </summary>
        private string LocalKey = "881e7778-aaaa-aaaa-944f-f7e258c88888";

        private void Page_Load(object sender, System.EventArgs e)
        {
            ArrayList etypes;
            // Page_Load runs before the postback click handlers, so a button clicked in this
            // request turns red only on the next request.
            object o = this[LocalKey + "Etype"];
            if (o == null) 
            {
                etypes = new ArrayList();
            } 
            else 
            {
                etypes = (ArrayList)o;
                for (int i = 0; i < etypes.Count; i++)
                    switch (etypes[i].ToString())
                    {
                        // Names other than Etype1–Etype4, such as "Finish", match no case and
                        // colour nothing.
                        case "Etype1":
                            this.Button1.ForeColor = Color.Red;
                            break;
                        case "Etype2":
                            this.Button2.ForeColor = Color.Red;
                            break;
                        case "Etype3":
                            this.Button3.ForeColor = Color.Red;
                            break;
                        case "Etype4":
                            this.Button4.ForeColor = Color.Red;
                            break;
                    }
            }
            // Writing the list back means a list is present under the key, even an empty one,
            // before SaveState is called.
            this[LocalKey + "Etype"] = etypes;
            this.SaveState();

            if (!this.Page.IsPostBack) 
            {
                // Encoding keeps any markup in the Message query value from being rendered as
                // HTML.
                this.Label1.Text = HttpUtility.HtmlEncode(Request.QueryString["Message"]);

                String reportmode = Request.QueryString["reportmode"];
                RuntimeInfo info = this.GetRuntimeInfo();
                if (reportmode != null && reportmode == "person") 
                {
                    int[][] empids = info.QuickIDs(new DataTable(DataTableEnum.Employee_baseinfo), new WebContext(this));
                    // Only the first column of the first row chooses the etype. A value of 3 gives
                    // Report("Etype3") and then Button5_Click, which clears the stored list and
                    // reports "Finish"; values outside 1–4 report nothing.
                    int result = empids[0][0];
                    switch (result) 
                    {
                        case 1:
                            Report("Etype1");
                            Button5_Click(new object(), new EventArgs());
                            break;
                        case 2:
                            Report("Etype2");
                            Button5_Click(new object(), new EventArgs());
                            break;
                        case 3:
                            Report("Etype3");
                            Button5_Click(new object(), new EventArgs());
                            break;
                        case 4:
                            Report("Etype4");
                            Button5_Click(new object(), new EventArgs());
                            break;
                    }
                }

                if (reportmode != null && reportmode == "etype")
                {
                    int[][] empids = info.QuickIDs(new DataTable(DataTableEnum.Employee_baseinfo), new WebContext(this));
                    int minId = 0;
                    // minId ends as the first-column value of the last row that is at most 2, not
                    // the smallest one: rows 1, 2, 4 give 2, and with no such row it stays 0.
                    for (int i = 0; i < empids.Length; i++)
                        if (empids[i][0] <= 2)
                            minId = empids[i][0];
                    if (Session["ReportChoseEtype"] != null && Session["ReportChoseEtype"].Equals("ZZ"))
                    {
                        // Removing the key leaves it null, so the "LT" check below cannot also
                        // match in the same request.
                        Session.Remove("ReportChoseEtype");
                        switch(minId) 
                        {
                            case 1:
                                Report("Etype1");
                                Button5_Click(new object(), new EventArgs());
                                break;
                            case 2:
                                Report("Etype2");
                                Button5_Click(new object(), new EventArgs());
                                break;
                            // This case includes 0, when no row was at most 2. "Default" is
                            // reported without the Button5_Click call that clears the list.
                            default:
                                Report("Default");
                                break;
                        }
                    }

                    // This loop starts from the value the first loop left: rows 1, 2, 4 give 4,
                    // while rows 1, 2 keep 2 and fall to the default case below.
                    for (int i = 0; i < empids.Length; i++)
                        if (empids[i][0] >= 3)
                            minId = empids[i][0];
                    if (Session["ReportChoseEtype"] != null && Session["ReportChoseEtype"].Equals("LT"))
                    {
                        Session.Remove("ReportChoseEtype");
                        switch (minId)
                        {
                            case 3:
                                Report("Etype3");
                                Button5_Click(new object(), new EventArgs());
                                return;
                            case 4:
                                Report("Etype4");
                                Button5_Click(new object(), new EventArgs());
                                return;
                            default:
                                Report("Default");
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit raises Init, so the click handlers and
        /// Page_Load are attached before any later page event.
        /// </summary>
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
        private void InitializeComponent()
        {
       
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button4.Click += new System.EventHandler(this.Button4_Click);
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Button5.Click += new System.EventHandler(this.Button5_Click);
            this.Load += new System.EventHandler(this.Page_Load);
            
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Buttons 1–4 follow the same pattern: record the etype in the stored list first, then
            // pass the same name to Report.
            ModiButton("Etype1");
            Report("Etype1");
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            ModiButton("Etype2");
            Report("Etype2");
        }

        private void Button3_Click(object sender, System.EventArgs e)
        {
            ModiButton("Etype3");
            Report("Etype3");
        }

        private void Button4_Click(object sender, System.EventArgs e)
        {
            ModiButton("Etype4");
            Report("Etype4");
        }

        private void Button5_Click(object sender, System.EventArgs e)
        {
            // Page_Load also calls this handler directly with a placeholder sender, so it must not
            // depend on sender or e.
            ModiButton("Finish");
            Report("Finish");
        }

        private void ModiButton(string etype) 
        {
            // "Finish" sets the stored value to null and returns without calling SaveState, unlike
            // the other path; the next Page_Load replaces the null with an empty list.
            if (etype == "Finish") 
            {
                this[LocalKey+"Etype"] = null;
                return;
            }
            ArrayList etypes;
            object o = this[LocalKey + "Etype"];
            if (o == null) 
            {
                // The first choice starts a new list that holds only this etype.
                etypes = new ArrayList();
                etypes.Add(etype);
            } 
            else 
            {
                etypes = (ArrayList)o;
                // Any earlier entry for the etype is removed before it is appended, so each name
                // appears once and the latest choice comes last: ["Etype2","Etype1"] plus Etype2
                // gives ["Etype1","Etype2"].
                for (int i = 0; i < etypes.Count; i++)
                    if (etypes[i].ToString() == etype)
                        etypes.RemoveAt(i);

                etypes.Add(etype);
            }
            this[LocalKey + "Etype"] = etypes;
            this.SaveState();
        }
    }
}
