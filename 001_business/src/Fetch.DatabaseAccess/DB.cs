/*
 * Wraps ADO.NET access for one data source. A DB either carries a provider name and an explicit
 * connection string, or a data source name whose connection string is looked up in configuration
 * when it is needed. Connections, commands, adapters and command builders all come from one lazily
 * created provider factory: SQLite for the "oleDb" name and MySqlConnector for any other. The Fill
 * overloads pass commands through Prepare, which supplies a new connection and a default select
 * when these are missing. The Update overloads build their insert, update and delete statements
 * from a select of the whole table.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using MySqlConnector;

namespace Fetch.DatabaseAccess
{
	/// <summary>
	/// 数据库访问对象：MariaDB（MySqlConnector）。
	/// 连接串取自配置文件 connectionStrings 中以数据源名命名的一项，缺省名为 Default。
	/// </summary>
	[Serializable]
	public class DB
	{
		public const string DefaultDataSource = "Default";
		/// <summary>
		/// Holds the data source name that is looked up in configuration, or the provider name when
		/// the two-argument constructor is used; Factory and DBString compare it with "oleDb".
		/// </summary>
		private string _DataSource;
		/// <summary>
		/// Set only by the two-argument constructor; while it is null, DbConnectString reads
		/// configuration on each access.
		/// </summary>
		private string _ConnectString;
		/// <summary>
		/// Not serialized, so after deserialization Factory finds it null and creates it again.
		/// </summary>
		[NonSerialized]
		private DbProviderFactory _Factory;

		/// <summary>
		/// 指定驱动和连接串。"oleDb"（Access 文件，Provider=Microsoft.Jet.OLEDB.4.0;Data source=文件）：
		/// 这里没有 Jet 引擎，由 SQLite（Mono.Data.Sqlite）代替它打开该文件。
		/// </summary>
		public DB(string provider, string connectString)
		{
			_DataSource = provider;
			_ConnectString = connectString;
			if (string.Compare(provider, "oleDb", true) == 0)
			{
				// Keeps the text after the first "data source=" (compared case-insensitively) up
				// to the next semicolon. For example, "Provider=x;Data Source=c:\db\a.mdb;" gives
				// c:\db\a.mdb, and its backslashes are then turned into the platform's separator.
				string file = connectString.Substring(connectString.ToLower().IndexOf("data source=") + "data source=".Length).Split(';')[0];
				_ConnectString = "Data Source=" + file.Replace('\\', System.IO.Path.DirectorySeparatorChar);
			}
		}

		private DbProviderFactory Factory
		{
			get
			{
				// Created on first use. The SQLite factory is loaded by type name at run time, and
				// Type.GetType throws when that type cannot be loaded because its second argument
				// is true.
				if (_Factory == null)
					_Factory = string.Compare(_DataSource, "oleDb", true) == 0
						? (DbProviderFactory)Type.GetType("Mono.Data.Sqlite.SqliteFactory, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true).GetField("Instance").GetValue(null)
						: MySqlConnectorFactory.Instance;
				return _Factory;
			}
		}

		private DbDataAdapter Adapter(IDbCommand select)
		{
			DbDataAdapter adapter = Factory.CreateDataAdapter();
			adapter.SelectCommand = (DbCommand)select;
			return adapter;
		}

		public DB() : this(DefaultDataSource)
		{
		}

		public DB(string dataSourceName)
		{
			// Null or empty names fall back to Default; _ConnectString stays null, so the
			// connection string comes from configuration.
			_DataSource = string.IsNullOrEmpty(dataSourceName) ? DefaultDataSource : dataSourceName;
		}

		/// <summary>数据源名称</summary>
		public string DataSource
		{
			get { return _DataSource; }
		}

		/// <summary>连接串：数据源名没有配置时用 Default</summary>
		public string DbConnectString
		{
			get
			{
				if (_ConnectString != null)
					return _ConnectString;
				// An unknown name falls back to the Default entry before the exception is thrown;
				// for example, "HR" with no such entry uses Default's connection string.
				ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[_DataSource];
				if (cs == null)
					cs = ConfigurationManager.ConnectionStrings[DefaultDataSource];
				if (cs == null)
					throw new ConfigurationErrorsException("没有配置数据源：" + _DataSource);
				return cs.ConnectionString;
			}
		}

		public IDbConnection getConnection()
		{
			IDbConnection connection = Factory.CreateConnection();
			connection.ConnectionString = DbConnectString;
			MySqlConnection mysql = connection as MySqlConnection;
			// Only MySqlConnector connections get the handler. It runs every time the connection
			// changes to Open, so each reopen applies the session mode again.
			if (mysql != null)
				mysql.StateChange += delegate(object sender, StateChangeEventArgs e)
				{
					// 表达式中函数名与括号间有空格（count ( emp_id )），与 SQL Server 一样允许
					if (e.CurrentState == ConnectionState.Open)
						new MySqlCommand("set session sql_mode=concat(@@sql_mode,',IGNORE_SPACE')", mysql).ExecuteNonQuery();
				};
			return connection;
		}

		public IDbCommand getCommand()
		{
			return Factory.CreateCommand();
		}

		/// <summary>把值写成SQL常量</summary>
		public string DBString(object value)
		{
			// Null and DBNull become the keyword null without quotes. Strings are wrapped in
			// single quotes with inner quotes doubled, and backslashes are also doubled except for
			// oleDb, so O'a\b becomes 'O''a\\b'.
			if (value == null || value is DBNull)
				return "null";
			if (value is string)
				return "'" + (string.Compare(_DataSource, "oleDb", true) == 0 ? (string)value : ((string)value).Replace("\\", "\\\\")).Replace("'", "''") + "'";
			if (value is DateTime)
				return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
			if (value is Guid)
				return "'" + value.ToString() + "'";
			if (value is bool)
				return (bool)value ? "1" : "0";
			// Reached only after the DateTime and Guid checks, which are IFormattable too. Numbers
			// are written in the invariant culture, so 1234.5 stays 1234.5 whatever the thread's
			// culture. Any other value is quoted as a string of its ToString text.
			if (value is IFormattable)
				return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			return DBString(value.ToString());
		}

		private IDbCommand Prepare(IDbCommand command, string tableName)
		{
			// A command without a connection gets a new, unopened one from getConnection, which
			// DbDataAdapter.Fill opens and closes around the read. The whole-table select is
			// supplied only when the command text is empty and a table name is given.
			if (command.Connection == null)
				command.Connection = getConnection();
			if (string.IsNullOrEmpty(command.CommandText) && !string.IsNullOrEmpty(tableName))
				command.CommandText = "select * from " + tableName;
			return command;
		}

		public int Fill(IDbCommand command, DataSet dataSet)
		{
			// No table name is passed to Prepare, so the command must already carry its text.
			return Adapter(Prepare(command, null)).Fill(dataSet);
		}

		/// <summary>填充数据集中的指定表；命令文本为空时读取整个同名表</summary>
		public int Fill(IDbCommand command, DataSet dataSet, string tableName)
		{
			return Fill(command, dataSet, tableName, false);
		}

		/// <summary>withKey：同时取得主键等架构信息</summary>
		public int Fill(IDbCommand command, DataSet dataSet, string tableName, bool withKey)
		{
			DbDataAdapter adapter = Adapter(Prepare(command, tableName));
			// AddWithKey also loads the primary key and other schema information into the new
			// DataTable.
			if (withKey)
				adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			return adapter.Fill(dataSet, tableName);
		}

		/// <summary>从第 from 条起取 count 条填入指定表（分页）</summary>
		public int Fill(IDbCommand command, DataSet dataSet, int from, int count, string tableName)
		{
			// from is the zero-based index of the first record to keep, so from 20 with count 10
			// reads the 21st to 30th records into the table.
			return Adapter(Prepare(command, tableName)).Fill(dataSet, from, count, tableName);
		}

		/// <summary>删除语句；给了关联表时只删除与关联表满足关联条件的行</summary>
		public string DeleteStatment(string table, string relateTable, string relation, string where)
		{
			if (string.IsNullOrEmpty(relateTable))
				return "delete from " + table + " where " + where;
			// With a related table the multi-table delete form is used: table a, relateTable b,
			// relation a.id=b.id and where x=1 give delete a from a,b where (a.id=b.id) and x=1.
			return "delete " + table + " from " + table + "," + relateTable + " where (" + relation + ") and " + where;
		}

		public DataTable FillSchema(IDbCommand command, SchemaType schemaType, DataSet dataSet, string tableName)
		{
			DbDataAdapter adapter = Adapter(Prepare(command, tableName));
			DataTable[] tables = adapter.FillSchema(dataSet, schemaType, tableName);
			// Returns the first table that FillSchema reports, otherwise the table of that name
			// already in the data set.
			return tables.Length > 0 ? tables[0] : dataSet.Tables[tableName];
		}

		/// <summary>把数据表的改动写回同名的数据库表</summary>
		public int Update(IDbConnection connection, DataTable table, IDbTransaction transaction)
		{
			return UpdateAdapter(connection, table.TableName, transaction).Update(table);
		}

		/// <summary>把这些行的改动写回它们所在表的同名数据库表</summary>
		public int Update(IDbConnection connection, DataRow[] rows)
		{
			// An empty array writes nothing; otherwise the first row's table name chooses the
			// database table for all the rows.
			if (rows.Length == 0)
				return 0;
			return UpdateAdapter(connection, rows[0].Table.TableName, null).Update(rows);
		}

		private DbDataAdapter UpdateAdapter(IDbConnection connection, string tableName, IDbTransaction transaction)
		{
			// The whole-table select gives the command builder the columns from which it builds
			// the insert, update and delete statements.
			IDbCommand select = getCommand();
			select.CommandText = "select * from " + tableName;
			select.Connection = connection;
			select.Transaction = transaction;
			DbDataAdapter adapter = Adapter(select);
			DbCommandBuilder builder = Factory.CreateCommandBuilder();
			builder.DataAdapter = adapter;
			adapter.InsertCommand = builder.GetInsertCommand();
			try
			{
				adapter.UpdateCommand = builder.GetUpdateCommand();
				adapter.DeleteCommand = builder.GetDeleteCommand();
			}
			catch (InvalidOperationException)
			{
				// 没有主键的表只能插入
			}
			// The generated commands get the caller's transaction, which may be null, so they run
			// in the same transaction as the select. Update and delete commands that were not
			// built are skipped.
			foreach (DbCommand c in new DbCommand[] { adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand })
				if (c != null)
					c.Transaction = (DbTransaction)transaction;
			return adapter;
		}

		public int Update(IDbConnection connection, DataTable table)
		{
			return Update(connection, table, null);
		}

		public int Update(IDbConnection connection, DataSet dataSet, IDbTransaction transaction)
		{
			int count = 0;
			// Tables are written in the order of dataSet.Tables and their row counts are added up;
			// each table name has to match a database table.
			foreach (DataTable table in dataSet.Tables)
				count += Update(connection, table, transaction);
			return count;
		}

		/// <summary>自增标识列的类型说明</summary>
		public string IdentityString()
		{
			return "int not null auto_increment unique";
		}

		/// <summary>表达式中的关键字换成本数据库的写法</summary>
		public string DBKeyTrans(string key)
		{
			// Only getdate() is matched as a whole key, ignoring case.
			switch (key.ToLower())
			{
				case "getdate()": return "now()";
			}
			// SQL Server 的重建索引（dbcc dbreindex(表)）：MariaDB 重建表及其索引
			if (key.StartsWith("dbcc dbreindex(", StringComparison.OrdinalIgnoreCase) && key.EndsWith(")"))
				return "optimize table " + DBKeyTrans(key.Substring(15, key.Length - 16));
			// Square-bracket quoting becomes backtick quoting; "[]" on its own stays as it is.
			if (key.StartsWith("[") && key.EndsWith("]") && key.Length > 2)
				return "`" + key.Substring(1, key.Length - 2) + "`";
			return key;
		}

		/// <summary>表达式中的函数（Function:名称）换成本数据库的函数调用</summary>
		public string DBFunctionKeyTrans(string function, string[] parameters)
		{
			// The Function: prefix is optional. Names without a case below are lowercased and
			// called with the same arguments, so Round with x and 2 gives round(x,2). Today
			// ignores its arguments and gives curdate().
			string name = function.StartsWith("Function:") ? function.Substring("Function:".Length) : function;
			string p = string.Join(",", parameters);
			switch (name)
			{
				case "Len": return "char_length(" + p + ")";
				case "Substring": return "substring(" + p + ")";
				case "IsNull": return "ifnull(" + p + ")";
				case "Today": return "curdate()";
			}
			return name.ToLower() + "(" + p + ")";
		}

		/// <summary>本数据库的备份与恢复</summary>
		public IDBBackupRestore GetBackupRestore()
		{
			return new DBBackupRestore();
		}
	}
}
