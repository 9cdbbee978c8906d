/*
 * Lists the reports in the ReportConfig resource folder. A report exists only when both name.xml
 * and name.xls are present. ReportList sorts the .xml paths and passes each file name to ToReport,
 * skipping names that have no template. SearchByName goes straight to ToReport.
 */
using System;
using System.Collections;
using System.IO;
using Salary.SystemFramework;

namespace Salary.Query.DataAccess
{
	/// <summary>
	/// 报表配置目录中的报表：每个报表是同名的框架文件 .xml 和Excel模板 .xls
	/// </summary>
	public class XmlReportDataAccess
	{
		public static string ReportConfigDir
		{
			// Ends with a separator so that name + ".xml" can be appended directly.
			get { return ApplicationConfiguration.GetResourceFileName("ReportConfig")+Path.DirectorySeparatorChar; }
		}

		public static Report[] ReportList()
		{
			ArrayList list=new ArrayList();
			// A missing folder gives an empty array rather than an exception.
			if(Directory.Exists(ReportConfigDir))
			{
				string[] files=Directory.GetFiles(ReportConfigDir,"*.xml");
				Array.Sort(files);
				foreach(string file in files)
				{
					Report r=ToReport(Path.GetFileNameWithoutExtension(file));
					if(r!=null) list.Add(r);
				}
			}
			return (Report[])list.ToArray(typeof(Report));
		}

		/// <summary>
		/// 按名称取报表，框架文件或模板不存在时返回null
		/// </summary>
		public static Report SearchByName(string name)
		{
			return ToReport(name);
		}

		private static Report ToReport(string name)
		{
			// For example, "pay" needs both pay.xml and pay.xls. A null or empty name returns
			// null.
			if(name==null || name=="" || !File.Exists(ReportConfigDir+name+".xml") || !File.Exists(ReportConfigDir+name+".xls"))
				return null;
			Report r=new Report();
			r.Name=name;
			r.FormatFile=name+".xml";
			r.ExcelFile=name+".xls";
			return r;
		}
	}
}
