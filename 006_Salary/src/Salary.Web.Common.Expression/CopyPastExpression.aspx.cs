/*
 * Acts as a session clipboard for expressions. With mode=copy, in any letter case, it loads the
 * request body as XML and stores its markup under CopiedExpression. Any other mode writes the
 * stored markup back to the response.
 */
using System;
using System.Web;
using System.Xml;
using System.IO;
using Fetch.Common;

namespace Salary.Web.Common.Expression
{
	/// <summary>
	/// CopyPastExpression 的摘要说明。
	/// </summary>
	public class CopyPastExpression : WebOutPut
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			string mode = Request.QueryString["mode"];
			if(string.Compare(mode,"copy",true) == 0)
			{
				XmlDocument xdoc = new XmlDocument();
				// With no resolver, external references in the posted document are not fetched
				// while loading.
				xdoc.XmlResolver = null;
				Stream s = Request.InputStream;
				xdoc.Load(s);
				Session["CopiedExpression"] = xdoc.InnerXml;
			}
			else
			{
				string exp = (string)Session["CopiedExpression"];
				this.Writer.Append(exp);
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
