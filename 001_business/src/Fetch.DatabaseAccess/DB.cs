using System;
using System.Configuration;
using System.Data;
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
		private string _DataSource;

		public DB() : this(DefaultDataSource)
		{
		}

		public DB(string dataSourceName)
		{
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
			return new MySqlConnection(DbConnectString);
		}

		public IDbCommand getCommand()
		{
			return new MySqlCommand();
		}

		/// <summary>把值写成SQL常量</summary>
		public string DBString(object value)
		{
			if (value == null || value is DBNull)
				return "null";
			if (value is string)
				return "'" + ((string)value).Replace("\\", "\\\\").Replace("'", "''") + "'";
			if (value is DateTime)
				return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
			if (value is Guid)
				return "'" + value.ToString() + "'";
			if (value is bool)
				return (bool)value ? "1" : "0";
			if (value is IFormattable)
				return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			return DBString(value.ToString());
		}

		private IDbCommand Prepare(IDbCommand command, string tableName)
		{
			if (command.Connection == null)
				command.Connection = getConnection();
			if (string.IsNullOrEmpty(command.CommandText) && !string.IsNullOrEmpty(tableName))
				command.CommandText = "select * from " + tableName;
			return command;
		}

		public int Fill(IDbCommand command, DataSet dataSet)
		{
			return new MySqlDataAdapter((MySqlCommand)Prepare(command, null)).Fill(dataSet);
		}

		/// <summary>填充数据集中的指定表；命令文本为空时读取整个同名表</summary>
		public int Fill(IDbCommand command, DataSet dataSet, string tableName)
		{
			return Fill(command, dataSet, tableName, false);
		}

		/// <summary>withKey：同时取得主键等架构信息</summary>
		public int Fill(IDbCommand command, DataSet dataSet, string tableName, bool withKey)
		{
			MySqlDataAdapter adapter = new MySqlDataAdapter((MySqlCommand)Prepare(command, tableName));
			if (withKey)
				adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			return adapter.Fill(dataSet, tableName);
		}

		public DataTable FillSchema(IDbCommand command, SchemaType schemaType, DataSet dataSet, string tableName)
		{
			MySqlDataAdapter adapter = new MySqlDataAdapter((MySqlCommand)Prepare(command, tableName));
			DataTable[] tables = adapter.FillSchema(dataSet, schemaType, tableName);
			return tables.Length > 0 ? tables[0] : dataSet.Tables[tableName];
		}

		/// <summary>把数据表的改动写回同名的数据库表</summary>
		public int Update(IDbConnection connection, DataTable table, IDbTransaction transaction)
		{
			MySqlCommand select = new MySqlCommand("select * from " + table.TableName, (MySqlConnection)connection, (MySqlTransaction)transaction);
			MySqlDataAdapter adapter = new MySqlDataAdapter(select);
			MySqlCommandBuilder builder = new MySqlCommandBuilder(adapter);
			adapter.InsertCommand = builder.GetInsertCommand();
			adapter.UpdateCommand = builder.GetUpdateCommand();
			adapter.DeleteCommand = builder.GetDeleteCommand();
			foreach (MySqlCommand c in new MySqlCommand[] { adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand })
				c.Transaction = (MySqlTransaction)transaction;
			return adapter.Update(table);
		}

		public int Update(IDbConnection connection, DataTable table)
		{
			return Update(connection, table, null);
		}

		public int Update(IDbConnection connection, DataSet dataSet, IDbTransaction transaction)
		{
			int count = 0;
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
			switch (key.ToLower())
			{
				case "getdate()": return "now()";
			}
			if (key.StartsWith("[") && key.EndsWith("]") && key.Length > 2)
				return "`" + key.Substring(1, key.Length - 2) + "`";
			return key;
		}

		/// <summary>表达式中的函数（Function:名称）换成本数据库的函数调用</summary>
		public string DBFunctionKeyTrans(string function, string[] parameters)
		{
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
	}
}
