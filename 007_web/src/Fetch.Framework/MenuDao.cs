/*
 * Loads every row of the Menu table, ordered by parent_id and then sort_no, into a new DataSet and
 * returns the table's default view.
 */
using System.Data;
using Fetch.DatabaseAccess;

namespace Fetch.Framework
{
	/// <summary>
	/// 菜单表 Menu 的存取。
	/// </summary>
	public class MenuDao
	{
		/// <summary>全部菜单，按上级和顺序排列</summary>
		public DataView GetMenus()
		{
			DB db = new DB();
			IDbCommand cmd = db.getCommand();
			cmd.CommandText = "select * from Menu order by parent_id,sort_no";
			DataSet ds = new DataSet();
			db.Fill(cmd, ds, "Menu");
			return ds.Tables["Menu"].DefaultView;
		}
	}
}
