/*
 * Base class for code rules. RuleExecutor creates a subclass by reflection, then calls Init to
 * pass in the code version, the working month as a TimeScope, the runtime selection and the
 * executor itself. It then calls Execute, and the count Execute returns is added to the run's
 * total.
 */
using System;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.DataAccess;

namespace Salary.Rule.Code
{
	/// <summary>
	/// 代码计算方法的入口基类：RuleExecutor 按代码计算方法的类名创建子类，调用 Init 后调用 Execute。
	/// </summary>
	public abstract class CodeEntry
	{
		protected Salary.Rule.Code.CodeRule _Code;
		protected TimeScope _workingDate;
		protected RuntimeInfo _RuntimeInfo;
		protected RuleExecutor _Executor;
		/// <summary>执行器的数据更新会话：Execute 中可先 EndUpdate 提交，自行逐人处理后再 BeginUpdate</summary>
		protected RuleUpdate _Update;

		public virtual void Init(Salary.Rule.Code.CodeRule code, TimeScope time, RuntimeInfo info, RuleExecutor executor)
		{
			_Code = code;
			_workingDate = time;
			_RuntimeInfo = info;
			_Executor = executor;
			_Update = executor.Update;
		}

		/// <summary>执行，返回处理的记录数</summary>
		public abstract long Execute();

		public Context Context
		{
			// Null until Init has copied the executor's Update.
			get { return _Update == null ? null : _Update.Context; }
		}
	}
}
