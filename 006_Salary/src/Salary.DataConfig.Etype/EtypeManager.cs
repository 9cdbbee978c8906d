/*
 * Maintains the etypes table and keeps the in-memory EtypeDictionary.EtypeTable in step with it.
 * Each method first writes the database and then applies the same change to the cached rows.
 * Adding an etype also copies every fldconfig row of the parent to the new etype, so the child
 * starts with the parent's definitions.
 */
using System;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Etype;

namespace Salary.DataConfig.Etype
{
	/// <summary>
	/// 人员类型维护：增加子类型、改名、停用/启用（etypes 表），并同步内存中的人员类型字典
	/// </summary>
	public class EtypeManager
	{
		private EtypeManager() { }

		/// <summary>
		/// 增加人员类型，新类型继承父类型当前的项目定义
		/// </summary>
		public static void AddEtype(EtypeData etype, Context context)
		{
			object max = context.ExecuteScalar("select max(etype_id) from etypes");
			// The new id is one more than the current maximum. With an empty table max is DBNull
			// and the first id is 1; with a maximum of 7 the new id is 8.
			etype.ID = (max is DBNull ? 0 : Convert.ToInt32(max)) + 1;
			context.ExecuteNonQuery(string.Format("insert into etypes (etype_id,etype_name,etype_parent,stoped) values({0},{1},{2},'n')",
				etype.ID, context.db.DBString(etype.Name.Trim()), etype.ParentID));
			// The copied rows keep the parent's columns and dates, but they get the new etype id
			// and fld_same_parent 'y'.
			context.ExecuteNonQuery("insert into fldconfig (fld_name,fld_type,fld_table,etype,fld_stitle,fld_ltitle,fld_inuse,fld_can_be_null,fld_compare,fld_is_unique,fld_enum,fld_enum_field,fld_transfer,fld_same_parent,bgn_date,end_date,implement_date,disable_date)"
				+ " select fld_name,fld_type,fld_table," + etype.ID + ",fld_stitle,fld_ltitle,fld_inuse,fld_can_be_null,fld_compare,fld_is_unique,fld_enum,fld_enum_field,fld_transfer,'y',bgn_date,end_date,implement_date,disable_date from fldconfig where etype=" + etype.ParentID);
			DataTable t = EtypeDictionary.EtypeTable;
			DataRow row = t.NewRow();
			row[EtypeHelper.ID] = etype.ID;
			row[EtypeHelper.NAME] = etype.Name.Trim();
			row[EtypeHelper.PARENT] = etype.ParentID;
			row[EtypeHelper.STOPED] = "n";
			t.Rows.Add(row);
			// AcceptChanges leaves the added row in the unchanged state, matching the database.
			t.AcceptChanges();
		}

		public static void RenameEtype(EtypeData etype, Context context)
		{
			context.ExecuteNonQuery("update etypes set etype_name=" + context.db.DBString(etype.Name.Trim()) + " where etype_id=" + etype.ID);
			SetRow(etype.ID, EtypeHelper.NAME, etype.Name.Trim());
		}

		public static void StopEtype(EtypeData etype, Context context)
		{
			SetStoped(etype, "y", context);
		}

		public static void UnStopEtype(EtypeData etype, Context context)
		{
			SetStoped(etype, "n", context);
		}

		private static void SetStoped(EtypeData etype, string stoped, Context context)
		{
			context.ExecuteNonQuery("update etypes set stoped='" + stoped + "' where etype_id=" + etype.ID);
			SetRow(etype.ID, EtypeHelper.STOPED, stoped);
		}

		private static void SetRow(int id, string column, object value)
		{
			// When no cached row has the id, the database change still stands and the cache is
			// left as it is.
			DataRow[] rows = EtypeDictionary.EtypeTable.Select(EtypeHelper.ID + "=" + id);
			if (rows.Length > 0)
			{
				rows[0][column] = value;
				rows[0].Table.AcceptChanges();
			}
		}
	}
}
