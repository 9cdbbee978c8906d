/*
 * Declares an empty public class SimulateData with only a parameterless constructor.
 */
namespace Salary.BackDate
{
	public class SimulateData
	{
		public SimulateData()
		{
		}
	}
}
