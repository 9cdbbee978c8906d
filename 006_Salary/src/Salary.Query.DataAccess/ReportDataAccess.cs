/*
 * Writes report registrations to the report table. Both methods return true only when exactly one
 * row was affected. Insert fills in a new Guid only when Id is empty, and Update matches on Id, so
 * an Id that is not in the table returns false.
 */
using System;
using Salary.Common.Context;

namespace Salary.Query.DataAccess
{
	/// <summary>
	/// 报表定义的登记信息：表 report
	/// </summary>
	public class ReportDataAccess
	{
		public static bool Insert(Report report,Context context)
		{
			// A preset Id is kept; only Guid.Empty is replaced.
			if(report.Id==Guid.Empty) report.Id=Guid.NewGuid();
			// TimeStyle is written as its integer value, and the values follow the column list in
			// the same order.
			return context.ExecuteNonQuery("insert into report (id,name,format_file,excel_file,provider_class,parameters,time_style,local_define,manager,scheduler,stoped) values ("
				+context.db.DBString(report.Id.ToString())+","+context.db.DBString(report.Name)+","+context.db.DBString(report.FormatFile)+","
				+context.db.DBString(report.ExcelFile)+","+context.db.DBString(report.DataProviderClass)+","+context.db.DBString(report.Parameters)+","
				+(int)report.TimeStyle+","+context.db.DBString(report.LocalDefine)+","+context.db.DBString(report.Manager)+","
				+context.db.DBString(report.Scheduler)+","+context.db.DBString(report.Stoped)+")")==1;
		}

		public static bool Update(Report report,Context context)
		{
			// Every column except id is rewritten from the object.
			return context.ExecuteNonQuery("update report set name = "+context.db.DBString(report.Name)
				+", format_file = "+context.db.DBString(report.FormatFile)
				+", excel_file = "+context.db.DBString(report.ExcelFile)
				+", provider_class = "+context.db.DBString(report.DataProviderClass)
				+", parameters = "+context.db.DBString(report.Parameters)
				+", time_style = "+(int)report.TimeStyle
				+", local_define = "+context.db.DBString(report.LocalDefine)
				+", manager = "+context.db.DBString(report.Manager)
				+", scheduler = "+context.db.DBString(report.Scheduler)
				+", stoped = "+context.db.DBString(report.Stoped)
				+" where id = "+context.db.DBString(report.Id.ToString()))==1;
		}
	}
}
