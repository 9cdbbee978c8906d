/*
 * Static helpers for ITime versioned records: the working date is read from ApplicationParameter
 * (cached for the Default data source), new objects are stamped with it, and Save rewrites every
 * live version overlapping the saved one by trimming, splitting, disabling or deleting it before
 * storing the new version. Delete reverses that by restoring the disable date of versions a
 * deleted one superseded. Save needs an open transaction on the context.
 */
using System;
using System.Text;
using Salary.Common;
using Fetch.Common;
using Salary.Common.Context;

namespace Salary.Common.Time
{
	/// <summary>
	/// TimeController 的摘要说明。
	/// </summary>
	public class TimeController
	{
		public TimeController()
		{
		}
		/// <summary>
		/// 1900-01-01 acts as the not-yet-loaded marker for the cached working date.
		/// </summary>
		private static DateTime _currentDate = new DateTime(1900,1,1);
		public static DateTime CurrentDate(Salary.Common.Context.Context context)
		{
			DateTime currday=new DateTime(1900,1,1);

			// Only the Default data source is cached; other sources query the parameter on every
			// call, and the stored text is parsed as yyyyMMdd.
			if(context.db.DataSource == "Default" && _currentDate!=new DateTime(1900,1,1))
				return _currentDate;
			else
			{
				string  currdaystr=(string)context.ExecuteScalar
					("select parameter_value from ApplicationParameter where parameter_name="+context.db.DBString("工作日期"));
				
				currday=DateFormat.Format(currdaystr,"yyyyMMdd");
				if(context.db.DataSource == "Default")
					_currentDate = currday;
				return currday;
			}
		}
		/// <summary>
		/// The cache is refreshed only for the Default data source, mirroring CurrentDate.
		/// </summary>
		public static void ResetCurrentDate(DateTime date,Salary.Common.Context.Context context)
		{
			context.ExecuteNonQuery
				("Update ApplicationParameter set parameter_value='"+
				DateFormat.Format(date,"yyyyMMdd")+
				"' where parameter_name='工作日期'");
			if(context.db.DataSource == "Default")
				_currentDate = date;
		}
		public static DateTime MaxDate()
		{
			return new DateTime(9999,12,31);
		}
		public static DateTime MinDate()
		{
			return new DateTime(1900,1,1);
		}
		/// <summary>
		/// A new object is valid and in force from the working date, open-ended to 9999-12-31.
		/// </summary>
		public static void InitObject(ITime obj,Salary.Common.Context.Context context)
		{
			obj.Bgn_Date		 = CurrentDate(context);
			obj.End_Date		 = new DateTime(9999,12,31);
			obj.Implement_Date	 = CurrentDate(context);
			obj.Disable_Date	 = new DateTime(9999,12,31);
		}

		/// <summary>
		/// 删除数据
		/// 注意只能删除有效期未过的数据
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static bool Delete(ITime obj,Salary.Common.Context.Context context)
		{
			// With working date D the limit is D-1: a Disable_Date of D-2 throws, D-1 is still
			// deletable.
			if(obj.Disable_Date<PowerTools.DateAdd("d",-1,CurrentDate(context)))
				throw new Exception("有效期早于当前日期的数据不可以删除。");

			if(!obj.Delete(context))
				return false;
			// Versions disabled the day before obj took effect and lying inside obj's range were
			// superseded by it, so they get obj's disable date back.
			ITime[] tms = obj.GetSerial(context);
			for(int i=0;i<tms.Length;i++)
				if( tms[i].Disable_Date==PowerTools.DateAdd("d",-1,obj.Implement_Date)
					&& tms[i].Bgn_Date>=obj.Bgn_Date && tms[i].End_Date<=obj.End_Date)
				{
					tms[i].Disable_Date = obj.Disable_Date;
					if(!tms[i].SaveAsOld(context))return false;
				}
			return true;
		}
		public static bool Save(ITime obj,Salary.Common.Context.Context context)
		{
			if(obj.Implement_Date<CurrentDate(context))
				throw new Exception("实施时间("+
					DateFormat.Format(obj.Implement_Date,"yyyy-MM-dd")+
					")不能早于当前工作时间("+
					DateFormat.Format(CurrentDate(context),"yyyy-MM-dd")+
					")");
			if(context.Transaction==null)
				throw new Exception("时间序列对象必须提供支持事务的数据库命令。");
			
			#region //第一步:
			// A stored version that equals obj, or one implemented today with the same range, is
			// overwritten in place; one implemented today with a different range is deleted and
			// the overlap logic below is rerun.
			ITime raw = obj.Raw(context);
			if(raw!=null)
			{
				if(raw.Disable_Date<=CurrentDate(context))
					throw new Exception("废止实施时间("+
						DateFormat.Format(obj.Disable_Date,"yyyy-MM-dd")+
						")早于当前工作时间("+
						DateFormat.Format(CurrentDate(context),"yyyy-MM-dd")+
						")是不可以修改的。");	
				if(raw.SameWith(obj))
				{
					if(!obj.SaveAsOld(context))
						return false;
					return true;
				}
				else if(raw.Implement_Date==CurrentDate(context))
				{
					if(raw.Bgn_Date==obj.Bgn_Date && raw.End_Date==obj.End_Date)
					{
						if(!obj.SaveAsOld(context))
							return false;
						return true;
					}
					Delete(raw,context); //删除现行时序
				}
			}
			#endregion
			ITime[] tms = obj.GetSerial(context);
			// Each still-live version overlapping obj is reshaped; those already disabled by the
			// working date or outside obj's range are skipped.
			for(int i=0;i<tms.Length;i++)
			{
				//废止的时序不考虑
				if(tms[i].Disable_Date<=CurrentDate(context))
					continue;
				DateTime bgn_date = tms[i].Bgn_Date;
				DateTime end_date = tms[i].End_Date;
				if(end_date<obj.Bgn_Date || bgn_date>obj.End_Date)
					continue;
				// Existing 1–31, obj 10–20: the old row is cut to 1–9; if it was implemented
				// earlier, a clone 10–20 disabled the day before obj's implement date and a clone
				// 21–31 are added, otherwise only the 21–31 tail.
				if(bgn_date<obj.Bgn_Date)
				{
					tms[i].End_Date = PowerTools.DateAdd("d",-1,obj.Bgn_Date);
					if(!tms[i].SaveAsOld(context))return false;
					ITime newtm = tms[i].CloneAsNew(context);
					if(newtm.Implement_Date<obj.Implement_Date )
					{
						newtm.Disable_Date = PowerTools.DateAdd("d",-1,obj.Implement_Date);;
						newtm.Bgn_Date = obj.Bgn_Date;
						if(end_date<=obj.End_Date )
						{
							newtm.End_Date = end_date;
							newtm.SaveAsNew(context);
						}
						else
						{
							newtm.End_Date   = obj.End_Date;
							newtm.SaveAsNew(context);
							newtm = tms[i].CloneAsNew(context);
							newtm.Bgn_Date = PowerTools.DateAdd("d",1,obj.End_Date);
							newtm.End_Date = end_date;
							newtm.SaveAsNew(context);
						}
					}
					else if(end_date>obj.End_Date)
					{
						newtm.Bgn_Date = PowerTools.DateAdd("d",1,obj.End_Date);
						newtm.End_Date = end_date;
						newtm.SaveAsNew(context);
					}
				}
				//到此obj的起始时间大于原有的起始时间
				else if(end_date<=obj.End_Date)
				{
					//删除
					if(tms[i].Implement_Date>=obj.Implement_Date)
					{
						if(!Delete(tms[i],context))return false;
					}
					else//obj订立在后,废止在前
					{
						tms[i].Disable_Date = PowerTools.DateAdd("d",-1,obj.Implement_Date);
						if(!tms[i].SaveAsOld(context))return false;
					}
				}
				//到此obj的起始时间大于原有的起始时间
				//同时obj的终止时间小于原有的终止时间
				else 
				{   //废止
					// Starts inside obj and runs past its end: the row now begins the day after
					// obj ends, and an older version keeps its old head as a disabled clone.
					tms[i].Bgn_Date = PowerTools.DateAdd("d",1,obj.End_Date);
					if(!tms[i].SaveAsOld(context))return false;
					ITime newtm = tms[i].CloneAsNew(context);
					if(newtm.Implement_Date<obj.Implement_Date )
					{
						newtm.Bgn_Date = bgn_date;
						newtm.End_Date= obj.End_Date;
						newtm.Disable_Date = PowerTools.DateAdd("d",-1,obj.Implement_Date);;
						newtm.SaveAsNew(context);
					}
				}
			}					
			obj.SaveAsNew(context);
			return true;
		}

		/// <summary>
		/// Example: "yyyyMMdd废止 yyyyMMdd-yyyyMMdd,,yyyyMMdd起实施"; each part appears only when
		/// disable or end is before MaxDate, or implement is after begin.
		/// </summary>
		public static string Display(ITime obj)
		{
			StringBuilder sb = new StringBuilder();
			if(obj.Disable_Date<MaxDate())
				sb.Append(DateFormat.Format(obj.Disable_Date,"yyyyMMdd废止 "));
			sb.Append(DateFormat.Format(obj.Bgn_Date,"yyyyMMdd"));
			if(obj.End_Date < MaxDate())
				sb.Append(DateFormat.Format(obj.End_Date,"-yyyyMMdd,"));
			else
				sb.Append("起");
			if(obj.Implement_Date>obj.Bgn_Date)
				sb.Append(DateFormat.Format(obj.Implement_Date,",yyyyMMdd起实施"));
			return sb.ToString();
		}
	}
}
