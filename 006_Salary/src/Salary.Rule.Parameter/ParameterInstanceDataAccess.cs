/*
 * Looks up versions of a parameter table in the ParameterInstance table. Each public lookup builds
 * a where clause and passes it to Search, which reads the matching rows in order of bgn_date and
 * then implement_date, turns each row into a ParameterInstance and attaches the given Parameter to
 * it. Because of that order, taking the last element of a result picks the version that starts
 * latest.
 */
using System;
using System.Collections;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.Rule.Common;

namespace Salary.Rule.Parameter
{
	/// <summary>
	/// 参数表实例（版本）的查找
	/// </summary>
	public class ParameterInstanceDataAccess
	{
		public static ParameterInstance SearchByID(int instanceId, int parameterId, Context context)
		{
			// No Parameter is passed, so the returned instance has a null _Parameter.
			ParameterInstance[] list = Search("instance_id=" + instanceId + " and parameter_id=" + parameterId, null, context);
			return list.Length == 0 ? null : list[0];
		}

		/// <summary>当前工作日期有效的版本，没有则取最后一个版本，都没有为 null</summary>
		public static ParameterInstance SearchFirstByParameter(Parameter p, Context context)
		{
			ParameterInstance at = SearchAt(p, TimeController.CurrentDate(context), context);
			if (at != null)
				return at;
			// The fallback ignores dates entirely: with versions A and B, and neither valid today,
			// B is returned because it sorts last.
			ParameterInstance[] list = SearchByParameter(p, context);
			return list.Length == 0 ? null : list[list.Length - 1];
		}

		/// <summary>在指定日期有效（未废止）的版本</summary>
		public static ParameterInstance SearchAt(Parameter p, DateTime date, Context context)
		{
			string d = context.db.DBString(date);
			// All four bounds are inclusive, so a version that begins, or is implemented, on the
			// given date itself counts as valid.
			ParameterInstance[] list = Search("parameter_id=" + p.ID + " and bgn_date<=" + d + " and end_date>=" + d
				+ " and implement_date<=" + d + " and disable_date>=" + d, p, context);
			return list.Length == 0 ? null : list[list.Length - 1];
		}

		public static ParameterInstance[] SearchByParameter(Parameter p, Context context)
		{
			return Search("parameter_id=" + p.ID, p, context);
		}

		internal static ParameterInstance[] Search(string where, Parameter p, Context context)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow row in RuleDb.Query(context, "select * from ParameterInstance where " + where + " order by bgn_date,implement_date").Rows)
			{
				ParameterInstance inst = new ParameterInstance();
				inst.Read(row);
				inst._Parameter = p;
				list.Add(inst);
			}
			return (ParameterInstance[])list.ToArray(typeof(ParameterInstance));
		}
	}
}
