using System.Data;
using Fetch.Framework;
using Salary.Rule;








namespace Fetch.Framework.BasicBusiness
{
	/// <summary>
	/// MenuBusiness 
	/// </summary>
	public class MenuBusiness
	{

		/// <summary>
		/// 得到菜单
		/// </summary>
		/// <returns></returns>
		public DataView GetMenusBySystem(){
			// A new MenuDao is made on each call. MenuManagerForm binds its tree to this view on
			// every request.
			MenuDao menuDao=new MenuDao();
			return menuDao.GetMenus();
		}
		#region 获取所有菜单
		/// <summary>
		/// 获取所有可用菜单
		/// </summary>
		public DataView GetMenus(){
			MenuDao menuDao=new MenuDao();

			return menuDao.GetMenus();
		}
		#endregion

		#region 获取用户菜单
		/// <summary>
		/// 得到用户菜单
		/// </summary>
		/// <param name="username"></param>
		/// <returns></returns>
		public static DataView getMenusByUser(string username)
		{
			return new DataView();
		}

       

		

		

		#endregion
	}
}
