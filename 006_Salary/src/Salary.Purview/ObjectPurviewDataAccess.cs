/*
 * Reads the ObjectPurview table, where each row covers one object, scope and operation, and folds
 * rows into one ObjectPurview per scope and object. Both public searches go through Read, which
 * seeds every operation the IPurviewObject declares with 0 before filling in saved IDs. LoadDetail
 * then resolves scope and permission names. PurviewsOf gives PurviewManager the raw non-zero IDs
 * for a permission check.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;

namespace Salary.Purview
{
	/// <summary>
	/// 对象权限的数据库访问（表ObjectPurview，每行是一个对象在一个范围内一项操作所需的权限）
	/// </summary>
	public class ObjectPurviewDataAccess
	{
		private const string SELECT = "select scope_id,object_id,object_disp,attribute,purview_id from ObjectPurview where object_type=";

		private ObjectPurviewDataAccess()
		{
		}

		/// <summary>
		/// 此类对象在范围内的权限设置
		/// </summary>
		public static ObjectPurview[] ObjectPurviewSettingsOfScope(IPurviewObject ipo, Scope scope, Context context)
		{
			return Read(ipo, " and scope_id=" + scope.ID, context);
		}

		/// <summary>
		/// 此类对象中有操作需要此权限的对象权限
		/// </summary>
		public static ObjectPurview[] SearchByPurview(IPurviewObject ipo, Salary.Purview.Purview purview, Context context)
		{
			// The correlated subquery keeps every row of each object and scope that has at least
			// one operation needing this permission. The returned records therefore show all of
			// that object's operations, not only the matching one.
			return Read(ipo, " and exists (select 1 from ObjectPurview o where o.object_type=ObjectPurview.object_type and o.object_id=ObjectPurview.object_id and o.scope_id=ObjectPurview.scope_id and o.purview_id=" + purview.ID + ")", context);
		}

		/// <summary>
		/// 读入范围名称和所需权限的名称
		/// </summary>
		public static void LoadDetail(ObjectPurview[] objectPurviews, Context context)
		{
			foreach(ObjectPurview op in objectPurviews)
			{
				// Scope 0 gets an empty name without a query.
				Scope s = op.ScopeID == 0 ? null : ScopeDataAccess.SearchByID(op.ScopeID, context);
				op.ScopeName = s == null ? "" : s.Name;
				foreach(string attr in new ArrayList(op.Purviews.Keys))
				{
					// Values are always boxed ints, either the seeded 0 or a Convert.ToInt32
					// result, so the cast holds. A zero ID leaves the name empty.
					int id = (int)op.Purviews[attr];
					Salary.Purview.Purview p = id == 0 ? null : PurviewDataAccess.SearchByID(id, context);
					op.PurviewNames[attr] = p == null ? "" : p.Name;
				}
			}
		}

		/// <summary>
		/// 对象的一项操作在范围内所需的权限（范围不区分时取所有范围的）
		/// </summary>
		internal static int[] PurviewsOf(IPurviewObject ipo, Scope scope, string attribute, Context context)
		{
			// Rows whose purview_id is 0 are excluded, since 0 means no permission is required.
			string sql = "select purview_id from ObjectPurview where object_type=" + context.db.DBString(ipo.PurviewObjectType)
				+ " and object_id=" + context.db.DBString(ipo.PurviewObjectID) + " and attribute=" + context.db.DBString(attribute) + " and purview_id<>0";
			// Only scope-aware objects are filtered by scope, with a null scope matched as
			// scope_id 0. Otherwise rows from all scopes count, and the same ID can appear more
			// than once.
			if(ipo.PurviewScopeEnabled)
			{
				sql += " and scope_id=" + (scope == null ? 0 : scope.ID);
			}
			ArrayList al = new ArrayList();
			context.ExecuteReader(sql);
			while(context.Reader.Read())
			{
				al.Add(Convert.ToInt32(context.Reader[0]));
			}
			context.Reader.Close();
			return (int[])al.ToArray(typeof(int));
		}

		private static ObjectPurview[] Read(IPurviewObject ipo, string where, Context context)
		{
			// SortedList orders results by the key string, comparing scope ID then object ID as
			// text, e.g. "10_a" sorts before "2_a".
			SortedList list = new SortedList();
			context.ExecuteReader(SELECT + context.db.DBString(ipo.PurviewObjectType) + where);
			IDataReader dr = context.Reader;
			while(dr.Read())
			{
				string key = dr[0].ToString() + "_" + dr.GetString(1);
				ObjectPurview op = (ObjectPurview)list[key];
				if(op == null)
				{
					op = new ObjectPurview();
					op.ObjectType = ipo.PurviewObjectType;
					op.ScopeID = Convert.ToInt32(dr[0]);
					op.ObjectID = dr.GetString(1);
					// A null display text falls back to the object ID.
					op.ObjectDisp = dr.IsDBNull(2) ? op.ObjectID : dr.GetString(2);
					// Seeding every declared operation with 0 gives operations without a saved row
					// a *_name column as well.
					for(int i=0; i<ipo.PurviewAttribute.Count; i++)
					{
						op.Purviews[ipo.PurviewAttribute[i].Value] = 0;
					}
					list.Add(key, op);
				}
				// A row whose attribute is not among the declared ones still adds a key, and a
				// later row for the same attribute overwrites the earlier ID.
				op.Purviews[dr.GetString(3)] = Convert.ToInt32(dr[4]);
			}
			dr.Close();
			ObjectPurview[] result = new ObjectPurview[list.Count];
			list.Values.CopyTo(result, 0);
			return result;
		}
	}
}
