/*
 * Gives names to the integer rule-type codes and maps a code to its Chinese description.
 * RuleTypeEnum and RuleTypeConstant only alias the same values, so several names share one number:
 * Mandatory, ChargeAgent and SysRange are all 0.
 */
namespace Salary.Rule
{
	/// <summary>
	/// 计算方法类型（rules.rule_type）的取值，与页面下拉框的值一致。
	/// </summary>
	public class RuleType
	{
		public const int NULL = -99;
		public const int AGENTY = 0;
		public const int CODE = 1;
		public const int 工资计算方法 = CODE;
		public const int PARAM = 2;
		public const int FORMULA = 3;
		public const int Formula = FORMULA;
		public const int LINE = 4;
		public const int EXTPROPERTY = 6;
		public const int COMPLEX = 7;

		/// <summary>
		/// Indexed by type code. Slot 5 has no constant, and NULL (-99) falls outside the array.
		/// </summary>
		private static readonly string[] Names = { "代理", "代码", "参数表", "公式", "队列", "查询引入", "扩展属性", "复合参数" };

		public static string Desc(int type)
		{
			// Negative or too-large codes give an empty string. Desc(6) returns the
			// extended-property name, and Desc(-99) returns "".
			return (type >= 0 && type < Names.Length) ? Names[type] : "";
		}
	}

	public class RuleTypeEnum
	{
		public const int Mandatory = RuleType.AGENTY;
		public const int ChargeAgent = RuleType.AGENTY;
		public const int CodeRuleDefine = RuleType.CODE;
		public const int ParameterDefine = RuleType.PARAM;
		public const int Formula = RuleType.FORMULA;
		public const int LineFormula = RuleType.LINE;
		public const int ExtProperty = RuleType.EXTPROPERTY;
		public const int ComplexRule = RuleType.COMPLEX;
		/// <summary>
		/// Analysis has the formula value 3, so the two cannot be told apart by value.
		/// </summary>
		public const int Analysis = RuleType.FORMULA;
		public const int IrregularityMethodFlag = RuleType.NULL;
	}

	public class RuleTypeConstant
	{
		public const int SysRange = RuleType.AGENTY;
		public const int SysECode = RuleType.CODE;
		public const int SysParam = RuleType.PARAM;
		public const int SysFormula = RuleType.FORMULA;
		public const int SysLine = RuleType.LINE;
		public const int SysExt = RuleType.EXTPROPERTY;
		public const int SysComplex = RuleType.COMPLEX;
	}
}
