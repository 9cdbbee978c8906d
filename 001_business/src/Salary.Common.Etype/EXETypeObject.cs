using Salary.Common.Context;
using Salary.Common.Field;
namespace Salary.Common.Etype
{
	/// <summary>
	/// 枚举选择包容关系
	/// </summary>
	public enum ContainStyle
	{
		/// <summary>
		/// 排出
		/// </summary>
		NotContains = 0,
		/// <summary>
		/// 包容
		/// </summary>
		Contianes   = 1,
		/// <summary>
		/// 包容自身和同级
		/// </summary>
		ContainsSelfAndChild = 2,
		/// <summary>
		/// 隐含包容
		/// </summary>
		ImplicitContians = 3,
		/// <summary>
		/// 隐含排出
		/// </summary>
		ImplicitNotContians = 4,
		/// <summary>
		/// 排出自身和同级
		/// </summary>
		NotContainsSelfAndChild = 5,
		/// <summary>
		/// 排出自身和部分同级
		/// </summary>
		NotContainsSelfAndSomeChild = 6, 
		/// <summary>
		/// 包容自身和部分同级
		/// </summary>
		ContainsSelfAndSomeChild = 7
	}

	/// <summary>
	/// 带枚举选择的对象
	/// </summary>
	public interface IEtypeObject
	{
		/// <summary>
		/// TableName, KeyFieldName and KeyValue are read-only here; only ES can be assigned through
		/// this interface.
		/// </summary>
		string TableName{get;}
		string KeyFieldName{get;}
		object KeyValue{get;}
		EtypeSelection ES{get;set;}
	}

}
