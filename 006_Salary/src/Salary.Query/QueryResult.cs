/*
 * Pairs a result DataTable with the QueryItem for each column, so table column j matches Items[j].
 * GetPublicTranslate turns one cell into display text using that item.
 */
using System;
using Salary.Common.Context;

namespace Salary.Query
{
	/// <summary>
	/// 一个查询实例的执行结果：数据表和对应的查询项
	/// </summary>
	[Serializable]
	public class QueryResult
	{
		public System.Data.DataTable DataMatrix;
		public QueryItem[] Items;
		public string QueryName="";

		public QueryResult(string queryName,QueryItem[] items,System.Data.DataTable data)
		{
			QueryName=queryName;
			Items=items;
			DataMatrix=data;
		}

		/// <summary>
		/// 把第row行第col列的值按查询项的枚举（或上级单位、部门）翻译成显示文字；无翻译时返回""
		/// </summary>
		public string GetPublicTranslate(int row,int col,Salary.DataAccess.RuntimeInfo info,Context context)
		{
			object value=DataMatrix.Rows[row][col];
			if(value==null || value is DBNull) return "";
			QueryItem item=Items[col];
			string exp=item.Expression==null?"":item.Expression.Exp;
			// super_dept and super_sec cells hold an ID whose name is looked up directly. A
			// missing name gives "".
			if(exp=="super_dept" || exp=="super_sec")
			{
				string sql=exp=="super_dept"
					? "select dept_name from departmentfix where dept_id = "+context.db.DBString(value)
					: "select sec_name from section where sec_id = "+context.db.DBString(value);
				object name=context.ExecuteScalar(sql);
				return name==null || name is DBNull?"":name.ToString().Trim();
			}
			// The enum is loaded once and cached on the item, so later cells in that column reuse
			// it.
			if(item.Enum==null && item.EnumID!=0)
				item.Enum=Salary.Common.Enum.EnumDataAccess.GetEnumByID(item.EnumID,context);
			if(item.Enum==null) return "";
			// A proxy enum is first keyed by the same row's value in column EnumFieldIndex, then
			// asked for the text.
			if(item.Enum is Salary.Common.Enum.ProxyEnum && item.EnumFieldIndex>=0)
				((Salary.Common.Enum.ProxyEnum)item.Enum).SetProxyKey(DataMatrix.Rows[row][item.EnumFieldIndex].ToString().Trim(),context);
			string text=item.Enum.GetByKey(value.ToString().Trim());
			return text==null?"":text;
		}
	}
}
