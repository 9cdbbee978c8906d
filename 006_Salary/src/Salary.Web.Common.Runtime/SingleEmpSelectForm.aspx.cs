/*
 * Dialog page that hosts RuntimeInfoModule to pick a unit or a section and returns the choice to
 * the opener through returnValue. Page_Load calls the module's Init on every request. On first
 * load it also gives the module an empty RuntimeInfo and sets the single-employee flag. Confirm
 * reads the module's merged Info and writes a closing script. The script returns "Dept:id:name"
 * for option "2", or "Sec:deptId:deptName:secId:secName" for option "3".
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Fetch.WebControls;

using Salary.Common;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.UIP;
using Jordao.MasterPages;
namespace Salary.Web.Common.Runtime
{
	/// <summary>
	///		SingleEmpSelectForm 的摘要说明。
	/// </summary>
	[NotMastered]
	public class SingleEmpSelectForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button btnConfirm;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
        protected Salary.Web.Common.Runtime.RuntimeInfoModule RuntimeInfoModule1;

		private void Page_Load(object sender, System.EventArgs e)
		{

			WebPowerTools.RegistRootPath(this.Page);

            // Must run before the module's own Page_Load, which reads the helper's key. The page's
            // Load fires before that of its child controls.
            RuntimeInfoModule1.Init();
			if( !this.Page.IsPostBack )
			{
                // The module's Info setter fills in a default time scope and saves the helper.
                RuntimeInfoModule1.Info = new RuntimeInfo();
                RuntimeInfoModule1.helper["RuntimeInfoInSingleEmpMode"] = true;
				// Saves again so the added flag is persisted as well.
				RuntimeInfoModule1.helper.Save();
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
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnConfirm_Click(object sender, System.EventArgs e)
		{
			RuntimeInfo Info = RuntimeInfoModule1.Info;
            WebContext wc = new WebContext(this.Page);
			// With no unit chosen, nothing is written and the window stays open.
			if(RadioButtonList1.SelectedValue == "2")
			{
				if(Info.DeptID!=0)
				{
				    DeptFixDS dept=DeptFixDS.GenerateDeptFixDS(wc);
				    Page.Response.Write("<Script>returnValue = 'Dept:"+Info.DeptID+":"+JsEncode(dept.GetNameByID(Info.DeptID))+"';window.close();</Script>");
				}
			}
			else if(RadioButtonList1.SelectedValue == "3")
			{
                // Both a unit and a section are required for a section result.
                if (Info.DeptID != 0 && Info.SecID != 0)
				{
                    DeptFixDS dept = DeptFixDS.GenerateDeptFixDS(wc);
                    SecDS sec = SecDS.GenerateSecDS(Info.DeptID, wc);
                    Page.Response.Write("<Script>returnValue = 'Sec:" + Info.DeptID + ":" + JsEncode(dept.GetNameByID(Info.DeptID)) + ":" + Info.SecID + ":" + JsEncode(sec.GetNameByID(Info.SecID)) + "';window.close();</Script>");
				}
			}
		}

		private static string JsEncode(string s)
		{
			if (s == null) return "";
			System.Text.StringBuilder sb = new System.Text.StringBuilder(s.Length);
			foreach (char c in s)
			{
				if (c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c < ' ' || c == '\u2028' || c == '\u2029')
					sb.Append("\\u" + ((int)c).ToString("x4"));
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
	}
}
