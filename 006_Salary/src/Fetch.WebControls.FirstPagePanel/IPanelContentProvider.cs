using System;
using System.Web.UI;
using Fetch.Common;
using Salary.Common.Context;

namespace Fetch.WebControls.FirstPagePanel
{
	/// <summary>
	/// 首页面板的内容提供者：Init 时得到参数与上下文，Command 把命令（Init、More…）的结果放进 container，
	/// 返回 true 时首页把 container 交给客户端。
	/// </summary>
	public interface IPanelContentProvider
	{
		string ProviderName { get; }
		string ProviderDesc { get; }
		string Key { set; }
		void Init(object param, Context _context, Page _page);
		bool Command(string cmd, Control container, MyAjajHelper helper);
	}
}
