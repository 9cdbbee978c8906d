/*
 * Imports a SQL script file from the exchange bag by running its statements one after another
 * against the database.
 */
using System;
using Salary.Common;
using Salary.Common.Field;
using Salary.Common.Expression;
using Fetch.Common;
using System.IO;
using Salary.Common.Context;
using System.Text;

namespace Salary.Feedback
{
	/// <summary>
	/// SQLExchangeEntity 的摘要说明。
	/// </summary>
	public class SQLExchangeEntity:FileExchangeEntity
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="_exchange"></param>
		/// <param name="name"></param>
		/// <param name="keyValue"></param>
		/// <param name="Display"></param>
		public SQLExchangeEntity(Exchange _exchange,string name,string keyValue,string Display):base(_exchange,name,keyValue,Display)
		{
		}


		/// <summary>
		/// 将element的内容，入库
		/// </summary>
		/// <param name="context">context</param>
		public override  void AcceptElement(Context context)
		{
			// The script is the element path with `ResourceTag` appended as an extension, and it
			// is read as UTF-8.
			string fullname = exchange.ElementPath(this) + "." + ResourceTag;
			using(StreamReader sr = new StreamReader(fullname,Encoding.UTF8))
			{
				string sql = "";
				string str;
				while((str = sr.ReadLine())!=null)
				{
					// Lines are joined with single spaces until one ends with ";", e.g. "update t
					// set a=1" then "where b=2;" run as "update t set a=1 where b=2;".
					sql += (sql == "" ? "" : " ") + str;
					if(str.Trim().EndsWith(";"))
					{
						sql = new Expression(sql).ToSql(context);
						context.ExecuteNonQuery(sql);
						sql = "";
					}
				}
				// Any text left after the last ";" is run as one final statement, as it stands.
				if(sql != "")
					context.ExecuteNonQuery(sql);
			}
		}

	}
}
