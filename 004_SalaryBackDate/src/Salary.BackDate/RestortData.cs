/*
 * Declares an empty public class RestortData with only a parameterless constructor.
 */
namespace Salary.BackDate
{
	public class RestortData
	{
		public RestortData()
		{
		}
	}
}
