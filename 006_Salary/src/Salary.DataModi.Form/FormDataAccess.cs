/*
 * Reads and writes form definitions with SQL built as text, quoting every value through
 * context.db.DBString. Each version of a form is a FormDefine row with its own instance_id, and
 * all versions share form_id, which also keys the FormEtype, FormEtypeDetail and FormAlias rows.
 * Every search goes through Search, which turns the selected rows into Form objects; Update
 * replaces a version by deleting and inserting it.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Etype;

namespace Salary.DataModi.Form
{
	/// <summary>
	/// 界面的存取：版本在 FormDefine，人员类型在 FormEtype/FormEtypeDetail，别名在 FormAlias
	/// </summary>
	public class FormDataAccess
	{
		private FormDataAccess() { }

		/// <summary>
		/// Search selects and Values inserts in this column order, so the two must stay in step.
		/// </summary>
		private const string Columns = "form_id,instance_id,form_name,form_desc,items,bgn_date,end_date,implement_date,disable_date";

		/// <summary>一个界面的各版本，按起始日期排序</summary>
		public static Form[] SearchByID(Guid id, Context context)
		{
			return Search("form_id=" + context.db.DBString(id.ToString()) + " order by bgn_date,implement_date", context);
		}

		/// <summary>一个界面在时间范围内有效的版本，最近的在前</summary>
		public static Form[] SearchByID(Guid id, Context context, Salary.Common.Time.TimeScope time)
		{
			// A version qualifies when its date range overlaps the time range (starting no later
			// than its end and ending no earlier than its start) and it is in force at the view
			// point: implemented on or before it and disabled after it.
			return Search("form_id=" + context.db.DBString(id.ToString()) + " and bgn_date<=" + context.db.DBString(time.ToDate)
				+ " and end_date>=" + context.db.DBString(time.FromDate) + " and implement_date<=" + context.db.DBString(time.ViewPoint)
				+ " and disable_date>" + context.db.DBString(time.ViewPoint) + " order by bgn_date desc,implement_date desc", context);
		}

		public static Form SearchByInstanceID(string instanceId, Context context)
		{
			Form[] forms = Search("instance_id=" + context.db.DBString(instanceId), context);
			// Returns null when no version has this instance id.
			return forms.Length == 0 ? null : forms[0];
		}

		/// <summary>读出界面的人员类型和别名</summary>
		public static void LoadDetail(Form form, Context context)
		{
			// A form without an ID has no stored detail.
			if (form.ID == Guid.Empty)
				return;
			new EtypeSelection(form, context);
			ArrayList al = new ArrayList();
			context.ExecuteReader("select alias from FormAlias where form_id=" + context.db.DBString(form.ID.ToString()) + " order by alias");
			try
			{
				while (context.Reader.Read())
					al.Add(context.Reader.GetString(0));
			}
			finally
			{
				// The reader is closed even if reading fails.
				context.Reader.Close();
			}
			form.Aliases = (string[])al.ToArray(typeof(string));
		}

		/// <summary>已用的别名</summary>
		public static string[] AliasList(Context context)
		{
			ArrayList al = new ArrayList();
			context.ExecuteReader("select distinct alias from FormAlias order by alias");
			try
			{
				while (context.Reader.Read())
					al.Add(context.Reader.GetString(0));
			}
			finally
			{
				context.Reader.Close();
			}
			return (string[])al.ToArray(typeof(string));
		}

		/// <summary>
		/// 适用于所给人员类型之一的界面（每个界面取当前版本）；alias 为空时不论别名，"*" 为有别名的，否则为该别名的
		/// </summary>
		public static Form[] SearchFormByEtypesAndAlias(EtypeCollection ec, string alias, Context context)
		{
			// Only versions in force on the current date are considered.
			string d = context.db.DBString(Salary.Common.Time.TimeController.CurrentDate(context));
			string where = "implement_date<=" + d + " and disable_date>" + d;
			// A null or empty collection applies no employee type filter.
			if (ec != null && ec.Count > 0)
			{
				string ids = "";
				for (int i = 0; i < ec.Count; i++)
					ids += (i > 0 ? "," : "") + ec[i].ID;
				where += " and form_id in (select form_id from FormEtypeDetail where etype_id in (" + ids + "))";
			}
			if (alias == "*")
				where += " and form_id in (select form_id from FormAlias)";
			else if (alias != null && alias != "")
				where += " and form_id in (select form_id from FormAlias where alias=" + context.db.DBString(alias) + ")";
			// Sorting by bgn_date descending within each form name puts the latest-starting
			// version of each form first, and the seen table keeps only that first version per
			// form ID.
			Form[] all = Search(where + " order by form_name,bgn_date desc", context);
			ArrayList al = new ArrayList();
			Hashtable seen = new Hashtable();
			foreach (Form f in all)
			{
				if (seen.ContainsKey(f.ID))
					continue;
				seen[f.ID] = f;
				al.Add(f);
			}
			return (Form[])al.ToArray(typeof(Form));
		}

		/// <summary>删除界面的全部版本、人员类型和别名</summary>
		public static void Delete(Form form, Context context)
		{
			string id = context.db.DBString(form.ID.ToString());
			// Removes every version of the form, not just this instance.
			context.ExecuteNonQuery("delete from FormDefine where form_id=" + id);
			context.ExecuteNonQuery("delete from FormEtype where form_id=" + id);
			context.ExecuteNonQuery("delete from FormEtypeDetail where form_id=" + id);
			context.ExecuteNonQuery("delete from FormAlias where form_id=" + id);
		}

		internal static void DeleteInstance(Form form, Context context)
		{
			context.ExecuteNonQuery("delete from FormDefine where instance_id=" + context.db.DBString(form.InstanceId));
		}

		internal static void Insert(Form form, Context context)
		{
			context.ExecuteNonQuery("insert into FormDefine (" + Columns + ") values (" + Values(form, context) + ")");
			// Employee types are written again on each insert, so Update also rewrites them.
			form.ES.SaveToDB(form, context);
		}

		internal static void Update(Form form, Context context)
		{
			context.ExecuteNonQuery("delete from FormDefine where instance_id=" + context.db.DBString(form.InstanceId));
			Insert(form, context);
		}

		internal static void SaveAlias(Form form, string[] aliases, Context context, ref string message)
		{
			string id = context.db.DBString(form.ID.ToString());
			// The form's own aliases are removed first, so the count below only finds aliases of
			// other forms.
			context.ExecuteNonQuery("delete from FormAlias where form_id=" + id);
			ArrayList saved = new ArrayList();
			foreach (string a in aliases)
			{
				string alias = a.Trim();
				// Aliases are trimmed; blanks and repeats within the call are skipped.
				if (alias == "" || saved.Contains(alias))
					continue;
				object other = context.ExecuteScalar("select count(*) from FormAlias where alias=" + context.db.DBString(alias));
				if (Convert.ToInt32(other) > 0)
				{
					// A taken alias is skipped and reported by appending a line to message; the
					// loop continues with the rest.
					message += "别名“" + alias + "”已被其他界面使用。\r\n";
					continue;
				}
				context.ExecuteNonQuery("insert into FormAlias (form_id,alias) values (" + id + "," + context.db.DBString(alias) + ")");
				saved.Add(alias);
			}
			// Aliases ends up holding only the aliases actually inserted.
			form.Aliases = (string[])saved.ToArray(typeof(string));
		}

		private static string Values(Form form, Context context)
		{
			return context.db.DBString(form.ID.ToString()) + "," + context.db.DBString(form.InstanceId) + ","
				+ context.db.DBString(form.Name) + "," + context.db.DBString(form.Desc) + "," + context.db.DBString(form.ItemsXml()) + ","
				+ context.db.DBString(form.Bgn_Date) + "," + context.db.DBString(form.End_Date) + ","
				+ context.db.DBString(form.Implement_Date) + "," + context.db.DBString(form.Disable_Date);
		}

		private static Form[] Search(string where, Context context)
		{
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = "select " + Columns + " from FormDefine where " + where;
			DataSet ds = new DataSet();
			context.db.Fill(cmd, ds);
			ArrayList al = new ArrayList();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				Form f = new Form();
				// form_id is stored as text and parsed back into a Guid; name, description and
				// items treat DBNull as "", while instance_id and the four dates are cast without
				// a DBNull check.
				f.ID = new Guid((string)r["form_id"]);
				f.InstanceId = (string)r["instance_id"];
				f.Name = r["form_name"] is DBNull ? "" : (string)r["form_name"];
				f.Desc = r["form_desc"] is DBNull ? "" : (string)r["form_desc"];
				f.ReadItems(r["items"] is DBNull ? "" : (string)r["items"]);
				f.Bgn_Date = (DateTime)r["bgn_date"];
				f.End_Date = (DateTime)r["end_date"];
				f.Implement_Date = (DateTime)r["implement_date"];
				f.Disable_Date = (DateTime)r["disable_date"];
				al.Add(f);
			}
			return (Form[])al.ToArray(typeof(Form));
		}
	}
}
