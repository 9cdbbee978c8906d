/*
 * Holds back SQL sent through Execute while an update is open on a context, using a static
 * synchronized table shared by all threads. BeginUpdate opens the context, starts its transaction
 * and registers the update; EndUpdate runs the queued statements in order and commits;
 * CancelUpdate drops them and rolls back.
 */
using System;
using System.Collections;
using Salary.Common.Context;
using Salary.Common.Etype;

namespace Salary.DataAccess
{
	/// <summary>
	/// 一次数据修改：在上下文的事务中进行，其中数据对象与扩展属性的写入（Execute）留到 EndUpdate 才执行并提交，
	/// CancelUpdate 全部撤销（调用者在其间提交上下文的事务，如接收上报逐节点提交，也不会先写入）
	/// </summary>
	public class Update
	{
		private Context _Context;
		private ArrayList _Statements = new ArrayList();
		private static Hashtable _Updates = Hashtable.Synchronized(new Hashtable());

		public Update(Context context, EtypeCollection etypes)
		{
			_Context = context;
		}

		public Context Context
		{
			get { return _Context; }
		}

		public void BeginUpdate()
		{
			_Context.Open();
			_Context.BeginTrans();
			_Updates[_Context] = this;
		}

		public void EndUpdate()
		{
			_Updates.Remove(_Context);
			// The queue is swapped for a new list before running, so the instance is left with an
			// empty queue.
			ArrayList statements = _Statements;
			_Statements = new ArrayList();
			foreach (string sql in statements)
				_Context.ExecuteNonQuery(sql);
			_Context.Commit();
		}

		public void CancelUpdate()
		{
			_Updates.Remove(_Context);
			_Statements.Clear();
			_Context.Rollback();
		}

		/// <summary>执行写入的语句；上下文在一次修改中时留到它的 EndUpdate</summary>
		public static void Execute(Context context, string sql)
		{
			Update update = (Update)_Updates[context];
			if (update == null)
				context.ExecuteNonQuery(sql);
			else
				update._Statements.Add(sql);
		}
	}
}
