/*
 * Supplies text-output data from saved queries named by the ;-separated IDs in the output's
 * Parameters. GetData loads each valid ID, runs them together with runtime info built from the
 * request parameters and copies each result into its own table. It then appends a one-row table of
 * the parameters plus the current system date.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.Query.DataAccess;

namespace Salary.Query
{
	/// <summary>
	/// 文本输出的数据取自保存的查询：参数为以;分隔的查询ID，每个查询结果一个表，另加一行的“系统参数”表
	/// </summary>
	public class QueryTextDataProvider : ITextDataProvider
	{
		private TextOutput _Text;
		private Context _Context;

		public void Init(TextOutput text,Context context)
		{
			_Text=text;
			_Context=context;
		}

		public DataSet GetData(NameValueCollection parameters)
		{
			ArrayList queries=new ArrayList();
			foreach(string id in (_Text.Parameters==null?"":_Text.Parameters).Split(';'))
			{
				// Entries that are not GUID strings, and IDs with no stored query, are skipped.
				// Null is returned if none remain or no result comes back.
				if(!Fetch.Common.PowerTools.IsGuidString(id.Trim())) continue;
				Query q=QueryDataAccess.SearchById(new Guid(id.Trim()),_Context);
				if(q!=null) queries.Add(q);
			}
			if(queries.Count==0) return null;
			RuntimeInfo info=new RuntimeInfo(parameters,_Context);
			QueryExecutor executor=new QueryExecutor((Query[])queries.ToArray(typeof(Query)),_Context,info,TimeScope.TimeUnit.Empty);
			QueryResultCollection qrc=executor.Execute(_Context);
			if(qrc.Count==0) return null;
			DataSet ds=new DataSet();
			for(int i=0;i<qrc.Count;i++)
			{
				System.Data.DataTable dt=qrc[i].DataMatrix.Copy();
				// A name already used gets the index appended, so a second "Q" at index 1 becomes
				// "Q1".
				dt.TableName=ds.Tables.Contains(qrc[i].QueryName)?qrc[i].QueryName+i:qrc[i].QueryName;
				ds.Tables.Add(dt);
			}
			System.Data.DataTable sys=ds.Tables.Add("系统参数");
			// Each request parameter becomes a string column of the system table, and its value
			// fills the single row.
			foreach(string key in parameters.AllKeys)
				sys.Columns.Add(key);
			sys.Columns.Add("系统时间",typeof(DateTime));
			DataRow row=sys.NewRow();
			foreach(string key in parameters.AllKeys)
				row[key]=parameters[key];
			row["系统时间"]=TimeController.CurrentDate(_Context);
			sys.Rows.Add(row);
			return ds;
		}
	}
}
