/*
 * Lets a calculation rule act as a permission object. It reports a fixed type name, its Guid as
 * the object ID and a Chinese display name. It offers execute and modify as its two permission
 * attributes and has scope-based permissions turned on.
 */
using System;
using System.Web.UI.WebControls;

namespace Salary.Rule
{
	/// <summary>
	/// 计算方法作为权限对象：可按范围设置执行和修改它所需的权限（权限管理和范围管理的“方法权限”页）
	/// </summary>
	public partial class RuleData : Salary.Purview.IPurviewObject
	{
		public string PurviewObjectType
		{
			get { return "RuleData"; }
		}

		public string PurviewObjectID
		{
			get { return _ID.ToString(); }
		}

		public string PurviewObjectTypeInZH
		{
			get { return "计算方法"; }
		}

		public ListItemCollection PurviewAttribute
		{
			get
			{
				// A new list is built on each read, so changing one result does not affect the
				// next.
				ListItemCollection items = new ListItemCollection();
				items.Add(new ListItem("执行", "Execute"));
				items.Add(new ListItem("修改", "Modify"));
				return items;
			}
		}

		public bool PurviewScopeEnabled
		{
			get { return true; }
		}
	}
}
