/*
 * One line of text in a rule description, with its nesting depth, as produced by
 * RuleExecutor.Describe.
 */
namespace Salary.Rule
{
	/// <summary>
	/// 计算方法说明的一行：文字与缩进层次
	/// </summary>
	public class DescriptionItem
	{
		public string desc;
		public int deep;

		public DescriptionItem(string desc, int deep)
		{
			this.desc = desc;
			this.deep = deep;
		}
	}
}
