// Stand-in for the customer's comparison with the old system's T tables (Special.Tfgz), which is not in the repository.
// The key columns of T101, TCGZ1, T103 and TCLTGZ1 and the new-system columns they match ({T-table column,
// new-system column, caption}) appear nowhere in the first commit, so none is invented: each key refuses with
// a message that the old system's T-table layout is not in the system (InputTData shows it as the match step's error).
using System;

namespace Special.Tfgz
{
	/// <summary>旧系统T表与新系统的对照（关键列）</summary>
	public class CompareStruct
	{
		/// <summary>
		/// Each getter throws, so reading any key fails with the message that Missing builds.
		/// </summary>
		public static string[][] T101Key { get { throw Missing("T101"); } }
		public static string[][] TCGZ1Key { get { throw Missing("TCGZ1"); } }
		public static string[][] T103Key { get { throw Missing("T103"); } }
		public static string[][] TCLTGZ1Key { get { throw Missing("TCLTGZ1"); } }

		/// <summary>
		/// Returns the exception rather than throwing it, so the getters can be written as throw
		/// Missing(...).
		/// </summary>
		internal static Exception Missing(string table)
		{
			return new Salary.SystemFramework.ApplicationException("旧系统T表" + table + "的列与新系统的对照不在本系统中，未能比较。(The old system's T-table layout is not in the repository.)");
		}
	}
}
