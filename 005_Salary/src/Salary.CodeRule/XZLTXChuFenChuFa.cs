/*
 * Init reads the employee id rows once, and Execute then builds and runs a ChuFenChuFaTo3 for the
 * first id of each row, with this rule's Context.
 */
using Salary.DataAccess;
using Salary.Rule.Code;
using Salary.Common.Time;
using Salary.Common.Field;
using Salary.Common.Context;

using Fetch.Common;

using Salary.SystemFramework;

using Special.Tfgz;

namespace Salary.CodeRule
{
	public class XZLTXChuFenChuFa : CodeEntry
	{
		private int[][] ids = null;

		public override void Init(Salary.Rule.Code.CodeRule code
			, TimeScope time
			, DataAccess.RuntimeInfo info
			, Rule.RuleExecutor executor)
		{
			base.Init(code,time,info,executor);
			ids = info.QuickIDs(DataTable._EmployeeFix, Context);
        }

		public override long Execute()
		{
			for (int i = 0; i<ids.Length; i++)
			{


				Special.Tfgz.ChuFenChuFaTo3 cf=new ChuFenChuFaTo3(new Employee(ids[i][0]), this.Context);
				cf.Execute();
			}
			// The returned count is the number of rows handled, so an empty id set gives zero
			// without running anything.
			return ids.Length;
		}

	}
}
