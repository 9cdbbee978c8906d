/*
 * Collects a retirement category, a date and a type code for one selected employee, and passes
 * them on through session state. The first load validates the runtime info, fills defaults and
 * registers a client change function that shows div1 only for 退休. The button stores the values in
 * session and reports ok, and later postbacks read them back into the controls.
 */
using System;
using System.Web.UI.WebControls;
using Fetch.Common;
using Fetch.DatabaseAccess;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Common.Context;
using Salary.UIP;
using Salary.Query;

namespace Salary.Web.Special.TFGZ
{
	public class EmpRetireLTxType : Salary.UIP.WebViewBase
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox TxType;
		protected System.Web.UI.WebControls.TextBox LtxDate;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Page.IsPostBack==false)
			{
				Salary.DataAccess.RuntimeInfo Info=GetRuntimeInfo();
				// Exactly one employee must be selected; missing info or zero or several ids
				// reports error and leaves the controls unfilled.
				if (Info==null||Info.EmpIDs.Length!=1)
				{
					Report("error");
					return;
				}
                DropDownList1.Items.Clear();
				DropDownList1.Items.Add(new ListItem("退休","退休"));
				DropDownList1.Items.Add(new ListItem("离休","离休"));
				LtxDate.Text=Salary.Common.Time.TimeController.CurrentDate(
					new WebContext(this.Page)
					).ToString("yyyyMMdd");
				TxType.Text="0";
				// Clearing this keeps later postbacks from restoring a category stored on an
				// earlier visit.
				Session["ltxtype"]=null;

				Page.RegisterStartupScript("StartUp",
					"<script language=\"javascript\">function change(value){if(value==\"退休\"){div1.style.visibility = \"visible\";}else{div1.style.visibility = \"hidden\";}}</script>" );
			}					 
			else
			{
				
				// Set only once Button1 has run, so the first postback restores nothing; any
				// stored value other than 退休 selects the second item.
				if(Session["ltxtype"]!=null)
				{
					if(((string)Session["ltxtype"])=="退休")
						DropDownList1.SelectedIndex=0;
					else
						DropDownList1.SelectedIndex=1;

					LtxDate.Text=Session["ltxdate"] as string;
					// Re-applies div1 visibility to match the restored selection.
					Page.RegisterStartupScript("change","<script language=\"javascript\">change(\""+DropDownList1.SelectedItem.Value+"\")</script>");
				}
			}
		}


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
			this.Button1.Click+=new EventHandler(Button1_Click);
			this.DropDownList1.SelectedIndexChanged+=new EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}


		#region web controls

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Page_Load reads ltxtype and ltxdate back on later postbacks.
			Session["ltxtype"]=DropDownList1.SelectedItem.Value;
			Session["txtype"]=TxType.Text;
			Session["ltxdate"]=LtxDate.Text;
			Report("ok");
		}
		#endregion

		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            Page.RegisterStartupScript("change","<script language=\"javascript\">change(\""+DropDownList1.SelectedItem.Value+"\")</script>");
		}
	}
}
