/*
 * Runs a data validation's queries as a background task and keeps the outcome in Result.
 * PrepareRun must be called before Run: it builds a SystemContext from the caller's logon, which
 * Run uses and closes in a finally block, even when execution throws. Execute wraps the
 * validation's queries in a QueryExecutor with an empty time unit and names the result after the
 * validation. Run calls it with from and count both -1.
 */
using System;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.Query
{
	/// <summary>
	/// 在后台执行数据验证，结果（有异常数据的查询结果）放在 Result
	/// </summary>
	public class ValidateExecutor : IBackgroundTask, IQueryObject
	{
		private DataValidate _Validate;
		private RuntimeInfo _Info;
		private Context _Context;
		private Guid _BackgroundTaskID;
		public QueryResultCollection Result=new QueryResultCollection();

		public ValidateExecutor(DataValidate validate,RuntimeInfo info)
		{
			_Validate=validate;
			_Info=info;
		}

		/// <summary>
		/// 准备在后台运行：取得不依赖于页面请求的上下文
		/// </summary>
		public void PrepareRun(Context context)
		{
			_Context=new SystemContext(context.Logon);
		}

		public Guid BackgroundTaskID
		{
			get { return _BackgroundTaskID; }
			set { _BackgroundTaskID=value; }
		}

		public RuntimeInfo _RuntimeInfo
		{
			get { return _Info; }
		}

		public string[] PurviewLack
		{
			get { return new string[0]; }
		}

		public QueryResultCollection Execute(Context context,int from,int count)
		{
			QueryExecutor executor=new QueryExecutor(_Validate.Queries,context,_Info,TimeScope.TimeUnit.Empty);
			QueryResultCollection qrc=executor.Execute(context,from,count);
			qrc.Name=_Validate.Name;
			return qrc;
		}

		public void Run()
		{
			try
			{
				Result=Execute(_Context,-1,-1);
			}
			finally
			{
				_Context.Close();
			}
		}
	}
}
