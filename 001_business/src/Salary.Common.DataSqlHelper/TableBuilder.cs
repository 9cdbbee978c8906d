/*
 * Collects column definitions for one new table and creates the table through a context. It runs a
 * CREATE TABLE statement and then, if key columns were added, an ALTER TABLE that adds a primary
 * key named PK_ plus the table name. Key columns are flagged by setting Desc to "1", which
 * BuildTable reads back in the order the columns were added.
 */
using System;
using System.Text;
using Fetch.Common;
using Fetch.DatabaseAccess;
using Salary.Common.Context;
using Salary.Common.Field;

namespace Salary.Common.DataSqlHelper
{
	/// <summary>
	/// Summary description for TableBuilder.
	/// </summary>
	public class TableBuilder
	{
		private string _TableName;
        private UnSchemedFieldCollection _Fields = new UnSchemedFieldCollection();
		private bool _HasPK = false;

		public TableBuilder(string tableName)
		{
			_TableName = tableName;
		}

		public void AddColumn(string fieldName,SupportedType type,string len,bool nullAble)
		{
            UnSchemedField dsf = new UnSchemedField();
			dsf.Name = fieldName;
			dsf.DataType = type;
			dsf.Len = len;
			dsf.NullAble = nullAble;
            dsf.Desc = "";
			_Fields.Add(dsf);
		}

		public void AddKeyColumn(string fieldName,SupportedType type,string len)
		{
			AddColumn(fieldName,type,len,false);
            _Fields[_Fields.Count - 1].Desc = "1";
			_HasPK = true;
		}

		public void BuildTable(Context.Context context)
		{
			// The transaction is attached only when ExecuteNonQuery runs on the context's open
			// connection.
			if(context.Transaction == null)
			{
				throw new ArgumentException("建立表必须提供支持事务的数据库连接。");
			}
			StringBuilder sb = new StringBuilder("Create Table ");
			sb.Append(_TableName);
			sb.Append('(');
			for(int i=0;i<_Fields.Count;i++)
			{
				sb.Append(_Fields[i].Name);
				sb.Append(" ");
				// A column named id, in any letter case, gets the database's identity definition
				// instead of its own type and length.
				if (_Fields[i].Name.ToLower() == "id")
				{
					sb.Append(context.db.IdentityString());
				}
				else
				{
					sb.Append(_Fields[i].BuildSql(context));
				}
                
				if(i < _Fields.Count - 1)
				{ 
					sb.Append(",");
				}
				else
				{
					sb.Append(")");
				}
			}
			context.ExecuteNonQuery(sb.ToString());

			if(_HasPK)
			{
				sb.Length = 0;
				sb.Append("ALTER TABLE ");
				sb.Append(_TableName);
				sb.Append(" ADD\tCONSTRAINT PK_");
				sb.Append(_TableName);
				sb.Append(" PRIMARY KEY (");
				// preKey puts a space before the first key and commas before the rest. For
				// example, keys id and code give "PRIMARY KEY ( id,code)".
				char preKey=' ';
				for(int i=0;i < _Fields.Count;i++)
				{
					if(_Fields[i].Desc == "1")
					{
						sb.Append(preKey);
						sb.Append(_Fields[i].Name);
						preKey = ',';
					}
				}
				sb.Append(')');
				context.ExecuteNonQuery(sb.ToString());
			}
		}
	}
}
