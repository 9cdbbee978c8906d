/*
 * Loads DeptTreeModule.aspx into the DeptTreePage frame from a startup script. The frame URL gets
 * a random number plus this page's own query string, so the inner page receives the same
 * parameters.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Jordao.MasterPages;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.Query;
using Salary.Rule;

namespace Salary.Web.Common.Etype
{
	/// <summary>
	/// DeptTreeCover 的摘要说明。
	/// </summary>
	[NotMastered]
	public class DeptTreeCover : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			Random rand=new Random();
			int rand_v=rand.Next();
			// Backslash, single quote, angle brackets, CR and LF are percent-encoded before the
			// query string is placed inside the single-quoted JavaScript literal. For example, a '
			// becomes %27 and a line break becomes %0A.
			string query=Request.QueryString.ToString().Replace("\\","%5C").Replace("'","%27").Replace("<","%3C").Replace(">","%3E").Replace("\r","%0D").Replace("\n","%0A");
			// The random rand value makes each request's frame URL different, even when the query
			// string is the same.
			this.Page.RegisterStartupScript("pp1","<Script>document.all.DeptTreePage.src='"+"DeptTreeModule.aspx?rand="+rand_v+"&"+query+"';</Script>");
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
