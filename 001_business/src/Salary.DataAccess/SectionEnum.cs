/*
 * Loads every section valid in the given time scope once and groups the sections by department
 * into per-department code lists. SetProxyKey then picks one department's list, and Count, the
 * indexers and the lookups all read that list, giving 0 or null until a known department is
 * chosen.
 */
using System;
using System.Collections;
using System.Data;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.Enum;
using Salary.Common.Time;

namespace Salary.DataAccess
{
	/// <summary>
	/// 科室作为代理代码表：代理键为单位 dept_id，SetProxyKey 之后为该单位的科室（代码 sec_id，文字科室名称）
	/// </summary>
	[Serializable]
	public class SectionEnum : ProxyEnum
	{
		private Hashtable _Sections = new Hashtable();
		private Salary.Common.Enum.Enum _Current;

		public SectionEnum(TimeScope scope, Context context)
		{
			Name = "科室";
			IsProxy = true;
			string table = Salary.Common.Field.DataTable.Section.TableName;
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = "select dept_id,sec_id,sec_name from " + table + " where " + scope.TableTimeString(table, context)
				+ " and " + scope.TableVersionString(table, context) + " order by dept_id,sec_id";
			DataSet ds = new DataSet();
			context.db.Fill(cmd, ds, "Section");
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				// Keys are dept_id as text, so SetProxyKey must be given the same text, e.g. "12".
				string dept = row["dept_id"].ToString();
				if (_Sections[dept] == null)
					_Sections[dept] = new Salary.Common.Enum.Enum();
				((Salary.Common.Enum.Enum)_Sections[dept]).Add(new EnumItem(row["sec_id"].ToString(), row["sec_name"].ToString()));
			}
		}

		public override bool SetProxyKey(string key, Context context)
		{
			ProxyKey = key;
			_Current = (Salary.Common.Enum.Enum)_Sections[key];
			// An unknown department clears the selection and returns false.
			return _Current != null;
		}

		public override NameValueCollection GetProxyKeys()
		{
			NameValueCollection nvc = new NameValueCollection();
			// Each department ID serves as both name and value; the order of Hashtable keys is not
			// defined.
			foreach (string key in _Sections.Keys)
				nvc.Add(new NameValue(key, key));
			return nvc;
		}

		public override int Count
		{
			get { return _Current == null ? 0 : _Current.Count; }
		}

		public override EnumItem this[int index]
		{
			get { return _Current[index]; }
			set { }
		}

		public override EnumItem this[string name]
		{
			get { return _Current == null ? null : _Current[name]; }
		}

		public override string GetByKey(string id)
		{
			return _Current == null ? null : _Current.GetByKey(id);
		}

		public override string GetByName(string name)
		{
			return _Current == null ? null : _Current.GetByName(name);
		}
	}
}
