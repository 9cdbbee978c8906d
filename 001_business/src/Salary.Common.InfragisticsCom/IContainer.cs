using Infragistics.WebUI.UltraWebListbar;
namespace Salary.Common.InfragisticsCom
{
	/// <summary>
	/// IListBarControl 
	/// 作为业务包含对象的接口规范：
	/// 包含对象需要与UltraWebListBar进行交互性操作时必须依照此接口规范进行操作
	/// </summary>
	public interface IListBarContainer
	{
		/// <summary>
		/// Implementers register their groups on the listbar passed in; all listbar interaction
		/// goes through this contract.
		/// </summary>
		void  RegistListBarGroups(UltraWebListbar listbar);
	}

	/// <summary>
	/// IControlProvider 的摘要说明。
	/// </summary>
	public interface IListBarControlProvider
	{
		// 提交UltraWebListbar的Groups
		void RegistGroups(Group[] groups,ItemClickedEventHandler handler);
	}

	/// <summary>
	/// IContenetProvider 的摘要说明。
	/// </summary>
	public interface IListBarContenetProvider
	{
        // 获取ListBarGroups
        Group[] ListbarGroups {get;}
        // 提供对ListBarControl所提供的事件处理方法
        ItemClickedEventHandler ItemClickedEventHandler{get;}
    }
}
