/*
 * Collects, for a single employee, a leave type (退休, 离休 or 退职), a benefit level, a date and a
 * TxType value, and returns them to the caller as page state. Page_Load builds a RuntimeInfo from
 * the request arguments and loads the employee from EmpIDs[0]. On the first request it fills the
 * benefit list from one of two enumerations, chosen by employee type, and disables Button1 when
 * required employee data is missing. Button1_Click stores the choices under keys such as "ltxtype"
 * and checks the date and the prior year's appraisal record. It calls SaveState and Report("ok")
 * only when every check passes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Enum;
using Salary.Common.Time;

using Salary.DataAccess;
using Salary.UIP;
using Salary.Web;
using Fetch.Common;
using Fetch.WebControls;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// NewEmpRetireLTxType 的摘要说明。
	/// </summary>
	[Jordao.MasterPages.NotMastered]
	public class NewEmpRetireLTxType : Salary.UIP.WebViewBase
	{
		// 避免手工修改. -----------------------------------
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox TxType;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		// 避免手工修改. -----------------------------------
		WebCommonDialog Dialog;
		Context context;
		RuntimeInfo info;
		protected System.Web.UI.WebControls.DropDownList DropDownList_xsltxdy;
		protected System.Web.UI.WebControls.Label Label22;
		protected System.Web.UI.WebControls.TextBox LtxDate;
		Employee emp;
		private void Page_Load(object sender, System.EventArgs e)
		{
			context=new WebContext(this.Page);
			info = new RuntimeInfo();
			Salary.DataAccess.RuntimeInfo rscope=new RuntimeInfo(context);
			info.Scope=rscope.Scope;
			info.FromNameValueCollection(this.GetArguments(),context);
			if(info.Time==null)
				info.Time=new TimeScope(context);
			// Reports "error" and stops when EmpIDs does not hold exactly one entry and EmpID is
			// 0.
			if(info==null || (info.EmpIDs.Length!=1 && info.EmpID==0))
			{
				this.Report("error");
				return;
			}
			emp=new Salary.DataAccess.Employee(info.EmpIDs[0]);
			emp.SetEnv(this.context,new TimeScope(context));
			Dialog=new WebCommonDialog(this.Page);
			if(!this.Page.IsPostBack)
			{
				this.DropDownList1.Items.Clear();
				DropDownList1.Items.Add(new ListItem("退休","退休"));
				DropDownList1.Items.Add(new ListItem("离休","离休"));
				DropDownList1.Items.Add(new ListItem("退职","退职"));
				int type=emp.Etype.ID;
				Salary.Common.Enum.Enum e_dy=null;
				ProxyEnum e_gwgz=null;
				int num=0;
				string attribute;
				// Type 1 reads enumeration 90 with attribute 职务工资待遇. Type 2 reads enumeration 60
				// as a ProxyEnum keyed by the employee's 岗位 value, with attribute 岗位工资待遇. Any
				// other type shows a message and returns, leaving the benefit list empty.
				switch(type)
				{
					case 1:
						e_dy=EnumDataAccess.GetEnumByID(90,context);
						num=e_dy.Count;
						attribute="职务工资待遇";
						break;
					case 2:
						e_gwgz=(ProxyEnum)EnumDataAccess.GetEnumByID(60,context);
						e_gwgz.SetProxyKey(emp["岗位"].ToString(),context);
						num=e_gwgz.Count;
						attribute="岗位工资待遇";
						break;
					default:
						Dialog.ShowMessage("未能确定人员类型。");
						return;
				}
				// An empty value for the chosen attribute disables Button1, so the form cannot be
				// submitted.
				if(((string)emp[attribute])=="")
				{
					Button1.Enabled=false;
					Dialog.ShowMessage("该人员在职时未进行核定工资或者核定工资未成功，请重新对该人员进行核定工资，再进行在职转离退休操作。");
					return;
				}

				if(((string)emp["身份"])=="5")
				{
					Button1.Enabled=false;
					Dialog.ShowMessage("该人员社保身份为合同工，不能使用在职转离退休功能，请使用删除人员功能。");
					return;
				}

				if(((string)emp["身份"])=="")
				{
					Button1.Enabled=false;
					Dialog.ShowMessage("该人员在职时的社保身份未确定，请在“人员综合管理”界面选择合适类型再进行在职转离退休操作。");
					return;
				}

				// num is the Count of whichever enumeration the switch loaded, so only one of the
				// two branches below ever fills name and id.
				for(int i=0;i<num;i++)
				{
					string name="";
					string id="";
					if(type==1)
					{
						name=e_dy[i].Name;
						id=e_dy[i].ID;
					}
					if(type==2)
					{
						name=e_gwgz[i].Name;
						id=e_gwgz[i].ID;
					}
					
					this.DropDownList_xsltxdy.Items.Add(new ListItem(name, id));
				}
				// Setting SelectedValue throws when the stored value matches no list item, so that
				// case is treated the same as an empty attribute.
				try
				{
					this.DropDownList_xsltxdy.SelectedValue=emp[attribute] as string;
				}
				catch
				{
					Button1.Enabled=false;
					Dialog.ShowMessage("该人员在职时未进行核定工资或者核定工资未成功，请重新对该人员进行核定工资，再进行在职转离退休操作。");
					return;
				}
				// The default date is one month before TimeController's current date, written as
				// eight digits (yyyyMMdd), the same format Button1_Click parses.
				DateTime lastmonth=TimeController.CurrentDate(context).AddMonths(-1);
				LtxDate.Text=lastmonth.ToString("yyyyMMdd");
				TxType.Text="0";
				// change() shows div1 only when the selected value is 退休 and hides it for any
				// other value.
				this.Page.RegisterStartupScript("StartUp","<script language=\"javascript\">function change(value){if(value==\"退休\"){div1.style.visibility = \"visible\";}else{div1.style.visibility = \"hidden\";}}</script>");
				// Clearing ltxtype means the postback branch restores the selection only after
				// Button1_Click has stored a value.
				this["ltxtype"]=null;
			}
			else
			{
				if(this["ltxtype"]!=null)
				{
					if((string)this["ltxtype"]=="退休")
						this.DropDownList1.SelectedIndex=0;
					if((string)this["ltxtype"]=="离休")
						this.DropDownList1.SelectedIndex=1;
					if((string)this["ltxtype"]=="退职")
						this.DropDownList1.SelectedIndex=2;
					this.Page.RegisterStartupScript("change","<script language=\"javascript\">change(\""+this.DropDownList1.SelectedItem.Value+"\")</script>");
				}
			}
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// These values are written before validation. SaveState and Report run only if the
			// date parses and an appraisal record is found.
			this["ltxtype"]=this.DropDownList1.SelectedItem.Value;
			this["ltxname"]=this.DropDownList1.SelectedItem.Text;
			this["txtype"]=this.TxType.Text;
			this["ltxdate"]=this.LtxDate.Text;	
			this["ltxdy"]=this.DropDownList_xsltxdy.SelectedItem.Value;
			this["ltxdymc"]=this.DropDownList_xsltxdy.SelectedItem.Text;
			DateTime ltxdate;
			try
			{
				// "20060701" becomes year 2006, month 7, day 1. Text shorter than eight
				// characters, non-digits or an invalid day all throw and land in the catch.
				ltxdate=new DateTime(int.Parse(this.LtxDate.Text.Substring(0,4)),int.Parse(this.LtxDate.Text.Substring(4,2)),int.Parse(this.LtxDate.Text.Substring(6,2)));
			}
			catch
			{
				this.Dialog.ShowMessage("日期格式不正确，请按照8位日期格式填写日期，例“20060701”。");
				return;
			}
			Salary.DataAccess.ExtProperty khjgerForRetire=this.emp.GetExtPorperty("考核结果历史记录");
			// Selects appraisal records whose khnd is the year before the leave date: a date in
			// 2006 selects khnd=2005. Last() then moves to the final matching record.
			int count=khjgerForRetire.Select("khnd="+(ltxdate.Year-1));
			if(count>0)
			{        
				khjgerForRetire.Last();

				if(((string)khjgerForRetire["考核结果"]=="")||((string)khjgerForRetire["考核结果"]=="0"))
				{
					Dialog.ShowMessage("离退人员离退休的上一年考核结果不能为空和未录入！");
					return;
				}
			}
			else
			{
				Dialog.ShowMessage("请将该人员考核结果补充完毕！");
				return;
			}
			this.SaveState();
			this.Report("ok");
		}

		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Re-runs change() after the postback so div1's visibility matches the newly selected
			// leave type.
			this.Page.RegisterStartupScript("change","<script language=\"javascript\">change(\""+this.DropDownList1.SelectedItem.Value+"\")</script>");
		}
	}
}
