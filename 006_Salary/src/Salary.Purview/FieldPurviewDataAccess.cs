/*
 * Reads and writes rows of the FieldPurview table. SearchByScope and SearchByPurview return bare
 * records holding only IDs and a field name. FieldPurviewSettingsOfScope merges the saved rows
 * with every field DataFieldManager lists for each Etype of the scope, so unsaved combinations
 * appear with zero read and write. LoadDetail then fetches Scope and Purview objects for display,
 * and Update stores one record by delete then insert.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;

namespace Salary.Purview
{
	/// <summary>
	/// 项目权限的数据库访问（表FieldPurview）
	/// </summary>
	public class FieldPurviewDataAccess
	{
		private const string SELECT = "select scope_id,etype_id,field_name,read_purview,write_purview from FieldPurview";

		private FieldPurviewDataAccess()
		{
		}

		/// <summary>
		/// 范围内已设置的项目权限
		/// </summary>
		public static FieldPurview[] SearchByScope(Scope scope, Context context)
		{
			return Read(SELECT + " where scope_id=" + scope.ID, context);
		}

		/// <summary>
		/// 读或写需要此权限的项目权限
		/// </summary>
		public static FieldPurview[] SearchByPurview(Salary.Purview.Purview purview, Context context)
		{
			return Read(SELECT + " where read_purview=" + purview.ID + " or write_purview=" + purview.ID, context);
		}

		/// <summary>
		/// 范围内每个人员类型的每个在用项目的权限设置，未设置的读写均为0
		/// </summary>
		public static FieldPurview[] FieldPurviewSettingsOfScope(Scope scope, Context context)
		{
			// Keyed by Etype ID plus field name, e.g. Etype 3 and field Base give "3_Base". Scope
			// 0 reads no saved rows, so every entry it returns is new with zero IDs.
			Hashtable saved = new Hashtable();
			if(scope.ID != 0)
			{
				foreach(FieldPurview fp in SearchByScope(scope, context))
				{
					saved[fp.Etype.ID + "_" + fp.FieldName] = fp;
				}
			}
			ArrayList al = new ArrayList();
			EtypeCollection ec = scope.ES.AllEtypes;
			TimeScope time = new TimeScope(context);
			for(int i=0; i<ec.Count; i++)
			{
				// The selection string is "+" followed by the Etype ID, e.g. "+3" for Etype 3.
				DataFieldManager dfm = new DataFieldManager(new EtypeSelection("+" + ec[i].ID), time, context);
				foreach(DataField df in dfm.DFC)
				{
					// Only fields listed by DataFieldManager are iterated, so saved rows for
					// fields it no longer lists are left out of the result.
					FieldPurview fp = (FieldPurview)saved[ec[i].ID + "_" + df.FieldName];
					if(fp == null)
					{
						fp = new FieldPurview();
						fp.Field = new DataField(df.FieldName, df.FieldDesc);
						fp.Etype = ec[i];
						fp.ScopeID = scope.ID;
					}
					else
					{
						// Saved rows were read with an empty description, so the current
						// description is copied in here.
						fp.Field.FieldDesc = df.FieldDesc;
					}
					al.Add(fp);
				}
			}
			return (FieldPurview[])al.ToArray(typeof(FieldPurview));
		}

		/// <summary>
		/// 读入范围、人员类型和读写权限对象
		/// </summary>
		public static void LoadDetail(FieldPurview[] fieldPurviews, Context context)
		{
			for(int i=0; i<fieldPurviews.Length; i++)
			{
				LoadDetail(fieldPurviews[i], context);
			}
		}

		public static void LoadDetail(FieldPurview fieldPurview, Context context)
		{
			// The scope query is skipped when the attached Scope already matches ScopeID. Read and
			// Write are queried again on every call, and a zero ID leaves them null.
			if(fieldPurview.Scope == null || fieldPurview.Scope.ID != fieldPurview.ScopeID)
			{
				fieldPurview.Scope = ScopeDataAccess.SearchByID(fieldPurview.ScopeID, context);
			}
			fieldPurview.Read = fieldPurview.ReadID == 0 ? null : PurviewDataAccess.SearchByID(fieldPurview.ReadID, context);
			fieldPurview.Write = fieldPurview.WriteID == 0 ? null : PurviewDataAccess.SearchByID(fieldPurview.WriteID, context);
		}

		/// <summary>
		/// 保存一个项目权限，读写均不限时删除其设置
		/// </summary>
		public static void Update(FieldPurview fieldPurview, Context context)
		{
			// Deleting first leaves at most one row per scope, Etype and field. When both IDs are
			// 0, no row remains, and FieldPurviewSettingsOfScope reads that back as zeros.
			string where = " where scope_id=" + fieldPurview.ScopeID + " and etype_id=" + fieldPurview.Etype.ID + " and field_name=" + context.db.DBString(fieldPurview.FieldName);
			context.ExecuteNonQuery("delete from FieldPurview" + where);
			if(fieldPurview.ReadID != 0 || fieldPurview.WriteID != 0)
			{
				context.ExecuteNonQuery("insert into FieldPurview (scope_id,etype_id,field_name,read_purview,write_purview) values ("
					+ fieldPurview.ScopeID + "," + fieldPurview.Etype.ID + "," + context.db.DBString(fieldPurview.FieldName) + ","
					+ fieldPurview.ReadID + "," + fieldPurview.WriteID + ")");
			}
		}

		private static FieldPurview[] Read(string sql, Context context)
		{
			ArrayList al = new ArrayList();
			// Rows come through the context's shared Reader, which is closed before the method
			// returns.
			context.ExecuteReader(sql);
			IDataReader dr = context.Reader;
			while(dr.Read())
			{
				FieldPurview fp = new FieldPurview();
				fp.ScopeID = Convert.ToInt32(dr[0]);
				// Etype is looked up by ID through EtypeHelper; the description stays empty until
				// FieldPurviewSettingsOfScope fills it.
				fp.Etype = EtypeHelper.GetEtypeData(Convert.ToInt32(dr[1]));
				fp.Field = new DataField(dr.GetString(2), "");
				fp.ReadID = Convert.ToInt32(dr[3]);
				fp.WriteID = Convert.ToInt32(dr[4]);
				al.Add(fp);
			}
			dr.Close();
			return (FieldPurview[])al.ToArray(typeof(FieldPurview));
		}
	}
}
