/*
 * Moves configuration entities between the live system and an exchange folder, and supplies a few
 * feedback helpers. ParameterExchangeEntity extends its base class's database exchange with
 * parameter instance tables. When reading, it loads each instance table into the DataSet and
 * writes the DataSet to Main.xml, plus Schema.xml the first time. When applying a source DataSet,
 * it drops each instance table, recreates it from the rebuilt parameter definition and copies its
 * rows into the target DataSet. ReportExchangeEntity copies a report's .xml and .xls files in
 * either direction, ResetCache reloads one named cache, and SysInfoBuilder builds a one-row table
 * of system and sender details.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Remoting;
using System.Xml.Serialization;
using Fetch.Common;
using Fetch.DatabaseAccess;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Common.Context;
using Salary.Common.Enum;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.DataAccess;
using Salary.DataConfig;
using Salary.DataConfig.Field;
using Salary.Menu;
using Salary.Query;
using Salary.Query.DataAccess;
using Salary.Rule;
using Salary.Rule.Parameter;
using Salary.SystemFramework;
using File = System.IO.File;
using NameValueCollection = Fetch.Common.NameValueCollection;
using DataTable = System.Data.DataTable;

namespace Salary.Feedback
{
	public class ParameterExchangeEntity: DBExchangeEntity
	{
		public ParameterExchangeEntity(Exchange _exchange, string name, string keyValue,string _display): base(_exchange,name,keyValue,_display){}
		/// <summary>
		/// Rebuilds the Parameter from the ParameterDiv and ParameterVal tables so that
		/// ParameterInstance can create each instance table with the right columns.
		/// </summary>
		protected override void GetAddtional(DataSet source, DataSet target,Context context)
		{
			DataTable header=source.Tables[this.MasterTable];
			DataTable param_instance=source.Tables["ParameterInstance"];

			Parameter param = new Parameter(int.Parse(this.KeyValue),"");
			object obj;
			// Divs are read in div_index order and stop at the first row whose id is DBNull, so
			// any rows sorted after it are ignored.
			DataRow[] _divs=source.Tables["ParameterDiv"].Select("","div_index");
			for(int i=0;i<_divs.Length;i++)
			{
				obj=_divs[i]["param_div_id"];
				if(obj is DBNull)
					break;
				ParamDiv div = new ParamDiv((int)obj);
				param.Divs.Add(div);
			}
			foreach(DataRow val in source.Tables["ParameterVal"].Select("","val_index"))
			{
				// The position passed is Vals.Count+1, so when two values are already present the
				// next one is given position 3.
				param.SetVal(param.Vals.Count+1,(string)val["val_name"],new SupportedType((string)val["data_type"]),val["val_len"] as string);
			}


			Context appContext = context.Clone();
			StringDictionary dicTable = new StringDictionary();
			// The same instance table can be named by several ParameterInstance rows; the
			// dictionary keeps each name once so it is dropped and created only once.
			for(int i=0;i<param_instance.Rows.Count;i++)
			{
				string tblname = (string)param_instance.Rows[i]["instance_table"];
				if(!dicTable.ContainsKey(tblname))
					dicTable.Add(tblname,tblname);
			}

			ParameterInstance inst = new ParameterInstance();
			inst._Parameter = param;
			foreach(string tblnameOld in dicTable.Keys)
			{
				// The name is concatenated straight into the drop statement, so anything that is
				// not a bare identifier is refused before any SQL runs.
				if(!IsPlainIdentifier(tblnameOld))
					throw new ArgumentException("Invalid instance table name: "+tblnameOld);
				try
				{
					// A failed drop, for example because the table does not exist yet, is ignored
					// so the table can still be created.
					appContext.ExecuteNonQuery("drop table "+tblnameOld);				
				}
				catch
				{
				}

				inst.TableName = tblnameOld;
				inst.CreateTable(context);

				foreach (DataRow sour in source.Tables[tblnameOld].Rows)
				{
					// Rows are added positionally from ItemArray, so the target DataSet must
					// already hold a table of this name with the same column order.
					target.Tables[tblnameOld].Rows.Add(sour.ItemArray);
				}
			}
		}

		/// <summary>
		/// Accepts a non-empty name that starts with a letter or underscore and contains only
		/// letters, digits, '_', '$' or '#'. For example, "tbl_1" passes, while "1tbl" and "a b"
		/// fail.
		/// </summary>
		private static bool IsPlainIdentifier(string name)
		{
			if(name==null || name.Length==0)
				return false;
			if(!(char.IsLetter(name[0]) || name[0]=='_'))
				return false;
			foreach(char c in name)
			{
				if(!(char.IsLetterOrDigit(c) || c=='_' || c=='$' || c=='#'))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Fills one DataSet table per distinct instance table name, using the table name as the
		/// DataSet table name.
		/// </summary>
		protected override void PutAddtional(DataSet ds,Context context)
		{
			DataTable param_insts=ds.Tables["ParameterInstance"];
			StringDictionary dicTable = new StringDictionary();
			for(int i=0;i<param_insts.Rows.Count;i++)
			{
				string tblname = (string)param_insts.Rows[i]["instance_table"];
				if(!dicTable.ContainsKey(tblname))
					dicTable.Add(tblname,tblname);
			}

			foreach(string tblnameOld in dicTable.Keys)
			{
				IDbCommand command;
				command=context.GetCommand();
				context.db.Fill(command,ds,tblnameOld);
			}
		}

		public override void PutEntityToBag(IExchangerEntity entity,DataSet ds)
		{
			string entityPath = this.exchange.ElementPath(entity);
			if(!Directory.Exists(entityPath))
			{
				Directory.CreateDirectory(entityPath);

			}
			// Main.xml is rewritten on every call, while Schema.xml is written only if absent, so
			// later exports keep the first schema.
			ds.WriteXml(entityPath+"\\Main.xml");
			if(!File.Exists(entityPath+"\\Schema.xml"))
			{
				ds.WriteXmlSchema(entityPath+"\\Schema.xml");
			}
		}

		public override void GetElementFromBag(IExchangerEntity entity, DataSet ds)
		{
			string entityPath=exchange.ElementPath(entity);
			// The schema is read first so that Main.xml is loaded into typed, already-defined
			// tables; a missing Schema.xml makes the read throw.
			ds.ReadXmlSchema(entityPath+"\\Schema.xml");
			ds.ReadXml(entityPath+"\\Main.xml");
		}
	}

	/// <summary>
	/// Exchanges a report as files rather than database rows. The key value names the report file,
	/// and Display returns that same name.
	/// </summary>
	public class ReportExchangeEntity: IExchangerEntity
	{
		public string Name;
		public string entityName;
		public Exchange exchange;
		string	reportPath;
		public ReportExchangeEntity(Exchange _exchange, string name, string keyValue,string _display)
		{
			exchange = _exchange;
			Name = name;
			entityName = keyValue;
			reportPath = ApplicationConfiguration.GetResourceFileName( "ReportConfig");
		}

		public NameValueCollection List(Context context)
		{
			// The context is not used; the list comes from the XML report store, with each report
			// name used as both name and value.
			Report[] reports = XmlReportDataAccess.ReportList();
			NameValueCollection nvc = new NameValueCollection();
			for(int i=0;i<reports.Length;i++)
			{
				nvc.Add(new NameValue(reports[i].Name,reports[i].Name));
			}
			return nvc;
		}

		public string ConfigName
		{
			get
			{
				return this.Name;
			}
		}
		public string EntityName
		{
			get
			{
				return this.entityName;
			}
			
		}

		public string Display
		{
			get
			{
				return this.entityName;
			}
		}

		public void GenerateElement(Context context)
		{
			this.PutEntityToBag(this,".xml");
			this.PutEntityToBag(this,".xls");
		}

		public void PutEntityToBag(IExchangerEntity entity,string tag)
		{
			// With entityName "Pay" and tag ".xls", this copies reportPath\Pay.xls to the exchange
			// element path followed by ".xls".
			string sourceFile =this.reportPath +"\\"+entityName+tag;
			string destFile = this.exchange.ElementPath(entity)+tag;
			string destPath = Path.GetDirectoryName(destFile);
			if(!Directory.Exists(destPath))
			{
				Directory.CreateDirectory(destPath);
			}
			// A missing source file is skipped silently, so a report without an .xls part still
			// exports its .xml.
			if(File.Exists(sourceFile))
			{
				if(File.Exists(destFile))
				{
					// The attributes are reset first because File.Copy with overwrite fails on a
					// read-only destination.
					File.SetAttributes(destFile,FileAttributes.Normal);
				}
				File.Copy(sourceFile,destFile,true);
			}
		}

		public void AcceptElement(Context context)
		{
			this.GetElementFromBag(this,".xml");
			this.GetElementFromBag(this,".xls");
		}
		public void GetElementFromBag(IExchangerEntity entity,string tag)
		{
			// This mirrors PutEntityToBag with source and destination swapped, writing back into
			// the report configuration folder.
			string destFile =this.reportPath +"\\"+entityName+tag;
			string sourceFile = this.exchange.ElementPath(entity)+tag;
			string destPath = Path.GetDirectoryName(destFile);
			if(!Directory.Exists(destPath))
			{
				Directory.CreateDirectory(destPath);
			}
			if(File.Exists(sourceFile))
			{
				if(File.Exists(destFile))
				{
					File.SetAttributes(destFile,FileAttributes.Normal);
				}
				File.Copy(sourceFile,destFile,true);
			}
		}
	}

	public class ResetCache
	{
		public ResetCache()
		{
		}


		private static void ResetMenu()
		{
			MenuDictionary.Reset();
		}


		private static void ResetEtype()
		{
			EtypeDictionary.Reset();

		}

		private static void ResetEnum(Context context)
		{
			EnumDataAccess.Reload( context );
		}

		private static void ResetField(Context context)
		{
			FieldDictionary.Sync(context);
			Salary.DataAccess.DataObject.Reset();
		}
		private static void ResetUIP(Context context)
		{
			UIPConfiguration.Reset();
		}

		/// <summary>
		/// Item names are matched case-sensitively, and an unknown name does nothing.
		/// </summary>
		public static void Reset(string item,Context context)
		{
			switch(item)
			{
				case "Menu":
					ResetMenu();
					break;
				case "Etype":
					ResetEtype();
					break;
				case "Enum":
					ResetEnum(context);
					break;
				case "Field":
					ResetField(context);
					break;
				case "UIP":
					ResetUIP(context);
					break;
			}
		}
	}

	public class SysInfoBuilder
	{
		/// <summary>
		/// Builds one row whose columns and values are appended in step, since Rows.Add matches the
		/// items array to the columns by position.
		/// </summary>
		public static DataTable GetSysInfo( Context context, DataAccess.FeedbackFrame Frame )
		{
			DataTable dt = new DataTable("SysInfo");
			int iCount=Frame.SysItem.Rows.Count;
			ArrayList items = new ArrayList();
			for(int i=0;i<iCount;i++)
			{
				
				string szName =Frame.SysItem[i].Name;
				dt.Columns.Add(szName,typeof(string));

				// Each SysItem name becomes a column, filled with the matching
				// ApplicationParameter value. Single quotes are doubled to keep the literal
				// intact, and a missing or non-string result becomes null.
				string rst =context.ExecuteScalar("select parameter_value from ApplicationParameter where parameter_name = '"+(szName == null ? null : szName.Replace("'","''"))+"'") as string;
				items.Add(rst);
			}
			// Sender contact columns are added only when both the NetLogin and EmpID logon entries
			// are present and the WebLogin lookup finds a row. Any error in the lookup is
			// swallowed, and those five columns are then omitted.
			if(null!=context.Logon["NetLogin"] && null!=context.Logon["EmpID"])
			{
				string empId = context.Logon["EmpID"]+"";
				try
				{
					{
						Salary.Common.Context.WebLogonContext webContext = new Salary.Common.Context.WebLogonContext();
						string sqlWebLogin = "select emp_name,phone,email,cellphone from WebLogin where uid='"+empId.Replace("'","''")+"'";
						IDbCommand cmd = webContext.GetCommand();
						cmd.CommandText = sqlWebLogin;
						IDataReader reader = cmd.ExecuteReader();
						if(reader.Read())
						{
							string empName = Convert.ToString(reader[0]).Trim();
							string phone = Convert.ToString(reader[1]).Trim();
							string email = Convert.ToString(reader[2]).Trim();
							string cellphone = Convert.ToString(reader[3]).Trim();

							dt.Columns.Add("联系电话",typeof(string));
							items.Add(phone);
							dt.Columns.Add("电子邮件",typeof(string));
							items.Add(email);
							dt.Columns.Add("手机",typeof(string));
							items.Add(cellphone);

							dt.Columns.Add("上报人",typeof(string));
							items.Add(empId);
							dt.Columns.Add("上报人姓名",typeof(string));
							items.Add(empName);
						}
						reader.Close();
					}
				}
				catch
				{}
			}
			// This column is always last and holds the frame's DataSet name.
			dt.Columns.Add("格式文件",typeof(string));
			items.Add(Frame.DataSetName);
			dt.Rows.Add(items.ToArray());
			return dt;
		}
	}

	public class DTOComment
	{
		public string Version;
		/// <summary>
		/// Starts as an empty array so the field is not null when nothing is assigned.
		/// </summary>
		public string[] NeedVersions = new string[0];
		public DateTime BuildDate;
		public DateTime WorkingDate;
		public string Builder;
		public string Comment;
	}

	/// <summary>
	/// GenerateElement writes an entity into the exchange folder, and AcceptElement reads it back
	/// into the system, as ReportExchangeEntity implements with file copies.
	/// </summary>
	public interface IExchangerEntity
	{
		NameValueCollection List(Context context);
		string ConfigName
		{
			get;
		}
		string EntityName
		{
			get;
		}

		string Display
		{
			get;
		}

		void GenerateElement(Context context);

		void AcceptElement(Context context);
	}

	public enum FeedbackPur
	{
		Disp_pur =0,
		Reci_pur =1,
		Slct_pur=2
    }

	internal enum FeedbackState
	{
		update=-2,
		refuse=-1,
		request=0,
		accept=1
	}

    public interface FeedbackNodeBuilder
	{
		void  SetFrameNode(DataAccess.FeedbackFrame.FeedbackNodeRow framenode);
		DataTable Build(Context context,RuntimeInfo info,DateTime LastFeedbackTime);
	}
}

namespace Salary.Feedback.DataAccess
{
	public interface IObjectMatch
	{
		string[] MatchCols
		{
			get;
		}
		string MatchName
		{
			get;
		}

		DataSet Match(Context context, DataTable EmpData, DataTable DeptData, DataTable SecTable);
		DataSet SelfMatch(Context context, DataTable EmpData,DataTable DeptData, DataTable SecTable);
		void SetBackgroundTaskID(  Guid taskid );
	}
}
