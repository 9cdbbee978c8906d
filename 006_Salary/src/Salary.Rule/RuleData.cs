/*
 * Holds a calculation rule's header and decides whether the rule runs in a given month. Run months
 * are stored as comma-separated text that can only be set through SetRunMonth, which validates it,
 * and RunIn parses that text later. Copy transfers every field except the ID. ES supplies the
 * person-type selection that IEtypeObject pairs with the RuleEtype table, keyed by rule_id.
 */
using System;
using Salary.Common.Etype;

namespace Salary.Rule
{
	/// <summary>
	/// 计算方法（规则）的头信息：名称、类型、代理、执行时间。存于表 rules，适用人员类型存于 RuleEtype。
	/// </summary>
	[Serializable]
	public partial class RuleData : IEtypeObject
	{
		public enum RuleRunTimeModeEnum
		{
			EveryMonth = 1,
			WheneverTimeScope = 2
		}

		public enum ERuleType
		{
			ExtProperty = 6
		}

		private Guid _ID;
		private string _RuleName = "";
		private string _RuleDesc = "";
		/// <summary>
		/// Starts as RuleType.NULL (-99), for which RuleTypeDesc gives an empty string.
		/// </summary>
		private int _RuleType = Salary.Rule.RuleType.NULL;
		private RuleData _RuleAgent;
		private int _RunYear;
		private string _RuleRunMonth = "";
		private RuleRunTimeModeEnum _RuleRunTimeMode = RuleRunTimeModeEnum.EveryMonth;
		private EtypeSelection _ES;

		public RuleData()
		{
		}

		public RuleData(Guid id)
		{
			_ID = id;
		}

		public Guid ID { get { return _ID; } set { _ID = value; } }
		public string RuleName { get { return _RuleName; } set { _RuleName = value; } }
		public string RuleDesc { get { return _RuleDesc; } set { _RuleDesc = value; } }
		public int RuleType { get { return _RuleType; } set { _RuleType = value; } }
		public RuleData RuleAgent { get { return _RuleAgent; } set { _RuleAgent = value; } }
		public int RunYear { get { return _RunYear; } set { _RunYear = value; } }
		public string RuleRunMonth { get { return _RuleRunMonth; } }
		public RuleRunTimeModeEnum RuleRunTimeMode { get { return _RuleRunTimeMode; } set { _RuleRunTimeMode = value; } }

		public Guid RuleAgentID
		{
			get { return _RuleAgent == null ? Guid.Empty : _RuleAgent.ID; }
		}

		public string RuleAgentName
		{
			get { return _RuleAgent == null ? "" : _RuleAgent.RuleName; }
		}

		public string RuleTypeDesc
		{
			get { return Salary.Rule.RuleType.Desc(_RuleType); }
		}

		/// <summary>
		/// 设置执行月份，多月用 , 分隔（1-12）
		/// </summary>
		public void SetRunMonth(string months)
		{
			// Null and blank input both clear the months. An invalid entry throws before the field
			// changes, so the old value is kept. "3, 9" passes and is stored exactly as given,
			// while "13" or "3,,9" throws.
			months = (months == null) ? "" : months.Trim();
			if (months != "")
			{
				foreach (string m in months.Split(','))
				{
					int i;
					if (!int.TryParse(m.Trim(), out i) || i < 1 || i > 12)
						throw new Exception("执行月份" + m + "非法，应为1到12，多月用 , 分隔");
				}
			}
			_RuleRunMonth = months;
		}

		/// <summary>
		/// 该计算方法在指定月份是否执行
		/// </summary>
		public bool RunIn(DateTime month)
		{
			// Only WheneverTimeScope restricts when the rule runs; EveryMonth runs in every month.
			if (_RuleRunTimeMode != RuleRunTimeModeEnum.WheneverTimeScope)
				return true;
			// A RunYear of 0 means any year. With mode WheneverTimeScope, RunYear 0 and months "3,
			// 9", a September month returns true and October returns false.
			if (_RunYear != 0 && _RunYear != month.Year)
				return false;
			if (_RuleRunMonth == "")
				return true;
			// Entries were checked by SetRunMonth or copied from another RuleData, so each one
			// parses to a value from 1 to 12.
			foreach (string m in _RuleRunMonth.Split(','))
				if (int.Parse(m.Trim()) == month.Month)
					return true;
			return false;
		}

		public static void Copy(RuleData from, RuleData to)
		{
			to._RuleName = from._RuleName;
			to._RuleDesc = from._RuleDesc;
			to._RuleType = from._RuleType;
			// The agent reference and the ES object end up shared with the source rather than
			// duplicated. The target keeps its own ID.
			to._RuleAgent = from._RuleAgent;
			to._RunYear = from._RunYear;
			to._RuleRunMonth = from._RuleRunMonth;
			to._RuleRunTimeMode = from._RuleRunTimeMode;
			to._ES = from._ES;
		}

		#region IEtypeObject
		public string TableName { get { return "RuleEtype"; } }
		public string KeyFieldName { get { return "rule_id"; } }
		public object KeyValue { get { return _ID.ToString(); } }
		/// <summary>适用的人员类型；未读入或未设置时为全部人员（*0），与 RuleEtype 中没有记录时相同</summary>
		public EtypeSelection ES
		{
			get
			{
				// Created on first read and then kept, so later reads return the same object.
				if (_ES == null)
					_ES = new EtypeSelection("*0");
				return _ES;
			}
			set { _ES = value; }
		}
		#endregion

		public override string ToString()
		{
			return _RuleName;
		}
	}
}
