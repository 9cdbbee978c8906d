/*
 * Sends an HTML table kept in session as an Excel download. OnPreRender writes the headers, the
 * contents of scripts/excel.inc, the table stored under Session["ExcelTable"] and the closing
 * tags. The session entry is removed once read, so each stored table is sent once.
 */
namespace Salary.Web.Common
{
	using System;
	using System.Web;

	/// <summary>
	/// Excel 的摘要说明。
	/// </summary>
	[Jordao.MasterPages.NotMastered]
	public class Excel : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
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

		override protected void OnPreRender(EventArgs e)
		{
			string filename=Request.QueryString["filename"];
			// The file name is turned into bytes in the response encoding, then URL-encoded for
			// the header.
			Response.AddHeader("content-disposition", "attachment;filename="+HttpUtility.UrlEncode(Response.ContentEncoding.GetBytes(filename)));
			// Code page 936 and charset gbk make the body GBK-encoded.
			Session.CodePage=936;
			Response.Charset="gbk";
			Response.Expires=0;
			Response.Buffer=true;
			Response.Clear();
			Response.ContentType = "application/vnd.ms-excel";
			
			string sourcePath=Server.MapPath(Request.ApplicationPath) + "/scripts/excel.inc";
			// excel.inc supplies the opening markup that the closing </body></html> at the end
			// completes.
			using(System.IO.StreamReader header=new System.IO.StreamReader(sourcePath,System.Text.Encoding.ASCII))
				Response.Output.Write(header.ReadToEnd());
			
			
									
			System.Web.UI.HtmlControls.HtmlTable table=(System.Web.UI.HtmlControls.HtmlTable)this.Session["ExcelTable"];
			Session.Remove("ExcelTable");

			if(table!=null)
			{
				table.RenderControl(new System.Web.UI.HtmlTextWriter(Response.Output));
			}

			Response.Output.Write("</body></html>");
		}

	}
}
