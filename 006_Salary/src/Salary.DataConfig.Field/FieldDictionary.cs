/*
 * Reads item definitions from the fldconfig table for a staff type and a time window. GetField
 * resolves one item, using EtypeOf to choose the staff-type key. GetFields builds a whole table
 * from its fixed fields plus fldconfig rows, filtering on the table's EtypeRelated flag. Both add
 * TimeClause and sort so the newest implement_date comes first. Each reader opened on the context
 * is closed in a finally block, and Sync clears the cached items after definitions change.
 */
using System;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;

namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 项目字典：按人员类型和时间读取 fldconfig 中的项目定义
	/// </summary>
	public class FieldDictionary
	{
		private FieldDictionary() { }

		/// <summary>
		/// 取一个人员类型在时间范围内的项目定义；没有定义时返回未启用的项目
		/// </summary>
		public static Field GetField(DataField field, EtypeData etype, TimeScope time, Context context)
		{
			// When the item's table is not tied to staff type and the item is not an extension
			// field, its definitions are stored under staff type 0. The Field is then built for
			// type 0 rather than for the caller's type.
			int etypeId = EtypeOf(field, etype);
			Field f = new Field(etypeId == etype.ID ? etype : new EtypeData(etypeId), field.FieldName);
			// A fixed item is returned without any fldconfig query.
			if (f.IsFix)
			{
				return f;
			}
			context.ExecuteReader("select * from fldconfig where fld_name=" + context.db.DBString(field.FieldName)
				+ " and etype=" + etypeId + TimeClause(time, context) + " order by implement_date desc");
			try
			{
				// Only the first row is loaded, which is the version with the latest
				// implement_date. If no row matches, f is returned without Load.
				if (context.Reader.Read())
				{
					f.Load(context.Reader);
				}
			}
			finally
			{
				context.Reader.Close();
			}
			return f;
		}

		/// <summary>
		/// 取数据表的全部项目（固定项及 fldconfig 中定义的项目）
		/// </summary>
		public static FieldCollection GetFields(Salary.Common.Field.DataTable table, EtypeData etype, TimeScope time, Context context)
		{
			FieldCollection fc = new FieldCollection();
			DataFieldCollection fix = table.FixFields;
			for (int i = 0; fix != null && i < fix.Count; i++)
			{
				fc.Add(new Field(etype, fix[i].FieldName));
			}
			// A staff-type table matches only this type. Any other table also accepts rows stored
			// under type 0; for example, etype 5 gives " in (0,5)".
			string etypeCond = table.EtypeRelated ? "=" + etype.ID : " in (0," + etype.ID + ")";
			context.ExecuteReader("select * from fldconfig where fld_table=" + context.db.DBString(table.Prefix)
				+ " and etype" + etypeCond + TimeClause(time, context) + " order by fld_name,implement_date desc");
			try
			{
				string last = null;
				while (context.Reader.Read())
				{
					string name = ((string)context.Reader["fld_name"]).Trim();
					// Rows are sorted by name and then by implement_date descending, so the first
					// row for each name is its newest version. Later rows with the same trimmed
					// name are skipped.
					if (name == last)
						continue;
					last = name;
					Field f = new Field(etype, name);
					f.Load(context.Reader);
					fc.Add(f);
				}
			}
			finally
			{
				context.Reader.Close();
			}
			return fc;
		}

		/// <summary>
		/// 项目定义变更后，清除各处缓存的项目
		/// </summary>
		public static void Sync(Context context)
		{
			DataFieldManager.CacheSync();
		}

		internal static int EtypeOf(DataField field, EtypeData etype)
		{
			if (field.Table != null && !field.Table.EtypeRelated && field.DataType != SupportedType.ExtField)
				return 0;
			return etype.ID;
		}

		internal static string TimeClause(TimeScope time, Context context)
		{
			// Keeps rows whose period overlaps the scope, that is, rows that start before ToDate
			// and end after FromDate. The version must also be in force at ViewPoint: implemented
			// on or before it and disabled after it.
			return string.Format(" and bgn_date<{1} and end_date>{0} and implement_date<={2} and disable_date>{2}",
				context.db.DBString(time.FromDate),
				context.db.DBString(time.ToDate),
				context.db.DBString(time.ViewPoint));
		}
	}
}
