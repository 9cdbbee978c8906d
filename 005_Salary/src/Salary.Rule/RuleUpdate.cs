/*
 * The executor and its code rules share one session. BeginUpdate opens the connection only if it
 * is not open and starts a transaction only if none exists. A code rule can therefore call
 * EndUpdate mid-run and later BeginUpdate again.
 */
using System;
using System.Data;
using Salary.Common.Context;

namespace Salary.Rule
{
	/// <summary>
	/// 计算方法执行时的数据更新会话：BeginUpdate 打开连接并开始事务，EndUpdate 提交，Cancel 回滚。
	/// </summary>
	public class RuleUpdate
	{
		private readonly Context _Context;

		public RuleUpdate(Context context)
		{
			_Context = context;
		}

		public Context Context
		{
			get { return _Context; }
		}

		public void BeginUpdate()
		{
			if (_Context.Connection == null || _Context.Connection.State != ConnectionState.Open)
				_Context.Open();
			if (_Context.Transaction == null)
				_Context.BeginTrans();
		}

		public void EndUpdate()
		{
			_Context.Commit();
		}

		public void Cancel()
		{
			_Context.Rollback();
		}
	}
}
