/*
 * Reads and writes rows of the RuleFile table as Salary.Rule.File objects. Every read shares the
 * Select column list and goes through Load, which maps each row and turns null columns into empty
 * strings. The two list methods sort the newest file_date first. Values are quoted through
 * RuleDb.S, the database's DBString, before they are joined into the SQL text.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;

namespace Salary.Rule.Common
{
	/// <summary>
	/// 政策文件（表 RuleFile）的读写
	/// </summary>
	public class FileDataAccess
	{
		private const string Select = "select file_id,file_name,file_num,file_dept,file_accepter,file_date,file_dir,keyword from RuleFile";

		public static Salary.Rule.File[] FileDatas(Context context)
		{
			return Load(Select + " order by file_date desc", context);
		}

		/// <summary>
		/// 按名称、文号或关键字查找
		/// </summary>
		public static Salary.Rule.File[] FileDatas(string key, Context context)
		{
			// A null or blank key becomes '%%', which matches every row with a non-null name,
			// number or keyword. For example, key ' tax ' trims to tax and matches %tax% in any of
			// the three columns.
			string like = RuleDb.S(context, "%" + (key == null ? "" : key.Trim()) + "%");
			return Load(Select + " where file_name like " + like + " or file_num like " + like + " or keyword like " + like + " order by file_date desc", context);
		}

		public static Salary.Rule.File GetFileDataByID(Guid id, Context context)
		{
			Salary.Rule.File[] files = Load(Select + " where file_id=" + RuleDb.S(context, id.ToString()), context);
			// Returns null rather than throwing when no row has this id; if several rows matched,
			// only the first in query order is used.
			return files.Length == 0 ? null : files[0];
		}

		public static void AddFile(Salary.Rule.File file, Context context)
		{
			// A fresh Guid is always assigned, overwriting any ID the caller set, and the new ID
			// stays on the passed object after the insert.
			file.ID = Guid.NewGuid();
			context.ExecuteNonQuery("insert into RuleFile (file_id,file_name,file_num,file_dept,file_accepter,file_date,file_dir,keyword) values ("
				+ RuleDb.S(context, file.ID.ToString()) + "," + RuleDb.S(context, file.FileName) + "," + RuleDb.S(context, file.FileNum) + ","
				+ RuleDb.S(context, file.FileDept) + "," + RuleDb.S(context, file.FileAccepter) + "," + RuleDb.S(context, file.FileDate) + ","
				+ RuleDb.S(context, file.FileDir) + "," + RuleDb.S(context, file.KeyWord) + ")");
		}

		public static void UpdateFile(Salary.Rule.File file, Context context)
		{
			// Matches on file.ID only, so an ID with no row changes nothing; the affected-row
			// count is not checked.
			context.ExecuteNonQuery("update RuleFile set file_name=" + RuleDb.S(context, file.FileName) + ",file_num=" + RuleDb.S(context, file.FileNum)
				+ ",file_dept=" + RuleDb.S(context, file.FileDept) + ",file_accepter=" + RuleDb.S(context, file.FileAccepter)
				+ ",file_date=" + RuleDb.S(context, file.FileDate) + ",file_dir=" + RuleDb.S(context, file.FileDir)
				+ ",keyword=" + RuleDb.S(context, file.KeyWord) + " where file_id=" + RuleDb.S(context, file.ID.ToString()));
		}

		public static void DeleteFile(Salary.Rule.File file, Context context)
		{
			context.ExecuteNonQuery("delete from RuleFile where file_id=" + RuleDb.S(context, file.ID.ToString()));
		}

		private static Salary.Rule.File[] Load(string sql, Context context)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow row in RuleDb.Query(context, sql).Rows)
			{
				Salary.Rule.File f = new Salary.Rule.File();
				// file_id must hold a Guid string. new Guid throws FormatException on anything
				// else, including a null column, because DBNull.ToString gives an empty string.
				f.ID = new Guid(row["file_id"].ToString());
				f.FileName = RuleDb.Str(row["file_name"]);
				f.FileNum = RuleDb.Str(row["file_num"]);
				f.FileDept = RuleDb.Str(row["file_dept"]);
				f.FileAccepter = RuleDb.Str(row["file_accepter"]);
				// FileDate is kept as text in both directions; the read uses the column's
				// ToString, so the text depends on the column type and the current culture.
				f.FileDate = RuleDb.Str(row["file_date"]);
				f.FileDir = RuleDb.Str(row["file_dir"]);
				f.KeyWord = RuleDb.Str(row["keyword"]);
				list.Add(f);
			}
			return (Salary.Rule.File[])list.ToArray(typeof(Salary.Rule.File));
		}
	}
}
