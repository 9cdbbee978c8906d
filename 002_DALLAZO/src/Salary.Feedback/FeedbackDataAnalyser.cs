/*
 * Checks a feedback dataset against its frame and exposes runtime info built from the context.
 */
using System.Data;
using Salary.Feedback.DataAccess;
using Salary.DataAccess;
using Salary.Common.Context;

namespace Salary.Feedback
{
	public class FeedbackDataAnalyser
	{
		public string ErrorMessage;

		private RuntimeInfo Info;

		private Context context;

		public FeedbackDataAnalyser(Context context)
		{
			this.context = context;
			Info = new RuntimeInfo(context);
		}

		/// <summary>
		/// Clears ErrorMessage, sets department IDs to an empty array and employee IDs to null, and
		/// returns true for any input.
		/// </summary>
		public bool Validate(FeedbackFrame frame,DataSet fbdata)
		{
            ErrorMessage = "";

			int[] depts = new int[0];
			Info.DeptIDs = depts;
			int[] emps = null;
			Info.EmpIDs = emps;
			return true;
		}

		public RuntimeInfo GetInfo()
		{
			return Info;
		}
	}
}
