/*
 * Wraps one unit of database work: a DB access object, a connection created on first need, an
 * optional transaction, the reader left by the last ExecuteReader call and the user's LogonBase.
 * Subclasses set _logon, _db and _con in NewContext, and callers then run SQL through the execute
 * methods or GetCommand. Each execute method runs on _con only when _con is open and no reader
 * from this context is still open. Otherwise it opens a separate connection, which never carries
 * the transaction and is closed afterwards. A transaction needs BeginTrans, then Commit or
 * Rollback, and Close releases the shared connection.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using Fetch.DatabaseAccess;

namespace Salary.Common.Context
{
	/// <summary>
	/// 用来定义没有用户数据库逻辑的类
	/// </summary>
	[Serializable]
	public abstract class Context
	{
		///	<summary>
		///	定义一个数据库操作数据读取器，必要时只读数据集，直接一行一行操作。
		///	</summary>
		[NonSerialized]
		private IDataReader _reader;
		/// <summary>
		/// LogonBase对象表示用户身份的信息
		/// </summary>
		protected LogonBase _logon;//表示用户登录信息
		/// <summary>
		/// 数据库连接
		/// </summary>
		[NonSerialized]
		protected IDbConnection _con;//当前连接
		/// <summary>
		/// 事务
		/// </summary>
		[NonSerialized]
		private IDbTransaction _trans;
		/// <summary>
		/// 数据库访问对象
		/// </summary>
		protected DB _db;

        /// <summary>
        /// Only ExecuteReader assigns this reader. While it stays open, the execute methods leave
        /// _con alone and use a separate connection.
        /// </summary>
        public IDataReader Reader
        {
            get { return _reader; }
        }

        public LogonBase Logon
        {
            get { return _logon; }
        }

        public IDbConnection Connection
        {
            get { return _con; }
        }

        public IDbTransaction Transaction
        {
            get { return _trans; }
        }

        /// <summary>
        /// 返回一个数据库操作对象
        /// </summary>
        /// <remarks>
        /// 状态下是关闭的则返回的数据库连接是关闭的。
        /// </remarks>
        /// <returns></returns>
        public IDbCommand GetCommand()
        {
            // The connection is created when missing but not opened here, so the caller must open
            // it, for example with Open, before executing the command.
            IDbCommand cmd = _db.getCommand();
            if (_con == null)
            {
                _con = _db.getConnection();
            }

            cmd.Connection = _con;
            // Commands made between BeginTrans and Commit or Rollback get the transaction
            // attached.
            if (_trans != null)
            {
                cmd.Transaction = _trans;
            }
            return cmd;

        }

        /// <summary>
        /// 返回数据库访问对象
        /// </summary>
        public DB db
		{
			get
			{
				return _db;
			}
		}

		/// <summary>
		/// 初始化一个上下文对象的数据
		/// </summary>
		/// <param name="logon">用户登录状态</param>
		/// <param name="open">是否打开数据库连接</param>
		protected virtual void NewContext(LogonBase logon,bool open)
		{		
		}

		/// <summary>
		/// 如果支持事务，则此上下文进入事务状态
		/// </summary>
		public void BeginTrans()
		{
			// _con must already exist here. It is opened if closed so that BeginTransaction can
			// start on it.
			if(_con.State != ConnectionState.Open)
			{
				_con.Open();
			}
			_trans = _con.BeginTransaction();
		}

		/// <summary>
		/// 提交事务
		/// </summary>
		public void Commit()
		{
			try
			{
				if(_trans != null)
				{
					_trans.Commit();
					// Clearing the field stops later commands from being bound to a finished
					// transaction. If Commit throws, the field keeps the transaction, so Rollback
					// can still be called.
					_trans = null;
				}
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// 回滚事务
		/// </summary>
		public void Rollback()
		{
			try
			{
				if(_trans	!= null)
				{
					// Exceptions from Rollback are discarded, and _trans is cleared only when
					// Rollback returns normally.
					_trans.Rollback();
					_trans =	null;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 关闭上下文中的数据库连接
		/// </summary>
		public void Close()
		{
			// Only an open connection is closed and dropped. A closed one stays in _con and is
			// reused by the next call.
			if(_con != null && _con.State == ConnectionState.Open)
			{
				_con.Close();
				_con = null;
			}
		}

        /// <summary>
        /// 打开上下文中的数据库连接
        /// </summary>
        public void Open()
        {
            if (_con == null)
            {
                _con = db.getConnection();
            }
            if (_con != null && _con.State != ConnectionState.Open)
            {
                _con.Open();
            }
        }

        /// <summary>
		/// 执行一个SQL语句
		/// </summary>
		/// <param name="sql">待执行的SQL语句</param>
		/// <returns>SQL影响的行数</returns>
		public int ExecuteNonQuery(string sql)
		{
            // The default timeout is 600, which ADO.NET reads as seconds.
            return ExecuteNonQuery(sql,600);
		}

        public int ExecuteNonQuery(string sql, int timeout)
        {
            bool temp = false;
            IDbConnection tem = null;
            if (_con == null)
            {
                _con = db.getConnection();
            }

            // For example, after ExecuteReader with Reader left open, this call runs on a second
            // connection instead of _con.
            if (_con.State == ConnectionState.Open)
            {
                if (_reader == null || _reader.IsClosed)
                {
                    tem = _con;
                }
            }
            if (tem == null)
            {
                tem = _db.getConnection();
                tem.Open();
                temp = true;
            }
            IDbCommand sqlcmd = db.getCommand();
            sqlcmd.Connection = tem;
            // A separate connection never gets _trans, so statements run on it are not part of the
            // current transaction.
            if (temp == false && _trans != null)
            {
                sqlcmd.Transaction = _trans;
            }
            // Only this method passes the text through db.DBKeyTrans. ExecuteScalar and
            // ExecuteReader send the SQL unchanged.
            sqlcmd.CommandText = db.DBKeyTrans(sql);
            sqlcmd.CommandTimeout = timeout;
            try
            {
                return sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The wrapped exception carries the SQL text and keeps the provider's error as its
                // inner exception.
                throw new Exception("执行SQL错误，SQL:" + sql, e);
            }
            finally
            {
                if (temp)
                {
                    tem.Close();
                }
            }
        }

		/// <summary>
		/// 执行语句，返回结果集中的第一行第一列。
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>		
		public object ExecuteScalar(string sql)
		{
			bool temp = false;
			IDbConnection tem = null;
			if(_con == null)
			{
				_con = db.getConnection();
			}

			if(_con.State == ConnectionState.Open)
			{
				if(_reader == null || _reader.IsClosed )
				{
					tem = _con;
				}
			}
			if(tem == null)
			{
				tem=_db.getConnection();
                try
                {
                    tem.Open();
                }
                catch (Exception)
                {
                    
                }
				temp = true;
			}
			IDbCommand sqlcmd = db.getCommand();
			sqlcmd.Connection = tem;
			if(temp == false && _trans != null)
			{
				sqlcmd.Transaction = _trans;
			}
			// No CommandTimeout is set here, so the command uses the provider's default.
			sqlcmd.CommandText = sql;
			try
			{
                return sqlcmd.ExecuteScalar();
			}
			catch (Exception e)
			{
				throw new Exception("执行SQL错误，SQL:" + sql, e);
			}
			finally 
			{
				if(temp)
				{
					tem.Close();
				}
			}
		}

        public void ExecuteReader(string sql)
        {
            ExecuteReader(sql, 600);
        }

        /// <summary>
        /// The reader is stored in Reader instead of being returned, and the caller must read it
        /// and close it there.
        /// </summary>
        public void ExecuteReader(string sql,int timeout)
        {
            bool temp = false;
            IDbConnection tem = null;
            if (_con == null)
            {
                _con = db.getConnection();
            }
            if (_con.State == ConnectionState.Open)
            {
                if (_reader == null || _reader.IsClosed)
                {
                    tem = _con;
                }
            }
            if (tem == null)
            {
                tem = _db.getConnection();
                tem.Open();
                temp = true;
            }
            IDbCommand sqlcmd = db.getCommand();
            sqlcmd.Connection = tem;
            sqlcmd.CommandTimeout = timeout;
            if (temp == false && _trans != null)
            {
                sqlcmd.Transaction = _trans;
            }
            sqlcmd.CommandText = sql;
            try
            {
                // On a separate connection the reader is opened with CloseConnection, so closing
                // Reader also closes that connection. On _con, closing the reader leaves _con
                // open.
                if (!temp)
                {
                    _reader = sqlcmd.ExecuteReader();
                }
                else
                {
                    _reader = sqlcmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch (Exception e)
            {
                if (temp)
                {
                    tem.Close();
                }
                throw new Exception("执行SQL错误，SQL:" + sql, e);
            }

        }

		/// <summary>
		/// 返回一个运行时的上下文对象的副本
		/// </summary>
		/// <returns></returns>
		public virtual Context Clone()
		{
			// The base returns null; the subclasses that support copying override it.
			return null;
		}
	}
}
