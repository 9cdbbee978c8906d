/*
 * Represents a date interval from FromDate to ToDate together with ViewPoint, the date whose data
 * version is being looked at. Constructors fill the interval from an ITime object, from a
 * Context's current date, from explicit dates, or from a reference date plus a TimeRelationEnum
 * code through SetRelation. The interval then produces SQL condition text for overlapping rows and
 * for the version in force at ViewPoint. It also gives a display string, the intersection with
 * another scope, and a split into months, quarters, half years or years. Equality compares all
 * three dates.
 */
using System;
using Fetch.Common;

namespace Salary.Common.Time
{
	/// <summary>
	/// 时间范围
	/// 所有时间范围都能查看，用于描述时间区间
	/// 如版本时间类
	/// </summary>
	[Serializable]
	public class TimeScope
	{        
		/// <summary>
		/// FromDate and ToDate bound the interval at both ends inclusively, as TableTimeString uses
		/// them; ViewPoint selects the data version.
		/// </summary>
		protected DateTime _FromDate;
		protected DateTime _ToDate;
		protected DateTime _ViewPoint;

		#region public Time property

		/// <summary>
		/// 开始时间
		/// </summary>
		public virtual DateTime FromDate
		{
			get
			{
				return _FromDate;
			}
			set
			{
				_FromDate=value;
			}
		}

		/// <summary>
		/// 结束时间
		/// </summary>
		public virtual DateTime ToDate
		{
			get
			{
				return _ToDate;
			}
			set
			{
				_ToDate=value;
			}
		}

        /// <summary>
        /// 历史版本
        /// </summary>
        public virtual DateTime ViewPoint
        {
            get
            {
                return _ViewPoint;
            }
            set
            {
                _ViewPoint = value;
            }

        }
		#endregion

		#region public constructor

        /// <summary>
        /// 受限的时间范围,只有权限满足或者版本满足的Obj才能传入
        /// </summary>
        public TimeScope(ITime obj)
        {
			_FromDate = obj.Bgn_Date;
			ToDate=obj.End_Date;
			ViewPoint=obj.Implement_Date;
        }



        public TimeScope(Context.Context context)
        {
            
            _FromDate = TimeController.CurrentDate(context);//从服务器上当前月开始,到月底
            _ToDate = PowerTools.LastDayOfMonth(_FromDate);
            // ViewPoint is the current date itself, so the scope starts out as the current
            // version.
            ViewPoint = FromDate;
        }

        /// <summary>
        /// An explicit interval viewed at the context's current date.
        /// </summary>
        public TimeScope(DateTime fromdate, DateTime todate, Context.Context context)
        {
            FromDate = fromdate;
            ToDate = todate;
            ViewPoint = TimeController.CurrentDate(context);
            
        }

        public TimeScope(DateTime fromdate, DateTime todate, DateTime viewPoint)
		{
			FromDate = fromdate;
			ToDate = todate;
            ViewPoint = viewPoint;
		}

		/// <summary>
		/// Runs from odate to the end of its month, viewed at the current date.
		/// </summary>
		public TimeScope(DateTime odate,Context.Context context)
		{
            _FromDate = odate;
            _ToDate = PowerTools.LastDayOfMonth(_FromDate);
            ViewPoint = TimeController.CurrentDate(context);
		}
        /// <summary>
        /// ViewPoint is set first because SetRelation changes only FromDate and ToDate. For
        /// NoRelation or an unknown code, the interval stays at default DateTime values.
        /// </summary>
        public TimeScope(DateTime odate, int timeRelation, DateTime vp)
        {
            _ViewPoint = vp;
            SetRelation(odate, timeRelation);
        }
        public TimeScope(DateTime odate, int timeRelation, Context.Context context)
        {
            ViewPoint = TimeController.CurrentDate(context);
            SetRelation(odate, timeRelation);
        }

        protected void SetRelation(DateTime odate, int timeRelation)
        {
            switch (timeRelation)
            {
                // Previous calendar month: one month is taken off odate, and the interval spans
                // that whole month, so an odate in March gives February.
                case (int)TimeRelationEnum.ultiMonth:
                    FromDate = PowerTools.FirstDayOfMonth(PowerTools.DateAdd("m", -1, odate));
                    ToDate = PowerTools.LastDayOfMonth(FromDate);
                    break;
                case (int)TimeRelationEnum.SameMonth:
                    this.FromDate = odate;
                    this.ToDate = PowerTools.LastDayOfMonth(odate);
                    break;
                // FromDate keeps odate's day, one year back, and ToDate is the end of that month;
                // the start is not moved to the first of the month.
                case (int)TimeRelationEnum.ultiYear:
                    FromDate = PowerTools.DateAdd("y", -1, odate);
                    ToDate = PowerTools.LastDayOfMonth(FromDate);
                    break;
                // Previous quarter: stepping back three months, then month by month until month 1,
                // 4, 7 or 10, lands on the prior quarter's start. For example, an odate in May
                // goes to February and then January, giving January to March; ToDate is three
                // months later less one day.
                case (int)TimeRelationEnum.ultiSeason:
                    FromDate = PowerTools.FirstDayOfMonth(PowerTools.DateAdd("m", -3, odate));
                    while (FromDate.Month != 1 && FromDate.Month != 4 && FromDate.Month != 7 && FromDate.Month != 10)
                        FromDate = PowerTools.DateAdd("m", -1, FromDate);
                    ToDate = PowerTools.DateAdd("d", -1, PowerTools.DateAdd("m", 3, FromDate));
                    break;
                case (int)TimeRelationEnum.ultiHalfYear:

                    // The same scheme for half years: an odate in March steps back to September of
                    // the prior year and then to July, giving July to December.
                    FromDate = PowerTools.FirstDayOfMonth(PowerTools.DateAdd("m", -6, odate));
                    while (FromDate.Month != 1 && FromDate.Month != 7)
                        FromDate = PowerTools.DateAdd("m", -1, FromDate);
                    ToDate = PowerTools.DateAdd("d", -1, PowerTools.DateAdd("m", 6, FromDate));
                    break;
                default:
                    break;
            }

        }

		#endregion

		#region override to deal with TimeScope

		public override bool Equals(object obj)
		{
			if(obj is TimeScope && ((TimeScope)obj).FromDate==FromDate && ((TimeScope)obj).ToDate==ToDate && ((TimeScope)obj).ViewPoint==ViewPoint)
				return true;
			return false;

		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		#endregion

		#region set time scope string
        public string TableTimeString(string tableName,Context.Context context)
        {
            // tableName must be non-null. For tables whose name contains "unfix" in any letter
            // case, a scope whose bounds fall in the same year and month asks for rows whose
            // bgn_date and end_date equal those bounds exactly.
            if (tableName.ToLower().IndexOf("unfix") >= 0)
            {
                if (this.FromDate.Year == this.ToDate.Year)
                {
                    if (this.FromDate.Month == this.ToDate.Month)
                    {
                        return tableName + ".bgn_date=" + context.db.DBString(this.FromDate) + " and "
                        + tableName + ".end_date=" + context.db.DBString(this.ToDate);
                    }
                }
            }
            // Otherwise the condition matches rows that overlap the scope: the row begins on or
            // before ToDate and ends on or after FromDate. For example, a March scope matches a
            // row running from January to April.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(tableName);
            sb.Append(".bgn_date<=");
            sb.Append(context.db.DBString(this.ToDate));
            sb.Append(" and ");
            sb.Append(tableName);
            sb.Append(".end_date>=");
            sb.Append(context.db.DBString(this.FromDate));
            return sb.ToString();
        }

        /// <summary>
        /// Selects the row version in force at ViewPoint: implemented on or before it and disabled
        /// on or after it.
        /// </summary>
        public virtual string TableVersionString(string tableName,Context.Context context)
			{
				System.Text.StringBuilder sb=new System.Text.StringBuilder();
				sb.Append(tableName);
				sb.Append(".implement_date<=");
				sb.Append(context.db.DBString(ViewPoint));
				sb.Append(" and ");
				sb.Append(tableName);
				sb.Append(".disable_date>=");
				sb.Append(context.db.DBString(ViewPoint));
				return sb.ToString();
			}
		#endregion
		#region 以HZ方式显示
        /// <summary>
        /// A single-month scope shows year and month only. Otherwise it shows the begin date
        /// followed by "-" and the end date, or by 起 when ToDate is not earlier than
        /// TimeController.MaxDate, marking an open end. A ViewPoint other than the current date
        /// adds a suffix naming the viewed month.
        /// </summary>
        public virtual string ToStringInHZ(Salary.Common.Context.Context context)
        {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			if(!IsSingleMonth)
			{
				sb.Append(DateFormat.Format(FromDate,"yyyyMMdd"));
				if(ToDate<TimeController.MaxDate()){
					sb.Append(DateFormat.Format(ToDate,"-yyyyMMdd"));
				}else{
					sb.Append("起");					
				}
			}
			else
				sb.Append(DateFormat.Format(FromDate,"yyyyMM"));
			if(!IsCurrentVersion(context))
			{
				sb.Append(DateFormat.Format(ViewPoint,"，yyyyMM时的数据"));
			}
			return sb.ToString();
        }
		#endregion
		/// <summary>
		/// For subclasses; all three dates stay at their default values.
		/// </summary>
		protected TimeScope()
		{
		}

        /// <summary>
        /// Virtual; the base answer is a type test that Split(TimeUnit) uses to choose the type of
        /// its parts.
        /// </summary>
        public virtual bool IsRaw()
        {
            return this is RawVersionTimeScope;
        }

        /// <summary>
        /// Intersects two scopes with the same ViewPoint by taking the later start and the earlier
        /// end; for example, January–June with April–December gives April–June. A result whose
        /// FromDate is not before its ToDate is null, so scopes meeting on one day give null. The
        /// result is a plain TimeScope even when this is a subclass, and time must be non-null.
        /// </summary>
        public TimeScope And(TimeScope time)
        {
            TimeScope ret = new TimeScope(this.FromDate, this.ToDate, this.ViewPoint);
            if (this.ViewPoint != time.ViewPoint)
                return null;//如果二者时间版本不一致,要为空,有空需要反映到外面
            if (time.FromDate > FromDate)
                ret.FromDate = time.FromDate;
            if (time.ToDate < this.ToDate)
                ret.ToDate = time.ToDate;
            if (ret.FromDate >= ret.ToDate)
                return null;
            return ret;

        }

		#region time scope
		public virtual bool IsCurrentVersion(Salary.Common.Context.Context context)
		{
            // Exact DateTime equality with the context's current date, including the time part.
            if (TimeController.CurrentDate(context) == this.ViewPoint)
				return true;
			return false;
		}


        #endregion

        /// <summary>
        /// Built on first read and then shared. The labels mean none, same month, previous month,
        /// previous year, previous quarter and previous half year, and each is paired with its
        /// TimeRelationEnum code as text.
        /// </summary>
        private static NameValueCollection _TimeRelation;
        public static NameValueCollection TimeRelationList
        {

            get
            {
                if (_TimeRelation == null)
                {
                    
                    _TimeRelation = new NameValueCollection();
                    _TimeRelation.Add(new NameValue("无", ((int)TimeRelationEnum.NoRelation).ToString()));
                    _TimeRelation.Add(new NameValue("同月", ((int)TimeRelationEnum.SameMonth).ToString()));
                    _TimeRelation.Add(new NameValue("上月", ((int)TimeRelationEnum.ultiMonth).ToString()));
                    _TimeRelation.Add(new NameValue("上年度", ((int)TimeRelationEnum.ultiYear).ToString()));
                    _TimeRelation.Add(new NameValue("上季度", ((int)TimeRelationEnum.ultiSeason).ToString()));
                    _TimeRelation.Add(new NameValue("上半年", ((int)TimeRelationEnum.ultiHalfYear).ToString()));

                }

                return _TimeRelation;


            }

        }
        /// <summary>
        /// 时间关系类型
        /// </summary>
        public enum TimeRelationEnum
        {

            /// <summary>
            /// 0 无
            /// </summary>
            NoRelation = 0,
            /// <summary>
            /// 1 同月
            /// </summary>
            SameMonth = 1,
            /// <summary>
            /// 2 上月
            /// </summary>
            ultiMonth = 2,
            /// <summary>
            /// 3 上年度
            /// </summary>
            ultiYear = 3,
            /// <summary>
            /// 4 上季度
            /// </summary>
            ultiSeason = 4,
            /// <summary>
            /// 5 上半年
            /// </summary>
            ultiHalfYear = 5

        }

        public bool IsSingleMonth
        {
            get
            {
                // FromDate need not be the first of the month, so a scope from the 15th to that
                // month's end counts as a single month.
                return this.ToDate == PowerTools.LastDayOfMonth(this.FromDate);
            }
        }

        public TimeScope[] Split()
        {
            // Months are counted inclusively as year*12+month: November 2023 to February 2024
            // gives (2024*12+2) - (2023*12+11) + 1 = 4. ToDate must not fall in an earlier month
            // than FromDate, because a negative count makes the array allocation throw.
            int monthCount = ToDate.Year * 12 + ToDate.Month - (FromDate.Year * 12 + FromDate.Month) + 1;
            TimeScope[] returnValue = new TimeScope[monthCount];
            // Every part is a full calendar month sharing this ViewPoint; the first starts on the
            // first of FromDate's month even when FromDate is later.
            DateTime tempDate = PowerTools.FirstDayOfMonth(this.FromDate);
            for (int i = 0; i < monthCount; i++)
            {
                returnValue[i] = new TimeScope(tempDate, PowerTools.LastDayOfMonth(tempDate), ViewPoint);
                tempDate = PowerTools.DateAdd("m", 1, tempDate);
            }
            return returnValue;
        }

        public enum TimeUnit{
         Empty=0,Year=1,HalfYear=2,Season=4,Month=5   
        }
        
        /// <summary>
        /// Splits into whole calendar periods covering FromDate's through ToDate's period, even
        /// when the scope starts or ends inside one. Month delegates to Split(), which builds plain
        /// TimeScope parts. The other units build RawVersionTimeScope parts without a ViewPoint
        /// when IsRaw is true, and TimeScope parts with this ViewPoint otherwise. Empty and values
        /// without a case give an empty array.
        /// </summary>
        public TimeScope[] Split(TimeUnit unit)
        {
            TimeScope[] ret = new TimeScope[0];
            if (unit == TimeUnit.Month)
                return this.Split();
            switch (unit)
            {
                case TimeUnit.Year:
                    // One part per calendar year, from FromDate's year to ToDate's year inclusive.
                    ret =new TimeScope[this.ToDate.Year-this.FromDate.Year+1];
                    for (int i = 0; i < ret.Length; i++)
                    {
                        DateTime f = new DateTime(FromDate.Year+i,1,1);
                        DateTime t = new DateTime(FromDate.Year + i, 12, 31);
                        if(!IsRaw())
                        {
                            ret[i]=new TimeScope(f,t,this.ViewPoint);
                        }
                        else
                        {
                            ret[i]=new RawVersionTimeScope(f,t);
                        }
                    }
                    break;
                case TimeUnit.HalfYear:
                    int count;
                    DateTime bgn;
                    DateTime end;

                    // count starts with the half years left in FromDate's year (1 from July, 2
                    // before) and adds the half years reached in ToDate's year (1 before July, 2
                    // from July). For example, March 2023 to August 2024 gives count 2+2 = 4 and
                    // length 2*1+4-2 = 4, the two halves of each year. February to May of one year
                    // gives 2+1, so length 1.
                    count = 0;
                    if(this.FromDate.Month>6)
                    {
                        bgn=new DateTime(this.FromDate.Year,7,1);
                        end=new DateTime(this.FromDate.Year,12,31);
                        count=1;
                    }
                    else
                    {
                        bgn=new DateTime(this.FromDate.Year,1,1);
                        end=new DateTime(this.FromDate.Year,6,30);
                        count=2;
                    }
                    if(this.ToDate.Month<7)
                    {
                        count++;
                    }
                    else
                    {
                        count+=2;
                    }
                    ret =new TimeScope[2*(this.ToDate.Year-this.FromDate.Year)+count-2];
                    for (int i = 0; i < ret.Length; i++)
                    {
                        if(!IsRaw())
                        {
                            ret[i]=new TimeScope(bgn,end,ViewPoint);
                        }
                        else
                        {
                            ret[i]=new RawVersionTimeScope(bgn,end);
                        }
                        // Alternates halves, moving to the next year after each second half.
                        if(bgn.Month==1)
                        {
                            bgn=new DateTime(bgn.Year,7,1);
                            end=new DateTime(end.Year,12,31);
                        }
                        else
                        {
                            bgn=new DateTime(bgn.Year+1,1,1);
                            end=new DateTime(end.Year+1,6,30);
                        }
                    }
                    break;
                case TimeUnit.Season:
                    // The same scheme for quarters: count starts at the quarters left in
                    // FromDate's year (4 for the first down to 1 for the fourth) and adds ToDate's
                    // quarter number. The length is therefore 4 * year difference + ToDate's
                    // quarter - FromDate's quarter + 1. For example, May 2023 to February 2024
                    // gives 3+1 = 4 and length 4*1+4-4 = 4: the second to fourth quarters of 2023
                    // and the first of 2024.
                    count = 0;
                    if(this.FromDate.Month>9)
                    {
                        bgn=new DateTime(this.FromDate.Year,10,1);
                        end=new DateTime(this.FromDate.Year,12,31);
                        count=1;
                    }
                    else if(this.FromDate.Month>6)
                    {
                        bgn=new DateTime(this.FromDate.Year,7,1);
                        end=new DateTime(this.FromDate.Year,9,30);
                        count=2;
                    }
                    else if(this.FromDate.Month>3)
                    {
                        bgn=new DateTime(this.FromDate.Year,4,1);
                        end=new DateTime(this.FromDate.Year,6,30);
                        count=3;
                    }
                    else
                    {
                        bgn=new DateTime(this.FromDate.Year,1,1);
                        end=new DateTime(this.FromDate.Year,3,31);
                        count=4;
                    }
                    if(this.ToDate.Month>9)
                    {
                        count+=4;
                    }
                    else if(this.ToDate.Month>6)
                    {
                        count+=3;
                    }
                    else if(this.ToDate.Month>3)
                    {
                        count+=2;
                    }
                    else
                    {
                        count++;
                    }
                    ret =new TimeScope[4*(this.ToDate.Year-this.FromDate.Year)+count-4];
                    for (int i = 0; i < ret.Length; i++)
                    {
                        if(!IsRaw())
                        {
                            ret[i]=new TimeScope(bgn,end,ViewPoint);
                        }
                        else
                        {
                            ret[i]=new RawVersionTimeScope(bgn,end);
                        }
                        // Advances to the next quarter, wrapping from October to January of the
                        // next year.
                        switch(bgn.Month)
                        {
                            case 1:
                                bgn=new DateTime(bgn.Year,4,1);
                                end=new DateTime(end.Year,6,30);
                                break;
                            case 4:
                                bgn=new DateTime(bgn.Year,7,1);
                                end=new DateTime(end.Year,9,30);
                                break;
                            case 7:
                                bgn=new DateTime(bgn.Year,10,1);
                                end=new DateTime(end.Year,12,31);
                                break;
                            case 10:
                                bgn=new DateTime(bgn.Year+1,1,1);
                                end=new DateTime(end.Year+1,3,31);
                                break;
                        }
                    }
                    break;

            }
            return ret;
        }
	}
}
