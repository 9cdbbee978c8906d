/*
 * Works on the approval-sheet extended property table. ClearAll deletes the employee's rows whose
 * c00 column equals the given reason. Lituixiu copies a few items from an Etype2To4 into one
 * dictionary row added to SPBList. SetManager must be called, and SPBList assigned, before
 * BuildData.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Salary.Common.Context;
using Salary.DataAccess;

namespace Special.Tfgz.ReportDataProvider
{
	/// <summary>工资审批表（扩展属性表 06工资审批表数据信息）的数据</summary>
	public class SpbDataBuilder
	{
		public const string Table = "06工资审批表数据信息";

		/// <summary>删去人员因 reason（如“在职转离退休”）生成的审批表数据</summary>
		public static void ClearAll(Employee emp, string reason, Context context)
		{
			ExtProperty ehp = emp.GetExtPorperty(Table);
			// Single quotes are doubled so the reason stays one string literal in the filter.
			ehp.Select("c00='" + reason.Replace("'", "''") + "'");
			while (ehp.Next())
				ehp.Delete(-1);
			ehp.SaveDirect(context);
		}
	}

	/// <summary>离退休审批表：批准离退时人员的各项目，一张表一行（键为项目的描述）</summary>
	public class Lituixiu
	{
		public ArrayList SPBList;
		private Context context;
		private int empId;
		private DateTime from;
		private string reason;
		private Etype2To4 manager;

		public Lituixiu(Context context, int empId, DateTime from, DateTime to, string reason)
		{
			this.context = context;
			this.empId = empId;
			this.from = from;
			this.reason = reason;
		}

		public void SetManager(Etype2To4 manager)
		{
			this.manager = manager;
		}

		public void BuildData()
		{
			// Keys are the item descriptions; 执行日期 takes the from date passed to the constructor,
			// not an item of the manager.
			ListDictionary row = new ListDictionary();
			row["报表类型"] = "离退休审批表";
			row["生成原因"] = reason;
			row["姓名"] = manager.GetItem("姓名");
			row["离退休类别"] = manager.GetItem("离退休类别");
			row["执行日期"] = from;
			row["计发比例"] = manager.GetItem("计发比例");
			row["基本离退休费"] = manager.GetItem("基本离退休费");
			SPBList.Add(row);
		}
	}
}
