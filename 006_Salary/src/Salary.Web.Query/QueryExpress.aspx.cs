/*
 * Prepares the express-query page. It sets up RuntimeInfoModule1 and a RuntimeInfo, either the
 * existing one or one built from the query string, and sets its EC to the etypes of
 * EtypeSelection("*0"). It then stores that RuntimeInfo on the page, in helper and in the module,
 * and saves both helpers.
 */
using System;
using Salary.UIP;
using Salary.Web.Common.Runtime;
using Salary.Common;
using Salary.Common.Context;
using Fetch.Common;
using Salary.Common.Etype;
using Salary.DataAccess;


namespace Salary.Web.Query
{
	/// <summary>
	/// QueryExpress 的摘要说明。
	/// </summary>
	public class QueryExpress : Salary.UIP.WebViewBaseForside
	{
		protected Salary.Web.Common.Runtime.RuntimeInfoModule RuntimeInfoModule1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面			
			WebPowerTools.RegistRootPath(Page) ;

			RuntimeInfoModule1.Init();
			// The module's Ajax key is stored in the page helper, which is saved at the end of
			// Page_Load.
			helper["RuntimeInfoModuleAjaKey"]=RuntimeInfoModule1.AjaxKey;
			
			WebContext context=new WebContext(Page);
			RuntimeInfo rif=GetRuntimeInfo();
			if(rif==null)
			{
				rif=new RuntimeInfo(Request.QueryString,context);
			}
			// EC is overwritten on every load, whatever the existing RuntimeInfo held.
			rif.EC=new EtypeSelection("*0").AllEtypes;

			SetRuntimeInfo(rif);
			helper["Info"]=rif;
 
			RuntimeInfoModule1.Info=rif;
			RuntimeInfoModule1.helper["RuntimeInfoInSingleEmpMode"]=null;
			// The module helper is saved before the page helper; each one holds its own copy of
			// the settings.
			RuntimeInfoModule1.helper.Save();

			this.helper.Save();
		}
		public override string behindUrl
		{
			get{return "/Query/QueryExpressBehind.aspx";}
		}
		
		public override string CallerName
		{
			get{return "QueryExpress";}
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
