/*
 * Static reads and writes of the RawPurview table. The searches build a SELECT for Read, and
 * LoadDetail attaches the mapped Purview. SetRawPurview and Update change which Purview a raw
 * permission points to, and SearchByName backs PurviewManager.HasRawPurview.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;

namespace Salary.Purview
{
	/// <summary>
	/// 系统权限的数据库访问（表RawPurview）
	/// </summary>
	public class RawPurviewDataAccess
	{
		private const string SELECT = "select raw_purview_id,raw_purview_name,purview_id from RawPurview";

		private RawPurviewDataAccess()
		{
		}

		/// <summary>
		/// 所有系统权限
		/// </summary>
		public static RawPurview[] RawPurviews(Context context)
		{
			return Read(SELECT + " order by raw_purview_id", context);
		}

		/// <summary>
		/// 映射到此权限的系统权限
		/// </summary>
		public static RawPurview[] SearchByPurview(Salary.Purview.Purview purview, Context context)
		{
			return Read(SELECT + " where purview_id=" + purview.ID + " order by raw_purview_id", context);
		}

		internal static RawPurview SearchByName(string name, Context context)
		{
			RawPurview[] r = Read(SELECT + " where raw_purview_name=" + context.db.DBString(name), context);
			// Returns the first match by name, or null; PurviewManager treats null as no
			// permission.
			return r.Length > 0 ? r[0] : null;
		}

		/// <summary>
		/// 读入映射的权限对象
		/// </summary>
		public static void LoadDetail(RawPurview[] rawPurviews, Context context)
		{
			for(int i=0; i<rawPurviews.Length; i++)
			{
				LoadDetail(rawPurviews[i], context);
			}
		}

		public static void LoadDetail(RawPurview rawPurview, Context context)
		{
			// An unmapped raw permission, or one whose Purview row is missing, gets a new empty
			// Purview (ID 0, empty name), so Purview is never null after LoadDetail.
			Salary.Purview.Purview p = rawPurview.PurviewID == 0 ? null : PurviewDataAccess.SearchByID(rawPurview.PurviewID, context);
			rawPurview.SetPurview(p != null ? p : new Salary.Purview.Purview());
		}

		/// <summary>
		/// 把给出的系统权限映射到此权限，原映射到此权限的其它系统权限变为未映射
		/// </summary>
		public static void SetRawPurview(Salary.Purview.Purview purview, RawPurview[] rawPurviews, Context context)
		{
			// Clearing first makes the array the whole mapping: a raw permission left out loses
			// its link, and an empty array unmaps all of them. Entries mapped to another Purview
			// are moved to this one.
			context.ExecuteNonQuery("update RawPurview set purview_id=0 where purview_id=" + purview.ID);
			for(int i=0; i<rawPurviews.Length; i++)
			{
				context.ExecuteNonQuery("update RawPurview set purview_id=" + purview.ID + " where raw_purview_id=" + rawPurviews[i].ID);
			}
		}

		/// <summary>
		/// 保存一个系统权限的映射
		/// </summary>
		public static void Update(RawPurview rawPurview, Context context)
		{
			context.ExecuteNonQuery("update RawPurview set purview_id=" + rawPurview.PurviewID + " where raw_purview_id=" + rawPurview.ID);
		}

		private static RawPurview[] Read(string sql, Context context)
		{
			ArrayList al = new ArrayList();
			context.ExecuteReader(sql);
			IDataReader dr = context.Reader;
			while(dr.Read())
			{
				RawPurview r = new RawPurview();
				r.ID = Convert.ToInt32(dr[0]);
				r.Name = dr.IsDBNull(1) ? "" : dr.GetString(1);
				// A null purview_id reads as 0, meaning unmapped.
				r.PurviewID = dr.IsDBNull(2) ? 0 : Convert.ToInt32(dr[2]);
				al.Add(r);
			}
			dr.Close();
			return (RawPurview[])al.ToArray(typeof(RawPurview));
		}
	}
}
