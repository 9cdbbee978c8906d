/*
 * Computes a retirement change for one employee and lets the user correct the results. The first
 * request reads the type, a numeric id and a yyyyMMdd date from Session. It builds an Etype2To4
 * for the single employee in the runtime info, runs TuiXiu or LiXiu, and shows each computed item
 * in a text box. The manager is kept in Session so that Button1, on a later postback, can write
 * the edited boxes back, recalculate, update and report Finish.
 */
namespace Salary.Web.Special.TFGZ
{
	using System;
	using System.Web;
	using Fetch.Common;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Salary.UIP;
	using Salary.DataAccess;
	using Salary.Common.Context;
	using global::Special.Tfgz;


	/// <summary>
	/// EmpRetire2to4 的摘要说明。
	/// </summary>
	public class EmpRetire2to4:WebViewBase
	{
		#region 设计器生成代码
		protected System.Web.UI.WebControls.TextBox Textbox18;
		protected System.Web.UI.WebControls.TextBox Textbox17;
		protected System.Web.UI.WebControls.TextBox Textbox16;
		protected System.Web.UI.WebControls.TextBox Textbox15;
		protected System.Web.UI.WebControls.TextBox Textbox14;
		protected System.Web.UI.WebControls.TextBox Textbox13;
		protected System.Web.UI.WebControls.Label Label18;
		protected System.Web.UI.WebControls.Label Label17;
		protected System.Web.UI.WebControls.Label Label16;
		protected System.Web.UI.WebControls.Label Label15;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.TextBox Textbox11;
		protected System.Web.UI.WebControls.TextBox Textbox10;
		protected System.Web.UI.WebControls.TextBox Textbox9;
		protected System.Web.UI.WebControls.TextBox Textbox8;
		protected System.Web.UI.WebControls.TextBox Textbox7;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox Textbox6;
		protected System.Web.UI.WebControls.TextBox Textbox5;
		protected System.Web.UI.WebControls.TextBox Textbox4;
		protected System.Web.UI.WebControls.TextBox Textbox3;
		protected System.Web.UI.WebControls.TextBox Textbox2;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label19;
		protected System.Web.UI.WebControls.TextBox Textbox12;
		protected System.Web.UI.WebControls.TextBox Textbox19;
		protected System.Web.UI.WebControls.TextBox Textbox20;
		protected System.Web.UI.WebControls.TextBox Textbox21;
		protected System.Web.UI.WebControls.TextBox Textbox22;
		protected System.Web.UI.WebControls.Label Label20;
		protected System.Web.UI.WebControls.Label Label21;
		protected System.Web.UI.WebControls.Label Label22;
		protected System.Web.UI.WebControls.Label Label23;
		protected System.Web.UI.WebControls.Label Label24;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		#endregion

		/// <summary>
		/// Runtime info for this request. It is read only on the first load, where it must name
		/// exactly one employee.
		/// </summary>
		private RuntimeInfo info=null;
		/// <summary>
		/// Calculation object shared between the first load and the button postback through
		/// Session["Manager"].
		/// </summary>
		private Etype2To4 manager = null ;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				info = this.GetRuntimeInfo();
				string type = this.Session["ltxtype"] as string;
				
				// The id and date are parsed here, ahead of the check below, so a missing or
				// non-numeric value throws at this point.
				string id_str = this.Session["txtype"] as string;
				int id = int.Parse(id_str);
				string date_str = this.Session["ltxdate"] as string;

				// The date string is read by position: characters 0 to 3 give the year, 4 to 5 the
				// month and 6 to 7 the day.
				DateTime date = new DateTime(
					int.Parse(date_str.Substring(0,4)),
					int.Parse(date_str.Substring(4,2)),
					int.Parse(date_str.Substring(6,2)));
				// With no runtime info, any employee count other than one, or an empty type, the
				// page reports Error and fills nothing.
				if(info==null  || info.EmpIDs.Length != 1 || type=="")
				{
					base.Report("Error");
					return;
				}
				WebContext context = new WebContext(this);
				this.manager = new Etype2To4(new Salary.DataAccess.Employee(info.EmpIDs[0]),type,date,context);
				// Only the exact type "退休" runs TuiXiu with the parsed id; every other type runs
				// LiXiu, which is not given the id.
				if(type == "退休")
				{
					this.manager.TuiXiu(id);
				}
				else
				{
					this.manager.LiXiu();
				}
				//存储manager
				Session["Manager"] = this.manager;
				//填充结果
				TextBox1.Text =((object)manager.GetItem("人员编号")).ToString();
				Textbox2.Text = ((object)manager.GetItem("姓名")).ToString();
				// Date items go through DateFormat.Format and are shown as short dates. 职务工资, 活工资
				// and 地区差 are rounded to two places, and the other items are shown with ToString
				// as they come back.
				Textbox3.Text = DateFormat.Format(((object)manager.GetItem("出生年月日")).ToString()).ToShortDateString();
				Textbox4.Text = ((object)manager.GetItem("离退休时职级")).ToString();
				Textbox5.Text =DateFormat.Format(((object)manager.GetItem("参加工作时间")).ToString()).ToShortDateString();
				Textbox6.Text = DateFormat.Format(((object)manager.GetItem("批准离退时间")).ToString()).ToShortDateString();
				Textbox7.Text = PowerTools.Round((decimal)manager.GetItem("职务工资"), "0.00").ToString();
				Textbox8.Text = ((object)manager.GetItem("活工资比例")).ToString();
				Textbox9.Text = ((object)manager.GetItem("教龄津贴")).ToString();
				Textbox10.Text = PowerTools.Round((decimal)manager.GetItem("活工资"), "0.00").ToString();
				Textbox11.Text = ((object)manager.GetItem("计发比例")).ToString();
				Textbox12.Text =  ((object)manager.GetItem("工龄工资")).ToString();
				Textbox13.Text = ((object)manager.GetItem("基本离退休费")).ToString();
				Textbox14.Text = ((object)manager.GetItem("生活物价性补贴")).ToString();
				Textbox15.Text = ((object)manager.GetItem("职务岗位津贴")).ToString();
				Textbox16.Text = ((object)manager.GetItem("交通费")).ToString();
				Textbox17.Text = ((object)manager.GetItem("护理费")).ToString();
				Textbox18.Text = ((object)manager.GetItem("其它费")).ToString();
				Textbox19.Text =  ((object)manager.GetItem("护龄津贴")).ToString();
				Textbox21.Text = ((object)manager.GetItem("职务工资档次")).ToString();
				Textbox22.Text = PowerTools.Round((decimal)manager.GetItem("地区差"), "0.00").ToString();
			}
			else
			{
				// On a postback the manager comes back from Session. If it is gone, manager stays
				// null and Button1 reports Error.
				if(this.Session["Manager"] != null)
				{
					manager = (Etype2To4)this.Session["Manager"];
				}
			}


		}


		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// A null manager means Session held none when this postback loaded.
			if(this.manager == null)
			{
				base.Report("Error");
				return;
			}
			//重新计算
			this.manager.SetItem("人员编号",TextBox1.Text);
			this.manager.SetItem("姓名",Textbox2.Text);
			this.manager.SetItem("出生年月日",DateTime.Parse(Textbox3.Text));
			this.manager.SetItem("离退休时职级",Textbox4.Text);
			this.manager.SetItem("参加工作时间",DateTime.Parse(Textbox5.Text));
			this.manager.SetItem("批准离退时间",DateTime.Parse(Textbox6.Text));
			this.manager.SetItem("职务工资",decimal.Parse(Textbox7.Text));
			this.manager.SetItem("活工资比例",int.Parse(Textbox8.Text));
			this.manager.SetItem("教龄津贴",decimal.Parse(Textbox9.Text));
			this.manager.SetItem("活工资",decimal.Parse(Textbox10.Text));
			this.manager.SetItem("计发比例",int.Parse(Textbox11.Text));
			this.manager.SetItem("工龄工资",int.Parse(Textbox12.Text));
			this.manager.SetItem("基本离退休费",decimal.Parse(Textbox13.Text));
			this.manager.SetItem("生活物价性补贴",decimal.Parse(Textbox14.Text));
			this.manager.SetItem("职务岗位津贴",decimal.Parse(Textbox15.Text));
			this.manager.SetItem("交通费",decimal.Parse(Textbox16.Text));
			this.manager.SetItem("护理费",decimal.Parse(Textbox17.Text));
			this.manager.SetItem("其它费",decimal.Parse(Textbox18.Text));
			this.manager.SetItem("护龄津贴",decimal.Parse(Textbox19.Text));
			this.manager.SetItem("职务工资档次",decimal.Parse(Textbox21.Text));
			this.manager.SetItem("地区差",decimal.Parse(Textbox22.Text));
			// Calculate runs on the values just written back, and only after that is EmpUpdate
			// called.
			this.manager.Calculate();
			this.manager.EmpUpdate();
			// The manager is dropped from Session once the update is done, so a later postback of
			// this page finds none and reports Error.
			if(this.Session["Manager"] != null)
			{
				this.Session.Remove("Manager");
			}
			base.Report("Finish");
		}
	}
}
