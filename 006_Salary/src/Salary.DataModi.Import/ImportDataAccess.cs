/*
 * Stores and loads import definitions in the ImportDefine table, with the column list kept as the
 * text from ImportItemCollection.ToString. Values are placed into SQL text through
 * context.db.DBString, and each statement runs on the caller's context.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Etype;

namespace Salary.DataModi.Import
{
	/// <summary>
	/// 导入定义的存取：ImportDefine（各列以 ImportItemCollection 的文字保存），人员类型在 ImportEtype/ImportEtypeDetail
	/// </summary>
	public class ImportDataAccess
	{
		private ImportDataAccess() { }

		public static Import[] List(Context context)
		{
			// "1=1" lets a clause that only orders the rows follow the fixed "where " that Search
			// adds.
			return Search("1=1 order by import_name", context);
		}

		public static Import SearchByID(Guid id, Context context)
		{
			Import[] list = Search("import_id=" + context.db.DBString(id.ToString()), context);
			if (list.Length == 0)
				return null;
			new EtypeSelection(list[0], context);
			return list[0];
		}

		public static void Insert(Import import, Context context)
		{
			import.ID = Guid.NewGuid();
			context.ExecuteNonQuery("insert into ImportDefine (import_id,import_name,items) values (" + context.db.DBString(import.ID.ToString())
				+ "," + context.db.DBString(import.Name) + "," + context.db.DBString(import.Items.ToString()) + ")");
		}

		public static void Update(Import import, Context context)
		{
			context.ExecuteNonQuery("update ImportDefine set import_name=" + context.db.DBString(import.Name) + ",items=" + context.db.DBString(import.Items.ToString())
				+ " where import_id=" + context.db.DBString(import.ID.ToString()));
		}

		public static void Delete(Import import, Context context)
		{
			// The quoted ID is reused to remove the definition and its rows in ImportEtype and
			// ImportEtypeDetail.
			string id = context.db.DBString(import.ID.ToString());
			context.ExecuteNonQuery("delete from ImportDefine where import_id=" + id);
			context.ExecuteNonQuery("delete from ImportEtype where import_id=" + id);
			context.ExecuteNonQuery("delete from ImportEtypeDetail where import_id=" + id);
		}

		/// <summary>
		/// The where text is appended as given, so callers must quote any values themselves.
		/// </summary>
		private static Import[] Search(string where, Context context)
		{
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = "select import_id,import_name,items from ImportDefine where " + where;
			DataSet ds = new DataSet();
			context.db.Fill(cmd, ds);
			ArrayList al = new ArrayList();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				Import import = new Import();
				import.ID = new Guid((string)r["import_id"]);
				import.Name = (string)r["import_name"];
				import.Items.FromString(r["items"] is DBNull ? "" : (string)r["items"]);
				al.Add(import);
			}
			return (Import[])al.ToArray(typeof(Import));
		}
	}
}
