// Stand-in for the customer's comparison of the old system's T tables with this system's data (Special.Tfgz),
// which is not in the repository: the columns compared and how they map appear nowhere in the first commit,
// so none is invented. Compare refuses with the message of CompareStruct; no data is read or changed.
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.Query;

namespace Special.Tfgz
{
	/// <summary>新旧系统T表比较（一个工资套）</summary>
	public class T_Compare
	{
		private readonly QueryResultCollection _CompareResults = new QueryResultCollection();

		public T_Compare(int ecId, RuntimeInfo info)
		{
		}

		public void Compare(Context context)
		{
			throw CompareStruct.Missing("T101/TCGZ1/T103/TCLTGZ1");
		}

		public QueryResultCollection CompareResults
		{
			get { return _CompareResults; }
		}
	}
}
