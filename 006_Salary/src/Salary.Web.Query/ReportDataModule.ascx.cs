/*
 * Edits or adds one Report record inside a panel dialog. The caller sets Report and Switch and
 * then data-binds. OnDataBinding clears every field, keeps the report id in ViewState for Edit,
 * and fills the text boxes and drop-downs. On OK, BtnOk_Click tells the cases apart by whether the
 * drop-downs are enabled and whether an id sits in ViewState: it updates, inserts, or, for a
 * read-only report, just closes. Upate_Add copies the fields into a new Report, so the saved
 * record holds only what the form supplies, plus Id and Stoped on the update path.
 */
namespace Salary.Web.Query
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Fetch.Common;
    using Fetch.WebControls;
    using Salary.Query;
    using Salary.Query.DataAccess;
    using Salary.Common;
    using Salary.Common.Context;
    using Salary.Common.Time;

	/// <summary>
	///		ReportDataModule 的摘要说明。
	/// </summary>
	public class ReportDataModule : PanleDialogBase
	{
        protected System.Web.UI.WebControls.TextBox TxtName;

        protected System.Web.UI.WebControls.TextBox TxtFormat;
        protected System.Web.UI.WebControls.Label LblTitle;

        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.Label Label1;
        protected Fetch.WebControls.TextButton BtnOk;
        protected Fetch.WebControls.TextButton BtnCancel;
        protected System.Web.UI.WebControls.Panel PnlMain;
        protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
        protected System.Web.UI.WebControls.TextBox TxtFile;
        protected System.Web.UI.WebControls.TextBox TxtProvider;
        protected System.Web.UI.WebControls.TextBox TxtParameter;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.TextBox TxtManager;

        protected System.Web.UI.WebControls.DropDownList DrpDefine;

        protected System.Web.UI.WebControls.DropDownList DrpType;

        /// <summary>
        /// Holds the record to show; BtnOk_Click replaces it with a new Report built from the form.
        /// </summary>
        protected Report report;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.WebControls.TextBox TxtSch;
        protected System.Web.UI.WebControls.DropDownList DrpStoped;
        protected System.Web.UI.WebControls.Label lblStoped;
        /// <summary>
        /// Backing field for Switch. "Edit" and "Add" choose what OnDataBinding fills; any other
        /// value leaves the controls as they are.
        /// </summary>
        protected string str;

		private void Page_Load(object sender, System.EventArgs e)
		{

		}
        
        public string Title
        {
            get {return LblTitle.Text;}
            set {LblTitle.Text=value;}
        }
        public Report Report
        {
            get{return report; }
            set {report=value; }
        }

        public string Switch
        {
            get{return str;}
            set{str=value;}
        }

        protected override void OnDataBinding(EventArgs e)
        {
            switch (Switch)
            {
                case "Edit":
                    ClearText();

                    // The id goes into ViewState because the Report object is not kept across the
                    // postback that BtnOk_Click handles.
                    this.ViewState["Report_Id"] =Report.Id;


                    // A report that is not locally defined is shown read-only (argument true).
                    // That disables DrpDefine and DrpType, so BtnOk_Click later takes its
                    // close-only branch.
                    if (Report.LocalDefine==false)
                        ReportEdit(true);
                    else
                        ReportEdit(false);
                    break;
                case "Add":
                    ClearText();
                    ReportAdd();
                    break;
                default:
                    break;
            }
          
            base.OnDataBinding (e);
        }
        private void ReportAdd()
        {
            // The stopped row is hidden for a new report; the cancel and insert paths make it
            // visible again.
            lblStoped.Visible=false;
            DrpStoped.Visible=false;
          
            // Upate_Add converts these values to int and casts them to TimeScope.TimeUnit, so they
            // must match that enum's numbers. The list must also stay identical to the one in
            // ReportEdit.
            this.DrpType.Items.Add(new ListItem("没有类型","0"));
            this.DrpType.Items.Add(new ListItem("年报","1"));
            this.DrpType.Items.Add(new ListItem("半年报","2"));
            this.DrpType.Items.Add(new ListItem("季报","4"));
            this.DrpType.Items.Add(new ListItem("月报","5"));

           
            this.DrpDefine.Items.Add(new ListItem("下发","0"));
            this.DrpDefine.Items.Add(new ListItem("本地定义","1"));
            // New reports default to the locally defined item, which keeps DrpDefine enabled so OK
            // inserts.
            this.DrpDefine.SelectedIndex=this.DrpDefine.Items.IndexOf(this.DrpDefine.Items[1]);
          
        }
        private void ReportEdit(bool chose)
        {
            this.TxtName.Text=Report.Name;
            this.TxtFormat.Text=Report.FormatFile;
            this.TxtFile.Text=Report.ExcelFile;
            this.TxtProvider.Text=Report.DataProviderClass;

            this.DrpType.Items.Add(new ListItem("没有类型","0"));
            this.DrpType.Items.Add(new ListItem("年报","1"));
            this.DrpType.Items.Add(new ListItem("半年报","2"));
            this.DrpType.Items.Add(new ListItem("季报","4"));
            this.DrpType.Items.Add(new ListItem("月报","5"));
            
            // TimeStyle is matched by its enum name and mapped to an item index; for example,
            // "Season" selects index 3, whose value "4" is what Upate_Add casts back. Unknown
            // names fall back to index 0.
            switch (Convert.ToString(Report.TimeStyle))
            {
                case "Year":
                    this.DrpType.SelectedIndex=this.DrpType.Items.IndexOf(this.DrpType.Items[1]);
                    break;
                case "HalfYear":
                    this.DrpType.SelectedIndex=this.DrpType.Items.IndexOf(this.DrpType.Items[2]);
                    break;
                case "Season":
                    this.DrpType.SelectedIndex=this.DrpType.Items.IndexOf(this.DrpType.Items[3]);
                    break;
                case "Month":
                    this.DrpType.SelectedIndex=this.DrpType.Items.IndexOf(this.DrpType.Items[4]);
                    break;
                default:
                    this.DrpType.SelectedIndex=this.DrpType.Items.IndexOf(this.DrpType.Items[0]);
                    break;
            }
            this.TxtParameter.Text=Report.Parameters;

           
            this.DrpDefine.Items.Add(new ListItem("下发","0"));
            this.DrpDefine.Items.Add(new ListItem("本地定义","1"));

            if (Report.LocalDefine==true)
                this.DrpDefine.SelectedIndex=this.DrpDefine.Items.IndexOf(this.DrpDefine.Items[1]);
            else
                this.DrpDefine.SelectedIndex=this.DrpDefine.Items.IndexOf(this.DrpDefine.Items[0]);

            this.TxtManager.Text=Report.Manager;

            
            // The "1" item comes first, so a true Stoped selects index 0 and false selects index
            // 1. BtnOk_Click maps value "0" back to false.
            this.DrpStoped.Items.Add(new ListItem("是","1"));
            this.DrpStoped.Items.Add(new ListItem("否","0"));
            if (Report.Stoped)
                this.DrpStoped.SelectedIndex=this.DrpStoped.Items.IndexOf(this.DrpStoped.Items[0]);
            else
                this.DrpStoped.SelectedIndex=this.DrpStoped.Items.IndexOf(this.DrpStoped.Items[1]);

            this.TxtSch.Text=Report.Scheduler;
        
            // The control keeps these ReadOnly and Enabled flags in its own view state, and
            // BtnOk_Click tests the Enabled ones on the postback.
            if (chose==true)
            {
                this.TxtName.ReadOnly=true;
                 
                this.TxtFormat.ReadOnly=true;
                this.TxtFile.ReadOnly=true;
                this.TxtProvider.ReadOnly=true;
                this.DrpType.Enabled=false;
                this.TxtParameter.ReadOnly=true;
                this.DrpDefine.Enabled=false;
                this.TxtManager.ReadOnly=true;
                this.DrpStoped.Enabled=false;
                this.TxtSch.ReadOnly=true;
            }

        }
        /// <summary>
        /// The item lists must be cleared because ReportAdd and ReportEdit append options, and
        /// every rebinding would otherwise duplicate them. ReadOnly and Enabled are reset so a
        /// read-only edit does not carry over to the next report.
        /// </summary>
        private void ClearText()
        {
            this.TxtName.Text=null;
            this.TxtName.ReadOnly=false;
            this.TxtFormat.Text=null;
            this.TxtFormat.ReadOnly=false;
            this.TxtFile.Text=null;
            this.TxtFile.ReadOnly=false;
            this.TxtProvider.Text=null;
            this.TxtProvider.ReadOnly=false;
            this.TxtParameter.Text=null;
            this.TxtParameter.ReadOnly=false;
            this.TxtManager.Text=null;
            this.TxtManager.ReadOnly=false;
            this.TxtSch.Text=null;
            this.TxtSch.ReadOnly=false;

            this.DrpType.Items.Clear();
            this.DrpType.Enabled=true;
            this.DrpDefine.Items.Clear();
            this.DrpDefine.Enabled=true;
            this.DrpStoped.Items.Clear();
            this.DrpStoped.Enabled=true;
            
        }
        /// <summary>
        /// The panel and the iframe container div are handed to the base dialog class as its main
        /// controls.
        /// </summary>
        protected override Control[] MainPanel()
        {
            Control[] controls = new Control[2];
            controls[0] = this.PnlMain;
            controls[1] = this.ifr_DivParent;
            return controls;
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
            this.BtnOk.Click+=new EventHandler(BtnOk_Click);
			this.BtnCancel.Click+=new EventHandler(BtnCancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		#endregion

        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            this.DrpStoped.Visible=true;
            this.lblStoped.Visible=true;
            // Dropping the id means that, after a later Add, OK inserts rather than updates.
            this.ViewState["Report_Id"] = null;
            Hide();
            OnCANCEL(e);
        }

        private void BtnOk_Click(object sender, System.EventArgs e)
        {
            WebContext webCont=new WebContext(Page);
            report= new Report();
      // Update branch: both drop-downs are enabled and an id was kept by Edit. Data access
      // receives a clone of the context, and the original is closed in each branch.
      if((this.DrpDefine.Enabled==true) && (this.DrpType.Enabled==true) && (this.ViewState["Report_Id"] != null))
            {
              
                report.Id = (Guid) ViewState["Report_Id"];
                this.ViewState["Report_Id"] = null;
                Upate_Add();
              
                if (this.DrpStoped.Items[this.DrpStoped.SelectedIndex].Value=="0")
                    report.Stoped=false;
                else
                    report.Stoped=true;
                // On success, the written script sends the browser to ReportForm.aspx. On failure,
                // the id is put back so that another OK retries the update.
                if(ReportDataAccess.Update (report,webCont.Clone()))
                { 
                    webCont.Close();
                    Response.Write("<script>window.location=\"ReportForm.aspx\"</script>");
                }
                else
                {
                    webCont.Close();
                    this.ViewState["Report_Id"] = report.Id;
                    Response.Write("<script>alert(\"保存失败\");</script>");
                }
            }
        

            else if((this.DrpDefine.Enabled==true) && (this.DrpType.Enabled==true))
            {
                this.DrpStoped.Visible=true;
                this.lblStoped.Visible=true;
                Upate_Add();
                if(ReportDataAccess.Insert (report,webCont.Clone()))
                {
                    webCont.Close();
                    Response.Write("<script>window.location=\"ReportForm.aspx\"</script>");
                }
                else
                {
                    webCont.Close();
                    Response.Write("<script>alert(\"保存失败\");</script>");
                }
            }
            else
            {
                webCont.Close();
                Hide();
                OnOK(e);
            }
        }
        private void Upate_Add()
        {
            report.Name=this.TxtName.Text;
            report.FormatFile=this.TxtFormat.Text;
            report.ExcelFile=this.TxtFile.Text;
            report.DataProviderClass=this.TxtProvider.Text;
            // Reads the selected item's value, not its index; for example, index 3 gives 4.
            report.TimeStyle = (TimeScope.TimeUnit) Convert.ToInt32 (this.DrpType.Items[this.DrpType.SelectedIndex].Value);
            report.Parameters=this.TxtParameter.Text;
            // Value "1" is the locally defined item; any other value saves false.
            if (this.DrpDefine.Items[this.DrpDefine.SelectedIndex].Value=="1")
                report.LocalDefine=true;
            else
                report.LocalDefine=false;
            report.Manager=this.TxtManager.Text;
            report.Scheduler=this.TxtSch.Text;
        }
}
}
