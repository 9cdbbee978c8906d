/*
 * Loads a named validation as every saved query whose alias matches the name, each reloaded in
 * full by ID. A null or empty name, or no matching query, gives null. The finally block closes the
 * system context opened here even when a lookup throws.
 */
using System;
using Salary.Common.Context;
using Salary.Query.DataAccess;

namespace Salary.Query
{
	/// <summary>
	/// 数据验证：别名为验证名的保存的查询，每个查询查出的行即是异常数据
	/// </summary>
	public class DataValidate
	{
		public string Name;
		public Query[] Queries;

		public static DataValidate GetValidate(string name)
		{
			if(name==null || name=="") return null;
			SystemContext context=new SystemContext(null);
			try
			{
				Query[] list=QueryDataAccess.SearchQueryByEtypesAndAlias(null,name,context);
				if(list.Length==0) return null;
				DataValidate v=new DataValidate();
				v.Name=name;
				v.Queries=new Query[list.Length];
				for(int i=0;i<list.Length;i++)
					v.Queries[i]=QueryDataAccess.SearchById(list[i].ID,context);
				return v;
			}
			finally
			{
				context.Close();
			}
		}
	}
}
