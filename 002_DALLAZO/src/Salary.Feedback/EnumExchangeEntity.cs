/*
 * Handles an enum definition record whose item rows live in a separate table named "Enum_" plus
 * the record's `enum_table` value. Export adds those rows to the DataSet written by the base
 * class. Import recreates or clears that table before the base class writes the rows. Both hooks
 * act only when the record's `enum_proxy` is null, DBNull or empty. Each element keeps its own
 * Schema.xml, because each carries a differently named enum table.
 */
using System;
using Salary.Common;
using Salary.Common.Field;
using Salary.Common.Expression;
using Fetch.Common;
using System.Data;
using System.IO;
using Salary.Common.Context;
using Salary.Common.DataSqlHelper;
using TableBuilder = Salary.Common.DataSqlHelper.TableBuilder;
using DataTable = System.Data.DataTable;

namespace Salary.Feedback
{
	/// <summary>
	/// EnumExchangeEntity 的摘要说明。
	/// </summary>
	public class EnumExchangeEntity:DBExchangeEntity
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="_exchange"></param>
		/// <param name="name"></param>
		/// <param name="keyValue"></param>
		/// <param name="_display"></param>
		public EnumExchangeEntity(Exchange _exchange,string name,string keyValue,string _display):base(_exchange,name,keyValue,_display)
		{
		}

		/// <summary>
		/// 得到额外的数据
		/// </summary>
		/// <param name="source"></param>
		/// <param name="target"></param>
		/// <param name="context"></param>
		protected override void GetAddtional(DataSet source, DataSet target, Context context)
		{
			// Only the first master row is used, so the bag must hold at least one master row.
			object proxy = source.Tables[MasterTable].Rows[0]["enum_proxy"];
			object tableName = source.Tables[MasterTable].Rows[0]["enum_table"];
			if( proxy == null || proxy is DBNull || proxy.Equals(""))
			{
				string sourceName = "Enum_" + (string)tableName;
				// The name is built from imported data and used in SQL text, so anything other
				// than letters, digits and underscores is refused.
				if(!IsValidTableName(sourceName))
				{
					throw new ArgumentException("Invalid enum table name: " + sourceName);
				}
				DataSet ds = new DataSet();
				// A cloned context is used for the schema probe and the table creation, which
				// commits on its own apart from the caller's transaction.
				Context c = context.Clone();
				IDbCommand cmd = c.GetCommand();
				DataTable dt = null;
				try
				{
					// Any failure of the schema probe is swallowed, and a null result is taken to
					// mean the table does not exist.
					dt = c.db.FillSchema(cmd,SchemaType.Mapped, ds, sourceName);
				}
				catch{}
				if(dt == null)
				{
					// Creates the table with string Code and Text of length 50 and an integer Sort
					// of length 9.
					c.BeginTrans();
					TableBuilder tb = new TableBuilder(sourceName);
					tb.AddColumn("Code",SupportedType.String,"50",true);
					tb.AddColumn("Text",SupportedType.String,"50",true);
					tb.AddColumn("Sort",SupportedType.Int,"9",true);
					tb.BuildTable(c);
					c.Commit();
				}
				// All existing enum items are removed through the caller's context; the imported
				// rows are written later by the base class's final update of the whole DataSet.
				context.ExecuteNonQuery("delete from " + sourceName);

				foreach(DataRow dr in source.Tables[sourceName].Rows)
				{
					object[] objs;
					objs = dr.ItemArray;
					// Rows with only Code and Text get a null third value, so they fit the
					// three-column layout, e.g. ("A","Active") becomes ("A","Active",null).
					if(objs.Length == 2)
					{
						object[] objs2 = new object[objs.Length +1];
						for(int i = 0;i<objs.Length ;i++)
						{	
							objs2[i] = objs[i];
						}
						objs2[2] = null;
						objs = objs2;
					}
                    target.Tables[sourceName].Rows.Add(objs);
				}
			}
		}

		/// <summary>
		/// 得到额外的数据
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="context"></param>
		protected override void PutAddtional(DataSet ds, Context context)
		{
			// Mirrors the check in `GetAddtional`, so the enum table is exported exactly when it
			// will be imported.
			object proxy = ds.Tables[MasterTable].Rows[0]["enum_proxy"];
			object tableName = ds.Tables[MasterTable].Rows[0]["enum_table"];
			if( proxy == null || proxy is DBNull || proxy.Equals(""))
			{
				string sourceName = "Enum_" + (string)tableName;
				IDbCommand cmd = context.GetCommand();
				// Loads the enum table into `ds` under the name "Enum_<table>" so that it is saved
				// in the same Main.xml.
				context.db.Fill(cmd,ds,sourceName);
			}
		}



		/// <summary>
		/// True only for a non-empty name made of letters, digits and underscores, e.g.
		/// "Enum_Status" passes and "Enum_a;b" fails.
		/// </summary>
		private static bool IsValidTableName(string name)
		{
			if(name == null || name.Length == 0)
			{
				return false;
			}
			foreach(char ch in name)
			{
				if(!char.IsLetterOrDigit(ch) && ch != '_')
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 将ds内容写到path指向的xml文件里
		/// </summary>
		/// <param name="entity">IExchangerEntity</param>
		/// <param name="ds">DataSet</param>
		public override void PutEntityToBag(IExchangerEntity entity, DataSet ds)
		{
			string path = exchange.ElementPath(entity);
			if(!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			ds.WriteXml(path + @"\Main.xml");
			// Unlike the base class, the schema stays inside the element's own folder, so the
			// schema read back includes this element's enum table.
			if(!File.Exists(path + @"\Schema.xml"))
			{
				ds.WriteXmlSchema(path + @"\Schema.xml");
			}
		}

		/// <summary>
		/// 从path指向的xml文件中读到ds里面
		/// </summary>
		/// <param name="entity">IExchangerEntity</param>
		/// <param name="ds">DataSet</param>
		public override void GetElementFromBag(IExchangerEntity entity, DataSet ds)
		{
			string path = exchange.ElementPath(entity);
			// Reads the schema from the element's own folder, matching `PutEntityToBag` above.
			ds.ReadXmlSchema(path + @"\Schema.xml");
			ds.ReadXml(path + @"\Main.xml");
		}
	}
}
