/*
 * Acts as the page shell for per-employee operations. On load it resolves the run-time scope, then
 * stores that scope and the CommandParameter argument in the page helper for the page named by
 * behindUrl. getSchema merges the named XML configuration files into a single schema.
 */
using System;
using Salary.UIP;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.SystemFramework;
using Fetch.Common;
using QuerySchema;

namespace Salary.Web.Common
{
	/// <summary>
	/// 单人操作界面：左边选人员，右边按配置（参数 CommandParameter，逗号分隔的
	/// Resource\SingleEmpOperationFormConfig\*.xml）分页显示此人的查询、表单、扩展信息，并列出可进行的操作。
	/// 工作由服务页 SingleEmpOperateFormBehind 完成（写于原代码隐藏文件丢失之后）。
	/// </summary>
	[Jordao.MasterPages.NotMasteredAttribute()]
	public class SingleEmpOperateForm : WebViewBaseForside
	{
		protected Salary.Web.Common.Runtime.RuntimeInfoModule RuntimeInfoModule1;
		protected System.Web.UI.WebControls.Label LblEmpInfo;

		public override string behindUrl
		{
			get { return "/Common/SingleEmpOperateFormBehind.aspx"; }
		}

		public override string CallerName
		{
			get { return "SingleEmpOperatotForm"; }
		}

		/// <summary>读出并合并各配置文件，所有分页与操作归于第一个参数行。</summary>
		public static SingleEmpOperationFormParametSchema getSchema(string[] files)
		{
			SingleEmpOperationFormParametSchema schema = new SingleEmpOperationFormParametSchema();
			foreach (string file in files)
			{
				schema.ReadXml(ApplicationConfiguration.GetResourceFileName("SingleEmpOperationFormConfig\\" + file + ".xml"));
			}
			// With no parameter row there is nothing to display, so null is returned.
			if (schema.SingleEmpOperateParameter.Rows.Count == 0) return null;
			// Rows read from several files can carry different parent IDs. Pointing every item row
			// and action row at the first parameter row's ID lists them all under that one row.
			object id = schema.SingleEmpOperateParameter.Rows[0]["SingleEmpOperateParameter_Id"];
			foreach (System.Data.DataTable t in new System.Data.DataTable[] { schema.OprateItem, schema.Action })
				foreach (System.Data.DataRow r in t.Rows)
					r["SingleEmpOperateParameter_Id"] = id;
			return schema;
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			WebPowerTools.RegistRootPath(Page);
			WebContext context = new WebContext(Page);
			RuntimeInfoModule1.Init();
			RuntimeInfo info = GetRuntimeInfo();
			// When the base page supplies no run-time info, it is built from the request arguments
			// and the current context.
			if (info == null)
			{
				info = new RuntimeInfo(GetArguments(), context);
			}
			RuntimeInfoModule1.Info = info;
			// The module's helper is saved before the page helper is filled, so each holds the
			// same info object.
			RuntimeInfoModule1.helper.Save();
			helper["Info"] = info;
			helper["CommandParameter"] = GetArgument("CommandParameter");
			helper.Save();
		}

		override protected void OnInit(EventArgs e)
		{
			this.Load += new System.EventHandler(this.Page_Load);
			base.OnInit(e);
		}
	}
}
