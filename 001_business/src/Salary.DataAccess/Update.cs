using System;
using Salary.Common.Context;
using Salary.Common.Etype;

namespace Salary.DataAccess
{
	/// <summary>
	/// 一次数据修改：在上下文的事务中进行，EndUpdate 提交，CancelUpdate 撤销
	/// </summary>
	public class Update
	{
		private Context _Context;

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
		}

		public void EndUpdate()
		{
			_Context.Commit();
		}

		public void CancelUpdate()
		{
			_Context.Rollback();
		}
	}
}
