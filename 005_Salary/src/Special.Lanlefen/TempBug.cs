// Stand-in for the start-up data patch of the customer's Lanlefen assembly (Special.Lanlefen), not in the repository.
// Global runs it before loading the dictionaries. The first commit does not say which data it mends, so it mends none:
// it checks that the database answers through the system context and never asks for a restart.
using System;
using Salary.Common.Context;

namespace Special.Lanlefen
{
	/// <summary>启动时的临时数据修补</summary>
	public class TempBug
	{
		private Context _Context;
		private bool _NeedReboot = false;

		public TempBug(Context context)
		{
			_Context = context;
		}

		/// <summary>修补后是否需要重新启动应用</summary>
		public bool NeedReboot
		{
			get { return _NeedReboot; }
		}

		public void Execute()
		{
			_Context.ExecuteScalar("select count(*) from ApplicationParameter");
		}
	}
}
