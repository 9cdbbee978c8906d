/*
 * Builds the default base-information query items. The Department category gets the unit ID and
 * name. Every other category gets employee, unit, section and employee-type IDs and names, plus
 * the efc02 field. ID items and efc02 get empty titles.
 */
using System;
using Salary.Common.Context;
using Salary.Common.Expression;
using Salary.Common.Field;

namespace Salary.Query
{
	/// <summary>
	/// 人员或单位的基本信息查询项
	/// </summary>
	public class BaseInfoItemList
	{
		public static QueryItemList GetBaseItemList(DataTableCategoryEnum category,Context context)
		{
			QueryItemList list=new QueryItemList();
			// Only Department is handled specially; every other category value goes on to the
			// employee list.
			if(category==DataTableCategoryEnum.Department)
			{
				Add(list,DataField.DeptID,"");
				Add(list,DataField.DeptName,"单位");
				return list;
			}
			Add(list,DataField.EmpID,"");
			Add(list,DataField.EmpName,"姓名");
			Add(list,DataField.DeptID,"");
			Add(list,DataField.DeptName,"单位");
			Add(list,DataField.SecID,"");
			Add(list,DataField.SecName,"部门");
			Add(list,DataField.EtypeID,"");
			Add(list,DataField.EtypeName,"人员类型");
			Add(list,new DataField("efc02","人员编号"),"");	// 简单方式的人员列表（编号、姓名）取它
			return list;
		}

		/// <summary>
		/// The expression is just the field name, so each item selects that column unchanged.
		/// </summary>
		private static void Add(QueryItemList list,DataField field,string title)
		{
			QueryItem item=new QueryItem();
			item.Expression=new Expression(field.FieldName);
			item.Title=title;
			list.AddItem(item);
		}
	}
}
