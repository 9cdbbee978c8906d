/*
 * Tracks which of two person-type codes the user has picked, keeping the picks as an ArrayList in
 * page state under a key built from LocalKey plus "Etype". Page_Load reads that list, turns the
 * matching buttons red and writes the list back. Each of the two type buttons passes its code
 * through ModiButton, sets a session marker and hands the code to Report, while Button3 clears the
 * list before reporting "Finish".
 */
using System;
using System.Collections;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace Salary.Web.Special.TFGZ
{
    /// <summary>
    /// 转正定级和离退休人员名册表选择人员方式页面
    /// </summary>
    public class ZZLTEtypeSelect : Salary.UIP.WebViewBase
    {
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Label Label1;
        private readonly string LocalKey = "b81e7778-aaaa-bbbb-944f-f7e258c88888";

        private void Page_Load(object sender, System.EventArgs e)
        {
            ArrayList selectEtypes;
            object obj = this[LocalKey + "Etype"];
            if (obj == null)
            {
                selectEtypes = new ArrayList();
            }
            else
            {
                // Each stored code turns its own button red, so with both codes stored both
                // buttons are red; any other code changes nothing.
                selectEtypes = (ArrayList)obj;
                for (int i = 0; i < selectEtypes.Count; i++)
                {
                    switch (selectEtypes[i].ToString())
                    {
                        case "Etype1or2":
                            this.Button1.ForeColor = Color.Red;
                            break;
                        case "Etype3or4":
                            this.Button2.ForeColor = Color.Red;
                            break;
                    }
                }
            }
            // The list is stored and SaveState is called on every request, so a first visit saves
            // an empty list.
            this[LocalKey + "Etype"] = selectEtypes;
            this.SaveState();
            if (!this.Page.IsPostBack)
            {
                // The Message query value is HTML-encoded before it is shown, and only on the
                // first load.
                Label1.Text = HttpUtility.HtmlEncode(base.Request.QueryString["Message"]);
            }
        }
        #region Web 窗体设计器生成的代码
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
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        /// <summary>
        /// ASP.NET raises click events after Load, so the red colouring set in Page_Load reflects
        /// the list as it was before this click.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            ModiButton("Etype1or2");
            this.Report("Etype1or2");

            this.Session["ReportChoseEtype"] = "ZZ";//用转正方式生成证据表时要与离退同进度
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            ModiButton("Etype3or4");
            this.Report("Etype3or4");
            this.Session["ReportChoseEtype"] = "LT";
        }

        private void Button3_Click(object sender, System.EventArgs e)
        {
            ModiButton("Finish");
            this.Report("Finish");
        }

        /// <summary>
        /// Finish stores null and returns without calling SaveState. Any other code goes to the end
        /// of the list: [Etype1or2] plus Etype3or4 gives [Etype1or2, Etype3or4], and picking
        /// Etype1or2 again removes it at index 0 and appends it, giving [Etype3or4, Etype1or2].
        /// </summary>
        private void ModiButton(string etype)
        {
            if (etype == "Finish")
            {
                this[LocalKey + "Etype"] = null;
                return;
            }
            ArrayList selectEtypes;
            object obj = this[LocalKey + "Etype"];
            if (obj == null)
            {
                selectEtypes = new ArrayList();
                selectEtypes.Add(etype);
            }
            else
            {
                selectEtypes = (ArrayList)obj;
                for (int i = 0; i < selectEtypes.Count; i++)
                {
                    if (selectEtypes[i].ToString() == etype)
                    {
                        selectEtypes.RemoveAt(i);
                    }
                }
                selectEtypes.Add(etype);
            }

            this[LocalKey + "Etype"] = selectEtypes;
            this.SaveState();
        }
    }
}
