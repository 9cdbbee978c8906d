/*
 * Runs one employee's change from active service to 退休, 离休 or 退职 through a form backed by a
 * NewEtype2To4 manager. On first load, Page_Load asks the manager whether the case can go on,
 * fills the form and stores the manager under "Manager". On each postback it restores the manager
 * before any click handler runs. Button_Confirm_Click validates the inputs, calls Calculate and
 * unlocks Button1 and CheckBox1. Both Button1 and btnlt copy the form back through over() and
 * rebuild the 离退休审批表 rows, but only btnlt calls EmpUpdate, so the order is load, Confirm, then an
 * approval action.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Salary.DataAccess;
using Salary.UIP;
using Salary.Common.Context;
using Salary.Common.Time;
using Fetch.Common;
using Salary.Common.ExecuteInfo;
using Special.Tfgz.ReportDataProvider;
using Jordao.MasterPages;
using Special.Tfgz;
namespace Salary.Web.Special.TFGZ
{
    [NotMasteredAttribute]
    public class NewEmpRetire2to4 : WebViewBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        /// <summary>
        /// Rebuilt on every request from the web context's scope and the request arguments; its
        /// EmpIDs[0] is the employee that every action works on.
        /// </summary>
        private Salary.DataAccess.RuntimeInfo info;
        protected System.Web.UI.WebControls.Label lbl_Infomation;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button_Confirm;
        /// <summary>
        /// Carries the case between requests. The click handlers use it without reloading, which
        /// works because Page_Load restores it on postback and Load runs before postback events.
        /// </summary>
        private NewEtype2To4 manager;
        protected System.Web.UI.WebControls.Label Label22;
        protected System.Web.UI.WebControls.Label Label27;
        protected System.Web.UI.WebControls.TextBox TextBox_lxgl;
        protected System.Web.UI.WebControls.Label Label26;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.DropDownList DDLSection;
        protected System.Web.UI.WebControls.Label lbl_Dep;
        protected System.Web.UI.WebControls.TextBox Textbox_ltxsj;
        protected System.Web.UI.WebControls.TextBox Textbox_cjgzsj;
        protected System.Web.UI.WebControls.TextBox Textbox_csny;
        protected System.Web.UI.WebControls.TextBox Textbox_xm;
        protected System.Web.UI.WebControls.TextBox TextBox_rybm;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.TextBox Textbox_jbltxf;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.WebControls.TextBox Textbox_jfbl;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.TextBox Textbox_xjgz;
        protected System.Web.UI.WebControls.TextBox Textbox_gwgz;
        protected System.Web.UI.WebControls.Label Label18;
        protected System.Web.UI.WebControls.Label Label15;
        protected System.Web.UI.WebControls.DropDownList DropDownList_shbtys;
        protected System.Web.UI.WebControls.TextBox TextBox_qtblgz;
        protected System.Web.UI.WebControls.TextBox TextBox_shbtje;
        protected System.Web.UI.WebControls.Label Label_SHBTJE;
        protected System.Web.UI.WebControls.TextBox Textbox_jtf;
        protected System.Web.UI.WebControls.Label Label17;
        protected System.Web.UI.WebControls.TextBox Textbox_hlf;
        protected System.Web.UI.WebControls.Label Label14;
        protected System.Web.UI.WebControls.Label Label24;
        protected System.Web.UI.WebControls.TextBox Textbox_dqc;
        protected System.Web.UI.WebControls.TextBox Textbox20;
        protected System.Web.UI.WebControls.Label Label23;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.Label Label30;
        protected System.Web.UI.WebControls.TextBox ltxzw;
        protected System.Web.UI.WebControls.TextBox xsltxdy;
        protected System.Web.UI.WebControls.TextBox ltxlb;
        protected System.Web.UI.WebControls.TextBox yfzje;
        protected System.Web.UI.WebControls.Label Label13;
        protected System.Web.UI.WebControls.Label Label16;
        protected System.Web.UI.WebControls.TextBox TextBox4;
        protected System.Web.UI.WebControls.Label Label19;
        protected System.Web.UI.WebControls.Label Label20;
        protected System.Web.UI.WebControls.TextBox txtSTXBZF;
        protected System.Web.UI.WebControls.Label Label21;
        protected System.Web.UI.WebControls.Label Label12;
        protected System.Web.UI.WebControls.TextBox TextBox3;
        private ExceuteInformation eif;
        protected System.Web.UI.WebControls.CheckBox CheckBox1;
        protected System.Web.UI.WebControls.Button btnlt;
        protected Fetch.WebControls.ModalDialog ModalDialog2;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.Label Label11;
        protected System.Web.UI.WebControls.TextBox txtTeShu;
        protected System.Web.UI.WebControls.Label Label25;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.TextBox Textbox_jfljt;
        Fetch.Common.WebCommonDialog Dialog;

        private void Page_Load(object sender, System.EventArgs e)
        {
            WebPowerTools.RegistScriptFile(this.Page, "/aspnet_client/Salary.Net/SingleDataModiFormModule.js");
            Context context = new WebContext(this.Page);
            info = new RuntimeInfo();
            RuntimeInfo webInfo = new RuntimeInfo(context);
            info.Scope = webInfo.Scope;
            // Arguments are layered over the scope taken from the web context, and a TimeScope
            // from the context is supplied when they bring none.
            info.FromNameValueCollection(this.GetArguments(), context);
            if (info.Time == null)
            {
                info.Time = new TimeScope(context);
            }
            if (!Page.IsPostBack)
            {
                string typecode = this["ltxtype"] as String;
                string type = this["txtype"] as String;
                // txtype must be an integer string, because int.Parse throws on null or
                // non-numeric text.
                int type2 = int.Parse(type);
                string date = this["ltxdate"] as String;
                string ltxdy = this["ltxdy"] as String;
                // ltxdate is read as yyyyMMdd by position, so "20180315" gives 2018-03-15; text
                // shorter than eight characters makes Substring throw.
                DateTime newdate = new DateTime(int.Parse(date.Substring(0, 4)), int.Parse(date.Substring(4, 2)), int.Parse(date.Substring(6, 2)));

                // Exactly one employee ID and a non-empty type code are expected, since the
                // manager below is built from EmpIDs[0].
                if (info == null || info.EmpIDs.Length != 1 || typecode == "")
                {
                    Report("Error");
                }

                this.manager = new NewEtype2To4(new Employee(info.EmpIDs[0]), typecode, newdate, context, ltxdy);

                // Any txtype other than "0" shows the 特殊贡献加发比例 input and its labels.
                if (type != "0")
                {
                    this.Label21.Visible = true;
                    this.txtTeShu.Visible = true;
                    this.Label25.Visible = true;
                }
                // Each of the three type codes runs its own manager check, and an empty result
                // means the case can proceed. A type code matching none of them leaves the result
                // empty.
                string canNotProcess = "";
                if (typecode == "退休")
                {
                    canNotProcess = manager.TuiXiu(type);
                }
                if (typecode == "离休")
                {
                    canNotProcess = manager.LiXiu();
                }
                if (typecode == "退职")
                {
                    canNotProcess = manager.TuiZhi();
                }

                // A non-empty message is shown, both action buttons are disabled, and the manager
                // is not stored for later requests.
                if (canNotProcess != "")
                {
                    this.lbl_Infomation.Text = canNotProcess;
                    this.Button_Confirm.Enabled = false;
                    this.Button1.Enabled = false;
                    return;
                }
                // Stored through the page indexer; the postback branch at the end of Page_Load
                // reads it back from there.
                this["Manager"] = this.manager;

                // Items are read by key. The casts below need decimal, int or DateTime values
                // under those keys or they throw InvalidCastException. Amounts use "#0.00", so
                // 1234.5 shows as "1234.50".
                this.TextBox_rybm.Text = manager.GetItem("人员编号").ToString();
                this.Textbox_xm.Text = manager.GetItem("姓名").ToString();
                this.ltxzw.Text = this["ltxdymc"] as String;
                this.xsltxdy.Text = this["ltxdymc"] as String;
                this.Textbox_csny.Text = DateFormat.Format((System.DateTime)manager.GetItem("出生日期"), "yyyy-MM-dd");
                this.Textbox_cjgzsj.Text = DateFormat.Format((System.DateTime)manager.GetItem("参加工作时间"), "yyyy-MM-dd");
                this.Textbox_ltxsj.Text = DateFormat.Format((System.DateTime)manager.GetItem("批准离退时间"), "yyyy-MM-dd");
                this.TextBox_lxgl.Text = manager.GetItem("连续工龄").ToString();

                this.Textbox_gwgz.Text = ((decimal)manager.GetItem("岗位工资")).ToString("#0.00");
                this.Textbox_xjgz.Text = ((decimal)manager.GetItem("薪级工资")).ToString("#0.00");
                this.Textbox_jfbl.Text = manager.GetItem("计发比例").ToString();

                this.TextBox1.Text = ((decimal)manager.GetItem("增加一级薪级工资")).ToString("#0.00");

                this.Textbox_hlf.Text = ((decimal)manager.GetItem("护理费")).ToString("#0.00");
                this.Textbox_jtf.Text = ((decimal)manager.GetItem("交通费")).ToString("#0.00");
                this.Textbox_jfljt.Text = ((decimal)manager.GetItem("教护龄津贴")).ToString("#0.00");
                this.TextBox_shbtje.Text = ((decimal)manager.GetItem("生活补贴金额")).ToString("#0.00");
                this.TextBox_qtblgz.Text = ((decimal)manager.GetItem("其他保留工资")).ToString("#0.00");
                // These two keys hold int values, unlike the decimal amounts around them.
                this.TextBox4.Text = ((int)manager.GetItem("省退休补助费比例")).ToString();
                this.TextBox2.Text = ((decimal)manager.GetItem("活工资保留额")).ToString();
                this.txtTeShu.Text = ((int)manager.GetItem("特殊贡献加发比例")).ToString();
                this.TextBox3.Text = ((decimal)manager.GetItem("工改保留部分")).ToString();
                this.ltxlb.Text = this["ltxname"] as String;
                // over() parses the selected text back as a decimal into "生活补贴月数", so every choice
                // must be numeric.
                this.DropDownList_shbtys.Items.Add("0");
                this.DropDownList_shbtys.Items.Add("1");
                this.DropDownList_shbtys.Items.Add("1.5");
                this.DropDownList_shbtys.Items.Add("2");

                //如果时间在2018-01-01之前不为零，2018-01-01及之后为零；

                this.Textbox_dqc.Text = (newdate < DateTime.Parse("2018-01-01")) ? ((decimal)manager.GetItem("地区差")).ToString("#0.00") : "0";

                // DDLSection gets a placeholder with value "0" and then one item per department
                // row of the employee's unit. over() stores the selected value as "部门ID".
                SecDS sds2 = SecDS.GenerateSecDS((int)manager.GetItem("单位ID"), context);


                System.Data.DataRow[] drs;
                drs = sds2.Tables[0].Select();

                this.DDLSection.Enabled = true;

                this.DDLSection.Items.Clear();
                ListItem item = new System.Web.UI.WebControls.ListItem("选择部门…", "0");
                this.DDLSection.SelectedValue = "0";
                this.DDLSection.Items.Add(item);
                for (int i = 0; i < drs.Length; i++)
                {
                    item = new System.Web.UI.WebControls.ListItem(drs[i][Salary.DataAccess.SecDS.FLD_NAME].ToString(), drs[i][Salary.DataAccess.SecDS.FLD_ID].ToString());
                    this.DDLSection.Items.Add(item);
                }

                this.DDLSection.SelectedValue = "999";

                return;
            }
            // On postback the manager comes from the page indexer, or from Session["Manager"] when
            // that holds nothing. The cast throws if the stored object is not a NewEtype2To4.
            if (this["Manager"] == null)
                this.manager = (NewEtype2To4)this.Session["Manager"];
            else
                this.manager = (NewEtype2To4)this["Manager"];



        }
        /// <summary>
        /// InitializeComponent attaches the Load and control handlers before base.OnInit raises
        /// Init, so Page_Load and the click handlers are in place when their events fire.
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
            this.TextBox_lxgl.TextChanged += new System.EventHandler(this.TextBox_lxgl_TextChanged);
            this.Button_Confirm.Click += new System.EventHandler(this.Button_Confirm_Click);
            this.CheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.btnlt.Click += new System.EventHandler(this.btnlt_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        /// <summary>
        /// Registers a startup script that calls the client function ReportUpdateOK; because the
        /// key is fixed, only one registration per request takes effect.
        /// </summary>
        private void ReportUpdateOK()
        {
            this.RegisterStartupScript("Set__Message", "<script>ReportUpdateOK();</script>");

        }

        /// <summary>
        /// Copies every edited field back into the manager before the approval rows are built. Each
        /// Parse throws on empty or malformed text, so this needs Textbox_jbltxf, which
        /// Button_Confirm_Click fills, to hold a number. "计发比例" is capped at 100: 120 becomes 100,
        /// while 85 stays 85.
        /// </summary>
        private void over()
        {
            manager.SetItem("人员编号", this.TextBox_rybm.Text);
            manager.SetItem("姓名", this.Textbox_xm.Text);
            manager.SetItem("部门ID", this.DDLSection.SelectedValue);

            manager.SetItem("出生日期", DateTime.Parse(this.Textbox_csny.Text));
            manager.SetItem("离退休时职级", this.ltxzw.Text);
            manager.SetItem("参加工作时间", DateTime.Parse(this.Textbox_cjgzsj.Text));
            manager.SetItem("批准离退时间", DateTime.Parse(this.Textbox_ltxsj.Text));
            manager.SetItem("生活补贴金额", Decimal.Parse(this.TextBox_shbtje.Text));

            manager.SetItem("地区差", Decimal.Parse(this.Textbox_dqc.Text));
            manager.SetItem("护理费", Decimal.Parse(this.Textbox_hlf.Text));
            manager.SetItem("交通费", decimal.Parse(this.Textbox_jtf.Text));
            manager.SetItem("生活补贴月数", Decimal.Parse(DropDownList_shbtys.SelectedItem.Text));
            manager.SetItem("其他保留工资", Decimal.Parse(this.TextBox_qtblgz.Text));
            manager.SetItem("岗位工资", Decimal.Parse(this.Textbox_gwgz.Text));
            manager.SetItem("薪级工资", Decimal.Parse(this.Textbox_xjgz.Text));
            manager.SetItem("增加一级薪级工资", Decimal.Parse(this.TextBox1.Text));
            manager.SetItem("教护龄津贴", Decimal.Parse(this.Textbox_jfljt.Text));
            manager.SetItem("计发比例", int.Parse(this.Textbox_jfbl.Text) > 100 ? 100 : int.Parse(this.Textbox_jfbl.Text));
            manager.SetItem("基本离退休费", decimal.Parse(this.Textbox_jbltxf.Text));
            manager.SetItem("连续工龄", int.Parse(this.TextBox_lxgl.Text));
            manager.SetItem("省退休补助费比例", int.Parse(this.TextBox4.Text));

            manager.SetItem("特殊贡献加发比例", int.Parse(this.txtTeShu.Text));
        }

        /// <summary>
        /// Writes the form to the manager and clears the employee's earlier "在职转离退休" data. It then
        /// lets Lituixiu build the approval rows into al, using the approved date as both of its
        /// dates.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            over();
            Context context = new WebContext(this.Page);

            SpbDataBuilder.ClearAll(manager.emp, "在职转离退休", context);
            Lituixiu bl = new Lituixiu(context, info.EmpIDs[0], (DateTime)manager.GetItem("批准离退时间"), (DateTime)manager.GetItem("批准离退时间"), "在职转离退休");
            ArrayList al = new ArrayList();
            bl.SPBList = al;
            bl.SetManager(manager);
            bl.BuildData();

            Employee emp = new Employee(info.EmpIDs[0]);
            emp.SetEnv(context, new TimeScope(context));
            // Rows of type 离退休审批表 are deleted and saved first, then the new rows from al are
            // appended and saved. This replaces that report's rows rather than adding to them.
            ExtProperty ehp = emp.GetExtPorperty("06工资审批表数据信息");
            if (ehp.Select("bblx='离退休审批表'") > 0)
            {
                while (ehp.Next())
                {
                    ehp.Delete(-1);
                }
                ehp.SaveDirect(context);
            }
            ehp.AcceptListDictionaryArray((ListDictionary[])al.ToArray(typeof(ListDictionary)), context);
            ehp.SaveDirect(context);
            this.ModalDialog2.Visible = true;
            ModalDialog2.Parameter = "Dialog";
            // Points the dialog at the 离退休审批表 report, with the employee ID appended as empid.
            ModalDialog2.Url = "/Query/ExeReport.aspx?ReportName=离退休审批表&empid=" + info.EmpIDs[0];
            ModalDialog2.DialogFeatures = "status:no;scroll=no;help=no;";
        }

        /// <summary>
        /// Throws before anything is calculated when 计发比例 is not a positive integer or when 岗位工资 or
        /// 薪级工资 is not a positive amount.
        /// </summary>
        private void Button_Confirm_Click(object sender, System.EventArgs e)
        {
            if (!Fetch.Common.PowerTools.IsInteger(Textbox_jfbl.Text) || int.Parse(Textbox_jfbl.Text) <= 0)
            {
                throw new Exception("计发比例必须为正整数");
            }
            manager.SetItem("计发比例", int.Parse(Textbox_jfbl.Text) > 100 ? 100 : int.Parse(Textbox_jfbl.Text));
            if (!Fetch.Common.PowerTools.IsDecimal(this.Textbox_gwgz.Text) || decimal.Parse(Textbox_gwgz.Text) <= 0)
            {
                throw new Exception("岗位工资必需为正金额");
            }
            // The 岗位工资 text is stored under "职务工资" as well as under "岗位工资" below.
            manager.SetItem("职务工资", Decimal.Parse(this.Textbox_gwgz.Text));
            if (!Fetch.Common.PowerTools.IsDecimal(this.Textbox_xjgz.Text) || decimal.Parse(this.Textbox_xjgz.Text) <= 0)
            {
                throw new Exception("薪级工资必需为正金额");
            }
            manager.SetItem("薪级工资", Decimal.Parse(Textbox_xjgz.Text));

            // ltxdy from the request arguments is passed on unchanged as "岗位工资待遇".
            manager.SetItem("岗位工资待遇", this["ltxdy"]);
            manager.SetItem("省退休补助费比例", int.Parse(this.TextBox4.Text));
            manager.SetItem("特殊贡献加发比例", int.Parse(this.txtTeShu.Text));
            this.Textbox_jfbl.ReadOnly = true;
            this.TextBox4.ReadOnly = true;
            this.Textbox_gwgz.ReadOnly = true;
            this.Textbox_xjgz.ReadOnly = true;
            manager.SetItem("省退休补助费比例", int.Parse(this.TextBox4.Text));
            manager.SetItem("地区差", Decimal.Parse(this.Textbox_dqc.Text));
            manager.SetItem("护理费", Decimal.Parse(this.Textbox_hlf.Text));
            manager.SetItem("交通费", decimal.Parse(this.Textbox_jtf.Text));
            manager.SetItem("其他保留工资", Decimal.Parse(this.TextBox_qtblgz.Text));
            manager.SetItem("岗位工资", Decimal.Parse(this.Textbox_gwgz.Text));
            manager.SetItem("薪级工资", Decimal.Parse(this.Textbox_xjgz.Text));
            manager.SetItem("增加一级薪级工资", Decimal.Parse(this.TextBox1.Text));
            manager.SetItem("教护龄津贴", Decimal.Parse(this.Textbox_jfljt.Text));
            manager.SetItem("计发比例", int.Parse(this.Textbox_jfbl.Text) > 100 ? 100 : int.Parse(this.Textbox_jfbl.Text));
            manager.SetItem("工改保留部分", Decimal.Parse(this.TextBox3.Text));
            manager.SetItem("活工资保留额", Decimal.Parse(this.TextBox2.Text));
            
            manager.SetItem("连续工龄", int.Parse(this.TextBox_lxgl.Text));
            // Calculate runs only after every input is set. Its results for 省退休补助费, 基本离退休费 and the
            // total are then shown; Textbox_jbltxf is what over() needs later.
            manager.Calculate();

            txtSTXBZF.Text = manager.GetItem("省退休补助费").ToString();
            this.Textbox_jbltxf.Text = manager.GetItem("基本离退休费").ToString();
            yfzje.Text = manager.GetItem("应发总金额（不含历次增加离退休费）").ToString();
            // Confirm is disabled and the inputs are locked, so later actions read the same
            // figures that were calculated. Button1 and CheckBox1 become usable only from this
            // point.
            this.Button_Confirm.Enabled = false;
            this.Button1.Enabled = true;
            this.CheckBox1.Enabled = true;
            this.TextBox_lxgl.ReadOnly = true;
            this.Textbox_jfljt.ReadOnly = true;
            this.TextBox1.ReadOnly = true;
            this.Textbox_jfbl.ReadOnly = true;
            this.TextBox4.ReadOnly = true;
            this.TextBox_shbtje.ReadOnly = true;
            this.Textbox_dqc.ReadOnly = true;
            this.Textbox_hlf.ReadOnly = true;
            this.Textbox_jtf.ReadOnly = true;
            this.TextBox3.ReadOnly = true;
            this.TextBox_qtblgz.ReadOnly = true;
            this.TextBox2.ReadOnly = true;
            this.Textbox_jbltxf.ReadOnly = true;
            this.txtSTXBZF.ReadOnly = true;
            this.yfzje.ReadOnly = true;
		}

		private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// btnlt can be clicked only while CheckBox1 is ticked.
			if (this.CheckBox1.Checked)
			{
					this.btnlt.Enabled=true;					
			}
			else
			{
				this.btnlt.Enabled=false;
			}
		}

		/// <summary>
		/// Does the same row rebuild as Button1 but without clearing the earlier data first. It
		/// then maps the type text to a category code and, if CheckBox1 is ticked, calls EmpUpdate.
		/// </summary>
		private void btnlt_Click(object sender, System.EventArgs e)
		{
			over();
			Context context = new WebContext(this.Page);
			Lituixiu bl = new Lituixiu(context, this.info.EmpIDs[0], (DateTime)this.manager.GetItem("批准离退时间"), (DateTime)this.manager.GetItem("批准离退时间"), "在职转离退休");
			ArrayList al = new ArrayList();
			bl.SPBList = al;
			bl.SetManager(this.manager);
			bl.BuildData();

            Employee emp = new Employee(info.EmpIDs[0]);
			emp.SetEnv(context, new TimeScope(context));
            ExtProperty ehp = emp.GetExtPorperty("06工资审批表数据信息");
			if (ehp.Select("bblx='离退休审批表'") > 0)
			{
				while (ehp.Next())
					ehp.Delete(-1);

				ehp.SaveDirect(context);
			}
			ehp.AcceptListDictionaryArray((ListDictionary[])al.ToArray(typeof(ListDictionary)), context);
			
			ehp.SaveDirect(context);
			// Type text matching none of the three cases keeps the default "01".
			string lbdm = "01";
			switch (this.ltxlb.Text)
			{
				case "退休":
					lbdm = "02";
					break;
				case "离休":
					lbdm = "01";
					break;
				case "退职":
					lbdm = "03";
					break;
			}
			manager.SetItem("离退休类别", lbdm);
			if (this.CheckBox1.Checked) 
			{
				// After EmpUpdate the stored manager is cleared, so the postback branch of
				// Page_Load no longer finds it in the page indexer; a success message, the client
				// script and Report("Finish") follow.
				this.manager.EmpUpdate();
				this.Dialog=new Fetch.Common.WebCommonDialog(this.Page);
				this.Dialog.ShowMessage("成功转离退休");
				if(this["Manager"]!=null)
				{
					this["Manager"] = null;
				}
				this.ReportUpdateOK();

	            Report("Finish");


			}
             
		}

		private void TextBox_lxgl_TextChanged(object sender, System.EventArgs e)
		{
			// Recomputes the rates from 连续工龄 in whole years whenever the field changes, and
			// int.Parse throws on non-numeric text.
			int XN = int.Parse(this.TextBox_lxgl.Text.ToString());
			string lb = this.ltxlb.Text.Trim();

			Hashtable ht = new Hashtable();
			switch (lb)
			{
				case "退休":
					// For 退休, under 10 years is rejected. The bands 10–19, 20–29, 30–34 and 35+
					// give 70, 80, 85 and 90.
					if (XN <= 9)
					{
						throw new Salary.SystemFramework.ApplicationException("该员工工龄为:" + XN.ToString() + "年，小于10年,请检查数据!");

					}
					else
					{
						if (XN < 20 && XN >= 10)
						{
							ht["计发比例"] = 70;
						}
						if (XN >= 20 && XN < 30)
						{
							ht["计发比例"] = 80;
						}
						if (XN >= 30 && XN < 35)
						{
							ht["计发比例"] = 85;
						}
						if (XN >= 35)
						{
							ht["计发比例"] = 90;	
						}

						// For txtype "1", 15 is added, trimmed so the two rates stay within 100:
						// with 36 years, 90 + 15 is 5 over, which leaves 10. Type "4" takes the
						// rest up to 100 and needs at least 30 years. Types "2" and "3" give 10
						// and 5, and all others give 0.
						switch (this["txtype"] as String)
						{
							case "1":
								ht["特殊贡献加发比例"] = 15;
								int sy = 0;
								sy = (int)ht["特殊贡献加发比例"] + (int)ht["计发比例"] - 100;
								if (sy > 0)
								{
									ht["特殊贡献加发比例"] = 15-sy;
								}
								break;
							case "2":
								ht["特殊贡献加发比例"] = 10;
								break;
							case "3":
								ht["特殊贡献加发比例"] = 5;
								break;
							case "4":
								ht["特殊贡献加发比例"] = 100-(int)ht["计发比例"];
								if (XN < 30)
								{
									throw new Salary.SystemFramework.ApplicationException("四类人员工龄必须在30年或以上。");
								}
								break;
							default:
								ht["特殊贡献加发比例"] = 0;
								break;
						}
					}
					// Only while the two rates sum below 100 is 省退休补助费比例 set from the band and
					// trimmed to keep the total at or below 100. For example, 25 years with type
					// "2" gives 80 + 10 + (25 − 20) = 95. If the sum reaches 100 the key stays
					// unset and TextBox4 shows "0".
					if (((int)ht["特殊贡献加发比例"]+(int)ht["计发比例"]) <100)
					{
						if (XN < 20 && XN >= 10)
						{
							ht["省退休补助费比例"] = XN-15;
						}
						if (XN >= 20 && XN < 30)
						{
							ht["省退休补助费比例"] = XN-20;
						}
						if (XN >= 30 && XN < 35)
						{
							ht["省退休补助费比例"] = XN-25;
						}
						if (XN >= 35)
						{
							ht["省退休补助费比例"] = 5;
						}
						int sn = 0;
						sn = (int)ht["特殊贡献加发比例"]+(int)ht["计发比例"]+(int)ht["省退休补助费比例"] -100;
						if (sn>0)
						{
							ht["省退休补助费比例"] = (int)ht["省退休补助费比例"] - sn;
						}
					}

					this.Textbox_jfbl.Text = ht["计发比例"].ToString();
					if (ht["省退休补助费比例"] != null)
					{
						this.TextBox4.Text = ht["省退休补助费比例"].ToString();
					}
					else
					{
						this.TextBox4.Text = "0";
					}
			
					this.txtTeShu.Text = ht["特殊贡献加发比例"].ToString();
					break;
				// For 退职 there is no lower bound on years: 20 or more gives 70, 10–19 gives 60 and
				// 9 or fewer gives 50. Only Textbox_jfbl changes.
				case "退职":
					if (XN >= 20)
					{
						ht["计发比例"] = 70;
					}
					if (XN >= 10 && XN <= 19)
					{
						ht["计发比例"] = 60;
					}
					if (XN <= 9)
						{
							ht["计发比例"] = 50;
						}

					this.Textbox_jfbl.Text = ht["计发比例"].ToString();
					break;
				// Any other type text, including 离休, leaves every field as it was.
				default:
					break;
			}
		}	

		
	}
}
