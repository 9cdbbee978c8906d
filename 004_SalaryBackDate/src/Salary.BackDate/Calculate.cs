/*
 * Declares an empty public class Calculate with only a parameterless constructor.
 */
namespace Salary.BackDate
{
	public class Calculate
	{
		public Calculate()
		{
		}
	}
}
