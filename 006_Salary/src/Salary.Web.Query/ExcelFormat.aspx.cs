/*
 * Streams a query's result as an Excel download. The query object comes from Session under the
 * resultid argument, which is removed once read; it is then run and kept in base["QueryObject"].
 * If no results are loaded after that, the stored query object is run instead. A permission gap or
 * an exception stops the page with a message; otherwise the result sets are written straight to
 * the response stream and then disposed.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Jordao.MasterPages;
using Salary.Query;
using Salary.DataModi;
using Fetch.Common;
using Salary.Common.Context;

namespace Salary.Web.Query
{
	[NotMastered]
	public class ExcelFormat : QueryOutPutBase
	{
		protected int TotalWidth=0;

		private void Page_Load(object sender, System.EventArgs e)
		{
			string resultid=Request.QueryString["resultid"];
			if (resultid!=null && resultid!="")
			{
				object QO=Session["QueryObject"+resultid];
				if (QO!=null)
				{
					Session.Remove("QueryObject"+resultid);
				}
				try
				{
					if (!GetQueryObject(QO))
					{
						WebCommonDialog Dialog =new WebCommonDialog(this.Page);
						Dialog.ShowMessage("缺乏以下权限：\r\n"+string.Join("\r\n",PurviewLack));

						return ;
					}
					else
					{
						base["QueryObject"]=QO;
					}
				}
				catch(Exception ex)
				{
					base["Exception"]=ex;
					Report("Error");

					WebCommonDialog Dialog =new WebCommonDialog(this.Page);
					Dialog.ShowError("执行查询时出错",ex);
					return ;
				}
			}
			if (QRC==null)
			{
				object QO=base["QueryObject"];
				try
				{
					if (!GetQueryObject(QO))
					{
						WebCommonDialog Dialog =new WebCommonDialog(this.Page);
						Dialog.ShowMessage("缺乏以下权限：\r\n"+string.Join("\r\n",PurviewLack));
						return ;
					}
				}
				catch(Exception ex)
				{
					base["Exception"]=ex;
					Report("Error");
					WebCommonDialog Dialog =new WebCommonDialog(this.Page);
					Dialog.ShowError("执行查询时出错",ex);
					return ;
				}
			}
			string queryName="";
			queryName=QRC.Name;
			if(queryName=="" && QRC.Count>0)
				queryName=QRC[0].QueryName;
			if(queryName=="")
				queryName="查询";
			//文件名过长时截断
			while(PowerTools.RealLen(queryName,9f)>110)
                queryName=queryName.Substring(0,queryName.Length-1);

			// The file name is sent as URL-encoded UTF-8 bytes, while the body uses GBK (code page
			// 936). The response is cleared before the workbook is written, so no page markup
			// comes before it.
			Response.AppendHeader("Content-Disposition","attachment;filename="+HttpUtility.UrlEncode(System.Text.Encoding.UTF8.GetBytes(queryName+".xls")));
			Session.CodePage=936;
			Response.Charset="gbk";
			Response.Expires=0;
			Response.Buffer=true;
			Response.Clear();
			Response.ContentType="application/vnd.ms-excel";
			WebContext Context=new WebContext(this.Page);
			Salary.DataAccess.RuntimeInfo RI=new Salary.DataAccess.RuntimeInfo(Context);
			// The result sets are written to the output stream with a runtime info built from this
			// request's context, and DisposeQRC follows once writing is done.
			QRC.AddTolExcel(Response.OutputStream,RI,Context);
			DisposeQRC();

		}

		#region Web 窗体设计器生成的代码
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	
	}

}
