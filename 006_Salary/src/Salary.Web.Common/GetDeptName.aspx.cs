/*
 * Writes a unit name for the deptid query value. An integer ID is looked up directly. Any other
 * non-empty value is read by DeptSelection, and the output is the first unit's name followed by
 * the count: three units give the first name, then 等3个单位. A missing or empty value writes nothing.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

using Salary.Common;
using Salary.Common.Context;
using Salary.DataAccess;

using Fetch.Common;

using Salary.UIP;
using Salary;

namespace Salary.Web.Common
{
	/// <summary>
	/// GetDeptName 的摘要说明
	/// </summary>
	[Jordao.MasterPages.NotMastered]
    public class GetDeptName : WebOutPut
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			string deptID = Request.QueryString["deptid"];
			if(PowerTools.IsInteger(deptID))
			{
				WebContext context=new WebContext(this.Page);
				DeptFixDS dfds = DeptFixDS.GenerateDeptFixDS(context);

				string str = dfds.GetNameByID(int.Parse(deptID));
				this.Writer.Append(str.Trim());
			}
			else if(deptID != "" && deptID != null)
			{
				WebContext context=new WebContext(this.Page);

				DeptFixDS dfds = DeptFixDS.GenerateDeptFixDS(context);

				// AllDepts[0] supplies the name and AllDepts.Length the count.
				DeptSelection ds = new DeptSelection(deptID,context);

                string resultStr = dfds.GetNameByID(ds.AllDepts[0]) + "等" + ds.AllDepts.Length + "个单位";
                this.Writer.Append(resultStr.Trim());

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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	}
}
