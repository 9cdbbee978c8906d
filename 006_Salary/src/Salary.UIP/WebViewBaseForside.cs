/*
 * Prepares a task page whose data arrives by Ajax after it is shown. OnLoad creates the helper
 * before the page's own load handlers run, so they can put state into it. OnPreRender registers
 * the MyAjax script and a startup script. That script creates __myAjax, points it at behindUrl and
 * sends the Init command. Inside a task the service URL carries uip_taskid, so the service page
 * works in the same task.
 */
using System;
using NameValueCollection = System.Collections.Specialized.NameValueCollection;
using System.Web.Caching;
using Fetch.Common;
using Salary.SystemFramework;

namespace Salary.UIP
{
	/// <summary>
	/// 由 MyAjax 驱动的任务页：helper 在页面 Load 之前备好（页面往里放状态），
	/// 页面载入后客户端对象 __myAjax 以 Init 命令请求 behindUrl。
	/// </summary>
	public class WebViewBaseForside : WebViewBase, IMyAjaxBeginCaller
	{
		protected MyAjajHelper helper;

		/// <summary>服务页（WebViewBaseBehinder）的地址。</summary>
		public virtual string behindUrl
		{
			// An empty value makes the service URL begin with '?', which the browser resolves
			// against the current page.
			get { return ""; }
		}

		public virtual string CallerName
		{
			get { return GetType().Name; }
		}

		public Guid AjaxKey
		{
			get
			{
				// Created once and kept in view state, so it stays the same across postbacks.
				object o = ViewState["AjaxKey"];
				if (o == null)
				{
					o = Guid.NewGuid();
					ViewState["AjaxKey"] = o;
				}
				return (Guid)o;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			helper = new MyAjajHelper(this, ApplicationConfiguration.ApplicationFilePath + "\\Temp");
			base.OnLoad(e);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			WebPowerTools.RegistScriptFile(this, "/aspnet_client/Fetch/MyAjax.js");
			// Example: behindUrl 'Svc.aspx' with task id 5 gives 'Svc.aspx?uip_taskid=5&',
			// followed by CommandParam and '='.
			string url = behindUrl + "?" + (Controller != null ? "uip_taskid=" + TaskId + "&" : "") + MyAjajHelper.CommandParam + "=";
			RegisterStartupScript("HelperKey", "<script>var __myAjax=new MyAjax(\"__myAjax\");__myAjax.url=\"" + url +
				"\";__myAjax.myAjaxKey='" + helper.keyId + "';__myAjax.Command('Init','','正在加载数据，请稍侯...');</script>");
		}

		public string FileDownloadUrl(string srcfile, string fname)
		{
			return null;
		}

		public void Write(string xml)
		{
			Response.Write(xml);
		}

		public Cache GetCache()
		{
			return Cache;
		}

		public NameValueCollection GetCommandParam()
		{
			return Request.QueryString;
		}

		public void SetCommand(string cmd)
		{
		}
	}
}
