/*
 * Serializable holder for a report definition: name, format and Excel file references, a data
 * provider class with its parameters, a time unit, manager, scheduler and a stopped flag. It has
 * no behavior of its own. Every property is a plain get/set over a private field that starts as an
 * empty string, Guid.Empty, false or the month unit. A new Report therefore returns no null
 * strings until a caller assigns one.
 */
using System;
using Salary.Common.Time;

namespace Salary.Query
{
	/// <summary>
	/// 报表定义：报表框架XML（FormatFile）和Excel模板（ExcelFile），位于报表配置目录
	/// </summary>
	[Serializable]
	public class Report
	{
		private Guid _Id=Guid.Empty;
		private string _Name="";
		private string _FormatFile="";
		private string _ExcelFile="";
		private string _DataProviderClass="";
		private string _Parameters="";
		/// <summary>
		/// Month unless set; the unit type comes from TimeScope in Salary.Common.Time.
		/// </summary>
		private TimeScope.TimeUnit _TimeStyle=TimeScope.TimeUnit.Month;
		private bool _LocalDefine=false;
		private string _Manager="";
		private string _Scheduler="";
		private bool _Stoped=false;

		public Report()
		{
		}

		public Guid Id { get { return _Id; } set { _Id=value; } }
		public string Name { get { return _Name; } set { _Name=value; } }
		public string FormatFile { get { return _FormatFile; } set { _FormatFile=value; } }
		public string ExcelFile { get { return _ExcelFile; } set { _ExcelFile=value; } }
		public string DataProviderClass { get { return _DataProviderClass; } set { _DataProviderClass=value; } }
		public string Parameters { get { return _Parameters; } set { _Parameters=value; } }
		public TimeScope.TimeUnit TimeStyle { get { return _TimeStyle; } set { _TimeStyle=value; } }
		public bool LocalDefine { get { return _LocalDefine; } set { _LocalDefine=value; } }
		public string Manager { get { return _Manager; } set { _Manager=value; } }
		public string Scheduler { get { return _Scheduler; } set { _Scheduler=value; } }
		public bool Stoped { get { return _Stoped; } set { _Stoped=value; } }
	}
}
