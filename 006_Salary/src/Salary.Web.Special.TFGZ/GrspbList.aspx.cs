/*
 * Builds a query that lists, for each employee in the current runtime scope, the approval-form
 * type, change date, execution date and change reason, and runs it only on the first request. Each
 * result row becomes a clickable span in PlaceHolder1. Clicking a span posts back through Button1,
 * with a report URL as the event argument. Button1_Click reads that argument, passes it through
 * IsLocalUrl, and redirects to it. The spans are only created when the page is not a postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;

using Fetch.Common;
using Fetch.DatabaseAccess;
using Microsoft.ApplicationBlocks.UIProcess;

using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Expression;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.UIP;
using Salary.Query;

namespace Salary.Web.Special.TFGZ
{
	public class GrspbList : Salary.UIP.WebViewBase
	{
		protected System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Turns off response caching so the browser asks for the list again instead of reusing
			// a cached copy.
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			// The handler is attached on every request, postbacks included, so the postback raised
			// from a span reaches Button1_Click.
			this.Button1.Click+=new EventHandler(Button1_Click);
			if (!IsPostBack)
			{
				Context context=new WebContext(this.Page);
				// Runtime scope from the UIP state is used when it exists; otherwise it is built
				// from the page arguments and the web context.
				RuntimeInfo Info=GetRuntimeInfo();
				if (Info==null)
					Info = new RuntimeInfo(GetArguments(), context);
				QueryInstance instance=new QueryInstance();
				instance.ExtTable="06工资审批表数据信息";
				instance.ExtTableDirector="all";
				QueryItem item;
				item=new QueryItem();
				item.Title="人员ID";
				item.Expression=new Expression("emp_id");
				instance.Items.AddItem(item);
				item=new QueryItem();
				item.Title="人员姓名";
				item.Expression=new Expression("emp_name");
				instance.Items.AddItem(item);
				item=new QueryItem();
				item.Title="审批表类型";
				item.Expression=new Salary.Common.Expression.Expression("ext.bblx");
				instance.Items.AddItem(item);
				item=new QueryItem();
				item.Title="变动日期";
				instance.Items.AddItem(item);
				item.Expression=new Salary.Common.Expression.Expression("ext.bdrq");
				item=new QueryItem();
				item.Title="执行日期";
				item.Expression=new Salary.Common.Expression.Expression("ext.zxrq");
				instance.Items.AddItem(item);
				item=new QueryItem();
				item.Title="变动原因";
				item.Expression=new Salary.Common.Expression.Expression("ext.bdyy");
				instance.Items.AddItem(item);
				item=new QueryItem();
				item.Title="";//不显示该栏
				// This column is fetched even though it has no title, and the Order clause below
				// sorts on the same field.
				item.Expression=new Expression("ext.implement_date");
				instance.Items.AddItem(item);
				// Rows are grouped by employee, then ordered newest first by implement date,
				// execution date and change date, and finally by reason.
				instance.Order="employeefix.emp_id,ext.implement_date desc,zxrq desc,bdrq desc,bdyy";
				Salary.Query.QueryExecutorInstance Executor=new Salary.Query.QueryExecutorInstance(instance,Info,"grspb",new Salary.Common.Etype.EtypeSelection("*1,*2"));
				Salary.Query.QueryResultCollection Results =Executor.Execute(context,-1,-1);
				if (Results == null || Results.Count == 0) 
				{
					WebCommonDialog Dialog = new WebCommonDialog(this.Page);
					Dialog.ShowMessage("没有生成任何审批表");
					return;
				}
				else
				{
					// Only the first result table is read, and its columns are looked up by the
					// expression field names without the ext. prefix.
					DataTable dt=Results[0].DataMatrix;
					foreach(DataRow dr in dt.Rows)
					{
						string name=(string)dr["emp_name"];
						string date=((DateTime)dr["bdrq"]).ToString("yyyy-MM-dd");
						string date1=((DateTime)dr["zxrq"]).ToString("yyyy-MM-dd");
						string bdyy=(string)dr["bdyy"];
						string type=(string)dr["bblx"];
						HtmlGenericControl dv=new HtmlGenericControl("span");
						dv.InnerText=name+" "+type+" "+date+" "+bdyy;
 						// The postback reference carries the report URL as its event argument:
 						// employee id, URL-encoded form type as report name, and a condition on
 						// ext.zxrq whose quotes are written as %27 around the execution date.
 						dv.Attributes["onclick"]=
							this.Page.GetPostBackEventReference(Button1,"../../Query/ExeReport.aspx?notmastered=yes&empid="+dr["emp_id"]+"&reportName="+Server.UrlEncode(type)+"&condition=ext.zxrq=%27"+date1+"%27");
						dv.Attributes["class"]="button";
						dv.Style["width"]="100%";
						PlaceHolder1.Controls.Add(dv);
					}
				}
			}
		}


		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The event argument is the URL string supplied by the span's postback call.
			string arg=Request.Form["__EVENTARGUMENT"];
			// Any argument rejected by IsLocalUrl ends the handler without a redirect.
			if (!IsLocalUrl(arg))
				return;
			Response.Redirect(arg,true);
		}

		/// <summary>
		/// Accepts only non-empty relative paths. Strings starting with "//", "/\" or "\" are
		/// rejected before parsing.
		/// </summary>
		private static bool IsLocalUrl(string url)
		{
			if (url==null || url.Length==0)
				return false;
			if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
				return false;
			Uri uri;
			return Uri.TryCreate(url,UriKind.Relative,out uri);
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
