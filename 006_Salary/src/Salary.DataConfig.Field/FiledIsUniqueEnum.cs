/*
 * Integer values stored in fldconfig.fld_is_unique and cast back by Field.Load.
 */
namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 项目是否唯一（fldconfig.fld_is_unique）
	/// </summary>
	public enum FiledIsUniqueEnum
	{
		YES = 1,
		NO = 2,
		duozu = 3
	}
}
