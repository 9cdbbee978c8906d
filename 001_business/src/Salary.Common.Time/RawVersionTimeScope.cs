/*
 * A time scope for original-value versions: its SQL condition keeps only rows whose implement date
 * is on or before their begin date and whose disable date is on or after their end date, and its
 * caption always ends with 原值. IsRaw returning true marks it apart from other TimeScope kinds.
 */
using System;
using System.Text;
using Salary.Common;
using Salary.Common.Context;
using Fetch.Common;

namespace Salary.Common.Time
{
	/// <summary>
	/// RawVersionTimeScope 的摘要说明。
	/// </summary>
	[Serializable]
	public class RawVersionTimeScope:TimeScope
	{
		/// <summary>
		/// The view point always equals FromDate; assigning it has no effect.
		/// </summary>
		public override DateTime ViewPoint
		{
			get{return FromDate;}
			set{}
		}
		public RawVersionTimeScope(ITime obj)
		{
			FromDate = obj.Bgn_Date;
			ToDate   = obj.End_Date;
		}
		public RawVersionTimeScope(DateTime fromdate,DateTime todate)
		{
			_FromDate = fromdate;
			_ToDate   = todate;
		}
		/// <summary>
		/// Scope runs from the current working date through the end of that month, as computed by
		/// PowerTools.LastDayOfMonth.
		/// </summary>
		public RawVersionTimeScope(Salary.Common.Context.Context context)
		{
			_FromDate = TimeController.CurrentDate(context);
			_ToDate   = PowerTools.LastDayOfMonth(FromDate);			
		}
		public RawVersionTimeScope(DateTime odate,int timeRelation)
		{
			SetRelation(odate,timeRelation);
		}

		#region ITimeSet 成员

		/// <summary>
		/// For tableName t the result is "t.implement_date&lt;=t.bgn_date and
		/// t.disable_date&gt;=t.end_date"; context is not used.
		/// </summary>
		public override string TableVersionString(string tableName, Salary.Common.Context.Context context)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(tableName);
			sb.Append(".implement_date<=");	
			sb.Append(tableName);
			sb.Append(".bgn_date");
			sb.Append(" and ");
			sb.Append(tableName);
			sb.Append(".disable_date>=");	
			sb.Append(tableName);
			sb.Append(".end_date");
			return sb.ToString();
		}

		#endregion
		/// <summary>
		/// Multi-month scopes read "yyyyMMdd-yyyyMMdd" or "yyyyMMdd起" when open-ended at MaxDate; a
		/// single month reads "yyyyMM".
		/// </summary>
		public override string ToStringInHZ(Salary.Common.Context.Context context)
		{
			StringBuilder sb = new StringBuilder();
			if(!IsSingleMonth)
			{
				sb.Append(DateFormat.Format(FromDate,"yyyyMMdd"));
				if(ToDate < TimeController.MaxDate())
					sb.Append(DateFormat.Format(ToDate,"-yyyyMMdd"));
				else 
					sb.Append("起");
			}
			else
				sb.Append(DateFormat.Format(FromDate,"yyyyMM"));
			sb.Append("，原值");
			return sb.ToString();
		}

		public override bool IsRaw()
		{
			return true;
		}

	}
}
