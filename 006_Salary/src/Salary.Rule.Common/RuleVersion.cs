/*
 * Abstract base for a dated version of a rule, kept as one RuleVersion row whose detail column
 * holds XML that each subclass writes and reads through WriteDetail and ReadDetail. Search is the
 * path from rows to objects: it creates the concrete type through Activator, so a subclass needs a
 * public parameterless constructor, and it fills the dates and parses the detail. The ITime
 * members let time-series code compare content, update in place or insert a new row, clone, reload
 * the stored copy and delete. SearchAt and SearchFirst pick the version that is valid on a given
 * date or on the current working date.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Time;

namespace Salary.Rule.Common
{
	/// <summary>
	/// 计算方法的一个时间版本（表 RuleVersion）：代码、公式、队列、复合、扩展属性计算方法的明细都按
	/// 起止日期和实施/废止日期分版本保存，明细以 xml 存在 detail 列。由 TimeController 按时间序列规则保存。
	/// </summary>
	[Serializable]
	public abstract class RuleVersion : ITime
	{
		private string _ID = "";
		private RuleData _Rule;
		private Guid _RuleID = Guid.Empty;
		private string _Name = "";
		private DateTime _Bgn_Date, _End_Date, _Implement_Date, _Disable_Date;

		public string ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public RuleData Rule
		{
			get { return _Rule; }
			// Setting a rule also records its ID, so RuleID still has a value if the rule
			// reference is later set to null; setting null keeps the last recorded ID.
			set { _Rule = value; if (value != null) _RuleID = value.ID; }
		}

		public Guid RuleID
		{
			// A live Rule takes precedence over the stored id, so a later change to the rule's ID,
			// such as AddRule giving it a new Guid, is followed.
			get { return _Rule != null ? _Rule.ID : _RuleID; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>未保存过的版本（ID 空）</summary>
		protected bool IsNew
		{
			// Any of three empty forms of the ID counts as unsaved. SaveAsOld then inserts, Raw
			// returns null and Delete does nothing.
			get { return _ID == null || _ID == "" || _ID == Guid.Empty.ToString(); }
		}

		protected abstract void WriteDetail(XmlElement detail);
		protected abstract void ReadDetail(XmlElement detail);

		#region ITime
		public DateTime Bgn_Date { get { return _Bgn_Date; } set { _Bgn_Date = value; } }
		public DateTime End_Date { get { return _End_Date; } set { _End_Date = value; } }
		public DateTime Implement_Date { get { return _Implement_Date; } set { _Implement_Date = value; } }
		public DateTime Disable_Date { get { return _Disable_Date; } set { _Disable_Date = value; } }

		/// <summary>版本列表（TimeModule）中本版本的值：编辑页按它（formulaid、lineid、codeid……）打开所选版本</summary>
		public object TimeKeyValue
		{
			get { return _ID; }
		}

		public string Display
		{
			get { return TimeController.Display(this); }
		}

		public ITime[] GetSerial(Context context)
		{
			// Every RuleVersion row of the same rule is read back as this object's concrete type,
			// ordered by bgn_date and then implement_date. In-memory edits on this object are not
			// part of the result.
			return Search(GetType(), "rule_id=" + RuleDb.S(context, RuleID.ToString()), context);
		}

		public bool SaveAsOld(Context context)
		{
			// An unsaved version is inserted instead, so callers can use SaveAsOld in both cases.
			if (IsNew)
				return SaveAsNew(context);
			// Success means exactly one row changed, so an unknown version_id gives false rather
			// than an exception. The detail XML is regenerated from the subclass state on every
			// save.
			return context.ExecuteNonQuery("update RuleVersion set version_name=" + RuleDb.S(context, _Name)
				+ ",rule_id=" + RuleDb.S(context, RuleID.ToString())
				+ ",detail=" + RuleDb.S(context, DetailXml())
				+ ",bgn_date=" + RuleDb.S(context, _Bgn_Date) + ",end_date=" + RuleDb.S(context, _End_Date)
				+ ",implement_date=" + RuleDb.S(context, _Implement_Date) + ",disable_date=" + RuleDb.S(context, _Disable_Date)
				+ " where version_id=" + RuleDb.S(context, _ID)) == 1;
		}

		public bool SaveAsNew(Context context)
		{
			// RuleID comes from Rule or from the stored id, so the owning rule must already have a
			// non-empty ID, for example after AddRule. Otherwise an exception is thrown before
			// anything is written.
			if (RuleID == Guid.Empty)
				throw new Exception("计算方法版本必须属于一个已保存的计算方法。");
			// A new id is taken on every call, even for a version that already has one, so
			// SaveAsNew on a saved version adds a second row.
			_ID = Guid.NewGuid().ToString();
			return context.ExecuteNonQuery("insert into RuleVersion (version_id,rule_id,version_name,detail,bgn_date,end_date,implement_date,disable_date) values ("
				+ RuleDb.S(context, _ID) + "," + RuleDb.S(context, RuleID.ToString()) + "," + RuleDb.S(context, _Name) + ","
				+ RuleDb.S(context, DetailXml()) + "," + RuleDb.S(context, _Bgn_Date) + "," + RuleDb.S(context, _End_Date) + ","
				+ RuleDb.S(context, _Implement_Date) + "," + RuleDb.S(context, _Disable_Date) + ")") == 1;
		}

		public ITime CloneAsNew(Context context)
		{
			// MemberwiseClone shares reference fields such as the detail collections. Re-reading
			// the clone's detail from this version's XML gives it its own objects, because
			// ComplexRule and ExtPropertyRule build new collections in ReadDetail.
			RuleVersion v = (RuleVersion)MemberwiseClone();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(DetailXml());
			v.ReadDetail(doc.DocumentElement);
			// Clearing the id makes the clone count as new, so its next save inserts a row. The
			// dates, name and Rule are copied unchanged.
			v._ID = "";
			return v;
		}

		/// <summary>内容（名称和明细）相同；相同时保存只改日期，不同时按时间序列另立版本</summary>
		public bool SameWith(ITime obj)
		{
			RuleVersion v = obj as RuleVersion;
			// Two versions are equal only when they have the same concrete type, the same name and
			// identical serialized detail. Dates and ids are ignored, so two versions that differ
			// only in end_date count as the same.
			return v != null && v.GetType() == GetType() && v._Name == _Name && v.DetailXml() == DetailXml();
		}

		public ITime Raw(Context context)
		{
			if (IsNew)
				return null;
			// Reads the stored copy of this version by its id, without any in-memory edits.
			ITime[] list = Search(GetType(), "version_id=" + RuleDb.S(context, _ID), context);
			return list.Length == 0 ? null : list[0];
		}

		public bool Delete(Context context)
		{
			if (IsNew)
				return true;
			// Returns true whether or not a row existed.
			context.ExecuteNonQuery("delete from RuleVersion where version_id=" + RuleDb.S(context, _ID));
			return true;
		}
		#endregion

		/// <summary>
		/// Builds a Detail root element, lets the subclass fill it and returns the whole XML text.
		/// Saving and SameWith both use it, so equal content has to serialize to equal text for
		/// SameWith to match.
		/// </summary>
		private string DetailXml()
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("Detail"));
			WriteDetail(doc.DocumentElement);
			return doc.OuterXml;
		}

		/// <summary>
		/// 读出满足条件的版本，按起始日期排序
		/// </summary>
		public static RuleVersion[] Search(Type type, string where, Context context)
		{
			ArrayList list = new ArrayList();
			System.Data.DataTable dt = RuleDb.Query(context, "select version_id,rule_id,version_name,detail,bgn_date,end_date,implement_date,disable_date from RuleVersion where "
				+ where + " order by bgn_date,implement_date");
			foreach (DataRow row in dt.Rows)
			{
				RuleVersion v = (RuleVersion)Activator.CreateInstance(type);
				v._ID = row["version_id"].ToString();
				v._RuleID = new Guid(row["rule_id"].ToString());
				v._Name = RuleDb.Str(row["version_name"]);
				// The four date columns are read without a null check, so Convert.ToDateTime
				// throws if any of them is null.
				v._Bgn_Date = Convert.ToDateTime(row["bgn_date"]);
				v._End_Date = Convert.ToDateTime(row["end_date"]);
				v._Implement_Date = Convert.ToDateTime(row["implement_date"]);
				v._Disable_Date = Convert.ToDateTime(row["disable_date"]);
				XmlDocument doc = new XmlDocument();
				string xml = RuleDb.Str(row["detail"]);
				// An empty or null detail column is parsed as an empty Detail element, so
				// ReadDetail always receives an element and sets its defaults.
				doc.LoadXml(xml == "" ? "<Detail/>" : xml);
				v.ReadDetail(doc.DocumentElement);
				list.Add(v);
			}
			// ToArray(type) creates an array of the concrete subclass, so callers can cast the
			// result, for example to ComplexRule[].
			return (RuleVersion[])list.ToArray(type);
		}

		/// <summary>
		/// 某计算方法在指定日期有效的版本（未废止），没有则为 null
		/// </summary>
		public static RuleVersion SearchAt(Type type, RuleData rule, DateTime date, Context context)
		{
			// A version is valid on date when both ranges contain it, inclusive at each end. For
			// example, bgn_date day 1, end_date day 31 and implement_date day 5 qualify for day 10
			// but not for day 3.
			RuleVersion[] list = Search(type, "rule_id=" + RuleDb.S(context, rule.ID.ToString())
				+ " and bgn_date<=" + RuleDb.S(context, date) + " and end_date>=" + RuleDb.S(context, date)
				+ " and implement_date<=" + RuleDb.S(context, date) + " and disable_date>=" + RuleDb.S(context, date), context);
			if (list.Length == 0)
				return null;
			// When several versions qualify, the last one in bgn_date and implement_date order is
			// returned, with Rule set to the passed object.
			list[list.Length - 1].Rule = rule;
			return list[list.Length - 1];
		}

		/// <summary>
		/// 计算方法在当前工作日期有效的版本，没有则取最后一个版本，都没有为 null
		/// </summary>
		public static RuleVersion SearchFirst(Type type, RuleData rule, Context context)
		{
			// Falls back to the last version by bgn_date when none covers the current working
			// date, so the result is null only when the rule has no version at all.
			RuleVersion v = SearchAt(type, rule, TimeController.CurrentDate(context), context);
			if (v == null)
			{
				RuleVersion[] list = Search(type, "rule_id=" + RuleDb.S(context, rule.ID.ToString()), context);
				if (list.Length == 0)
					return null;
				v = list[list.Length - 1];
				v.Rule = rule;
			}
			return v;
		}

		#region 明细 xml 的读写
		protected static void Set(XmlElement e, string name, string value)
		{
			e.SetAttribute(name, value == null ? "" : value);
		}

		protected static XmlElement Add(XmlElement parent, string name)
		{
			return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
		}

		protected static XmlNodeList Children(XmlElement parent, string name)
		{
			// name is an XPath expression evaluated relative to parent. Set writes an empty string
			// for null, so the attribute is always present.
			return parent.SelectNodes(name);
		}
		#endregion
	}
}
