/*
 * Moves item definitions between SubFldCfg and an ExtTableFieldCollection. Loading reads them
 * ordered by fld_sort_index. Saving deletes all of the table's rows and reinserts the whole
 * collection.
 */
using System;
using Salary.Common.Context;
using Salary.Common.Field;

namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 读写扩展属性表的项目定义（SubFldCfg）
	/// </summary>
	public class ExtTableFieldDataAccess
	{
		private ExtTableFieldDataAccess() { }

		/// <summary>
		/// 读取表的项目定义，condition 为附加的 where 条件（空则全部）
		/// </summary>
		public static ExtTableFieldCollection LoadFromDB(ExtTable table, string condition, Context context)
		{
			ExtTableFieldCollection fc = new ExtTableFieldCollection();
			string sql = "select * from SubFldCfg where fld_table_name=" + context.db.DBString(table.TableName);
			// A non-empty condition is joined with "and"; for example "fld_inuse='y'" keeps only
			// the items in use.
			if (condition != null && condition != "")
				sql += " and " + condition;
			context.ExecuteReader(sql + " order by fld_sort_index");
			try
			{
				while (context.Reader.Read())
				{
					System.Data.IDataRecord r = context.Reader;
					ExtTableField f = new ExtTableField(table, Str(r["fld_name"]), new SupportedType(Str(r["fld_type"])), "", Str(r["fld_stitle"]));
					f.Len = Str(r["fld_len"]);
					f.Alias = Str(r["fld_ltitle"]);
					f.EnumID = r["fld_enum"] is DBNull ? 0 : Convert.ToInt32(r["fld_enum"]);
					f.EnumField = Str(r["fld_enum_field"]);
					// Compare is true unless fld_is_unique is null or -1. SaveToDB writes 0 for
					// true and -1 for false, so the flag survives a save and reload.
					f.Compare = !(r["fld_is_unique"] is DBNull) && Convert.ToInt32(r["fld_is_unique"]) != -1;
					f.InUse = Str(r["fld_inuse"]) == "y";
					// Only "y" sets InUse and CanBeNull, so a null column reads as false.
					f.CanBeNull = Str(r["fld_can_be_null"]) == "y";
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
		/// 以集合的顺序重写表的项目定义
		/// </summary>
		public static void SaveToDB(ExtTable table, Context context)
		{
			context.ExecuteNonQuery("delete from SubFldCfg where fld_table_name=" + context.db.DBString(table.TableName));
			for (int i = 0; i < table.Fields.Count; i++)
			{
				ExtTableField f = table.Fields[i];
				context.ExecuteNonQuery(string.Format("insert into SubFldCfg (fld_table_name,fld_name,fld_type,fld_len,fld_stitle,fld_ltitle,fld_enum,fld_enum_field,fld_is_unique,fld_inuse,fld_can_be_null,fld_sort_index) values({0},{1},{2},{3},{4},{5},{6},{7},{8},'{9}','{10}',{11})",
					context.db.DBString(table.TableName), context.db.DBString(f.Name), context.db.DBString(f.DataType.ShortName),
					context.db.DBString(f.Len == null ? "" : f.Len), context.db.DBString(f.Desc == null ? "" : f.Desc),
					context.db.DBString(f.Alias), f.EnumID, context.db.DBString(f.EnumField),
					f.Compare ? 0 : -1, f.InUse ? "y" : "n", f.CanBeNull ? "y" : "n", i));
			}
		}

		private static string Str(object o)
		{
			// DBNull gives ""; any other value is cast to string and trimmed.
			return o is DBNull ? "" : ((string)o).Trim();
		}
	}
}
