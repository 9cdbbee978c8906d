/*
 * Keeps feedback exchange data in a private Access file under the application Temp folder, with
 * in-memory copies of the fixed SysInfo, DeptInfo, SecInfo, EmpInfo and DeptList tables in fbdata.
 * Data arrives either through the Set methods and AddFeedbackinfo, which drop and recreate the
 * Access table before writing rows, or through ReadFile, which loads an encrypted XML exchange
 * file or a zipped .mdb. The Tables list names the node tables and gates Contains and GetNodeData,
 * while ht_nodeCount caches row counts. Query helpers open the shared connection only when closed
 * and close it only if they opened it.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Data.Common;
using System.IO;
using Salary.DataAccess;
using Salary.Common.Field;
using ApplicationConfiguration = Salary.SystemFramework.ApplicationConfiguration;
using DataTable = System.Data.DataTable;

namespace Salary.Feedback
{
	/// <summary>
	/// 容纳反馈数据集
	/// </summary>

	[Serializable]
	public class FeedbackData
	{
		#region 数据成员

		/// <summary>
		/// In-memory copies of the fixed tables only; node tables added by AddFeedbackinfo live
		/// only in the Access file.
		/// </summary>
		internal DataSet fbdata = new DataSet();
		/// <summary>
		/// Name of the format frame; written into SysInfo's 格式文件 column and used to look up the
		/// Feedback definition.
		/// </summary>
		public string FrameName = "";
		/// <summary>
		/// Names of the node tables in the Access file; Contains and the GetNodeData overloads
		/// return nothing for names not listed here.
		/// </summary>
		private System.Collections.ArrayList Tables = new System.Collections.ArrayList();
		/// <summary>
		/// Row counts keyed by table name, filled by CheckYesToAll and GetNodeRowCount and read
		/// back by GetNodeRowCount before it runs a count query.
		/// </summary>
		private System.Collections.Hashtable ht_nodeCount = new System.Collections.Hashtable();

		/// <summary>
		/// Path of the Access file this instance reads and writes.
		/// </summary>
		private string accessName = "";
		/// <summary>
		/// The connection objects are excluded from serialization and are recreated on first use by
		/// the TDB, AccessCon and AccessCmd properties.
		/// </summary>
		[NonSerialized]
		private Fetch.DatabaseAccess.DB _TDB = null;
		[NonSerialized]
		private IDbConnection _AccessCon = null;
		[NonSerialized]
		private IDbCommand _AccessCmd = null;
		#endregion

		#region DateSet属性

		/// <summary>
		/// Sets the first column as primary key on first access when the loaded table has none, so
		/// keyed lookups such as Rows.Find work on it.
		/// </summary>
		public DataTable SysInfo
		{
			get
			{
				DataTable r = fbdata.Tables["SysInfo"];
				if (r != null)
				{
					if (r.PrimaryKey == null || r.PrimaryKey.Length == 0)
						r.PrimaryKey = new DataColumn[]{r.Columns[0]};
				}
				return r;
			}
		}
		public DataTable DeptInfo
		{
			get {return fbdata.Tables["DeptInfo"];}
		}
		public DataTable DeptList
		{
			get {return fbdata.Tables["DeptList"];}
		}
		public DataTable SecInfo
		{
			get {return fbdata.Tables["SecInfo"];}
		}
		public DataTable EmpInfo
		{
			get {return fbdata.Tables["EmpInfo"];}
		}
		#endregion

		#region 构造
		public FeedbackData()
		{
			// Each instance starts from its own copy of the template database, named by a new GUID
			// so instances do not share a file; attributes are reset to Normal so the copy is
			// writable even if the template is read-only.
			accessName = ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" +Guid.NewGuid().ToString() + ".mdb";
			string srcmdb = ApplicationConfiguration.GetResourceFileName("基本配置\\FeedBack.mdb.xml");
			File.Copy(srcmdb,accessName,true);
			File.SetAttributes(accessName,FileAttributes.Normal);
		}

		/// <summary>
		/// Opens an existing Access file and loads its tables; SysInfo must exist and have a row,
		/// because the first row's 格式文件 value names the frame.
		/// </summary>
		private FeedbackData(string srcmdb)
		{
			accessName = srcmdb;

			AccessCon.Open();
			// The fixed table names pass GetNodeData's name check even though Tables is still
			// empty at this point.
			DataTable dt = GetNodeData("SysInfo");
			FrameName = (string)dt.Rows[0]["格式文件"];
			fbdata.Tables.Add(((DataTable)dt).Copy());

			dt = GetNodeData("DeptInfo");
			if (dt != null)
				fbdata.Tables.Add(((DataTable)dt).Copy());
			dt = GetNodeData("SecInfo");
			if (dt != null)
				fbdata.Tables.Add(((DataTable)dt).Copy());
			dt = GetNodeData("EmpInfo");
			if (dt != null)
				fbdata.Tables.Add(((DataTable)dt).Copy());
			// DeptList is optional; any failure while reading it is ignored.
			try
			{
				dt = GetNodeData("DeptList");
				if (dt != null)
					fbdata.Tables.Add(((DataTable)dt).Copy());
			}
			catch{}

			// Tables is filled from the frame's node list, not from what the file holds; an
			// unknown frame closes the connection and throws.
			Feedback feedback = new Feedback(FrameName);
			if (feedback.IsValid)
			{
				FeedbackNode[] nds = feedback.ListNode();
				for (int i = 0; i< nds.Length;i++)
					Tables.Add(nds[i].FrameNode.Name);
			}
			else
			{
				AccessCon.Close();
				throw new Exception("格式文件" + FrameName + "不存在。");
			}

			AccessCon.Close();
		}

		/// <summary>
		/// Builds a new Access file from a dataset decoded from an XML exchange file; FrameName is
		/// set before the loop so SetSysinfo can fill 格式文件 when that column is missing.
		/// </summary>
		private FeedbackData(DataSet dataset)
		{
			accessName = ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" + Guid.NewGuid().ToString() + ".mdb";
			string srcmdb = ApplicationConfiguration.GetResourceFileName("基本配置\\FeedBack.mdb.xml");
			File.Copy(srcmdb,accessName,true);
			File.SetAttributes(accessName,FileAttributes.Normal);


			FrameName = dataset.DataSetName;
			
			for (int i = 0; i < dataset.Tables.Count; i++)
			{
				string tableName = dataset.Tables[i].TableName;

				// ASCII %, ( and ) in table names become their full-width forms, so "A(1)" becomes
				// "A（1）"; the fixed tables keep their names, and only node tables are renamed
				// before being stored.
				if (tableName.IndexOf("%") >=0)
					tableName = tableName.Replace("%","％");
				if (tableName.IndexOf("(") >=0)
					tableName = tableName.Replace("(","（");
				if (tableName.IndexOf(")") >=0)
					tableName = tableName.Replace(")","）");

				if (String.Compare(tableName,"SysInfo",true)==0)
				{
					SetSysinfo(dataset.Tables[i]);
				}
				else if (String.Compare(tableName,"DeptInfo",true)==0)
				{
					SetDeptinfo(dataset.Tables[i]);
				}
				else if (String.Compare(tableName,"SecInfo",true)==0)
				{
					SetSecinfo(dataset.Tables[i]);
				}
				else if (String.Compare(tableName,"EmpInfo",true)==0)
				{
					SetEmpinfo(dataset.Tables[i]);
				}
				else
				{
					dataset.Tables[i].TableName = tableName;
					AddFeedbackinfo(dataset.Tables[i]);
				}					
			}
		}


		/// <summary>
		/// Replaces SysInfo in both the Access file and fbdata. When the 格式文件 column is missing it
		/// is added to the caller's own table and set on the first row, adding an empty row if
		/// there is none. The stored copy is keyed on its first column before its rows are written
		/// through the DB helper.
		/// </summary>
		public void SetSysinfo(DataTable sysinfo)
		{
			if (SysInfo != null)
			{
				DropAccessTable(SysInfo.TableName);
				this.fbdata.Tables.Remove(SysInfo.TableName);
			}
			if (sysinfo.Columns["格式文件"] == null)
			{
				sysinfo.Columns.Add("格式文件",typeof(string));
				if (sysinfo.Rows.Count==0)
					sysinfo.Rows.Add(sysinfo.NewRow());
				sysinfo.Rows[0]["格式文件"] = FrameName;
			}

			CreateAccessTable(sysinfo);
			this.fbdata.Tables.Add(sysinfo.Copy());
			fbdata.Tables[sysinfo.TableName].PrimaryKey = new DataColumn[]{fbdata.Tables[sysinfo.TableName].Columns[0]};
			TDB.Update(AccessCon,SysInfo);
		}
		/// <summary>
		/// Same drop, recreate, copy and write sequence as SetSysinfo, without adding columns or
		/// keys; SetSecinfo, SetEmpinfo and SetDeptList follow it too.
		/// </summary>
		public void SetDeptinfo(DataTable deptinfo)
		{
			if (DeptInfo != null)
			{
				DropAccessTable(DeptInfo.TableName);
				this.fbdata.Tables.Remove(DeptInfo);
			}

			CreateAccessTable(deptinfo);
			this.fbdata.Tables.Add(deptinfo.Copy());
			TDB.Update(AccessCon,DeptInfo);
		}
		public void SetSecinfo(DataTable secinfo)
		{
			if (SecInfo != null)
			{
				DropAccessTable(SecInfo.TableName);
				this.fbdata.Tables.Remove(SecInfo);
			}

			CreateAccessTable(secinfo);
			this.fbdata.Tables.Add(secinfo.Copy());
			TDB.Update(AccessCon,SecInfo);
		}
		public void SetEmpinfo(DataTable empinfo)
		{
			if (EmpInfo != null)
			{
				DropAccessTable(EmpInfo.TableName);
				this.fbdata.Tables.Remove(EmpInfo);
			}

			CreateAccessTable(empinfo);
			this.fbdata.Tables.Add(empinfo.Copy());
			TDB.Update(AccessCon,EmpInfo);
		}
		public void SetDeptList(DataTable deptlist)
		{
			if (DeptList != null)
			{
				DropAccessTable(DeptList.TableName);
				this.fbdata.Tables.Remove(DeptList);
			}

			CreateAccessTable(deptlist);
			this.fbdata.Tables.Add(deptlist.Copy());
			TDB.Update(AccessCon,DeptList);
		}

		/// <summary>
		/// Stores a node table in the Access file, ignoring null. A state int column is added to
		/// the caller's table if missing. The Access table is dropped and created only the first
		/// time its name is seen, so later calls add rows to it. Each row is copied into an empty
		/// clone with its last value set to 0, which is the state column when it was just added
		/// here; write failures are rethrown with the table name.
		/// </summary>
		public void AddFeedbackinfo(DataTable feedbackinfo)
		{
			if (feedbackinfo == null)
				return;

			if (feedbackinfo.Columns["state"] == null)
			{
				feedbackinfo.Columns.Add("state",typeof(int));
				feedbackinfo.Columns[feedbackinfo.Columns.Count - 1].ReadOnly = false;
			}

			if (!Tables.Contains(feedbackinfo.TableName))
			{
				DropAccessTable(feedbackinfo.TableName);
				CreateAccessTable(feedbackinfo);
				Tables.Add(feedbackinfo.TableName);
			}

			DataTable newTable = feedbackinfo.Clone();
			for (int i = 0;i < feedbackinfo.Rows.Count ; i++)
			{
				object[] obj = feedbackinfo.Rows[i].ItemArray;
				obj[obj.Length - 1] = 0;
				newTable.Rows.Add(obj);
			}
			try
			{
				TDB.Update(AccessCon,newTable);
			}
			catch (Exception e)
			{
				throw new Exception(newTable.TableName + "更新出错",e);
			}
		}
		/// <summary>
		/// Marks every listed node table with state 1.
		/// </summary>
		internal void CheckYesToAll()
		{
			CheckYesToAll("",true);
		}
		/// <summary>
		/// Sets state to 1 (yes) or -1 (no) on all rows of each table in Tables, or only of the
		/// table named by node when it is not empty, stopping after that one. The affected row
		/// count goes into ht_nodeCount, or 0 when the update fails, so GetNodeRowCount can return
		/// it without a count query.
		/// </summary>
		internal void CheckYesToAll(string node,bool yes)
		{
			bool closecon = false;
			if (AccessCon.State == System.Data.ConnectionState.Closed)
			{
				closecon = true;
				AccessCon.Open();
			}

			try
			{
				for (int i = 0;i < Tables.Count ; i++)
				{
					string tableName = (string)Tables[i];
					if (node == "" ||tableName == node)
					{
						try
						{
							int rc;
							if (yes)
								AccessCmd.CommandText = "update " + tableName + " set state = " + 1;
							else
								AccessCmd.CommandText = "update " + tableName + " set state = " + -1;
							rc = AccessCmd.ExecuteNonQuery();
							ht_nodeCount[tableName] = rc;
							if (node != "") break;
						}
						catch
						{
							ht_nodeCount[tableName] = 0;
							if (node != "") break;
						}
					}
				}
			}
			catch{}
			finally
			{
				if (closecon)
				{
					AccessCon.Close();
				}
			}
		}

		#endregion

		#region Build函数
		/// <summary>
		/// Builds an empty table for a frame node: one column per feedback item, typed by DataField
		/// from the item name, and a key chosen by object type: dept_id for department, dept_id
		/// plus sec_id for section, emp_id for employee, none otherwise.
		/// </summary>
		public static DataTable BuildNullFeedbackInfo(Salary.Feedback.DataAccess.FeedbackFrame.FeedbackNodeRow feedbacknode)
		{
			DataTable dt = new DataTable(feedbacknode.Name);
			foreach(Salary.Feedback.DataAccess.FeedbackFrame.FeedbackItemRow row in feedbacknode.GetFeedbackItemRows())
			{
				DataField df = new DataField(row.Name,"");
				dt.Columns.Add(row.Name,df.DataType.Type);
			}
			switch (feedbacknode.FeedbackObjectRow.ObjectName)
			{
				case "department":
					dt.PrimaryKey = new DataColumn[]{dt.Columns["dept_id"]};
					break;
				case "section":
					dt.PrimaryKey = new DataColumn[]{dt.Columns["dept_id"],dt.Columns["sec_id"]};
					break;
				case "employee":
					dt.PrimaryKey = new DataColumn[]{dt.Columns["emp_id"]};
					break;
				default:
					break;
			}
			return dt;
		}
		#endregion

		#region 压缩和解压缩 ReadFile - WriteFile
		/// <summary>
		/// Copies the live Access file to the target, overwriting it, and gives the copy Normal
		/// attributes; CopyFile does the same.
		/// </summary>
		public void WriteFile(string fullfilename)
		{
			File.Copy(accessName,fullfilename,true);
			File.SetAttributes(fullfilename,FileAttributes.Normal);
		}

		/// <summary>
		/// A name ending in exactly .xml or .XML is read as the encrypted serialized form and
		/// produces a new Access file from the decoded dataset; any other name is read as a zip
		/// holding an .mdb.
		/// </summary>
		public static FeedbackData ReadFile(Salary.Common.Context.Context context,string fullfilename)
		{
			DataSet ds = new DataSet();

			if (fullfilename.EndsWith(".xml")||fullfilename.EndsWith(".XML"))
			{
				byte[] b = null;
				using(FileStream f = new FileStream(fullfilename,FileMode.Open))
				{
					b = new byte[f.Length];
					f.Read(b,0,b.Length);
					f.Close();
				}
				MemoryStream memStream = new MemoryStream(b);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				formatter.Binder = new ExchangeListBinder();

				System.Collections.ArrayList list = (System.Collections.ArrayList)formatter.Deserialize(memStream);

				string BASE64KeyString = "<RSAKeyValue><Modulus>RSA_MODULUS_PLACEHOLDER</Modulus><Exponent>RSA_EXPONENT_PLACEHOLDER</Exponent><P>RSA_P_PLACEHOLDER</P><Q>RSA_Q_PLACEHOLDER</Q><DP>RSA_DP_PLACEHOLDER</DP><DQ>RSA_DQ_PLACEHOLDER</DQ><InverseQ>RSA_INVERSEQ_PLACEHOLDER</InverseQ><D>RSA_D_PLACEHOLDER</D></RSAKeyValue>";
                  
				System.Security.Cryptography.RSACryptoServiceProvider rsaAlg = new System.Security.Cryptography.RSACryptoServiceProvider();
				rsaAlg.FromXmlString(BASE64KeyString);

				// Entries alternate: even indexes (0, 2, 4, ...) are RSA-decrypted with PKCS#1
				// v1.5 padding and replaced by their plaintext, odd ones are kept. For four
				// arrays, entries 0 and 2 are decrypted, and length sums the plaintext sizes of 0
				// and 2 with the raw sizes of 1 and 3.
				int count2 = 0;
				int length = 0;
				for (int i = 0;i < list.Count;i++)
				{
					if (count2 == 0)
					{
						byte[] sr = (byte[])list[i];
						byte[] plain = rsaAlg.Decrypt(sr,false);
						list[i] = plain;
						length += plain.Length;
					}
					else
					{
						length += ((byte[])list[i]).Length;
					}
					count2++;
					if (count2 == 2)
					{
						count2 = 0;
					}
				}
				// Concatenates all entries in list order; one pass of the inner loops fills
				// exactly length bytes, so the while loop ends after it.
				int count3 = 0;
				byte[] result = new byte[length];
				while (count3 < length)
				{
					for (int i = 0;i < list.Count;i++)
					{
						byte[] temp = (byte[])list[i];
						for (int j = 0;j< temp.Length;j++)
						{
							result[count3] = temp[j];
							count3++;
						}
					}
				}

				// The joined bytes go to the decompressor as Base64, and its output is
				// Base64-encoded again for Base64Decode, giving the dataset's XML text.
				string s3 = Convert.ToBase64String(result);
				result = Fetch.Common.CompressedPage.DeCompress(s3);

				string s4 = Convert.ToBase64String(result);
				s4 = Fetch.Common.PowerTools.Base64Decode(s4);

				System.IO.StringReader sr1 = new StringReader(s4);
				ds.ReadXml(sr1);

				// The dataset name must match a known frame and the analyser must accept the data
				// before a FeedbackData is built from it.
				Feedback feedback = new Feedback(ds.DataSetName);
				if (feedback.IsValid)
				{
					FeedbackDataAnalyser analyser = new FeedbackDataAnalyser(context);
					if (analyser.Validate(feedback.frame,ds))
					{
						return new FeedbackData(ds);
					}
					else
					{
						throw new Exception(analyser.ErrorMessage);
					}
				}
				else
				{
					throw new Exception("格式文件" + ds.DataSetName + "不存在。");
				}
			}
			else
			{
				try
				{
					// The zip is unpacked into a fresh GUID folder and its first .mdb is copied to
					// a separate GUID path, so the opened file outlives the unpacked folder, which
					// is then deleted.
					string Destination = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" + Guid.NewGuid().ToString();
					if (!Directory.Exists(Destination))
						Directory.CreateDirectory(Destination);
				
					Fetch.Common.ZipFile zipfile = new Fetch.Common.ZipFile();
			
					zipfile.Zipname = fullfilename;
					zipfile.Unzipdir = Destination;
					zipfile.Unzip();

					string[] mdb = Directory.GetFiles(Destination,"*.mdb");
					string target = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" +Guid.NewGuid().ToString() + ".mdb";
					if (mdb.Length>0)
					{
						File.Copy(mdb[0],target);
						File.SetAttributes(target,FileAttributes.Normal);
					}

					FeedbackData feedbackdata = new FeedbackData(target);

					Directory.Delete(Destination,true);

					return feedbackdata;
				}
				catch 
				{
					// Any failure in this branch is rethrown as this single exception naming the
					// file.
					throw new Exception("交换文件" + fullfilename + "有错误，缺少格式文件标志。");
				}
			}
		}

		/// <summary>
		/// Resolves only ArrayList, object[] and byte[] by full type name, ignoring the assembly
		/// name; any other type raises SerializationException.
		/// </summary>
		private sealed class ExchangeListBinder : System.Runtime.Serialization.SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName == typeof(System.Collections.ArrayList).FullName
					|| typeName == typeof(object[]).FullName
					|| typeName == typeof(byte[]).FullName)
					return Type.GetType(typeName);
				throw new System.Runtime.Serialization.SerializationException("交换文件包含不允许的类型：" + typeName);
			}
		}

		/// <summary>
		/// Zips the live Access file into outputFile.
		/// </summary>
		public void BuildOutFile(string outputFile)
		{
			Fetch.Common.ZipFile newZipFile = new Fetch.Common.ZipFile();
			newZipFile.Zipname = outputFile;
			newZipFile.AddFile(accessName);

			newZipFile.Zip();
		}


		/// <summary>
		/// Writes the zip under Temp with a GUID name and returns its path.
		/// </summary>
		public string BuildOutputFile()
		{
			string outputFile = ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" + Guid.NewGuid().ToString() + ".zip";
			BuildOutFile(outputFile);
			return outputFile;
		}

		public void CopyFile(string path)
		{
			File.Copy(accessName,path,true);
			File.SetAttributes(path,FileAttributes.Normal);
		}
		#endregion

		/// <summary>
		/// Reopens the same Access file rather than copying it, so both instances read and write
		/// one file; fbdata and Tables are reloaded from it.
		/// </summary>
		public FeedbackData Clone()
		{
			return new FeedbackData(this.accessName);
		}

		#region Access数据库访问函数
		//访问Access的DBUtility
		private Fetch.DatabaseAccess.DB TDB
		{
			get 
			{
				if(_TDB==null)
				{
					// OLE DB connection through the Jet 4.0 provider to accessName, created on
					// first use.
					_TDB = new Fetch.DatabaseAccess.DB("oleDb","Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + accessName);
				}
				return _TDB;
			}
		}
		
		//获得数据库链接对象
		public IDbConnection AccessCon
		{
			get 
			{
				if(_AccessCon==null)
				{
					_AccessCon = TDB.getConnection();
				}
				return _AccessCon;
			}
		}
		
		//获得执行该数据库的命令对象
		private IDbCommand AccessCmd
		{
			get 
			{
				if(_AccessCmd==null)
				{
					_AccessCmd = TDB.getCommand();
					// The command is bound to the connection once and shared by every helper, so
					// each helper sets CommandText before executing.
					_AccessCmd.Connection = AccessCon;
				}
				return _AccessCmd;
			}
		}

		/// <summary>
		/// Drops the table if present; any error, such as the table not existing, is swallowed.
		/// </summary>
		private void DropAccessTable(string tableName)
		{
			bool closecon = false;
			if (AccessCon.State == System.Data.ConnectionState.Closed)
			{
				closecon = true;
				AccessCon.Open();
			}

			try
			{
				AccessCmd.CommandText = "Drop Table " + tableName;
				AccessCmd.ExecuteNonQuery();
			}
			catch
			{
			}
			finally
			{
				if (closecon)
				{
					AccessCon.Close();
				}
			}
		}


		/// <summary>
		/// Generates CREATE TABLE from the DataTable's columns: string maps to varchar(255), Int32
		/// to int, DateTime to DateTime, Decimal to money, anything else to varchar. A table with
		/// no columns creates nothing.
		/// </summary>
		private void CreateAccessTable(DataTable table)
		{
			bool closecon = false;
			if (AccessCon.State == System.Data.ConnectionState.Closed)
			{
				closecon = true;
				AccessCon.Open();
			}

			if (table.Columns.Count == 0)
				return;
			// flag picks the key with priority sort_index (2) over emp_id (1) over sec_id (3) over
			// dept_id (4), whatever the column order. Columns dept_id, sec_id give 3 and key
			// (dept_id,sec_id); emp_id plus sort_index give 2 and the four-column key. sort_index
			// is matched case-sensitively, the others ignoring case.
			int flag = 0;
			string tableName = table.TableName;
			string str;
			str = "create table [" + tableName + "](";
			for (int i = 0; i < table.Columns.Count; i++)
			{
				if (i > 0)
					str+=",";
				str = str + table.Columns[i].ColumnName + " ";

				switch (table.Columns[i].DataType.FullName)
				{
					case "System.String":
						str = str + "varchar(255)";
						break;
					case "System.Int32":
						str = str + "int";
						break;
					case "System.DateTime":
						str = str + "DateTime";
						break;
					case "System.Decimal":
						str = str + "money";
						break;
					default:
						str = str + "varchar";
						break;

				}

				if (String.Compare(table.Columns[i].ColumnName,"emp_id",true)==0 && flag != 2)
					flag = 1;

				if (String.Compare(table.Columns[i].ColumnName,"sort_index") == 0)
					flag = 2;

				if (String.Compare(table.Columns[i].ColumnName,"sec_id",true)==0 && flag != 2 && flag !=1)
					flag = 3;

				if (String.Compare(table.Columns[i].ColumnName,"dept_id",true)==0 && flag != 2 && flag !=1 && flag != 3)
					flag = 4;
			}

			if (flag == 1)
				str = str + ",CONSTRAINT PK_" +tableName + " Primary key(emp_id)";

			if (flag == 2)
				str = str + ",CONSTRAINT PK_" +tableName + " Primary key(emp_id,sort_index,implement_date,disable_date)";
			
			if (flag == 3)
				str = str + ",CONSTRAINT PK_" +tableName + " Primary key(dept_id,sec_id)";

			if (flag == 4)
				str = str + ",CONSTRAINT PK_" +tableName + " Primary key(dept_id)";

			// SysInfo without any of those key columns is keyed on its first column.
			if (flag == 0 && String.Compare(tableName,"SysInfo",true)==0)
				str = str + ",CONSTRAINT PK_" +tableName + " Primary key([" + table.Columns[0].ColumnName + "])";


			str+=")";

			AccessCmd.CommandText = str;
			try
			{
				AccessCmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				// Creation failures are rethrown with the table name.
				throw new Exception("在Access创建表" + tableName + "失败",e);
			}
			finally
			{
				if (closecon)
				{
					AccessCon.Close();
				}
			}

		}

		/// <summary>
		/// True only when node is a listed table and a row with this emp_id exists; query errors
		/// also give false.
		/// </summary>
		public bool Contains(int emp_id,string node)
		{
			if (!this.Contains(node))
				return false;
			bool closecon = false;
			if (AccessCon.State == System.Data.ConnectionState.Closed)
			{
				closecon = true;
				AccessCon.Open();
			}

			try
			{
				AccessCmd.CommandText = "select emp_id from " + node + " where emp_id=" + emp_id;
				object r = AccessCmd.ExecuteScalar();
				if (r == null)
					return false;
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				if (closecon)
				{
					AccessCon.Close();
				}
			}
		}

		/// <summary>
		/// Exact, case-sensitive match against Tables.
		/// </summary>
		public bool Contains(string node)
		{
			for (int i = 0;i < Tables.Count; i++)
			{
				if ((string)Tables[i] == node)
					return true;
			}
			return false;
		}


		/// <summary>
		/// Loads a whole table into a new DataSet. Names not in Tables are accepted only for the
		/// five fixed tables, compared ignoring case. Returns null for other names or when Fill
		/// reports 0 rows, so an empty table reads as missing.
		/// </summary>
		internal DataTable GetNodeData(string node)
		{
			if (!Contains(node) 
				&& String.Compare(node,"sysinfo",true) != 0
				&& String.Compare(node,"secinfo",true) != 0
				&& String.Compare(node,"deptinfo",true) != 0
				&& String.Compare(node,"empinfo",true) != 0
				&& String.Compare(node,"deptlist",true) != 0)
			return null;

			DataSet ds = new DataSet();

			bool closecon = false;
			if (AccessCon.State == System.Data.ConnectionState.Closed)
			{
				closecon = true;
				AccessCon.Open();
			}

			try
			{
				AccessCmd.CommandText = "";
				if (TDB.Fill(AccessCmd,ds,node) == 0)
					return null;
				return ds.Tables[node];
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (closecon)
				{
					AccessCon.Close();
				}
			}
		}

		internal DataRow[] GetNodeData(string node,string filter)
		{
			return GetNodeData(node,filter,"");
		}

		/// <summary>
		/// Fills rows for the range given by from and cnt, ordered by emp_id for employee nodes;
		/// for 扩展表 nodes sort_index, implement_date and disable_date are appended to that ordering.
		/// Unlisted nodes give an empty array.
		/// </summary>
		internal DataRow[] GetNodeData(FeedbackNode node,int from,int cnt)
		{
			if (!Contains(node.FrameNode.Name))
				return new DataRow[]{};
			DataSet ds = new DataSet();

			bool closecon = false;
			if (AccessCon.State == System.Data.ConnectionState.Closed)
			{
				closecon = true;
				AccessCon.Open();
			}

			try
			{
				string sql=  "select * from " + node.FrameNode.Name;
				if (node.FrameNode.FeedbackObjectRow.ObjectName == "employee")
					sql +=  " order by emp_id";
				if (node.FrameNode.Type == "扩展表")
					sql +=",sort_index,implement_date,disable_date";
				AccessCmd.CommandText = sql;
				if ( TDB.Fill(AccessCmd,ds,from,cnt,node.FrameNode.Name) > 0)
					return ds.Tables[node.FrameNode.Name].Select("");
				return new DataRow[]{};
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (closecon)
				{
					AccessCon.Close();
				}
			}
		}


		/// <summary>
		/// 扩展表 nodes always sort by emp_id, sort_index, implement_date, disable_date. Otherwise an
		/// empty orderby sorts employee nodes by emp_id, and a given orderby gets the object's key
		/// columns appended as tie-breakers: orderby "name" on a section node gives "order by
		/// name,dept_id,sec_id". Fill errors yield an empty array.
		/// </summary>
		internal DataRow[] GetNodeData(FeedbackNode node,string filter,string orderby,int from,int cnt)
		{
			if (!Contains(node.FrameNode.Name))
				return new DataRow[]{};

			DataSet ds = new DataSet();

			bool closecon = false;
			if (AccessCon.State == System.Data.ConnectionState.Closed)
			{
				closecon = true;
				AccessCon.Open();
			}

			try
			{
				string sql = "select * from " + node.FrameNode.Name;
				if (filter != "")
				{
					sql = sql + " where " + filter;
				}
				if (node.FrameNode.Type == "扩展表")
				    sql += " order by emp_id,sort_index,implement_date,disable_date";
				else if (orderby == "")
				{
					if (node.FrameNode.FeedbackObjectRow.ObjectName == "employee")
						sql +=  " order by emp_id";
				}
				else
				{
					sql = sql + " order by " + orderby;
					if (node.FrameNode.FeedbackObjectRow.ObjectName == "employee")
						sql +=  ",emp_id";
					if (node.FrameNode.FeedbackObjectRow.ObjectName == "department")
						sql +=  ",dept_id";
					if (node.FrameNode.FeedbackObjectRow.ObjectName == "section")
						sql +=  ",dept_id,sec_id";
				}
				
				AccessCmd.CommandText = sql;
				try
				{
					if ( TDB.Fill(AccessCmd,ds,from,cnt,node.FrameNode.Name) > 0)
						return ds.Tables[node.FrameNode.Name].Select("");
					return new DataRow[]{};
				}
				catch
				{
					return new DataRow[]{};
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (closecon)
				{
					AccessCon.Close();
				}
			}
		}

		/// <summary>
		/// filter is always placed after where, so an empty filter makes the query fail and return
		/// an empty array; sort is applied in memory by DataTable.Select.
		/// </summary>
		internal DataRow[] GetNodeData(string node,string filter,string sort)
		{
			if (!Contains(node))
				return new DataRow[]{};

			DataSet ds = new DataSet();

			bool closecon = false;
			if (AccessCon.State == System.Data.ConnectionState.Closed)
			{
				closecon = true;
				AccessCon.Open();
			}

			try
			{
				AccessCmd.CommandText =  "select * from " + node + " where " + filter;
				if ( TDB.Fill(AccessCmd,ds,node) >0)
				{
					if (sort == "")
						return ds.Tables[node].Select();
					return ds.Tables[node].Select("",sort);
				}
				return new DataRow[]{};
			}
			catch
			{
				return new DataRow[]{};
			}
			finally
			{
				if (closecon)
				{
					AccessCon.Close();
				}
			}
		}


		/// <summary>
		/// Returns the first known count: the node's own nodeCount when non-negative, then the
		/// ht_nodeCount entry, then a count query whose result is stored in both.
		/// </summary>
		internal int GetNodeRowCount(FeedbackNode node)
		{
			if (node.nodeCount >= 0)
				return node.nodeCount;
			if (ht_nodeCount[node.FrameNode.Name]!=null)
			{
				node.nodeCount = (int)ht_nodeCount[node.FrameNode.Name];
				return node.nodeCount;
			}
			int rc = GetNodeRowCount(node,"");
			node.nodeCount = rc;
			ht_nodeCount[node.FrameNode.Name] = rc;
			return rc;
		}

		/// <summary>
		/// Passes the rows to the DB helper's Update on the shared connection.
		/// </summary>
		public void AcceptNodeData(DataRow[] rows)
		{
			TDB.Update(AccessCon,rows);
		}

		/// <summary>
		/// A cached nodeCount of 0 returns 0 at once, even with a filter. Counts emp_id for
		/// employee objects (name compared ignoring case) and dept_id for all others; null, DBNull
		/// or any error gives 0.
		/// </summary>
		internal int GetNodeRowCount(FeedbackNode node,string filter)
		{
			if (node.nodeCount == 0)
				return 0;

			bool closecon = false;
			if (AccessCon.State == System.Data.ConnectionState.Closed)
			{
				closecon = true;
				AccessCon.Open();
			}
			try
			{
				string f = "";
				if (filter != "")
					f = " where " + filter;
				if (String.Compare(node.FrameNode.FeedbackObjectRow.ObjectName,"employee",true) == 0)
					AccessCmd.CommandText = "select count(emp_id) from " + node.FrameNode.Name + f;
				else
					AccessCmd.CommandText = "select count(dept_id) from " + node.FrameNode.Name + f;

				object o = AccessCmd.ExecuteScalar();
				if (o == null || o is DBNull)
					return 0;
				return Convert.ToInt32(o);
			}
			catch
			{
				return 0;
			}
			finally
			{
				if (closecon)
				{
					AccessCon.Close();
				}
			}
		}
		#endregion

	}
}
