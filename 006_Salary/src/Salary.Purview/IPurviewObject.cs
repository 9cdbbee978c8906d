using System;
using System.Web.UI.WebControls;

namespace Salary.Purview
{
	/// <summary>
	/// 可按范围设置对象权限的对象（如计算方法）
	/// </summary>
	public interface IPurviewObject
	{
		/// <summary>
		/// 对象类别，对象权限按它保存
		/// </summary>
		string PurviewObjectType{get;}

		/// <summary>
		/// 对象在类别中的编号
		/// </summary>
		string PurviewObjectID{get;}

		/// <summary>
		/// 对象类别的中文名称
		/// </summary>
		string PurviewObjectTypeInZH{get;}

		/// <summary>
		/// 可设权限的操作：Text为中文名，Value为保存的名称
		/// </summary>
		ListItemCollection PurviewAttribute{get;}

		/// <summary>
		/// 对象权限是否按范围区分
		/// </summary>
		bool PurviewScopeEnabled{get;}
	}
}
