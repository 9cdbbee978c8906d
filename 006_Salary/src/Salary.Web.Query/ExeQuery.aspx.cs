/*
 * Runs saved queries and passes the result to an output page. On the first request it reads the
 * queryid argument as a semicolon-separated list of GUIDs and loads each matching query. It wraps
 * them, with the runtime info and an optional time unit, in a QueryExecutor and stores that in
 * Session under a new GUID. It then redirects to the page chosen by the format argument,
 * forwarding the original query string plus resultid so the target page can take the executor from
 * Session.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.UIP;
using Fetch.Common;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.Query;
using Salary.Query.DataAccess;

namespace Salary.Web.Query
{
	public class ExeQuery : WebViewBase
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (! IsPostBack)
			{
				WebContext Context=new WebContext(Page);
				Salary.Query.Query [] QoA=null;
				string QueryId=base.GetArgument("queryid");
				if (QueryId==null) throw new Exception("缺少QueryID");
				try
				{
					// Entries that are not GUIDs, or that match no query, are skipped, so
					// "g1;abc;g2" loads at most two queries. Any failure while loading is rethrown
					// as the same missing-QueryID exception.
					string[] QoIA=QueryId.Split(";".ToCharArray());
					System.Collections.ArrayList X=new System.Collections.ArrayList();
					for(int i=0;i<QoIA.Length ;i++ )
					{
						if(PowerTools.IsGuidString(QoIA[i]))
						{
							Salary.Query.Query Qi=QueryDataAccess.SearchById(new Guid(QoIA[i]),Context);
							if(Qi!=null)
								X.Add(Qi);
						}
					}
					QoA=(Salary.Query.Query[])X.ToArray(typeof(Salary.Query.Query));
				}
				catch
				{
					throw new Exception("缺少合法QueryID");
				}
				if (QoA==null || QoA.Length==0) throw new Exception("缺少合法QueryID");
				Salary.Common.Time.TimeScope.TimeUnit timeUnit=Salary.Common.Time.TimeScope.TimeUnit.Empty;
				// Matched without regard to case; any other value leaves the time unit Empty.
				string TimeUnit=Request.QueryString["TimeUnit"];
				if (TimeUnit!=null)
					switch (TimeUnit.ToLower())
					{
						case "year":timeUnit=Salary.Common.Time.TimeScope.TimeUnit.Year ;break ;
						case "season":timeUnit=Salary.Common.Time.TimeScope.TimeUnit.Season ;break ;
						case "halfyear":timeUnit=Salary.Common.Time.TimeScope.TimeUnit.HalfYear ;break ;
						default:break;
					}
				Salary.DataAccess.RuntimeInfo RuntimeInfo=base.GetRuntimeInfo();
				// Falls back to runtime info built from the page arguments when the base class
				// supplies none.
				if (RuntimeInfo==null) RuntimeInfo=new Salary.DataAccess.RuntimeInfo(base.GetArguments(),Context);
				string Format=Request.QueryString["format"];
				if (Format==null) Format="";
				QueryExecutor Qo=new QueryExecutor(QoA,Context,RuntimeInfo,timeUnit);
				Guid g=Guid.NewGuid();
				Session["QueryObject"+g.ToString()]=Qo;
				string ToURL="";
				// page and bar both go to PageFormat.aspx, with bar forcing one row per page and
				// no page breaks. excel goes to ExcelFormat.aspx, and anything else, including no
				// format, goes to DefaultFormat.aspx.
				switch (Format.ToLower())
				{
					case "page":ToURL="PageFormat.aspx?"+Request.QueryString.ToString()+"&resultid="+g.ToString();
						break;
					case "bar":ToURL="PageFormat.aspx?"+Request.QueryString.ToString()+"&rowsperpage=1&pagebreak=no&resultid="+g.ToString();break;
					case "excel":ToURL="ExcelFormat.aspx?"+Request.QueryString.ToString()+"&resultid="+g.ToString();break;
					default:ToURL="DefaultFormat.aspx?"+Request.QueryString.ToString()+"&resultid="+g.ToString();
						break;
				}
				// Every occurrence of uip_taskid in the forwarded URL is renamed to uip_taskid0.
				ToURL=ToURL.Replace("uip_taskid","uip_taskid0");
				// Report runs before the redirect because Redirect without a second argument ends
				// the response, so no code after it runs.
				base.Report("ok");
				Response.Redirect(ToURL);
			}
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
