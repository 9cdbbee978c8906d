/*
 * Serializable role record with ID, name and description. When ID is 0, Save inserts a new row
 * using the next ID from PurviewDataAccess.NewID; otherwise it updates the existing row.
 */
using System;
using Salary.Common.Context;

namespace Salary.Purview
{
	/// <summary>
	/// 角色，拥有一组权限，分配给用户和登录类
	/// </summary>
	[Serializable]
	public class Role
	{
		private int _ID = 0;
		private string _Name = "";
		private string _Desc = "";

		public Role()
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
		/// 保存角色，ID为0时新建
		/// </summary>
		public void Save(Context context)
		{
			if(_ID == 0)
			{
				// The new ID stays on the object, so saving again updates the same row.
				_ID = PurviewDataAccess.NewID("Role", "role_id", context);
				context.ExecuteNonQuery("insert into Role (role_id,role_name,role_desc) values (" + _ID + "," + context.db.DBString(_Name) + "," + context.db.DBString(_Desc) + ")");
			}
			else
			{
				context.ExecuteNonQuery("update Role set role_name=" + context.db.DBString(_Name) + ",role_desc=" + context.db.DBString(_Desc) + " where role_id=" + _ID);
			}
		}
	}
}
