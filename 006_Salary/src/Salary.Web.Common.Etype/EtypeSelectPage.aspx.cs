/*
 * Hosts the Etype selection page: startup scripts set the client flag __autoSave from the autosave
 * query value. They then point the EtypeSelectPage element at EtypeSelect.aspx, passing on the
 * whole incoming query string.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Jordao.MasterPages;

namespace Salary.Web.Common.Etype
{
	/// <summary>
	/// EtypeSelectCover 的摘要说明。
	/// </summary>
	/// 
	[NotMastered()]
	public class EtypeSelectCover : System.Web.UI.Page
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
			Random rd=new Random();
			// The random rand value makes each generated URL differ, so the browser does not reuse
			// a cached copy of the inner page.
			int iseed=rd.Next();
			if(Request.QueryString["autosave"]=="yes")
			{
				RegisterStartupScript("pp2","<script>__autoSave=true;</script>");
			}
			else
			{
				RegisterStartupScript("pp2","<script>__autoSave=false;</script>");
			}
			RegisterStartupScript("pp1","<Script>document.all.EtypeSelectPage.src='EtypeSelect.aspx?rand="+iseed+"&"+EscapeQueryForScript(Request.QueryString.ToString())+"';</Script>");
		}

		private static string EscapeQueryForScript(string query)
		{
			if(query==null)
				return "";
			// Percent-encodes the characters that could end the single-quoted script string or the
			// script block; for example it'b becomes it%27b. A null query yields an empty string.
			return query.Replace("\\","%5C").Replace("+","%2B").Replace("'","%27").Replace("\"","%22").Replace("<","%3C").Replace(">","%3E").Replace("\r","%0D").Replace("\n","%0A");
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
