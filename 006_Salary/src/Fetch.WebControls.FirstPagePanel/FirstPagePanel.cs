/*
 * A plain data holder for one home-page panel; Roles starts as an empty array, not null.
 */
using System;
using Salary.Purview;

namespace Fetch.WebControls.FirstPagePanel
{
	/// <summary>
	/// 首页上的一个面板：键、标题、可见的角色与内容提供者。
	/// </summary>
	public class FirstPagePanel
	{
		public string Key;
		public string Title;
		public Role[] Roles = new Role[0];
		public IPanelContentProvider Provider;
	}
}
