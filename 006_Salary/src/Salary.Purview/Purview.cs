/*
 * Serializable permission record with ID, name and description. Save inserts a new row when ID is
 * 0 and updates the existing row otherwise.
 */
using System;
using Salary.Common.Context;

namespace Salary.Purview
{
	/// <summary>
	/// 权限（一组系统权限），分配给角色
	/// </summary>
	[Serializable]
	public class Purview
	{
		private int _ID = 0;
		private string _Name = "";
		private string _Desc = "";

		public Purview()
		{
		}

		public int ID
		{
			get{ return _ID; }
			set{ _ID = value; }
		}

		public string Name
		{
			get{ return _Name; }
			set{ _Name = value; }
		}

		public string Desc
		{
			get{ return _Desc; }
			set{ _Desc = value; }
		}

		/// <summary>
		/// 保存权限，ID为0时新建
		/// </summary>
		public void Save(Context context)
		{
			// New IDs come from NewID as the current maximum plus one, e.g. max 7 gives 8. The ID
			// is kept on the object, so a second Save updates instead of inserting.
			if(_ID == 0)
			{
				_ID = PurviewDataAccess.NewID("Purview", "purview_id", context);
				context.ExecuteNonQuery("insert into Purview (purview_id,purview_name,purview_desc) values (" + _ID + "," + context.db.DBString(_Name) + "," + context.db.DBString(_Desc) + ")");
			}
			else
			{
				context.ExecuteNonQuery("update Purview set purview_name=" + context.db.DBString(_Name) + ",purview_desc=" + context.db.DBString(_Desc) + " where purview_id=" + _ID);
			}
		}
	}
}
