/*
 * Declares an empty public class ConserveData with only a parameterless constructor.
 */
namespace Salary.BackDate
{
	public class ConserveData
	{
		public ConserveData()
		{
		}
	}
}
